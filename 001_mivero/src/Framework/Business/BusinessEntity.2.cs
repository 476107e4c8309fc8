/*
 * Declares a contract for reading and writing values by property name, plus the lifecycle states
 * of an entity. Only the four main states carry XML names; every other member is an alias that
 * reuses one of their values.
 */
using System.Xml.Serialization;
namespace MiveRo.Framework.Business
{
    public interface IPropertiesContainer
    {
        bool SetPropertyValue(string sPropertyName, object oValue);
        object GetPropertyValue(string sPropertyName);
        string[] GetPropertiesNames();
        object this[string sKey]
        {
            get;
            set;
        }
    }

    public enum EntityState
    {
        [XmlEnum("Unchanged")]
        Unchanged,
        [XmlEnum("Modified")]
        Modified,
        [XmlEnum("Created")]
        Created,
        [XmlEnum("Deleted")]
        Deleted,
        // Other spellings used by the callers: aliases, left out of the XML mapping.
        [XmlIgnore] New = Created,
        /// <summary>
        /// Aliases share the underlying value, so a state assigned as Inserted compares equal to
        /// Created.
        /// </summary>
        [XmlIgnore] Inserted = Created,
        [XmlIgnore] Added = Created,
        [XmlIgnore] ToInsert = Created,
        [XmlIgnore] CreateIfExists = Created,
        [XmlIgnore] Modify = Modified,
        [XmlIgnore] Changed = Modified,
    }
}
