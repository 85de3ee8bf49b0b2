using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace MelneRel.Elvolix.DAL.Access.DatabaseSpecific
{
	/// <summary>Data access adapter class for the Access version of the database, which has the same tables.</summary>
	public class DataAccessAdapter : MelneRel.Elvolix.DAL.DatabaseSpecific.DataAccessAdapter
	{
		/// <summary>CTor</summary>
		/// <param name="connectionString">The connection string to use when connecting to the database.</param>
		/// <param name="keepConnectionOpen">when true, the DataAccessAdapter will not close an opened connection.</param>
		public DataAccessAdapter(string connectionString, bool keepConnectionOpen)
			: base(connectionString, keepConnectionOpen, CatalogNameUsage.Clear, null)
		{
		}
	}
}
