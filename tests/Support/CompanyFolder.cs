using System;
using System.Diagnostics;
using System.IO;
using Simply.ConnectionManagerServiceClient;

namespace Accounting.Tests.Support
{
    /// <summary>
    /// A company for tests: NAME.SAJ (an initialised database server data folder holding database
    /// "simply" and user winsim at localhost and %, grouped to simplyconnmgr) beside an empty
    /// NAME.SAI, in a folder of its own. The data folder is made once per run (mariadb-install-db
    /// with setup's dbengine.conf, then a bootstrap run) and copied for each company.
    /// Dispose closes the database server the connection manager may run on it, then deletes it.
    /// </summary>
    public sealed class CompanyFolder : IDisposable
    {
        /// <summary>The database, user and password the connection manager (017 MySqlInfo) logs in with.</summary>
        public const string Database = "simply";
        public const string DbUser = "winsim";
        public const string DbPassword = "YOUR_DB_PASSWORD";
        public const string ServerGroup = "simplyconnmgr";
        /// <summary>The server binary folder scripts/setup.sh makes (every client asks for 5.0.38).</summary>
        public const string BinaryDir = "/usr/local/bin/winsim/ConnectionManager/MySqlBinary/5.0.38/";

        private static readonly object s_lock = new object();
        private static string s_runDir;
        private static string s_template;

        public string Folder { get; }
        public string Name { get; }
        public string SajPath { get { return Path.Combine(Folder, Name + ".SAJ"); } }
        public string SaiPath { get { return Path.Combine(Folder, Name + ".SAI"); } }

        private CompanyFolder(string folder, string name)
        {
            Folder = folder;
            Name = name;
        }

        public static CompanyFolder Create(string name = "TEST")
        {
            string template = Template();
            var company = new CompanyFolder(NewFolder(), name);
            Run("cp", "-a \"" + template + "\" \"" + company.SajPath + "\"");
            File.WriteAllBytes(company.SaiPath, new byte[0]);
            return company;
        }

        /// <summary>An empty folder of this run (readable by the database server user).</summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(RunDir(), Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            Run("chmod", "755 \"" + folder + "\"");
            return folder;
        }

        /// <summary>An ODBC connection string to a company server on the given port.</summary>
        public static string OdbcConnectionString(string port)
        {
            return "DRIVER={MySQL ODBC 3.51 Driver};SERVER=127.0.0.1;PORT=" + port + ";DATABASE=" + Database +
                   ";UID=" + DbUser + ";PWD=" + DbPassword;
        }

        public void Dispose()
        {
            var client = new ConnectionManagerServiceClient();
            client.RegisterChannels();
            try
            {
                string host = null;
                client.StartClient(SajPath, ref host);
                client.CloseDbServerByPath(SajPath, false);
            }
            finally
            {
                client.UnregisterChannels();
            }
            Directory.Delete(Folder, true);
        }

        private static string RunDir()
        {
            lock (s_lock)
            {
                if (s_runDir == null)
                {
                    s_runDir = Path.Combine(Path.GetTempPath(), "accounting-tests-" + Process.GetCurrentProcess().Id);
                    Directory.CreateDirectory(s_runDir);
                    Run("chmod", "755 \"" + s_runDir + "\"");
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => DeleteRunDir();
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => DeleteRunDir();
                }
                return s_runDir;
            }
        }

        private static void DeleteRunDir()
        {
            try
            {
                if (s_runDir != null && Directory.Exists(s_runDir))
                {
                    Directory.Delete(s_runDir, true);
                }
            }
            catch (IOException)
            {
            }
        }

        private static string Template()
        {
            lock (s_lock)
            {
                if (s_template == null)
                {
                    string saj = Path.Combine(NewFolder(), "TEMPLATE.SAJ");
                    string conf = "--defaults-file=\"" + BinaryDir + "dbengine.conf\"";
                    Run("mariadb-install-db", conf + " --datadir=\"" + saj + "\" --user=" + ServerGroup + " --skip-test-db");
                    string sql = "FLUSH PRIVILEGES;\nCREATE DATABASE " + Database + ";\n";
                    foreach (string host in new[] { "localhost", "%" })
                    {
                        sql += "CREATE USER '" + DbUser + "'@'" + host + "' IDENTIFIED BY '" + DbPassword + "';\n" +
                               "GRANT ALL ON *.* TO '" + DbUser + "'@'" + host + "' WITH GRANT OPTION;\n";
                    }
                    Run(BinaryDir + "mysql/mysqld", conf + " --bootstrap --datadir=\"" + saj + "\" --user=" + ServerGroup, sql);
                    Run("chgrp", "-R " + ServerGroup + " \"" + saj + "\"");
                    s_template = saj;
                }
                return s_template;
            }
        }

        /// <summary>Runs a program to its end; throws with its output when it fails.</summary>
        public static string Run(string file, string arguments, string input = null)
        {
            var info = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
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
                    throw new InvalidOperationException(file + " " + arguments + " failed (" + process.ExitCode + "):\n" + stdout + stderr.Result);
                }
                return stdout;
            }
        }
    }
}
