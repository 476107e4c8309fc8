using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using MiveRo.Framework.Business;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Data.Interfaces;
using mivero.windows.forms.Activators;
using mivero.windows.forms.CommonForms;
using Properties = MiveRo.Framework.Windows.Properties;

namespace mivero.windows.forms
{
	/// <summary>Classe base per le form contenenti una lista di BusinessItem</summary>
	public class FormEntityList : FormChild
	{
		/// <summary>I controlli sviluppati dal progettista</summary>
		private IContainer components;

		#region Controlli

		/// <summary>Bottone "Seleziona tutti"</summary>
		protected Button m_btnSelectAll;
		/// <summary>Bottone "Chiudi"</summary>
		protected Button m_btnClose;
		/// <summary>Bottone "Modifica elemento"</summary>
		protected Button m_btnModifyItem;
		/// <summary>Bottone "Cancella elemento"</summary>
		protected Button m_btnDeleteItem;
		/// <summary>Bottone "Nuovo elemento"</summary>
		protected Button m_btnNewItem;
		/// <summary>ListView contenente gli elementi</summary>
		protected ListView m_lvItems;
		/// <summary>Label contenente il numero di elementi visualizzati</summary>
		private ToolStripStatusLabel m_tsslItemsCount;
		/// <summary>Barra di stato contenente il numero di elementi visualizzati</summary>
		public StatusStrip m_tsListStatus;
		/// <summary>Bottone "Annulla" per la gestione modale (visibile = false di default)</summary>
		protected Button m_btnCancel;
		/// <summary>Bottone "OK" per la gestione modale (visibile = false di default)</summary>
		protected Button m_btnOK;
		/// <summary>Bottone "Report" per aprire il report della lista visualizzata</summary>
		protected Button m_btnReport;
		/// <summary>Bottone "Aggiorna" per aggiornare la lista visualizzata</summary>
		protected Button m_btnRefresh;
		/// <summary>Bottone "Duplica"</summary>
		protected Button m_btnClone;

		#endregion

		#region Membri protetti

		/// <summary>IEntityHandler usato</summary>
		protected ISqlEntityHandler m_oEntityHandler;
		/// <summary>EntityValidator usato</summary>
		protected EntityValidator m_oEntityValidator;
		/// <summary>Tipo della form dei dettagli</summary>
		protected string m_sDetailsForm;

		/// <summary>Entity dopo che l'utente ha chiuso la form in modalità m_btnOK_Click</summary>
		protected BusinessEntity m_oSelectedEntity;

		/// <summary>true se in caso di eliminazione deve essere chiesta conferma all'utente, false per no</summary>
		protected bool m_bDeleteConfirm = true;

		protected Button m_btnCopy;

		#endregion

