/*
 * Pairs one SQL text with its parameters so that ExecuteSqlTran in DbHelperSQL can run several
 * such commands in one transaction.
 */
using System;
using System.Data.SqlClient;

namespace GALDALIA.DBUtility
{
	/// <summary>
	/// 事务中的一条带参数的SQL语句
	/// </summary>
	public class CommandInfo
	{
		public string CommandText { get; set; }

		public SqlParameter[] Parameters { get; set; }
	}
}
