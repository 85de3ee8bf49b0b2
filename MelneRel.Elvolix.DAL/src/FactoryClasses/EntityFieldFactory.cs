/*
 * Builds one field-metadata object per column for the six entities (Category, EventLog, File,
 * FileHistory, Rule, Tag), with one static Create overload per entity, chosen by the type of the
 * field-index enum passed in. Each overload switches on the index and calls the EntityField2
 * constructor, passing the field name, the owning entity name, the CLR type, a default from
 * TypeDefaultValue, and the index cast to int. No state is kept between calls, so every call
 * returns a new object. TagRelations pairs Create(FileFieldIndex.Id) with
 * Create(TagFieldIndex.FileId) to describe the Tag-to-File many-to-one relation.
 */
using System;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.ValidatorClasses;
using MelneRel.Elvolix.DAL.EntityClasses;

namespace MelneRel.Elvolix.DAL.FactoryClasses
{
	/// <summary>
	/// Factory for entity field objects. This class should not be instantiated.
	/// </summary>
	public class EntityFieldFactory
	{
		/// <summary>
		/// The only constructor is private and every member is static, so code outside the class
		/// cannot create an instance and uses the Create overloads directly.
		/// </summary>
		private EntityFieldFactory() { }

			
		/// <summary> Creates a new IEntityField object for the Category entity type.</summary>
		/// <param name="fieldIndex">Index of the field for which an EntityField2 object has to be created.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(CategoryFieldIndex fieldIndex)
		{
			// Stays null unless a case matches, so an index outside the listed members, such as an
			// out-of-range int cast to CategoryFieldIndex, makes this overload return null instead
			// of throwing.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 toReturn=null;
			// Each case passes (int)fieldIndex as the field's position, so the enum values and the
			// order of fields in the entity's field set must stay aligned.
			switch(fieldIndex)
			{
				case CategoryFieldIndex.Id:
					// The fifth argument is true here and false for every other Category field;
					// across this class it is true only for each entity's Id field. Guid, Boolean
					// and DateTime fields pass a length of 0, while string fields pass a maximum
					// length.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Id", "CategoryEntity", typeof(System.Guid), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), true, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				case CategoryFieldIndex.Path:
					// Path is limited to 500 characters, and its final flag is false, unlike
					// Description just below.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Path", "CategoryEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, false);
					break;
				case CategoryFieldIndex.Description:
					// Description differs from Path above only in name, index and the final flag,
					// which is true here.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Description", "CategoryEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, true);
					break;
				case CategoryFieldIndex.TermFreqVector:
					// Passing int.MaxValue as the length leaves the byte array without a practical
					// size limit.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("TermFreqVector", "CategoryEntity", typeof(System.Byte[]), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Byte[])), false, (int)fieldIndex, int.MaxValue, 0, 0, false, false, true);
					break;
				// Shared is the one Boolean column in this class; like the other non-string fields
				// it passes 0 for length, scale and precision.
				case CategoryFieldIndex.Shared:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Shared", "CategoryEntity", typeof(System.Boolean), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), false, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				// Unmatched indexes fall through with no field created.
				default:
					break;
			}
			// Returns the new field object, or null when no case matched.
			return toReturn;
		}
		
