using System;
using System.Collections;
using System.ComponentModel;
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
	/// <summary>Entity class which represents the entity 'EventLog'.<br/><br/></summary>
	[Serializable]
	[System.Xml.Serialization.XmlSchemaProvider("GetEntitySchema")]
	public class EventLogEntity : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2, System.Runtime.Serialization.ISerializable
	{
		#region Custom Property Hashtables Setup
		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;
		#endregion

		#region Event handler delegates
		/// <summary>Event signature for event IdChanged</summary>
		public event EventHandler IdChanged;
		/// <summary>Event signature for event EventTimeChanged</summary>
		public event EventHandler EventTimeChanged;
		/// <summary>Event signature for event EventMessageChanged</summary>
		public event EventHandler EventMessageChanged;
		#endregion

		#region Static CTor for customproperty hashtables
		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static EventLogEntity()
		{
			SetupCustomPropertyHashtables();
		}
		#endregion
		
		/// <summary> CTor</summary>
		public EventLogEntity():base("EventLogEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public EventLogEntity(IEntityFields2 fields):base("EventLogEntity")
		{
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this EventLogEntity</param>
		public EventLogEntity(EventLogValidator validator):base("EventLogEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for EventLog which data should be fetched into this EventLog object</param>
		public EventLogEntity(System.Guid id):base("EventLogEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
			this.Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for EventLog which data should be fetched into this EventLog object</param>
		/// <param name="validator">The custom validator object for this EventLogEntity</param>
		public EventLogEntity(System.Guid id, EventLogValidator validator):base("EventLogEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.Id = id;
		}
		
		/// <summary> Private CTor, for (de)serialization </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected EventLogEntity(SerializationInfo info, StreamingContext context) : base(info, context)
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
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			if(toReturn)
			{
				base.PostFieldValueSetAction(toReturn);
				switch((EventLogFieldIndex)fieldIndex)
				{
					case EventLogFieldIndex.Id:
						OnIdChanged();
						break;
					case EventLogFieldIndex.EventTime:
						OnEventTimeChanged();
						break;
					case EventLogFieldIndex.EventMessage:
						OnEventMessageChanged();
						break;
					default:
						break;
				}
			}
			return toReturn;
		}
	
		/// <summary>Sets the related entity property to the entity specified. This entity has no related entity properties.</summary>
		/// <param name="propertyName">Name of property which maps onto the foreign key relation/entity to set. (e.g. 'Customer')</param>
		/// <param name="entity">Entity to set as an related Entity</param> 
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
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
			EntityCollection toReturn = new EntityCollection();
			return toReturn;
		}

		/// <summary>Gets a collection, containing the 'dependent' Entity relations of this Entity, into the datasource.
		/// These dependent relations are e.g. a n:1 or a m:n relation for this Entity.</summary>
		/// <returns>Collection of entities through N:1 or M:N relations.</returns>
		public override IEntityCollection2 GetDependentRelatedEntities()
		{
			EntityCollection toReturn = new EntityCollection();
			return toReturn;
		}

		/// <summary>Returns a collection containing IEntityCollection2 references to allow processing of member collections polymorphically.</summary>
		/// <returns>ArrayList instance with references to the EntityCollections this Entity has</returns>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(EventLogFieldIndex fieldIndex)
		{
			return ((IEntityFieldCore)base.Fields[(int)fieldIndex]).IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(EventLogFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Determines whether this entity is a subType of the entity represented by the passed in enum value.</summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns>true if the passed in type is a supertype of this entity, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("EventLogEntity", ((MelneRel.Elvolix.DAL.EntityType)typeOfEntity).ToString());
		}

		/// <summary>Raises the IdChanged event</summary>
		protected virtual void OnIdChanged()
		{
			if(IdChanged != null)
			{
				IdChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the EventTimeChanged event</summary>
		protected virtual void OnEventTimeChanged()
		{
			if(EventTimeChanged != null)
			{
				EventTimeChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the EventMessageChanged event</summary>
		protected virtual void OnEventMessageChanged()
		{
			if(EventMessageChanged != null)
			{
				EventMessageChanged(this, new EventArgs());
			}
		}

		/// <summary>Raises the changed event of every field.</summary>
		protected override void FlagAllFieldsAsChanged()
		{
			OnIdChanged();
			OnEventTimeChanged();
			OnEventMessageChanged();
		}


		/// <summary>Gets the custom properties hashtable into which users can set their custom properties</summary>
		public static System.Collections.Hashtable CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Gets the custom properties hashtable which is related to the type of this instance</summary>
		[XmlIgnore]
		[Browsable(false)]
		public virtual System.Collections.Hashtable CustomPropertiesOfType
		{
			get { return EventLogEntity.CustomProperties;}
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
			get { return EventLogEntity.FieldsCustomProperties;}
		}


		/// <summary>EntityFactory to create new EventLogEntity objects.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new EventLogEntityFactory();
		}

		
		/// <summary>Adds the internals to the active context. This entity has no related entities to add.</summary>
		protected override void AddInternalsToContext()
		{
		}
		
		/// <summary>Sets up the property hastables for the entity</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable;
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("EventTime", fieldHashtable);
			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("EventMessage", fieldHashtable);
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
		}
				
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this EventLogEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			InitClassMembers();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;
		}
							

		/// <summary>Returns a new, empty, IEntityFields2 object that is meant for this entity. Factory helper method.</summary>
		/// <returns>Empty IEntityFields2 instance</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(MelneRel.Elvolix.DAL.EntityType.EventLogEntity);
		}
		/// <summary>Creates new IValidator instance meant for this entity. Factory Helper method.</summary>
		/// <returns>EventLogValidator instance</returns>
		protected virtual IValidator CreateValidator()
		{
			return new EventLogValidator();
		}

		#region Class Property Declarations
		/// <summary>Retrieves the Entity Relations this entity has. This method is used for filling prefetch paths with the right relations and objects.</summary>
		public static EventLogRelations Relations
		{
			get	{ return new EventLogRelations(); }
		}

		/// <summary>Gets/sets the value of the property Id which is mapped onto field Id in the database table. This is the pk field of this entity.</summary>
		public virtual System.Guid Id
		{
			get
			{
				object value = GetCurrentFieldValue((int)EventLogFieldIndex.Id);
				if(value == null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				}
				return (System.Guid)value;
			}
			set	{ SetNewFieldValue((int)EventLogFieldIndex.Id, value); }
		}

		/// <summary>Gets/sets the value of the property EventTime which is mapped onto field EventTime in the database table.</summary>
		public virtual System.DateTime EventTime
		{
			get
			{
				object value = GetCurrentFieldValue((int)EventLogFieldIndex.EventTime);
				if(value == null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.DateTime));
				}
				return (System.DateTime)value;
			}
			set	{ SetNewFieldValue((int)EventLogFieldIndex.EventTime, value); }
		}

		/// <summary>Gets/sets the value of the property EventMessage which is mapped onto field EventMessage in the database table.</summary>
		public virtual System.String EventMessage
		{
			get
			{
				object value = GetCurrentFieldValue((int)EventLogFieldIndex.EventMessage);
				if(value == null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set	{ SetNewFieldValue((int)EventLogFieldIndex.EventMessage, value); }
		}
		#endregion

		/// <summary>Returns the kind of inheritance hierarchy this entity is in. This entity is not part of a hierarchy.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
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
		public override int LLBLGenProEntityTypeValue { get { return (int)MelneRel.Elvolix.DAL.EntityType.EventLogEntity; } }
		

		/// <summary>Gets the XML Schema representing this entity.</summary>
		public static XmlQualifiedName GetEntitySchema(XmlSchemaSet schemaSet)
		{
			const string targetNamespace = "http://MelneRel.Elvolix.DAL/xml/serialization";
			XmlSchema rootSchema = XmlSchema.Read(new System.IO.StringReader(string.Format(@"<xs:schema id='EventLogEntitySchema' targetNamespace='{0}' elementFormDefault='qualified' xmlns='{0}' xmlns:mstns='{0}' xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:complexType name='EventLogEntity'><xs:sequence><xs:any minOccurs='0'/></xs:sequence></xs:complexType></xs:schema>", targetNamespace)), null);
			schemaSet.XmlResolver = new XmlUrlResolver();
			schemaSet.Add(rootSchema);
			return new XmlQualifiedName("EventLogEntity", targetNamespace);
		}
	}
}
