using System;
using System.Collections.Generic;
using MiveRo.Framework.Business;
using System.Windows.Forms;
using System.IO;
using System.Media;

namespace WorkTrackerLite
{
	/// <summary>
	/// Specifica per aggiornamenti e modifiche in aggiornamenti immediati
	/// </summary>
	public class UpdateScript
	{
		#region properties ****************************************************

		/// <summary>
		/// Versione alla quale aggiornare il software
		/// </summary>
		public string Version
		{
			set 
			{
				m_sVersion = value;
			}
			get 
			{
				return m_sVersion;
			}
		}

		/// <summary>
		/// Torna la lista degli script(percorsi relativi) per l'aggiornamento
		/// </summary>
		public List<string> StatementFiles
		{
			get { return m_sStatementFiles;}
			set { m_sStatementFiles = value;}
		}

		#endregion  properties ************************************************
	
		#region fields ********************************************************
		
		private string m_sVersion;
		/// <summary>
		/// Starts empty rather than null, so scripts can be added straight away. The setter still
		/// accepts null.
		/// </summary>
		private List<string> m_sStatementFiles = new List<string>();
	
		#endregion fields *****************************************************
	}

	

	/// <summary>
	/// Configurazione aggiornamenti e modifiche
	/// </summary>
	public class UpdateConfig
	{
		#region properties ****************************************************
		
		/// <summary>
		/// torna le versioni e gli script di relativi
		/// </summary>
		public SerializableDictionary<string, UpdateScript> Scripts
		{
			get { return m_oScripts;}
			set { m_oScripts = value;}
		}

		/// <summary>
		/// Directory di backup
		/// </summary>
		public string BackupDirectory
		{
			set 
			{
				m_sBackupDirectory = value;
			}
			get 
			{
				return m_sBackupDirectory;
			}
		}

		#endregion  properties ************************************************

		#region fields ********************************************************

		/// <summary>
		/// Evaluated when each instance is built. Application.CommonAppDataPath also creates that
		/// folder if it is missing, so constructing a config touches the disk.
		/// </summary>
		private string m_sBackupDirectory = Application.CommonAppDataPath;
		/// <summary>
		/// Starts empty, so a config with no versions enumerates as empty instead of throwing.
		/// </summary>
		private SerializableDictionary<string, UpdateScript> m_oScripts = new SerializableDictionary<string, UpdateScript>();

		#endregion fields *****************************************************
	}

}
