using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace MiveRo.Framework.Business
{
    /// <summary>
    /// Dictionary that the XmlSerializer can write and read. Each entry becomes
    /// &lt;item&gt;&lt;key&gt;…&lt;/key&gt;&lt;value&gt;…&lt;/value&gt;&lt;/item&gt;; when the value's
    /// runtime type differs from TValue (e.g. TValue is object) the value element records the
    /// assembly-qualified type name in its "type" attribute, so the value is read back with its own
    /// type. A null value is written as an empty value element.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members
        /// <summary>
        /// Writes one item element per entry, in enumeration order.
        /// </summary>
        public void WriteXml(XmlWriter oWriter)
        {
            XmlSerializerNamespaces oNamespaces = new XmlSerializerNamespaces();
            oNamespaces.Add("", "");
            XmlSerializer oKeySerializer = new XmlSerializer(typeof(TKey));

            foreach (KeyValuePair<TKey, TValue> oPair in this)
            {
                oWriter.WriteStartElement("item");

                oWriter.WriteStartElement("key");
                oKeySerializer.Serialize(oWriter, oPair.Key, oNamespaces);
                oWriter.WriteEndElement();

                oWriter.WriteStartElement("value");
                object oValue = oPair.Value;
                if (oValue != null)
                {
                    Type oValueType = oValue.GetType();
                    if (oValueType != typeof(TValue))
                        oWriter.WriteAttributeString("type", oValueType.AssemblyQualifiedName);
                    new XmlSerializer(oValueType).Serialize(oWriter, oValue, oNamespaces);
                }
                oWriter.WriteEndElement();

                oWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads the item elements written by WriteXml and adds them to the dictionary.
        /// </summary>
        public void ReadXml(XmlReader oReader)
        {
            bool bWasEmpty = oReader.IsEmptyElement;
            oReader.Read();
            if (bWasEmpty)
                return;

            XmlSerializer oKeySerializer = new XmlSerializer(typeof(TKey));

            oReader.MoveToContent();
            while (oReader.NodeType == XmlNodeType.Element)
            {
                oReader.ReadStartElement("item");

                oReader.ReadStartElement("key");
                TKey oKey = (TKey)oKeySerializer.Deserialize(oReader);
                oReader.ReadEndElement();

                TValue oValue = default(TValue);
                oReader.MoveToContent();
                string sValueType = oReader.GetAttribute("type");
                if (oReader.IsEmptyElement)
                {
                    oReader.Read();
                }
                else
                {
                    oReader.ReadStartElement("value");
                    Type oValueType = String.IsNullOrEmpty(sValueType) ? typeof(TValue) : Type.GetType(sValueType, true);
                    oValue = (TValue)new XmlSerializer(oValueType).Deserialize(oReader);
                    oReader.ReadEndElement();
                }

                oReader.ReadEndElement();
                this[oKey] = oValue;
                oReader.MoveToContent();
            }

            oReader.ReadEndElement();
        }

        /// <summary>
        /// No schema is provided.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }
        #endregion
    }
}
