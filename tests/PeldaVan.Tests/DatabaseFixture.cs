using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GALDALIA.DBUtility;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>
    /// One fresh database per test run on the SQL Server at PELDAVAN_SQL ("host,port"), set up with
    /// the program's own script (PeldaVan.Service/Resource1.sql) through DbHelperSQL.
    /// </summary>
    public class DatabaseFixture
    {
        public string ConnectionString { get; }

        public DatabaseFixture()
        {
            string server = Environment.GetEnvironmentVariable("PELDAVAN_SQL");
            if (string.IsNullOrWhiteSpace(server))
                throw new InvalidOperationException("PELDAVAN_SQL is not set: start the SQL Server stand-in (stubs/SqlServer) and set PELDAVAN_SQL=127.0.0.1,PORT");
            string name = "PeldaVanTest_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ConnectionString = string.Format("Data Source={0};Initial Catalog={1};User ID=sa;Password=sa", server, name);
            DbHelperSQL.connectionString = ConnectionString;
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource1.sql"));
            var batches = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline).Split(script).ToList();
            if (DbHelperSQL.ExecuteSqlTran(batches) == 0)
                throw new InvalidOperationException("the setup script failed on " + server + " (see the log)");
        }

        /// <summary>A value no other test uses, for keys and markers.</summary>
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
