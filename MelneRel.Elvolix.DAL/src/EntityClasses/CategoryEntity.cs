using System;
using System.Collections;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace MelneRel.Elvolix.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Category'.<br/><br/></summary>
	[Serializable()]
	[System.Xml.Serialization.XmlSchemaProviderAttribute("GetEntitySchema")]
	public class CategoryEntity : EntityBase2, ISerializable
	{
		/// <summary>
		/// Shared by every CategoryEntity instance. The static constructor fills both tables once,
		/// before any instance exists.
		/// </summary>
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable _fieldsCustomProperties;

		/// <summary>Executes the standard .NET Xml Serialization routines on the passed schemaSet</summary>
		public static System.Xml.XmlQualifiedName GetEntitySchema(System.Xml.Schema.XmlSchemaSet schemaSet)
		{
			// The complex type accepts any single optional element. The name and namespace
			// returned at the end must match this type's name and targetNamespace, or the schema
			// provider points at a type that does not exist.
			string schemaFragment = 
				@"<xs:schema id='CategoryEntitySchema' targetNamespace='http://MelneRel.Elvolix.DAL/xml/serialization' elementFormDefault='qualified' xmlns='http://MelneRel.Elvolix.DAL/xml/serialization' xmlns:mstns='http://MelneRel.Elvolix.DAL/xml/serialization' xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:complexType name='CategoryEntity'><xs:sequence><xs:any minOccurs='0'/></xs:sequence></xs:complexType></xs:schema>";
			System.Xml.Schema.XmlSchema toReturn = System.Xml.Schema.XmlSchema.Read(new System.IO.StringReader(schemaFragment), null);
			System.Diagnostics.Debug.Assert(toReturn != null, "Schema is null");
			// This sets the resolver on the caller's schema set, so it applies to every schema in
			// that set, not only this fragment.
			schemaSet.XmlResolver = new System.Xml.XmlUrlResolver(); // for imports
			schemaSet.Add(toReturn);
			return new System.Xml.XmlQualifiedName("CategoryEntity", "http://MelneRel.Elvolix.DAL/xml/serialization");
		}

		/// <summary>Event which is raised when Id changes value.</summary>
		public event EventHandler IdChanged;
		/// <summary>Event which is raised when Path changes value.</summary>
		public event EventHandler PathChanged;
		/// <summary>Event which is raised when Description changes value.</summary>
		public event EventHandler DescriptionChanged;
		/// <summary>Event which is raised when TermFreqVector changes value.</summary>
		public event EventHandler TermFreqVectorChanged;
		/// <summary>Event which is raised when Shared changes value.</summary>
		public event EventHandler SharedChanged;

		#region Static CTor for setting up custom property hashtables.
		/// <summary>CTor</summary>
		static CategoryEntity()
		{
			SetupCustomPropertyHashtables();
		}
		#endregion

		/// <summary>Initializes a new instance of the <see cref="CategoryEntity"/> class.</summary>
		public CategoryEntity() : base("CategoryEntity")
		{
			// Every public constructor goes through InitClassEmpty, so a freshly built instance is
			// always flagged new.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary>Initializes a new instance of the <see cref="CategoryEntity"/> class.</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public CategoryEntity(IEntityFields2 fields) : base("CategoryEntity")
		{
			InitClassEmpty(CreateValidator(), fields);
		}

	
		/// <summary>Initializes a new instance of the <see cref="CategoryEntity"/> class.</summary>
		/// <param name="validator">The custom validator object for this CategoryEntity</param>
		public CategoryEntity(MelneRel.Elvolix.DAL.ValidatorClasses.CategoryValidator validator) : base("CategoryEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary>Initializes a new instance of the <see cref="CategoryEntity"/> class.</summary>
		/// <param name="id">PK value for Category which data should be fetched into this Category object</param>
		public CategoryEntity(System.Guid id) : base("CategoryEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
			// The key is assigned only after InitClassEmpty has installed the fields object. This
			// constructor loads no other field values and leaves the entity flagged new.
			this.Id = id;
		}
		
		/// <summary>Initializes a new instance of the <see cref="CategoryEntity"/> class.</summary>
		/// <param name="id">PK value for Category which data should be fetched into this Category object</param>
		/// <param name="validator">The custom validator object for this CategoryEntity</param>
		public CategoryEntity(System.Guid id, MelneRel.Elvolix.DAL.ValidatorClasses.CategoryValidator validator) : base("CategoryEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.Id = id;
		}

		/// <summary>Protected CTor for deserialization</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected CategoryEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Sets the field on index fieldIndex to the new value value. Marks also the fields object as dirty.</summary>
		/// <param name="fieldIndex">Index of field to set the new value of</param>
		/// <param name="value">Value to set</param>
		/// <returns>true if the value is actually set, false otherwise.</returns>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			// Events fire only when the base reports that the value was actually set. An unchanged
			// or rejected value raises nothing.
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			if(toReturn)
			{
				// This runs before the per-field event, so handlers see the entity after the base
				// post-set action.
				base.PostFieldValueSetAction(toReturn);
				// Any other index falls through to default and raises nothing.
				switch((CategoryFieldIndex)fieldIndex)
				{
					case CategoryFieldIndex.Id:
						OnIdChanged();
						break;
					case CategoryFieldIndex.Path:
						OnPathChanged();
						break;
					case CategoryFieldIndex.Description:
						OnDescriptionChanged();
						break;
					case CategoryFieldIndex.TermFreqVector:
						OnTermFreqVectorChanged();
						break;
					case CategoryFieldIndex.Shared:
						OnSharedChanged();
						break;
					default:
						break;
				}
			}
			return toReturn;
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
		}
		
		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
		}
		
		/// <summary>Unsets the related entity for the field specified, ifthe field is mapped onto a relation. </summary>
		/// <param name="relatedEntity">Entity to unset. Used to determine which foreign key values to null, before the relation is unset</param>
		/// <param name="fieldName">Name of the field which the ralated entity is mapped onto.</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity.</summary>
		/// <returns>Collection with 0 or more IEntity2 objects, referenced by this entity</returns>
		public override IEntityCollection2 GetDependingRelatedEntities()
		{
			// This entity holds no related-entity members, so this is always an empty collection.
			MelneRel.Elvolix.DAL.HelperClasses.EntityCollection toReturn = new MelneRel.Elvolix.DAL.HelperClasses.EntityCollection();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on.</summary>
		/// <returns>Collection with 0 or more IEntity2 objects, referenced by this entity</returns>
		public override IEntityCollection2 GetDependentRelatedEntities()
		{
			MelneRel.Elvolix.DAL.HelperClasses.EntityCollection toReturn = new MelneRel.Elvolix.DAL.HelperClasses.EntityCollection();
			return toReturn;
		}

		/// <summary>Gets an ArrayList of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with 0 or more IEntityCollection2 objects, referenced by this entity</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			// Always empty, because no entity collections are stored as members.
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only base state is written, and the events get no entry. A deserialized instance
			// therefore starts with no subscribers, and the deserialization constructor adds
			// nothing beyond the base.
			base.GetObjectData(info, context);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(CategoryFieldIndex fieldIndex)
		{
			// This reads the field's IsNull flag, whereas the current-value test below asks the
			// base. The two can disagree after a field is changed.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(CategoryFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Returns true if the current object is a subtype of the type represented by the passed in enum value</summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns></returns>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// An int with no matching EntityType member turns into its digits under ToString, so
			// the lookup is made with a name that is not an entity type.
			return MelneRel.Elvolix.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("CategoryEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Raises the IdChanged event.</summary>
		protected virtual void OnIdChanged()
		{
			// This does nothing when there are no subscribers. Each raise gets its own EventArgs
			// instance.
			if(IdChanged != null)
			{
				IdChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the PathChanged event.</summary>
		protected virtual void OnPathChanged()
		{
			if(PathChanged != null)
			{
				PathChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the DescriptionChanged event.</summary>
		protected virtual void OnDescriptionChanged()
		{
			if(DescriptionChanged != null)
			{
				DescriptionChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the TermFreqVectorChanged event.</summary>
		protected virtual void OnTermFreqVectorChanged()
		{
			if(TermFreqVectorChanged != null)
			{
				TermFreqVectorChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the SharedChanged event.</summary>
		protected virtual void OnSharedChanged()
		{
			if(SharedChanged != null)
			{
				SharedChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the changed events of all fields.</summary>
		protected override void FlagAllFieldsAsChanged()
		{
			// All five events are raised in field order, whether or not any value differs.
			OnIdChanged();
			OnPathChanged();
			OnDescriptionChanged();
			OnTermFreqVectorChanged();
			OnSharedChanged();
		}

		/// <summary>Creates the fields object for this entity.</summary>
		/// <returns>Fields object for a Category entity</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return MelneRel.Elvolix.DAL.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.CategoryEntity);
		}

		/// <summary>Creates a new instance of the validator used for this entity.</summary>
		/// <returns>the validator for this entity</returns>
		protected virtual IValidator CreateValidator()
		{
			return new MelneRel.Elvolix.DAL.ValidatorClasses.CategoryValidator();
		}

		/// <summary>Creates the entity factory for this type.</summary>
		/// <returns>the factory for this entity</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new MelneRel.Elvolix.DAL.FactoryClasses.CategoryEntityFactory();
		}

		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			// Each field gets its own empty table. Hashtable.Add throws on a duplicate key, so
			// each field name may appear only once. The names must match the property names,
			// because lookups go by those strings.
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Path", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TermFreqVector", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Shared", fieldHashtable);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this CategoryEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Members are initialised before Fields is assigned, so an override of
			// InitClassMembers must not read field values.
			InitClassMembers();
			base.Fields = fields;
			base.IsNew = true;
			base.Validator = validator;
		}

		/// <summary>Gets the custom properties hashtable per field, containing the custom properties defined in the XML file for the fields of this entity.</summary>
		public new static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties hashtable per field, containing the custom properties defined in the XML file for the fields of this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public new virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			// This returns the same static table for every instance, so a change made through one
			// entity is seen by all.
			get { return FieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties hashtable, containing the custom properties defined in the XML file for this Task</summary>
		public new static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Gets the custom properties hashtable, containing the custom properties defined in the XML file for this Task</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public new virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			// This is the shared static table, not a per-instance copy.
			get { return CustomProperties;}
		}




		/// <summary>Returns a new IEntityRelations object, with all relations of the this Entity in it.</summary>
		/// <returns>IEntityRelations implementation</returns>
		public new static MelneRel.Elvolix.DAL.RelationClasses.CategoryRelations Relations
		{
			// A new relations object is built on every read, so callers should keep the instance
			// if they use it repeatedly.
			get	{ return new MelneRel.Elvolix.DAL.RelationClasses.CategoryRelations(); }
		}
		

		/// <summary>Gets the value of the Category.Id field<br/><br/></summary>
		public virtual System.Guid Id
		{
			get
			{
				// A null field value is replaced by the type default. Callers cannot tell a
				// missing Id from the default Guid, so they should use
				// TestCurrentFieldValueForNull for that.
				object valueToReturn = GetCurrentFieldValue((int)CategoryFieldIndex.Id);
				if(valueToReturn == null)
				{
					valueToReturn = MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				}
				return (System.Guid)valueToReturn;
			}
			set { SetNewFieldValue((int)CategoryFieldIndex.Id, value); }
		}

		/// <summary>Gets the value of the Category.Path field<br/><br/></summary>
		public virtual System.String Path
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)CategoryFieldIndex.Path);
				if(valueToReturn == null)
				{
					// A null Path reads as whatever the string type default is. Use the null test
					// to tell an unset field apart.
					valueToReturn = MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set { SetNewFieldValue((int)CategoryFieldIndex.Path, value); }
		}

		/// <summary>Gets the value of the Category.Description field<br/><br/></summary>
		public virtual System.String Description
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)CategoryFieldIndex.Description);
				if(valueToReturn == null)
				{
					valueToReturn = MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set { SetNewFieldValue((int)CategoryFieldIndex.Description, value); }
		}

		/// <summary>Gets the value of the Category.TermFreqVector field<br/><br/></summary>
		public virtual System.Byte[] TermFreqVector
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)CategoryFieldIndex.TermFreqVector);
				if(valueToReturn == null)
				{
					// As with the other getters, a null vector is replaced by the array type
					// default.
					valueToReturn = MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Byte[]));
				}
				return (System.Byte[])valueToReturn;
			}
			set { SetNewFieldValue((int)CategoryFieldIndex.TermFreqVector, value); }
		}

		/// <summary>Gets the value of the Category.Shared field<br/><br/></summary>
		public virtual System.Boolean Shared
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)CategoryFieldIndex.Shared);
				if(valueToReturn == null)
				{
					// A null Shared reads as the Boolean default (false), the same as a stored
					// false.
					valueToReturn = MelneRel.Elvolix.DAL.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Boolean));
				}
				return (System.Boolean)valueToReturn;
			}
			set { SetNewFieldValue((int)CategoryFieldIndex.Shared, value); }
		}
		
		/// <summary>Gets the type of the hierarchy this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// Category is in no inheritance hierarchy. This and LLBLGenProIsSubType must agree.
			get { return InheritanceHierarchyType.None; }
		}

		/// <summary>Returns false, as this entity is not a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary>Returns the entity type's int value, which represents its type.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			// This value must match the EntityType member that CreateFields and CheckIfIsSubTypeOf
			// use for this entity.
			get { return (int)EntityType.CategoryEntity; }
		}
	}
}
