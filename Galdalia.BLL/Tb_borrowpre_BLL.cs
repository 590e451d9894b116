/*
 * Manages records identified by the pair zl_id and zl_kind, passing each operation to one DAL
 * object created with the instance. Exists, Delete and GetModel all take both parts of that pair.
 * The DAL returns queries as DataTables, and DataTableToList turns them into Tb_borrowpre models
 * by parsing the kind number and three dates and copying the text columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	public class Tb_borrowpre_BLL
	{
		/// <summary>
		/// Created with the instance and shared by every method below.
		/// </summary>
		private readonly Galdalia.DAL.Tb_borrowpre_DAL dal=new Galdalia.DAL.Tb_borrowpre_DAL();
		public Tb_borrowpre_BLL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string zl_id,int zl_kind)
		{
			// Both key parts go to the DAL together, and the same pair is used by Delete and
			// GetModel.
			return dal.Exists(zl_id,zl_kind);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Galdalia.Model.Tb_borrowpre model)
		{
			// Returns nothing, so the caller gets no count or id back from the insert.
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_borrowpre model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string zl_id,int zl_kind)
		{
			
			return dal.Delete(zl_id,zl_kind);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_borrowpre GetModel(string zl_id,int zl_kind)
		{
			
			return dal.GetModel(zl_id,zl_kind);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataTable GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Galdalia.Model.Tb_borrowpre> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			// The DAL's table must carry every column that DataTableToList reads by name.
			return DataTableToList(dt);
		}
        /// <summary>
        /// 将datatable转换为实体列表
        /// </summary>
        public List<Galdalia.Model.Tb_borrowpre> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_borrowpre> modelList = new List<Galdalia.Model.Tb_borrowpre>();
			// An empty table returns an empty list.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_borrowpre model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new Galdalia.Model.Tb_borrowpre();
					model.zl_id=dt.Rows[n]["zl_id"].ToString();
					// zl_kind is parsed only when its text is non-empty; otherwise the model keeps
					// its default.
					if(dt.Rows[n]["zl_kind"].ToString()!="")
					{
						model.zl_kind=int.Parse(dt.Rows[n]["zl_kind"].ToString());
					}
					model.rd_id=dt.Rows[n]["rd_id"].ToString();
					// Each of the three dates is parsed only when present, using the current
					// culture. An absent date keeps the model's default, and malformed text
					// throws.
					if(dt.Rows[n]["ctrl_date"].ToString()!="")
					{
						model.ctrl_date=DateTime.Parse(dt.Rows[n]["ctrl_date"].ToString());
					}
					if(dt.Rows[n]["start_date"].ToString()!="")
					{
						model.start_date=DateTime.Parse(dt.Rows[n]["start_date"].ToString());
					}
					if(dt.Rows[n]["over_date"].ToString()!="")
					{
						model.over_date=DateTime.Parse(dt.Rows[n]["over_date"].ToString());
					}
					// Text columns are copied as is, so a database null becomes an empty string.
					model.username=dt.Rows[n]["username"].ToString();
					model.remarks=dt.Rows[n]["remarks"].ToString();
					
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetAllList()
		{
			return GetList("");
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
        /// 分页获取数据列表
        /// </summary>
		public List<Galdalia.Model.Tb_borrowpre> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
            return DataTableToList(GetListByPage(strWhere, orderby, page, size));
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
        {
            // Page 4 with size 25 gives startIndex 76 and endIndex 100.
            int startIndex = (page - 1) * size + 1;
            int endIndex = page * size;
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

		#endregion  BasicMethod
	}
}
