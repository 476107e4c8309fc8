using System.Data.SqlClient;

namespace MiveRo.Framework.Data.Metadata
{
	/// <summary>
	/// Un server di database raggiungibile, con la stringa di connessione costruita per esso.
	/// </summary>
	public class DatabaseServer
	{
		#region Variabili membro

		private string m_sServerName = "";
		private string m_sConnectionString = "";

		#endregion

		#region Properties

		/// <summary>
		/// Nome del server (es. MACCHINA\ISTANZA).
		/// </summary>
		public string ServerName
		{
			get { return m_sServerName; }
			set { m_sServerName = value; }
		}

		/// <summary>
		/// Ultima stringa di connessione costruita o impostata.
		/// </summary>
		public string ConnectionString
		{
			get { return m_sConnectionString; }
			set { m_sConnectionString = value; }
		}

		#endregion

		#region Metodi

		/// <summary>
		/// Costruisce (e imposta in <see cref="ConnectionString"/>) la stringa di connessione al server
		/// con autenticazione integrata, senza database.
		/// </summary>
		public string BuildConnectionString()
		{
			return BuildConnectionString("");
		}

		/// <summary>
		/// Costruisce (e imposta in <see cref="ConnectionString"/>) la stringa di connessione al database
		/// indicato con autenticazione integrata; un nome vuoto non indica alcun database.
		/// </summary>
		public string BuildConnectionString(string sDatabaseName)
		{
			return BuildConnectionString(sDatabaseName, null, null);
		}

		/// <summary>
		/// Costruisce (e imposta in <see cref="ConnectionString"/>) la stringa di connessione al database
		/// indicato con l'utente indicato; senza utente usa l'autenticazione integrata.
		/// </summary>
		public virtual string BuildConnectionString(string sDatabaseName, string sUser, string sPassword)
		{
			SqlConnectionStringBuilder oBuilder = new SqlConnectionStringBuilder();
			oBuilder.DataSource = m_sServerName;
			if (!string.IsNullOrEmpty(sDatabaseName))
			{
				oBuilder.InitialCatalog = sDatabaseName;
			}
			if (string.IsNullOrEmpty(sUser))
			{
				oBuilder.IntegratedSecurity = true;
			}
			else
			{
				oBuilder.UserID = sUser;
				oBuilder.Password = sPassword;
			}
			m_sConnectionString = oBuilder.ConnectionString;
			return m_sConnectionString;
		}

		/// <summary>
		/// Il nome del server, come appare negli elenchi dei server trovati.
		/// </summary>
		public override string ToString()
		{
			return m_sServerName;
		}

		#endregion
	}
}