		#region Codice generato automaticamente
		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		/// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the controls added to Controls are
			// disposed by the base Form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEntityList));
			this.m_btnSelectAll = new System.Windows.Forms.Button();
			this.m_btnClose = new System.Windows.Forms.Button();
			this.m_btnModifyItem = new System.Windows.Forms.Button();
			this.m_btnDeleteItem = new System.Windows.Forms.Button();
			this.m_btnNewItem = new System.Windows.Forms.Button();
			this.m_lvItems = new System.Windows.Forms.ListView();
			this.m_tsListStatus = new System.Windows.Forms.StatusStrip();
			this.m_tsslItemsCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnReport = new System.Windows.Forms.Button();
			this.m_btnRefresh = new System.Windows.Forms.Button();
			this.m_btnClone = new System.Windows.Forms.Button();
			this.m_btnCopy = new System.Windows.Forms.Button();
			this.m_tsListStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_btnSelectAll
			// 
			resources.ApplyResources(this.m_btnSelectAll, "m_btnSelectAll");
			this.m_btnSelectAll.Name = "m_btnSelectAll";
			this.m_btnSelectAll.UseVisualStyleBackColor = true;
			this.m_btnSelectAll.Click += new System.EventHandler(this.m_btnSelectAll_Click);
			// 
			// m_btnClose
			// 
			resources.ApplyResources(this.m_btnClose, "m_btnClose");
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.UseVisualStyleBackColor = true;
			this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
			// 
			// m_btnModifyItem
			// 
			resources.ApplyResources(this.m_btnModifyItem, "m_btnModifyItem");
			this.m_btnModifyItem.Name = "m_btnModifyItem";
			this.m_btnModifyItem.UseVisualStyleBackColor = true;
			this.m_btnModifyItem.Click += new System.EventHandler(this.m_btnModifyItem_Click);
			// 
			// m_btnDeleteItem
			// 
			resources.ApplyResources(this.m_btnDeleteItem, "m_btnDeleteItem");
			this.m_btnDeleteItem.Name = "m_btnDeleteItem";
			this.m_btnDeleteItem.UseVisualStyleBackColor = true;
			this.m_btnDeleteItem.Click += new System.EventHandler(this.m_btnDeleteItem_Click);
			// 
			// m_btnNewItem
			// 
			resources.ApplyResources(this.m_btnNewItem, "m_btnNewItem");
			this.m_btnNewItem.Name = "m_btnNewItem";
			this.m_btnNewItem.UseVisualStyleBackColor = true;
			this.m_btnNewItem.Click += new System.EventHandler(this.m_btnNewItem_Click);
			// 
			// m_lvItems
			// 
			resources.ApplyResources(this.m_lvItems, "m_lvItems");
			this.m_lvItems.FullRowSelect = true;
			this.m_lvItems.GridLines = true;
			this.m_lvItems.HideSelection = false;
			this.m_lvItems.Name = "m_lvItems";
			this.m_lvItems.UseCompatibleStateImageBehavior = false;
			this.m_lvItems.View = System.Windows.Forms.View.Details;
			this.m_lvItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvItems_MouseDoubleClick);
			this.m_lvItems.SelectedIndexChanged += new System.EventHandler(this.m_lvItems_SelectedIndexChanged);
			this.m_lvItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvItems_ColumnClick);
			// 
			// m_tsListStatus
			// 
			this.m_tsListStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsslItemsCount});
			resources.ApplyResources(this.m_tsListStatus, "m_tsListStatus");
			this.m_tsListStatus.Name = "m_tsListStatus";
			// 
			// m_tsslItemsCount
			// 
			this.m_tsslItemsCount.Name = "m_tsslItemsCount";
			resources.ApplyResources(this.m_tsslItemsCount, "m_tsslItemsCount");
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_btnReport
			// 
			resources.ApplyResources(this.m_btnReport, "m_btnReport");
			this.m_btnReport.Name = "m_btnReport";
			this.m_btnReport.UseVisualStyleBackColor = true;
			this.m_btnReport.Click += new System.EventHandler(this.m_btnReport_Click);
			// 
			// m_btnRefresh
			// 
			resources.ApplyResources(this.m_btnRefresh, "m_btnRefresh");
			this.m_btnRefresh.Name = "m_btnRefresh";
			this.m_btnRefresh.UseVisualStyleBackColor = true;
			this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
			// 
			// m_btnClone
			// 
			resources.ApplyResources(this.m_btnClone, "m_btnClone");
			this.m_btnClone.Name = "m_btnClone";
			this.m_btnClone.UseVisualStyleBackColor = true;
			this.m_btnClone.Click += new System.EventHandler(this.m_btnClone_Click);
			// 
			// m_btnCopy
			// 
			resources.ApplyResources(this.m_btnCopy, "m_btnCopy");
			this.m_btnCopy.Name = "m_btnCopy";
			this.m_btnCopy.UseVisualStyleBackColor = true;
			this.m_btnCopy.Click += new System.EventHandler(this.m_btnCopy_Click);
			// 
			// FormEntityList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_btnCopy);
			this.Controls.Add(this.m_btnClone);
			this.Controls.Add(this.m_btnRefresh);
			this.Controls.Add(this.m_btnReport);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_tsListStatus);
			this.Controls.Add(this.m_btnSelectAll);
			this.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_btnModifyItem);
			this.Controls.Add(this.m_btnDeleteItem);
			this.Controls.Add(this.m_btnNewItem);
			this.Controls.Add(this.m_lvItems);
			this.Name = "FormEntityList";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormEntityList_Load);
			this.m_tsListStatus.ResumeLayout(false);
			this.m_tsListStatus.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Proprietà

		/// <summary>Ritorna l'IEntityHandler usato dalla classe</summary>
		public ISqlEntityHandler EntityHandler
		{
			get { return m_oEntityHandler; }
			set { m_oEntityHandler = value; }
		}

		/// <summary>Ritorna l'EntityValidator usato dalla classe</summary>
		public EntityValidator EntityValidator
		{
			get { return m_oEntityValidator; }
			set { m_oEntityValidator = value; }
		}

		/// <summary>Ritorna il tipo della form di dettaglio</summary>
		public string DetailsForm
		{
			get { return m_sDetailsForm; }
			set { m_sDetailsForm = value; }
		}

		/// <summary>Impostato true o false, determina se in caso di eliminazione deve essere chiesta conferma all'utente</summary>
		public bool DeleteConfirm
		{
			get
			{
				return m_bDeleteConfirm;
			}
			set
			{
				m_bDeleteConfirm = value;
			}
		}

		#endregion		

		#region Constructors

		/// <summary>Costruttore standard senza parametri</summary>
		public FormEntityList()
		{
            InitializeComponent();
		}

		#endregion

		#region Eventi della classe

		// ==================================================================
		// 
		//	Eventi della form
		//
		// ==================================================================
		
		/// <summary>Evento Load della schermata</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		private void FormEntityList_Load(object sender, EventArgs e)
		{
            PopulateListView();

            // The comparer is installed only after the first fill, so the initial load adds items
            // unsorted; from then on PopulateListView saves and restores this same comparer, so
            // the user's chosen column survives every refresh.
            ListViewItemComparer oComparer = new ListViewItemComparer(0);
            m_lvItems.ListViewItemSorter = oComparer;
		}

		#endregion

		#region Metodi protetti / privati

		/// <summary>Sulla scorta dell'eccezione generata visualizza un messaggio di errore di una segnalazione</summary>
		/// <param name="oException">Eccezione generata nei moduli applicativi</param>
		protected override void NotifyError(Exception oException)
		{
			// Se l'eccezione È una SqlException
			if (oException is SqlException)
			{
				// Converte l'eccezione in SqlException
				SqlException oSqlException = (SqlException)oException;

				// Verifica violazione constraint
				if (oSqlException.Number == 547 && oSqlException.Class == 16)
					// Segnala messaggio all'utente
					MessageBox.Show(Properties.Resources.FormEntityList_Msg_Text_CheckConstraintError,
										Properties.Resources.FormEntityList_Msg_Title_CheckConstraintError,
										MessageBoxButtons.OK,
										MessageBoxIcon.Hand);
				// altrimenti visualizza messaggio standard
				else
					base.NotifyError(oException);
			}
			// o SoapException
			else if (oException is System.Web.Services.Protocols.SoapException)
			{
				// Converte l'eccezione in SoapException
				System.Web.Services.Protocols.SoapException oSoapException = (System.Web.Services.Protocols.SoapException)oException;

				// Verifica violazione constraint
				if (oSoapException.Message.Contains("Number:547, Class:16"))
					// Segnala messaggio all'utente
					MessageBox.Show(Properties.Resources.FormEntityList_Msg_Text_CheckConstraintError,
										Properties.Resources.FormEntityList_Msg_Title_CheckConstraintError,
										MessageBoxButtons.OK,
										MessageBoxIcon.Hand);
				// altrimenti visualizza messaggio standard
				else
					base.NotifyError(oException);
			}
			// altrimenti visualizza messaggio standard
			else
				base.NotifyError(oException);
		}

		/// <summary>Ritorna la lista di BusinessItem letti</summary>
		protected virtual List<IdBusinessItem> GetBusinessItems()
		{
			// A null return here is distinct from an empty list; PopulateListView logs a warning
			// for null and simply shows zero rows for an empty list.
			if (m_oEntityHandler != null)
				return m_oEntityHandler.GetBusinessItems();
			else
				return null;
		}

		/// <summary>Popola la ListView con i dati relativi</summary>
		protected virtual void PopulateListView()
		{
			// Non esegue se in modalità Design
			//  altrimenti alla prima apertura della form nella modalità Design, possono accadere errori
			//  dovuti all'assenza di connessione
			if (!DesignMode)
			{
				// Salva l'ordinamento e lo resetta per ottimizzare le performance del riempimento 
				IComparer oComparer = m_lvItems.ListViewItemSorter;
				// Detaching the sorter while items are added avoids a re-sort on every Add;
				// reattaching it afterwards sorts the whole list once with the column and
				// direction kept from before.
				m_lvItems.ListViewItemSorter = null;

				// Svuota la lista
				m_lvItems.Items.Clear();

				if (m_oEntityHandler != null)
				{
					// Legge e converte i BusinessItem
					List<IdBusinessItem> lstBusinessItems = GetBusinessItems();

					// Se la lista è tutt'altro che vuota
					if (lstBusinessItems != null)
					{
						// Per ogni BusinessItem ottenuto
						foreach (IdBusinessItem oBusinessItem in lstBusinessItems)
							// Lo converte in un oggetto ListViewItem e lo aggiunge alla lista
							m_lvItems.Items.Add(ListViewItemConverter.BusinessItem2ListViewItem(oBusinessItem));
					}
					else
						// Segnala errore, lista non impostata
						SafeLog("FormEntityList.PopulateListView: Lista di BusinessItems non impostata", mivero.Logger.LogLevels.lgWarning);
				}
				else
					// Segnala errore
					SafeLog("FormEntityList.PopulateListView: DataHandler non disponibile; impossibile importare i BusinessItems", mivero.Logger.LogLevels.lgWarning);

				// Ripristina il vecchio ordinamento
				m_lvItems.ListViewItemSorter = oComparer;

				// Imposta la barra di stato con il numero di elementi visualizzati
				SetStatusCount(m_lvItems.Items.Count);
			}
		}

		/// <summary>Imposta il testo della barra di stato con il numero di elementi inclusi nella lista</summary>
		/// <param name="iItems">Numero di elementi contenuti nella lista</param>
		protected void SetStatusCount(int iItems)
		{
			// The label shows the resource prefix followed by the current row count of the
			// ListView, so 12 rows display the prefix followed by "12".
			m_tsslItemsCount.Text = Properties.Resources.FormEntityList_Lbl_RecordCount + m_lvItems.Items.Count.ToString();
		}

		/// <summary>Chiede all'utente se confermi la cancellazione dei dati selezionati</summary>
		/// <returns>Ritorna true o false sulla base della risposta dell'utente</returns>
		private bool AskForDeleteConfirm()
		{
			DialogResult eResult = MessageBox.Show(Properties.Resources.FormEntityList_Msg_Text_DeleteConfirm,
													Properties.Resources.FormEntityList_Msg_Title_DeleteConfirm,
													MessageBoxButtons.YesNo,
													MessageBoxIcon.Exclamation);
			if (eResult == DialogResult.Yes)
				return true;
			else
				return false;
		}

		#endregion

		#region Eventi dei controlli

		/// <summary>Evento Click di m_btnClose, chiude la form</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		private void m_btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>Evento SelectedIndexChanged di m_lvItems, viene scatenato cliccando sulla riga e abilita / disabilita bottoni specifici</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		private void m_lvItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			// se non ci sono elementi selezionati disabilita il bottone di modifica ed eliminazione
			if (m_lvItems.SelectedItems.Count == 0)
			{
				// The three count checks exclude each other: no selection disables both buttons,
				// one row enables both, and several rows allow delete only, since modify and clone
				// open just SelectedItems[0].
				m_btnDeleteItem.Enabled = false;
				m_btnModifyItem.Enabled = false;
			}

			// se è selezionato un solo elemento abilita entrambi i bottoni
			if (m_lvItems.SelectedItems.Count == 1)
			{
				m_btnDeleteItem.Enabled = true;
				m_btnModifyItem.Enabled = true;
			}

			// se sono selezionati più elementi abilita il bottone di cancellazione e disabilita quello di modifica
			if (m_lvItems.SelectedItems.Count > 1)
			{
				m_btnDeleteItem.Enabled = true;
				m_btnModifyItem.Enabled = false;
			}
		}

		/// <summary>Evento MouseDoubleClick di m_lvItems, fa partire la modifica di un elemento</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		private void m_lvItems_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Avvia modifica
			m_btnModifyItem_Click(sender, e);
		}

		/// <summary>Evento ColumnClick di m_lvItems, esegue l'ordinamento della listview</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		private void m_lvItems_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Sorting on a column click works only when the active sorter is a
			// ListViewItemComparer; clicking the current column flips the direction, while
			// clicking another column switches to it and keeps the current direction.
			if (m_lvItems.ListViewItemSorter is ListViewItemComparer)
			{
				ListViewItemComparer oComparer = (ListViewItemComparer)m_lvItems.ListViewItemSorter;
				if (e.Column == oComparer.OrderingColumn)
					oComparer.Ascending = !oComparer.Ascending;
				else
					oComparer.OrderingColumn = e.Column;
				m_lvItems.Sort();
			}
		}
		#endregion

		#region Aggiunta nuovo elemento

		/// <summary>Evento Click di m_btnNewItem, apre la form del dettaglio con la nuova Entity creata</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected virtual void m_btnNewItem_Click(object sender, EventArgs e)
		{
			// Se il data handler è disponibile
			if (m_oEntityHandler != null)
			{
				// Se il form principale è in interfaccia MDI
				if (this.MainForm is FormMainMDI)
				{
					// Converte il form principale in una FormMainMDI
					FormMainMDI oMainForm = this.MainForm as FormMainMDI;

					// Registra gli eventi del FormActivator
					oMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(FormEntityList_UIObjectActivatingForCreate);
					// Both handlers are attached before ActivateUIObject, because activation
					// raises UIObjectActivating synchronously; subscribing afterwards would miss
					// the event that assigns the new entity.
					oMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(FormEntityList_UIObjectClosedForCreate);

					// Richiede l'attivazione della form di dettaglio
					oMainForm.CommandBinders[m_sDetailsForm].ActivateUIObject();

					// Una volta aperta la form dei dettagli, entra in gioco FormEntityList_UIObjectActivatingForCreate
				}
			}
			else
			{
				// Segnala errore di mancata creazione dell'oggetto
				SafeLog("FormEntityList.m_btnNewItem_Click: DataHandler non disponibile; impossibile aprire la form dei dettagli", mivero.Logger.LogLevels.lgWarning);
			}
		}

		/// <summary>Callback dell'evento UIObjectClosed dell'oggetto FormActivator associato alla form dei dettagli in modalità di creazione</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected virtual void FormEntityList_UIObjectClosedForCreate(object sender, ActivatedEventArgs e)
		{
			// Deregistra gli eventi del FormActivator
			FormMainMDI oMainForm = this.MainForm as FormMainMDI;
			// The closed handler unsubscribes first, so one open-and-close cycle of the detail
			// form produces exactly one insert or update here even when the same binder is
			// activated again later.
			oMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(FormEntityList_UIObjectClosedForCreate);

			// Se l'oggetto aperto è una FormEntityDialog
			if (e.UserInterfaceObject is FormEntityDialog)
			{
				// Cast dell'oggetto a FormEntityDialog
				FormEntityDialog oFormEntityDialog = (FormEntityDialog)e.UserInterfaceObject;

				// Se l'utente ha confermato l'azione di aggiornamento
				if (oFormEntityDialog.DialogResult == DialogResult.OK)
				{
					// Ottiene l'Entity modificata
					BusinessEntity oEntity = oFormEntityDialog.Entity;

					// Sulla base dello stato dell'Entity esegue l'azione corrispondente                
					if (oEntity.State == EntityState.CreateIfExists)
						InsertEntity(oEntity);

					else
						UpdateEntity(oEntity);
				}

				// Deregistra gli eventi dal controllo per evitare di riceverli in caso di riapertura nello stesso programma
				oFormEntityDialog.Saving -= new EventHandler<BusinessEntityEventArgs>(FormEntityList_NewEntitySaving);
				oFormEntityDialog.Saved -= new EventHandler<BusinessEntityEventArgs>(FormEntityList_NewEntitySaved);
			}
		}

		/// <summary>Inserisce l'Entity nel database</summary>
		/// <param name="oEntity">Entity da salvare</param>
		/// <returns>Ritorna true se l'operazione è andata a buon fine, false se si è verificato un errore o l'utente ha rinunciato</returns>
		protected virtual bool InsertEntity(BusinessEntity oEntity)
		{
			// Se l'entity validator è disponibile
			if (m_oEntityValidator != null)
			{
				// Esegue la validazione omportamentale del BusinessEntity
				List<ValidatingResult> oResults = new List<ValidatingResult>();
				// A failed validation does not block the insert on its own: the results dialog is
				// shown, and only a Cancel answer aborts; any other result goes on to save despite
				// the reported problems.
				if (!m_oEntityValidator.ValidateForInsert(oResults, oEntity))
				{
					// Mostra all'utente il risultato della validazione compotamentale
					FormValidation oFormValidation = new FormValidation();
					oFormValidation.Results = oResults;
					if (oFormValidation.ShowDialog(this) == DialogResult.Cancel)
						return false;
				}
			}

			// Esegue la routine
			bool bReturn = false;
			try
			{
				// Salva le informazioni
				m_oEntityHandler.Create(oEntity);

				// Ristampa la lista con i nuovi dati
				PopulateListView();

				// Se arriva qui senza generare eccezioni, tutto è andato bene
				bReturn = true;
			}
			catch (DBConcurrencyException oConcurrencyEx)
			{
				NotifyError(oConcurrencyEx);
			}
			catch (System.Net.WebException weex)
			{
				// A WebException leaves the outcome on the server unknown, so instead of a normal
				// error the user is warned to check whether the data was actually saved, and the
				// full exception text is logged.
				MessageBox.Show("Problemi di comunicazione con il server. Prima di effettuare altre operazioni verificare se i dati sono stati salvati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				SafeLog(weex.ToString(), mivero.Logger.LogLevels.lgError);
			}
			catch (Exception ex)
			{
				NotifyError(ex);
			}

			return bReturn;
		}

		/// <summary>Crea una nuova entity</summary>
		/// <returns>Ritorna il nuovo BusinessEntity</returns>
		protected virtual BusinessEntity NewObject()
		{
			// May return null; the create path then passes null to the detail form, because the
			// state is set only on a non-null entity.
			return m_oEntityHandler.NewObject();
		}

		/// <summary>Callback dell'evento UIObjectActivating dell'oggetto FormActivator associato alla form dei dettagli nel caso di crezione</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected virtual void FormEntityList_UIObjectActivatingForCreate(object sender, ActivatingEventArgs e)
		{
			// Deregistra l'evento del FormActivator
			FormMainMDI oMainForm = this.MainForm as FormMainMDI;
			// The activating handler removes itself before doing any work, so the next
			// ActivateUIObject on the same binder will not create a second entity for this form;
			// the closed handler stays attached until the form closes.
			oMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(FormEntityList_UIObjectActivatingForCreate);

			// Crea una nuova Entity
			BusinessEntity oEntity = NewObject();
			if (oEntity != null)
				oEntity.State = EntityState.CreateIfExists;

			// Se l'oggetto dialog destinatario dell'Entity è una UserControl
			if (e.UserInterfaceObject is IEntityUserInterfaceObject)
			{
				// Imposta l'Entity destinataria
				((IEntityUserInterfaceObject)e.UserInterfaceObject).Entity = oEntity;

				// Aggiunge gli event handler per eventuali aggiornamenti
				((IEntityUserInterfaceObject)e.UserInterfaceObject).Saving += new EventHandler<BusinessEntityEventArgs>(FormEntityList_NewEntitySaving);
				((IEntityUserInterfaceObject)e.UserInterfaceObject).Saved += new EventHandler<BusinessEntityEventArgs>(FormEntityList_NewEntitySaved);
			}
		}

		/// <summary>Evento Saving di FormEntityDialog nel caso di creazione di una nuova Entity</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		private void FormEntityList_NewEntitySaving(object sender, BusinessEntityEventArgs e)
		{
			// Ritorna true o false sulla base del risultato dell'OnSavingNewEntity
			e.Cancel = !OnSavingNewEntity(e.Entity);
		}

		/// <summary>Evento Saved di FormEntityDialog nel caso di creazione di una nuova Entity</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		private void FormEntityList_NewEntitySaved(object sender, BusinessEntityEventArgs e)
		{
			OnSavedNewEntity(e.Entity);
		}

		/// <summary>SavingEntityFormSaving nel caso di modifica di una Entity</summary>
		/// <param name="oEntity">Entity da salvare a video</param>
		protected virtual bool OnSavingNewEntity(BusinessEntity oEntity)
		{
			// Stabilisce in base allo stato delle variabili e delle dipendenze quali operazioni compiere sul database
			bool bReturn = false;
			// The entity's State decides between insert and update, so an entity created by
			// UIObjectActivatingForCreate (CreateIfExists) is inserted on the first save, and once
			// reset to Unchanged the next save goes through UpdateEntity.
			if (oEntity.State == EntityState.CreateIfExists)
				bReturn = InsertEntity(oEntity);
			else if (oEntity.State == EntityState.Modified)
				bReturn = UpdateEntity(oEntity);

			// Se ha salvato lo stato ritorna ad Unchanged, per permettere alla Entity di rimanere a video 
			//  come Entity di modifica dopo il salvataggio del nuovo dato
			if (bReturn)
			{
				// Ritorna allo stato iniziale di unchanged
				oEntity.State = EntityState.Unchanged;
			}

			return bReturn;
		}

		/// <summary>SavingEntityFormSaved nel caso di creazione di una nuova BusinessEntity</summary>
		/// <param name="oEntity">Entity salvata a video</param>
		protected virtual void OnSavedNewEntity(BusinessEntity oEntity)
		{
		}

		#endregion

		#region Modifica elemento

		/// <summary>Evento Click del bottone m_btnModifyItem, modifica l'elemento selezionato</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Argomenti dell'evento</param>
		protected virtual void m_btnModifyItem_Click(object sender, EventArgs e)
		{
			// apre l'elemento selezionato
			if (m_lvItems.SelectedItems.Count > 0)
			{
				// Se il DataHandler è disponibile
				if (m_oEntityHandler != null)
				{
					// Cattura il cursore attivo
					Cursor eCursore = this.Cursor;
					// The try/finally puts back the cursor captured before the wait cursor was
					// set, even when activating the detail form throws.
					try
					{
						this.Cursor = Cursors.WaitCursor;

						// Se il form principale è in interfaccia MDI
						if (this.MainForm is FormMainMDI)
						{
							// Converte il form principale in una FormMainMDI
							FormMainMDI oMainForm = this.MainForm as FormMainMDI;

							// Registra gli eventi del FormActivator
							oMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(FormEntityList_UIObjectActivatingForModify);
							// As in the create path, subscribing before ActivateUIObject is what
							// lets FormEntityList_UIObjectActivatingForModify see the activation;
							// if MainForm is not a FormMainMDI, nothing opens and no error is
							// reported.
							oMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(FormEntityList_UIObjectClosedForModify);

							// Richiede l'attivazione della form di dettaglio
							oMainForm.CommandBinders[m_sDetailsForm].ActivateUIObject();

							// Una volta aperta la form dei dettagli, entra in gioco FormEntityList_UIObjectActivatingForModify
						}
					}
					catch (Exception oEx)
					{
						NotifyError(oEx);
					}
					finally
					{
						this.Cursor = eCursore;
					}
				}
				else
					// Segnala errore
					SafeLog("FormEntityList.m_btnDeleteItem_Click: DataHandler non disponibile; impossibile importare i BusinessItems", mivero.Logger.LogLevels.lgWarning);
			}
		}

		/// <summary>Callback dell'evento UIObjectClosed dell'oggetto FormActivator associato alla form dei dettagli in modalità di modifica</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected virtual void FormEntityList_UIObjectClosedForModify(object sender, ActivatedEventArgs e)
		{
			// Deregistra gli eventi del FormActivator
			FormMainMDI oMainForm = this.MainForm as FormMainMDI;
			oMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(FormEntityList_UIObjectClosedForModify);

			// Ottiene il riferimento al componente FormEntityDialog attivato
			if (!(e.UserInterfaceObject is FormEntityDialog))
			{
				// Segnala che la form non è quella attesa
				SafeLog("FormEntityList.FormEntityList_UIObjectClosedForModify: l'oggetto non è una FormEntityDialog", mivero.Logger.LogLevels.lgWarning);
				return;
			}
			FormEntityDialog oFormEntityDialog = e.UserInterfaceObject as FormEntityDialog;

			// Se l'utente ha confermato l'azione di aggiornamento
			if (oFormEntityDialog.DialogResult == DialogResult.OK)
			{
				// Ottiene l'Entity modificata
				BusinessEntity oEntity = oFormEntityDialog.Entity;

				// Esegue il salvataggio su database
				UpdateEntity(oEntity);
			}
		}

		/// <summary>Aggiorna l'Entity nel database</summary>
		/// <param name="oEntity">Entity da salvare</param>
		/// <returns>Ritorna true se l'aggiornamento è andato a buon fine, altrimenti false</returns>
		protected virtual bool UpdateEntity(BusinessEntity oEntity)
		{
			// Se l'entity validator è disponibile
			if (m_oEntityValidator != null)
			{
				// Esegue la validazione comportamentale dell'Entity
				List<ValidatingResult> oResults = new List<ValidatingResult>();
				// Same rule as in InsertEntity: a failed update validation lets the save continue
				// unless the user answers Cancel in the results dialog.
				if (!m_oEntityValidator.ValidateForUpdate(oResults, oEntity))
				{
					// Mostra all'utente il risultato della validazione compotamentale
					FormValidation oFormValidation = new FormValidation();
					oFormValidation.Results = oResults;
					if (oFormValidation.ShowDialog(this) == DialogResult.Cancel)
						return false;
				}
			}

			// Esegue la routine
			bool bReturn = false;
			try
			{
				// Salva l'informazione (solo se l'Entity è stata effettivamente modificata)
				if (oEntity.State == EntityState.Modified)
				{
					m_oEntityHandler.Update(oEntity);

					// Ristampa la lista con i nuovi dati
					PopulateListView();
				}

				// Se arriva qui senza generare eccezioni, tutto è andato bene
				bReturn = true;
			}
			catch (DBConcurrencyException)
			{
				// Controlla che l'Entity sia di tipo IdBusinessEntity
				//  solo queste Entity contengono il codice identificativo del record;
				//  in caso contrario non è possibile sincronizzare l'Entity caricando 
				//  il record dal database
				if (oEntity is IdBusinessEntity)
				{
					// Avvisa l'utente di dati non sincronizzati chiedendo cosa vuole fare
					if (MessageBox.Show(Properties.Resources.FormEntityList_Msg_Text_CuncurrencyException,
										Properties.Resources.FormEntityList_Msg_Title_CuncurrencyException,
										MessageBoxButtons.YesNo,
										MessageBoxIcon.Hand) == DialogResult.Yes)
					{
						try
						{
							// Legge il record in conflitto
							m_oEntityHandler.Read(((IdBusinessEntity)oEntity).EntityId);

							// Ristampa la lista con i dati attuali del database
							PopulateListView();

							// L'Entity a video resta quella non sincronizzata: il salvataggio non è riuscito
							bReturn = false;
						}
						catch (Exception oEx)
						{
							NotifyError(oEx);
						}
					}
				}
			}
			catch (System.Net.WebException weex)
			{
				MessageBox.Show("Problemi di comunicazione con il server. Prima di effettuare altre operazioni verificare se i dati sono stati salvati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				SafeLog(weex.ToString(), mivero.Logger.LogLevels.lgError);
			}
			catch (Exception ex)
			{
				NotifyError(ex);
			}

			return bReturn;
		}

		/// <summary>Callback dell'evento UIObjectActivating dell'oggetto FormActivator associato alla form dei dettagli nel caso di modifica</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected virtual void FormEntityList_UIObjectActivatingForModify(object sender, ActivatingEventArgs e)
		{
			// Deregistra l'evento del FormActivator
			FormMainMDI oMainForm = this.MainForm as FormMainMDI;
			oMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(FormEntityList_UIObjectActivatingForModify);

			// legge l'Entity dal database utilizzando l'identificativo specificato
			ListViewItem oItem = m_lvItems.SelectedItems[0];
			// The entity is read fresh from the handler by the int Tag of the first selected row,
			// so the detail form edits the stored record and not the values shown in the grid;
			// this runs only after the modify click has checked that at least one row is selected.
			BusinessEntity oEntity = m_oEntityHandler.Read((int)oItem.Tag);

			// Se l'oggetto dialog destinatario dell'Entity è una UserControl
			if (e.UserInterfaceObject is IEntityUserInterfaceObject)
			{
				// Imposta l'Entity destinataria
				((IEntityUserInterfaceObject)e.UserInterfaceObject).Entity = oEntity;
			}

			// Aggiunge gli event handler per eventuali aggiornamenti
			((IEntityUserInterfaceObject)e.UserInterfaceObject).Saving += new EventHandler<BusinessEntityEventArgs>(FormEntityList_Saving);
			((IEntityUserInterfaceObject)e.UserInterfaceObject).Saved += new EventHandler<BusinessEntityEventArgs>(FormEntityList_Saved);
		}

		/// <summary>Evento Saved di FormEntityDialog nel caso interno nel caso di modifica di una Entity</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected void FormEntityList_Saved(object sender, BusinessEntityEventArgs e)
		{
			OnSavedEntity(e.Entity);
		}

		/// <summary>Evento Saving di FormEntityDialog nel caso interno nel caso di modifica di una Entity</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected void FormEntityList_Saving(object sender, BusinessEntityEventArgs e)
		{
			// Ritorna true o false sulla base del risultato dell'OnSavingEntity
			e.Cancel = !OnSavingEntity(e.Entity);
		}

		/// <summary>SavingEntityFormSaving nel caso di modifica di una Entity</summary>
		/// <param name="oEntity">Entity da salvare a video</param>
		protected virtual bool OnSavingEntity(BusinessEntity oEntity)
		{
			// Mette in variabile l'oggetto salvato
			bool bReturn = false;
			bReturn = UpdateEntity(oEntity);

			// Se ha salvato lo stato ritorna ad Unchanged, per permettere alla Entity di rimanere a video 
			//  come Entity di modifica dopo il salvataggio del nuovo dato
			if (bReturn)
			{
				// Ritorna allo stato iniziale di unchanged
				oEntity.State = EntityState.Unchanged;
			}

			return bReturn;
		}

		/// <summary>SavingEntityFormSaved nel caso di modifica di una Entity</summary>
		/// <param name="oEntity">Entity da salvare a video</param>
		protected virtual void OnSavedEntity(BusinessEntity oEntity)
		{
		}

		#endregion

		#region Cancellazione

		/// <summary>Evento Click di m_btnDeleteItem, chiede conferma e cancella l'elemento selezionato</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected virtual void m_btnDeleteItem_Click(object sender, EventArgs e)
		{
			// manda in esecuzione la routine soltanto se sono stati selezionati uno o più elementi
			if (m_lvItems.SelectedItems.Count > 0)
			{

				// Se il DataHandler è disponibile
				if (m_oEntityHandler != null)
				{
					// Inizializza la risposta
					bool bChiedi = true;

					// Se l'utente ha "chiedi sempre conferma" attivo
					if (DeleteConfirm)
						// Chiede conferma all'utente
						bChiedi = AskForDeleteConfirm();

					// Se l'utente ha confermato la cancellazione
					if (bChiedi)
					{
						// Cambia il cursore in "Orologio"
						this.Cursor = Cursors.WaitCursor;

						// A single try wraps the whole loop, so an exception on one record stops
						// the deletion of the records after it; the records already deleted stay
						// deleted, and PopulateListView does not run, so the grid keeps showing
						// stale rows until the next refresh.
						try
						{
							// ciclo sull'insieme di elementi selezionati
							foreach (ListViewItem oItem in m_lvItems.SelectedItems)
							{
								// Legge l'Entity dal database
								BusinessEntity oEntity = m_oEntityHandler.Read((int)oItem.Tag);

								// Se l'entity validator è disponibile
								if (m_oEntityValidator != null)
								{
									// Esegue la validazione comportamentale del record
									List<ValidatingResult> oResults = new List<ValidatingResult>();
									// Delete validation follows the same pattern: the record is
									// deleted anyway unless the user answers Cancel in the results
									// dialog.
									if (!m_oEntityValidator.ValidateForDelete(oResults, oEntity))
									{
										// Mostra all'utente il risultato della validazione compotamentale
										FormValidation oFormValidation = new FormValidation();
										oFormValidation.Results = oResults;
										if (oFormValidation.ShowDialog(this) == DialogResult.Cancel)
											continue;
									}
								}

								// Esegue la cancellazione fisica del record
								m_oEntityHandler.Delete(oEntity);
							}

							// Ristampa la lista dopo aver cancellato i dati
							PopulateListView();
						}
						catch (Exception ex)
						{
							NotifyError(ex);
						}

						// Ripristina il puntatore
						this.Cursor = Cursors.Arrow;
					}
				}
				else
					// Segnala errore
					SafeLog("FormEntityList.m_btnDeleteItem_Click: m_oEntityHandler è null, impossibile eliminare l'elemento", mivero.Logger.LogLevels.lgWarning);
			}
			else
				// Segnala che non ci sono elementi selezionati
				SafeLog("FormEntityList.m_btnDeleteItem_Click: non ci sono elementi selezionati", mivero.Logger.LogLevels.lgWarning);
		}

		/// <summary>Evento Click di m_btnSelectAll, seleziona tutti gli elementi della lista</summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		private void m_btnSelectAll_Click(object sender, EventArgs e)
		{
			// Each row selected here raises SelectedIndexChanged, so with several rows the buttons
			// end up in the multi-selection state.
			foreach (ListViewItem itm in m_lvItems.Items)
				itm.Selected = true;
		}

		#endregion

        #region Gestione modale
        /// <summary>Ritorna l'elemento scelto dall'utente nella modalità gestione modale</summary>
        public BusinessEntity SelectedEntity
        {
            get { return m_oSelectedEntity; }
        }

        /// <summary>Imposta il layout necessario per l'utilizzo modale, bottoni necessari ed altre impostazioni</summary>
        public virtual void SetModalLayoutOn()
        {
            // Deabilita i bottoni che non devono apparire in questa modalità
            m_btnNewItem.Visible = false;
            m_btnModifyItem.Visible = false;
            m_btnDeleteItem.Visible = false;
            m_btnSelectAll.Visible = false;
            m_btnClose.Visible = false;
            m_btnReport.Visible = false;
            m_btnRefresh.Visible = false;
            // Single selection guarantees that SelectedItems[0] in m_btnOK_Click is the only row
            // the user chose.
            m_lvItems.MultiSelect = false;

            // Abilita i bottoni utilizzati in questa modalità
            m_btnCancel.Visible = true;
            m_btnOK.Visible = true;

            // Sostituisce l'evento di apertura estesa degli elementi di lista
            m_lvItems.MouseDoubleClick -= new MouseEventHandler(m_lvItems_MouseDoubleClick);
            // The normal double-click handler is removed before the modal one is added, so a
            // double-click picks the row and closes the dialog instead of opening the edit form;
            // removal works with a new delegate because delegates to the same method on the same
            // instance compare equal.
            m_lvItems.MouseDoubleClick += new MouseEventHandler(m_lvItems_MouseDoubleClickModal);

            // Allarga la lista per renderla piu' vivibile
            m_lvItems.Width += 80;

            // Imposta la posizione della form per le dialog
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Reverses each change made by SetModalLayoutOn, including the 80-pixel widening and the
        /// swap of the double-click handler, returning the form to its MDI-child list layout.
        /// </summary>
        public virtual void SetModalLayoutOff()
        {
            // Abilita i bottoni che erano stati disabilitati
            m_btnNewItem.Visible = true;
            m_btnModifyItem.Visible = true;
            m_btnDeleteItem.Visible = true;
            m_btnSelectAll.Visible = true;
            m_btnClose.Visible = true;
            m_btnReport.Visible = true;
            m_btnRefresh.Visible = true;
            m_lvItems.MultiSelect = true;

            // Disabilita i bottoni abilitati in precedenza
            m_btnCancel.Visible = false;
            m_btnOK.Visible = false;

            // Ripristina l'evento di apertura estesa degli elementi di lista
            m_lvItems.MouseDoubleClick -= new MouseEventHandler(m_lvItems_MouseDoubleClickModal);
            m_lvItems.MouseDoubleClick += new MouseEventHandler(m_lvItems_MouseDoubleClick);

            // Ripristina le dimensioni della lista
            m_lvItems.Width -= 80;

            // Ripristina la posizione della form per form mdichild
            this.StartPosition = FormStartPosition.WindowsDefaultLocation;
        }

        /// <summary>Mostra l'Entity selezionata in chiusura, in caso di apertura estesa degli elementi di listview</summary>
        /// <param name="sender">Sorgente dell'evento</param>
        /// <param name="e">Parametri dell'evento</param>
        private void m_lvItems_MouseDoubleClickModal(object sender, MouseEventArgs e)
        {
            m_btnOK_Click(sender, e);
        }

        /// <summary>Conferma la scelta dell'utente, accetta la form e purra la memorizzazione delle Entity selezionate</summary>
        /// <param name="sender">Sorgente dell'evento</param>
        /// <param name="e">Parametri dell'evento</param>
        protected virtual void m_btnOK_Click(object sender, EventArgs e)
        {
            // Se l'utente ha selezionato un elemento
            if (m_lvItems.SelectedItems.Count > 0)
            {
                // Ottiene l'Entity dall'elemento scelto
                ListViewItem oItem = m_lvItems.SelectedItems[0];
                // The row Tag is cast to int and used as the record id, so every row that
                // PopulateListView adds must carry an int Tag; the entity is read again from the
                // handler rather than taken from the row, so SelectedEntity reflects the stored
                // record at the moment of confirmation.
                m_oSelectedEntity = m_oEntityHandler.Read((int)oItem.Tag);
            }
            else
            {
                // Resetta l'Entity
                m_oSelectedEntity = null;
            }

            // Chiude la finestra dialogica e ritorna un ok
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>Rifiuta la scelta dell'utente, accetta la form e scarta la memorizzazione delle Entity selezionate</summary>
        /// <param name="sender">Sorgente dell'evento</param>
        /// <param name="e">Parametri dell'evento</param>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Resetta l'Entity
            m_oSelectedEntity = null;

            // Chiude la finestra dialogica e ritorna un cancel
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>Evento Click di m_btnReport, da ridefinire nelle classi derivate per generare il report della lista</summary>
        /// <param name="sender">Sorgente dell'evento</param>
        /// <param name="e">Parametri dell'evento</param>
        protected virtual void m_btnReport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>Evento Click di m_btnRefresh, aggiorna e ristampa la lista</summary>
        /// <param name="sender">Sorgente dell'evento</param>
        /// <param name="e">Parametri dell'evento</param>
        protected virtual void m_btnRefresh_Click(object sender, EventArgs e)
        {
            PopulateListView();
        }

        /// <summary>Evento Click di m_btnClone </summary>
        /// <param name="sender">Sorgente dell'evento</param>
        /// <param name="e">Parametri dell'evento</param>
        protected virtual void m_btnClone_Click(object sender, EventArgs e)
        {
            // manda in esecuzione la routine soltanto se sono stati selezionati uno o più elementi
            if (m_lvItems.SelectedItems.Count > 0)
            {
                // Se il DataHandler è disponibile
                if (m_oEntityHandler != null)
                {
                    // Cattura il cursore attivo
                    Cursor eCursore = this.Cursor;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // Se il form principale è in interfaccia MDI
                        if (this.MainForm is FormMainMDI)
                        {
                            // Converte il form principale in una FormMainMDI
                            FormMainMDI oMainForm = this.MainForm as FormMainMDI;

                            // Registra gli eventi del FormActivator
                            oMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(FormEntityList_UIObjectActivatingForClone);
                            // Subscribing before activation is required for the clone path as
                            // well; the clone handlers share the m_sDetailsForm binder with create
                            // and modify, so only one of these flows should be pending at a time.
                            oMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(FormEntityList_UIObjectClosedForClone);

                            // Richiede l'attivazione della form di dettaglio
                            oMainForm.CommandBinders[m_sDetailsForm].ActivateUIObject();

                            // Una volta aperta la form dei dettagli, entra in gioco FormEntityList_UIObjectActivatingForClone
                        }
                    }
                    catch (Exception oEx)
                    {
                        NotifyError(oEx);
                    }
                    finally
                    {
                        this.Cursor = eCursore;
                    }
                }
                else
                    // Segnala errore
                    SafeLog("FormEntityList.m_btnClone_Click: DataHandler non disponibile; impossibile importare i BusinessItems", mivero.Logger.LogLevels.lgWarning);
            }
        }

        /// <summary>Callback dell'evento UIObjectActivating dell'oggetto FormActivator associato alla form dei dettagli nel caso di Clone</summary>
        /// <param name="sender">Sorgente dell'evento</param>
        /// <param name="e">Parametri dell'evento</param>
        protected virtual void FormEntityList_UIObjectActivatingForClone(object sender, ActivatingEventArgs e)
        {
            // Deregistra l'evento del FormActivator
            FormMainMDI oMainForm = this.MainForm as FormMainMDI;
            oMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(FormEntityList_UIObjectActivatingForClone);

            // legge l'Entity dal database utilizzando l'identificativo specificato
            ListViewItem oItem = m_lvItems.SelectedItems[0];
            BusinessEntity oTemp = m_oEntityHandler.Read((int)oItem.Tag);
            // The detail form receives a clone of the stored record, so edits made there never
            // touch the instance just read; the clone is what Saving and Saved later pass to
            // UpdateEntity.
            BusinessEntity oEntity = oTemp.Clone();

            // Se l'oggetto dialog destinatario dell'Entity è una UserControl
            if (e.UserInterfaceObject is IEntityUserInterfaceObject)
            {
                // Imposta l'Entity destinataria
                ((IEntityUserInterfaceObject)e.UserInterfaceObject).Entity = oEntity;
            }

            // Aggiunge gli event handler per eventuali aggiornamenti
            ((IEntityUserInterfaceObject)e.UserInterfaceObject).Saving += new EventHandler<BusinessEntityEventArgs>(FormEntityList_Saving);
            ((IEntityUserInterfaceObject)e.UserInterfaceObject).Saved += new EventHandler<BusinessEntityEventArgs>(FormEntityList_Saved);
        }


        /// <summary>Callback dell'evento UIObjectClosed dell'oggetto FormActivator associato alla form dei dettagli nel caso di Clone</summary>
        /// <param name="sender">Sorgente dell'evento</param>
        /// <param name="e">Parametri dell'evento</param>
        protected virtual void FormEntityList_UIObjectClosedForClone(object sender, ActivatedEventArgs e)
        {
            // Deregistra gli eventi del FormActivator
            FormMainMDI oMainForm = this.MainForm as FormMainMDI;
            oMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(FormEntityList_UIObjectClosedForClone);

            // Se l'oggetto aperto è una FormEntityDialog
            if (e.UserInterfaceObject is FormEntityDialog)
            {
                // Cast dell'oggetto a FormEntityDialog
                FormEntityDialog oFormEntityDialog = (FormEntityDialog)e.UserInterfaceObject;

                // Se l'utente ha confermato l'azione di aggiornamento
                if (oFormEntityDialog.DialogResult == DialogResult.OK)
                {
                    // Ottiene l'Entity modificata
                    BusinessEntity oEntity = oFormEntityDialog.Entity;

                    // Sulla base dello stato dell'Entity esegue l'azione corrispondente                
                    if (oEntity.State == EntityState.CreateIfExists)
                        InsertEntity(oEntity);

                    else
                        UpdateEntity(oEntity);
                }

                // Deregistra gli eventi dal controllo per evitare di riceverli in caso di riapertura nello stesso programma
                oFormEntityDialog.Saving -= new EventHandler<BusinessEntityEventArgs>(FormEntityList_NewEntitySaving);
                oFormEntityDialog.Saved -= new EventHandler<BusinessEntityEventArgs>(FormEntityList_NewEntitySaved);
            }
        }

		/// <summary>Evento Click di m_btnCopy </summary>
		/// <param name="sender">Sorgente dell'evento</param>
		/// <param name="e">Parametri dell'evento</param>
		protected virtual void m_btnCopy_Click(object sender, EventArgs e)
		{
			// The progress bar is shown while the text is built; there is no try/finally, so an
			// exception from Clipboard.SetText leaves it visible.
			FormProgressBar.ShowProgress(); //attiva la progress bar
            string dataForClipboard = "";

            // 1) Add the header row to the first line.
            int colHeaderCount;
            // The clipboard text is tab-separated with a trailing tab on each line and "\n" line
            // ends; with two columns "Id" and "Name" the first line is "Id\tName\t\n".
            for (colHeaderCount = 0; colHeaderCount < m_lvItems.Columns.Count;
                colHeaderCount++)
                dataForClipboard = dataForClipboard + m_lvItems.Columns[colHeaderCount].Text + "\t";
            dataForClipboard += "\n";

            foreach (ListViewItem item in m_lvItems.Items)
            {
                int SubItemsCount;
                // The cells come from each row's SubItems, whose count can differ from the column
                // count, so the row lines are not forced to match the header width.
                for (SubItemsCount = 0; SubItemsCount < item.SubItems.Count;
                    SubItemsCount++)
                    dataForClipboard = dataForClipboard + item.SubItems[SubItemsCount].Text + "\t";
                dataForClipboard += "\n";
            } // foreach row

            // The string always holds at least one "\n" from the header line, so this test never
            // skips the copy, even for an empty list.
            if (!String.IsNullOrEmpty(dataForClipboard))
                Clipboard.SetText(dataForClipboard);

            FormProgressBar.HideProgress(); //disattiva la progress bar
		}

		#endregion

	}
}
