/*
 * Wraps one BusinessEntity and a ListState string so that both round-trip through XmlSerializer
 * via IXmlSerializable. WriteXml emits three parts in order: a ContainedTypeSerializableBag
 * element holding the entity's assembly-qualified type name, the ListState element, and then the
 * entity itself, written by a serializer fetched from BusinessEntityCollection.GetSerializer under
 * that name. ReadXml reads the same order, taking the type name first because that name selects
 * the serializer for the entity content that follows. GetSchema describes only the two string
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace MiveRo.Framework.Business
{
    public class BusinessEntitySerializableBag : IXmlSerializable
    {
        /// <summary>
        /// Opaque text carried beside the entity; an empty ListState element reads back as null.
        /// </summary>
        private string m_sListState;

        [XmlIgnore]
        private BusinessEntity m_oBusinessEntity;

        public string ListState
        {
            get { return m_sListState; }
            set { m_sListState = value; }
        }
        public BusinessEntity BusinessEntity
        {
            get { return m_oBusinessEntity; }
            set { m_oBusinessEntity = value; }
        }

        #region IXmlSerializable Members
        public void WriteXml(XmlWriter oWriter)
        {
            string oBusinessAssemblyName = "NONE";
            XmlSerializer oSerializer = null;
            
            // The entity must be set before writing, because its runtime type name is both written
            // out and used to fetch the serializer.
            oBusinessAssemblyName = m_oBusinessEntity.GetType().AssemblyQualifiedName;
            oSerializer = BusinessEntityCollection.GetSerializer(oBusinessAssemblyName);

            oWriter.WriteStartElement("ContainedTypeSerializableBag");
            oWriter.WriteValue(oBusinessAssemblyName);
            oWriter.WriteEndElement();

            oWriter.WriteStartElement("ListState");
            oWriter.WriteValue(m_sListState);
            oWriter.WriteEndElement();

            // Keys are copied to a separate list first, so the loop below can assign into
            // ReadOnlyProperties without enumerating it at the same time.
            List<string> lsKeys = new List<string>();
            foreach (string sKey in m_oBusinessEntity.ReadOnlyProperties.Keys)
                lsKeys.Add(sKey);

            foreach (string sKey in lsKeys)
            {
                // DBNull values are replaced by null in the entity itself, so writing changes the
                // wrapped entity's property values.
                if(m_oBusinessEntity.ReadOnlyProperties[sKey] is System.DBNull)
                {
                    m_oBusinessEntity.ReadOnlyProperties[sKey] = null;
                }
            }

            // When no serializer is found for the type name, the bag is written with only its two
            // leading elements.
            if (oSerializer != null)
                oSerializer.Serialize(oWriter, m_oBusinessEntity);
        }

        public void ReadXml(XmlReader oReader)
        {
            string oBusinessAssemblyName = "NONE";
            XmlSerializer oSerializer = null;

            int iAttempts = 0;
            // Descends through any enclosing start elements until the reader sits on a
            // BusinessEntitySerializableBag element, so reading works whether the caller left the
            // reader on the bag or on an outer wrapper.
            while (oReader.IsStartElement())
            {
                if (oReader.LocalName == "BusinessEntitySerializableBag") break;
                iAttempts++;
                oReader.ReadStartElement();
            }

            oReader.ReadStartElement("BusinessEntitySerializableBag");

            oReader.ReadStartElement("ContainedTypeSerializableBag");
            oBusinessAssemblyName = oReader.ReadString();
            oReader.ReadEndElement();

            // MoveToContent skips whitespace so that IsEmptyElement describes the ListState
            // element itself; the flag must be captured before ReadStartElement moves past the
            // tag, because an empty element has no end tag to read.
            oReader.MoveToContent();
            bool bListStateEmpty = oReader.IsEmptyElement;
            oReader.ReadStartElement("ListState");
            if (bListStateEmpty)
                ListState = null;
            else
            {
                ListState = oReader.ReadContentAsString();
                oReader.ReadEndElement();
            }

            // A type name of "NONE" skips the serializer lookup and leaves m_oBusinessEntity
            // unchanged.
            if (oBusinessAssemblyName != "NONE")
                oSerializer = BusinessEntityCollection.GetSerializer(oBusinessAssemblyName);
            // The "as" cast yields null when the deserialized object is not a BusinessEntity.
            if (oSerializer != null)
                m_oBusinessEntity = oSerializer.Deserialize(oReader) as BusinessEntity;

            // Consumes the bag's end tag so the caller's reader continues after it.
            oReader.ReadEndElement();
        }

        /// <summary>
        /// Builds the schema in code: one root element whose sequence holds
        /// ContainedTypeSerializableBag and ListState, each an xsd:string required exactly once;
        /// the entity content is not described.
        /// </summary>
        public XmlSchema GetSchema()
        {
            string sNameSpace = "http://mivero.example/schemas/BusinessEntitySerializableBag";

            XmlSchema oXmlSchema = new XmlSchema();
            oXmlSchema.Namespaces.Add("xsd", "http://www.w3.org/2001/XMLSchema");
            oXmlSchema.Namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oXmlSchema.Namespaces.Add("tns", sNameSpace);

            oXmlSchema.Id = "BusinessEntitySerializableBag"; 
            oXmlSchema.TargetNamespace = sNameSpace;

            XmlSchemaElement oRoot = new XmlSchemaElement();
            oRoot.Name = "BusinessEntitySerializableBag";

            XmlSchemaComplexType oType = new XmlSchemaComplexType();
            XmlSchemaSequence oContent = new XmlSchemaSequence();

            XmlSchemaElement oContainedTypeElement = new XmlSchemaElement();
            oContainedTypeElement.Name = "ContainedTypeSerializableBag";
            oContainedTypeElement.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
            oContainedTypeElement.MinOccursString = "1";
            oContainedTypeElement.MaxOccursString = "1";
            oContent.Items.Add(oContainedTypeElement);

            XmlSchemaElement oListStateElement = new XmlSchemaElement();
            oListStateElement.Name = "ListState";
            oListStateElement.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
            oListStateElement.MinOccursString = "1";
            oListStateElement.MaxOccursString = "1";
            oContent.Items.Add(oListStateElement);

            oType.Particle = oContent;
            oRoot.SchemaType = oType;

            oXmlSchema.Items.Add(oRoot);

            return oXmlSchema;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Two bags are equal when their wrapped entities compare equal under
        /// BusinessEntity.Equals; any other object falls back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is BusinessEntitySerializableBag)
            {
                BusinessEntitySerializableBag oBag = (BusinessEntitySerializableBag)obj;
                return m_oBusinessEntity.Equals(oBag.BusinessEntity);
            }
            else return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
