using System;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.ValidatorClasses;
using MelneRel.Elvolix.DAL.EntityClasses;

namespace MelneRel.Elvolix.DAL.FactoryClasses
{
	/// <summary>Factory class for the creation of new entity instances of the type 'TagEntity'</summary>
	[Serializable]
	public class TagEntityFactory : SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2
	{
		/// <summary>CTor</summary>
		public TagEntityFactory()
		{
		}
		  
		/// <summary>Creates a new, empty TagEntity object.</summary>
		/// <returns>A new, empty TagEntity object.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create()
		{
			// The returned entity has no values set.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 toReturn = new TagEntity();
			return toReturn;
		}
	
	
		/// <summary>Creates a new TagEntity object using the passed in fields object.</summary>
		/// <param name="fields">Fields object to construct the entity with.</param>
		/// <returns>A new TagEntity object.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			// The entity is built on the fields object the caller supplies.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 toReturn = new TagEntity(fields);
			return toReturn;
		}
	
		/// <summary>Creates a new field object for the entity TagEntity</summary>
		/// <returns>A new IEntityFields object, ready to use for the Tag Entity.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			// The fields are created by EntityType, so they line up with TagFieldIndex.
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TagEntity);
		}
		
		/// <summary>Creates a new, hierarchy field object for the entity TagEntity</summary>
		/// <returns>A new IEntityFields object, ready to use for the Tag Entity.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateHierarchyFields()
		{
			// Tag is not part of an inheritance hierarchy, so its hierarchy fields equal its plain
			// fields.
			return CreateFields();
		}
		
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection CreateHierarchyRelations()
		{
			// Returns null because Tag has no hierarchy relations. Its link to File is defined in
			// TagRelations instead.
			return null;
		}
	
		/// <summary>Gets the entity factory matching the values supplied.</summary>
		/// <param name="fieldValues">The field value container to inspect</param>
		/// <param name="entityFieldStartIndexesPerEntity">The entity field start indexes per entity.</param>
		/// <returns>This factory</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 GetEntityFactory(object[] fieldValues, System.Collections.Hashtable entityFieldStartIndexesPerEntity)
		{
			// Without subtypes, this factory always handles the row.
			return this;
		}

		/// <summary>Gets a type filter for the entity created by this factory.</summary>
		/// <param name="negate">if true, will apply a NOT statement to the filter</param>
		/// <returns>A type filter which results in only entities of type TagEntity will be targeted.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// The type filter is keyed on "TagEntity", the same name TagRelations uses.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}

		/// <summary>Gets / retrieves the name of the entity for which the factory is intended for.</summary>
		public virtual string ForEntityName
		{
			get { return "TagEntity"; }
		}
	}
}
