using System;
using System.Collections.Generic;
using System.Text;
using MiveRo.Framework.Business;
using System.Data.Common;
using MiveRo.Framework.Data.Reflection;

namespace MiveRo.Framework.Data
{
	/// <summary>
	/// A simple identity map based on weak references
	/// </summary>
	public class WeakIdentityMap<T> : IIdentityMap<T>
		where T : BusinessEntity
	{
		/// <summary>
		/// Inner dictionary
		/// </summary>
		private Dictionary<string, WeakReference> m_oInstances = new Dictionary<string, WeakReference>();

		/// <summary>
		/// Generates a key from multiple keys values
		/// </summary>
		protected virtual string GenerateKey(object[] aKeys)
		{
			// Each value is followed by "|", so keys (1, 2) give "1|2|". A null value appends
			// nothing, so (null) gives "|". Values whose text contains "|" can collide with other
			// keys.
			if (aKeys == null)
				throw new ArgumentNullException("Keys");

			StringBuilder oContainer = new StringBuilder();
			for (int i = 0; i < aKeys.Length; i++)
			{
				oContainer.Append(aKeys[i]);
				oContainer.Append("|");				
			}

			return oContainer.ToString();
		}

		/// <summary>
		/// Retrive an instance by its keys
		/// </summary>
		public T GetInstance(params object[] aKeys)
		{
			// With no keys the result is a fresh instance that is never tracked.
			if (aKeys.Length == 0)
				return Activator.CreateInstance<T>();

			T oInstance = default(T);
	
			string sKey = GenerateKey(aKeys);
			if (m_oInstances.ContainsKey(sKey))
				oInstance = m_oInstances[sKey].Target as T; 

			// A new instance is created both when the key is unknown and when the earlier instance
			// has been collected; the dead entry is overwritten.
			if (oInstance == null)
			{
				oInstance = Activator.CreateInstance<T>();
				m_oInstances[sKey] = new WeakReference(oInstance);
			}

			return oInstance;
		}

		/// <summary>
		/// Retrive an instance by the primary key values read from a data reader
		/// </summary>
		public T GetInstance(DbDataReader oReader)
		{
			string[] aPrimaryKeys = ReflectionHelper.GetPrimaryKeyColumns(typeof(T));
            object[] aPrimaryKeyValues = new object[aPrimaryKeys.Length];

			for (int i = 0; i < aPrimaryKeys.Length; i++)
			{
				// GetOrdinal throws if the reader lacks a primary-key column of T.
				int iOriginalColumnIndex = oReader.GetOrdinal(aPrimaryKeys[i]);
				aPrimaryKeyValues[i] = oReader.GetValue(iOriginalColumnIndex);
			}
			return GetInstance(aPrimaryKeyValues);
		}
		
		/// <summary>
		/// Register an instance by its primary keys
		/// </summary>
		public void RegisterInstance(T oEntity)
		{
			string[] aPrimaryKeys = ReflectionHelper.GetPrimaryKeyColumns(typeof(T));
			object[] aPrimaryKeyValues = new object[aPrimaryKeys.Length];

			for (int i = 0; i < aPrimaryKeyValues.Length; i++)
			{
				aPrimaryKeyValues[i] = ReflectionHelper.GetValueOfColumn(oEntity, aPrimaryKeys[i]);
			}


			string sKey = GenerateKey(aPrimaryKeyValues);
			// Even an entry whose target has already been collected counts as existing, so
			// registering again under that key throws.
			if (m_oInstances.ContainsKey(sKey))
				throw new InvalidOperationException("An entity with the same key already exists");

			m_oInstances[sKey] = new WeakReference(oEntity);
		}	

	}
}
