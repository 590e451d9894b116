/*
 * Reads and writes tb_borrowed rows through DbHelperSQL. Exists, Add, Update, Delete and GetModel
 * pass their values as SQL parameters, while the list, count and paging methods build SQL text
 * from condition and order fragments that the caller supplies. GetModel and the list methods
 * inner-join tb_reader, tb_bookstore and tb_info. Every read except Exists keeps only rows whose
 * zl_kind is 1. A row that fails those joins or has another zl_kind is therefore hidden from
 * GetModel and the lists, but Exists, Update and Delete still reach it by logid. The class holds
 * no state, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using GALDALIA.DBUtility;
using Galdalia.Model;
namespace Galdalia.DAL
{
	/// <summary>
	/// 数据访问类:Tb_borrowed
	/// </summary>
	public class Tb_borrowed_DAL
	{
		public Tb_borrowed_DAL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(long logid)
		{
			// Exists checks logid alone, with no joins and no zl_kind filter, and
			// DbHelperSQL.Exists turns this count query into the boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tb_borrowed");
			strSql.Append(" where logid=@logid ");
			SqlParameter[] parameters = {
					new SqlParameter("@logid", SqlDbType.BigInt)			};
			parameters[0].Value = logid;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_borrowed model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_borrowed(");
			strSql.Append("logname,logtime,rd_id,zl_id,zl_kind,username)");
			strSql.Append(" values (");
			strSql.Append("@logname,@logtime,@rd_id,@zl_id,@zl_kind,@username)");
            // The batch ends with select @@IDENTITY, so the same call returns the identity value
            // that the insert generated, and GetSingle reads it back as the new logid.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@logname", SqlDbType.NVarChar,50),
					new SqlParameter("@logtime", SqlDbType.DateTime),
					new SqlParameter("@rd_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_kind", SqlDbType.Int,4),
					new SqlParameter("@username", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.logname;
			parameters[1].Value = model.logtime;
			parameters[2].Value = model.rd_id;
			parameters[3].Value = model.zl_id;
			parameters[4].Value = model.zl_kind;
			parameters[5].Value = model.username;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null result maps to 0. Any other value is narrowed by Convert.ToInt32, which
            // throws OverflowException once the identity passes 2147483647, even though logid is
            // passed as BigInt elsewhere.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_borrowed model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tb_borrowed set ");
			strSql.Append("logname=@logname,");
			strSql.Append("logtime=@logtime,");
			strSql.Append("rd_id=@rd_id,");
			strSql.Append("zl_id=@zl_id,");
			strSql.Append("zl_kind=@zl_kind,");
			strSql.Append("username=@username");
			// logid only locates the row. Every other column is overwritten with whatever the
			// model holds, including fields the caller never set.
			strSql.Append(" where logid=@logid ");
			SqlParameter[] parameters = {
					new SqlParameter("@logid", SqlDbType.BigInt,8),
					new SqlParameter("@logname", SqlDbType.NVarChar,50),
					new SqlParameter("@logtime", SqlDbType.DateTime),
					new SqlParameter("@rd_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_id", SqlDbType.NVarChar,50),
					new SqlParameter("@zl_kind", SqlDbType.Int,4),
					new SqlParameter("@username", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.logid;
			parameters[1].Value = model.logname;
			parameters[2].Value = model.logtime;
			parameters[3].Value = model.rd_id;
			parameters[4].Value = model.zl_id;
			parameters[5].Value = model.zl_kind;
			parameters[6].Value = model.username;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// Gives true exactly when ExecuteSql returns a nonzero count, so a logid that matches
			// no row yields false.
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
		public bool Delete(long logid)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_borrowed ");
			strSql.Append(" where logid=@logid ");
			SqlParameter[] parameters = {
					new SqlParameter("@logid", SqlDbType.BigInt)			};
			parameters[0].Value = logid;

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
		public Galdalia.Model.Tb_borrowed GetModel(long logid)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The inner joins need a tb_reader row with the same rd_id, a tb_bookstore row whose
			// barid equals zl_id, and a tb_info row with that bk_id. A logid that misses any of
			// these, or whose zl_kind is not 1, comes back as null even when Exists reports it.
			strSql.Append("select  top 1 * from tb_borrowed join tb_reader on tb_borrowed.rd_id=tb_reader.rd_id join tb_bookstore on tb_bookstore.barid=tb_borrowed.zl_id join tb_info on tb_bookstore.bk_id=tb_info.bk_id ");
			strSql.Append(" where logid=@logid and zl_kind=1");
			SqlParameter[] parameters = {
					new SqlParameter("@logid", SqlDbType.BigInt)			};
			parameters[0].Value = logid;

			Galdalia.Model.Tb_borrowed model=new Galdalia.Model.Tb_borrowed();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives an empty string, so these checks skip NULL columns and
				// leave those model fields at their defaults. String fields such as logname take
				// the empty string instead.
				if(ds.Tables[0].Rows[0]["logid"].ToString()!="")
				{
					model.logid=long.Parse(ds.Tables[0].Rows[0]["logid"].ToString());
				}
				model.logname=ds.Tables[0].Rows[0]["logname"].ToString();
				if(ds.Tables[0].Rows[0]["logtime"].ToString()!="")
				{
					model.logtime=DateTime.Parse(ds.Tables[0].Rows[0]["logtime"].ToString());
				}
				model.rd_id=ds.Tables[0].Rows[0]["rd_id"].ToString();
				model.zl_id=ds.Tables[0].Rows[0]["zl_id"].ToString();
				if(ds.Tables[0].Rows[0]["zl_kind"].ToString()!="")
				{
					model.zl_kind=int.Parse(ds.Tables[0].Rows[0]["zl_kind"].ToString());
				}
				model.username=ds.Tables[0].Rows[0]["username"].ToString();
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
			strSql.Append("select  * ");
			strSql.Append(" FROM tb_borrowed  join tb_reader on tb_borrowed.rd_id=tb_reader.rd_id join tb_bookstore on tb_bookstore.barid=tb_borrowed.zl_id join tb_info on tb_bookstore.bk_id=tb_info.bk_id where zl_kind=1 ");
			// strWhere must not be null, because Trim is called on it. When it is non-blank it is
			// appended after "and" as SQL condition text. For example, "tb_borrowed.rd_id='R1'"
			// produces "... where zl_kind=1  and  tb_borrowed.rd_id='R1'".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" and  "+strWhere);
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
			// A Top of 0 or less leaves out the top clause and returns every matching row.
			// filedOrder is appended after "order by" in every case, so it must hold an ordering
			// expression.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM tb_borrowed join tb_reader on tb_borrowed.rd_id=tb_reader.rd_id join tb_bookstore on tb_bookstore.barid=tb_borrowed.zl_id join tb_info on tb_bookstore.bk_id=tb_info.bk_id where zl_kind=1 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" and " + strWhere);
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
            // The count reads tb_borrowed alone, without the joins the lists use, so strWhere here
            // may only name tb_borrowed columns.
            strSql.Append(" FROM tb_borrowed where zl_kind=1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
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
            // A non-blank orderby is prefixed with the alias T, so it must name a tb_borrowed
            // column, optionally followed by asc or desc. A blank orderby falls back to logid
            // descending. A null orderby throws when Trim is called.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.logid desc");
            }
            // Besides T.*, only bk_name and rd_name are taken from the joined tables. strWhere is
            // placed inside the subquery, so it filters rows before they are numbered.
            strSql.Append(")AS Row, T.*,bk_name,rd_name  from tb_borrowed T join tb_reader on T.rd_id=tb_reader.rd_id join tb_bookstore on tb_bookstore.barid=T.zl_id join tb_info on tb_bookstore.bk_id=tb_info.bk_id   where zl_kind=1 ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" ) TT ");
            // ROW_NUMBER starts at 1 and between is inclusive. With pages of 10 rows, page 3 is
            // startIndex 21 and endIndex 30.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query2(strSql.ToString());
        }

		#endregion  BasicMethod
	}
}
