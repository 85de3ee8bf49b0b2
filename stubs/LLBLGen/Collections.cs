// Stand-in for the LLBLGen Pro 2.5 runtime (SD.LLBLGen.Pro.ORMSupportClasses): the entity
// collection, with XML and binary serialization and data binding.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>A collection of entities.</summary>
	public interface IEntityCollection2 : IList<IEntity2>
	{
		IEntityFactory2 EntityFactoryToUse { get; }
	}

	/// <summary>How WriteXml formats its output.</summary>
	[Flags]
	public enum XmlFormatAspect
	{
		/// <summary>No indentation.</summary>
		Compact = 1,
		/// <summary>Dates in the XML date type (always the case here).</summary>
		DatesInXmlDataType = 2,
		/// <summary>Text with line breaks in CDATA blocks.</summary>
		MLTextInCDataBlocks = 4
	}

	/// <summary>Base class of the generated entity collection.</summary>
	[Serializable]
	public abstract class EntityCollectionBase2 : Collection<IEntity2>, IEntityCollection2, ITypedList, ISerializable, IDeserializationCallback
	{
		private IEntityFactory2 _entityFactoryToUse;
		private IValidator _validatorToUse;
		private IEntity2 _containingEntity;
		private string _containingEntityFieldName;
		[NonSerialized]
		private IEntity2[] _deserializedItems;

		protected EntityCollectionBase2()
		{
		}

		protected EntityCollectionBase2(IEntityFactory2 entityFactoryToUse) : this(entityFactoryToUse, null)
		{
		}

		protected EntityCollectionBase2(IEntityFactory2 entityFactoryToUse, IValidator validatorToUse)
		{
			_entityFactoryToUse = entityFactoryToUse;
			_validatorToUse = validatorToUse;
		}

		protected EntityCollectionBase2(SerializationInfo info, StreamingContext context)
		{
			_entityFactoryToUse = (IEntityFactory2)info.GetValue("_entityFactoryToUse", typeof(IEntityFactory2));
			_validatorToUse = (IValidator)info.GetValue("_validatorToUse", typeof(IValidator));
			_containingEntity = (IEntity2)info.GetValue("_containingEntity", typeof(IEntity2));
			_containingEntityFieldName = info.GetString("_containingEntityFieldName");
			_deserializedItems = (IEntity2[])info.GetValue("_items", typeof(IEntity2[]));
		}

		public IEntityFactory2 EntityFactoryToUse { get { return _entityFactoryToUse; } }

		/// <summary>The designer site, when the collection is hosted by one.</summary>
		[field: NonSerialized]
		public ISite Site { get; set; }

		[field: NonSerialized]
		public object ActiveContext { get; set; }

		/// <summary>Sets the entity that holds this collection, and the name of the field through which its items refer to it.</summary>
		public void SetContainingEntityInfo(IEntity2 containingEntity, string fieldName)
		{
			_containingEntity = containingEntity;
			_containingEntityFieldName = fieldName;
		}

		/// <summary>Creates an entity through the factory, with the collection's validator if it has one.</summary>
		internal IEntity2 CreateEntity()
		{
			IEntity2 entity = _entityFactoryToUse.Create();
			if(_validatorToUse != null)
			{
				((EntityBase2)entity).Validator = _validatorToUse;
			}
			return entity;
		}

		protected override void InsertItem(int index, IEntity2 item)
		{
			base.InsertItem(index, item);
			if(_containingEntity != null)
			{
				item.SetRelatedEntity(_containingEntity, _containingEntityFieldName);
			}
		}

		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			if(_entityFactoryToUse == null)
			{
				return new PropertyDescriptorCollection(new PropertyDescriptor[] {});
			}
			IEntity2 instance = _entityFactoryToUse.Create();
			return GetPropertyDescriptors(instance, instance.GetType());
		}

		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return GetType().Name;
		}

		/// <summary>The browsable properties of the entity.</summary>
		protected PropertyDescriptorCollection GetPropertyDescriptors(IEntity2 instance, Type typeOfEntity)
		{
			return GetPropertyDescriptors(instance, typeOfEntity, false);
		}

		/// <summary>The browsable properties of the entity; a designer gets those of the type, else those of the instance.</summary>
		protected PropertyDescriptorCollection GetPropertyDescriptors(IEntity2 instance, Type typeOfEntity, bool forDesigner)
		{
			Attribute[] browsable = new Attribute[] { BrowsableAttribute.Yes };
			return forDesigner ? TypeDescriptor.GetProperties(typeOfEntity, browsable) : TypeDescriptor.GetProperties(instance, browsable);
		}

		/// <summary>Writes the entities, with their field values and member collections, as XML.</summary>
		protected void WriteXml(XmlFormatAspect aspects, out string xml)
		{
			StringBuilder builder = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			settings.Indent = (aspects & XmlFormatAspect.Compact) == 0;
			using(XmlWriter writer = XmlWriter.Create(builder, settings))
			{
				writer.WriteStartElement("EntityCollection");
				if(_entityFactoryToUse != null)
				{
					writer.WriteAttributeString("Factory", _entityFactoryToUse.GetType().AssemblyQualifiedName);
				}
				WriteEntities(writer, aspects);
				writer.WriteEndElement();
			}
			xml = builder.ToString();
		}

		/// <summary>Writes each entity as an element named after the entity, with its type and its XML.</summary>
		internal void WriteEntities(XmlWriter writer, XmlFormatAspect aspects)
		{
			foreach(IEntity2 entity in this)
			{
				writer.WriteStartElement(entity.LLBLGenProEntityName);
				writer.WriteAttributeString("Type", entity.GetType().AssemblyQualifiedName);
				((EntityBase2)entity).WriteXml(writer, aspects);
				writer.WriteEndElement();
			}
		}

		/// <summary>Reads the entities written by WriteXml, inside the element the reader is on.</summary>
		protected void ReadXml(XmlReader reader)
		{
			bool isEmpty = reader.IsEmptyElement;
			reader.ReadStartElement();
			if(isEmpty)
			{
				return;
			}
			reader.MoveToContent();
			string factoryTypeName = reader.GetAttribute("Factory");
			if(factoryTypeName != null)
			{
				_entityFactoryToUse = (IEntityFactory2)Activator.CreateInstance(Type.GetType(factoryTypeName, true));
			}
			foreach(IEntity2 entity in ReadEntities(reader))
			{
				Add(entity);
			}
			reader.MoveToContent();
			reader.ReadEndElement();
		}

		/// <summary>Reads the entities written by WriteEntities, inside the element the reader is on, and that element's end.</summary>
		internal static List<IEntity2> ReadEntities(XmlReader reader)
		{
			List<IEntity2> entities = new List<IEntity2>();
			bool isEmpty = reader.IsEmptyElement;
			reader.ReadStartElement();
			if(!isEmpty)
			{
				while(reader.MoveToContent() == XmlNodeType.Element)
				{
					EntityBase2 entity = (EntityBase2)Activator.CreateInstance(Type.GetType(reader.GetAttribute("Type"), true));
					entity.ReadXml(reader);
					entities.Add(entity);
				}
				reader.ReadEndElement();
			}
			return entities;
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_entityFactoryToUse", _entityFactoryToUse);
			info.AddValue("_validatorToUse", _validatorToUse);
			info.AddValue("_containingEntity", _containingEntity);
			info.AddValue("_containingEntityFieldName", _containingEntityFieldName);
			IEntity2[] items = new IEntity2[Count];
			CopyTo(items, 0);
			info.AddValue("_items", items);
		}

		/// <summary>Takes the deserialized entities in once the whole graph is read.</summary>
		public void OnDeserialization(object sender)
		{
			if(_deserializedItems != null)
			{
				foreach(IEntity2 entity in _deserializedItems)
				{
					Items.Add(entity);
				}
				_deserializedItems = null;
			}
		}
	}
}
