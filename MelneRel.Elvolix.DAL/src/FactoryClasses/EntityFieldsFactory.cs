using SD.LLBLGen.Pro.ORMSupportClasses;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.EntityClasses;
using MelneRel.Elvolix.DAL.HelperClasses;

namespace MelneRel.Elvolix.DAL.FactoryClasses
{
	/// <summary>
	/// The EntityFieldsFactory is able to create EntityFields object which are populated with the right IEntityFieldCore objects,
	/// so it is easy to create an Empty EntityFields object.
	/// </summary>
	public class EntityFieldsFactory
	{
		private EntityFieldsFactory()
		{
		}

		/// <summary>Creates a new IEntityFields2 object for the entity type passed in.</summary>
		/// <param name="relatedEntityType">The type of the entity to create the fields for.</param>
		/// <returns>An EntityFields object populated with the right IEntityFieldCore objects for the entity specified in relatedEntityType, or null if the type is unknown.</returns>
		public static IEntityFields2 CreateEntityFieldsObject(MelneRel.Elvolix.DAL.EntityType relatedEntityType)
		{
			// Stays null for any EntityType without a case below, so callers must handle null for
			// unknown types.
			IEntityFields2 toReturn = null;
			switch(relatedEntityType)
			{
				case MelneRel.Elvolix.DAL.EntityType.CategoryEntity:
					toReturn = EntityFieldsFactory.CreateCategoryEntityFields();
					break;
				case MelneRel.Elvolix.DAL.EntityType.EventLogEntity:
					toReturn = EntityFieldsFactory.CreateEventLogEntityFields();
					break;
				case MelneRel.Elvolix.DAL.EntityType.FileEntity:
					toReturn = EntityFieldsFactory.CreateFileEntityFields();
					break;
				case MelneRel.Elvolix.DAL.EntityType.FileHistoryEntity:
					toReturn = EntityFieldsFactory.CreateFileHistoryEntityFields();
					break;
				case MelneRel.Elvolix.DAL.EntityType.RuleEntity:
					toReturn = EntityFieldsFactory.CreateRuleEntityFields();
					break;
				case MelneRel.Elvolix.DAL.EntityType.TagEntity:
					toReturn = EntityFieldsFactory.CreateTagEntityFields();
					break;
			}
			return toReturn;
		}
		
		/// <summary>Creates the fields by name of the entity type, to allow string-based construction of EntityFields instances</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <returns>an array with entity field core objects.</returns>
		internal static IEntityFieldCore[] CreateFields(string entityName)
		{
			// Always null for every name passed in, including known entity names.
			IEntityFieldCore[] toReturn = null;
			return toReturn;
		}

		/// <summary>Creates a new CategoryEntity.CategoryEntityFields object</summary>
		/// <returns>A newly initialized CategoryEntity.CategoryEntityFields instance</returns>
		private static IEntityFields2 CreateCategoryEntityFields()
		{
			// The loop casts each index below AmountOfFields to the enum, so CategoryFieldIndex
			// must define exactly the values from 0 up to it.
			IEntityFields2 fields = new EntityFields2((int)CategoryFieldIndex.AmountOfFields, InheritanceInfoProviderSingleton.GetInstance());
			for(int i = 0; i<(int)CategoryFieldIndex.AmountOfFields; i++)
			{
				fields[i] = EntityFieldFactory.Create((CategoryFieldIndex)i);
			}
			return fields;
		}

		/// <summary>Creates a new EventLogEntity.EventLogEntityFields object</summary>
		/// <returns>A newly initialized EventLogEntity.EventLogEntityFields instance</returns>
		private static IEntityFields2 CreateEventLogEntityFields()
		{
			IEntityFields2 fields = new EntityFields2((int)EventLogFieldIndex.AmountOfFields, InheritanceInfoProviderSingleton.GetInstance());
			for(int i = 0; i<(int)EventLogFieldIndex.AmountOfFields; i++)
			{
				fields[i] = EntityFieldFactory.Create((EventLogFieldIndex)i);
			}
			return fields;
		}

		/// <summary>Creates a new File.FileEntityFields object</summary>
		/// <returns>A newly initialized File.FileEntityFields instance</returns>
		private static IEntityFields2 CreateFileEntityFields()
		{
			IEntityFields2 fields = new EntityFields2((int)FileFieldIndex.AmountOfFields, InheritanceInfoProviderSingleton.GetInstance());
			for(int i = 0; i<(int)FileFieldIndex.AmountOfFields; i++)
			{
				fields[i] = EntityFieldFactory.Create((FileFieldIndex)i);
			}
			return fields;
		}

		/// <summary>Creates a new FileHistory.FileHistoryEntityFields object</summary>
		/// <returns>A newly initialized FileHistory.FileHistoryEntityFields instance</returns>
		private static IEntityFields2 CreateFileHistoryEntityFields()
		{
			IEntityFields2 fields = new EntityFields2((int)FileHistoryFieldIndex.AmountOfFields, InheritanceInfoProviderSingleton.GetInstance());
			for(int i = 0; i<(int)FileHistoryFieldIndex.AmountOfFields; i++)
			{
				fields[i] = EntityFieldFactory.Create((FileHistoryFieldIndex)i);
			}
			return fields;
		}

		/// <summary>Creates a new RuleEntity.RuleEntityFields object</summary>
		/// <returns>A newly initialized RuleEntity.RuleEntityFields instance</returns>
		private static IEntityFields2 CreateRuleEntityFields()
		{
			// One slot for each Rule field (Id, Name, Expression, SortOrder, FolderPath).
			// RuleEntity's switch and custom property tables assume this same set.
			IEntityFields2 fields = new EntityFields2((int)RuleFieldIndex.AmountOfFields, InheritanceInfoProviderSingleton.GetInstance());
			for(int i = 0; i<(int)RuleFieldIndex.AmountOfFields; i++)
			{
				fields[i] = EntityFieldFactory.Create((RuleFieldIndex)i);
			}
			return fields;
		}

		/// <summary>Creates a new TagEntity.TagEntityFields object</summary>
		/// <returns>A newly initialized TagEntity.TagEntityFields instance</returns>
		private static IEntityFields2 CreateTagEntityFields()
		{
			IEntityFields2 fields = new EntityFields2((int)TagFieldIndex.AmountOfFields, InheritanceInfoProviderSingleton.GetInstance());
			for(int i = 0; i<(int)TagFieldIndex.AmountOfFields; i++)
			{
				fields[i] = EntityFieldFactory.Create((TagFieldIndex)i);
			}
			return fields;
		}
	}
}
