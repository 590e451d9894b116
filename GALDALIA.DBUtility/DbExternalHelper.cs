/*
 * Looks up SQL Server table and column names, runs batches of statements, and runs inserts that
 * return their new identity value. Single queries go through DbHelperSQL, and the overloads
 * without a connection argument use its default connection string. Table names come from
 * sysobjects rows of type 'u' and column names from syscolumns, both lowercased. A statement list
 * runs in one transaction that reports failure as a message instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using DalsaVo;


namespace GALDALIA.DBUtility
{
	/// <summary>
	/// 摘    要:数据库帮助类
	/// </summary>
	public class DbExternalHelper
	{
        /// <summary>
        /// 获取所有表名
        /// </summary>
        public static List<string> getAllUserTabels(string connection,string where)
        {
            List<string> names = new List<string>();

            string whereTxt = "";
            if (!string.IsNullOrWhiteSpace(where))
            {
                // The caller's condition is joined to the xtype filter with a leading " and ", so
                // "name like 'a%'" gives "where xtype='u'  and name like 'a%' ORDER BY name".
                whereTxt = string.Format(" and {0}", where);
            }
            DataTable dt = DbHelperSQL.QueryWithConnection(connection, string.Format("select name from sysobjects where xtype='u' {0} ORDER BY name",whereTxt), new SqlParameter[0]);
            // A null or empty result yields an empty list rather than null.
            if (dt != null && dt.Rows.Count > 0) 
            {
                foreach (DataRow row in dt.Rows)
                {
                    names.Add(row[0].ToString().ToLower());
                }
            }
            return names;
        }

        public static List<string> getAllUserTabelsWithConnection(string where ="")
        {
            return getAllUserTabels(DbHelperSQL.connectionString,where);
        }

        /// <summary>
        /// 获取列名
        /// </summary>
        public static List<string> getAllColumnsByTabelName(string connection,string tableName)
        {
            List<string> names = new List<string>();
            // A blank table name skips the query and returns an empty list.
            if (!string.IsNullOrWhiteSpace(tableName))
            {
                // object_id turns the name into the table's id; an unknown name matches no rows,
                // so the list stays empty.
                DataTable dt = DbHelperSQL.QueryWithConnection(connection, "select name from syscolumns where id=object_id(@tableName)", new SqlParameter[] { new SqlParameter("@tableName", tableName) });
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        names.Add(row[0].ToString().ToLower());
                    }
                }
             
            }
            return names;
        }


        public static List<string> getAllColumnsByTabelName(string tableName)
        {
            return getAllColumnsByTabelName(DbHelperSQL.connectionString, tableName);
        }

        //在一个事务中执行多条SQL语句，出错时回滚并返回错误信息
        public static string ExecuteSqlTranReturnError(List<String> SQLStringList)
        {

            using (SqlConnection conn = new SqlConnection(DbHelperSQL.connectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                SqlTransaction tx = conn.BeginTransaction();
                cmd.Transaction = tx;
                int count = 0;
                try
                {
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n];
                        // Entries that trim to zero or one character are skipped and never sent to
                        // the server.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            cmd.ExecuteNonQuery();
                            count += 1;
                        }
                    }
                    // The commit is reached only after every statement that was sent has
                    // succeeded; the empty string tells the caller there was no error.
                    tx.Commit();
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    Logger.Exception(ex);
                    // The first failing statement ends the loop, the rollback undoes everything
                    // already run in this transaction, and the exception message is returned.
                    tx.Rollback();
                    return ex.Message;
                }
            }
        }

        #region  执行带参数的SQL语句==增加记录返回标识

        /// <summary>
        /// 执行SQL语句，返回新增记录的标识
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>新增记录的标识</returns>
        public static object AddWithFlag(string sql)
        {
            StringBuilder strSql = new StringBuilder();
            // The identity select is appended to the same batch, so it runs on the same connection
            // right after the caller's statement.
            strSql.Append(string.Format("{0};select @@IDENTITY", sql));
            return DbHelperSQL.GetSingle(strSql.ToString());
        }

        #endregion
    }
}
