/*
 * Exposes access-count records through the DAL. A record is identified by the combination of log
 * date, time interval and id, not by id alone, so lookups, deletes and existence checks take all
 * three values. List queries return DataTables, and the model variants convert them with
 * DataTableToList. That converter fills the in and out counts, the date and interval, and the
 * device and gcd details, all read by column name from the same table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	public class Tb_accessCount_BLL
	{
		/// <summary>
		/// A single DAL instance created with the object and shared by all the methods here.
		/// </summary>
		private readonly Galdalia.DAL.Tb_accessCount_DAL dal=new Galdalia.DAL.Tb_accessCount_DAL();
		public Tb_accessCount_BLL()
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
		public bool Exists(DateTime logDate,int timeInterval,int id)
		{
			// The same three values also identify the record in Delete and GetModel, so callers
			// must pass the full triple.
			return dal.Exists(logDate,timeInterval,id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_accessCount model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_accessCount model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(DateTime logDate,int timeInterval,int id)
		{			
			return dal.Delete(logDate,timeInterval,id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_accessCount GetModel(DateTime logDate,int timeInterval,int id)
		{			
			return dal.GetModel(logDate,timeInterval,id);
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
		public List<Galdalia.Model.Tb_accessCount> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			return DataTableToList(dt);
		}
        /// <summary>
        /// 将datatable转换为实体列表
        /// </summary>
        public List<Galdalia.Model.Tb_accessCount> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_accessCount> modelList = new List<Galdalia.Model.Tb_accessCount>();
			// Zero rows give an empty list rather than null.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_accessCount model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new Galdalia.Model.Tb_accessCount();
					// Each numeric column is parsed only when its text is non-empty. A database
					// null therefore leaves the model default, while text that is not an integer
					// makes int.Parse throw.
					if(dt.Rows[n]["id"].ToString()!="")
					{
						model.id=int.Parse(dt.Rows[n]["id"].ToString());
					}
					if(dt.Rows[n]["getIn"].ToString()!="")
					{
						model.getIn=int.Parse(dt.Rows[n]["getIn"].ToString());
					}
					if(dt.Rows[n]["getOut"].ToString()!="")
					{
						model.getOut=int.Parse(dt.Rows[n]["getOut"].ToString());
					}
					if(dt.Rows[n]["logDate"].ToString()!="")
					{
						// The log date is parsed with the current culture's formats, and only when
						// present.
						model.logDate=DateTime.Parse(dt.Rows[n]["logDate"].ToString());
					}
					if(dt.Rows[n]["timeInterval"].ToString()!="")
					{
						model.timeInterval=int.Parse(dt.Rows[n]["timeInterval"].ToString());
					}

                    // dev_id is read through the stringValue extension and parsed only if the
                    // result is not null, empty or whitespace. For example, "  " leaves dev_id at
                    // its default. Any other text must be a valid integer, or int.Parse throws.
                    var devIdString = dt.Rows[n].stringValue("dev_id");
                    if (!string.IsNullOrWhiteSpace(devIdString))
                        model.dev_id=int.Parse(devIdString);
                    // The remaining device and gcd values are stored exactly as stringValue
                    // returns them, with no conversion.
                    model.dev_name = dt.Rows[n].stringValue("dev_name");
                    model.gcd = dt.Rows[n].stringValue("gcd");
                    model.gcd_id = dt.Rows[n].stringValue("gcd_id");
					// Each row gets its own new model instance before it is added.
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
		public List<Galdalia.Model.Tb_accessCount> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
            return DataTableToList(GetListByPage(strWhere, orderby, page, size));
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
        {
            // Page 2 with size 50 gives startIndex 51 and endIndex 100.
            int startIndex = (page - 1) * size + 1;
            int endIndex = page * size;
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
		#endregion  BasicMethod
	}
}
