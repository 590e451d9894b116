/*
 * Handles borrowing records keyed by the string zl_id and forwards every operation to one DAL
 * instance held by the object. Listing methods return the DAL's DataTable as is, or convert it
 * into Tb_bookborrow models through DataTableToList. The converter reads both the borrow columns
 * and the reader and book names, so any table passed to it must contain rd_name and bk_name
 * columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	public class Tb_bookborrow_BLL
	{
		/// <summary>
		/// The single data access object used by every method in this class.
		/// </summary>
		private readonly Galdalia.DAL.Tb_bookborrow_DAL dal=new Galdalia.DAL.Tb_bookborrow_DAL();
		public Tb_bookborrow_BLL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string zl_id)
		{
			return dal.Exists(zl_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Galdalia.Model.Tb_bookborrow model)
		{
			// Hands the model to the DAL and returns nothing, so unlike Update and Delete it
			// reports no outcome to the caller.
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_bookborrow model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string zl_id)
		{
			
			return dal.Delete(zl_id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_bookborrow GetModel(string zl_id)
		{
			
			return dal.GetModel(zl_id);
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
		public List<Galdalia.Model.Tb_bookborrow> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			// The table from the DAL goes straight into DataTableToList, so its columns must match
			// the names that method reads.
			return DataTableToList(dt);
		}
        /// <summary>
        /// 将datatable转换为实体列表
        /// </summary>
        public List<Galdalia.Model.Tb_bookborrow> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_bookborrow> modelList = new List<Galdalia.Model.Tb_bookborrow>();
			// An empty table produces an empty list. A null table throws here.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_bookborrow model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new Galdalia.Model.Tb_bookborrow();
					// Text columns are copied directly, so a database null becomes an empty string
					// rather than null.
					model.zl_id=dt.Rows[n]["zl_id"].ToString();
					model.rd_id=dt.Rows[n]["rd_id"].ToString();
					// Each date is parsed only when its text is non-empty, using the current
					// culture. A missing date keeps the model's default.
					if(dt.Rows[n]["bor_date"].ToString()!="")
					{
						model.bor_date=DateTime.Parse(dt.Rows[n]["bor_date"].ToString());
					}
					if(dt.Rows[n]["rtn_date"].ToString()!="")
					{
						model.rtn_date=DateTime.Parse(dt.Rows[n]["rtn_date"].ToString());
					}
					// cont_cnt follows the same rule: empty text keeps the default, and
					// non-numeric text throws.
					if(dt.Rows[n]["cont_cnt"].ToString()!="")
					{
						model.cont_cnt=int.Parse(dt.Rows[n]["cont_cnt"].ToString());
					}
					model.username=dt.Rows[n]["username"].ToString();
					model.remarks=dt.Rows[n]["remarks"].ToString();
                    // rd_name and bk_name are read with the plain indexer, which throws if the
                    // table lacks either column.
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
		public List<Galdalia.Model.Tb_bookborrow> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
            return DataTableToList(GetListByPage(strWhere, orderby, page, size));
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
        {
            // Page 1 with size 10 gives rows 1 to 10, and page 5 gives rows 41 to 50.
            int startIndex = (page - 1) * size + 1;
            int endIndex = page * size;
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

		#endregion  BasicMethod
	}
}
