///////////////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.5
// Code is generated on: 1/25/2012 9:47:28 AM
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////

using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace MelneRel.Elvolix.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: FileHistory. </summary>
	public class FileHistoryRelations
	{
		/// <summary>CTor</summary>
		public FileHistoryRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between FileHistoryEntity and FileEntity over the m:1 relation they have, using the relation between the fields: FileHistory.FileId - File.Id</summary>
		public virtual IEntityRelation FileEntityUsingFileId
		{
			// A new relation is built on every access, so callers may add aliases or join hints to
			// it without affecting others.
			get
			{
				// Many-to-one seen from FileHistory: many history rows can point to one file.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The start entity is FileHistory, the foreign key side, so the join runs from
				// history toward file.
				relation.StartEntityIsPkSide = false;
				// Pairs are given primary key field first, then foreign key field: File.Id with
				// FileHistory.FileId.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(FileFieldIndex.Id), EntityFieldFactory.Create(FileHistoryFieldIndex.FileId));
				// The flags differ by side: false for the primary key side File, true for the
				// foreign key side FileHistory.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileHistoryEntity", true);
				return relation;
			}
		}

		/// <summary>Returns the relation object the entity, to which this relation factory belongs, has with the subtype with the specified name</summary>
		/// <param name="subTypeEntityName">name of direct subtype which is a subtype of the current entity through the relation to return.</param>
		/// <returns>relation which makes the current entity a supertype of the subtype entity with the name specified, or null if not applicable/found</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// FileHistory has no subtypes, so no relation is returned for any name.
			return null;
		}

		/// <summary>Returns the relation object the entity, to which this relation factory belongs, has with its supertype, if applicable.</summary>
		/// <returns>relation which makes the current entity a subtype of its supertype entity or null if not applicable/found</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// FileHistory has no supertype entity.
			return null;
		}

		#endregion
	}
}
