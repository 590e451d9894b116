/*
 * Reads and writes tb_borrowpre rows through DbHelperSQL, where a row is identified by the pair
 * zl_id and zl_kind. Exists, Update, Delete and GetModel all match on both values, passed as SQL
 * parameters. The list, count and paging methods instead build SQL text from condition and order
 * fragments that the caller supplies. They read this table alone, with no joins and no fixed
 * filter, so a blank condition covers the whole table. Add supplies both key values itself and
 * returns nothing. Calling Exists on the same pair beforehand tells whether a row is already
 * present. The class holds no state.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using GALDALIA.DBUtility;
namespace Galdalia.DAL
{
	/// <summary>
	/// 数据访问类:Tb_borrowpre
	/// </summary>
	public class Tb_borrowpre_DAL
	{
		public Tb_borrowpre_DAL()
		{}
		#region  BasicMethod

        public int GetMaxId()
        {
            // Passes the column name zl_kind and the table name tb_borrowpre to
            // DbHelperSQL.GetMaxID and returns its result unchanged.
            return DbHelperSQL.GetMaxID("zl_kind", "tb_borrowpre");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string zl_id,int zl_kind)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tb_borrowpre");
			// Both parts of the key must match, so the same zl_id under a different zl_kind counts
			// as a different row.
			strSql.Append(" where zl_id=@zl_id and zl_kind=@zl_kind ");
			SqlParameter[] parameters = {
					new SqlParameter("@zl_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_kind", SqlDbType.Int,4)			};
			parameters[0].Value = zl_id;
			parameters[1].Value = zl_kind;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Galdalia.Model.Tb_borrowpre model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_borrowpre(");
			strSql.Append("zl_id,zl_kind,rd_id,ctrl_date,start_date,over_date,username,remarks)");
			strSql.Append(" values (");
			// Both key columns come from the model rather than being generated by the database,
			// and no identity value is read back.
			strSql.Append("@zl_id,@zl_kind,@rd_id,@ctrl_date,@start_date,@over_date,@username,@remarks)");
			SqlParameter[] parameters = {
					new SqlParameter("@zl_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_kind", SqlDbType.Int,4),
					new SqlParameter("@rd_id", SqlDbType.NVarChar,50),
					new SqlParameter("@ctrl_date", SqlDbType.DateTime),
					new SqlParameter("@start_date", SqlDbType.DateTime),
					new SqlParameter("@over_date", SqlDbType.DateTime),
					new SqlParameter("@username", SqlDbType.NVarChar,50),
					new SqlParameter("@remarks", SqlDbType.NVarChar)};
			parameters[0].Value = model.zl_id;
			parameters[1].Value = model.zl_kind;
			parameters[2].Value = model.rd_id;
			parameters[3].Value = model.ctrl_date;
			parameters[4].Value = model.start_date;
			parameters[5].Value = model.over_date;
			parameters[6].Value = model.username;
			parameters[7].Value = model.remarks;

			 // The count returned by ExecuteSql is discarded, so callers get no result from Add.
			 DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_borrowpre model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tb_borrowpre set ");
			strSql.Append("rd_id=@rd_id,");
			strSql.Append("ctrl_date=@ctrl_date,");
			strSql.Append("start_date=@start_date,");
			strSql.Append("over_date=@over_date,");
			strSql.Append("username=@username,");
			strSql.Append("remarks=@remarks");
			// zl_id and zl_kind only locate the row and are never changed here. Giving a record a
			// different key takes a Delete followed by an Add.
			strSql.Append(" where zl_id=@zl_id and zl_kind=@zl_kind ");
			SqlParameter[] parameters = {
					new SqlParameter("@zl_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_kind", SqlDbType.Int,4),
					new SqlParameter("@rd_id", SqlDbType.NVarChar,50),
					new SqlParameter("@ctrl_date", SqlDbType.DateTime),
					new SqlParameter("@start_date", SqlDbType.DateTime),
					new SqlParameter("@over_date", SqlDbType.DateTime),
					new SqlParameter("@username", SqlDbType.NVarChar,50),
					new SqlParameter("@remarks", SqlDbType.NVarChar)};
			parameters[0].Value = model.zl_id;
			parameters[1].Value = model.zl_kind;
			parameters[2].Value = model.rd_id;
			parameters[3].Value = model.ctrl_date;
			parameters[4].Value = model.start_date;
			parameters[5].Value = model.over_date;
			parameters[6].Value = model.username;
			parameters[7].Value = model.remarks;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// Gives true exactly when ExecuteSql returns a nonzero count, so a pair with no row
			// yields false.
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
		public bool Delete(string zl_id,int zl_kind)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_borrowpre ");
			strSql.Append(" where zl_id=@zl_id and zl_kind=@zl_kind ");
			SqlParameter[] parameters = {
					new SqlParameter("@zl_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_kind", SqlDbType.Int,4)			};
			parameters[0].Value = zl_id;
			parameters[1].Value = zl_kind;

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
		public Galdalia.Model.Tb_borrowpre GetModel(string zl_id,int zl_kind)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Only the listed tb_borrowpre columns are read, with no joins, so any row matching
			// the key is found.
			strSql.Append("select  top 1 zl_id,zl_kind,rd_id,ctrl_date,start_date,over_date,username,remarks from tb_borrowpre ");
			strSql.Append(" where zl_id=@zl_id and zl_kind=@zl_kind ");
			SqlParameter[] parameters = {
					new SqlParameter("@zl_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_kind", SqlDbType.Int,4)			};
			parameters[0].Value = zl_id;
			parameters[1].Value = zl_kind;

			Galdalia.Model.Tb_borrowpre model=new Galdalia.Model.Tb_borrowpre();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// An empty result returns null rather than the model built above.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.zl_id=ds.Tables[0].Rows[0]["zl_id"].ToString();
				// NULL columns become empty strings through ToString, so these checks leave the
				// int and date fields at their defaults. String fields such as rd_id and remarks
				// take the empty string instead.
				if(ds.Tables[0].Rows[0]["zl_kind"].ToString()!="")
				{
					model.zl_kind=int.Parse(ds.Tables[0].Rows[0]["zl_kind"].ToString());
				}
				model.rd_id=ds.Tables[0].Rows[0]["rd_id"].ToString();
				if(ds.Tables[0].Rows[0]["ctrl_date"].ToString()!="")
				{
					model.ctrl_date=DateTime.Parse(ds.Tables[0].Rows[0]["ctrl_date"].ToString());
				}
				if(ds.Tables[0].Rows[0]["start_date"].ToString()!="")
				{
					model.start_date=DateTime.Parse(ds.Tables[0].Rows[0]["start_date"].ToString());
				}
				if(ds.Tables[0].Rows[0]["over_date"].ToString()!="")
				{
					model.over_date=DateTime.Parse(ds.Tables[0].Rows[0]["over_date"].ToString());
				}
				model.username=ds.Tables[0].Rows[0]["username"].ToString();
				model.remarks=ds.Tables[0].Rows[0]["remarks"].ToString();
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
			strSql.Append("select zl_id,zl_kind,rd_id,ctrl_date,start_date,over_date,username,remarks ");
			strSql.Append(" FROM tb_borrowpre ");
			// There is no fixed filter, so a non-blank strWhere opens the where clause itself. It
			// must not be null, because Trim is called on it, and a blank value returns every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query2(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataTable GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less leaves out the top clause. filedOrder is appended after "order
			// by" in every case, so it must hold an ordering expression.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" zl_id,zl_kind,rd_id,ctrl_date,start_date,over_date,username,remarks ");
			strSql.Append(" FROM tb_borrowpre ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query2(strSql.ToString());
		}

        /// <summary>
        /// 获得查询总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) ");
            strSql.Append(" FROM tb_borrowpre ");
            // Uses the same table and the same where handling as GetList(string), so both count
            // the same rows for a given strWhere.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // A blank orderby falls back to zl_id descending. A given orderby is prefixed with T.,
            // so it must name a tb_borrowpre column. A null orderby throws when Trim is called.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.zl_id desc");
            }
            strSql.Append(")AS Row, T.*  from tb_borrowpre T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The condition sits inside the subquery, so numbering covers only the matching
                // rows and the page bounds count filtered rows.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Bounds are inclusive on a row number that starts at 1. startIndex 1 with endIndex 20
            // returns the first 20 rows in the chosen order.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query2(strSql.ToString());
        }

		#endregion  BasicMethod
	}
}
