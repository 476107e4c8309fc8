using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;

namespace MiveRo.Framework.Data
{
	/// <summary>
	/// Elenca i server SQL Server visibili in rete.
	/// </summary>
	public class SQLInfoEnumerator
	{
		/// <summary>
		/// Ritorna i nomi dei server trovati (SERVER o SERVER\ISTANZA); un array vuoto se non ne
		/// trova o se l'enumerazione non è disponibile sulla piattaforma.
		/// </summary>
		public string[] EnumerateSQLServers()
		{
			List<string> lsServers = new List<string>();
			try
			{
				DataTable oSources = SqlDataSourceEnumerator.Instance.GetDataSources();
				foreach (DataRow oRow in oSources.Rows)
				{
					string sServer = oRow["ServerName"] as string;
					string sInstance = oRow["InstanceName"] as string;
					if (string.IsNullOrEmpty(sServer))
						continue;
					lsServers.Add(string.IsNullOrEmpty(sInstance) ? sServer : sServer + @"\" + sInstance);
				}
			}
			catch (Exception)
			{
				// enumerazione non disponibile (es. Mono): nessun server
			}
			return lsServers.ToArray();
		}
	}
}
