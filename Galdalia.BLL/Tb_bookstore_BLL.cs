/*
 * Business layer for Tb_bookstore rows, keyed by the string barid. Single-row calls go to one
 * Tb_bookstore_DAL instance, and Add turns that layer's count into a bool. DataTableToList maps
 * each row to one Tb_bookstore, reading the row's own columns such as place, store and status
 * along with the bk_ columns. Every table passed to it, including the one from GetAllInfoList,
 * must therefore carry all of these columns. Paging takes a page counted from 1 and turns it into
 * an inclusive row range.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using Galdalia.DAL;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	/// <summary>
	/// Tb_bookstore
	/// </summary>
	public class Tb_bookstore_BLL
	{
		/// <summary>
		/// One data-layer instance, created with this object and shared by all its methods.
		/// </summary>
		private readonly Tb_bookstore_DAL dal=new Tb_bookstore_DAL();
		public Tb_bookstore_BLL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string barid)
		{
			return dal.Exists(barid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool Add(Tb_bookstore model)
		{
			// True only when the data layer returns exactly 1; a return of 0 or any other count
			// gives false.
			return dal.Add(model)==1;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_bookstore model)
		{
			return dal.Update(model);
		}
        

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string barid)
		{
			
			return dal.Delete(barid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_bookstore GetModel(string barid)
		{
			return dal.GetModel(barid);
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
		public List<Galdalia.Model.Tb_bookstore> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 将DataTable转换为List<Tb_bookstore>
		/// </summary>
		public List<Galdalia.Model.Tb_bookstore> DataTableToList(DataTable dt)
		{
            List<Galdalia.Model.Tb_bookstore> modelList = new List<Tb_bookstore>();
			// A table with no rows gives an empty list, and a null table throws at dt.Rows.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_bookstore model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Galdalia.Model.Tb_bookstore();
					// Columns are looked up by name, and DataRow throws ArgumentException for a
					// missing one, so a table without any of these columns fails the whole
					// conversion instead of skipping fields.
					model.barid=dt.Rows[n]["barid"].ToString();
					model.place=dt.Rows[n]["place"].ToString();
					model.store=dt.Rows[n]["store"].ToString();
					// status, like lb_suit below, is true for "1" or "true" in any letter case and
					// false for any other non-empty text. It is left at its default when the text
					// is empty or the value is DBNull.
					if(dt.Rows[n]["status"].ToString()!="")
					{
						if((dt.Rows[n]["status"].ToString()=="1")||(dt.Rows[n]["status"].ToString().ToLower()=="true"))
						{
						model.status=true;
						}
						else
						{
							model.status=false;
						}
					}
					// Numeric and date columns are parsed only when their text is non-empty.
					// int.Parse, decimal.Parse and DateTime.Parse use the current culture and
					// throw FormatException on text they cannot read, which ends the whole
					// conversion.
					if(dt.Rows[n]["state"].ToString()!="")
					{
						model.state=int.Parse(dt.Rows[n]["state"].ToString());
					}
					if(dt.Rows[n]["zj_mny"].ToString()!="")
					{
						model.zj_mny=decimal.Parse(dt.Rows[n]["zj_mny"].ToString());
					}
					if(dt.Rows[n]["ipt_tme"].ToString()!="")
					{
						model.ipt_tme=DateTime.Parse(dt.Rows[n]["ipt_tme"].ToString());
					}
					model.msg=dt.Rows[n]["msg"].ToString();
					model.oth=dt.Rows[n]["oth"].ToString();
					model.user_id=dt.Rows[n]["user_id"].ToString();
					if(dt.Rows[n]["del_time"].ToString()!="")
					{
						model.del_time=DateTime.Parse(dt.Rows[n]["del_time"].ToString());
					}
					if(dt.Rows[n]["del_rsn"].ToString()!="")
					{
						model.del_rsn=int.Parse(dt.Rows[n]["del_rsn"].ToString());
					}
					model.batch=dt.Rows[n]["batch"].ToString();
                    model.share_gcd = dt.Rows[n]["share_gcd"].ToString();
                    if (dt.Rows[n]["dcgl_id"].ToString() != ""){
                        model.dcgl_id = int.Parse(dt.Rows[n]["dcgl_id"].ToString());
                    }
					if(dt.Rows[n]["bk_id"].ToString()!="")
					{
						model.bk_id=int.Parse(dt.Rows[n]["bk_id"].ToString());
					}
					model.bk_isbn=dt.Rows[n]["bk_isbn"].ToString();
					model.bk_ean13=dt.Rows[n]["bk_ean13"].ToString();
					model.bk_name=dt.Rows[n]["bk_name"].ToString();
					model.bk_subname=dt.Rows[n]["bk_subname"].ToString();
					model.bk_keyname=dt.Rows[n]["bk_keyname"].ToString();
					model.bk_auth=dt.Rows[n]["bk_auth"].ToString();
					model.bk_class=dt.Rows[n]["bk_class"].ToString();
					model.bk_kind=dt.Rows[n]["bk_kind"].ToString();
					model.prs_nme=dt.Rows[n]["prs_nme"].ToString();
					model.pub_plc=dt.Rows[n]["pub_plc"].ToString();
					model.pub_tme=dt.Rows[n]["pub_tme"].ToString();
					model.page_ct=dt.Rows[n]["page_ct"].ToString();
					model.bk_pric=dt.Rows[n]["bk_pric"].ToString();
					model.bk_edit=dt.Rows[n]["bk_edit"].ToString();
					model.bk_vol=dt.Rows[n]["bk_vol"].ToString();
					model.bk_size=dt.Rows[n]["bk_size"].ToString();
					model.bk_share=dt.Rows[n]["bk_share"].ToString();
					model.bk_print=dt.Rows[n]["bk_print"].ToString();
					model.bk_lang=dt.Rows[n]["bk_lang"].ToString();
					model.bk_seri=dt.Rows[n]["bk_seri"].ToString();
					model.bk_oth=dt.Rows[n]["bk_oth"].ToString();
					model.bk_py=dt.Rows[n]["bk_py"].ToString();
					if(dt.Rows[n]["ipt_tme"].ToString()!="")
					{
						model.ipt_tme=DateTime.Parse(dt.Rows[n]["ipt_tme"].ToString());
					}
					if(dt.Rows[n]["bk_state"].ToString()!="")
					{
						model.bk_state=int.Parse(dt.Rows[n]["bk_state"].ToString());
					}
					model.bk_type=dt.Rows[n]["bk_type"].ToString();
					model.bk_fz=dt.Rows[n]["bk_fz"].ToString();
					model.bk_905=dt.Rows[n]["bk_905"].ToString();
					model.user_id=dt.Rows[n]["user_id"].ToString();
					model.bk_pc=dt.Rows[n]["bk_pc"].ToString();
					if(dt.Rows[n]["updatetimes"].ToString()!="")
					{
						model.updatetimes=int.Parse(dt.Rows[n]["updatetimes"].ToString());
					}
					if(dt.Rows[n]["bk_sysid"].ToString()!="")
					{
						model.bk_sysid=int.Parse(dt.Rows[n]["bk_sysid"].ToString());
					}
					if(dt.Rows[n]["getdatatimes"].ToString()!="")
					{
						model.getdatatimes=int.Parse(dt.Rows[n]["getdatatimes"].ToString());
					}
					if(dt.Rows[n]["lb_suit"].ToString()!="")
					{
						if((dt.Rows[n]["lb_suit"].ToString()=="1")||(dt.Rows[n]["lb_suit"].ToString().ToLower()=="true"))
						{
						model.lb_suit=true;
						}
						else
						{
							model.lb_suit=false;
						}
					}
					// marctext is read through the stringValue extension rather than the indexer
					// used for the other columns.
					model.marctext=dt.Rows[n].stringValue("marctext");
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
        /// 获得数据列表  
        /// </summary>  
        public List<Tb_bookstore> GetAllInfoList()
        {
            // Runs the data layer's GetAllInfoList table through the same mapping, so that table
            // must include every column read in DataTableToList.
            return DataTableToList(dal.GetAllInfoList());
        }
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Galdalia.Model.Tb_bookstore> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
			DataTable dt = GetListByPage(strWhere,  orderby,  page,  size);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
		{
			// Example: page 2 with size 50 gives startIndex 51 and endIndex 100, both inclusive.
			int startIndex = (page - 1) * size + 1;
			int endIndex = page * size;
			return dal.GetListByPage(strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
	}
}
