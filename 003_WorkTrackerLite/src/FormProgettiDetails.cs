/*
 * Edits a Progetto: its code, its description, its parent Commessa chosen from a combo, and its
 * child list of Attivita. InitializeForm fills the combo from the registered CommesseHandler and
 * wires the activity list events. OnSetEntity copies the entity into the controls and preselects
 * the combo. OnGetEntity validates the input and writes it back, returning false on any error.
 * Each edit handler clears the control's error and marks the entity changed. CommessaEnabled is
 * read in all three of those methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using mivero.windows.forms;
using WorkTrackerLite.BusinessLayer;
using MiveRo.Framework.Data;
using WorkTrackerLite.CompactDataLayer;
using WorkTrackerLite.Properties;
using MiveRo.Framework.Data.Handlers;

namespace WorkTrackerLite
{
	public partial class FormProgettiDetails : FormEntityDialog
	{
		/// <summary>
		/// Defaults to true, so the combo is filled and a selection is required unless the caller
		/// turns this off.
		/// </summary>
		private bool m_bCommessaEnabled = true;
		public bool CommessaEnabled
		{
			get { return m_bCommessaEnabled; }
			set { m_bCommessaEnabled = value; }
		}

		public FormProgettiDetails()
		{
			InitializeComponent();
		}

		protected override void InitializeForm()
		{
			base.InitializeForm();

			CommesseHandler oCommesseHandler =
				EntityHandler.EntityHandlers[typeof(Commessa).FullName] as CommesseHandler;

			if (CommessaEnabled)
			{
				List<MiveRo.Framework.Business.IdBusinessItem> aoItems = oCommesseHandler.GetBusinessItems();

				if (aoItems != null)
				{
					// Each item is wrapped with both m_abVector flags set to true; OnSetEntity and
					// OnGetEntity rely on this wrapper type.
					for (int i = 0; i < aoItems.Count; i++)
						m_cmbCommessa.Items.Add(new IdBusinessItemRestringable(aoItems[i]) { m_abVector = new bool[2] { true, true } });
				}
			}

			m_ctrlAttivitaList.MainForm = MainForm;
			this.m_ctrlAttivitaList.OnEntityToListViewItem += new mivero.windows.forms.Controls.EntityToListViewItem(m_ctrlAttivitaList_OnEntityToListViewItem);
			this.m_ctrlAttivitaList.OnCreateEntityIstance += new mivero.windows.forms.Controls.GetNewEntity(m_ctrlAttivitaList_OnCreateEntityIstance);
			m_ctrlAttivitaList.ControlContentChanged += new EventHandler(m_ctrlAttivitaList_ControlContentChanged);
		}

		/// <summary>
		/// Fills one activity row: Descrizione as the item text and MinutiPrevisti as the second
		/// column. The cast assumes the entity is an Attivita.
		/// </summary>
		private void m_ctrlAttivitaList_OnEntityToListViewItem(MiveRo.Framework.Business.BusinessEntity oEntity, ListViewItem lviItem)
		{
			Attivita oAttivita = oEntity as Attivita;
			lviItem.Text = oAttivita.Descrizione;
			lviItem.SubItems.Add(oAttivita.MinutiPrevisti.ToString());
		}

		/// <summary>
		/// Activities created from the list start with the Inserted state.
		/// </summary>
		private MiveRo.Framework.Business.BusinessEntity m_ctrlAttivitaList_OnCreateEntityIstance()
		{
			Attivita oAttivita = new Attivita();
			oAttivita.State = MiveRo.Framework.Business.EntityState.Inserted;
			return oAttivita;
		}

		private void m_ctrlAttivitaList_ControlContentChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		protected override void OnSetEntity(ref MiveRo.Framework.Business.BusinessEntity oOldEntity, MiveRo.Framework.Business.BusinessEntity oNewEntity)
		{
			// A null entity empties the text fields and detaches the activity list, but the combo
			// selection is left as it is.
			if (oNewEntity == null)
			{
				m_txtCodiceProgetto.Text = "";
				m_rtbDescrizione.Text = "";
				m_ctrlAttivitaList.EntityCollection = null;
			}
			else
			{
				if (CommessaEnabled)
				{
					CommesseHandler oCommesseHandler =
						EntityHandler.EntityHandlers[typeof(Commessa).FullName] as CommesseHandler;

					List<MiveRo.Framework.Business.IdBusinessItem> aoItems = oCommesseHandler.GetBusinessItems();

					// The job order of the project is preselected. Every item is cast to
					// IdBusinessItemRestringable, so any other item type in the combo throws.
					m_cmbCommessa.SelectedIndex = -1;
					if (oNewEntity != null)
					{
						Progetto oProgetto = oNewEntity as Progetto;
						// foreach gives no position, so iIndex counts it. If the match is the
						// third item, SelectedIndex becomes 2; with no match it stays -1.
						int iIndex = 0;
						foreach (IdBusinessItemRestringable item in m_cmbCommessa.Items)
						{
							if (oProgetto.IdCommessa == item.ItemId)
							{
								m_cmbCommessa.SelectedIndex = iIndex;
								break;
							}

							iIndex++;
						}
					}
				}
				else
					m_cmbCommessa.Enabled = false;

				Progetto oLocalEntity = oNewEntity as Progetto;
				m_txtCodiceProgetto.Text = oLocalEntity.CodiceProgetto;
				m_rtbDescrizione.Text = oLocalEntity.Descrizione;

				// The list control is given the entity's own Attivita collection, and OnGetEntity
				// reads it back from the control.
				m_ctrlAttivitaList.EntityCollection = oLocalEntity.Attivita;
			}
		}

		protected override bool OnGetEntity(ref MiveRo.Framework.Business.BusinessEntity oEntity)
		{
			if (oEntity != null)
			{
				// Errors are collected rather than returned at once, so an empty code and a
				// missing Commessa are both flagged in one pass.
				bool bError = false;

				if (string.IsNullOrEmpty(m_txtCodiceProgetto.Text))
				{
					SignalControlError(Resources.FormProgettiDetails_scer_m_txtCodiceProgetto, m_txtCodiceProgetto);
					bError = true;
				}

				if (CommessaEnabled)
				{
					if (m_cmbCommessa.SelectedItem == null)
					{
						SignalControlError(Resources.FormProgettiDetails_scer_m_cmbCommessa, m_cmbCommessa);
						bError = true;
					}
				}
				// This is null when nothing is selected; it is dereferenced only when
				// CommessaEnabled is true, and in that case a null selection has already returned
				// false.
				IdBusinessItemRestringable oComboCommessa = m_cmbCommessa.SelectedItem as IdBusinessItemRestringable;

				if (bError)
					return false;

				Progetto oLocalEntity = oEntity as Progetto;
				if (CommessaEnabled)
					oLocalEntity.IdCommessa = oComboCommessa.ItemId;

				oLocalEntity.Descrizione = m_rtbDescrizione.Text;

				oLocalEntity.CodiceProgetto = m_txtCodiceProgetto.Text;

				// This runs even when CommessaEnabled is false: a selected item still sets
				// IdCommessa, while no selection keeps the existing value.
				IdBusinessItemRestringable oCommessa = (IdBusinessItemRestringable)m_cmbCommessa.SelectedItem;
				if (oCommessa != null)
					oLocalEntity.IdCommessa = oCommessa.ItemId;

				oLocalEntity.Attivita = m_ctrlAttivitaList.EntityCollection;
			}
			else
				return false;

			// The base result is returned only after all fields have been copied into the entity.
			return base.OnGetEntity(ref oEntity);
		}

		private void m_txtCodiceProgetto_TextChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		private void m_rtbDescrizione_TextChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		private void m_ctrlAttivitaControl_ControlContentChanged(object sender, EventArgs e)
		{
			ClearError(sender as Control);
			SetEnityAsChanged();
		}

		private void m_cmbCommessa_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetEnityAsChanged();
			ClearError(m_cmbCommessa);
		}
	}
}
