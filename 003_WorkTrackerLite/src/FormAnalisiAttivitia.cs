/*
 * Shows the analysis of one activity in a dialog: its time records, totals per developer, and the
 * activity's summary figures. The caller must set IdAttivita and AttivitaItem before the form
 * loads, because the Load handler reads both once. Time records and per-developer figures come
 * from the handlers in the shared EntityHandler.EntityHandlers registry, looked up by entity type
 * name. The summary text boxes are copied from the caller's list item, not recomputed. Column
 * clicks re-sort the time records, and the copy button exports whichever list's tab is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WorkTrackerLite.BusinessLayer;
using MiveRo.Framework.Data;
using WorkTrackerLite.CompactDataLayer;
using mivero.windows.forms;

namespace WorkTrackerLite
{
	/// <summary>
	/// Analisi dati riepilogativi su Attivita
	/// </summary>
	public class FormAnalisiAttivitia : FormDialog
	{
		#region properties
		/// <summary>
		/// Id attivita da analizzare
		/// </summary>
		public int IdAttivita
		{
			get { return m_iIdAttivita;}
			set { m_iIdAttivita = value;}
		}

		/// <summary>
		/// Item attivita da poppolare nel form
		/// </summary>
		public ListViewItem AttivitaItem
		{
			get { return m_lviAttivitaItem;}
			set { m_lviAttivitaItem = value;}
		}
		#endregion properties
		#region fields
		/// <summary>
		/// The default of -1 makes Load skip both queries, so the lists stay empty unless an id of
		/// zero or more is set.
		/// </summary>
		private int m_iIdAttivita = -1;
		/// <summary>
		/// Load reads Text as the activity name and sub-items 1 to 4 as planned time, real time,
		/// planned spending and real spending.
		/// </summary>
		private ListViewItem m_lviAttivitaItem;
		#endregion fields

		private System.ComponentModel.IContainer components;
		private Label label1;
		private TextBox m_txtAttivita;
		private ListView m_lvTimeRecords;
		private ColumnHeader m_lvchPersona;
		private ColumnHeader m_lvchData;
		private ColumnHeader m_lvchOre;
		private ColumnHeader m_lvchDescrizione;
		private Label label2;
		private TextBox m_txtSpesaPrevista;
		private Label label3;
		private TextBox m_txtSpesaReale;
		private Label label4;
		private TextBox m_txtTempiReali;
		private Label label5;
		private TextBox m_txtTempiPrevisti;
		private Button m_btnCopy;
		private TabControl m_tabListe;
		private TabPage m_tpTimeRecords;
		private TabPage m_tpTotaliPersona;
		private ListView m_lvTotaliPerPersona;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ImageList m_ilImmagini;
		private ColumnHeader columnHeader5;
		public FormAnalisiAttivitia()
		{
			InitializeComponent();
		}

		#region event handlers ************************************************

		/// <summary>
		/// Esce
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btnOk_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion event handlers *********************************************

		/// <summary>
		/// Al Load popola i form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormAnalisiAttivitia_Load(object sender, EventArgs e)
		{
			// popolo la lista
			//
			if (m_iIdAttivita >= 0)
			{
				TimeRecordsHandler th = (TimeRecordsHandler)EntityHandler.EntityHandlers[typeof(TimeRecord).FullName];
				// Only the activity id is used as a filter; every other filter is passed as null.
				List<TimeRecord> trs = th.GetListByFilters(m_iIdAttivita, null, null, null, null, null, null);
				ListViewItem lvwi;
				foreach (TimeRecord tr in trs)
				{
					lvwi = new ListViewItem();
					lvwi.Text = tr.NomeCognomePersona;
					lvwi.SubItems.Add(tr.Data.ToString("dd/MM/yyyy"));
					lvwi.SubItems.Add(AttivitaSviluppatore.FormatMinutes(tr.MinutiImpiegati));
					lvwi.SubItems.Add(tr.Descrizione);
					// The Tag keeps the record id so a row can be traced back to its record.
					lvwi.Tag = tr.IdTimeRecord;
					m_lvTimeRecords.Items.Add(lvwi);
				}
				// poppolo la seconda lista
				//
				Dictionary<int, string> _dicPersone = new Dictionary<int, string>();
				// The three dictionaries are keyed by developer id and kept in step: the first
				// sighting of a developer adds a zero entry to each one, so the += below never
				// hits a missing key.
				Dictionary<int, double> _dicMinutiSpesi = new Dictionary<int, double>();
				Dictionary<int, double> _dicSpesa = new Dictionary<int, double>();
				
				AttivitaAnaliticaHandler att = (AttivitaAnaliticaHandler)EntityHandler.EntityHandlers[typeof(AttivitaAnalitica).FullName];
				List<AttivitaAnalitica> liTmp = att.GetAttivitaAnaliticheList(null, null, m_iIdAttivita,null);
				foreach (AttivitaAnalitica aa in liTmp)
				{
					if (!_dicPersone.ContainsKey(aa.IdSviluppatore))
					{
						_dicPersone.Add(aa.IdSviluppatore, aa.Cognome + " " + aa.Nome);
						_dicMinutiSpesi.Add(aa.IdSviluppatore, 0);
						_dicSpesa.Add(aa.IdSviluppatore, 0);
					}
					_dicMinutiSpesi[aa.IdSviluppatore] += aa.MinutiImpiegati;
					// The 60d divisor keeps the division in floating point. For example, 90
					// minutes at an hourly rate of 20 gives 1.5 * 20 = 30 rather than 1 * 20.
					_dicSpesa[aa.IdSviluppatore] += (aa.MinutiImpiegati / 60d) * aa.RetribuzioneOraria;
				}
				foreach(int idSviluppatore in _dicPersone.Keys)
				{
					lvwi = new ListViewItem();
					lvwi.Text = _dicPersone[idSviluppatore];
					// The cast truncates the accumulated minutes back to an int for formatting.
					lvwi.SubItems.Add(AttivitaSviluppatore.FormatMinutes((int)_dicMinutiSpesi[idSviluppatore]));
					// Rounded to two decimals and formatted with the current culture.
					lvwi.SubItems.Add(Math.Round(_dicSpesa[idSviluppatore],2).ToString());
					m_lvTotaliPerPersona.Items.Add(lvwi);
				}

			}
			// popolo i totali dell'attivita'
			//
			if (m_lviAttivitaItem != null && m_lviAttivitaItem.SubItems.Count >= 5)
			{// se c'e' il sub item
				m_txtAttivita.Text = m_lviAttivitaItem.Text;
				m_txtTempiPrevisti.Text = m_lviAttivitaItem.SubItems[1].Text;
				m_txtTempiReali.Text = m_lviAttivitaItem.SubItems[2].Text;
				m_txtSpesaPrevista.Text = m_lviAttivitaItem.SubItems[3].Text;
				m_txtSpesaReale.Text = m_lviAttivitaItem.SubItems[4].Text;
			}
			// predispongo i sorting
			//
			ListViewItemComparer c = new ListViewItemComparer(0);
			this.m_lvTimeRecords.ListViewItemSorter = c;

		}

		/// <summary>
		/// Al lick di una colonna ordino
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_lvTimeRecords_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (this.m_lvTimeRecords.ListViewItemSorter is ListViewItemComparer)
			{
				ListViewItemComparer li = (ListViewItemComparer)this.m_lvTimeRecords.ListViewItemSorter;
				// Clicking the current column flips the direction; clicking another column changes
				// the column and keeps the current direction.
				if (e.Column == li.OrderingColumn)
					li.Ascending = !li.Ascending;
				else
					li.OrderingColumn = e.Column;
				this.m_lvTimeRecords.Sort();
			}
		}

		private void m_btnCopy_Click(object sender, EventArgs e)
		{
			// Copying is allowed only on an activated installation; otherwise the user just gets a
			// warning.
			if (Program.SoftwareActivated)
			{
				ListView lv = m_lvTimeRecords;
				// The time-record list is the default; the per-developer list is copied only when
				// its tab is selected.
				if (this.m_tabListe.SelectedTab.Equals(m_tpTotaliPersona))
					lv = m_lvTotaliPerPersona;
				Program.CopyListViewToClipboard(lv);
			}
			else
			{
				MessageBox.Show(Properties.Resources.Program_Msg_Text_NotActivated,
					Properties.Resources.Program_Msg_Title_NotActivated,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the image list created in InitializeComponent, so disposing it
			// releases the images.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAnalisiAttivitia));
			this.label1 = new System.Windows.Forms.Label();
			this.m_txtAttivita = new System.Windows.Forms.TextBox();
			this.m_lvTimeRecords = new System.Windows.Forms.ListView();
			this.m_lvchPersona = new System.Windows.Forms.ColumnHeader();
			this.m_lvchData = new System.Windows.Forms.ColumnHeader();
			this.m_lvchOre = new System.Windows.Forms.ColumnHeader();
			this.m_lvchDescrizione = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.m_txtSpesaPrevista = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.m_txtSpesaReale = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.m_txtTempiReali = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.m_txtTempiPrevisti = new System.Windows.Forms.TextBox();
			this.m_btnCopy = new System.Windows.Forms.Button();
			this.m_tabListe = new System.Windows.Forms.TabControl();
			this.m_tpTimeRecords = new System.Windows.Forms.TabPage();
			this.m_tpTotaliPersona = new System.Windows.Forms.TabPage();
			this.m_lvTotaliPerPersona = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.m_ilImmagini = new System.Windows.Forms.ImageList(this.components);
			this.m_tabListe.SuspendLayout();
			this.m_tpTimeRecords.SuspendLayout();
			this.m_tpTotaliPersona.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_btnOk
			// 
			this.m_btnOk.AccessibleDescription = null;
			this.m_btnOk.AccessibleName = null;
			resources.ApplyResources(this.m_btnOk, "m_btnOk");
			this.m_btnOk.BackgroundImage = null;
			this.m_btnOk.Font = null;
			this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.AccessibleDescription = null;
			this.m_btnCancel.AccessibleName = null;
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.BackgroundImage = null;
			this.m_btnCancel.Font = null;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// m_txtAttivita
			// 
			this.m_txtAttivita.AccessibleDescription = null;
			this.m_txtAttivita.AccessibleName = null;
			resources.ApplyResources(this.m_txtAttivita, "m_txtAttivita");
			this.m_txtAttivita.BackgroundImage = null;
			this.m_txtAttivita.Font = null;
			this.m_txtAttivita.Name = "m_txtAttivita";
			// 
			// m_lvTimeRecords
			// 
			this.m_lvTimeRecords.AccessibleDescription = null;
			this.m_lvTimeRecords.AccessibleName = null;
			resources.ApplyResources(this.m_lvTimeRecords, "m_lvTimeRecords");
			this.m_lvTimeRecords.BackgroundImage = null;
			this.m_lvTimeRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchPersona,
            this.m_lvchData,
            this.m_lvchOre,
            this.m_lvchDescrizione});
			this.m_lvTimeRecords.Font = null;
			this.m_lvTimeRecords.FullRowSelect = true;
			this.m_lvTimeRecords.GridLines = true;
			this.m_lvTimeRecords.MultiSelect = false;
			this.m_lvTimeRecords.Name = "m_lvTimeRecords";
			this.m_lvTimeRecords.UseCompatibleStateImageBehavior = false;
			this.m_lvTimeRecords.View = System.Windows.Forms.View.Details;
			this.m_lvTimeRecords.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvTimeRecords_ColumnClick);
			// 
			// m_lvchPersona
			// 
			resources.ApplyResources(this.m_lvchPersona, "m_lvchPersona");
			// 
			// m_lvchData
			// 
			resources.ApplyResources(this.m_lvchData, "m_lvchData");
			// 
			// m_lvchOre
			// 
			resources.ApplyResources(this.m_lvchOre, "m_lvchOre");
			// 
			// m_lvchDescrizione
			// 
			resources.ApplyResources(this.m_lvchDescrizione, "m_lvchDescrizione");
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// m_txtSpesaPrevista
			// 
			this.m_txtSpesaPrevista.AccessibleDescription = null;
			this.m_txtSpesaPrevista.AccessibleName = null;
			resources.ApplyResources(this.m_txtSpesaPrevista, "m_txtSpesaPrevista");
			this.m_txtSpesaPrevista.BackgroundImage = null;
			this.m_txtSpesaPrevista.Font = null;
			this.m_txtSpesaPrevista.Name = "m_txtSpesaPrevista";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// m_txtSpesaReale
			// 
			this.m_txtSpesaReale.AccessibleDescription = null;
			this.m_txtSpesaReale.AccessibleName = null;
			resources.ApplyResources(this.m_txtSpesaReale, "m_txtSpesaReale");
			this.m_txtSpesaReale.BackgroundImage = null;
			this.m_txtSpesaReale.Font = null;
			this.m_txtSpesaReale.Name = "m_txtSpesaReale";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// m_txtTempiReali
			// 
			this.m_txtTempiReali.AccessibleDescription = null;
			this.m_txtTempiReali.AccessibleName = null;
			resources.ApplyResources(this.m_txtTempiReali, "m_txtTempiReali");
			this.m_txtTempiReali.BackgroundImage = null;
			this.m_txtTempiReali.Font = null;
			this.m_txtTempiReali.Name = "m_txtTempiReali";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// m_txtTempiPrevisti
			// 
			this.m_txtTempiPrevisti.AccessibleDescription = null;
			this.m_txtTempiPrevisti.AccessibleName = null;
			resources.ApplyResources(this.m_txtTempiPrevisti, "m_txtTempiPrevisti");
			this.m_txtTempiPrevisti.BackgroundImage = null;
			this.m_txtTempiPrevisti.Font = null;
			this.m_txtTempiPrevisti.Name = "m_txtTempiPrevisti";
			// 
			// m_btnCopy
			// 
			this.m_btnCopy.AccessibleDescription = null;
			this.m_btnCopy.AccessibleName = null;
			resources.ApplyResources(this.m_btnCopy, "m_btnCopy");
			this.m_btnCopy.BackgroundImage = null;
			this.m_btnCopy.Font = null;
			this.m_btnCopy.Name = "m_btnCopy";
			this.m_btnCopy.UseVisualStyleBackColor = true;
			this.m_btnCopy.Click += new System.EventHandler(this.m_btnCopy_Click);
			// 
			// m_tabListe
			// 
			this.m_tabListe.AccessibleDescription = null;
			this.m_tabListe.AccessibleName = null;
			resources.ApplyResources(this.m_tabListe, "m_tabListe");
			this.m_tabListe.BackgroundImage = null;
			this.m_tabListe.Controls.Add(this.m_tpTimeRecords);
			this.m_tabListe.Controls.Add(this.m_tpTotaliPersona);
			this.m_tabListe.Font = null;
			this.m_tabListe.ImageList = this.m_ilImmagini;
			this.m_tabListe.Name = "m_tabListe";
			this.m_tabListe.SelectedIndex = 0;
			// 
			// m_tpTimeRecords
			// 
			this.m_tpTimeRecords.AccessibleDescription = null;
			this.m_tpTimeRecords.AccessibleName = null;
			resources.ApplyResources(this.m_tpTimeRecords, "m_tpTimeRecords");
			this.m_tpTimeRecords.BackgroundImage = null;
			this.m_tpTimeRecords.Controls.Add(this.m_lvTimeRecords);
			this.m_tpTimeRecords.Font = null;
			this.m_tpTimeRecords.Name = "m_tpTimeRecords";
			this.m_tpTimeRecords.UseVisualStyleBackColor = true;
			// 
			// m_tpTotaliPersona
			// 
			this.m_tpTotaliPersona.AccessibleDescription = null;
			this.m_tpTotaliPersona.AccessibleName = null;
			resources.ApplyResources(this.m_tpTotaliPersona, "m_tpTotaliPersona");
			this.m_tpTotaliPersona.BackgroundImage = null;
			this.m_tpTotaliPersona.Controls.Add(this.m_lvTotaliPerPersona);
			this.m_tpTotaliPersona.Font = null;
			this.m_tpTotaliPersona.Name = "m_tpTotaliPersona";
			this.m_tpTotaliPersona.UseVisualStyleBackColor = true;
			// 
			// m_lvTotaliPerPersona
			// 
			this.m_lvTotaliPerPersona.AccessibleDescription = null;
			this.m_lvTotaliPerPersona.AccessibleName = null;
			resources.ApplyResources(this.m_lvTotaliPerPersona, "m_lvTotaliPerPersona");
			this.m_lvTotaliPerPersona.BackgroundImage = null;
			this.m_lvTotaliPerPersona.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5});
			this.m_lvTotaliPerPersona.Font = null;
			this.m_lvTotaliPerPersona.FullRowSelect = true;
			this.m_lvTotaliPerPersona.GridLines = true;
			this.m_lvTotaliPerPersona.MultiSelect = false;
			this.m_lvTotaliPerPersona.Name = "m_lvTotaliPerPersona";
			this.m_lvTotaliPerPersona.UseCompatibleStateImageBehavior = false;
			this.m_lvTotaliPerPersona.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// m_ilImmagini
			// 
			this.m_ilImmagini.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilImmagini.ImageStream")));
			this.m_ilImmagini.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ilImmagini.Images.SetKeyName(0, "TempiRegistrati");
			this.m_ilImmagini.Images.SetKeyName(1, "messagebox_info.png");
			// 
			// FormAnalisiAttivitia
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.m_btnCopy);
			this.Controls.Add(this.m_txtTempiPrevisti);
			this.Controls.Add(this.m_tabListe);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.m_txtTempiReali);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.m_txtSpesaReale);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.m_txtSpesaPrevista);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_txtAttivita);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = null;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Name = "FormAnalisiAttivitia";
			this.Load += new System.EventHandler(this.FormAnalisiAttivitia_Load);
			this.Controls.SetChildIndex(this.m_txtAttivita, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.m_txtSpesaPrevista, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.m_txtSpesaReale, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.m_txtTempiReali, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.m_tabListe, 0);
			this.Controls.SetChildIndex(this.m_txtTempiPrevisti, 0);
			this.Controls.SetChildIndex(this.m_btnCopy, 0);
			this.Controls.SetChildIndex(this.m_btnOk, 0);
			this.Controls.SetChildIndex(this.m_btnCancel, 0);
			this.m_tabListe.ResumeLayout(false);
			this.m_tpTimeRecords.ResumeLayout(false);
			this.m_tpTotaliPersona.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
