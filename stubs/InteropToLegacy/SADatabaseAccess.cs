// Stands in for the legacy native host program's database access (Sage.Simply.InteropToLegacy.SADatabaseAccess).
// Only the members CreateDBUtil calls: open the company's database server, create the tables of a
// DataSet schema and insert the starting rows, close.
namespace Sage.Simply.InteropToLegacy
{
	using System;
	using System.Data;
	using System.Text;
	using MySql.Data.MySqlClient;

	public static partial class SADatabaseAccess
	{
		/// <summary>The database each company's server holds.</summary>
		private const string DATABASE = "simply";

		private static MySqlConnection s_connection;

		/// <summary>
		/// Opens the company's database on the server at dbHost:dbPort. dbPath, flag, appId and
		/// compId are not needed to reach the server.
		/// </summary>
		public static bool OpenDatabase(string dbPath, long flag, string appId, string userId,
			string pwd, string dbHost, string compId, string dbPort)
		{
			CloseDatabase();
			MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
			csb.Server = dbHost;
			csb.Port = uint.Parse(dbPort);
			csb.Database = DATABASE;
			csb.UserID = userId;
			csb.Password = pwd;
			csb.SslMode = MySqlSslMode.None;
			MySqlConnection connection = new MySqlConnection(csb.ConnectionString);
			try
			{
				connection.Open();
			}
			catch (MySqlException)
			{
				connection.Dispose();
				return false;
			}
			s_connection = connection;
			return true;
		}

		/// <summary>
		/// Creates one table per DataTable of schema, then inserts the rows of each DataTable of
		/// data into the table of the same name. Returns the number of tables created, 0 on failure.
		/// </summary>
		public static int CreateTables(DataSet schema, DataSet data, IntPtr progressBar)
		{
			if (s_connection == null)
			{
				return 0;
			}
			try
			{
				foreach (DataTable table in schema.Tables)
				{
					Execute(CreateTableSql(table));
				}
				if (data != null)
				{
					foreach (DataTable table in data.Tables)
					{
						InsertRows(table);
					}
				}
			}
			catch (MySqlException)
			{
				return 0;
			}
			return schema.Tables.Count;
		}

		public static void CloseDatabase()
		{
			if (s_connection != null)
			{
				s_connection.Dispose();
				s_connection = null;
			}
		}

		private static string CreateTableSql(DataTable table)
		{
			StringBuilder sql = new StringBuilder();
			sql.AppendFormat("CREATE TABLE `{0}` (", table.TableName);
			foreach (DataColumn column in table.Columns)
			{
				sql.AppendFormat("`{0}` {1}{2}, ", column.ColumnName, SqlType(column),
					column.AllowDBNull ? "" : " NOT NULL");
			}
			for (int i = 0; i < table.PrimaryKey.Length; i++)
			{
				sql.AppendFormat(i == 0 ? "PRIMARY KEY (`{0}`" : ", `{0}`", table.PrimaryKey[i].ColumnName);
			}
			sql.Length -= table.PrimaryKey.Length == 0 ? 2 : 0;
			sql.Append(table.PrimaryKey.Length == 0 ? ")" : "))");
			return sql.ToString();
		}

		private static string SqlType(DataColumn column)
		{
			Type type = column.DataType;
			if (type == typeof(short)) return "SMALLINT";
			if (type == typeof(int)) return "INT";
			if (type == typeof(byte)) return "TINYINT UNSIGNED";
			if (type == typeof(double)) return "DOUBLE";
			if (type == typeof(DateTime)) return "DATETIME";
			if (type == typeof(string))
			{
				if (column.MaxLength > 0 && column.MaxLength <= 255) return "VARCHAR(" + column.MaxLength + ")";
				if (column.MaxLength > 0 && column.MaxLength <= 65535) return "TEXT";
				return "LONGTEXT";
			}
			throw new NotSupportedException("Column type " + type + " of " + column.Table.TableName + "." + column.ColumnName);
		}

		private static void InsertRows(DataTable table)
		{
			StringBuilder names = new StringBuilder();
			StringBuilder values = new StringBuilder();
			for (int i = 0; i < table.Columns.Count; i++)
			{
				names.AppendFormat(i == 0 ? "`{0}`" : ", `{0}`", table.Columns[i].ColumnName);
				values.Append(i == 0 ? "@p0" : ", @p" + i);
			}
			string sql = string.Format("INSERT INTO `{0}` ({1}) VALUES ({2})", table.TableName, names, values);
			foreach (DataRow row in table.Rows)
			{
				using (MySqlCommand command = new MySqlCommand(sql, s_connection))
				{
					for (int i = 0; i < table.Columns.Count; i++)
					{
						command.Parameters.AddWithValue("@p" + i, row[i]);
					}
					command.ExecuteNonQuery();
				}
			}
		}

		private static void Execute(string sql)
		{
			using (MySqlCommand command = new MySqlCommand(sql, s_connection))
			{
				command.ExecuteNonQuery();
			}
		}
	}
}
