// Stand-in for the LLBLGen Pro 2.5 runtime (SD.LLBLGen.Pro.ORMSupportClasses): entities, their
// fields and the attributes the generated data layer uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Validates a value before it is set into a field.</summary>
	public interface IValidator
	{
		bool Validate(int fieldIndex, object value);
	}

	/// <summary>Creates the entities of one type.</summary>
	public interface IEntityFactory2
	{
		IEntity2 Create();
	}

	/// <summary>An entity.</summary>
	public interface IEntityCore
	{
		string LLBLGenProEntityName { get; }
		bool IsNew { get; set; }
	}

	/// <summary>An entity of the adapter style.</summary>
	public interface IEntity2 : IEntityCore
	{
		IEntityFields2 Fields { get; }
		void SetRelatedEntityProperty(string propertyName, IEntityCore entity);
		void SetRelatedEntity(IEntity2 relatedEntity, string fieldName);
	}

	/// <summary>A field of an entity with its value.</summary>
	public interface IEntityFieldCore
	{
		string Name { get; }
		string ContainingObjectName { get; }
		Type DataType { get; }
		int FieldIndex { get; }
		object CurrentValue { get; }
		bool IsNull { get; }
	}

	/// <summary>A field of an adapter-style entity.</summary>
	public interface IEntityField2 : IEntityFieldCore
	{
	}

	/// <summary>The fields of an entity.</summary>
	public interface IEntityFields2
	{
		IEntityField2 this[int index] { get; set; }
		IEntityField2 this[string name] { get; }
		int Count { get; }
		bool IsDirty { get; set; }
	}

	/// <summary>The kind of inheritance hierarchy an entity is in.</summary>
	public enum InheritanceHierarchyType
	{
		None
	}

	/// <summary>Marks a collection property with the type of the entities it holds.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class TypeContainedAttribute : Attribute
	{
		public TypeContainedAttribute(Type typeContainedInCollection)
		{
			TypeContainedInCollection = typeContainedInCollection;
		}

		public Type TypeContainedInCollection { get; private set; }
	}

	/// <summary>A field: its definition, its current value and the value last read from the database.</summary>
	[Serializable]
	public class EntityField2 : IEntityField2
	{
		private readonly string _name;
		private readonly string _containingObjectName;
		private readonly Type _dataType;
		private readonly int _fieldIndex;
		private object _currentValue;
		private bool _isNull = true;

		public EntityField2(string name, string containingObjectName, Type dataType, object defaultValue, bool isPrimaryKey, int fieldIndex, int maxLength, int scale, int precision, bool isForeignKey, bool isReadOnly, bool isNullable)
		{
			_name = name;
			_containingObjectName = containingObjectName;
			_dataType = dataType;
			_fieldIndex = fieldIndex;
		}

		public string Name { get { return _name; } }
		public string ContainingObjectName { get { return _containingObjectName; } }
		public Type DataType { get { return _dataType; } }
		public int FieldIndex { get { return _fieldIndex; } }
		/// <summary>True when the value read from the database, or none read yet, is null.</summary>
		public bool IsNull { get { return _isNull; } }

		public object CurrentValue
		{
			get { return _currentValue; }
			set { _currentValue = value; }
		}

		/// <summary>Sets the value read from storage.</summary>
		internal void SetStoredValue(object value)
		{
			_currentValue = ConvertValue(value, _dataType);
			_isNull = _currentValue == null;
		}

		/// <summary>Turns a value read from a database or XML into the field's type.</summary>
		internal static object ConvertValue(object value, Type type)
		{
			if(value == null || value is DBNull)
			{
				return null;
			}
			if(type.IsInstanceOfType(value))
			{
				return value;
			}
			string text = value as string;
			if(type == typeof(DateTime) && text != null)
			{
				return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
			}
			if(type == typeof(byte[]) && text != null)
			{
				return Convert.FromBase64String(text);
			}
			if(type == typeof(Guid))
			{
				return text != null ? new Guid(text) : new Guid((byte[])value);
			}
			if(text != null)
			{
				return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>Writes a value as XML text, the reverse of ConvertValue.</summary>
		internal static string ToXmlText(object value)
		{
			if(value is DateTime)
			{
				return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
			}
			if(value is byte[])
			{
				return Convert.ToBase64String((byte[])value);
			}
			return TypeDescriptor.GetConverter(value).ConvertToInvariantString(value);
		}

		public static FieldCompareValuePredicate operator ==(EntityField2 field, object value)
		{
			return new FieldCompareValuePredicate(field, null, ComparisonOperator.Equal, value);
		}

		public static FieldCompareValuePredicate operator !=(EntityField2 field, object value)
		{
			return new FieldCompareValuePredicate(field, null, ComparisonOperator.NotEqual, value);
		}

		public override bool Equals(object obj)
		{
			return ReferenceEquals(this, obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>The fields of an entity, by index and by name.</summary>
	[Serializable]
	public class EntityFields2 : IEntityFields2
	{
		private readonly IEntityField2[] _fields;

		/// <summary>The inheritance provider is not kept: no entity of this data layer is in a hierarchy.</summary>
		public EntityFields2(int amountOfFields, IInheritanceInfoProvider inheritanceInfoProvider)
		{
			_fields = new IEntityField2[amountOfFields];
		}

		public IEntityField2 this[int index]
		{
			get { return _fields[index]; }
			set { _fields[index] = value; }
		}

		public IEntityField2 this[string name]
		{
			get { return Array.Find(_fields, f => f.Name == name); }
		}

		public int Count { get { return _fields.Length; } }

		public bool IsDirty { get; set; }
	}

	/// <summary>Base class of the generated entities: field values, change tracking, validation and serialization.</summary>
	[Serializable]
	public abstract class EntityBase2 : IEntity2, ISerializable, IXmlSerializable
	{
		private readonly string _entityName;
		private IEntityFields2 _fields;
		private bool _isNew;
		private IValidator _validator;
		[NonSerialized]
		private object _activeContext;

		protected EntityBase2(string entityName)
		{
			_entityName = entityName;
		}

		protected EntityBase2(SerializationInfo info, StreamingContext context)
		{
			_entityName = info.GetString("_entityName");
			_fields = (IEntityFields2)info.GetValue("_fields", typeof(IEntityFields2));
			_isNew = info.GetBoolean("_isNew");
			_validator = (IValidator)info.GetValue("_validator", typeof(IValidator));
		}

		public string LLBLGenProEntityName { get { return _entityName; } }

		[Browsable(false)]
		public IEntityFields2 Fields
		{
			get { return _fields; }
			set { _fields = value; }
		}

		[Browsable(false)]
		public bool IsNew
		{
			get { return _isNew; }
			set { _isNew = value; }
		}

		[Browsable(false)]
		public bool IsDirty { get { return _fields.IsDirty; } }

		[Browsable(false)]
		public IValidator Validator
		{
			get { return _validator; }
			set { _validator = value; }
		}

		/// <summary>The context the entity is in; setting it hands it to the contained collections.</summary>
		[Browsable(false)]
		public object ActiveContext
		{
			get { return _activeContext; }
			set
			{
				_activeContext = value;
				AddInternalsToContext();
			}
		}

		public object GetCurrentFieldValue(int fieldIndex)
		{
			return _fields[fieldIndex].CurrentValue;
		}

		protected bool CheckIfCurrentFieldValueIsNull(int fieldIndex)
		{
			return _fields[fieldIndex].CurrentValue == null;
		}

		public virtual bool SetNewFieldValue(int fieldIndex, object value)
		{
			return SetNewFieldValue(fieldIndex, value, true);
		}

		/// <summary>Sets the value when it differs from the current one and the validator accepts it.</summary>
		/// <returns>True if the value was set.</returns>
		protected bool SetNewFieldValue(int fieldIndex, object value, bool performPostSetAction)
		{
			EntityField2 field = (EntityField2)_fields[fieldIndex];
			if(Equals(field.CurrentValue, value) || (_validator != null && !_validator.Validate(fieldIndex, value)))
			{
				return false;
			}
			field.CurrentValue = value;
			if(performPostSetAction)
			{
				PostFieldValueSetAction(true);
			}
			return true;
		}

		protected void PostFieldValueSetAction(bool fieldValueChanged)
		{
			if(fieldValueChanged)
			{
				_fields.IsDirty = true;
			}
		}

		/// <summary>Takes the values read from storage into the fields.</summary>
		internal void SetStoredValues(object[] values)
		{
			for(int i = 0; i < values.Length; i++)
			{
				((EntityField2)_fields[i]).SetStoredValue(values[i]);
			}
			_isNew = false;
			_fields.IsDirty = false;
			FlagAllFieldsAsChanged();
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_entityName", _entityName);
			info.AddValue("_fields", _fields);
			info.AddValue("_isNew", _isNew);
			info.AddValue("_validator", _validator);
		}

		XmlSchema IXmlSerializable.GetSchema()
		{
			return null;
		}

		void IXmlSerializable.WriteXml(XmlWriter writer)
		{
			WriteXml(writer, XmlFormatAspect.DatesInXmlDataType | XmlFormatAspect.MLTextInCDataBlocks);
		}

		void IXmlSerializable.ReadXml(XmlReader reader)
		{
			ReadXml(reader);
		}

		/// <summary>Writes the non-null field values, then each non-empty member collection under the name of its property.</summary>
		internal void WriteXml(XmlWriter writer, XmlFormatAspect aspects)
		{
			for(int i = 0; i < _fields.Count; i++)
			{
				object value = _fields[i].CurrentValue;
				if(value == null)
				{
					continue;
				}
				string text = EntityField2.ToXmlText(value);
				writer.WriteStartElement(_fields[i].Name);
				if((aspects & XmlFormatAspect.MLTextInCDataBlocks) != 0 && text.Contains("\n"))
				{
					writer.WriteCData(text);
				}
				else
				{
					writer.WriteString(text);
				}
				writer.WriteEndElement();
			}
			foreach(EntityCollectionBase2 collection in GetMemberEntityCollections())
			{
				if(collection.Count > 0)
				{
					writer.WriteStartElement(GetMemberCollectionPropertyName(collection));
					collection.WriteEntities(writer, aspects);
					writer.WriteEndElement();
				}
			}
		}

		/// <summary>The name of the property that holds the member collection.</summary>
		private string GetMemberCollectionPropertyName(EntityCollectionBase2 collection)
		{
			foreach(PropertyInfo property in GetType().GetProperties())
			{
				if(property.IsDefined(typeof(TypeContainedAttribute), true) && ReferenceEquals(property.GetValue(this, null), collection))
				{
					return property.Name;
				}
			}
			return null;
		}

		/// <summary>Reads what WriteXml wrote, inside the element the reader is on, and that element's end.</summary>
		internal void ReadXml(XmlReader reader)
		{
			object[] values = new object[_fields.Count];
			List<KeyValuePair<string, IEntity2>> relatedEntities = new List<KeyValuePair<string, IEntity2>>();
			bool isEmpty = reader.IsEmptyElement;
			reader.ReadStartElement();
			if(!isEmpty)
			{
				while(reader.MoveToContent() == XmlNodeType.Element)
				{
					IEntityField2 field = _fields[reader.LocalName];
					if(field != null)
					{
						values[field.FieldIndex] = reader.ReadElementContentAsString();
						continue;
					}
					string propertyName = reader.LocalName;
					foreach(IEntity2 entity in EntityCollectionBase2.ReadEntities(reader))
					{
						relatedEntities.Add(new KeyValuePair<string, IEntity2>(propertyName, entity));
					}
				}
				reader.ReadEndElement();
			}
			SetStoredValues(values);
			foreach(KeyValuePair<string, IEntity2> relatedEntity in relatedEntities)
			{
				SetRelatedEntityProperty(relatedEntity.Key, relatedEntity.Value);
			}
		}

		public abstract void SetRelatedEntityProperty(string propertyName, IEntityCore entity);
		public abstract void SetRelatedEntity(IEntity2 relatedEntity, string fieldName);
		public abstract void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName);
		public abstract IEntityCollection2 GetDependingRelatedEntities();
		public abstract IEntityCollection2 GetDependentRelatedEntities();
		public abstract ArrayList GetMemberEntityCollections();
		public abstract bool CheckIfIsSubTypeOf(int typeOfEntity);
		protected abstract void FlagAllFieldsAsChanged();
		protected abstract IEntityFactory2 CreateEntityFactory();
		protected abstract void AddInternalsToContext();
		protected abstract bool LLBLGenProIsSubType { get; }
		protected abstract InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get; }
		public abstract int LLBLGenProEntityTypeValue { get; }
	}
}
