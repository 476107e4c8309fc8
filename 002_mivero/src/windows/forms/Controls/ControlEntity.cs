using System;
using System.Windows.Forms;

using MiveRo.Framework.Business;

namespace mivero.windows.forms.Controls
{
    /// <summary>
    /// Classe base dei controlli di modifica di una entità: gemella UserControl di
    /// <see cref="FormEntityDialog"/>. Il controllo viene caricato dalla FormEntityDialog che lo
    /// contiene (ControlEntityLoad) oppure usato come controllo di dettaglio di una
    /// ControlEntityStandardList.
    /// </summary>
    public class ControlEntity : ControlBase
    {
        /// <summary>
        /// Indica se le business entity del controllo sono state modificate
        /// </summary>
        protected bool m_bModified;

        /// <summary>
        /// Indica se i valori dei controlli sono in fase di impostazione da codice
        /// </summary>
        protected bool m_bSettingValue;

        /// <summary>
        /// Indica se il controllo e' inizializzato
        /// </summary>
        protected bool m_bInitializedControl = false;

        /// <summary>
        /// Lista che usa questo controllo come dettaglio (impostata dalla ControlEntityStandardList)
        /// </summary>
        internal ControlEntityStandardList m_oControlEntityStandardList = null;

        #region Overridable virtual methods

        /// <summary>
        /// Called with the flag that marks values as set from code, so control change handlers
        /// reached from here do not mark the entity as changed.
        /// </summary>
        protected virtual void OnSetEntity(
                        ref BusinessEntity oOldEntity,
                        BusinessEntity oNewEntity)
        {

        }

        /// <summary>
        /// Metodo chiamato dal controllo per acquisire i dati inseriti nei controlli
        /// </summary>
        /// <param name="oEntity">BusinessEntity che raccoglie le informazioni acquisite</param>
        /// <returns></returns>
        protected virtual bool OnGetEntity(
                        ref BusinessEntity oEntity)
        {
            return true;
        }

        /// <summary>
        /// Metodo richiamato all'inizializzazione del controllo
        /// </summary>
        protected virtual void InitializeControl()
        {

        }
        #endregion

        #region Entity umgmt internal methods

        /// <summary>
        /// Metodo chiamato quando si modifica un valore all'interno di un controllo
        /// </summary>
        protected virtual void SetEnityAsChanged()
        {
            // Changes made while values are being set from code are ignored, so loading data never
            // marks the control as modified.
            if (m_oEntity != null && !m_bSettingValue)
            {
                m_bModified = true;

                // Only an Unchanged entity becomes Changed, so New and other states keep their
                // state.
                if (m_oEntity.State == EntityState.Unchanged)
                {
                    m_oEntity.State = EntityState.Changed;
                }
            }
        }

        /// <summary>
        /// Segnala a chi contiene il controllo che il suo contenuto e' stato modificato
        /// dall'utente. Nulla viene segnalato mentre i valori sono impostati da codice.
        /// </summary>
        protected void SignalControlChangedEvent()
        {
            if (!m_bSettingValue && ControlContentChanged != null)
            {
                ControlContentChanged(this, new EventArgs());
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Caricamento del controllo, chiamato dalla FormEntityDialog che lo contiene al suo Load.
        /// Inizializza il controllo e, se gia' impostata, visualizza l'entità.
        /// </summary>
        public void ControlEntityLoad()
        {
            if (!DesignMode)
            {
                m_bSettingValue = true;
                InitializeControl();
                m_bSettingValue = false;
            }

            // The flag must be set before reassigning Entity. Otherwise the setter stores the
            // entity without calling OnSetEntity.
            m_bInitializedControl = true;

            if (m_oEntity != null)
            {
                this.Entity = m_oEntity;
            }
        }

        /// <summary>
        /// Sospende il layout del controllo durante il cambio di entità
        /// </summary>
        public void BeginUpdate()
        {
            SuspendLayout();
        }

        /// <summary>
        /// Riprende il layout sospeso da BeginUpdate
        /// </summary>
        public void EndUpdate()
        {
            ResumeLayout(true);
        }
        #endregion

        public ControlEntity()
        {
            InitializeComponent();
        }

        #region Entity interface methods

        protected BusinessEntity m_oEntity = null;

        /// <summary>
        /// Ottiene o imposta la proprieta' Entity del controllo
        /// </summary>
        public BusinessEntity Entity
        {
            get
            {
                // Each read runs OnGetEntity again, so it reads the controls into the entity and
                // may return null when they are incomplete.
                if (OnGetEntity(ref m_oEntity))
                    return m_oEntity;
                else
                    return null;
            }
            set
            {
                // Before ControlEntityLoad the entity is only stored; the load assigns it again
                // to fill the controls.
                if (m_bInitializedControl)
                {
                    m_bSettingValue = true;
                    OnSetEntity(ref m_oEntity, value);
                    m_bSettingValue = false;
                }
                m_oEntity = value;
            }
        }
        #endregion

        #region Events member
        public event EventHandler ControlContentChanged;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControlEntity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlEntity";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
