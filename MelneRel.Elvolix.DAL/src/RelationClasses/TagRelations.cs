using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.ValidatorClasses;

namespace MelneRel.Elvolix.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Tag. </summary>
	public class TagRelations
	{
		/// <summary>CTor</summary>
		public TagRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between TagEntity and FileEntity over the m:1 relation they have, using the relation between the fields: File.Id - Tag.FileId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation FileEntityUsingFileId
		{
			// A new relation object is built on every read, so changing one instance does not
			// affect later reads.
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// Tag is the start entity and holds the foreign key, so the start side is not the
				// primary-key side.
				relation.StartEntityIsPkSide=false;
				// The primary-key field must come first and the foreign-key field second. Swapping
				// them would reverse the join.
				relation.AddEntityFieldPair(MelneRel.Elvolix.DAL.FactoryClasses.EntityFieldFactory.Create(FileFieldIndex.Id), MelneRel.Elvolix.DAL.FactoryClasses.EntityFieldFactory.Create(TagFieldIndex.FileId));
				// Inheritance info is looked up by entity name, so the name strings must match the
				// ForEntityName values of the factories.
				relation.InheritanceInfoPkSideEntity = DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileEntity", false);
				relation.InheritanceInfoFkSideEntity = DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TagEntity", true);
				return relation;
			}
		}
		
		#endregion

		/// <summary>Gets the relation between this element and the given subtype in this inheritance hierarchy. Will return null if not available</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Tag has no subtypes, so null is returned for every name.
			return null;
		}

		/// <summary>Gets the inheritance relation which is applicable for this element in this inheritance hierarchy. Will return null if not available</summary>
		/// <returns>SuperType relation if applicable, otherwise null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// Tag has no supertype either.
			return null;
		}
	}
}