		/// <summary> Creates a new IEntityField object for the EventLog entity type.</summary>
		/// <param name="fieldIndex">Index of the field for which an EntityField2 object has to be created.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(EventLogFieldIndex fieldIndex)
		{
			// EventLog follows the same pattern: Id, then a DateTime and an unbounded string.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 toReturn=null;
			switch(fieldIndex)
			{
				case EventLogFieldIndex.Id:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Id", "EventLogEntity", typeof(System.Guid), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), true, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				case EventLogFieldIndex.EventTime:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("EventTime", "EventLogEntity", typeof(System.DateTime), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), false, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				case EventLogFieldIndex.EventMessage:
					// EventMessage passes int.MaxValue as its length, yet keeps the final flag
					// false; File.Description uses the same length with the flag true.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("EventMessage", "EventLogEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, int.MaxValue, 0, 0, false, false, false);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary> Creates a new IEntityField object for the File entity type.</summary>
		/// <param name="fieldIndex">Index of the field for which an EntityField2 object has to be created.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(FileFieldIndex fieldIndex)
		{
			// File has the most fields here, eight in all, from Id through SourceUrl.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 toReturn=null;
			switch(fieldIndex)
			{
				case FileFieldIndex.Id:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Id", "FileEntity", typeof(System.Guid), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), true, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				case FileFieldIndex.Name:
					// Name allows 255 characters, where Path below allows 500.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Name", "FileEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 255, 0, 0, false, false, false);
					break;
				case FileFieldIndex.Path:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Path", "FileEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, false);
					break;
				// Int32 fields, here Size and Rule.SortOrder, are the only ones that pass 10 as
				// the ninth argument; every other field passes 0 there.
				case FileFieldIndex.Size:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Size", "FileEntity", typeof(System.Int32), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), false, (int)fieldIndex, 0, 0, 10, false, false, true);
					break;
				case FileFieldIndex.DateModified:
					// DateModified sets the final flag, while EventLog.EventTime and
					// FileHistory.PerformedOn leave it false.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("DateModified", "FileEntity", typeof(System.DateTime), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), false, (int)fieldIndex, 0, 0, 0, false, false, true);
					break;
				case FileFieldIndex.Description:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Description", "FileEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, int.MaxValue, 0, 0, false, false, true);
					break;
				case FileFieldIndex.Hash:
					// Hash and SourceUrl both pass 500 as their length and set the final flag.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Hash", "FileEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, true);
					break;
				case FileFieldIndex.SourceUrl:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("SourceUrl", "FileEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, true);
					break;
				default:
					break;
			}
			// Same null-on-unknown behaviour as the other overloads.
			return toReturn;
		}
		
		/// <summary> Creates a new IEntityField object for the FileHistory entity type.</summary>
		/// <param name="fieldIndex">Index of the field for which an EntityField2 object has to be created.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(FileHistoryFieldIndex fieldIndex)
		{
			// FileHistory has seven fields, including the FileId link to File.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 toReturn=null;
			switch(fieldIndex)
			{
				case FileHistoryFieldIndex.Id:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Id", "FileHistoryEntity", typeof(System.Guid), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), true, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				case FileHistoryFieldIndex.SourceUrl:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("SourceUrl", "FileHistoryEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, true);
					break;
				case FileHistoryFieldIndex.SourceLocation:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("SourceLocation", "FileHistoryEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, true);
					break;
				case FileHistoryFieldIndex.DestinationLocation:
					// DestinationLocation keeps the final flag false, while SourceUrl and
					// SourceLocation above set it.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("DestinationLocation", "FileHistoryEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, false);
					break;
				case FileHistoryFieldIndex.PerformedOn:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("PerformedOn", "FileHistoryEntity", typeof(System.DateTime), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), false, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				case FileHistoryFieldIndex.FileId:
					// The tenth argument is true here; across this class it is true only for the
					// two FileId fields, here and in the Tag overload, and TagRelations pairs
					// Tag's FileId with File.Id to join Tag to File.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("FileId", "FileHistoryEntity", typeof(System.Guid), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), false, (int)fieldIndex, 0, 0, 0, true, false, false);
					break;
				case FileHistoryFieldIndex.Status:
					// Status is a 500-character string with the final flag set, like the source
					// fields above.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Status", "FileHistoryEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, true);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary> Creates a new IEntityField object for the Rule entity type.</summary>
		/// <param name="fieldIndex">Index of the field for which an EntityField2 object has to be created.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(RuleFieldIndex fieldIndex)
		{
			// Rule has five fields, including SortOrder, an Int32.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 toReturn=null;
			switch(fieldIndex)
			{
				case RuleFieldIndex.Id:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Id", "RuleEntity", typeof(System.Guid), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), true, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				case RuleFieldIndex.Name:
					// Name allows at most 50 characters, the shortest string limit in this class.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Name", "RuleEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 50, 0, 0, false, false, false);
					break;
				case RuleFieldIndex.Expression:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Expression", "RuleEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, true);
					break;
				case RuleFieldIndex.SortOrder:
					// SortOrder passes 10 as its ninth argument, as File.Size does; both are Int32
					// columns.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("SortOrder", "RuleEntity", typeof(System.Int32), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), false, (int)fieldIndex, 0, 0, 10, false, false, false);
					break;
				case RuleFieldIndex.FolderPath:
					// FolderPath uses the 500-character limit shared by the other path strings.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("FolderPath", "RuleEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 500, 0, 0, false, false, false);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary> Creates a new IEntityField object for the Tag entity type.</summary>
		/// <param name="fieldIndex">Index of the field for which an EntityField2 object has to be created.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(TagFieldIndex fieldIndex)
		{
			// Tag has three fields, including the FileId that TagRelations joins to File.Id.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 toReturn=null;
			switch(fieldIndex)
			{
				case TagFieldIndex.Id:
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Id", "TagEntity", typeof(System.Guid), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), true, (int)fieldIndex, 0, 0, 0, false, false, false);
					break;
				case TagFieldIndex.Tag:
					// Tag is a 255-character string, the same limit as File.Name.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("Tag", "TagEntity", typeof(System.String), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String)), false, (int)fieldIndex, 255, 0, 0, false, false, false);
					break;
				case TagFieldIndex.FileId:
					// TagRelations creates this field on every read of its FileEntityUsingFileId
					// property, together with File.Id, so each relation it returns holds fresh
					// field objects.
					toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2("FileId", "TagEntity", typeof(System.Guid), MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), false, (int)fieldIndex, 0, 0, 0, true, false, false);
					break;
				default:
					// As in the other overloads, an unrecognised index leaves the result null.
					break;
			}
			// Callers such as TagRelations pass the result straight to AddEntityFieldPair without
			// a null check, so they rely on a matching index.
			return toReturn;
		}
		
	}
}
