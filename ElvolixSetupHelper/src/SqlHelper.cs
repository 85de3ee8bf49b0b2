/*
 * Runs setup SQL against SQL Server. Scripts are read from resources embedded in the running
 * assembly, filled in through string.Format placeholders, and executed after the connection is
 * switched to a target database. Each execute method opens the given connection itself and closes
 * it in finally, so the caller must pass a closed connection. Create, restore, drop and existence
 * checks run in master; permission grants run in the named database.
 */
using System;
using System.Reflection;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElvolixSetupHelper
{
	class SqlHelper
	{
		/// <summary>
		/// The private constructor blocks instances, since every member is static.
		/// </summary>
		private SqlHelper()
		{
		}

		public static void ExecuteSql(SqlConnection connection, string database, string sql)
		{
			SqlCommand command = new SqlCommand(sql, connection);
			connection.Open();
			try
			{
				connection.ChangeDatabase(database);
				command.ExecuteNonQuery();
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				connection.Close();
			}
		}
		public static void ExecuteBatchSql(SqlConnection connection, string database, string sql)
		{
			SqlCommand command = new SqlCommand(string.Empty, connection);
			string currentCommand = "";
			connection.Open();
			try
			{
				connection.ChangeDatabase(database);
				// Splits on "GO" followed by CRLF, so "A\r\nGO\r\nB" gives "A\r\n" and "B"; a GO
				// followed only by LF does not split.
				string[] commands = System.Text.RegularExpressions.Regex.Split(sql, @"GO" + "\r\n");
				
				foreach (string eachCommand in commands)
				{
					// Skips blank pieces, such as the empty one left after a trailing GO line.
					if (eachCommand.Trim().Length == 0)
					{
						continue;
					}
					// Remembers the running batch so the warning can show the text that failed.
					currentCommand = eachCommand;
					command.CommandText = eachCommand;
					command.ExecuteNonQuery();
				}
			}
			catch (Exception x)
			{
				MessageBox.Show("An installation error has occured:" + currentCommand + " Please contact Vendorix support.", 
					"Installation error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				throw x;
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Blocks until osql exits; its exit code is not read.
		/// </summary>
		public static void LaunchOSql(string commandLine)
		{
			using (System.Diagnostics.Process p = new System.Diagnostics.Process())
			{
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.FileName = "osql.exe";
				p.StartInfo.Arguments = commandLine;
				p.Start();
				p.WaitForExit();

			}
		}

		public static void CreateDatabase(SqlConnection connection, string database)
		{
			string sql = GetSql("CreateDatabase.sql");
			// The script's {0} receives the database name.
			sql = string.Format(sql, database);
			ExecuteSql(connection, "master", sql);
		}

		public static void RestoreDatabase(SqlConnection connection, string database, string location)
		{
			string sql = GetSql("RestoreDatabase.sql");
			sql = string.Format(sql, database, location);
			ExecuteSql(connection, "master", sql);
		}

		public static void DropDatabase(SqlConnection connection, string database)
		{
			string sql = GetSql("DropDatabase.sql");
			sql = string.Format(sql, database);
			ExecuteSql(connection, "master", sql);
		}

		public static void GrantPermissions(SqlConnection connection, string database, string username)
		{
			string sql = GetSql("GrantPermissions.sql");
			// Only the user name fills {0}; the database argument just picks where the grant runs.
			sql = string.Format(sql, username);
			ExecuteSql(connection, database, sql);
		}

		public static bool DatabaseExists(SqlConnection connection, string database)
		{
			string sql = GetSql("DatabaseExists.sql");
			sql = string.Format(sql, database);
			SqlCommand command = new SqlCommand(sql, connection);
			connection.Open();

			try
			{
				connection.ChangeDatabase("master");
				// The script must return a single bit value, which is cast to bool.
				return (bool)command.ExecuteScalar();
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				connection.Close();
			}
		}

		public static string GetSql(string fileName)
		{
			Stream sqlFileStream = null;
			StreamReader sqlFileReader = null;
			try
			{
				Assembly assembly = Assembly.GetExecutingAssembly();
				// The resource name is the assembly name plus ".scripts." plus the file name, so
				// "CreateDatabase.sql" in assembly "Setup" resolves to
				// "Setup.scripts.CreateDatabase.sql".
				sqlFileStream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".scripts." + fileName);
				sqlFileReader = new StreamReader(sqlFileStream);
				return sqlFileReader.ReadToEnd();
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				if (sqlFileReader != null)
				{
					sqlFileReader.Close();
				}
				if (sqlFileStream != null)
				{
					sqlFileStream.Close();
				}
			}
		}
	}
}
