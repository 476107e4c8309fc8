/*
 * Edits one activity in a form: its description, planned time, closed flag, the developers
 * assigned to it and whether its estimated cost is a fixed amount or left to be calculated. The
 * entity framework pushes an entity in through OnSetEntity and pulls the edited values back
 * through OnGetEntity, which validates first and returns false to stop the save. Developer
 * assignments are shown by the checkbox list and are synchronised into the activity's
 * AttivitaSviluppatori collection when the entity is read back. Every editor's change handler
 * clears that editor's error mark and flags the entity as modified.
 */
using MiveRo.Framework.Business;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;

namespace WorkTrackerLite
{
	public class CtrlAttivitaControl : mivero.windows.forms.Controls.ControlEntity
	{
		#region Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_lblDescrizione;
		private System.Windows.Forms.Label m_lblMinutiPrevisti;
		private System.Windows.Forms.RichTextBox m_rtbDescrizione;
		private System.Windows.Forms.Label m_lblSviluppatori;
		/// <summary>
		/// Grid-style list of assignment entities; it is configured in InitializeControl and its
		/// collection is reset when no entity is shown.
		/// </summary>
		private WorkTrackerLite.CtrlAttivitaSviluppatoreList m_ctrlAttivitaSviluppatoriList;
		private System.Windows.Forms.TextBox m_txtMinutiPrevisti;
		private System.Windows.Forms.CheckBox m_cbIsChiusa;
		private System.Windows.Forms.RadioButton m_rbHasCostoStimato;
		private System.Windows.Forms.RadioButton m_rbCalcolaCostoStimato;
		private System.Windows.Forms.Label m_lblEuroCostiFissi;
		private System.Windows.Forms.NumericUpDown m_nupCostoStimato;
		/// <summary>
		/// Checkbox list of developers; OnGetEntity uses its selection to add and remove assignment
		/// entries.
		/// </summary>
		private CtrlAttivitaSviluppatoreCheck m_ctrlSviluppatoriCheckList;
		#endregion

