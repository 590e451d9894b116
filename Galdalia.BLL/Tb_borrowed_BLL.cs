/*
 * Provides records keyed by a long logid, each holding a log name and time, a reader id, a zl_id
 * and a zl_kind. Every call is delegated to one DAL instance created with the object. Raw queries
 * return DataTables. The model methods run those tables through DataTableToList to build
 * Tb_borrowed objects that also carry reader and book names taken from the same rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	public class Tb_borrowed_BLL
	{
		/// <summary>
		/// The only state kept here, used by all the forwarding methods.
		/// </summary>
		private readonly Galdalia.DAL.Tb_borrowed_DAL dal=new Galdalia.DAL.Tb_borrowed_DAL();
		public Tb_borrowed_BLL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(long logid)
		{
			// Existence, lookup and delete all use the long logid as the key.
			return dal.Exists(logid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_borrowed model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_borrowed model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(long logid)
		{
			
			return dal.Delete(logid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_borrowed GetModel(long logid)
		{
			
			return dal.GetModel(logid);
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
		public List<Galdalia.Model.Tb_borrowed> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			return DataTableToList(dt);
		}
        /// <summary>
        /// 将datatable转换为实体列表
        /// </summary>
        public List<Galdalia.Model.Tb_borrowed> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_borrowed> modelList = new List<Galdalia.Model.Tb_borrowed>();
			// No rows give an empty list, not null.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_borrowed model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new Galdalia.Model.Tb_borrowed();
					// logid is parsed without an empty check, so every row must hold a number. A
					// database null becomes "" and long.Parse throws FormatException, which stops
					// the whole conversion.
					model.logid=long.Parse(dt.Rows[n]["logid"].ToString());
					model.logname=dt.Rows[n]["logname"].ToString();
					// logtime is optional: empty text keeps the default, and other text is parsed
					// with the current culture.
					if(dt.Rows[n]["logtime"].ToString()!="")
					{
						model.logtime=DateTime.Parse(dt.Rows[n]["logtime"].ToString());
					}
					model.rd_id=dt.Rows[n]["rd_id"].ToString();
					model.zl_id=dt.Rows[n]["zl_id"].ToString();
					// zl_kind is parsed only when present, and non-numeric text throws.
					if(dt.Rows[n]["zl_kind"].ToString()!="")
					{
						model.zl_kind=int.Parse(dt.Rows[n]["zl_kind"].ToString());
					}
					model.username=dt.Rows[n]["username"].ToString();
                    // These two names are read with the plain indexer, so the table must include
                    // rd_name and bk_name columns.
                    model.readerName = dt.Rows[n]["rd_name"].ToString();
                    model.bookName = dt.Rows[n]["bk_name"].ToString();
					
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
		public List<Galdalia.Model.Tb_borrowed> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
            return DataTableToList(GetListByPage(strWhere, orderby, page, size));
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
        {
            // Page 2 with size 15 gives startIndex 16 and endIndex 30.
            int startIndex = (page - 1) * size + 1;
            int endIndex = page * size;
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

		#endregion  BasicMethod
	}
}
