/*
 * Business layer for Tb_type rows, keyed by the integer typ_id. Every call goes to one Dal_Tb_type
 * instance, and GetMaxId and Add return that layer's integers unchanged. List results are turned
 * into Tb_type objects by DataTableToList. GetListByPage converts a page counted from 1 and a page
 * size into an inclusive row range.
 */
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using Galdalia.DAL;
namespace Galdalia.BLL
{
	/// <summary>
	/// Tb_type
	/// </summary>
	public class Bll_Tb_type
	{
		/// <summary>
		/// Shared by all methods of this object, created once per Bll_Tb_type.
		/// </summary>
		private readonly Dal_Tb_type dal=new Dal_Tb_type();
		public Bll_Tb_type()
		{}
		#region  BasicMethod
         /// <summary>
        /// 获取最大的typid
        /// </summary>
        /// <returns></returns>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int typ_id)
		{
			return dal.Exists(typ_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_type model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_type model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int typ_id)
		{
			
			return dal.Delete(typ_id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_type GetModel(int typ_id)
		{
			return dal.GetModel(typ_id);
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
		public List<Galdalia.Model.Tb_type> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 将DataTable转换为List<Tb_type>
		/// </summary>
		public List<Galdalia.Model.Tb_type> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_type> modelList = new List<Galdalia.Model.Tb_type>();
			// A table with no rows gives an empty list, and a null table throws here.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_type model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Galdalia.Model.Tb_type();
					// Empty text, which DBNull also gives, leaves typ_id at the model's default,
					// and the same holds for typ_par below. Other non-numeric text makes int.Parse
					// throw FormatException and stops the whole conversion.
					if(dt.Rows[n]["typ_id"].ToString()!="")
					{
						model.typ_id=int.Parse(dt.Rows[n]["typ_id"].ToString());
					}
					// typ_name and typ_disn are copied as text, with DBNull becoming an empty
					// string, and a missing column makes DataRow throw ArgumentException.
					model.typ_name=dt.Rows[n]["typ_name"].ToString();
					if(dt.Rows[n]["typ_par"].ToString()!="")
					{
						model.typ_par=int.Parse(dt.Rows[n]["typ_par"].ToString());
					}
					model.typ_disn=dt.Rows[n]["typ_disn"].ToString();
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
			// Uses this class's own GetList with an empty filter string.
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
		public List<Galdalia.Model.Tb_type> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
			DataTable dt = GetListByPage(strWhere,  orderby,  page,  size);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
		{
			// Example: page 4 with size 25 gives startIndex 76 and endIndex 100, both inclusive.
			int startIndex = (page - 1) * size + 1;
			int endIndex = page * size;
			return dal.GetListByPage(strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
	}
}
