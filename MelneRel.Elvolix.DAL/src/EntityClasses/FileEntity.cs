namespace MelneRel.Elvolix.DAL.EntityClasses
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using MelneRel.Elvolix.DAL;
	using MelneRel.Elvolix.DAL.FactoryClasses;
	using MelneRel.Elvolix.DAL.HelperClasses;
	using MelneRel.Elvolix.DAL.RelationClasses;
	using MelneRel.Elvolix.DAL.ValidatorClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;
			
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>
	/// Entity class which represents the entity 'File'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	[XmlSchemaProvider("GetEntitySchema")]
	public class FileEntity : EntityBase2, ISerializable
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		/// <summary>
		/// Stays null until the FileHistorys getter first runs. The deserialization constructor may
		/// also restore it as null, so code inside this class must null-check it rather than assume
		/// it exists.
		/// </summary>
		private EntityCollection	_fileHistorys;
		/// <summary>
		/// Created lazily by the Tags getter, in the same way as the history collection.
		/// </summary>
		private EntityCollection	_tags;
		
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
		
		private static Hashtable	_customProperties;
		/// <summary>
		/// Shared by every FileEntity instance. It is filled once by the static constructor, so all
		/// instances see the same tables.
		/// </summary>
		private static Hashtable	_fieldsCustomProperties;

		#region Events
			/// <summary> Will be raised when the <see cref="Id"/> property value is changed</summary>
			public event System.EventHandler IdChanged;
			/// <summary> Will be raised when the <see cref="Name"/> property value is changed</summary>
			public event System.EventHandler NameChanged;
			/// <summary> Will be raised when the <see cref="Path"/> property value is changed</summary>
			public event System.EventHandler PathChanged;
			/// <summary> Will be raised when the <see cref="Size"/> property value is changed</summary>
			public event System.EventHandler SizeChanged;
			/// <summary> Will be raised when the <see cref="DateModified"/> property value is changed</summary>
			public event System.EventHandler DateModifiedChanged;
			/// <summary> Will be raised when the <see cref="Description"/> property value is changed</summary>
			public event System.EventHandler DescriptionChanged;
			/// <summary> Will be raised when the <see cref="Hash"/> property value is changed</summary>
			public event System.EventHandler HashChanged;
			/// <summary> Will be raised when the <see cref="SourceUrl"/> property value is changed</summary>
			public event System.EventHandler SourceUrlChanged;
		#endregion
	
		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>		
		static FileEntity()
		{
			// Runs before any instance exists. This guarantees that CustomProperties and
			// FieldsCustomProperties are never null when read through an instance.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public FileEntity():base("FileEntity")
		{
			// Every constructor except the deserialization one goes through InitClassEmpty, so a
			// fresh entity always starts with IsNew set to true.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public FileEntity(IEntityFields2 fields):base("FileEntity")
		{
			InitClassEmpty(CreateValidator(), fields);
		}
		
		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="validator">The custom validator object for this FileEntity</param>
		public FileEntity(FileValidator validator):base("FileEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary> CTor</summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		public FileEntity(System.Guid id):base("FileEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
			// Must come after InitClassEmpty, because the setter writes into the fields object
			// that InitClassEmpty assigns. Setting the key here leaves IsNew true; it does not
			// load the row.
			this.Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="validator">The custom validator object for this FileEntity</param>
		public FileEntity(System.Guid id, FileValidator validator):base("FileEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// Same ordering rule as the single-argument key constructor: fields first, then the
			// key.
			this.Id = id;
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected FileEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The keys read here must match the ones GetObjectData writes. The stored value can be
			// null if the collection was never touched before serializing.
			_fileHistorys = (EntityCollection)info.GetValue("_fileHistorys", typeof(EntityCollection));
			_tags = (EntityCollection)info.GetValue("_tags", typeof(EntityCollection));
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Sets the value of a new field by fieldindex.</summary>
		/// <remarks>Used by generated code. Only use if you have to. Using the direct property is recommended.</remarks>
		/// <param name="fieldIndex">Index of the field to set.</param>
		/// <param name="value">Value to set.</param>
		/// <returns>True if the value is different from the one already present in this entity.</returns>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			// Events and post-set work happen only when the base reports a real change. Assigning
			// the same value again raises nothing and returns false.
			bool valueChanged = base.SetNewFieldValue(fieldIndex, value, false);
			if(valueChanged)
			{
				// The base post-set step runs before the field-specific event, so handlers run
				// after it.
				base.PostFieldValueSetAction(valueChanged);
				// An index outside the eight listed fields falls to the default case and raises no
				// event.
				switch((FileFieldIndex)fieldIndex)
				{
					case FileFieldIndex.Id:
						OnIdChanged();
						break;
					case FileFieldIndex.Name:
						OnNameChanged();
						break;
					case FileFieldIndex.Path:
						OnPathChanged();
						break;
					case FileFieldIndex.Size:
						OnSizeChanged();
						break;
					case FileFieldIndex.DateModified:
						OnDateModifiedChanged();
						break;
					case FileFieldIndex.Description:
						OnDescriptionChanged();
						break;
					case FileFieldIndex.Hash:
						OnHashChanged();
						break;
					case FileFieldIndex.SourceUrl:
						OnSourceUrlChanged();
						break;
					default:
						break;
				}
				// __LLBLGENPRO_USER_CODE_REGION_START SetNewFieldValueCustom
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			return valueChanged;
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START SetRelatedEntityProperty
			// __LLBLGENPRO_USER_CODE_REGION_END
			switch(propertyName)
			{
				// The cast throws InvalidCastException if the entity is of the wrong type. An
				// unknown property name is silently ignored.
				case "FileHistorys":
					this.FileHistorys.Add((FileHistoryEntity)entity);
					break;
				case "Tags":
					this.Tags.Add((TagEntity)entity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Related entity to set.</param>
		/// <param name="fieldName">Name of the field to set the related entity to.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START SetRelatedEntity
			// __LLBLGENPRO_USER_CODE_REGION_END
			switch(fieldName)
			{
				// Unlike SetRelatedEntityProperty, this adds the entity without a cast. Unknown
				// field names are ignored.
				case "FileHistorys":
					this.FileHistorys.Add(relatedEntity);
					break;
				case "Tags":
					this.Tags.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property, or removes the entity from the collection. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Related entity to unset.</param>
		/// <param name="fieldName">Name of the field the related entity is set to.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// Removing from a collection goes through its getter, which first creates it if it was
			// still null. Unknown names do nothing.
			switch(fieldName)
			{
				case "FileHistorys":
					this.FileHistorys.Remove(relatedEntity);
					break;
				case "Tags":
					this.Tags.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity. (return related entities using a depending relation).</summary>
		/// <returns>Collection with 0 or more File objects</returns>
		public override IEntityCollection2 GetDependingRelatedEntities()
		{
			// Nothing is added here, so the result is always an empty collection unless the user
			// code region adds entities.
			IEntityCollection2 dependingEntitiesToReturn = new EntityCollection();
			// __LLBLGENPRO_USER_CODE_REGION_START GetDependingRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return dependingEntitiesToReturn;
		}
		
		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on (return related entities using a dependent relationtype).</summary>
		/// <returns>Collection with 0 or more File objects</returns>
		public override IEntityCollection2 GetDependentRelatedEntities()
		{
			IEntityCollection2 dependentEntitiesToReturn = new EntityCollection();			
			// __LLBLGENPRO_USER_CODE_REGION_START GetDependentRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return dependentEntitiesToReturn;
		}
		
		/// <summary>Gets an array of all entity collections stored in the member variables of this instance, casted as IEntityCollection. </summary>
		/// <returns>Array of all entity collections stored in the member variables of this instance, casted as IEntityCollection. </returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			// Reading the properties rather than the fields forces lazy creation. After this call
			// both collections exist, and the list always holds exactly two entries.
			toReturn.Add(this.FileHistorys);
			toReturn.Add(this.Tags);
			// __LLBLGENPRO_USER_CODE_REGION_START GetMemberEntityCollections
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary> Fills the SerializationInfo with the FileEntity object properties.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
			info.AddValue("_fileHistorys", (object)_fileHistorys);
			// Written before the base data, under the same keys the deserialization constructor
			// reads. Renaming a key on one side only breaks round-tripping.
			info.AddValue("_tags", (object)_tags);
			base.GetObjectData(info, context);
		}
		
		/// <summary>Tests if the original field value was null</summary>
		/// <param name="fieldIndex">The field index.</param>
		/// <returns>True if the field value is null, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(FileFieldIndex fieldIndex)
		{
			// Reads the IsNull flag of the stored field object directly, not through the
			// current-value path used by TestCurrentFieldValueForNull.
			return ((IEntityFieldCore)base.Fields[(int)fieldIndex]).IsNull;
		}
		
		/// <summary>Tests if the current field value was null</summary>
		/// <param name="fieldIndex">The field index.</param>
		/// <returns>True if the field value is null, false otherwise.</returns>
		public bool TestCurrentFieldValueForNull(FileFieldIndex fieldIndex)
		{
			// Use this to tell a database NULL apart from a default value. For example, a null
			// Size reads as 0 through the property.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary>
		/// Checks if the current entity is a subtype of the entity represented by the passed in enum value, which represents a value in the EntityType enum
		/// </summary>
		/// <param name="typeOfEntity"></param>
		/// <returns>True if passed in type is a supertype of this entity, otherwise false </returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The int is turned into its EntityType name. The literal "FileEntity" must match the
			// name known to the inheritance provider.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("FileEntity", ((EntityType)typeOfEntity).ToString());
		}
		

		/// <summary> Gets a predicate expression which filters on this entity</summary>
		/// <returns>ready to use predicate expression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoFileHistorys()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// Captures the value of Id at the moment of the call, so call this only after the key
			// is set. The filter is FileHistory.FileId equal to this Id.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate((IEntityFieldCore)(EntityFieldFactory.Create(FileHistoryFieldIndex.FileId)), null, ComparisonOperator.Equal, this.Id));

			return bucket;
		}


		/// <summary> Gets a predicate expression which filters on this entity</summary>
		/// <returns>ready to use predicate expression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoTags()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// Same pattern for tags: Tag.FileId equal to the current Id.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate((IEntityFieldCore)(EntityFieldFactory.Create(TagFieldIndex.FileId)), null, ComparisonOperator.Equal, this.Id));

			return bucket;
		}

		/// <summary> Raises the IdChanged event</summary>
		protected virtual void OnIdChanged()
		{
			// Without this check, raising the event with no subscribers would throw
			// NullReferenceException. The same pattern is repeated in every On…Changed method
			// below.
			if(IdChanged != null)
			{
				IdChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the NameChanged event</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged != null)
			{
				NameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the PathChanged event</summary>
		protected virtual void OnPathChanged()
		{
			if(PathChanged != null)
			{
				PathChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SizeChanged event</summary>
		protected virtual void OnSizeChanged()
		{
			if(SizeChanged != null)
			{
				SizeChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DateModifiedChanged event</summary>
		protected virtual void OnDateModifiedChanged()
		{
			if(DateModifiedChanged != null)
			{
				DateModifiedChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DescriptionChanged event</summary>
		protected virtual void OnDescriptionChanged()
		{
			if(DescriptionChanged != null)
			{
				DescriptionChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the HashChanged event</summary>
		protected virtual void OnHashChanged()
		{
			if(HashChanged != null)
			{
				HashChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SourceUrlChanged event</summary>
		protected virtual void OnSourceUrlChanged()
		{
			if(SourceUrlChanged != null)
			{
				SourceUrlChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the changed event of every field of this entity</summary>
		protected override void FlagAllFieldsAsChanged()
		{
			// Raises all eight events unconditionally, whether or not any value actually differs.
			OnIdChanged();
			OnNameChanged();
			OnPathChanged();
			OnSizeChanged();
			OnDateModifiedChanged();
			OnDescriptionChanged();
			OnHashChanged();
			OnSourceUrlChanged();
		}
				
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Each field gets its own empty table, keyed by property name. Hashtable.Add throws on
			// a duplicate key, which is why this runs only from the static constructor.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Path", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Size", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DateModified", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Hash", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SourceUrl", fieldHashtable);
		}

		/// <summary>Creates the Fields object for this type. Used internally to initialize this entity's IEntityFields object alias Fields.</summary>
		/// <returns>A valid IEntityFields object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			// The field layout comes from the factory entry for EntityType.FileEntity. The field
			// indexes used throughout this class depend on it.
			return EntityFieldsFactory.CreateEntityFieldsObject(MelneRel.Elvolix.DAL.EntityType.FileEntity);
		}

		/// <summary>Initializes the the entity. Internally called by all CTors except deserialization CTor. </summary>
		/// <param name="validator">Validator object for this entity</param>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Resets both collections to null before the fields are assigned, so no collection
			// carries over into the newly initialised entity.
			InitClassMembers();
			base.Fields = fields;
			// The entity is marked new. The constructors that take a key do not change this.
			base.IsNew = true;
			base.Validator = validator;
			
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary> Creates a new IValidator instance, used by the validator factory property</summary>
		/// <returns></returns>
		protected virtual IValidator CreateValidator()
		{
			return new MelneRel.Elvolix.DAL.ValidatorClasses.FileValidator();
		}

		/// <summary>Creates a new IEntityFactory2 instance, used by the factory property</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new FileEntityFactory();
		}

		/// <summary>Adds the internal entities to the passed in context after its own field is set to its parent</summary>
		protected override void AddInternalsToContext()
		{
			if(_fileHistorys!=null)
			{
				// Only collections already created receive the context. One still null is skipped
				// here.
				_fileHistorys.ActiveContext = base.ActiveContext;
			}
			if(_tags!=null)
			{
				_tags.ActiveContext = base.ActiveContext;
			}
		}


		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			_fileHistorys = null;
			_tags = null;
		}
		

		// __LLBLGENPRO_USER_CODE_REGION_START CustomMethods
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Returns the FileRelations object which holds the relations of this entity.</summary>
		public static FileRelations Relations
		{
			// Returns a new FileRelations object on every access; no instance is cached.
			get { return new FileRelations(); }
		}

		///<summary>Represents the navigator which is mapped onto the association between the File and the FileHistory entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathFileHistorys
		{
			// The name "FileHistorys" must match the case in SetRelatedEntityProperty, or
			// prefetched entities are not attached. A new element is built on each access.
			get { return new PrefetchPathElement2(new EntityCollection(new FileHistoryEntityFactory()), Relations.FileHistoryEntityUsingFileId, (int)MelneRel.Elvolix.DAL.EntityType.FileEntity, (int)MelneRel.Elvolix.DAL.EntityType.FileHistoryEntity, 0, null, null, null, null, "FileHistorys", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		///<summary>Represents the navigator which is mapped onto the association between the File and the Tag entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathTags
		{
			// "Tags" must likewise match the name in SetRelatedEntityProperty.
			get { return new PrefetchPathElement2(new EntityCollection(new TagEntityFactory()), Relations.TagEntityUsingFileId, (int)MelneRel.Elvolix.DAL.EntityType.FileEntity, (int)MelneRel.Elvolix.DAL.EntityType.TagEntity, 0, null, null, null, null, "Tags", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Gets the custom properties hashtable per field for this entity type</summary>
		[Browsable(false)]
		[XmlIgnore]
		public virtual Hashtable CustomPropertiesOfType
		{
			// Instance access to the shared static table, so a change made here is seen by all
			// FileEntity instances.
			get { return FileEntity.CustomProperties; }
		}

		/// <summary>Gets the Hashtable with custom properties for this EntityType</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties; }
		}
		
		/// <summary>Gets the custom properties hashtable per field for this entity type</summary>
		[XmlIgnore]
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			// Returns the shared per-field table that was filled in SetupCustomPropertyHashtables.
			get { return FileEntity.FieldsCustomProperties; }
		}

		/// <summary>Gets the Hashtable with custom properties for the Entity's fields.</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets or sets the Id field. </summary>
		/// <value>System.Guid Id </value>
		public virtual System.Guid Id
		{
			get
			{
				// A null field value falls back to the type's default value. The getter therefore
				// never returns null for value types, and a NULL Size or DateModified cannot be
				// told apart from a default value.
				object valueToReturn = base.GetCurrentFieldValue((int)FileFieldIndex.Id);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				}
				return (System.Guid)valueToReturn;
			}
			set	
			{ 
				// Goes through SetNewFieldValue, so IdChanged fires only when the value differs.
				SetNewFieldValue((int)FileFieldIndex.Id, value); 
				// __LLBLGENPRO_USER_CODE_REGION_START Id::Set
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Gets or sets the Name field. </summary>
		/// <value>System.String Name </value>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)FileFieldIndex.Name);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	
			{ 
				SetNewFieldValue((int)FileFieldIndex.Name, value); 
				// __LLBLGENPRO_USER_CODE_REGION_START Name::Set
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Gets or sets the Path field. </summary>
		/// <value>System.String Path </value>
		public virtual System.String Path
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)FileFieldIndex.Path);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	
			{ 
				SetNewFieldValue((int)FileFieldIndex.Path, value); 
				// __LLBLGENPRO_USER_CODE_REGION_START Path::Set
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Gets or sets the Size field. </summary>
		/// <value>System.Int32 Size </value>
		public virtual System.Int32 Size
		{
			get
			{
				// A NULL Size reads as 0. Use TestCurrentFieldValueForNull when that difference
				// matters.
				object valueToReturn = base.GetCurrentFieldValue((int)FileFieldIndex.Size);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set	
			{ 
				SetNewFieldValue((int)FileFieldIndex.Size, value); 
				// __LLBLGENPRO_USER_CODE_REGION_START Size::Set
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Gets or sets the DateModified field. </summary>
		/// <value>System.DateTime DateModified </value>
		public virtual System.DateTime DateModified
		{
			get
			{
				// A NULL DateModified reads as DateTime.MinValue rather than throwing an
				// exception.
				object valueToReturn = base.GetCurrentFieldValue((int)FileFieldIndex.DateModified);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.DateTime));
				}
				return (System.DateTime)valueToReturn;
			}
			set	
			{ 
				SetNewFieldValue((int)FileFieldIndex.DateModified, value); 
				// __LLBLGENPRO_USER_CODE_REGION_START DateModified::Set
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Gets or sets the Description field. </summary>
		/// <value>System.String Description </value>
		public virtual System.String Description
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)FileFieldIndex.Description);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	
			{ 
				SetNewFieldValue((int)FileFieldIndex.Description, value); 
				// __LLBLGENPRO_USER_CODE_REGION_START Description::Set
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Gets or sets the Hash field. </summary>
		/// <value>System.String Hash </value>
		public virtual System.String Hash
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)FileFieldIndex.Hash);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	
			{ 
				SetNewFieldValue((int)FileFieldIndex.Hash, value); 
				// __LLBLGENPRO_USER_CODE_REGION_START Hash::Set
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Gets or sets the SourceUrl field. </summary>
		/// <value>System.String SourceUrl </value>
		public virtual System.String SourceUrl
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)FileFieldIndex.SourceUrl);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	
			{ 
				SetNewFieldValue((int)FileFieldIndex.SourceUrl, value); 
				// __LLBLGENPRO_USER_CODE_REGION_START SourceUrl::Set
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Gets the contained instances of the FileHistory entity.</summary>
		[TypeContained(typeof(FileHistoryEntity))]
		public virtual EntityCollection FileHistorys
		{
			get
			{ 
				// Created on first read. Every later read returns the same instance, so handlers
				// attached to it stay in place.
				if(_fileHistorys == null)
				{
					_fileHistorys = new EntityCollection(new FileHistoryEntityFactory());
					// Links each item in the collection back to this entity under the name "File".
					_fileHistorys.SetContainingEntityInfo(this, "File");
				}
				return _fileHistorys; 
			}
		}

		/// <summary>Gets the contained instances of the Tag entity.</summary>
		[TypeContained(typeof(TagEntity))]
		public virtual EntityCollection Tags
		{
			get
			{ 
				if(_tags == null)
				{
					// Same lazy creation and back link as the history collection.
					_tags = new EntityCollection(new TagEntityFactory());
					_tags.SetContainingEntityInfo(this, "File");
				}
				return _tags; 
			}
		}
		
		/// <summary>Gets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get
			{
				// File has no super- or subtype, which matches the null results in FileRelations.
				return false;
			}
		}

		/// <summary>Returns the type of hierarchy this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get
			{
				return InheritanceHierarchyType.None;
			}
		}
		
		/// <summary>Gets the numeric value of the entity's type. Enum definition is uknown to this actual instance (it's a generic lib) but will match the value found in the resp. enum in the CS file.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)MelneRel.Elvolix.DAL.EntityType.FileEntity; }
		}
	
		#region Custom Entity code
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Creates the XmlQualifiedName which describes the schema of the xml serialization, if it's custom serialization</summary>
		/// <param name="schemaSet">The schema set to use for additional lookup of schema informationUsed internally.</param>
		/// <returns>the schema type qualified name</returns>
		public static System.Xml.XmlQualifiedName GetEntitySchema(System.Xml.Schema.XmlSchemaSet schemaSet)
		{
			// The same namespace is used for the schema and the returned qualified name. Both must
			// agree for the schema lookup to resolve.
			string targetNamespace = "http://MelneRel.Elvolix.DAL/xml/serialization";
			#pragma warning disable 618 // schema method depricated for backward compat. reasons
			// The type accepts any single optional child element. With a null validation handler,
			// Read throws on schema errors instead of reporting them.
			System.Xml.Schema.XmlSchema schema = System.Xml.Schema.XmlSchema.Read(new System.IO.StringReader(string.Format(@"<xs:schema id='FileEntitySchema' targetNamespace='{0}' elementFormDefault='qualified' xmlns='{0}' xmlns:mstns='{0}' xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:complexType name='FileEntity'><xs:sequence><xs:any minOccurs='0'/></xs:sequence></xs:complexType></xs:schema>", targetNamespace)), null);
			#pragma warning restore 618
			schemaSet.XmlResolver = new System.Xml.XmlUrlResolver();
			schemaSet.Add(schema);
			// "FileEntity" must match the complexType name declared in the schema text above.
			return new System.Xml.XmlQualifiedName("FileEntity", targetNamespace);
		}
		#endregion
		
		#region Included code
		
		#endregion
	}
}
