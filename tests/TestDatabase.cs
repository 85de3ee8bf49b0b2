/*
 * Creates a throwaway SQLite database from the setup helper's Elvolix.sql. It offers helpers that
 * insert categories, files and tags through numbered parameters.
 */
using System;
using System.IO;
using ElvolixSetupHelper;
using Mono.Data.Sqlite;

namespace Elvolix.Tests
{
    /// <summary>A SQLite database made from the setup helper's Elvolix.sql, filled by the tests.</summary>
    public class TestDatabase
    {
        public readonly string ConnectionString;
        private readonly string _sqliteConnectionString;

        /// <summary>
        /// Each new database gets its own temp file name, so separate sites never share rows.
        /// </summary>
        public TestDatabase() : this(Path.Combine(Path.GetTempPath(), "elvolix-" + Guid.NewGuid().ToString("N") + ".db"))
        {
            // Batches must end in GO plus CRLF; RemoveEmptyEntries drops the empty piece after a
            // final separator.
            foreach (string batch in SqlHelper.GetSql("Elvolix.sql").Split(new[] { "GO\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Execute(batch);
            }
        }

        /// <summary>An existing database file.</summary>
        public TestDatabase(string file)
        {
            ConnectionString = "Data Source=" + file;
            // ConnectionString is the form given to the site. The tests' own connections add
            // BinaryGUID=False so Guid values are stored as text.
            _sqliteConnectionString = "Data Source=" + file + ";BinaryGUID=False";
        }

        public void Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection(_sqliteConnectionString))
            {
                connection.Open();
                SqliteCommand command = new SqliteCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    // Values bind by position: the first is @p0, the second @p1, and so on.
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }

        public void AddCategory(string path, bool shared)
        {
            Execute("INSERT INTO [Category] ([Id], [Path], [Shared]) VALUES (@p0, @p1, @p2)", Guid.NewGuid(), path, shared);
        }

        public Guid AddFile(string path, string description, params string[] tags)
        {
            Guid id = Guid.NewGuid();
            // Size 42 and the 07:08:09 date differ from the index, so tests can tell which source
            // a result used. Hash and SourceURL derive from the description, so "about alpha"
            // gives "hash-about alpha".
            Execute("INSERT INTO [File] ([Id], [Name], [Path], [Size], [DateModified], [Description], [Hash], [SourceURL]) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                id, Path.GetFileName(path), path, 42, new DateTime(2011, 5, 6, 7, 8, 9), description, "hash-" + description, "http://source/" + description);
            foreach (string tag in tags)
            {
                Execute("INSERT INTO [Tag] ([Id], [Tag], [FileId]) VALUES (@p0, @p1, @p2)", Guid.NewGuid(), tag, id);
            }
            return id;
        }
    }
}
