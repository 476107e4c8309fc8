// Stand-in for SQL Server Compact's SqlCeParameterCollection (SQL Server Compact is Windows-only).
// A plain list of SqlCeParameter, looked up by name without regard to case.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> m_oItems = new List<SqlCeParameter>();

        public SqlCeParameter Add(string parameterName, SqlDbType dbType)
        {
            return Add(parameterName, dbType, 0);
        }

        public SqlCeParameter Add(string parameterName, SqlDbType dbType, int size)
        {
            SqlCeParameter oParameter = new SqlCeParameter(parameterName, dbType, size);
            m_oItems.Add(oParameter);
            return oParameter;
        }

        public override int Add(object value)
        {
            // A null value is added to the list here, while the ADO.NET parameter collections
            // throw ArgumentNullException for it.
            m_oItems.Add((SqlCeParameter)value);
            return m_oItems.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object oValue in values)
            {
                Add(oValue);
            }
        }

        public override int Count => m_oItems.Count;

        public override object SyncRoot => ((ICollection)m_oItems).SyncRoot;

        public override void Clear()
        {
            m_oItems.Clear();
        }

        public override bool Contains(object value)
        {
            return m_oItems.Contains(value as SqlCeParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)m_oItems).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return m_oItems.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return m_oItems.IndexOf(value as SqlCeParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return m_oItems.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            m_oItems.Insert(index, (SqlCeParameter)value);
        }

        public override void Remove(object value)
        {
            // A parameter that is not in the list is ignored silently here, while the ADO.NET
            // parameter collections throw ArgumentException for it.
            m_oItems.Remove(value as SqlCeParameter);
        }

        public override void RemoveAt(int index)
        {
            m_oItems.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            RemoveAt(IndexOfExisting(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return m_oItems[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return m_oItems[IndexOfExisting(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            m_oItems[index] = (SqlCeParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            m_oItems[IndexOfExisting(parameterName)] = (SqlCeParameter)value;
        }

        private int IndexOfExisting(string parameterName)
        {
            int iIndex = IndexOf(parameterName);
            if (iIndex < 0)
            {
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            }
            return iIndex;
        }
    }
}
