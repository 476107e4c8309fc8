using System.Data.Common;
using System.Data.OleDb;
using System.ComponentModel;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Reflection;
using MiveRo.Framework.Data.Code;

namespace MiveRo.Framework.Data.Handlers
{
	/// <summary>
	/// Data Handler di entità dati relativo a un database di tipo OleDb.
	/// </summary>
	/// <remarks>
	/// La connessione e i comandi del data handler sono oggetti del provider OleDb.
	/// </remarks>
	[ToolboxItem(false)]
	public class OleDbDataEntityHandler : DataEntityHandler
	{
		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Discards the specified disposing. 
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		/// <remarks>Clean up any resources being used.</remarks>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here. The base Dispose runs afterwards
			// whether disposing is true or false.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_oConnection = new System.Data.OleDb.OleDbConnection();
			this.m_oCmdSelectItems = new System.Data.OleDb.OleDbCommand();
			this.m_oCmdSelect = new System.Data.OleDb.OleDbCommand();
			this.m_oCmdUpdate = new System.Data.OleDb.OleDbCommand();
			this.m_oCmdInsert = new System.Data.OleDb.OleDbCommand();
			this.m_oCmdDelete = new System.Data.OleDb.OleDbCommand();
		}
		#endregion

		#endregion Component Designer generated code

		#region Campi protetti
		/// <summary>
		/// Connessione per il database OleDb.
		/// </summary>
		protected OleDbConnection m_oConnection;
		/// <summary>
		/// Comando SELECT per l'enumerazione.
		/// </summary>
		protected OleDbCommand m_oCmdSelectItems;
		/// <summary>
		/// Comando SELECT per caricamento.
		/// </summary>
		protected OleDbCommand m_oCmdSelect;
		/// <summary>
		/// Comando UPDATE per salvataggio.
		/// </summary>
		protected OleDbCommand m_oCmdUpdate;
		/// <summary>
		/// Comando INSERT per salvataggio.
		/// </summary>
		protected OleDbCommand m_oCmdInsert;
		/// <summary>
		/// Comando DELETE per salvataggio.
		/// </summary>
		protected OleDbCommand m_oCmdDelete;
		#endregion

		#region Costruttori
		/// <summary>
		/// Inizializza una nuova istanza di <see cref="OleDbDataEntityHandler"/>.
		/// </summary>
		public OleDbDataEntityHandler()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// InitializeComponent must run first, because this step copies the field references
			// into the base fields; running it before creation would store nulls.
			InitializeInterfaces();
			// Runs after InitializeInterfaces, so the base command fields already refer to the
			// OleDb instances when it executes.
			InitializeCommands();
			InitializeInnerHandlers();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OleDbDataEntityHandler" /> class.
		/// </summary>
		/// <param name="container">Container dei componenenti gestiti.</param>
		/// <remarks>
		/// Supporto per la progettazione grafica delle applicazioni in Visual Studio.NET.
		/// </remarks>
		public OleDbDataEntityHandler(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// Same order as the parameterless constructor. The handler joins the container before
			// its own components exist.
			InitializeComponent();
			InitializeInterfaces();
			InitializeCommands();
			InitializeInnerHandlers();
		}
		#endregion

		#region Metodi sovrascritti
		/// <summary>
		/// Esegue l'inizializzazione delle interfacce del Data Handler.
		/// </summary>
		/// <remarks>
		/// Questo metodo serve per associare i comandi creati come campi protetti all'interfaccia
		/// dell'handler.
		/// </remarks>
		private void InitializeInterfaces()
		{
			// Inizializzazione dei data handler di comando
			m_oDbCmdSelectItems = m_oCmdSelectItems;
			// The base fields hold the same instances as the typed fields. If one typed field is
			// later replaced, its base field keeps the old object until this method runs again.
			m_oDbConnection = m_oConnection;
			m_oDbCmdUpdate = m_oCmdUpdate;
			m_oDbCmdDelete = m_oCmdDelete;
			m_oDbCmdInsert = m_oCmdInsert;
			m_oDbCmdSelect = m_oCmdSelect;
		}

		/// <summary>
		/// Crea un nuovo comando per database di tipo OleDb.
		/// </summary>
		/// <returns>
		/// Un comando per database di tipo OleDb.
		/// </returns>
		/// <remarks>
		/// Questa funzione serve per creare un oggetto di tipo DbCommand generico, utilizzato
		/// internamente per operazioni "batch" sul database.
		/// </remarks>
		public override DbCommand NewCommand()
		{
			// Each call creates a fresh command with no connection, so the caller must assign
			// m_oConnection or another connection before executing it.
			return new OleDbCommand();
		}
		#endregion
	}
}
