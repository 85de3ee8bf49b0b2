///////////////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.5
// Code is generated on: 1/25/2012 9:47:24 AM
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
///////////////////////////////////////////////////////////////////////
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using SD.LLBLGen.Pro.ORMSupportClasses;

using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.HelperClasses;

namespace MelneRel.Elvolix.DAL.HelperClasses
{
	/// <summary>Collection class. Cannot be used stand alone.</summary>
	[Serializable]
	[XmlSchemaProvider("GetEntityCollectionSchema")]
	public class EntityCollection : EntityCollectionBase2, System.Xml.Serialization.IXmlSerializable
	{
		/// <summary>ctor</summary>
		public EntityCollection()
		{
		}

		/// <summary>CTor
		/// <param name="entityFactoryToUse"></param>
		/// </summary>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>CTor
		/// <param name="entityFactoryToUse"></param>
		/// <param name="validatorToUse"></param>
		/// </summary>
		public EntityCollection(IEntityFactory2 entityFactoryToUse, IValidator validatorToUse) : base(entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">serialization info</param>
		/// <param name="context">context</param>
		protected EntityCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}


		/// <summary>Calculates the properties which are available for data-binding for this list based on the accessors passed. If accessors indicate lookup or artifical field, these are skipped.</summary>
		public override System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// With no accessors the binding asks for the collection's own item type, so the base
			// class resolves the properties from its entity factory.
			if(listAccessors == null || listAccessors.Length == 0)
			{
				return base.GetItemProperties(listAccessors);
			}
			// Only the last accessor matters: it names the nested collection property whose
			// element type the grid is drilling into.
			TypeContainedAttribute typeContainedAttribute = (TypeContainedAttribute)listAccessors[listAccessors.Length-1].Attributes[typeof(TypeContainedAttribute)];
			// A property without a TypeContainedAttribute is not a collection of entities, so it
			// exposes no bindable columns rather than throwing.
			if(typeContainedAttribute == null)
			{
				return new PropertyDescriptorCollection(new PropertyDescriptor[] {});
			}
			// A throwaway instance is built only to read its property descriptors; the contained
			// type needs a public parameterless constructor or this throws.
			IEntity2 instanceToUse = (IEntity2)Activator.CreateInstance(typeContainedAttribute.TypeContainedInCollection);
			// Site is set only when the collection is hosted by a designer, which switches to the
			// overload taking the extra flag.
			if(base.Site == null)
			{
				return this.GetPropertyDescriptors(instanceToUse, typeContainedAttribute.TypeContainedInCollection);
			}
			else
			{
				return this.GetPropertyDescriptors(instanceToUse, typeContainedAttribute.TypeContainedInCollection, true);
			}
		}

		#region IXmlSerializable Members
		/// <summary>
		/// Gets the Xml Schema describing this collection as an Xml Serializable object
		/// </summary>
		/// <param name="schemaSet">Schema set to add dependent schemas (e.g. EntityList/EntityType definitions)</param>
		/// <returns>XmlQualifiedName containing the name of the type/element section in the total schema of schemaSet</returns>
		public static XmlQualifiedName GetEntityCollectionSchema(XmlSchemaSet schemaSet)
		{
			// This namespace must match the targetNamespace and xmlns in the schema text below and
			// the name returned at the end, or schema lookups fail.
			string schemaNamespace = "http://MelneRel.Elvolix.DAL/xml/serialization";
			// first create a schema without the entities list
			XmlSchema localSchema = XmlSchema.Read(new StringReader(
				string.Format(@"<xs:schema id='EntityCollectionSchema' targetNamespace='{0}' elementFormDefault='qualified' xmlns='{0}' xmlns:mstns='{0}' xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:complexType name='EntityCollection'></xs:complexType></xs:schema>", schemaNamespace)),
				(ValidationEventHandler)null);
			// The resolver lets the set resolve any external schema references when it is
			// compiled.
			schemaSet.XmlResolver = new XmlUrlResolver();
			schemaSet.Add(localSchema);
			// The returned name must equal the complexType name declared in the schema string.
			return new XmlQualifiedName("EntityCollection", schemaNamespace);
		}

		/// <summary>
		/// Method which returns null as an XmlSchema is returned by GetSchema(XmlSchemaSet)
		/// </summary>
		/// <remarks>The return value will be disregarded in any case. Please use GetSchema(XmlSchemaSet schemaSet) instead</remarks>
		/// <returns>null</returns>
		XmlSchema IXmlSerializable.GetSchema()
		{
			// Not returning a schema as it's not applicable with IXmlSerializable, and will be disregarded anyway.
			return null;
		}

		/// <summary>
		/// Method which returns a EntityCollection instance described by the serialized data contained in reader
		/// </summary>
		/// <param name="reader">XmlReader containing the XML description of the instance to materialize</param>
		void IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
		{
			// Deserialization is left entirely to the base class, which recreates entities through
			// the collection's factory.
			base.ReadXml(reader);
		}

		/// <summary>
		/// Method which describes this instance to the XmlWriter passed in as an Xml Serializable object
		/// </summary>
		/// <param name="writer">XmlWriter which has to be used to serialize this object to XML</param>
		void IXmlSerializable.WriteXml(System.Xml.XmlWriter writer)
		{
			// The base writer produces a whole XML string, which is then streamed into the
			// caller's writer so the output nests inside the element the serializer already
			// opened.
			string serializationInfo = String.Empty;
			// serialize the elements to a string
			base.WriteXml(XmlFormatAspect.Compact | XmlFormatAspect.DatesInXmlDataType | XmlFormatAspect.MLTextInCDataBlocks, out serializationInfo);
			// create an XmlReader which reads this string, so we can copy it into the writer.
			XmlReader serializationInfo2 = XmlReader.Create(new StringReader(serializationInfo));
			// copy elements in serializationInfo2 with attributes to writer.
			writer.WriteNode(serializationInfo2, true);
		}
		#endregion
	}
}
