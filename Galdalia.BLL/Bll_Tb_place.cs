/*
 * Business layer for Tb_place rows, keyed by the string id. Single-row and count calls are handed
 * straight to one Dal_Tb_place instance, and its result is returned unchanged. GetModelList and
 * GetModelListByPage both turn the returned DataTable into Tb_place objects through
 * DataTableToList. GetListByPage converts a page number counted from 1 and a page size into the
 * inclusive row range that the data layer takes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using Galdalia.DAL;
namespace Galdalia.BLL
{
	/// <summary>
	/// Tb_place
	/// </summary>
	public class Bll_Tb_place
	{
		/// <summary>
		/// Created together with this object and used by every call on it, so all methods of one
		/// Bll_Tb_place share the same data-layer instance.
		/// </summary>
		private readonly Dal_Tb_place dal=new Dal_Tb_place();
		public Bll_Tb_place()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			return dal.Exists(id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Galdalia.Model.Tb_place model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_place model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			return dal.Delete(id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_place GetModel(string id)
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
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Galdalia.Model.Tb_place> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 将DataTable转换为List<Tb_place>
		/// </summary>
		public List<Galdalia.Model.Tb_place> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_place> modelList = new List<Galdalia.Model.Tb_place>();
			int rowsCount = dt.Rows.Count;
			// A table with no rows gives an empty list, never null, and a null table throws at
			// dt.Rows before this check.
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_place model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Galdalia.Model.Tb_place();
					// Columns are read by name, and DataRow throws ArgumentException for a missing
					// column, so the table must carry id, gcd, oth and share; a DBNull value
					// becomes an empty string.
					model.id = dt.Rows[n]["id"].ToString();
					model.gcd = dt.Rows[n]["gcd"].ToString();
					model.oth = dt.Rows[n]["oth"].ToString();
					// Empty text, which is also what DBNull gives, leaves share at the model's
					// default. "1" or "true" in any letter case gives true, and any other
					// non-empty text gives false.
					if(dt.Rows[n]["share"].ToString()!="")
					{
						if((dt.Rows[n]["share"].ToString()=="1")||(dt.Rows[n]["share"].ToString().ToLower()=="true"))
						{
						model.share=true;
						}
						else
						{
							model.share=false;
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
		public List<Galdalia.Model.Tb_place> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
			DataTable dt = GetListByPage(strWhere,  orderby,  page,  size);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
		{
			// Pages start at 1 and both ends are inclusive: page 3 with size 20 gives startIndex
			// 41 and endIndex 60, and page 1 gives rows 1 to size.
			int startIndex = (page - 1) * size + 1;
			int endIndex = page * size;
			return dal.GetListByPage(strWhere,  orderby,  startIndex,  endIndex);
		}
        
		#endregion  BasicMethod
	}
}
