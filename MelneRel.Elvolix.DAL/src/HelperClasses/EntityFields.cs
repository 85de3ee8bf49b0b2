///////////////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.5
// Code is generated on: 1/25/2012 9:47:24 AM
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
///////////////////////////////////////////////////////////////////////
using System.ComponentModel;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace MelneRel.Elvolix.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity CategoryEntity</summary>
	public class CategoryFields
	{
		/// <summary>Gets a IEntityField2 object which hold meta-data for the Id field.</summary>
		public static EntityField2 Id
		{
			// Each getter returns a new field object on every access, so changing one, such as
			// setting an alias or aggregate, never affects other uses of the same field.
			get { return(EntityField2)EntityFieldFactory.Create(CategoryFieldIndex.Id);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Path field.</summary>
		public static EntityField2 Path
		{
			// Category fields are listed in CategoryFieldIndex order; the index, not the property
			// name, picks the metadata.
			get { return(EntityField2)EntityFieldFactory.Create(CategoryFieldIndex.Path);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Description field.</summary>
		public static EntityField2 Description
		{
			get { return(EntityField2)EntityFieldFactory.Create(CategoryFieldIndex.Description);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the TermFreqVector field.</summary>
		public static EntityField2 TermFreqVector
		{
			// TermFreqVector is exposed as an ordinary field; its storage format is set by the
			// entity metadata, not here.
			get { return(EntityField2)EntityFieldFactory.Create(CategoryFieldIndex.TermFreqVector);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Shared field.</summary>
		public static EntityField2 Shared
		{
			get { return(EntityField2)EntityFieldFactory.Create(CategoryFieldIndex.Shared);}
		}

	}


	/// <summary>Field Creation Class for entity EventLogEntity</summary>
	public class EventLogFields
	{
		/// <summary>Gets a IEntityField2 object which hold meta-data for the Id field.</summary>
		public static EntityField2 Id
		{
			// A new instance per call means a filter built from EventLogFields.Id can be modified
			// without side effects on other queries.
			get { return(EntityField2)EntityFieldFactory.Create(EventLogFieldIndex.Id);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the EventTime field.</summary>
		public static EntityField2 EventTime
		{
			// EventTime is the field to sort or filter on when reading the log in time order.
			get { return(EntityField2)EntityFieldFactory.Create(EventLogFieldIndex.EventTime);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the EventMessage field.</summary>
		public static EntityField2 EventMessage
		{
			get { return(EntityField2)EntityFieldFactory.Create(EventLogFieldIndex.EventMessage);}
		}

	}


	/// <summary>Field Creation Class for entity FileEntity</summary>
	public class FileFields
	{
		/// <summary>Gets a IEntityField2 object which hold meta-data for the Id field.</summary>
		public static EntityField2 Id
		{
			// File.Id is the primary key side referenced by FileHistory.FileId and Tag.FileId.
			get { return(EntityField2)EntityFieldFactory.Create(FileFieldIndex.Id);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Name field.</summary>
		public static EntityField2 Name
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileFieldIndex.Name);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Path field.</summary>
		public static EntityField2 Path
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileFieldIndex.Path);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Size field.</summary>
		public static EntityField2 Size
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileFieldIndex.Size);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the DateModified field.</summary>
		public static EntityField2 DateModified
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileFieldIndex.DateModified);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Description field.</summary>
		public static EntityField2 Description
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileFieldIndex.Description);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Hash field.</summary>
		public static EntityField2 Hash
		{
			// Hash is fetched like any other field; comparing files by content means filtering on
			// this field.
			get { return(EntityField2)EntityFieldFactory.Create(FileFieldIndex.Hash);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the SourceUrl field.</summary>
		public static EntityField2 SourceUrl
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileFieldIndex.SourceUrl);}
		}

	}


	/// <summary>Field Creation Class for entity FileHistoryEntity</summary>
	public class FileHistoryFields
	{
		/// <summary>Gets a IEntityField2 object which hold meta-data for the Id field.</summary>
		public static EntityField2 Id
		{
			// FileHistory fields come from FileHistoryFieldIndex; adding a column means
			// regenerating both that enum and this class.
			get { return(EntityField2)EntityFieldFactory.Create(FileHistoryFieldIndex.Id);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the SourceUrl field.</summary>
		public static EntityField2 SourceUrl
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileHistoryFieldIndex.SourceUrl);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the SourceLocation field.</summary>
		public static EntityField2 SourceLocation
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileHistoryFieldIndex.SourceLocation);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the DestinationLocation field.</summary>
		public static EntityField2 DestinationLocation
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileHistoryFieldIndex.DestinationLocation);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the PerformedOn field.</summary>
		public static EntityField2 PerformedOn
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileHistoryFieldIndex.PerformedOn);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the FileId field.</summary>
		public static EntityField2 FileId
		{
			// FileId is the foreign key used by FileHistoryRelations.FileEntityUsingFileId to join
			// to File.Id.
			get { return(EntityField2)EntityFieldFactory.Create(FileHistoryFieldIndex.FileId);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Status field.</summary>
		public static EntityField2 Status
		{
			get { return(EntityField2)EntityFieldFactory.Create(FileHistoryFieldIndex.Status);}
		}

	}


	/// <summary>Field Creation Class for entity RuleEntity</summary>
	public class RuleFields
	{
		/// <summary>Gets a IEntityField2 object which hold meta-data for the Id field.</summary>
		public static EntityField2 Id
		{
			get { return(EntityField2)EntityFieldFactory.Create(RuleFieldIndex.Id);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Name field.</summary>
		public static EntityField2 Name
		{
			get { return(EntityField2)EntityFieldFactory.Create(RuleFieldIndex.Name);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Expression field.</summary>
		public static EntityField2 Expression
		{
			get { return(EntityField2)EntityFieldFactory.Create(RuleFieldIndex.Expression);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the SortOrder field.</summary>
		public static EntityField2 SortOrder
		{
			// SortOrder is a plain field; ordering rules by it is up to the query that uses it.
			get { return(EntityField2)EntityFieldFactory.Create(RuleFieldIndex.SortOrder);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the FolderPath field.</summary>
		public static EntityField2 FolderPath
		{
			get { return(EntityField2)EntityFieldFactory.Create(RuleFieldIndex.FolderPath);}
		}

	}


	/// <summary>Field Creation Class for entity TagEntity</summary>
	public class TagFields
	{
		/// <summary>Gets a IEntityField2 object which hold meta-data for the Id field.</summary>
		public static EntityField2 Id
		{
			get { return(EntityField2)EntityFieldFactory.Create(TagFieldIndex.Id);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the Tag field.</summary>
		public static EntityField2 Tag
		{
			get { return(EntityField2)EntityFieldFactory.Create(TagFieldIndex.Tag);}
		}

		/// <summary>Gets a IEntityField2 object which hold meta-data for the FileId field.</summary>
		public static EntityField2 FileId
		{
			// Tag.FileId is a foreign key to File.Id, so each tag row belongs to a single file.
			get { return(EntityField2)EntityFieldFactory.Create(TagFieldIndex.FileId);}
		}

	}
}
