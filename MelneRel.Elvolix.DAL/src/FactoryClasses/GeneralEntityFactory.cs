using System;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.ValidatorClasses;
using MelneRel.Elvolix.DAL.EntityClasses;

namespace MelneRel.Elvolix.DAL.FactoryClasses
{
	/// <summary>General factory class for creating new entity instances</summary>
	[Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new, empty entity based on the EntityType enum value specified.</summary>
		/// <param name="entityTypeToCreate">The entity type to create.</param>
		/// <returns>A new instance of the entity specified, empty.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create(EntityType entityTypeToCreate)
		{
			// Stays null for any EntityType that has no case below.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 factoryToUse = null;
			switch(entityTypeToCreate)
			{
				case EntityType.CategoryEntity:
					factoryToUse = new CategoryEntityFactory();
					break;
				case EntityType.EventLogEntity:
					factoryToUse = new EventLogEntityFactory();
					break;
				case EntityType.FileEntity:
					factoryToUse = new FileEntityFactory();
					break;
				case EntityType.FileHistoryEntity:
					factoryToUse = new FileHistoryEntityFactory();
					break;
				case EntityType.RuleEntity:
					factoryToUse = new RuleEntityFactory();
					break;
				case EntityType.TagEntity:
					factoryToUse = new TagEntityFactory();
					break;
				default:
					break;
			}
			// An EntityType with no matching case leaves factoryToUse null, so this call throws a
			// NullReferenceException. Every new entity type needs its own case here.
			return factoryToUse.Create();
		}

	}
}
