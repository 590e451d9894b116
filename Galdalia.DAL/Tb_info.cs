/*
 * Reads and writes rows of the tb_info table as Galdalia.Model.Tb_info objects through
 * DbHelperSQL, building one SQL string per call in a StringBuilder. Insert and update share two
 * sources: the columns constant gives the column list and the placeholder names, and the
 * parameters method gives one typed SqlParameter per column. Both must therefore list the same 34
 * names. Single-row reads go through DataRowToModel. The list, count and paging methods return
 * DataTables or counts and put the caller's where and order text into the SQL as given, and
 * GetMarcList reuses GetListByPage for its ranged case.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using GALDALIA.DBUtility;
namespace Galdalia.DAL
{
	/// <summary>
	/// 数据访问类:tb_info
	/// </summary>
	public class Tb_info
	{
		/// <summary>
		/// 除标识列bk_id外的所有列，顺序与parameters()一致
		/// </summary>
		private const string columns = "bk_isbn,bk_ean13,bk_name,bk_subname,bk_keyname,bk_auth,bk_class,bk_kind,prs_nme,pub_plc,pub_tme,page_ct,bk_pric,bk_edit,bk_vol,bk_size,bk_share,bk_print,bk_lang,bk_seri,bk_oth,bk_py,marctext,ipt_tme,bk_state,bk_type,bk_fz,bk_905,user_id,bk_pc,updatetimes,bk_sysid,getdatatimes,lb_suit";

		public Tb_info()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int bk_id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tb_info");
			strSql.Append(" where bk_id=@bk_id ");
			SqlParameter[] parameters = {
					new SqlParameter("@bk_id", SqlDbType.Int,4)			};
			parameters[0].Value = bk_id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据，返回新的bk_id，失败返回0
		/// </summary>
		public int Add(Galdalia.Model.Tb_info model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_info(");
			strSql.Append(columns+")");
			strSql.Append(" values (");
			// Prefixing "@" and replacing each comma with ",@" turns the column list into the
			// placeholder list, so "bk_isbn,bk_ean13" becomes "@bk_isbn,@bk_ean13"; every
			// placeholder needs a parameter of the same name from parameters().
			strSql.Append("@"+columns.Replace(",",",@")+")");
			// The second statement returns the new row's identity as the single value GetSingle
			// reads; it arrives as a numeric value, which is why Convert.ToInt32 is used below
			// rather than a cast.
			strSql.Append(";select @@IDENTITY");
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters(model));
			// A null scalar is reported to the caller as 0.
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
		public bool Update(Galdalia.Model.Tb_info model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tb_info set ");
			// Each column becomes "col=@col,", so for a list "a,b" this builds "update tb_info set
			// a=@a,b=@b," before the trailing comma is cut.
			foreach (string column in columns.Split(','))
			{
				strSql.Append(column+"=@"+column+",");
			}
			// Drops the last comma; without it the statement would read "lb_suit=@lb_suit, where"
			// and fail to parse.
			strSql.Remove(strSql.Length-1,1);
			strSql.Append(" where bk_id=@bk_id ");
			// The local array has the same name as the method, so "this." is needed to reach the
			// method while the local is being declared.
			SqlParameter[] parameters = this.parameters(model);
			// parameters() has no @bk_id, so the array is grown by one slot to carry the key used
			// in the where clause.
			Array.Resize(ref parameters, parameters.Length+1);
			parameters[parameters.Length-1] = new SqlParameter("@bk_id", SqlDbType.Int,4) { Value = model.bk_id };

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// Any nonzero row count means success; an id with no row gives false rather than an
			// error.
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
		public bool Delete(int bk_id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_info ");
			strSql.Append(" where bk_id=@bk_id ");
			SqlParameter[] parameters = {
					new SqlParameter("@bk_id", SqlDbType.Int,4)			};
			parameters[0].Value = bk_id;

			// True when at least one row was removed; deleting an id that does not exist returns
			// false.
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
		public Galdalia.Model.Tb_info GetModel(int bk_id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 * from tb_info ");
			strSql.Append(" where bk_id=@bk_id ");
			SqlParameter[] parameters = {
					new SqlParameter("@bk_id", SqlDbType.Int,4)			};
			parameters[0].Value = bk_id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// An id with no row yields null, so callers must check the result before use.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Galdalia.Model.Tb_info DataRowToModel(DataRow row)
		{
			Galdalia.Model.Tb_info model=new Galdalia.Model.Tb_info();
			// bk_id is parsed from its text form with no DBNull check, unlike the value-typed
			// columns further down.
			model.bk_id=int.Parse(row["bk_id"].ToString());
			// For text columns ToString turns DBNull into an empty string, so a NULL column
			// reaches the model as "" rather than null.
			model.bk_isbn=row["bk_isbn"].ToString();
			model.bk_ean13=row["bk_ean13"].ToString();
			model.bk_name=row["bk_name"].ToString();
			model.bk_subname=row["bk_subname"].ToString();
			model.bk_keyname=row["bk_keyname"].ToString();
			model.bk_auth=row["bk_auth"].ToString();
			model.bk_class=row["bk_class"].ToString();
			model.bk_kind=row["bk_kind"].ToString();
			model.prs_nme=row["prs_nme"].ToString();
			model.pub_plc=row["pub_plc"].ToString();
			model.pub_tme=row["pub_tme"].ToString();
			model.page_ct=row["page_ct"].ToString();
			model.bk_pric=row["bk_pric"].ToString();
			model.bk_edit=row["bk_edit"].ToString();
			model.bk_vol=row["bk_vol"].ToString();
			model.bk_size=row["bk_size"].ToString();
			model.bk_share=row["bk_share"].ToString();
			model.bk_print=row["bk_print"].ToString();
			model.bk_lang=row["bk_lang"].ToString();
			model.bk_seri=row["bk_seri"].ToString();
			model.bk_oth=row["bk_oth"].ToString();
			model.bk_py=row["bk_py"].ToString();
			model.marctext=row["marctext"].ToString();
			// Value-typed columns are set only when not NULL; otherwise the model keeps its
			// default, null for ipt_tme and 0 or false for the others.
			if(row["ipt_tme"]!=DBNull.Value)
			{
				model.ipt_tme=Convert.ToDateTime(row["ipt_tme"]);
			}
			if(row["bk_state"]!=DBNull.Value)
			{
				model.bk_state=Convert.ToInt32(row["bk_state"]);
			}
			model.bk_type=row["bk_type"].ToString();
			model.bk_fz=row["bk_fz"].ToString();
			model.bk_905=row["bk_905"].ToString();
			model.user_id=row["user_id"].ToString();
			model.bk_pc=row["bk_pc"].ToString();
			if(row["updatetimes"]!=DBNull.Value)
			{
				model.updatetimes=Convert.ToInt32(row["updatetimes"]);
			}
			if(row["bk_sysid"]!=DBNull.Value)
			{
				model.bk_sysid=Convert.ToInt32(row["bk_sysid"]);
			}
			if(row["getdatatimes"]!=DBNull.Value)
			{
				model.getdatatimes=Convert.ToInt32(row["getdatatimes"]);
			}
			if(row["lb_suit"]!=DBNull.Value)
			{
				model.lb_suit=Convert.ToBoolean(row["lb_suit"]);
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM tb_info ");
			// strWhere is appended after " where " exactly as given; an empty or all-space string
			// selects every row, and a null one throws at Trim.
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
			// A Top of 0 or less leaves out the top clause and returns all matching rows.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM tb_info ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is added without a check, so it must name at least one column; Top 10,
			// strWhere "bk_state=0" and filedOrder "bk_id desc" give SQL ending "top 10 * FROM
			// tb_info where bk_state=0 order by bk_id desc".
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query2(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM tb_info ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// "T." is attached to the front of orderby, so it must begin with a tb_info column
			// name, such as "bk_name desc"; an empty value falls back to bk_id descending.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.bk_id desc");
			}
			strSql.Append(")AS Row, T.*  from tb_info T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// Row numbers start at 1 and BETWEEN includes both ends, so startIndex 11 and endIndex
			// 20 return rows 11 to 20, ten rows, each with an extra Row column.
			strSql.Append(" WHERE TT.Row between @startIndex and @endIndex");
			SqlParameter[] parameters = {
					new SqlParameter("@startIndex", SqlDbType.Int,4),
					new SqlParameter("@endIndex", SqlDbType.Int,4)};
			parameters[0].Value = startIndex;
			parameters[1].Value = endIndex;
			return DbHelperSQL.Query2(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 含marctext的书目，按bk_id排序；(0,0)为全部记录，否则为第startIndex到endIndex条(从1起)
		/// </summary>
		public DataTable GetMarcList(int startIndex, int endIndex)
		{
			// All rows are returned only when both bounds are 0 or less; a mix such as (0, 5) goes
			// to GetListByPage and gives rows 1 to 5.
			if (startIndex <= 0 && endIndex <= 0)
			{
				return DbHelperSQL.Query2("select * from tb_info order by bk_id");
			}
			// "bk_id" becomes "order by T.bk_id", ascending, so paged results follow the same
			// order as the full list above.
			return GetListByPage("", "bk_id", startIndex, endIndex);
		}

		/// <summary>
		/// 除bk_id外各列的参数
		/// </summary>
		private SqlParameter[] parameters(Galdalia.Model.Tb_info model)
		{
			// The order of declaration fixes the indexes used below; an NVarChar size of -1 on
			// bk_oth and marctext declares nvarchar(max).
			SqlParameter[] parameters = {
					new SqlParameter("@bk_isbn", SqlDbType.NVarChar,50),
					new SqlParameter("@bk_ean13", SqlDbType.NVarChar,50),
					new SqlParameter("@bk_name", SqlDbType.NVarChar,500),
					new SqlParameter("@bk_subname", SqlDbType.NVarChar,500),
					new SqlParameter("@bk_keyname", SqlDbType.NVarChar,500),
					new SqlParameter("@bk_auth", SqlDbType.NVarChar,500),
					new SqlParameter("@bk_class", SqlDbType.NVarChar,100),
					new SqlParameter("@bk_kind", SqlDbType.NVarChar,100),
					new SqlParameter("@prs_nme", SqlDbType.NVarChar,200),
					new SqlParameter("@pub_plc", SqlDbType.NVarChar,100),
					new SqlParameter("@pub_tme", SqlDbType.NVarChar,50),
					new SqlParameter("@page_ct", SqlDbType.NVarChar,100),
					new SqlParameter("@bk_pric", SqlDbType.NVarChar,50),
					new SqlParameter("@bk_edit", SqlDbType.NVarChar,100),
					new SqlParameter("@bk_vol", SqlDbType.NVarChar,100),
					new SqlParameter("@bk_size", SqlDbType.NVarChar,100),
					new SqlParameter("@bk_share", SqlDbType.NVarChar,100),
					new SqlParameter("@bk_print", SqlDbType.NVarChar,100),
					new SqlParameter("@bk_lang", SqlDbType.NVarChar,50),
					new SqlParameter("@bk_seri", SqlDbType.NVarChar,200),
					new SqlParameter("@bk_oth", SqlDbType.NVarChar,-1),
					new SqlParameter("@bk_py", SqlDbType.NVarChar,500),
					new SqlParameter("@marctext", SqlDbType.NVarChar,-1),
					new SqlParameter("@ipt_tme", SqlDbType.DateTime),
					new SqlParameter("@bk_state", SqlDbType.Int,4),
					new SqlParameter("@bk_type", SqlDbType.NVarChar,50),
					new SqlParameter("@bk_fz", SqlDbType.NVarChar,500),
					new SqlParameter("@bk_905", SqlDbType.NVarChar,500),
					new SqlParameter("@user_id", SqlDbType.NVarChar,50),
					new SqlParameter("@bk_pc", SqlDbType.NVarChar,50),
					new SqlParameter("@updatetimes", SqlDbType.Int,4),
					new SqlParameter("@bk_sysid", SqlDbType.Int,4),
					new SqlParameter("@getdatatimes", SqlDbType.Int,4),
					new SqlParameter("@lb_suit", SqlDbType.Bit,1)};
			// Indexes 0 to 33 follow the array above and the columns constant; a new column has to
			// be added in all three places, with the later indexes shifted to match.
			parameters[0].Value = model.bk_isbn;
			parameters[1].Value = model.bk_ean13;
			parameters[2].Value = model.bk_name;
			parameters[3].Value = model.bk_subname;
			parameters[4].Value = model.bk_keyname;
			parameters[5].Value = model.bk_auth;
			parameters[6].Value = model.bk_class;
			parameters[7].Value = model.bk_kind;
			parameters[8].Value = model.prs_nme;
			parameters[9].Value = model.pub_plc;
			parameters[10].Value = model.pub_tme;
			parameters[11].Value = model.page_ct;
			parameters[12].Value = model.bk_pric;
			parameters[13].Value = model.bk_edit;
			parameters[14].Value = model.bk_vol;
			parameters[15].Value = model.bk_size;
			parameters[16].Value = model.bk_share;
			parameters[17].Value = model.bk_print;
			parameters[18].Value = model.bk_lang;
			parameters[19].Value = model.bk_seri;
			parameters[20].Value = model.bk_oth;
			parameters[21].Value = model.bk_py;
			parameters[22].Value = model.marctext;
			parameters[23].Value = model.ipt_tme;
			parameters[24].Value = model.bk_state;
			parameters[25].Value = model.bk_type;
			parameters[26].Value = model.bk_fz;
			parameters[27].Value = model.bk_905;
			parameters[28].Value = model.user_id;
			parameters[29].Value = model.bk_pc;
			parameters[30].Value = model.updatetimes;
			parameters[31].Value = model.bk_sysid;
			parameters[32].Value = model.getdatatimes;
			parameters[33].Value = model.lb_suit;
			return parameters;
		}

		#endregion  BasicMethod
	}
}
