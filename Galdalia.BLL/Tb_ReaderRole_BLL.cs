/*
 * Wraps the reader-role data access object so callers can get role records as raw DataTables or as
 * lists of Tb_ReaderRole models. Every call goes to one DAL instance that is created with this
 * object. The list and paging methods pass the DAL's table through DataTableToList, which builds a
 * new model from each row. Paging turns a page number counted from 1 and a page size into start
 * and end row numbers before calling the DAL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	public class Tb_ReaderRole_BLL
	{
		/// <summary>
		/// Created once per BLL instance and used by every method below. The class keeps no other
		/// state, so separate instances share nothing.
		/// </summary>
		private readonly Galdalia.DAL.Tb_ReaderRole_DAL dal=new Galdalia.DAL.Tb_ReaderRole_DAL();
		public Tb_ReaderRole_BLL()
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
		public bool Exists(int roleid)
		{
			return dal.Exists(roleid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_ReaderRole model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_ReaderRole model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int roleid)
		{
			
			return dal.Delete(roleid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_ReaderRole GetModel(int roleid)
		{
			
			return dal.GetModel(roleid);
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
		public List<Galdalia.Model.Tb_ReaderRole> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			// The DAL's table must carry the columns that DataTableToList reads by name, or the
			// row indexer throws.
			return DataTableToList(dt);
		}
        /// <summary>
        /// 将datatable转换为实体列表
        /// </summary>
        public List<Galdalia.Model.Tb_ReaderRole> DataTableToList(DataTable dt)
		{
			// An empty table returns an empty list, not null. A null table throws as soon as Rows
			// is read.
			List<Galdalia.Model.Tb_ReaderRole> modelList = new List<Galdalia.Model.Tb_ReaderRole>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_ReaderRole model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new Galdalia.Model.Tb_ReaderRole();
					// A database null reads back as an empty string through ToString, so an empty
					// value leaves roleid at the model's default. Non-numeric text makes int.Parse
					// throw.
					if(dt.Rows[n]["roleid"].ToString()!="")
					{
						model.roleid=int.Parse(dt.Rows[n]["roleid"].ToString());
					}
					model.rolename=dt.Rows[n]["rolename"].ToString();
					if(dt.Rows[n]["admin"].ToString()!="")
					{
						// Only "1" or "true" in any letter case sets admin to true, e.g. "True"
						// from a bit column. Any other non-empty text, such as "0", sets it to
						// false.
						if((dt.Rows[n]["admin"].ToString()=="1")||(dt.Rows[n]["admin"].ToString().ToLower()=="true"))
						{
						model.admin=true;
						}
						else
						{
							model.admin=false;
						}
					}
					model.remark=dt.Rows[n]["remark"].ToString();
					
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
			// Calls this class's own GetList with an empty filter string.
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
		public List<Galdalia.Model.Tb_ReaderRole> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
            return DataTableToList(GetListByPage(strWhere, orderby, page, size));
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
        {
            // Pages are counted from 1: page 3 with size 10 gives startIndex 21 and endIndex 30,
            // and the DAL receives both numbers.
            int startIndex = (page - 1) * size + 1;
            int endIndex = page * size;
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

		#endregion  BasicMethod
	}
}
