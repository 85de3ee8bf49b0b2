/*
 * Each test starts a TdsServer in a new temporary folder on a free port, then runs Mono's
 * installutil on ElvolixSetupHelper.dll with environment variables that point it at that server.
 * Afterwards the test opens the SQLite file the server keeps for the database, Elvolix.db, and
 * checks it. The tests cover three cases: a repeated install keeps the data it finds, an install
 * with a backup restores it, and an uninstall drops the database.
 */
using System;
using System.Diagnostics;
using System.IO;
using Mono.Data.Sqlite;
using SqlServerStandIn;
using Xunit;

namespace Elvolix.Tests
{
    /// <summary>Mono's installutil running the setup helper's installer against the SQL Server stand-in.</summary>
    public class InstallerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "elvolix-server-" + Guid.NewGuid().ToString("N"));
        private readonly TdsServer _server;

        public InstallerTests()
        {
            // Port 0 lets the system pick a free port; Port then reads the one actually bound.
            _server = new TdsServer(_folder, 0);
            _server.Start();
        }

        public void Dispose()
        {
            // Stopping the listener makes the accept loop's AcceptTcpClient throw, which ends that
            // thread.
            _server.Stop();
        }

        private void InstallUtil(string options, string backup = "")
        {
            // installutil takes a path that starts with "/" for an option.
            ProcessStartInfo start = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe " + options + " ElvolixSetupHelper.dll");
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            // SqlConnection takes host and port separated by a comma.
            start.EnvironmentVariables["ELVOLIX_SERVER"] = "127.0.0.1," + _server.Port;
            start.EnvironmentVariables["ELVOLIX_LOGIN"] = "sa";
            start.EnvironmentVariables["ELVOLIX_PASSWORD"] = "secret";
            start.EnvironmentVariables["ELVOLIX_DATABASE"] = "Elvolix";
            start.EnvironmentVariables["ELVOLIX_USER"] = "www-data";
            start.EnvironmentVariables["ELVOLIX_BACKUP"] = backup;
            using (Process process = Process.Start(start))
            {
                // Fails the test if installutil runs longer than a minute.
                Assert.True(process.WaitForExit(60000));
            }
        }

        private string DatabaseFile
        {
            get { return Path.Combine(_folder, "Elvolix.db"); }
        }

        private long CountRules()
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + DatabaseFile))
            {
                connection.Open();
                return (long)new SqliteCommand("SELECT COUNT(*) FROM [Rule]", connection).ExecuteScalar();
            }
        }

        private void AddRule()
        {
            // One row, so a later install that recreated the database would bring the count back
            // to zero.
            new TestDatabase(DatabaseFile).Execute("INSERT INTO [Rule] ([Id], [Name], [SortOrder], [FolderPath]) VALUES (@p0, 'r', 1, 'c:\\docs')", Guid.NewGuid());
        }

        [Fact]
        public void InstallCreatesTheDatabaseOnceAndThenLeavesIt()
        {
            InstallUtil(string.Empty);
            Assert.Equal(0, CountRules());
            AddRule();

            InstallUtil(string.Empty);

            Assert.Equal(1, CountRules());
        }

        [Fact]
        public void InstallWithABackupRestoresIt()
        {
            string backup = Path.Combine(_folder, "backup.bak");
            InstallUtil(string.Empty);
            AddRule();
            File.Move(DatabaseFile, backup);

            InstallUtil(string.Empty, backup);

            Assert.Equal(1, CountRules());
        }

        [Fact]
        public void UninstallDropsTheDatabase()
        {
            InstallUtil(string.Empty);
            Assert.True(File.Exists(DatabaseFile));

            // "/u" makes installutil run the uninstall.
            InstallUtil("/u");

            Assert.False(File.Exists(DatabaseFile));
        }
    }
}
