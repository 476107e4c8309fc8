using System.Text;

namespace MiveRo.Framework.Data.Metadata
{
	/// <summary>
	/// Istanza di SQL Server (trovata nel registro o in rete, oppure da installare).
	/// </summary>
	public class SQLServerDatabase : DatabaseServer
	{
		#region Variabili membro

		private string m_sInstanceName;
		private string m_sEdition;
		private string m_sVersion;
		private bool m_bUseSQLSecurityMode;

		#endregion

		#region Properties

		/// <summary>
		/// Nome dell'istanza (MSSQLSERVER per l'istanza predefinita).
		/// </summary>
		public string InstanceName
		{
			get { return m_sInstanceName; }
			set { m_sInstanceName = value; }
		}

		/// <summary>
		/// Edizione dell'istanza.
		/// </summary>
		public string Edition
		{
			get { return m_sEdition; }
			set { m_sEdition = value; }
		}

		/// <summary>
		/// Versione dell'istanza.
		/// </summary>
		public string Version
		{
			get { return m_sVersion; }
			set { m_sVersion = value; }
		}

		/// <summary>
		/// True per installare l'istanza in modalità di autenticazione mista (SQL e Windows).
		/// </summary>
		public bool UseSQLSecurityMode
		{
			get { return m_bUseSQLSecurityMode; }
			set { m_bUseSQLSecurityMode = value; }
		}

		#endregion

		#region Metodi

		/// <summary>
		/// Argomenti per l'installer di SQL Server Express: istanza (SQLEXPRESS se non indicata) e
		/// modalità di sicurezza.
		/// </summary>
		public string BuildCommandLine()
		{
			StringBuilder sbCommandLine = new StringBuilder();
			sbCommandLine.AppendFormat("INSTANCENAME={0}", string.IsNullOrEmpty(m_sInstanceName) ? "SQLEXPRESS" : m_sInstanceName);
			if (m_bUseSQLSecurityMode)
			{
				sbCommandLine.Append(" SECURITYMODE=SQL");
			}
			return sbCommandLine.ToString();
		}

		#endregion
	}
}