		#region Resource pulizia

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Codice generato dal codice

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAttivitaControl));
			this.m_lblDescrizione = new System.Windows.Forms.Label();
			this.m_lblMinutiPrevisti = new System.Windows.Forms.Label();
			this.m_rtbDescrizione = new System.Windows.Forms.RichTextBox();
			this.m_lblSviluppatori = new System.Windows.Forms.Label();
			this.m_ctrlAttivitaSviluppatoriList = new WorkTrackerLite.CtrlAttivitaSviluppatoreList();
			this.m_txtMinutiPrevisti = new System.Windows.Forms.TextBox();
			this.m_cbIsChiusa = new System.Windows.Forms.CheckBox();
			this.m_rbHasCostoStimato = new System.Windows.Forms.RadioButton();
			this.m_rbCalcolaCostoStimato = new System.Windows.Forms.RadioButton();
			this.m_lblEuroCostiFissi = new System.Windows.Forms.Label();
			this.m_nupCostoStimato = new System.Windows.Forms.NumericUpDown();
			this.m_ctrlSviluppatoriCheckList = new WorkTrackerLite.CtrlAttivitaSviluppatoreCheck();
			((System.ComponentModel.ISupportInitialize)(this.m_nupCostoStimato)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lblDescrizione
			// 
			resources.ApplyResources(this.m_lblDescrizione, "m_lblDescrizione");
			this.m_lblDescrizione.Name = "m_lblDescrizione";
			// 
			// m_lblMinutiPrevisti
			// 
			resources.ApplyResources(this.m_lblMinutiPrevisti, "m_lblMinutiPrevisti");
			this.m_lblMinutiPrevisti.Name = "m_lblMinutiPrevisti";
			// 
			// m_rtbDescrizione
			// 
			resources.ApplyResources(this.m_rtbDescrizione, "m_rtbDescrizione");
			this.m_rtbDescrizione.Name = "m_rtbDescrizione";
			this.m_rtbDescrizione.TextChanged += new System.EventHandler(this.m_rtbDescrizione_TextChanged);
			// 
			// m_lblSviluppatori
			// 
			resources.ApplyResources(this.m_lblSviluppatori, "m_lblSviluppatori");
			this.m_lblSviluppatori.Name = "m_lblSviluppatori";
			// 
			// m_txtMinutiPrevisti
			// 
			resources.ApplyResources(this.m_txtMinutiPrevisti, "m_txtMinutiPrevisti");
			this.m_txtMinutiPrevisti.Name = "m_txtMinutiPrevisti";
			this.m_txtMinutiPrevisti.TextChanged += new System.EventHandler(this.m_txtMinutiPrevisti_TextChanged);
			// 
			// m_cbIsChiusa
			// 
			resources.ApplyResources(this.m_cbIsChiusa, "m_cbIsChiusa");
			this.m_cbIsChiusa.Name = "m_cbIsChiusa";
			this.m_cbIsChiusa.UseVisualStyleBackColor = true;
			this.m_cbIsChiusa.CheckedChanged += new System.EventHandler(this.m_cbIsChiusa_CheckedChanged);
			// 
			// m_rbHasCostoStimato
			// 
			resources.ApplyResources(this.m_rbHasCostoStimato, "m_rbHasCostoStimato");
			this.m_rbHasCostoStimato.Name = "m_rbHasCostoStimato";
			this.m_rbHasCostoStimato.UseVisualStyleBackColor = true;
			this.m_rbHasCostoStimato.CheckedChanged += new System.EventHandler(this.m_rbHasCostoStimato_CheckedChanged);
			// 
			// m_rbCalcolaCostoStimato
			// 
			resources.ApplyResources(this.m_rbCalcolaCostoStimato, "m_rbCalcolaCostoStimato");
			this.m_rbCalcolaCostoStimato.Checked = true;
			this.m_rbCalcolaCostoStimato.Name = "m_rbCalcolaCostoStimato";
			this.m_rbCalcolaCostoStimato.TabStop = true;
			this.m_rbCalcolaCostoStimato.UseVisualStyleBackColor = true;
			this.m_rbCalcolaCostoStimato.CheckedChanged += new System.EventHandler(this.m_rbCalcolaCostoStimato_CheckedChanged);
			// 
			// m_lblEuroCostiFissi
			// 
			resources.ApplyResources(this.m_lblEuroCostiFissi, "m_lblEuroCostiFissi");
			this.m_lblEuroCostiFissi.Name = "m_lblEuroCostiFissi";
			// 
			// m_nupCostoStimato
			// 
			resources.ApplyResources(this.m_nupCostoStimato, "m_nupCostoStimato");
			this.m_nupCostoStimato.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.m_nupCostoStimato.Name = "m_nupCostoStimato";
			this.m_nupCostoStimato.ValueChanged += new System.EventHandler(this.m_nupCostoStimato_ValueChanged);
			// 
			// m_ctrlAttivitaSviluppatoriList
			// 
			this.m_ctrlAttivitaSviluppatoriList.CommandName = null;
			this.m_ctrlAttivitaSviluppatoriList.ConfirmForDelete = true;
			this.m_ctrlAttivitaSviluppatoriList.ConfirmForNew = false;
			this.m_ctrlAttivitaSviluppatoriList.ConfirmForUpdate = false;
			this.m_ctrlAttivitaSviluppatoriList.DetailsForm = null;
			this.m_ctrlAttivitaSviluppatoriList.EntityCollection = null;
			this.m_ctrlAttivitaSviluppatoriList.EntityControl = null;
			this.m_ctrlAttivitaSviluppatoriList.ListViewSortable = true;
			resources.ApplyResources(this.m_ctrlAttivitaSviluppatoriList, "m_ctrlAttivitaSviluppatoriList");
			this.m_ctrlAttivitaSviluppatoriList.Logger = null;
			this.m_ctrlAttivitaSviluppatoriList.MainForm = null;
			this.m_ctrlAttivitaSviluppatoriList.Name = "m_ctrlAttivitaSviluppatoriList";
			this.m_ctrlAttivitaSviluppatoriList.ReadOnly = false;
			this.m_ctrlAttivitaSviluppatoriList.ShowDeleteButton = true;
			this.m_ctrlAttivitaSviluppatoriList.ShowModifyButton = false;
			this.m_ctrlAttivitaSviluppatoriList.ShowNewButton = true;
			this.m_ctrlAttivitaSviluppatoriList.ShowSaveButton = false;
			this.m_ctrlAttivitaSviluppatoriList.UndoManager = null;
			// 
			// m_ctrlSviluppatoriCheckList
			// 
			this.m_ctrlSviluppatoriCheckList.CommandName = null;
			resources.ApplyResources(this.m_ctrlSviluppatoriCheckList, "m_ctrlSviluppatoriCheckList");
			this.m_ctrlSviluppatoriCheckList.Logger = null;
			this.m_ctrlSviluppatoriCheckList.MainForm = null;
			this.m_ctrlSviluppatoriCheckList.Name = "m_ctrlSviluppatoriCheckList";
			this.m_ctrlSviluppatoriCheckList.ReadOnly = false;
			this.m_ctrlSviluppatoriCheckList.UndoManager = null;
			// 
			// CtrlAttivitaControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ctrlSviluppatoriCheckList);
			this.Controls.Add(this.m_nupCostoStimato);
			this.Controls.Add(this.m_lblEuroCostiFissi);
			this.Controls.Add(this.m_rbCalcolaCostoStimato);
			this.Controls.Add(this.m_rbHasCostoStimato);
			this.Controls.Add(this.m_cbIsChiusa);
			this.Controls.Add(this.m_txtMinutiPrevisti);
			this.Controls.Add(this.m_ctrlAttivitaSviluppatoriList);
			this.Controls.Add(this.m_lblSviluppatori);
			this.Controls.Add(this.m_rtbDescrizione);
			this.Controls.Add(this.m_lblMinutiPrevisti);
			this.Controls.Add(this.m_lblDescrizione);
			this.Name = "CtrlAttivitaControl";
			((System.ComponentModel.ISupportInitialize)(this.m_nupCostoStimato)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Init & Dispose

		public CtrlAttivitaControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs after construction, once the base class has a MainForm to hand on to the inner
		/// list, and registers the callbacks that let the list display, create and report changes
		/// to assignment entities.
		/// </summary>
		protected override void InitializeControl()
		{
			m_ctrlAttivitaSviluppatoriList.MainForm = base.MainForm;

			m_ctrlAttivitaSviluppatoriList.DetailsForm = "AttivitaSviluppatoriControl";
			m_ctrlAttivitaSviluppatoriList.OnEntityToListViewItem += new mivero.windows.forms.Controls.EntityToListViewItem(m_ctrlAttivitaSviluppatoriList_OnEntityToListViewItem);
			m_ctrlAttivitaSviluppatoriList.OnCreateEntityIstance += new mivero.windows.forms.Controls.GetNewEntity(m_ctrlAttivitaSviluppatoriList_OnCreateEntityIstance);
			m_ctrlAttivitaSviluppatoriList.ControlContentChanged += new EventHandler(m_ctrlAttivitaSviluppatoriList_ControlContentChanged);
		}

		/// <summary>
		/// Shows each assignment row as surname, a space, then first name; entities of any other
		/// type leave the row text untouched.
		/// </summary>
		private void m_ctrlAttivitaSviluppatoriList_OnEntityToListViewItem(BusinessEntity oEntity, ListViewItem lviItem)
		{
			AttivitaSviluppatore oAttivitaSviluppatore = oEntity as AttivitaSviluppatore;
			if (oAttivitaSviluppatore != null)
			{
				lviItem.Text = oAttivitaSviluppatore.CognomeSviluppatore + " " + oAttivitaSviluppatore.NomeSviluppatore;
			}
		}

		/// <summary>
		/// Marks the fresh assignment as New so that it is inserted, not updated, when saved.
		/// </summary>
		private BusinessEntity m_ctrlAttivitaSviluppatoriList_OnCreateEntityIstance()
		{
			AttivitaSviluppatore oAttivitaSviluppatore = new AttivitaSviluppatore();
			oAttivitaSviluppatore.State = MiveRo.Framework.Business.EntityState.New;
			return oAttivitaSviluppatore;
		}

		/// <summary>
		/// A change inside the assignment list counts as a change to the activity itself.
		/// </summary>
		void m_ctrlAttivitaSviluppatoriList_ControlContentChanged(object sender, EventArgs e)
		{
			SignalControlChangedEvent();
			SetEnityAsChanged();
		}

		#endregion

		#region EntityControl implementation

		/// <summary>
		/// With no entity, the editors are blanked and the method stops; the cost radio buttons and
		/// the developer checkboxes keep their previous state.
		/// </summary>
		protected override void OnSetEntity(ref BusinessEntity oOldEntity, BusinessEntity oNewEntity)
		{
			if (oNewEntity == null)
			{
				m_rtbDescrizione.Text = "";
				m_txtMinutiPrevisti.Text = "";
				m_cbIsChiusa.Checked = false;
				m_ctrlAttivitaSviluppatoriList.EntityCollection = null;

				return;
			}

			Attivita oAttivita = oNewEntity as Attivita;
			m_cbIsChiusa.Checked = oAttivita.IsChiusa;
			m_rtbDescrizione.Text = oAttivita.Descrizione;
			m_txtMinutiPrevisti.Text = AttivitaSviluppatore.FormatMinutes(oAttivita.MinutiPrevisti);

			// The default assignment is added only for new activities and only when exactly one
			// developer exists; with zero or several developers, nothing is preselected.
			if (oNewEntity.State == MiveRo.Framework.Business.EntityState.New)
			{
				// inserisco ad ogni nuova attività lo sviluppatore di default se è solo uno
				SviluppatoriHandler oSviluppatoriHandler = (SviluppatoriHandler)MiveRo.Framework.Data.EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName];
				List<Sviluppatore> aoSviluppatori = oSviluppatoriHandler.GetSviluppatoriList();
				if (aoSviluppatori.Count == 1)
				{
					Sviluppatore oSviluppatore = aoSviluppatori[0];
					AttivitaSviluppatore oAttivitaSviluppatore = new AttivitaSviluppatore();
					oAttivitaSviluppatore.IdAttivita = oAttivita.IdAttivita;
					oAttivitaSviluppatore.IdSviluppatore = oSviluppatore.IdSviluppatore;
					oAttivitaSviluppatore.IdRetribuzione = oSviluppatore.GetRetribuzioneAttuale().IdRetribuzione;
					oAttivitaSviluppatore.State = MiveRo.Framework.Business.EntityState.New;
					oAttivita.AttivitaSviluppatori.Add(oAttivitaSviluppatore);
				}
			}

			// This runs after the default assignment may have been added, so the single developer
			// is shown as already checked.
			m_ctrlSviluppatoriCheckList.SetSviluppatoriSelezionati(oAttivita.AttivitaSviluppatori);

			if (oAttivita.HasCostoPrevisto)
			{
				m_rbHasCostoStimato.Checked = true;
				// NumericUpDown.Value rejects values outside Minimum–Maximum, so the stored cost
				// must fit the range set in InitializeComponent (Maximum 100000000).
				m_nupCostoStimato.Value = (decimal)oAttivita.CostoPrevisto;
			}
			else
			{
				// When the cost is to be calculated, any stored amount is zeroed, so OnGetEntity,
				// which writes the cost only for a fixed amount, leaves it at 0.
				oAttivita.CostoPrevisto = 0;
				m_rbCalcolaCostoStimato.Checked = true;
			}
		}

		/// <summary>
		/// Returns false without writing anything when there is no entity or the description is
		/// empty; otherwise copies the editor values into the Attivita and finishes with the base
		/// implementation.
		/// </summary>
		protected override bool OnGetEntity(ref BusinessEntity oEntity)
		{
			if (oEntity != null)
			{
				bool bError = false;

				if (String.IsNullOrEmpty(m_rtbDescrizione.Text))
				{
					SignalControlError(Properties.Resources.CtrlAttivitaControl_scer_m_rtbDescrizione, m_rtbDescrizione);
					bError = true;
				}

				if (bError)
				{
					return false;
				}

				Attivita oAttivita = oEntity as Attivita;
				oAttivita.Descrizione = m_rtbDescrizione.Text;
				oAttivita.IsChiusa = m_cbIsChiusa.Checked;

				int iMinutiPrevisti = 0;
				// If parsing the time fails, Descrizione and IsChiusa have already been written to
				// the entity, but the method returns false, so the save does not go on.
				if (AttivitaSviluppatore.TryParseTime(m_txtMinutiPrevisti.Text, out iMinutiPrevisti))
				{
					oAttivita.MinutiPrevisti = iMinutiPrevisti;
				}
				else
				{
					MessageBox.Show(Properties.Resources.CtrlAttivitaControl_Err_FormatoInputTempo);
					m_txtMinutiPrevisti.Focus();
					return false;
				}

				// Aggiungo gli AttivitaSviluppatori selezionati
				List<Sviluppatore> aoSviluppatoriSelezionati = m_ctrlSviluppatoriCheckList.GetSviluppatoriSelezionati();
				// Adds an assignment for each checked developer who has none yet. Example:
				// existing {A, B}, checked {B, C} gives {A, B, C} here, and the removal pass below
				// then leaves {B, C}.
				foreach (Sviluppatore oSviluppatore in aoSviluppatoriSelezionati)
				{
					// cerco se lo sviluppatore è già presente nell'elenco
					bool bItemPresente = false;
					foreach (BusinessEntity oBusinessEntity in oAttivita.AttivitaSviluppatori)
					{
						AttivitaSviluppatore oAttivitaSviluppatore = (AttivitaSviluppatore)oBusinessEntity;
						if (oAttivitaSviluppatore.IdSviluppatore == oSviluppatore.IdSviluppatore)
						{
							bItemPresente = true;
							break;
						}
					}

					// The new entry links the activity to the developer's current pay record
					// through GetRetribuzioneAttuale, the same as the default assignment in
					// OnSetEntity.
					if (!bItemPresente)
					{
						// Creo l'oggetto
						AttivitaSviluppatore oNewAttivitaSviluppatore = new AttivitaSviluppatore();
						oNewAttivitaSviluppatore.IdAttivita = oAttivita.IdAttivita;
						oNewAttivitaSviluppatore.IdSviluppatore = oSviluppatore.IdSviluppatore;
						oNewAttivitaSviluppatore.IdRetribuzione = oSviluppatore.GetRetribuzioneAttuale().IdRetribuzione;
						oNewAttivitaSviluppatore.State = MiveRo.Framework.Business.EntityState.New;
						oAttivita.AttivitaSviluppatori.Add(oNewAttivitaSviluppatore);
					}
				}

				// Rimuovo gli AttivitaSviluppatori non selezionati
				List<BusinessEntity> aoAttivitaSviluppatoriToRemove = new List<BusinessEntity>();
				foreach (BusinessEntity oBusinessEntity in oAttivita.AttivitaSviluppatori)
				{
					AttivitaSviluppatore oActAttivitaSviluppatore = (AttivitaSviluppatore)oBusinessEntity;

					// Despite its name, this flag becomes true when the developer is still
					// checked, meaning the entry is kept; entries left false are removed.
					bool bToRemove = false;
					// cerco tra quelli selezionati se ci sono, se non ci sono devo rimuovere la relativa associazione
					foreach (Sviluppatore oSviluppatore in aoSviluppatoriSelezionati)
					{
						if (oActAttivitaSviluppatore.IdSviluppatore == oSviluppatore.IdSviluppatore)
						{
							bToRemove = true;
							break;
						}
					}

					if (!bToRemove)
					{
						aoAttivitaSviluppatoriToRemove.Add(oActAttivitaSviluppatore);
					}
				}

				// Entries are removed in a separate pass so the collection is not changed while it
				// is being enumerated.
				foreach (BusinessEntity oBusinessEntity in aoAttivitaSviluppatoriToRemove)
				{
					oAttivita.AttivitaSviluppatori.Remove(oBusinessEntity);
				}

				// CostoPrevisto is overwritten only when a fixed amount is chosen; otherwise it
				// keeps its current value.
				oAttivita.HasCostoPrevisto = m_rbHasCostoStimato.Checked;
				if (oAttivita.HasCostoPrevisto)
				{
					oAttivita.CostoPrevisto = (double)m_nupCostoStimato.Value;
				}
			}
			else
			{
				return false;
			}

			return base.OnGetEntity (ref oEntity);
		}

		#endregion

		#region Event Handler

		/// <summary>
		/// This handler and the ones below all clear the sender's error highlight before flagging
		/// the entity as modified.
		/// </summary>
		private void m_rtbDescrizione_TextChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		private void m_txtMinutiPrevisti_TextChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		private void m_cbIsChiusa_CheckedChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		private void m_rbHasCostoStimato_CheckedChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
			// The amount box is enabled only while the fixed-cost option is checked. The two radio
			// buttons share a parent, so checking one unchecks the other.
			m_nupCostoStimato.Enabled = m_rbHasCostoStimato.Checked;
		}

		private void m_rbCalcolaCostoStimato_CheckedChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		private void m_nupCostoStimato_ValueChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		#endregion
	}
}
