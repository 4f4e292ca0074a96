// Stands in for the legacy native host program's new-company step (Sage.Simply.InteropToLegacy.SAMisc.CreateNewDatabase),
// which the conversion of another program's company (010 QBConversion SimplyAdapter) calls to get an empty company
// of its own and leaves open for the conversion to fill. Like the host, it makes NAME.SAI beside NAME.SAJ (a database
// server data folder holding database "simply" and the data layer's super user), then hands the tables to the data
// layer's own way to make them (003 CreateDBUtil.CreateDBTables, with the company schema that ships beside the
// program in Schema/), and opens the new company through the data layer's ConnectionManager. The data layer's
// assembly references this one, so the hand-off goes by reflection.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Sage.Simply.InteropToLegacy
{
	public static partial class SAMisc
	{
		/// <summary>The database server binaries the connection manager runs company servers with.</summary>
		private const string ServerBinaryDir = "/usr/local/bin/winsim/ConnectionManager/MySqlBinary/5.0.38/";
		/// <summary>The group the connection manager's database servers run in.</summary>
		private const string ServerGroup = "simplyconnmgr";
		private const string Database = "simply";
		/// <summary>CreateDBUtil.SBL_FLG_EXCLUSIVE: the new company is opened alone while its tables are made.</summary>
		private const int ExclusiveFlag = 0x00001010;

		/// <summary>
		/// Makes a new, empty company at dbPath (NAME.SAI) and opens it. databaseType is the edition's database
		/// type (0, 4 or 7), stored in the file version row; every edition gets the same tables. False when any
		/// step fails.
		/// </summary>
		public static bool CreateNewDatabase(IntPtr handle, string dbPath, short databaseType)
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(dbPath));
			string company = Path.Combine(folder, Path.GetFileNameWithoutExtension(dbPath));
			string saj = company + ".SAJ";
			string user = (string)DataLayer("Sage.Simply.DataAccess.SimplyDALInfo").GetProperty("SuperUserName").GetValue(null, null);
			string password = ServerPassword();
			string schemaDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema");
			try
			{
				string conf = "--defaults-file=\"" + ServerBinaryDir + "dbengine.conf\"";
				Run("mariadb-install-db", conf + " --datadir=\"" + saj + "\" --user=" + ServerGroup + " --skip-test-db", null);
				string sql = "FLUSH PRIVILEGES;\nCREATE DATABASE " + Database + ";\n";
				foreach (string host in new[] { "localhost", "%" })
				{
					sql += "CREATE USER '" + user + "'@'" + host + "' IDENTIFIED BY '" + password.Replace("'", "''") + "';\n" +
						   "GRANT ALL ON *.* TO '" + user + "'@'" + host + "' WITH GRANT OPTION;\n";
				}
				Run(ServerBinaryDir + "mysql/mysqld", conf + " --bootstrap --datadir=\"" + saj + "\" --user=" + ServerGroup, sql);
				Run("chgrp", "-R " + ServerGroup + " \"" + saj + "\"", null);
				File.WriteAllBytes(company + ".SAI", new byte[0]);
			}
			catch (Exception)
			{
				return false;
			}

			Type createDB = DataLayer("Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil");
			bool created = (bool)createDB.GetMethod("CreateDBTables").Invoke(Activator.CreateInstance(createDB), new object[] {
				Path.Combine(schemaDir, "simply.xsd"), Path.Combine(schemaDir, "data dictionary definition.xml"),
				saj, ExclusiveFlag, string.Empty, user, password, string.Empty, handle });
			if (!created)
			{
				return false;
			}

			Type connectionManager = DataLayer("Sage.Simply.DataAccess.ConnectionManager");
			object[] connection = new object[] { saj, null, null };
			if (Convert.ToInt32(connectionManager.GetMethod("GetConnection", BindingFlags.Public | BindingFlags.Static).Invoke(null, connection)) != 0)
			{
				return false;
			}
			object instance = connectionManager.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
			if (!(bool)connectionManager.GetMethod("Connect").Invoke(instance, new object[] { connection[2], Database, user, password, connection[1] }))
			{
				return false;
			}

			// the edition the company is made for
			Type fileVer = DataLayer("Sage.Simply.Domain.Entities.FileVer");
			object version = fileVer.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
			fileVer.GetProperty("DBType").SetValue(version, databaseType, null);
			fileVer.GetMethod("SaveSetting").Invoke(version, null);

			// a new company's settings: four-digit account numbers, and the default account number
			// ranges of the five account groups
			Type other = DataLayer("Sage.Simply.Domain.Entities.CompOther");
			object settings = other.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
			other.GetProperty("AcctNumLen").SetValue(settings, (short)4, null);
			other.GetMethod("SaveSetting").Invoke(settings, null);
			Type ranges = DataLayer("Sage.Simply.Domain.Entities.AccountRanges");
			object defaults = ranges.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
			ranges.GetMethod("SetDefaultAcctClassRanges").Invoke(defaults, null);
			int id = 0;
			foreach (object range in (System.Collections.IEnumerable)ranges.GetProperty("Settings").GetValue(defaults, null))
			{
				// one row per group, numbered as the groups are (1 assets ... 5 expenses)
				PropertyInfo rangeId = range.GetType().GetProperty("Id");
				rangeId.SetValue(range, Convert.ChangeType(++id, rangeId.PropertyType), null);
			}
			ranges.GetMethod("SaveSetting").Invoke(defaults, null);
			return true;
		}

		/// <summary>A type of the project's data layer (the library assembly loaded beside this one).</summary>
		private static Type DataLayer(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name, false);
				if (type != null)
				{
					return type;
				}
			}
			throw new TypeLoadException(name);
		}

		/// <summary>The super user's password: the one the connection manager's connection string names.</summary>
		private static string ServerPassword()
		{
			Type info = DataLayer("Simply.ConnectionManagerService.MySqlInfo");
			object instance = info.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
			string connection = (string)info.GetMethod("GetConnectionString").Invoke(instance, new object[] { string.Empty, "0" });
			foreach (string part in connection.Split(';'))
			{
				if (part.StartsWith("PWD=", StringComparison.OrdinalIgnoreCase))
				{
					return part.Substring(4);
				}
			}
			return string.Empty;
		}

		/// <summary>Runs a program to its end; throws with its output when it fails.</summary>
		private static void Run(string file, string arguments, string input)
		{
			ProcessStartInfo info = new ProcessStartInfo(file, arguments);
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using (Process process = Process.Start(info))
			{
				var stderr = process.StandardError.ReadToEndAsync();
				if (input != null)
				{
					process.StandardInput.Write(input);
				}
				process.StandardInput.Close();
				string stdout = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
				{
					throw new IOException(file + " failed: " + stdout + stderr.Result);
				}
			}
		}
	}
}
