using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace MelneRel.Elvolix.DAL.DatabaseSpecific
{
	/// <summary>Data access adapter class, which controls the complete database interaction with the database for all objects.</summary>
	public class DataAccessAdapter : DataAccessAdapterBase
	{
		/// <summary>CTor</summary>
		/// <param name="connectionString">The connection string to use when connecting to the database.</param>
		/// <param name="keepConnectionOpen">when true, the DataAccessAdapter will not close an opened connection.</param>
		/// <param name="catalogNameUsageSetting">Configures this instance to use catalog name overwriting.</param>
		/// <param name="catalogNameToUse">The name to use if catalogNameUsageSetting is set to ForceName.</param>
		public DataAccessAdapter(string connectionString, bool keepConnectionOpen, CatalogNameUsage catalogNameUsageSetting, string catalogNameToUse)
			: base(connectionString, keepConnectionOpen)
		{
		}

		/// <summary>Gets the persistence info for the field passed in.</summary>
		/// <param name="field">Field to get the persistence info for</param>
		/// <returns>the persistence info for the field</returns>
		protected override IFieldPersistenceInfo GetFieldPersistenceInfo(IEntityFieldCore field)
		{
			return PersistenceInfoFactory.GetFieldPersistenceInfo(field.ContainingObjectName, field.Name);
		}

		/// <summary>Gets the persistence infos for the fields of the entity passed in.</summary>
		/// <param name="entity">Entity to get the persistence infos for</param>
		/// <returns>the persistence infos for the entity's fields, in field order</returns>
		protected override IFieldPersistenceInfo[] GetFieldPersistenceInfos(IEntity2 entity)
		{
			return PersistenceInfoFactory.GetAllFieldPersistenceInfos(entity);
		}
	}
}
