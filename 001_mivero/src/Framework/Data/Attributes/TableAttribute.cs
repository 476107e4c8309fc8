/*
 * Marks a class with the database table it maps to: a table name, a schema and a sorting string,
 * all optional and unchecked.
 */
using System;

namespace MiveRo.Framework.Data.Attributes
{
    /// <summary>
    /// Only one is allowed per class and it is not inherited, so a derived class needs its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
    AllowMultiple = false,
    Inherited = false)]
    public class TableAttribute : Attribute
    {
        private string m_sName;
        public string Name
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        private string m_sSchema;
        public string Schema
        {
            get { return m_sSchema; }
            set { m_sSchema = value; }
        }

        private string m_sSorting;
        public string Sorting
        {
            get { return m_sSorting; }
            set { m_sSorting = value; }
        }
    }
}
