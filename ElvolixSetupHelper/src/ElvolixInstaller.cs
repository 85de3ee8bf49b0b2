using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Data.SqlClient;

namespace ElvolixSetupHelper
{
	/// <summary>
	/// Installs the Elvolix database when installutil runs this assembly, and drops it on uninstall.
	/// Parameters: /server= /login= /password= (of the server), /database=, /user= (the web user
	/// to grant) and, to restore a backup instead of creating the tables, /backup=. Mono's
	/// installutil passes no parameters, so each is also read from ELVOLIX_SERVER, ELVOLIX_LOGIN,
	/// ... in the environment; and for /u it calls Install after OnBeforeUninstall.
	/// </summary>
	[RunInstaller(true)]
	public class ElvolixInstaller : Installer
	{
		private bool _uninstalling;

		protected override void OnBeforeUninstall(IDictionary savedState)
		{
			base.OnBeforeUninstall(savedState);
			_uninstalling = true;
		}

		public override void Install(IDictionary stateSaver)
		{
			if (_uninstalling)
			{
				Uninstall(stateSaver);
				return;
			}
			base.Install(stateSaver);
			string database = Parameter("database");
			SqlConnection connection = CreateConnection();
			if (!SqlHelper.DatabaseExists(connection, database))
			{
				string backup = Parameter("backup");
				if (!string.IsNullOrEmpty(backup))
				{
					SqlHelper.RestoreDatabase(connection, database, backup);
				}
				else
				{
					SqlHelper.CreateDatabase(connection, database);
					SqlHelper.ExecuteBatchSql(connection, database, SqlHelper.GetSql("Elvolix.sql"));
				}
			}
			SqlHelper.GrantPermissions(connection, database, Parameter("user"));
		}

		public override void Uninstall(IDictionary savedState)
		{
			base.Uninstall(savedState);
			SqlHelper.DropDatabase(CreateConnection(), Parameter("database"));
		}

		private string Parameter(string name)
		{
			string value = Context == null ? null : Context.Parameters[name];
			return value ?? Environment.GetEnvironmentVariable("ELVOLIX_" + name.ToUpperInvariant());
		}

		private SqlConnection CreateConnection()
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = Parameter("server");
			builder.UserID = Parameter("login");
			builder.Password = Parameter("password");
			return new SqlConnection(builder.ConnectionString);
		}
	}
}
