/*
 * Serves access-alarm records as DataTables or Tb_accessAlarm models by forwarding each request to
 * a single DAL object created with the instance. Model lists come from running the DAL's table
 * through DataTableToList. That method reads the alarm's own columns and also descriptive columns
 * for the book name, device name and gcd fields. The paged query takes an extra condition string,
 * which it passes to the DAL unchanged along with the computed row range.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	public class Tb_accessAlarm_BLL
	{
		/// <summary>
		/// The only state this class holds; every method below delegates to it.
		/// </summary>
		private readonly Galdalia.DAL.Tb_accessAlarm_DAL dal=new Galdalia.DAL.Tb_accessAlarm_DAL();
		public Tb_accessAlarm_BLL()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			return dal.Exists(id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_accessAlarm model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_accessAlarm model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
			return dal.Delete(id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_accessAlarm GetModel(int id)
		{
			return dal.GetModel(id);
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
            return dal.GetList(Top,strWhere,filedOrder );
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Galdalia.Model.Tb_accessAlarm> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			return DataTableToList(dt);
		}
        /// <summary>
        /// 将datatable转换为实体列表
        /// </summary>
        public List<Galdalia.Model.Tb_accessAlarm> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_accessAlarm> modelList = new List<Galdalia.Model.Tb_accessAlarm>();
			// If there are no rows, the loop is skipped and an empty list is returned. A null
			// table throws here.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_accessAlarm model;
                for (int n = 0; n < rowsCount; n++)
				{
					model = new Galdalia.Model.Tb_accessAlarm();
					// Numeric and date columns are converted only when their text is non-empty, so
					// a database null leaves the model default in place. Malformed text makes the
					// Parse call throw and stops the whole conversion.
					if(dt.Rows[n]["id"].ToString()!="")
					{
						model.id=int.Parse(dt.Rows[n]["id"].ToString());
					}
					if(dt.Rows[n]["dev_id"].ToString()!="")
					{
						model.dev_id=int.Parse(dt.Rows[n]["dev_id"].ToString());
					}
					model.book_id=dt.Rows[n]["book_id"].ToString();
					model.record_location=dt.Rows[n]["record_location"].ToString();
					if(dt.Rows[n]["alarmTime"].ToString()!="")
					{
						// DateTime.Parse reads the text using the current culture's date formats.
						model.alarmTime=DateTime.Parse(dt.Rows[n]["alarmTime"].ToString());
					}
                    // These four values are read through the stringValue extension from
                    // DalsaVo.Data instead of the plain indexer used above. They are columns in
                    // addition to the alarm's own fields.
                    model.bookName = dt.Rows[n].stringValue("bk_name");
                    model.dev_name = dt.Rows[n].stringValue("dev_name");
                    model.gcd = dt.Rows[n].stringValue("gcd");
                    model.gcd_id = dt.Rows[n].stringValue("gcd_id");
					// A new model is created for each row, so no values carry over from the
					// previous row.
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
        public List<Galdalia.Model.Tb_accessAlarm> GetModelListByPage(string strWhere, string orderby, int page, int size, string condition = "")
		{
            // condition defaults to an empty string and is passed unchanged through GetListByPage
            // to the DAL.
            return DataTableToList(GetListByPage(strWhere, orderby, page, size, condition));
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetListByPage(string strWhere, string orderby, int page, int size, string condition="")
        {
            // Page 1 with size 20 gives rows 1 to 20, and page 2 gives rows 21 to 40.
            int startIndex = (page - 1) * size + 1;
            int endIndex = page * size;
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex, condition);
        }
		#endregion  BasicMethod
	}
}
