using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;



using SD.LLBLGen.Pro.ORMSupportClasses;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.ValidatorClasses;

namespace MelneRel.Elvolix.DAL.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Rule'.<br/><br/></summary>
	[Serializable]
	[System.Xml.Serialization.XmlSchemaProvider("GetEntitySchema")]
	public class RuleEntity : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2, System.Runtime.Serialization.ISerializable	
	{
		#region Custom Property Hashtables Setup
		/// <summary>
		/// Static, so the table is shared by all RuleEntity instances. An entry added through one
		/// instance is visible through every other.
		/// </summary>
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;
		#endregion

		#region Event handler delegates
		/// <summary>Event signature for event IdChanged</summary>
		public event EventHandler IdChanged;
		/// <summary>Event signature for event NameChanged</summary>
		public event EventHandler NameChanged;
		/// <summary>Event signature for event ExpressionChanged</summary>
		public event EventHandler ExpressionChanged;
		/// <summary>Event signature for event SortOrderChanged</summary>
		public event EventHandler SortOrderChanged;
		/// <summary>Event signature for event FolderPathChanged</summary>
		public event EventHandler FolderPathChanged;
		#endregion

		#region Static CTor for customproperty hashtables
		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static RuleEntity()
		{
			// Must run before any instance exists, because the static properties hand these tables
			// out directly.
			SetupCustomPropertyHashtables();
		}
		#endregion
		
		/// <summary> CTor</summary>
		public RuleEntity():base("RuleEntity")
		{
			// A new entity gets a fresh RuleValidator and a fresh five-field set, and is flagged
			// as new.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public RuleEntity(IEntityFields2 fields):base("RuleEntity")
		{
			// The caller's fields object is used as given and is not copied. The entity is still
			// flagged as new, even if the fields hold values.
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this RuleEntity</param>
		public RuleEntity(RuleValidator validator):base("RuleEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for Rule which data should be fetched into this Rule object</param>
		public RuleEntity(System.Guid id):base("RuleEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
			// Id is set through SetNewFieldValue, so it counts as a change and raises IdChanged.
			// Only the key is filled here; the other fields are not loaded by this constructor.
			this.Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Rule which data should be fetched into this Rule object</param>
		/// <param name="validator">The custom validator object for this RuleEntity</param>
		public RuleEntity(System.Guid id, RuleValidator validator):base("RuleEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.Id = id;
		}
		
		/// <summary> Private CTor, for (de)serialization </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected RuleEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		/// <summary>Sets the value of a field in an Entity instance by field index.
		/// This method is to avoid using the typed setter methods in the Entity class (_entity.Field = value), 
		/// which isn't possible in code which has to work on Entity instances polymorphically.</summary>
		/// <param name="fieldIndex">Index of the field to set</param>
		/// <param name="value">Value to set into the field</param>
		/// <returns>True if the new value is different than the old value, false otherwise.</returns>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			// PostFieldValueSetAction and the change events run only when the base reports a
			// changed value. Assigning the same value again raises nothing.
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			if(toReturn)
			{
				base.PostFieldValueSetAction(toReturn);
				// An index outside the five Rule fields falls to default and raises no event, but
				// the base result is still returned.
				switch((RuleFieldIndex)fieldIndex)
				{
					case RuleFieldIndex.Id:
						OnIdChanged();
						break;
					case RuleFieldIndex.Name:
						OnNameChanged();
						break;
					case RuleFieldIndex.Expression:
						OnExpressionChanged();
						break;
					case RuleFieldIndex.SortOrder:
						OnSortOrderChanged();
						break;
					case RuleFieldIndex.FolderPath:
						OnFolderPathChanged();
						break;
					default:
						break;
				}
			}
			return toReturn;
		}
	
		/// <summary>Sets the related entity property to the entity specified. This entity has no related entities.</summary>
		/// <param name="propertyName">Name of property which maps onto the foreign key relation/entity to set. (e.g. 'Customer')</param>
		/// <param name="entity">Entity to set as an related Entity</param> 
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			// Rule has no relations, so every property name is ignored and the entity is left
			// untouched.
			switch(propertyName)
			{
			    default:
					break;
			}
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity. This entity has no related entities.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. This entity has no related entities.</summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
		}

			
		/// <summary>Gets a collection, containing the 'depending' Entity relations of this Entity, into the datasource.
		/// These depending relations are e.g. a 1:n related entity for this Entity.</summary>
		/// <returns>Collection of entities through 1:1 relations with this Entity</returns>
		public override IEntityCollection2 GetDependingRelatedEntities()
		{
			// Always empty because Rule has no relations. Code that saves object graphs finds
			// nothing to save before this entity.
			EntityCollection toReturn = new EntityCollection();
			return toReturn;
		}

		/// <summary>Gets a collection, containing the 'dependent' Entity relations of this Entity, into the datasource.
		/// These dependent relations are e.g. a n:1 or a m:n relation for this Entity.</summary>
		/// <returns>Collection of entities through N:1 or M:N relations.</returns>
		public override IEntityCollection2 GetDependentRelatedEntities()
		{
			// Always empty for the same reason, so nothing is saved after this entity.
			EntityCollection toReturn = new EntityCollection();
			return toReturn;
		}

		/// <summary>Returns a collection containing IEntityCollection2 references to allow processing of member collections polymorphically.</summary>
		/// <returns>ArrayList instance with references to the EntityCollections this Entity has</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			// Always an empty list, so polymorphic walks over member collections skip this entity.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only the base state is written. Nothing here adds the event fields, so attached
			// handlers are not carried through serialization.
			base.GetObjectData(info, context);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(RuleFieldIndex fieldIndex)
		{
			// Reads the IsNull flag of the field object, which describes the value read from
			// storage. A value assigned since then does not affect the result.
			return ((IEntityFieldCore)base.Fields[(int)fieldIndex]).IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(RuleFieldIndex fieldIndex)
		{
			// Unlike the method above, this checks the current value, so a field set in memory
			// reports false even if storage held NULL.
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Determines whether this entity is a subType of the entity represented by the passed in enum value.</summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns>true if the passed in type is a supertype of this entity, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The int is cast to EntityType and its name is passed on. A value outside the enum
			// turns into its digits rather than a name, and so matches no entity.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("RuleEntity", ((MelneRel.Elvolix.DAL.EntityType)typeOfEntity).ToString());
		}

		/// <summary>Raises the IdChanged event</summary>
		protected virtual void OnIdChanged()
		{
			// A null check is needed because no handler may be attached. Handlers run
			// synchronously on the thread that set the field.
			if(IdChanged != null)
			{
				IdChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the NameChanged event</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged != null)
			{
				NameChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the ExpressionChanged event</summary>
		protected virtual void OnExpressionChanged()
		{
			if(ExpressionChanged != null)
			{
				ExpressionChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the SortOrderChanged event</summary>
		protected virtual void OnSortOrderChanged()
		{
			if(SortOrderChanged != null)
			{
				SortOrderChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the FolderPathChanged event</summary>
		protected virtual void OnFolderPathChanged()
		{
			if(FolderPathChanged != null)
			{
				FolderPathChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the changed event of every field.</summary>
		protected override void FlagAllFieldsAsChanged()
		{
			// Raises all five events in field order, whether or not any value actually differs.
			OnIdChanged();
			OnNameChanged();
			OnExpressionChanged();
			OnSortOrderChanged();
			OnFolderPathChanged();
		}


		/// <summary>Gets the custom properties hashtable into which users can set their custom properties</summary>
		public static System.Collections.Hashtable CustomProperties
		{
			// Returns the shared static table itself, so changes made through it affect every
			// instance.
			get { return _customProperties;}
		}

		/// <summary>Gets the custom properties hashtable which is related to the type of this instance</summary>
		[XmlIgnore]
		[Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			// Returns the same shared table as the static property, not a per-instance copy.
			get { return RuleEntity.CustomProperties;}
		}


		/// <summary>Gets the custom properties hashtable into which users can set their custom properties for fields</summary>
		public static System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the fields custom properties hashtable which is related to the type of this instance</summary>
		[XmlIgnore]
		[Browsable(false)]
		public virtual System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return RuleEntity.FieldsCustomProperties;}
		}


		/// <summary>EntityFactory to create new RuleEntity objects.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new RuleEntityFactory();
		}

		
		/// <summary>Adds the internals to the active context. This entity has no related entities to add.</summary>
		protected override void AddInternalsToContext()
		{
		}
		
		/// <summary>Sets up the property hastables for the entity</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Recreating these tables would drop everything stored in them, which is why this runs
			// only from the static constructor.
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable;
			fieldHashtable = new System.Collections.Hashtable();
			// Hashtable.Add throws on a duplicate key, so each field name may appear only once in
			// this list.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Expression", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("SortOrder", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("FolderPath", fieldHashtable);
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
		}
				
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this RuleEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Order matters: class members first, then fields. IsNew is always set to true here,
			// whatever fields were passed in. The validator is attached last.
			InitClassMembers();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;
		}
							

		/// <summary>Returns a new, empty, IEntityFields2 object that is meant for this entity. Factory helper method.</summary>
		/// <returns>Empty IEntityFields2 instance</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			// Asks the factory for the Rule field set. Its size must match the five RuleFieldIndex
			// cases handled in SetNewFieldValue.
			return EntityFieldsFactory.CreateEntityFieldsObject(MelneRel.Elvolix.DAL.EntityType.RuleEntity);
		}
		/// <summary>Creates new IValidator instance meant for this entity. Factory Helper method.</summary>
		/// <returns>RuleValidator instance</returns>
		protected virtual IValidator CreateValidator()
		{
			return new RuleValidator();
		}

		#region Class Property Declarations
		/// <summary>Retrieves the Entity Relations this entity has. This method is used for filling prefetch paths with the right relations and objects.
		/// By passing the right set of relations, the developer can define size limited spanning prefetch paths which just span a set of relations.</summary>
		public static RuleRelations Relations
		{
			// A new RuleRelations object is created on every access, so callers should keep a
			// reference rather than re-read the property in a loop.
			get	{ return new RuleRelations(); }
		}

		/// <summary>Gets/sets the value of the property Id which is mapped onto field Id in the database table. This is the pk field of this entity.</summary>
		public virtual System.Guid Id
		{
			get
			{
				// The value is null while the field is unset. The getter then returns the type's
				// default from TypeDefaultValue instead of failing on the cast.
				object value = GetCurrentFieldValue((int)RuleFieldIndex.Id);
				if(value == null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				}
				return (System.Guid)value;
			}
			// Goes through the override above, so a real change raises IdChanged.
			set { SetNewFieldValue((int)RuleFieldIndex.Id, value); }
		}

		/// <summary>Gets/sets the value of the property Name which is mapped onto field Name in the database table.</summary>
		public virtual System.String Name
		{
			get
			{
				object value = GetCurrentFieldValue((int)RuleFieldIndex.Name);
				if(value == null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set	{ SetNewFieldValue((int)RuleFieldIndex.Name, value); }
		}

		/// <summary>Gets/sets the value of the property Expression which is mapped onto field Expression in the database table.</summary>
		public virtual System.String Expression
		{
			get
			{
				object value = GetCurrentFieldValue((int)RuleFieldIndex.Expression);
				if(value == null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set	{ SetNewFieldValue((int)RuleFieldIndex.Expression, value); }
		}

		/// <summary>Gets/sets the value of the property SortOrder which is mapped onto field SortOrder in the database table.</summary>
		public virtual System.Int32 SortOrder
		{
			get
			{
				// An unset SortOrder reads as the Int32 default rather than throwing on the
				// unboxing cast.
				object value = GetCurrentFieldValue((int)RuleFieldIndex.SortOrder);
				if(value == null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			// A changed value raises SortOrderChanged. Assigning the current value again raises
			// nothing.
			set	{ SetNewFieldValue((int)RuleFieldIndex.SortOrder, value); }
		}

		/// <summary>Gets/sets the value of the property FolderPath which is mapped onto field FolderPath in the database table.</summary>
		public virtual System.String FolderPath
		{
			get
			{
				object value = GetCurrentFieldValue((int)RuleFieldIndex.FolderPath);
				if(value == null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set	{ SetNewFieldValue((int)RuleFieldIndex.FolderPath, value); }
		}
		#endregion
		
		#region Custom Entity code

		/// <summary>
		/// Gets last segment of FolderPath
		/// </summary>
		public string FolderName
		{
			get
			{
				// Null and empty paths both give String.Empty.
				if (!String.IsNullOrEmpty(FolderPath))
				{
					// For example, "C:\Docs\Invoices" gives "Invoices". A path without a backslash
					// makes LastIndexOf return -1, so the whole path comes back. A trailing
					// backslash gives an empty string. Forward slashes are not treated as
					// separators.
					return FolderPath.Substring(FolderPath.LastIndexOf("\\") + 1);
				}
				return String.Empty;
			}
		}
		#endregion


		/// <summary>Returns the kind of inheritance hierarchy this entity is in. This entity is not part of a hierarchy.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// Rule belongs to no inheritance hierarchy, so no subtype handling applies to it.
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary>Returns true if the current object is a subType of another type. The base type of a hierarchy will always return false, otherwise
		/// it will return true.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Returns the type of the current entity.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue { get { return (int)MelneRel.Elvolix.DAL.EntityType.RuleEntity; } }
		

		/// <summary>Gets the XML Schema representing this entity.</summary>
		public static XmlQualifiedName GetEntitySchema(XmlSchemaSet schemaSet)
		{
			const string targetNamespace = "http://MelneRel.Elvolix.DAL/xml/serialization";
			// The schema declares RuleEntity as a sequence holding one optional element of any
			// kind, so any content, or none, validates against it.
			XmlSchema rootSchema = XmlSchema.Read(new System.IO.StringReader(string.Format(@"<xs:schema id='RuleEntitySchema' targetNamespace='{0}' elementFormDefault='qualified' xmlns='{0}' xmlns:mstns='{0}' xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:complexType name='RuleEntity'><xs:sequence><xs:any minOccurs='0'/></xs:sequence></xs:complexType></xs:schema>", targetNamespace)), null);
			// Sets the resolver on the caller's schema set, which affects other schemas resolved
			// through the same set.
			schemaSet.XmlResolver = new XmlUrlResolver();
			schemaSet.Add(rootSchema);
			// The name must match the complexType name and namespace in the schema string above,
			// or XML serialization cannot find the type.
			return new XmlQualifiedName("RuleEntity", targetNamespace);
		}
	}
}
