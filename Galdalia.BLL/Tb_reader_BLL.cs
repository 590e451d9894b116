/*
 * Handles reader records keyed by the string rd_id by forwarding each operation to one DAL object
 * kept for the life of the instance. List queries return the DAL's DataTable or, through
 * DataTableToList, Tb_reader models. The converter maps dates, state, role, a decimal amount, an
 * SMS flag and many text fields. It also reads rolename and statename, so the table it receives
 * must include those two columns as well as the reader's own.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using DalsaVo.Data;
namespace Galdalia.BLL
{
	public class Tb_reader_BLL
	{
		/// <summary>
		/// The only state held by this class, used by every method below.
		/// </summary>
		private readonly Galdalia.DAL.Tb_reader_DAL dal=new Galdalia.DAL.Tb_reader_DAL();
		public Tb_reader_BLL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string rd_id)
		{
			return dal.Exists(rd_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Galdalia.Model.Tb_reader model)
		{
			// Returns nothing, so the caller gets no confirmation of the insert from this call.
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_reader model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string rd_id)
		{
			
			return dal.Delete(rd_id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_reader GetModel(string rd_id)
		{
			
			return dal.GetModel(rd_id);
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
		public List<Galdalia.Model.Tb_reader> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			// The DAL's table goes straight to DataTableToList, so it must supply rolename and
			// statename along with the reader columns.
			return DataTableToList(dt);
		}
        /// <summary>
        /// 将datatable转换为实体列表
        /// </summary>
        public List<Galdalia.Model.Tb_reader> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_reader> modelList = new List<Galdalia.Model.Tb_reader>();
			// An empty table returns an empty list. A null table throws here.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_reader model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new Galdalia.Model.Tb_reader();
					// Text columns are copied with ToString, so a database null becomes an empty
					// string rather than null.
					model.rd_id=dt.Rows[n]["rd_id"].ToString();
					model.rd_name=dt.Rows[n]["rd_name"].ToString();
					model.rd_sex=dt.Rows[n]["rd_sex"].ToString();
					// The three dates are parsed only when present, using the current culture's
					// formats. Empty text keeps each default.
					if(dt.Rows[n]["rd_birth"].ToString()!="")
					{
						model.rd_birth=DateTime.Parse(dt.Rows[n]["rd_birth"].ToString());
					}
					if(dt.Rows[n]["rd_reg"].ToString()!="")
					{
						model.rd_reg=DateTime.Parse(dt.Rows[n]["rd_reg"].ToString());
					}
					if(dt.Rows[n]["rd_over"].ToString()!="")
					{
						model.rd_over=DateTime.Parse(dt.Rows[n]["rd_over"].ToString());
					}
					// rd_state and rd_roleid are parsed as ints only when non-empty, and
					// non-numeric text throws.
					if(dt.Rows[n]["rd_state"].ToString()!="")
					{
						model.rd_state=int.Parse(dt.Rows[n]["rd_state"].ToString());
					}
					if(dt.Rows[n]["rd_roleid"].ToString()!="")
					{
						model.rd_roleid=int.Parse(dt.Rows[n]["rd_roleid"].ToString());
					}
					if(dt.Rows[n]["rd_mny"].ToString()!="")
					{
						// rd_mny is parsed as a decimal with the current culture's number format.
						model.rd_mny=decimal.Parse(dt.Rows[n]["rd_mny"].ToString());
					}
					model.rd_pwd=dt.Rows[n]["rd_pwd"].ToString();
					model.rd_PhotosPath=dt.Rows[n]["rd_PhotosPath"].ToString();
					model.rd_py=dt.Rows[n]["rd_py"].ToString();
					model.rd_corp=dt.Rows[n]["rd_corp"].ToString();
					model.rd_dpt=dt.Rows[n]["rd_dpt"].ToString();
					model.rd_grad=dt.Rows[n]["rd_grad"].ToString();
					model.rd_occ=dt.Rows[n]["rd_occ"].ToString();
					model.rd_adr=dt.Rows[n]["rd_adr"].ToString();
					model.rd_pst=dt.Rows[n]["rd_pst"].ToString();
					model.rd_tele=dt.Rows[n]["rd_tele"].ToString();
					model.rd_idk=dt.Rows[n]["rd_idk"].ToString();
					model.rd_Eml=dt.Rows[n]["rd_Eml"].ToString();
					model.rd_oth=dt.Rows[n]["rd_oth"].ToString();
					model.rd_pc=dt.Rows[n]["rd_pc"].ToString();
					model.alias_name=dt.Rows[n]["alias_name"].ToString();
					model.user_id=dt.Rows[n]["user_id"].ToString();

					// rolename and statename are read with the plain indexer, which throws if the
					// table lacks either column.
					model.roleName=dt.Rows[n]["rolename"].ToString();
					model.readerState=dt.Rows[n]["statename"].ToString();
					if(dt.Rows[n]["rd_receivesms"].ToString()!="")
					{
						// Only "1" or "true" in any case turns SMS receiving on. Other non-empty
						// text turns it off, and empty keeps the default.
						if((dt.Rows[n]["rd_receivesms"].ToString()=="1")||(dt.Rows[n]["rd_receivesms"].ToString().ToLower()=="true"))
						{
						model.rd_receivesms=true;
						}
						else
						{
							model.rd_receivesms=false;
						}
					}
					
					// Each row adds a newly created model, so the list holds one independent
					// object per row.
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
		public List<Galdalia.Model.Tb_reader> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
            return DataTableToList(GetListByPage(strWhere, orderby, page, size));
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
        {
            // Page 1 with size 30 gives rows 1 to 30, and page 2 gives rows 31 to 60.
            int startIndex = (page - 1) * size + 1;
            int endIndex = page * size;
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

		#endregion  BasicMethod
	}
}
