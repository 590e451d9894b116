/*
 * Reads and writes rows of tb_place, keyed by a string id, through DbHelperSQL. Values go in as
 * typed SqlParameters, but where and order-by fragments from callers are spliced into the SQL text
 * as written. DbHelperSQL swallows exceptions, so a database error shows up here as false, null, 0
 * or a null table, which looks the same as a missing row.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using GALDALIA.DBUtility;
namespace Galdalia.DAL
{
	/// <summary>
	/// 数据访问类:tb_place
	/// </summary>
	public class Dal_Tb_place
	{
		public Dal_Tb_place()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tb_place");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.NVarChar,100)			};
			parameters[0].Value = id;

			// A database error also gives false.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Galdalia.Model.Tb_place model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_place(");
			strSql.Append("id,gcd,oth,share)");
			strSql.Append(" values (");
			strSql.Append("@id,@gcd,@oth,@share)");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.NVarChar,100),
					new SqlParameter("@gcd", SqlDbType.NVarChar,100),
					new SqlParameter("@oth", SqlDbType.NVarChar,500),
					new SqlParameter("@share", SqlDbType.Bit,1)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.gcd;
			parameters[2].Value = model.oth;
			parameters[3].Value = model.share;

			// The row count is discarded, so a failed insert shows only in the log.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_place model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tb_place set ");
			strSql.Append("gcd=@gcd,");
			strSql.Append("oth=@oth,");
			strSql.Append("share=@share");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.NVarChar,100),
					new SqlParameter("@gcd", SqlDbType.NVarChar,100),
					new SqlParameter("@oth", SqlDbType.NVarChar,500),
					new SqlParameter("@share", SqlDbType.Bit,1)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.gcd;
			parameters[2].Value = model.oth;
			parameters[3].Value = model.share;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// 0 rows means either that no row has this id or that the update failed.
			if (rows != 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_place ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.NVarChar,100)			};
			parameters[0].Value = id;

			// As in Update, 0 covers both a missing id and a failed command.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows != 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Galdalia.Model.Tb_place GetModel(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,gcd,oth,share from tb_place ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.NVarChar,100)			};
			parameters[0].Value = id;

			Galdalia.Model.Tb_place model=new Galdalia.Model.Tb_place();
			// Query always has a Tables[0], so this index does not throw. An error and a missing
			// row both lead to null.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString on DBNull gives "", so NULL text columns become empty strings.
				model.id=ds.Tables[0].Rows[0]["id"].ToString();
				model.gcd=ds.Tables[0].Rows[0]["gcd"].ToString();
				model.oth=ds.Tables[0].Rows[0]["oth"].ToString();
				// A NULL share leaves the model's default value in place.
				if(ds.Tables[0].Rows[0]["share"]!=DBNull.Value)
				{
					model.share=Convert.ToBoolean(ds.Tables[0].Rows[0]["share"]);
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,gcd,oth,share ");
			strSql.Append(" FROM tb_place ");
			// strWhere must not be null, because Trim would throw. It is a condition without the
			// word "where", for example "share=1".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This is null on a database error.
			return DbHelperSQL.Query2(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataTable GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less means no limit. For example, Top 10 gives "select  top 10
			// id,gcd,oth,share".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,gcd,oth,share ");
			strSql.Append(" FROM tb_place ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is always appended, so an empty value leaves "order by " dangling, the
			// query fails, and the result is null.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query2(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM tb_place ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperSQL.GetSingle(strSql.ToString());
			// A failed count comes back as null and is reported as 0.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// The fragment is prefixed with "T.", so it must start with a tb_place column. For
			// example, "gcd asc" becomes "order by T.gcd asc". With no fragment the order is id
			// descending.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.id desc");
			}
			strSql.Append(")AS Row, T.*  from tb_place T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// ROW_NUMBER starts at 1 and between is inclusive, so 11 and 20 give the second page
			// of 10 rows. Each row also carries the extra Row column.
			strSql.Append(" WHERE TT.Row between @startIndex and @endIndex");
			SqlParameter[] parameters = {
					new SqlParameter("@startIndex", SqlDbType.Int,4),
					new SqlParameter("@endIndex", SqlDbType.Int,4)};
			parameters[0].Value = startIndex;
			parameters[1].Value = endIndex;
			return DbHelperSQL.Query2(strSql.ToString(),parameters);
		}

		#endregion  BasicMethod
	}
}
