/*
 * Provides device records keyed by an int dev_id. Every call goes to a single DAL instance, and
 * results come back as DataTables or as Tb_device model lists. DataTableToList does most of the
 * work: from each row it maps the network address and port, type and subtype, enable and online
 * flags, parent device, tunnel, credentials and hardware text. Flag columns treat "1" or "true" as
 * true, any other non-empty value as false, and leave the default when empty. The listing and
 * paging methods share the same DAL and converter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	public class Tb_device_BLL
	{
		/// <summary>
		/// The single data access object behind every method in this class.
		/// </summary>
		private readonly Galdalia.DAL.Tb_device_DAL dal=new Galdalia.DAL.Tb_device_DAL();
		public Tb_device_BLL()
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
		public bool Exists(int dev_id)
		{
			return dal.Exists(dev_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_device model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_device model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int dev_id)
		{
			
			return dal.Delete(dev_id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_device GetModel(int dev_id)
		{
			
			return dal.GetModel(dev_id);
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
		public List<Galdalia.Model.Tb_device> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			// The DAL's table is converted directly, so it must contain every column name that
			// DataTableToList reads.
			return DataTableToList(dt);
		}
        /// <summary>
        /// 将datatable转换为实体列表
        /// </summary>
        public List<Galdalia.Model.Tb_device> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_device> modelList = new List<Galdalia.Model.Tb_device>();
			int rowsCount = dt.Rows.Count;
			// Zero rows skip the loop and return an empty list. A null table throws here.
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_device model;
				for (int n=0;n<rowsCount;n++)
				{
					// A new model is created for each row, so no values carry over from the
					// previous device.
					model=new Galdalia.Model.Tb_device();
					// Numeric columns are parsed only when non-empty, so a database null leaves
					// the default. Text that is not an integer makes int.Parse throw and stops the
					// conversion.
					if(dt.Rows[n]["dev_id"].ToString()!="")
					{
						model.dev_id=int.Parse(dt.Rows[n]["dev_id"].ToString());
					}
					model.gcd_id=dt.Rows[n]["gcd_id"].ToString();
					if(dt.Rows[n]["dev_num"].ToString()!="")
					{
						model.dev_num=int.Parse(dt.Rows[n]["dev_num"].ToString());
					}
					// ip is copied as text with no validation.
					model.ip=dt.Rows[n]["ip"].ToString();
					if(dt.Rows[n]["port"].ToString()!="")
					{
						model.port=int.Parse(dt.Rows[n]["port"].ToString());
					}
					if(dt.Rows[n]["enable"].ToString()!="")
					{
						// "1", "true" or "TRUE" enable the device. "0" or "false" disable it, and
						// empty keeps the model default.
						if((dt.Rows[n]["enable"].ToString()=="1")||(dt.Rows[n]["enable"].ToString().ToLower()=="true"))
						{
						model.enable=true;
						}
						else
						{
							model.enable=false;
						}
					}
					if(dt.Rows[n]["dev_type"].ToString()!="")
					{
						model.dev_type=int.Parse(dt.Rows[n]["dev_type"].ToString());
					}
					model.dev_name=dt.Rows[n]["dev_name"].ToString();
					if(dt.Rows[n]["online"].ToString()!="")
					{
						// online uses the same rule as enable: "1" or "true" in any case gives
						// true, and any other non-empty text gives false.
						if((dt.Rows[n]["online"].ToString()=="1")||(dt.Rows[n]["online"].ToString().ToLower()=="true"))
						{
						model.online=true;
						}
						else
						{
							model.online=false;
						}
					}
					model.error=dt.Rows[n]["error"].ToString();
					model.msg=dt.Rows[n]["msg"].ToString();
					// parent_dev and tunnel are optional numbers. Empty text keeps their defaults,
					// and other text must parse as an int.
					if(dt.Rows[n]["parent_dev"].ToString()!="")
					{
						model.parent_dev=int.Parse(dt.Rows[n]["parent_dev"].ToString());
					}
					if(dt.Rows[n]["tunnel"].ToString()!="")
					{
						model.tunnel=int.Parse(dt.Rows[n]["tunnel"].ToString());
					}
					// The credentials are copied from the row as plain text, with a database null
					// becoming an empty string.
					model.username=dt.Rows[n]["username"].ToString();
					model.password=dt.Rows[n]["password"].ToString();
					// dev_subtype and dev_com follow the same pattern: parse when non-empty,
					// otherwise keep the default.
					if (dt.Rows[n]["dev_subtype"].ToString() != "")
					{
						model.dev_subtype = int.Parse(dt.Rows[n]["dev_subtype"].ToString());
					}
					if (dt.Rows[n]["dev_com"].ToString() != "")
					{
						model.dev_com = int.Parse(dt.Rows[n]["dev_com"].ToString());
					}
                    if (dt.Rows[n]["dev_hardware"] != null)
                    {
                        model.devHardware = dt.Rows[n]["dev_hardware"].ToString();
                    }
					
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
		public List<Galdalia.Model.Tb_device> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
            return DataTableToList(GetListByPage(strWhere, orderby, page, size));
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
        {
            // Page 3 with size 20 gives startIndex 41 and endIndex 60.
            int startIndex = (page - 1) * size + 1;
            int endIndex = page * size;
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

		#endregion  BasicMethod
	}
}
