/*
 * Reads and writes rows of the tb_bookstore table in SQL Server through the DbHelperSQL helper,
 * with the barid string as the row key. Exists, Add, Update, Delete and GetModel each build a
 * fixed statement with SqlParameters and map them to the Galdalia.Model.Tb_bookstore fields by
 * array position. The list methods return a DataTable, and all but GetAllInfoList add
 * caller-supplied filter text to the SQL. Every read except Exists and GetRecordCount joins
 * tb_Info on bk_id, so those results carry columns from both tables. The class holds no state, so
 * its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using GALDALIA.DBUtility;
namespace Galdalia.DAL
{
	/// <summary>
	/// 数据访问类:tb_bookstore
	/// </summary>
	public class Tb_bookstore_DAL
	{
		public Tb_bookstore_DAL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string barid)
		{
			// The count of rows with this barid goes to DbHelperSQL.Exists, and its answer is
			// returned unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tb_bookstore");
			strSql.Append(" where barid=@barid ");
			SqlParameter[] parameters = {
					new SqlParameter("@barid", SqlDbType.NVarChar,50)			};
			parameters[0].Value = barid;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Galdalia.Model.Tb_bookstore model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_bookstore(");
            // The column list must stay in the same order as the placeholders on the values line.
            strSql.Append("barid,bk_id,place,store,status,state,zj_mny,ipt_tme,msg,oth,user_id,del_time,del_rsn,batch,share_gcd,dcgl_id)");
			strSql.Append(" values (");
			strSql.Append("@barid,@bk_id,@place,@store,@status,@state,@zj_mny,@ipt_tme,@msg,@oth,@user_id,@del_time,@del_rsn,@batch,@share_gcd,@dcgl_id)");
			// msg and oth have no size, so their length is not capped here. barid, user_id and
			// batch are capped at 50 characters, and place, store and share_gcd at 100.
			SqlParameter[] parameters = {
					new SqlParameter("@barid", SqlDbType.NVarChar,50),
					new SqlParameter("@bk_id", SqlDbType.Int,4),
					new SqlParameter("@place", SqlDbType.NVarChar,100),
					new SqlParameter("@store", SqlDbType.NVarChar,100),
					new SqlParameter("@status", SqlDbType.Bit,1),
					new SqlParameter("@state", SqlDbType.Int,4),
					new SqlParameter("@zj_mny", SqlDbType.Decimal,9),
					new SqlParameter("@ipt_tme", SqlDbType.DateTime),
					new SqlParameter("@msg", SqlDbType.NVarChar),
					new SqlParameter("@oth", SqlDbType.NVarChar),
					new SqlParameter("@user_id", SqlDbType.NVarChar,50),
					new SqlParameter("@del_time", SqlDbType.DateTime),
					new SqlParameter("@del_rsn", SqlDbType.Int,4),
					new SqlParameter("@batch", SqlDbType.NVarChar,50),
					new SqlParameter("@share_gcd", SqlDbType.NVarChar,100),
					new SqlParameter("@dcgl_id", SqlDbType.Int,4)};
			// Each index must point to the parameter declared at that position above. A new column
			// therefore has to be added to the column list, the placeholders, the array and these
			// assignments together.
			parameters[0].Value = model.barid;
			parameters[1].Value = model.bk_id;
			parameters[2].Value = model.place;
			parameters[3].Value = model.store;
			parameters[4].Value = model.status;
			parameters[5].Value = model.state;
			parameters[6].Value = model.zj_mny;
			parameters[7].Value = model.ipt_tme;
			parameters[8].Value = model.msg;
			parameters[9].Value = model.oth;
			parameters[10].Value = model.user_id;
			parameters[11].Value = model.del_time;
			parameters[12].Value = model.del_rsn;
			parameters[13].Value = model.batch;
			parameters[14].Value = model.share_gcd;
			parameters[15].Value = model.dcgl_id;

			// The value from ExecuteSql is returned as is. Update and Delete below treat that same
			// value as a count of affected rows.
			return DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Galdalia.Model.Tb_bookstore model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except barid is overwritten from the model, so fields the caller left
			// at defaults are written too. A model loaded with GetModel and changed only in place
			// writes all its other fields back as they were read.
			strSql.Append("update tb_bookstore set ");
			strSql.Append("bk_id=@bk_id,");
			strSql.Append("place=@place,");
			strSql.Append("store=@store,");
			strSql.Append("status=@status,");
			strSql.Append("state=@state,");
			strSql.Append("zj_mny=@zj_mny,");
			strSql.Append("ipt_tme=@ipt_tme,");
			strSql.Append("msg=@msg,");
			strSql.Append("oth=@oth,");
			strSql.Append("user_id=@user_id,");
			strSql.Append("del_time=@del_time,");
			strSql.Append("del_rsn=@del_rsn,");
			strSql.Append("batch=@batch,");
			strSql.Append("share_gcd=@share_gcd,");
			strSql.Append("dcgl_id=@dcgl_id");
			strSql.Append(" where barid=@barid ");
			SqlParameter[] parameters = {
					new SqlParameter("@barid", SqlDbType.NVarChar,50),
					new SqlParameter("@bk_id", SqlDbType.Int,4),
					new SqlParameter("@place", SqlDbType.NVarChar,100),
					new SqlParameter("@store", SqlDbType.NVarChar,100),
					new SqlParameter("@status", SqlDbType.Bit,1),
					new SqlParameter("@state", SqlDbType.Int,4),
					new SqlParameter("@zj_mny", SqlDbType.Decimal,9),
					new SqlParameter("@ipt_tme", SqlDbType.DateTime),
					new SqlParameter("@msg", SqlDbType.NVarChar),
					new SqlParameter("@oth", SqlDbType.NVarChar),
					new SqlParameter("@user_id", SqlDbType.NVarChar,50),
					new SqlParameter("@del_time", SqlDbType.DateTime),
					new SqlParameter("@del_rsn", SqlDbType.Int,4),
					new SqlParameter("@batch", SqlDbType.NVarChar,50),
					new SqlParameter("@share_gcd", SqlDbType.NVarChar,100),
					new SqlParameter("@dcgl_id", SqlDbType.Int,4)};
			// barid sits at index 0 although it comes last in the SQL. This works because
			// SqlClient matches parameters by name, not by position.
			parameters[0].Value = model.barid;
			parameters[1].Value = model.bk_id;
			parameters[2].Value = model.place;
			parameters[3].Value = model.store;
			parameters[4].Value = model.status;
			parameters[5].Value = model.state;
			parameters[6].Value = model.zj_mny;
			parameters[7].Value = model.ipt_tme;
			parameters[8].Value = model.msg;
			parameters[9].Value = model.oth;
			parameters[10].Value = model.user_id;
			parameters[11].Value = model.del_time;
			parameters[12].Value = model.del_rsn;
			parameters[13].Value = model.batch;
			parameters[14].Value = model.share_gcd;
			parameters[15].Value = model.dcgl_id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// Zero rows means no row had this barid, and the method reports false.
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
		public bool Delete(string barid)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_bookstore ");
			strSql.Append(" where barid=@barid ");
			SqlParameter[] parameters = {
					new SqlParameter("@barid", SqlDbType.NVarChar,50)			};
			parameters[0].Value = barid;

			// Zero rows means nothing matched barid, so the method returns false.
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
		public Galdalia.Model.Tb_bookstore GetModel(string barid)
		{
			
			StringBuilder strSql=new StringBuilder();
            // This is an inner join, so a barid whose bk_id has no tb_Info row is not found and
            // the method returns null. If tb_Info has several rows for that bk_id, top 1 keeps
            // just one of them.
            strSql.Append("select top 1 * ");
			strSql.Append(" from tb_bookstore ");
            strSql.Append(" join tb_Info on tb_bookstore.bk_id=tb_Info.bk_id");
			strSql.Append(" where barid=@barid ");
			SqlParameter[] parameters = {
					new SqlParameter("@barid", SqlDbType.NVarChar,50)			};
			parameters[0].Value = barid;

			Galdalia.Model.Tb_bookstore model=new Galdalia.Model.Tb_bookstore();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.barid=ds.Tables[0].Rows[0]["barid"].ToString();
				// A NULL column comes back as DBNull, whose ToString is empty. These checks
				// therefore leave the model's default value in place for NULLs.
				if(ds.Tables[0].Rows[0]["bk_id"].ToString()!="")
				{
					model.bk_id=int.Parse(ds.Tables[0].Rows[0]["bk_id"].ToString());
				}
				model.place=ds.Tables[0].Rows[0]["place"].ToString();
				model.store=ds.Tables[0].Rows[0]["store"].ToString();
				if(ds.Tables[0].Rows[0]["status"].ToString()!="")
				{
					// A bit column arrives as a bool whose text is "True" or "False", so the
					// lower-cased "true" test is the one that normally matches.
					if((ds.Tables[0].Rows[0]["status"].ToString()=="1")||(ds.Tables[0].Rows[0]["status"].ToString().ToLower()=="true"))
					{
						model.status=true;
					}
					else
					{
						model.status=false;
					}
				}
				if(ds.Tables[0].Rows[0]["state"].ToString()!="")
				{
					model.state=int.Parse(ds.Tables[0].Rows[0]["state"].ToString());
				}
				if(ds.Tables[0].Rows[0]["zj_mny"].ToString()!="")
				{
					// Parse reads the text made by ToString, and both use the current culture.
					model.zj_mny=decimal.Parse(ds.Tables[0].Rows[0]["zj_mny"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ipt_tme"].ToString()!="")
				{
					model.ipt_tme=DateTime.Parse(ds.Tables[0].Rows[0]["ipt_tme"].ToString());
				}
				// String columns are assigned directly, so a NULL becomes an empty string, not
				// null.
				model.msg=ds.Tables[0].Rows[0]["msg"].ToString();
				model.oth=ds.Tables[0].Rows[0]["oth"].ToString();
				model.user_id=ds.Tables[0].Rows[0]["user_id"].ToString();
				if(ds.Tables[0].Rows[0]["del_time"].ToString()!="")
				{
					model.del_time=DateTime.Parse(ds.Tables[0].Rows[0]["del_time"].ToString());
				}
				if(ds.Tables[0].Rows[0]["del_rsn"].ToString()!="")
				{
					model.del_rsn=int.Parse(ds.Tables[0].Rows[0]["del_rsn"].ToString());
				}
				model.batch=ds.Tables[0].Rows[0]["batch"].ToString();
				model.share_gcd=ds.Tables[0].Rows[0]["share_gcd"].ToString();
				if(ds.Tables[0].Rows[0]["dcgl_id"].ToString()!="")
				{
					model.dcgl_id=int.Parse(ds.Tables[0].Rows[0]["dcgl_id"].ToString());
				}
				return model;
			}
			else
			{
				// Callers must check for null before using the result.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" from tb_bookstore ");
            strSql.Append(" join tb_Info on tb_Info.bk_id=tb_bookstore.bk_id");
			// strWhere must not be null because Trim is called on it; a blank value adds no
			// filter. The text goes into the SQL as written, so bk_id, which exists in both joined
			// tables, must be qualified, for example "tb_Info.bk_id=5".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query2(strSql.ToString());
		}
        public DataTable GetAllInfoList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" from tb_Info ");
            // Every tb_Info row appears, with tb_bookstore columns NULL when it has no stock row.
            // A book with three bookstore rows appears three times.
            strSql.Append(" left join  tb_bookstore on tb_Info.bk_id=tb_bookstore.bk_id");
            return DbHelperSQL.Query2(strSql.ToString());
        }
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataTable GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of 0 or less means no limit. Top 10 gives "select  top 10 * ...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" from tb_bookstore ");
            strSql.Append(" join tb_Info on tb_Info.bk_id=tb_bookstore.bk_id");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always added, so filedOrder must hold a valid sort expression.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query2(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// No tb_Info join is made here, so a filter on tb_Info columns that works in GetList
			// fails here. The count can also exceed what GetList returns when some bk_id has no
			// tb_Info row.
			strSql.Append("select count(1) from tb_bookstore ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperSQL.GetSingle(strSql.ToString());
			// Null means the query gave no result, and zero is returned then.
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
			// The rows are numbered inside the subquery, before the join. orderby is prefixed with
			// "T.", so "ipt_tme desc" becomes "order by T.ipt_tme desc". With no orderby, rows are
			// numbered by barid descending.
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.barid desc");
			}
            strSql.Append(")AS Row, T.*  from tb_bookstore  T  ");
			// strWhere filters only the tb_bookstore rows, named T, before numbering.
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
            strSql.Append(" ) TT ");
            // The join runs after numbering, so rows without a tb_Info match drop out, and a page
            // can hold fewer rows than requested.
            strSql.Append(" join tb_Info on tb_Info.bk_id=TT.bk_id");
			// Row numbers start at 1 and both bounds are included. startIndex 11 and endIndex 20
			// return rows 11 to 20, the second page of ten.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query2(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
