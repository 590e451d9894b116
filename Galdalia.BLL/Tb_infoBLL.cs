/*
 * Business layer for Tb_info rows, keyed by the integer bk_id. It passes calls to one
 * Galdalia.DAL.Tb_info instance and turns returned tables into Tb_info objects through
 * DataTableToList. GetListByPage converts a page counted from 1 into an inclusive row range.
 * GetMarcList fills an empty caller list from the table returned by the data layer's GetMarcList.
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
	/// Tb_info
	/// </summary>
	public class Tb_infoBLL
	{
		/// <summary>
		/// The data-layer type has the same name, Tb_info, as the model, so both are written with
		/// their full namespaces here.
		/// </summary>
		private readonly Galdalia.DAL.Tb_info dal=new Galdalia.DAL.Tb_info();
		public Tb_infoBLL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int bk_id)
		{
			return dal.Exists(bk_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_info model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_info model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int bk_id)
		{
			
			return dal.Delete(bk_id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_info GetModel(int bk_id)
		{
			return dal.GetModel(bk_id);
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
		public List<Galdalia.Model.Tb_info> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 将DataTable转换为List<Tb_info>
		/// </summary>
		public List<Galdalia.Model.Tb_info> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_info> modelList = new List<Galdalia.Model.Tb_info>();
			// No rows gives an empty list, and a null table throws here.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_info model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Galdalia.Model.Tb_info();
					// Empty text, which includes DBNull, leaves bk_id at its default. Non-numeric
					// text makes int.Parse throw and ends the whole conversion, and the same holds
					// for the other parsed columns below.
					if(dt.Rows[n]["bk_id"].ToString()!="")
					{
						model.bk_id=int.Parse(dt.Rows[n]["bk_id"].ToString());
					}
					// Text columns are read by name, so a missing column makes DataRow throw
					// ArgumentException, and DBNull becomes an empty string.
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
					// Read through the stringValue extension, unlike the indexer used for the
					// other columns.
					model.marctext=dt.Rows[n].stringValue("marctext"); 
					if(dt.Rows[n]["ipt_tme"].ToString()!="")
					{
						// DateTime.Parse reads the text with the current culture.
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
					// lb_suit is true for "1" or "true" in any letter case, false for other
					// non-empty text, and unchanged when the text is empty.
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
			// Delegates to this class's own GetList with an empty filter string.
			return GetList("");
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
		public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
		{
			// Example: page 2 with size 15 gives startIndex 16 and endIndex 30, and page 1 gives 1
			// to 15.
			int startIndex = (page - 1) * size + 1;
			int endIndex = page * size;
			return dal.GetListByPage(strWhere,  orderby,  startIndex,  endIndex);
		}

        /// <summary>
        /// Acts only when the caller's list is empty, and a list that already holds items is left
        /// untouched. Results are appended in place, so the caller reads them from its own list
        /// rather than from a return value.
        /// </summary>
        public void GetMarcList(List<Galdalia.Model.Tb_info> list) {
            if (list.Count == 0)
            {
              DataTable dt=  dal.GetMarcList(0,0);
              // A null table or one with no rows leaves the list empty.
              if (dt != null && dt.Rows.Count > 0)
              {
                  list.AddRange(DataTableToList(dt));
              }
            }
        }
		#endregion  BasicMethod
	}
}
