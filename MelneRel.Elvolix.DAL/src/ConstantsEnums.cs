namespace MelneRel.Elvolix.DAL
{
	/// <summary>Enumeration definition for entity types inside the mapping definition. Specifies which enum value maps to which FieldHashtable definition in implementations of IEntityFactory. Needed for complete decoupling of generated code and designoverhead by SelfServicing.</summary>
	public enum EntityType
	{
		/// <summary>CategoryEntity</summary>
		CategoryEntity = 0,
		/// <summary>EventLogEntity</summary>
		EventLogEntity = 1,
		/// <summary>FileEntity</summary>
		FileEntity = 2,
		/// <summary>FileHistoryEntity</summary>
		FileHistoryEntity = 3,
		/// <summary>RuleEntity</summary>
		RuleEntity = 4,
		/// <summary>TagEntity</summary>
		TagEntity = 5,
	}

	/// <summary>Enumeration definition for field indexes in IEntity classes. Mainly used for use inside Adapter when directly using the fields collection. Specifies which enum value maps to which field.</summary>
	public enum CategoryFieldIndex
	{
		/// <summary>CategoryId</summary>
		Id = 0,
		/// <summary>Path</summary>
		Path = 1,
		/// <summary>Description</summary>
		Description = 2,
		/// <summary>TermFreqVector</summary>
		TermFreqVector = 3,
		/// <summary>Shared</summary>
		Shared = 4,
		/// <summary>
		/// Not a field. It is the count of CategoryEntity fields and is always one past the last
		/// index, so a collection sized by it holds Id through Shared (0..4, five slots). A new
		/// field takes the value 5 and moves this count to 6.
		/// </summary>
		AmountOfFields = 5,
	}

	/// <summary>Enumeration definition for field indexes in IEntity classes. Mainly used for use inside Adapter when directly using the fields collection. Specifies which enum value maps to which field.</summary>
	public enum EventLogFieldIndex
	{
		/// <summary>EventLogId</summary>
		Id = 0,
		/// <summary>EventTime</summary>
		EventTime = 1,
		/// <summary>EventMessage</summary>
		EventMessage = 2,
		/// <summary>
		/// Count of EventLogEntity fields, one past EventMessage (2). It must be raised whenever a
		/// field is added, or the last field falls outside the fields collection.
		/// </summary>
		AmountOfFields = 3,
	}

	/// <summary>Enumeration definition for field indexes in IEntity classes. Mainly used for use inside Adapter when directly using the fields collection. Specifies which enum value maps to which field.</summary>
	public enum FileFieldIndex
	{
		/// <summary>FileId</summary>
		Id = 0,
		/// <summary>Name</summary>
		Name = 1,
		/// <summary>Path</summary>
		Path = 2,
		/// <summary>Size</summary>
		Size = 3,
		/// <summary>DateModified</summary>
		DateModified = 4,
		/// <summary>Description</summary>
		Description = 5,
		/// <summary>Hash</summary>
		Hash = 6,
		/// <summary>SourceURL</summary>
		SourceUrl = 7,
		/// <summary>
		/// Count of FileEntity fields: SourceUrl at 7 is the last index, so the count is 8. The
		/// indexes must stay contiguous from 0, because each one is a position in the fields
		/// collection rather than a column key.
		/// </summary>
		AmountOfFields = 8,
	}

	/// <summary>Enumeration definition for field indexes in IEntity classes. Mainly used for use inside Adapter when directly using the fields collection. Specifies which enum value maps to which field.</summary>
	public enum FileHistoryFieldIndex
	{
		/// <summary>FileHistoryId</summary>
		Id = 0,
		/// <summary>SourceURL</summary>
		SourceUrl = 1,
		/// <summary>SourceLocation</summary>
		SourceLocation = 2,
		/// <summary>DestinationLocation</summary>
		DestinationLocation = 3,
		/// <summary>PerformedOn</summary>
		PerformedOn = 4,
		/// <summary>FileId</summary>
		FileId = 5,
		/// <summary>Status</summary>
		Status = 6,
		/// <summary>
		/// Count of FileHistoryEntity fields (7). FileId here sits at position 5, which differs
		/// from its position in TagFieldIndex, so an index value only has meaning together with its
		/// own enum.
		/// </summary>
		AmountOfFields = 7,
	}

	/// <summary>Enumeration definition for field indexes in IEntity classes. Mainly used for use inside Adapter when directly using the fields collection. Specifies which enum value maps to which field.</summary>
	public enum RuleFieldIndex
	{
		/// <summary>RuleId</summary>
		Id = 0,
		/// <summary>Name</summary>
		Name = 1,
		/// <summary>Expression</summary>
		Expression = 2,
		/// <summary>SortOrder</summary>
		SortOrder = 3,
		/// <summary>FolderPath</summary>
		FolderPath = 4,
		/// <summary>
		/// Count of RuleEntity fields, one past FolderPath (4).
		/// </summary>
		AmountOfFields = 5,
	}

	/// <summary>Enumeration definition for field indexes in IEntity classes. Mainly used for use inside Adapter when directly using the fields collection. Specifies which enum value maps to which field.</summary>
	public enum TagFieldIndex
	{
		/// <summary>TagId</summary>
		Id = 0,
		/// <summary>Tag</summary>
		Tag = 1,
		/// <summary>FileId</summary>
		FileId = 2,
		/// <summary>
		/// Count of TagEntity fields, one past FileId (2).
		/// </summary>
		AmountOfFields = 3,
	}

}
