/*
 * Runs SQL Server commands and queries. Every call that does not take a connection string opens a
 * new connection from the static connectionString, so that string must be set before first use.
 * Each call goes through PrepareCommand, which opens the connection and attaches the parameters.
 * All query paths share Fill and then shape its DataSet for their callers. Each public method
 * catches its own exceptions, logs them with Logger.Exception, and reports failure as null, 0,
 * false or an empty table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DalsaVo;

namespace GALDALIA.DBUtility
{
	/// <summary>
	/// 摘    要:数据访问基础类(SQL Server)；出错时记录日志并返回null/0/false，不抛出异常
	/// </summary>
	public static class DbHelperSQL
	{
		/// <summary>
		/// 默认数据库连接字符串
		/// </summary>
		public static string connectionString { get; set; } = "";

		#region 公用方法

		/// <summary>
		/// 测试默认连接
		/// </summary>
		public static bool checkConnection()
		{
			// The property starts as "", so until it is set this returns false without any
			// connection attempt.
			return checkConnection(connectionString);
		}

		/// <summary>
		/// 测试给定的连接字符串能否打开
		/// </summary>
		public static bool checkConnection(string connection)
		{
			if (string.IsNullOrWhiteSpace(connection))
			{
				return false;
			}
			try
			{
				using (SqlConnection conn = new SqlConnection(connection))
				{
					conn.Open();
					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.Exception(ex);
				return false;
			}
		}

		/// <summary>
		/// 字段的最大值加1，表为空时为1
		/// </summary>
		public static int GetMaxID(string FieldName, string TableName)
		{
			// On an empty table max()+1 is SQL NULL, which GetSingle turns into null, so the
			// result is 1. If the largest value is 41, the result is 42. Both names are spliced
			// into the SQL text as given.
			object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
			return obj == null ? 1 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// 计数查询结果不为0时返回true
		/// </summary>
		public static bool Exists(string strSql, params SqlParameter[] cmdParms)
		{
			object obj = GetSingle(strSql, cmdParms);
			// Convert.ToInt64 accepts both int and bigint counts. A failed query gives null and so
			// counts as not existing.
			return obj != null && Convert.ToInt64(obj) != 0;
		}

		#endregion

		#region 执行带参数的SQL语句

		/// <summary>
		/// 执行SQL语句，返回影响的记录数，出错返回0
		/// </summary>
		public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
		{
			try
			{
				using (SqlConnection conn = new SqlConnection(connectionString))
				using (SqlCommand cmd = new SqlCommand())
				{
					PrepareCommand(cmd, conn, null, SQLString, cmdParms);
					int rows = cmd.ExecuteNonQuery();
					// A SqlParameter can belong to only one command's collection at a time, so
					// clearing the collection frees the caller's parameters for reuse.
					cmd.Parameters.Clear();
					return rows;
				}
			}
			catch (Exception ex)
			{
				Logger.Exception(ex);
				// A failure and a statement that touched no rows both return 0.
				return 0;
			}
		}

		/// <summary>
		/// 在一个事务中执行多条SQL语句(空语句跳过)；提交后返回非0，回滚返回0
		/// </summary>
		public static int ExecuteSqlTran(List<string> SQLStringList)
		{
			// Each string becomes a CommandInfo without parameters, so both overloads share one
			// transaction path.
			List<CommandInfo> cmdList = new List<CommandInfo>();
			foreach (string sql in SQLStringList)
			{
				cmdList.Add(new CommandInfo { CommandText = sql });
			}
			return ExecuteSqlTran(cmdList);
		}

		/// <summary>
		/// 在一个事务中执行多条带参数的SQL语句(空语句跳过)；提交后返回非0，回滚返回0
		/// </summary>
		public static int ExecuteSqlTran(List<CommandInfo> cmdList)
		{
			try
			{
				using (SqlConnection conn = new SqlConnection(connectionString))
				{
					conn.Open();
					using (SqlTransaction trans = conn.BeginTransaction())
					{
						int count = 0;
						try
						{
							foreach (CommandInfo info in cmdList)
							{
								// Null or blank entries are skipped and are not counted.
								if (info == null || string.IsNullOrWhiteSpace(info.CommandText))
								{
									continue;
								}
								using (SqlCommand cmd = new SqlCommand())
								{
									PrepareCommand(cmd, conn, trans, info.CommandText, info.Parameters);
									cmd.ExecuteNonQuery();
									cmd.Parameters.Clear();
								}
								count++;
							}
							trans.Commit();
						}
						catch (Exception ex)
						{
							Logger.Exception(ex);
							// Rollback can itself throw, for example when the connection is
							// broken. That error is logged separately so that 0 is still returned.
							try { trans.Rollback(); } catch (Exception rex) { Logger.Exception(rex); }
							return 0;
						}
						// 只执行了DDL或没有语句时也返回非0
						return Math.Max(count, 1);
					}
				}
			}
			catch (Exception ex)
			{
				// This catches failures to open the connection or begin the transaction, which
				// happen before any statement runs.
				Logger.Exception(ex);
				return 0;
			}
		}

		/// <summary>
		/// 返回第一行第一列；无结果、DBNull或出错时返回null
		/// </summary>
		public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
		{
			try
			{
				using (SqlConnection conn = new SqlConnection(connectionString))
				using (SqlCommand cmd = new SqlCommand())
				{
					PrepareCommand(cmd, conn, null, SQLString, cmdParms);
					object obj = cmd.ExecuteScalar();
					cmd.Parameters.Clear();
					// ExecuteScalar gives null when there are no rows and DBNull.Value for a SQL
					// NULL. Both become null, so callers test one value.
					return (obj == null || obj == DBNull.Value) ? null : obj;
				}
			}
			catch (Exception ex)
			{
				Logger.Exception(ex);
				return null;
			}
		}

		/// <summary>
		/// 执行查询，总是返回带Tables[0]的DataSet(出错时为空表)
		/// </summary>
		public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
		{
			// An error gives null from Fill, and a batch that returns no result set gives zero
			// tables. Both end with one empty table, so callers can read Tables[0] without
			// checking.
			DataSet ds = Fill(connectionString, SQLString, cmdParms) ?? new DataSet();
			if (ds.Tables.Count == 0)
			{
				ds.Tables.Add(new DataTable());
			}
			return ds;
		}

		/// <summary>
		/// string.Format(sqlFormat, args)后查询(引号由调用者转义)，出错返回null
		/// </summary>
		public static DataTable Query(string sqlFormat, string[] args)
		{
			// string.Format runs before the try block in Fill, so a format string that does not
			// match args throws to the caller instead of returning null.
			return Query2(string.Format(sqlFormat, args));
		}

		/// <summary>
		/// 返回第一个结果表，出错返回null
		/// </summary>
		public static DataTable Query2(string SQLString, params SqlParameter[] cmdParms)
		{
			return QueryWithConnection(connectionString, SQLString, cmdParms);
		}

		/// <summary>
		/// 在给定连接上查询，返回第一个结果表，出错返回null
		/// </summary>
		public static DataTable QueryWithConnection(string connection, string SQLString, params SqlParameter[] cmdParms)
		{
			DataSet ds = Fill(connection, SQLString, cmdParms);
			// null means an error. An empty table means the SQL succeeded but returned no result
			// set.
			return ds == null ? null : (ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable());
		}

		/// <summary>
		/// 查询结果填入DataSet，出错返回null
		/// </summary>
		private static DataSet Fill(string connection, string SQLString, SqlParameter[] cmdParms)
		{
			try
			{
				using (SqlConnection conn = new SqlConnection(connection))
				using (SqlCommand cmd = new SqlCommand())
				{
					PrepareCommand(cmd, conn, null, SQLString, cmdParms);
					using (SqlDataAdapter da = new SqlDataAdapter(cmd))
					{
						DataSet ds = new DataSet();
						// The connection is already open from PrepareCommand, so Fill leaves it
						// open and the using block closes it.
						da.Fill(ds);
						cmd.Parameters.Clear();
						return ds;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Exception(ex);
				return null;
			}
		}

		private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
		{
			// In the transaction path the connection is already open, so it is not opened twice.
			if (conn.State != ConnectionState.Open)
			{
				conn.Open();
			}
			cmd.Connection = conn;
			cmd.CommandText = cmdText;
			cmd.CommandType = CommandType.Text;
			if (trans != null)
			{
				cmd.Transaction = trans;
			}
			if (cmdParms != null)
			{
				foreach (SqlParameter parameter in cmdParms)
				{
					// A null Value would keep an input parameter from being sent. DBNull.Value
					// sends SQL NULL instead. This changes the caller's parameter objects.
					if (parameter.Value == null && (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput))
					{
						parameter.Value = DBNull.Value;
					}
					cmd.Parameters.Add(parameter);
				}
			}
		}

		#endregion
	}
}
