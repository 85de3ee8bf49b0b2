using System;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.ValidatorClasses;
using MelneRel.Elvolix.DAL.EntityClasses;

namespace MelneRel.Elvolix.DAL.FactoryClasses
{
	/// <summary>Factory class for the creation of new entity instances of the type 'CategoryEntity'</summary>
	[Serializable]
	public class CategoryEntityFactory : SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2
	{
		/// <summary>CTor</summary>
		public CategoryEntityFactory()
		{
		}
		  
		/// <summary>Creates a new, empty CategoryEntity object.</summary>
		/// <returns>A new, empty CategoryEntity object.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create()
		{
			// The returned entity has no values set.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 toReturn = new CategoryEntity();
			return toReturn;
		}
	
	
		/// <summary>Creates a new CategoryEntity object using the passed in fields object.</summary>
		/// <param name="fields">Fields object to construct the entity with.</param>
		/// <returns>A new CategoryEntity object.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			// The entity is built on the fields object the caller supplies.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 toReturn = new CategoryEntity(fields);
			return toReturn;
		}
	
		/// <summary>Creates a new field object for the entity CategoryEntity</summary>
		/// <returns>A new IEntityFields object, ready to use for the Category Entity.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			// The fields come from the shared fields factory keyed by EntityType, so they keep the
			// same layout as the field indexes.
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
		}
		
		/// <summary>Creates a new, hierarchy field object for the entity CategoryEntity</summary>
		/// <returns>A new IEntityFields object, ready to use for the Category Entity.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateHierarchyFields()
		{
			// Category is not part of an inheritance hierarchy, so its hierarchy fields are just
			// its own fields.
			return CreateFields();
		}
		
		/// <summary>
		/// Returns null because Category has no supertype or subtype relations to join.
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection CreateHierarchyRelations()
		{
			return null;
		}
	
		/// <summary>Gets the entity factory matching the values supplied.</summary>
		/// <param name="fieldValues">The field value container to inspect</param>
		/// <param name="entityFieldStartIndexesPerEntity">The entity field start indexes per entity.</param>
		/// <returns>This factory</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 GetEntityFactory(object[] fieldValues, System.Collections.Hashtable entityFieldStartIndexesPerEntity)
		{
			// With no subtypes, the row values never choose a different factory.
			return this;
		}

		/// <summary>Gets a type filter for the entity created by this factory.</summary>
		/// <param name="negate">if true, will apply a NOT statement to the filter</param>
		/// <returns>A type filter which results in only entities of type CategoryEntity will be targeted.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// The filter is built from ForEntityName, so renaming that string changes which
			// entities the filter targets.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}

		/// <summary>Gets / retrieves the name of the entity for which the factory is intended for.</summary>
		public virtual string ForEntityName
		{
			get { return "CategoryEntity"; }
		}
	}
}
