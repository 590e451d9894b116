/*
 * Business layer for Tb_press rows, keyed by the string pr_id. Calls go through one Dal_Tb_press
 * instance. The list methods convert the returned DataTable into Tb_press objects with
 * DataTableToList. GetListByPage turns a page number counted from 1 and a size into an inclusive
 * start and end row before passing them on.
 */
using System.Data;
using System.Collections.Generic;
using Galdalia.Model;
using Galdalia.DAL;
namespace Galdalia.BLL
{
	/// <summary>
	/// Tb_press
	/// </summary>
	public class Bll_Tb_press
	{
		/// <summary>
		/// One data-layer instance per Bll_Tb_press object, shared by all of its methods.
		/// </summary>
		private readonly Dal_Tb_press dal=new Dal_Tb_press();
		public Bll_Tb_press()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string pr_id)
		{
			return dal.Exists(pr_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Galdalia.Model.Tb_press model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_press model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string pr_id)
		{
			return dal.Delete(pr_id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_press GetModel(string pr_id)
		{
			return dal.GetModel(pr_id);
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
		public List<Galdalia.Model.Tb_press> GetModelList(string strWhere)
		{
			DataTable dt = dal.GetList(strWhere);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 将DataTable转换为List<Tb_press>
		/// </summary>
		public List<Galdalia.Model.Tb_press> DataTableToList(DataTable dt)
		{
			List<Galdalia.Model.Tb_press> modelList = new List<Galdalia.Model.Tb_press>();
			// No rows gives an empty list, and a null table throws here.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Galdalia.Model.Tb_press model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Galdalia.Model.Tb_press();
					// Each column is looked up by name, so the table must contain pr_id, pr_name,
					// pr_add and pr_py, or DataRow throws ArgumentException; DBNull values become
					// empty strings.
					model.pr_id = dt.Rows[n]["pr_id"].ToString();
					model.pr_name = dt.Rows[n]["pr_name"].ToString();
					model.pr_add = dt.Rows[n]["pr_add"].ToString();
					model.pr_py = dt.Rows[n]["pr_py"].ToString();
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
		public List<Galdalia.Model.Tb_press> GetModelListByPage(string strWhere, string orderby, int page, int size)
		{
			DataTable dt = GetListByPage(strWhere,  orderby,  page,  size);
			return DataTableToList(dt);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable GetListByPage(string strWhere, string orderby, int page, int size)
		{
			// Example: page 2 with size 10 gives startIndex 11 and endIndex 20, both inclusive.
			int startIndex = (page - 1) * size + 1;
			int endIndex = page * size;
			return dal.GetListByPage(strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
	}
}
