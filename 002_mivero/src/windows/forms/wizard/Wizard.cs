/*
 * Shows one page at a time from an ordered collection, between a fixed header strip on top and a
 * button strip at the bottom. Every user move goes through SwitchTo, which lets BeforeSwitchPages
 * redirect or veto it, then assigns SelectedIndex; that setter runs ActivatePage, which parents
 * the pages, hides all but the chosen one, sizes it and refreshes the buttons and painting.
 * Titles, descriptions and images are painted by Paint handlers, not held in child controls, so
 * each change to them needs an Invalidate to show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivero.windows.forms.wizard {
    /// <summary>
    /// Controllo wizard: mostra una pagina alla volta con un'intestazione (titolo, descrizione,
    /// immagine) e i pulsanti Indietro/Avanti/Fine/Annulla. Prima e dopo ogni cambio di pagina
    /// notifica BeforeSwitchPages (che può cambiare la pagina di destinazione o annullare) e
    /// AfterSwitchPages. Fine e Annulla chiudono la form che contiene il wizard.
    /// </summary>
    public class Wizard : UserControl {
        #region Nested types

        /// <summary>
        /// One instance is shared by all BeforeSwitchPages subscribers, so a later handler sees,
        /// and can override, the NewIndex or Cancel set by an earlier one.
        /// </summary>
        public class BeforeSwitchPagesEventArgs : EventArgs {
            private int m_iOldIndex;
            private int m_iNewIndex;
            private bool m_bCancel = false;

            public BeforeSwitchPagesEventArgs(int iOldIndex, int iNewIndex) {
                m_iOldIndex = iOldIndex;
                m_iNewIndex = iNewIndex;
            }

            public int OldIndex {
                get { return m_iOldIndex; }
            }

            /// <summary>
            /// La pagina verso cui si va: l'handler può cambiarla
            /// </summary>
            public int NewIndex {
                get { return m_iNewIndex; }
                set { m_iNewIndex = value; }
            }

            /// <summary>
            /// Se impostato a true il wizard resta sulla pagina corrente
            /// </summary>
            public bool Cancel {
                get { return m_bCancel; }
                set { m_bCancel = value; }
            }
        }

        /// <summary>
        /// NewIndex here is the index actually reached, which differs from the requested one when a
        /// BeforeSwitchPages handler redirected the move.
        /// </summary>
        public class AfterSwitchPagesEventArgs : EventArgs {
            private int m_iOldIndex;
            private int m_iNewIndex;

            public AfterSwitchPagesEventArgs(int iOldIndex, int iNewIndex) {
                m_iOldIndex = iOldIndex;
                m_iNewIndex = iNewIndex;
            }

            public int OldIndex {
                get { return m_iOldIndex; }
            }

            public int NewIndex {
                get { return m_iNewIndex; }
            }
        }

        public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);

        public delegate void AfterSwitchPagesEventHandler(object sender, AfterSwitchPagesEventArgs e);

        #endregion

        /// <summary>
        /// Pixel sizes: HEADER_HEIGHT is the header strip and the top offset of standard pages,
        /// BUTTONS_HEIGHT the bottom strip, WELCOME_WIDTH the painted band left of Welcome and
        /// Finish pages.
        /// </summary>
        private const int HEADER_HEIGHT = 64;
        private const int BUTTONS_HEIGHT = 48;
        private const int WELCOME_WIDTH = 164;

        private WizardPagesCollection m_oPages;
        /// <summary>
        /// -1 means no page; from it, Next moves to index 0 when at least one page exists.
        /// </summary>
        private int m_iSelectedIndex = -1;
        private Image m_oHeaderImage = null;
        private Image m_oWelcomeImage = null;

        private Panel m_pnlHeader;
        private Panel m_pnlButtons;
        private Button m_btnBack;
        private Button m_btnNext;
        private Button m_btnFinish;
        private Button m_btnCancel;

        public event EventHandler Finish;
        public event CancelEventHandler Cancel;
        public event BeforeSwitchPagesEventHandler BeforeSwitchPages;
        public event AfterSwitchPagesEventHandler AfterSwitchPages;

        public Wizard() {
            m_oPages = new WizardPagesCollection(this);
            InitializeComponent();
        }

        /// <summary>
        /// Button positions are computed by LayoutButtons at the end of setup and again on every
        /// resize of the strip, because they are measured from its right edge.
        /// </summary>
        private void InitializeComponent() {
            this.m_pnlHeader = new Panel();
            this.m_pnlButtons = new Panel();
            this.m_btnBack = new Button();
            this.m_btnNext = new Button();
            this.m_btnFinish = new Button();
            this.m_btnCancel = new Button();
            this.SuspendLayout();
            // 
            // m_pnlHeader
            // 
            this.m_pnlHeader.BackColor = SystemColors.Window;
            this.m_pnlHeader.Height = HEADER_HEIGHT;
            this.m_pnlHeader.Dock = DockStyle.Top;
            this.m_pnlHeader.Name = "m_pnlHeader";
            this.m_pnlHeader.Paint += new PaintEventHandler(this.m_pnlHeader_Paint);
            // 
            // m_btnBack, m_btnNext, m_btnFinish, m_btnCancel
            // 
            this.m_btnBack.Name = "m_btnBack";
            this.m_btnBack.Text = "< Indietro";
            this.m_btnBack.Size = new Size(75, 23);
            this.m_btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnBack.Click += new EventHandler(this.m_btnBack_Click);
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.Text = "Avanti >";
            this.m_btnNext.Size = new Size(75, 23);
            this.m_btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnNext.Click += new EventHandler(this.m_btnNext_Click);
            this.m_btnFinish.Name = "m_btnFinish";
            this.m_btnFinish.Text = "Fine";
            this.m_btnFinish.Size = new Size(75, 23);
            this.m_btnFinish.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnFinish.Click += new EventHandler(this.m_btnFinish_Click);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Text = "Annulla";
            this.m_btnCancel.Size = new Size(75, 23);
            this.m_btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnCancel.Click += new EventHandler(this.m_btnCancel_Click);
            // 
            // m_pnlButtons
            // 
            this.m_pnlButtons.Height = BUTTONS_HEIGHT;
            this.m_pnlButtons.Dock = DockStyle.Bottom;
            this.m_pnlButtons.Name = "m_pnlButtons";
            this.m_pnlButtons.Controls.Add(this.m_btnBack);
            this.m_pnlButtons.Controls.Add(this.m_btnNext);
            this.m_pnlButtons.Controls.Add(this.m_btnFinish);
            this.m_pnlButtons.Controls.Add(this.m_btnCancel);
            this.m_pnlButtons.Paint += new PaintEventHandler(this.m_pnlButtons_Paint);
            this.m_pnlButtons.Resize += new EventHandler(this.m_pnlButtons_Resize);
            // 
            // Wizard
            // 
            this.Controls.Add(this.m_pnlHeader);
            this.Controls.Add(this.m_pnlButtons);
            this.Name = "Wizard";
            this.Size = new Size(498, 360);
            this.ResumeLayout(false);
            LayoutButtons();
        }

        #region Properties

        /// <summary>
        /// Le pagine del wizard, nell'ordine di navigazione
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardPagesCollection Pages {
            get { return m_oPages; }
        }

        /// <summary>
        /// Indice della pagina visualizzata (-1 = nessuna). Impostarlo non genera gli eventi di
        /// cambio pagina.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex {
            get { return m_iSelectedIndex; }
            set {
                // Any value is stored without a range check; an out-of-range index makes
                // SelectedPage null, so ActivatePage hides every page.
                m_iSelectedIndex = value;
                ActivatePage();
            }
        }

        [Browsable(false)]
        public WizardPage SelectedPage {
            get {
                if (m_iSelectedIndex < 0 || m_iSelectedIndex >= m_oPages.Count) return null;
                return m_oPages[m_iSelectedIndex];
            }
        }

        /// <summary>
        /// Immagine dell'intestazione delle pagine Standard/Custom
        /// </summary>
        public Image HeaderImage {
            get { return m_oHeaderImage; }
            set {
                m_oHeaderImage = value;
                // Only the header strip is repainted, since the header image is drawn solely by
                // its Paint handler.
                m_pnlHeader.Invalidate();
            }
        }

        /// <summary>
        /// Immagine laterale delle pagine Welcome/Finish
        /// </summary>
        public Image WelcomeImage {
            get { return m_oWelcomeImage; }
            set {
                m_oWelcomeImage = value;
                // The whole control is invalidated because the welcome image is drawn by OnPaint
                // on the wizard's own surface.
                Invalidate();
            }
        }
        #endregion

        #region Page switching

        /// <summary>
        /// Va alla pagina successiva (o a quella scelta dall'handler di BeforeSwitchPages)
        /// </summary>
        public void Next() {
            if (m_iSelectedIndex + 1 < m_oPages.Count) {
                SwitchTo(m_iSelectedIndex + 1);
            }
        }

        /// <summary>
        /// Torna alla pagina precedente (o a quella scelta dall'handler di BeforeSwitchPages)
        /// </summary>
        public void Back() {
            if (m_iSelectedIndex > 0) {
                SwitchTo(m_iSelectedIndex - 1);
            }
        }

        private void SwitchTo(int iNewIndex) {
            // The old index is captured before the move so AfterSwitchPages can report where the
            // wizard came from.
            int iOldIndex = m_iSelectedIndex;
            BeforeSwitchPagesEventArgs oBefore = new BeforeSwitchPagesEventArgs(iOldIndex, iNewIndex);
            if (BeforeSwitchPages != null) {
                BeforeSwitchPages(this, oBefore);
            }
            // A redirect outside 0..Count-1 is dropped just like a cancel, and AfterSwitchPages is
            // then not raised. Example: with 4 pages a handler setting NewIndex to 4 leaves the
            // wizard where it was.
            if (oBefore.Cancel || oBefore.NewIndex < 0 || oBefore.NewIndex >= m_oPages.Count) {
                return;
            }
            SelectedIndex = oBefore.NewIndex;
            if (AfterSwitchPages != null) {
                AfterSwitchPages(this, new AfterSwitchPagesEventArgs(iOldIndex, m_iSelectedIndex));
            }
        }

        private void ActivatePage() {
            WizardPage oSelected = SelectedPage;
            foreach (WizardPage oPage in m_oPages) {
                // Pages not yet parented to the wizard become its children here, whenever they
                // joined the collection.
                if (oPage.Parent != this) {
                    Controls.Add(oPage);
                }
                if (oPage != oSelected) {
                    oPage.Visible = false;
                }
            }
            if (oSelected != null) {
                // Welcome and Finish pages hide the header and start WELCOME_WIDTH px from the
                // left, leaving the band OnPaint fills. Example: on a 498x360 client area a
                // Welcome page gets bounds (164, 0, 334, 312) and a standard page (0, 64, 498,
                // 248).
                bool bWelcome = (oSelected.Style == WizardPageStyle.Welcome || oSelected.Style == WizardPageStyle.Finish);
                m_pnlHeader.Visible = !bWelcome;
                int iTop = bWelcome ? 0 : HEADER_HEIGHT;
                int iLeft = bWelcome ? WELCOME_WIDTH : 0;
                oSelected.SetBounds(iLeft, iTop, Math.Max(0, ClientSize.Width - iLeft), Math.Max(0, ClientSize.Height - iTop - BUTTONS_HEIGHT));
                oSelected.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                oSelected.Visible = true;
                oSelected.BringToFront();
            }
            UpdateButtons();
            UpdateHeader();
        }

        private void UpdateButtons() {
            int iCount = m_oPages.Count;
            WizardPage oSelected = SelectedPage;
            // A page counts as last by position or by Finish style, so a Finish page mid-sequence
            // disables Next and enables Finish. With no pages, -1 equals Count - 1, so Finish is
            // enabled and Next is not.
            bool bLast = (m_iSelectedIndex == iCount - 1) || (oSelected != null && oSelected.Style == WizardPageStyle.Finish);
            m_btnBack.Enabled = m_iSelectedIndex > 0;
            m_btnNext.Enabled = !bLast && m_iSelectedIndex >= 0;
            m_btnFinish.Enabled = bLast;
        }

        internal void UpdateHeader() {
            m_pnlHeader.Invalidate();
            Invalidate();
        }
        #endregion

        #region Event handlers

        private void m_btnBack_Click(object sender, EventArgs e) {
            Back();
        }

        private void m_btnNext_Click(object sender, EventArgs e) {
            Next();
        }

        private void m_btnFinish_Click(object sender, EventArgs e) {
            // Finish subscribers cannot veto, unlike Cancel; the containing form then closes with
            // OK, and without a form raising the event is the only effect.
            if (Finish != null) {
                Finish(this, EventArgs.Empty);
            }
            Form oForm = FindForm();
            if (oForm != null) {
                oForm.DialogResult = DialogResult.OK;
                oForm.Close();
            }
        }

        private void m_btnCancel_Click(object sender, EventArgs e) {
            CancelEventArgs oArgs = new CancelEventArgs();
            if (Cancel != null) {
                Cancel(this, oArgs);
            }
            // The form closes only when no Cancel subscriber set Cancel to true.
            if (!oArgs.Cancel) {
                Form oForm = FindForm();
                if (oForm != null) {
                    oForm.DialogResult = DialogResult.Cancel;
                    oForm.Close();
                }
            }
        }

        private void m_pnlButtons_Resize(object sender, EventArgs e) {
            LayoutButtons();
        }

        private void LayoutButtons() {
            // Buttons are right-aligned 8 px from the edge and vertically centred. Example: strip
            // width 498 gives iRight 490 and iTop 12, so Cancel x=415, Finish 332, Next 249, Back
            // 174; Back sits directly against Next.
            int iTop = (BUTTONS_HEIGHT - 23) / 2;
            int iRight = m_pnlButtons.ClientSize.Width - 8;
            m_btnCancel.Location = new Point(iRight - 75, iTop);
            m_btnFinish.Location = new Point(iRight - 75 * 2 - 8, iTop);
            m_btnNext.Location = new Point(iRight - 75 * 3 - 16, iTop);
            m_btnBack.Location = new Point(iRight - 75 * 4 - 16, iTop);
        }

        private void m_pnlButtons_Paint(object sender, PaintEventArgs e) {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, m_pnlButtons.Width, 0);
        }

        private void m_pnlHeader_Paint(object sender, PaintEventArgs e) {
            WizardPage oPage = SelectedPage;
            Graphics g = e.Graphics;
            int iTextRight = m_pnlHeader.Width - 8;
            if (m_oHeaderImage != null) {
                // The header image is a square of HEADER_HEIGHT - 8 = 56 px, 4 px from the top and
                // right, and text stops 4 px left of it: at width 498 the image starts at x=438
                // and text ends at 430.
                int iSize = HEADER_HEIGHT - 8;
                g.DrawImage(m_oHeaderImage, m_pnlHeader.Width - iSize - 4, 4, iSize, iSize);
                iTextRight -= iSize + 4;
            }
            if (oPage != null) {
                using (Font oBold = new Font(Font, FontStyle.Bold)) {
                    g.DrawString(oPage.Title, oBold, SystemBrushes.WindowText, new RectangleF(12, 8, Math.Max(0, iTextRight - 12), 18));
                }
                g.DrawString(oPage.Description, Font, SystemBrushes.WindowText, new RectangleF(24, 28, Math.Max(0, iTextRight - 24), HEADER_HEIGHT - 30));
            }
            g.DrawLine(SystemPens.ControlDark, 0, HEADER_HEIGHT - 1, m_pnlHeader.Width, HEADER_HEIGHT - 1);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            WizardPage oPage = SelectedPage;
            if (oPage != null && (oPage.Style == WizardPageStyle.Welcome || oPage.Style == WizardPageStyle.Finish)) {
                // The band is filled with the window colour first, so a missing image leaves a
                // plain band; DrawImage stretches any image to the whole band.
                Rectangle oSide = new Rectangle(0, 0, WELCOME_WIDTH, Math.Max(0, ClientSize.Height - BUTTONS_HEIGHT));
                e.Graphics.FillRectangle(SystemBrushes.Window, oSide);
                if (m_oWelcomeImage != null) {
                    e.Graphics.DrawImage(m_oWelcomeImage, oSide);
                }
            }
        }

        /// <summary>
        /// The wizard always starts from its first page, whatever page the collection selected
        /// while the pages were added.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (!DesignMode && m_oPages.Count > 0) {
                // Assigning SelectedIndex directly raises neither BeforeSwitchPages nor
                // AfterSwitchPages, and the designer never selects a page.
                SelectedIndex = 0;
            }
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            if (SelectedPage != null) {
                // ActivatePage recomputes the selected page's bounds for the new size and
                // refreshes the buttons and painting.
                ActivatePage();
            }
        }
        #endregion
    }
}
