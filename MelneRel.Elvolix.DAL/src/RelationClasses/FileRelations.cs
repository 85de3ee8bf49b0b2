namespace MelneRel.Elvolix.DAL.RelationClasses
{
	using MelneRel.Elvolix.DAL;
	using MelneRel.Elvolix.DAL.FactoryClasses;
	using MelneRel.Elvolix.DAL.HelperClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>Implements the relations factory for the entity: File. </summary>
	public class FileRelations
	{
		// __LLBLGENPRO_USER_CODE_REGION_START CustomRelationEnums
		// __LLBLGENPRO_USER_CODE_REGION_END
		
		/// <summary>CTor</summary>
		public FileRelations()
		{
		}

		/// <summary>Returns an IEntityRelation for the 1:n relation between File and FileHistory using the relation between the fields: File.Id - FileHistory.FileId</summary>
		public virtual IEntityRelation FileHistoryEntityUsingFileId
		{
			get
			{
				// A new relation object is built on every access, so changes made to one do not
				// affect later callers.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// File is the primary key side: one File row has many FileHistory rows.
				relation.StartEntityIsPkSide = true;
				// The join pairs File.Id with FileHistory.FileId, in that order, which matches the
				// primary key side being the start.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(FileFieldIndex.Id), EntityFieldFactory.Create(FileHistoryFieldIndex.FileId));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileHistoryEntity", false);
				return relation;
			}
		}

		/// <summary>Returns an IEntityRelation for the 1:n relation between File and Tag using the relation between the fields: File.Id - Tag.FileId</summary>
		public virtual IEntityRelation TagEntityUsingFileId
		{
			get
			{
				// Same one-to-many shape as the history relation, built fresh on every access.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				// Pairs File.Id with Tag.FileId.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(FileFieldIndex.Id), EntityFieldFactory.Create(TagFieldIndex.FileId));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TagEntity", false);
				return relation;
			}
		}
	
		/// <summary>Returns an IEntityRelation for a subtype relation</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// File is in no inheritance hierarchy, so there is never a subtype relation; the
			// argument is ignored.
			return null;
		}
		
		/// <summary>Returns an IEntityRelation for the super type relation.</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// File has no supertype, so this always returns null.
			return null;
		}
	}
}
