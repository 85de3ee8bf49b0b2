using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Threading;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace MelneRel.Elvolix.DAL.DatabaseSpecific
{
	/// <summary>Factory class to produce FieldPersistenceInfo objects so the compiled code foot print is kept low.
	/// Calling this factory with the names of the fields the persistence info is mearant for will generate an
	/// array of IFieldPersistenceInfo objects.</summary>
	internal class PersistenceInfoFactory
	{
		private static Hashtable _fieldPInfosCache;
		private static object _mutex;

		static PersistenceInfoFactory()
		{
			// the mutex used to bucket insert field persistenceinfo objects.
			_mutex = new object();
			// HashTable used to store persistence info buckets so we can
			// re-use/share them
			_fieldPInfosCache = new Hashtable();
		}
		

		/// <summary>Gets all field persistence infos for the entity with the name objectName. It checks the cache if already present. 
		/// If so, will return the cached (shared) version, otherwise it will construct a new one. </summary>
		/// <param name="objectName">Name of the object.</param>
		/// <returns>Array of IFieldPersistenceInfo objects with all field persistence info of EntityType objectName</returns>
		public static IFieldPersistenceInfo[] GetAllFieldPersistenceInfos(string objectName)
		{
			// The entity name must be one of the six handled in CreatePersistenceInfoBucket; any
			// other name leaves bucket null.
			PersistenceInfoFactory.PersistenceInfoBucket bucket = PersistenceInfoFactory.GetBucket(objectName);
			return bucket.GetAllFieldPersistenceInfoObjects();
		}


		/// <summary>Gets all field persistence infos for the entity of the passed in type. It checks the cache if already present. 
		/// If so, will return the cached (shared) version, otherwise it will construct a new one. </summary>
		/// <returns>Array of IFieldPersistenceInfo objects with all field persistence info of EntityType entityType</returns>
		public static IFieldPersistenceInfo[] GetAllFieldPersistenceInfos(IEntity2 entity)
		{
			// LLBLGenProEntityName has to match a case label exactly, for example "FileEntity",
			// since the switch compares strings ordinally and is case sensitive.
			PersistenceInfoFactory.PersistenceInfoBucket bucket = GetBucket(entity.LLBLGenProEntityName);
			return bucket.GetAllFieldPersistenceInfoObjects();
		}


		/// <summary>Gets the IFieldPersistenceInfo object for the specified fieldname and the entity named</summary>
		/// <param name="objectName">Name of the object.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>IFieldPersistenceInfo object for the field of the entity.</returns>
		public static IFieldPersistenceInfo GetFieldPersistenceInfo(string objectName, string fieldName)
		{
			// grab the persistence info bucket
			PersistenceInfoFactory.PersistenceInfoBucket bucket = PersistenceInfoFactory.GetBucket(objectName);
			// grab the field from the bucket
			return bucket.GetFieldPersistenceInfo(fieldName);
		}


		/// <summary>Gets the <see cref="T:PersistenceInfoFactory.PersistenceInfoBucket"/> object with the field persistence info for the entity named objectName. 
		/// First it will check the cache. If the bucket isn't in the cache, it will be created.</summary>
		/// <param name="objectName">Name of the object.</param>
		/// <returns>PersistenceInfoBucket for the entity named objectName.</returns>
		private static PersistenceInfoFactory.PersistenceInfoBucket GetBucket(string objectName)
		{
			// first check cache.
			PersistenceInfoFactory.PersistenceInfoBucket bucketToReturn = null;
			try
			{
				// The lock covers both the lookup and the creation, so two threads asking for the
				// same name never read the table while another thread is changing it.
				Monitor.Enter(_mutex);
				if(_fieldPInfosCache.ContainsKey(objectName))
				{
					bucketToReturn =(PersistenceInfoFactory.PersistenceInfoBucket)_fieldPInfosCache[objectName];
				}
				else
				{
					// For a name that matches no case this yields null, and callers then call a
					// method on that null and get a NullReferenceException.
					bucketToReturn = PersistenceInfoFactory.CreatePersistenceInfoBucket(objectName);
				}
			}
			finally
			{
				Monitor.Exit(_mutex);
			}

			return bucketToReturn;
		}


		/// <summary>Creates the persistence info bucket for the entity named objectName</summary>
		/// <param name="objectName">Name of the object.</param>
		/// <returns>PersistenceInfoBucket with field persistence info for the entity named objectName, or null if objectName is undefined.</returns>
		private static PersistenceInfoFactory.PersistenceInfoBucket CreatePersistenceInfoBucket(string objectName)
		{
			PersistenceInfoFactory.PersistenceInfoBucket toReturn = null;
			// Each label is the entity name, not the table name; "FileEntity" maps to the table
			// dbo.File.
			switch(objectName)
			{
				case "CategoryEntity":
					toReturn = CreateCategoryEntityBucket();
					break;
				case "EventLogEntity":
					toReturn = CreateEventLogEntityBucket();
					break;
				case "FileEntity":
					toReturn = CreateFileEntityBucket();
					break;
				case "FileHistoryEntity":
					toReturn = CreateFileHistoryEntityBucket();
					break;
				case "RuleEntity":
					toReturn = CreateRuleEntityBucket();
					break;
				case "TagEntity":
					toReturn = CreateTagEntityBucket();
					break;
				default:
					toReturn = null;
					break;
			}
			
			return toReturn;
		}


		/// <summary>Creates the persistence info bucket for the entity with name 'CategoryEntity'</summary>
		/// <returns>bucket with field persistence info for the entity.</returns>
		private static PersistenceInfoFactory.PersistenceInfoBucket CreateCategoryEntityBucket()
		{
			PersistenceInfoFactory.PersistenceInfoBucket bucket = new PersistenceInfoFactory.PersistenceInfoBucket();

			// add all IFieldPersistenceInfo objects for all fields.
			bucket.AddFieldPersistenceInfo("Id", new FieldPersistenceInfo("Elvolix", "dbo", "Category", "Id", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid)));
			// Path is varchar, not nvarchar, so characters outside the column's code page may not
			// be stored as sent; the length limit is 500.
			bucket.AddFieldPersistenceInfo("Path", new FieldPersistenceInfo("Elvolix", "dbo", "Category", "Path", false, (int)SqlDbType.VarChar, 500, 0, 0, false, "", null, typeof(System.String)));
			bucket.AddFieldPersistenceInfo("Description", new FieldPersistenceInfo("Elvolix", "dbo", "Category", "Description", true, (int)SqlDbType.NVarChar, 500, 0, 0, false, "", null, typeof(System.String)));
			// A length of int.MaxValue is the size of an unbounded image column; the bytes map
			// to Byte[].
			bucket.AddFieldPersistenceInfo("TermFreqVector", new FieldPersistenceInfo("Elvolix", "dbo", "Category", "TermFreqVector", true, (int)SqlDbType.Image, int.MaxValue, 0, 0, false, "", null, typeof(System.Byte[])));
			bucket.AddFieldPersistenceInfo("Shared", new FieldPersistenceInfo("Elvolix", "dbo", "Category", "Shared", false, (int)SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean)));

			return bucket;
		}
		

		/// <summary>Creates the persistence info bucket for the entity with name 'EventLogEntity'</summary>
		/// <returns>bucket with field persistence info for the entity.</returns>
		private static PersistenceInfoFactory.PersistenceInfoBucket CreateEventLogEntityBucket()
		{
			PersistenceInfoFactory.PersistenceInfoBucket bucket = new PersistenceInfoFactory.PersistenceInfoBucket();

			// add all IFieldPersistenceInfo objects for all fields.
			bucket.AddFieldPersistenceInfo("Id", new FieldPersistenceInfo("Elvolix", "dbo", "EventLog", "Id", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid)));
			// EventTime is a non-nullable SQL datetime, so it must be set before saving.
			bucket.AddFieldPersistenceInfo("EventTime", new FieldPersistenceInfo("Elvolix", "dbo", "EventLog", "EventTime", false, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime)));
			// int.MaxValue marks an unbounded nvarchar column; EventMessage is also non-nullable, so
			// it must be set before saving.
			bucket.AddFieldPersistenceInfo("EventMessage", new FieldPersistenceInfo("Elvolix", "dbo", "EventLog", "EventMessage", false, (int)SqlDbType.NVarChar, int.MaxValue, 0, 0, false, "", null, typeof(System.String)));

			return bucket;
		}
		

		/// <summary>Creates the persistence info bucket for the entity with name 'FileEntity'</summary>
		/// <returns>bucket with field persistence info for the entity.</returns>
		private static PersistenceInfoFactory.PersistenceInfoBucket CreateFileEntityBucket()
		{
			PersistenceInfoFactory.PersistenceInfoBucket bucket = new PersistenceInfoFactory.PersistenceInfoBucket();

			// add all IFieldPersistenceInfo objects for all fields.
			bucket.AddFieldPersistenceInfo("Id", new FieldPersistenceInfo("Elvolix", "dbo", "File", "Id", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid)));
			bucket.AddFieldPersistenceInfo("Name", new FieldPersistenceInfo("Elvolix", "dbo", "File", "Name", false, (int)SqlDbType.VarChar, 255, 0, 0, false, "", null, typeof(System.String)));
			bucket.AddFieldPersistenceInfo("Path", new FieldPersistenceInfo("Elvolix", "dbo", "File", "Path", false, (int)SqlDbType.VarChar, 500, 0, 0, false, "", null, typeof(System.String)));
			// Precision 10 is the digit count of a SQL int; the column is nullable while the .NET
			// type is Int32.
			bucket.AddFieldPersistenceInfo("Size", new FieldPersistenceInfo("Elvolix", "dbo", "File", "Size", true, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32)));
			bucket.AddFieldPersistenceInfo("DateModified", new FieldPersistenceInfo("Elvolix", "dbo", "File", "DateModified", true, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime)));
			bucket.AddFieldPersistenceInfo("Description", new FieldPersistenceInfo("Elvolix", "dbo", "File", "Description", true, (int)SqlDbType.NVarChar, int.MaxValue, 0, 0, false, "", null, typeof(System.String)));
			bucket.AddFieldPersistenceInfo("Hash", new FieldPersistenceInfo("Elvolix", "dbo", "File", "Hash", true, (int)SqlDbType.NVarChar, 500, 0, 0, false, "", null, typeof(System.String)));
			// The field name SourceUrl differs in case from the column name SourceURL; lookups use
			// the field name.
			bucket.AddFieldPersistenceInfo("SourceUrl", new FieldPersistenceInfo("Elvolix", "dbo", "File", "SourceURL", true, (int)SqlDbType.VarChar, 500, 0, 0, false, "", null, typeof(System.String)));

			return bucket;
		}
		

		/// <summary>Creates the persistence info bucket for the entity with name 'FileHistoryEntity'</summary>
		/// <returns>bucket with field persistence info for the entity.</returns>
		private static PersistenceInfoFactory.PersistenceInfoBucket CreateFileHistoryEntityBucket()
		{
			PersistenceInfoFactory.PersistenceInfoBucket bucket = new PersistenceInfoFactory.PersistenceInfoBucket();

			// add all IFieldPersistenceInfo objects for all fields.
			bucket.AddFieldPersistenceInfo("Id", new FieldPersistenceInfo("Elvolix", "dbo", "FileHistory", "Id", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid)));
			// As in File, the field SourceUrl maps to the column SourceURL.
			bucket.AddFieldPersistenceInfo("SourceUrl", new FieldPersistenceInfo("Elvolix", "dbo", "FileHistory", "SourceURL", true, (int)SqlDbType.VarChar, 500, 0, 0, false, "", null, typeof(System.String)));
			bucket.AddFieldPersistenceInfo("SourceLocation", new FieldPersistenceInfo("Elvolix", "dbo", "FileHistory", "SourceLocation", true, (int)SqlDbType.VarChar, 500, 0, 0, false, "", null, typeof(System.String)));
			bucket.AddFieldPersistenceInfo("DestinationLocation", new FieldPersistenceInfo("Elvolix", "dbo", "FileHistory", "DestinationLocation", false, (int)SqlDbType.VarChar, 500, 0, 0, false, "", null, typeof(System.String)));
			bucket.AddFieldPersistenceInfo("PerformedOn", new FieldPersistenceInfo("Elvolix", "dbo", "FileHistory", "PerformedOn", false, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime)));
			// FileId is a non-nullable uniqueidentifier, so every history row needs a file Guid.
			bucket.AddFieldPersistenceInfo("FileId", new FieldPersistenceInfo("Elvolix", "dbo", "FileHistory", "FileId", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid)));
			bucket.AddFieldPersistenceInfo("Status", new FieldPersistenceInfo("Elvolix", "dbo", "FileHistory", "Status", true, (int)SqlDbType.NVarChar, 500, 0, 0, false, "", null, typeof(System.String)));

			return bucket;
		}
		

		/// <summary>Creates the persistence info bucket for the entity with name 'RuleEntity'</summary>
		/// <returns>bucket with field persistence info for the entity.</returns>
		private static PersistenceInfoFactory.PersistenceInfoBucket CreateRuleEntityBucket()
		{
			PersistenceInfoFactory.PersistenceInfoBucket bucket = new PersistenceInfoFactory.PersistenceInfoBucket();

			// add all IFieldPersistenceInfo objects for all fields.
			bucket.AddFieldPersistenceInfo("Id", new FieldPersistenceInfo("Elvolix", "dbo", "Rule", "Id", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid)));
			// Name holds at most 50 Unicode characters.
			bucket.AddFieldPersistenceInfo("Name", new FieldPersistenceInfo("Elvolix", "dbo", "Rule", "Name", false, (int)SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String)));
			bucket.AddFieldPersistenceInfo("Expression", new FieldPersistenceInfo("Elvolix", "dbo", "Rule", "Expression", true, (int)SqlDbType.NVarChar, 500, 0, 0, false, "", null, typeof(System.String)));
			// SortOrder is non-nullable with precision 10, like other int columns here.
			bucket.AddFieldPersistenceInfo("SortOrder", new FieldPersistenceInfo("Elvolix", "dbo", "Rule", "SortOrder", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32)));
			bucket.AddFieldPersistenceInfo("FolderPath", new FieldPersistenceInfo("Elvolix", "dbo", "Rule", "FolderPath", false, (int)SqlDbType.VarChar, 500, 0, 0, false, "", null, typeof(System.String)));

			return bucket;
		}
		

		/// <summary>Creates the persistence info bucket for the entity with name 'TagEntity'</summary>
		/// <returns>bucket with field persistence info for the entity.</returns>
		private static PersistenceInfoFactory.PersistenceInfoBucket CreateTagEntityBucket()
		{
			PersistenceInfoFactory.PersistenceInfoBucket bucket = new PersistenceInfoFactory.PersistenceInfoBucket();

			// add all IFieldPersistenceInfo objects for all fields.
			bucket.AddFieldPersistenceInfo("Id", new FieldPersistenceInfo("Elvolix", "dbo", "Tag", "Id", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid)));
			// The field and column share the table's name, Tag; lookups use the field name "Tag".
			bucket.AddFieldPersistenceInfo("Tag", new FieldPersistenceInfo("Elvolix", "dbo", "Tag", "Tag", false, (int)SqlDbType.NVarChar, 255, 0, 0, false, "", null, typeof(System.String)));
			// Every tag row requires a FileId Guid; the column does not accept null.
			bucket.AddFieldPersistenceInfo("FileId", new FieldPersistenceInfo("Elvolix", "dbo", "Tag", "FileId", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid)));

			return bucket;
		}

		
		/// <summary>Bucket class to store all field persistence info for one entity type. Is used to share the queries across multiple instances of the 
		/// same type.</summary>
		private class PersistenceInfoBucket
		{
			#region Class Member Declarations

			private Hashtable _fieldPersistenceInfos;
			private Hashtable _fieldPersistenceInfosPerIndex;

			#endregion Class Member Declarations


			#region Class Constructor

			/// <summary>
			/// Both tables start empty; a bucket with no fields added returns an empty array from
			/// GetAllFieldPersistenceInfoObjects.
			/// </summary>
			public PersistenceInfoBucket()
			{
				_fieldPersistenceInfos = new Hashtable();
				_fieldPersistenceInfosPerIndex = new Hashtable();
			}

			#endregion Class Constructor

			
			#region Class Member Methods

			/// <summary>
			/// Call order sets each field's index: the first call gets index 0, the next 1, and so
			/// on. Hashtable.Add throws ArgumentException on a duplicate field name, so each name
			/// may be added only once per bucket.
			/// </summary>
			public void AddFieldPersistenceInfo(string fieldName, IFieldPersistenceInfo persistenceInfo)
			{
				// If this add throws, the index table is left unchanged, so both tables keep the
				// same count.
				_fieldPersistenceInfos.Add(fieldName, persistenceInfo);
				// The index key is the count before the add, so keys run 0..n-1 with no gaps,
				// which GetAllFieldPersistenceInfoObjects relies on.
				_fieldPersistenceInfosPerIndex.Add(_fieldPersistenceInfosPerIndex.Count, persistenceInfo);
			}

			public IFieldPersistenceInfo GetFieldPersistenceInfo(string fieldName)
			{
				IFieldPersistenceInfo toReturn = null;
				// An unknown field name returns null rather than throwing.
				if(_fieldPersistenceInfos.ContainsKey(fieldName))
				{
					toReturn=(IFieldPersistenceInfo)_fieldPersistenceInfos[fieldName];
				}
				return toReturn;
			}

			public IFieldPersistenceInfo[] GetAllFieldPersistenceInfoObjects()
			{
				// The size comes from the name table, while the loop reads the index table; both
				// hold the same number of entries because every add writes to both. The array's
				// runtime type is FieldPersistenceInfo[], so storing any other
				// IFieldPersistenceInfo implementation here would throw
				// ArrayTypeMismatchException.
				IFieldPersistenceInfo[] toReturn = new FieldPersistenceInfo[_fieldPersistenceInfos.Count];
				for(int i = 0; i < _fieldPersistenceInfosPerIndex.Count; i++)
				{
					// The result order equals the add order in the Create...Bucket method, so it
					// has to match the entity's field index order.
					toReturn[i] = (IFieldPersistenceInfo)_fieldPersistenceInfosPerIndex[i];
				}
				return toReturn;
			}

			#endregion Class Member Methods
		}
	}
}
