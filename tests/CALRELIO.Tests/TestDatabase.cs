/*
 * Builds one SQLite database for each test process by piping the site's CALRELIO.sql schema into
 * the sqlite3 command-line tool, which must be on the PATH. It then points DataDirectory at the
 * new folder, so code that opens |DataDirectory|/CALRELIO.db uses it. Sql sends later statements
 * to the same file.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace CALRELIO.Tests
{
    /// <summary>
    /// A database made fresh from the schema for the in-process tests (the BLL reads
    /// |DataDirectory|/CALRELIO.db, so DataDirectory points at a new folder).
    /// </summary>
    public static class TestDatabase
    {
        /// <summary>
        /// Guards made, so that tests running in parallel build only one database.
        /// </summary>
        private static readonly object Gate = new object();
        private static bool made;

        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs from the test binaries' folder to the first folder that holds the
                // solution file.
                while (!File.Exists(Path.Combine(dir, "CALRELIO.sln")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public static string WebRoot
        {
            get { return Path.Combine(RepoRoot, "001_CALRELIOWeb", "src"); }
        }

        public static void Ensure()
        {
            lock (Gate)
            {
                if (made) return;
                // A new GUID folder for each run keeps an earlier run's database from being
                // reused.
                string dir = Path.Combine(Path.GetTempPath(), "calrelio-db-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Run("sqlite3", Path.Combine(dir, "CALRELIO.db"), File.ReadAllText(Path.Combine(WebRoot, "App_Data", "CALRELIO.sql")));
                // DataDirectory is set only after the schema has loaded.
                AppDomain.CurrentDomain.SetData("DataDirectory", dir);
                made = true;
            }
        }

        public static void Sql(string sql)
        {
            Ensure();
            Run("sqlite3", Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "CALRELIO.db"), sql);
        }

        private static void Run(string file, string args, string input)
        {
            // The path is quoted because the temp folder may hold spaces. The SQL goes to sqlite3
            // through stdin.
            ProcessStartInfo psi = new ProcessStartInfo(file, "\"" + args + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(input);
                p.StandardInput.Close();
                // Stderr is read to the end before waiting for exit, so a full pipe cannot stall
                // the child process.
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(err);
            }
        }
    }
}
