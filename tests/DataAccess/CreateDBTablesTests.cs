using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess.CreateDBUtil;
using Simply.ConnectionManagerService;
using Xunit;

namespace Accounting.Tests.DataAccess
{
    /// <summary>Job 1 of the data layer: a company database made by 003's CreateDBUtil on a server from the connection manager.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CreateDBTablesTests
    {
        /// <summary>The schema and starting rows that ship with 003.</summary>
        public static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "Accounting.sln")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        [Fact]
        public void CreateDBTablesMakesEveryTableOfTheSchemaWithItsStartingRows()
        {
            string xsd = Path.Combine(SchemaDir, "simply.xsd");
            using (CompanyFolder company = CompanyFolder.Create())
            {
                Assert.True(new CreateDBUtil().CreateDBTables(xsd, Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, 0, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));

                var schema = new DataSet();
                schema.ReadXmlSchema(xsd);
                var expected = new SortedSet<string>();
                foreach (DataTable table in schema.Tables)
                {
                    expected.Add(table.TableName);
                }

                string port = null;
                Assert.Equal(ConnectionManagerError.NoError,
                    ConnectionManagerServiceFixture.Call(company.SajPath, c => c.GetConnection(company.SajPath, ref port, "5.0.38")));
                using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(port)))
                {
                    connection.Open();
                    var tables = new SortedSet<string>();
                    using (OdbcDataReader reader = new OdbcCommand("SHOW TABLES", connection).ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            tables.Add(reader.GetString(0));
                        }
                    }
                    Assert.Equal(expected, tables);
                    Assert.Equal(16000, Convert.ToInt32(new OdbcCommand("SELECT nVers FROM tFileVer WHERE lId = 1", connection).ExecuteScalar()));
                }
            }
        }
    }
}
