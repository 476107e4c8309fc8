/*
 * Provides a resizable dialog where a user fills in search fields, runs a search method that
 * reflection finds on a data handler, and returns the business entity picked from the results. The
 * caller sets Parameters, Handler and AttributeName before showing the form. On Load, each key of
 * Parameters becomes one label, one text box and one list column, and any preset BusinessEntities
 * are listed. The search button turns the text boxes into RecordKey pairs and invokes each public
 * handler method whose SearchAttribute key equals AttributeName. It then refills the list, placing
 * values in columns by matching column titles against SearchAttribute keys on the entity
 * properties.
 */
namespace mivero.windows.forms.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using MiveRo.Framework.Business;
    using MiveRo.Framework.Data;
    using MiveRo.Framework.Data.Attributes;
    using MiveRo.Framework.Data.Handlers;

    /// <summary>
    /// Form di ricerca
    /// </summary>
    public class FormSearch : FormDialog
    {
        #region private properties
        /// <summary>
        /// Container componenti
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Panel compoenti
        /// </summary>
        private GroupBox m_gbParameters;
        /// <summary>
        /// Bottone ricerca
        /// </summary>
        private Button m_btnSearch;
        /// <summary>
        /// Group controlli vista controlli
        /// </summary>
        private GroupBox m_gbResults;
        /// <summary>
        /// Controllo risultati
        /// </summary>
        private ListView m_lvResults;
        /// <summary>
        /// Parametri compoente
        /// </summary>
        private Panel m_pParameters;
        /// <summary>
        /// Split control
        /// </summary>
        private SplitContainer m_oSplit;
        /// <summary>
        /// Handler dati
        /// </summary>
        private DataEntityHandler m_oHandler;
        /// <summary>
        /// Entità selezionata
        /// </summary>
        private BusinessEntity m_oSelectedEntity;
        /// <summary>
        /// Entità di business
        /// </summary>
        private List<BusinessEntity> m_aoBusinessEntities;
        /// <summary>
        /// Nome attributo
        /// </summary>
        private string m_sAttributeName;
        /// <summary>
        /// Hash dei parametri di ricerca
        /// </summary>
        private Dictionary<String, object> m_aoParameters = new Dictionary<String, object>();
        #endregion

        #region original code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true, and the base dispose
            // runs in both cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a split layout with the parameter group (the search button plus the panel that
        /// BuildPanel fills at load) on one side and a single-select, full-row details list on the
        /// other. Sizes and texts come from the form resources. It wires the OK, Cancel, search,
        /// item-activate and Load handlers, and SetChildIndex brings the split container and the OK
        /// and Cancel buttons to the front.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearch));
            this.m_oSplit = new System.Windows.Forms.SplitContainer();
            this.m_gbParameters = new System.Windows.Forms.GroupBox();
            this.m_pParameters = new System.Windows.Forms.Panel();
            this.m_btnSearch = new System.Windows.Forms.Button();
            this.m_gbResults = new System.Windows.Forms.GroupBox();
            this.m_lvResults = new System.Windows.Forms.ListView();

            this.m_oSplit.Panel1.SuspendLayout();
            this.m_oSplit.Panel2.SuspendLayout();
            this.m_oSplit.SuspendLayout();
            this.m_gbParameters.SuspendLayout();
            this.m_gbResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            //             
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_oSplit
            // 
            resources.ApplyResources(this.m_oSplit, "m_oSplit");
            this.m_oSplit.Name = "m_oSplit";
            // 
            // m_oSplit.Panel1
            // 
            this.m_oSplit.Panel1.Controls.Add(this.m_gbParameters);
            // 
            // m_oSplit.Panel2
            // 
            this.m_oSplit.Panel2.Controls.Add(this.m_gbResults);
            // 
            // m_gbParameters
            // 
            this.m_gbParameters.Controls.Add(this.m_btnSearch);
            this.m_gbParameters.Controls.Add(this.m_pParameters);
            resources.ApplyResources(this.m_gbParameters, "m_gbParameters");
            this.m_gbParameters.Name = "m_gbParameters";
            this.m_gbParameters.TabStop = false;
            // 
            // m_pParameters
            // 
            resources.ApplyResources(this.m_pParameters, "m_pParameters");
            this.m_pParameters.Name = "m_pParameters";
            this.m_pParameters.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pParameters_Paint);
            // 
            // m_btnSearch
            // 
            resources.ApplyResources(this.m_btnSearch, "m_btnSearch");
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.UseVisualStyleBackColor = true;
            this.m_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
            // 
            // m_gbResults
            // 
            this.m_gbResults.Controls.Add(this.m_lvResults);
            resources.ApplyResources(this.m_gbResults, "m_gbResults");
            this.m_gbResults.Name = "m_gbResults";
            this.m_gbResults.TabStop = false;
            // 
            // m_lvResults
            // 
            resources.ApplyResources(this.m_lvResults, "m_lvResults");
            this.m_lvResults.FullRowSelect = true;
            this.m_lvResults.MultiSelect = false;
            this.m_lvResults.Name = "m_lvResults";
            this.m_lvResults.UseCompatibleStateImageBehavior = false;
            this.m_lvResults.View = System.Windows.Forms.View.Details;
            this.m_lvResults.ItemActivate += new System.EventHandler(this.m_lvResults_ItemActivate);
            // 
            // FormSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_oSplit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "FormSearch";
            this.Load += new System.EventHandler(this.FormSearch_Load);
            this.Controls.SetChildIndex(this.m_oSplit, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.m_oSplit.Panel1.ResumeLayout(false);
            this.m_oSplit.Panel2.ResumeLayout(false);
            this.m_oSplit.ResumeLayout(false);
            this.m_gbParameters.ResumeLayout(false);
            this.m_gbResults.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion original code

        #region public properties
        /// <summary>
        /// Handler
        /// </summary>
        public DataEntityHandler Handler
        {
            // The object whose public methods are scanned for a SearchAttribute on each search; it
            // must be set before the search button is clicked, because its type is read without a
            // null check.
            get { return m_oHandler; }
            set { m_oHandler = value; }
        }

        /// <summary>
        /// Parametri di ricerca
        /// </summary>
        public Dictionary<string, object> Parameters
        {
            // Each key serves as label text, text box tag, column title and RecordKey name, and
            // each value is the initial text box content; a string value also turns on the * to %
            // wildcard conversion for that field. The dictionary is read at load, so replacing it
            // later does not rebuild the panel.
            get { return m_aoParameters; }
            set { m_aoParameters = value; }
        }

        /// <summary>
        /// Selected entity
        /// </summary>
        public BusinessEntity SelectedEntity
        {
            // Assigned only when a single row is selected on OK or activation; otherwise it keeps
            // its previous value, so it can be null even when the dialog returns OK.
            get { return m_oSelectedEntity; }
            set { m_oSelectedEntity = value; }
        }

        /// <summary>
        /// Entites
        /// </summary>
        public List<BusinessEntity> BusinessEntities
        {
            // Listed at load and replaced by a new list on each search that returns a sequence, so
            // a reference taken earlier keeps the old entities.
            get { return m_aoBusinessEntities; }
            set { m_aoBusinessEntities = value; }
        }

        /// <summary>
        /// ATtribute name
        /// </summary>
        public string AttributeName
        {
            // Compared with SearchAttribute.KeySearch on handler methods using string equality,
            // which is ordinal and case-sensitive.
            get { return m_sAttributeName; }
            set { m_sAttributeName = value; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public FormSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>        
        public FormSearch(string SName)
        {
            InitializeComponent();
        }
        #endregion constructor

        #region public methods
        /// <summary>
        /// Aggiunge tutte le righe nella ListView
        /// </summary>
        public void PopulateList()
        {
            // Builds one row per entity and fills column j with the property whose SearchAttribute
            // key equals that column's title. A new item starts with one sub-item, and each column
            // appends one more, so index j+1 exists when the next column is reached. For example,
            // columns Name and City give SubItems[0] the name, SubItems[1] the city, plus one
            // trailing empty sub-item. Rows are appended without clearing.
            int iCols = m_lvResults.Columns.Count;
            if (m_aoBusinessEntities != null)
            {
                foreach (BusinessEntity oEntity in m_aoBusinessEntities)
                {
                    ListViewItem oListViewItem = new ListViewItem();                    
                    
                    // Property reflection is repeated for every column, and a column with no
                    // matching property keeps an empty cell.
                    for (int j = 0; j < iCols; j++)
                    {
                        // Processo la entity corrente
                        Type t = oEntity.GetType();
                        PropertyInfo[] aProperties = t.GetProperties();
                        
                        // Processa ogni proprietà
                        bool bSet = false;
                        foreach (PropertyInfo oProperty in aProperties)
                        {
                            // Processa tutti gli attributi di ricerca
                            object[] aoAttributes = oProperty.GetCustomAttributes(true);
                            for (int i = 0; i < aoAttributes.Length; i++)
                            {
                                if (aoAttributes[i] is SearchAttribute)
                                {
                                    SearchAttribute oSearchAttribute = (SearchAttribute)aoAttributes[i];
                                    if (oSearchAttribute.KeySearch == m_lvResults.Columns[j].Text)
                                    {
                                        bSet = true;
                                        object value = oProperty.GetValue(oEntity, null);
                                        // A null property value shows as an empty cell; any other
                                        // value is shown through ToString.
                                        if (value != null)
                                        {                                           
                                            oListViewItem.SubItems[j].Text = value.ToString();
                                        }
                                        else
                                        {
                                            oListViewItem.SubItems[j].Text = "";
                                        }

                                        // Adds the slot that the next column writes into.
                                        oListViewItem.SubItems.Add("");
                                    }
                                }
                            }
                        }

                        // Without a match the current cell stays empty, and a slot is still added
                        // so later columns stay under their headers.
                        if (!bSet)
                        {
                            oListViewItem.SubItems.Add("");
                        }

                        // The row carries the entity itself, and GetEntity reads it back from the
                        // selection.
                        oListViewItem.Tag = oEntity;
                    }

                    m_lvResults.Items.Add(oListViewItem);
                }

                // Widths are recalculated from the cell contents, which replaces the fixed 100
                // pixels set in BuildListView.
                m_lvResults.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        /// <summary>
        /// Constuisc le colonne in base ai parametri
        /// </summary>
        public void BuildListView()
        {
            // Adds one column per parameter key, titled with the key; PopulateList matches
            // property attributes against that title. Existing columns are kept, so a second call
            // adds duplicates.
            foreach (String s in m_aoParameters.Keys)
            {
                ColumnHeader oColumnHeader = m_lvResults.Columns.Add(s);
                oColumnHeader.Width = 100;
            }
        }
        #endregion methods

        #region private events
        /// <summary>
        /// Load Form
        /// </summary>
        private void FormSearch_Load(object sender, EventArgs e)
        {
            // Order matters here: the panel and columns are built from Parameters, and
            // PopulateList can place values only in columns that already exist.
            BuildPanel();
            BuildListView();
            PopulateList();
        }
        #endregion private events

        #region private methods
        /// <summary>
        /// Costruisce il pannello di ricerca
        /// </summary>
        public void BuildPanel()
        {
            // Places one label and one text box per key in the panel, with rows iTab (26) pixels
            // apart. Labels sit at x = iLabelTopPosition (5), and their y grows in
            // iLabelLeftPosition.
            int iTab = 26;
            int iLabelTopPosition = 5;
            int iLabelLeftPosition = 3;

            int iControlTopPosition = 2;
            // Aggiunta di tutte le labels
            foreach (String s in m_aoParameters.Keys)
            {
                Label oLabel = new Label();
                oLabel.AutoSize = true;
                oLabel.Location = new System.Drawing.Point();
                // The first label moves down by 2 and later ones by iTab, which gives label y
                // values of 5, 31, 57 and so on.
                iLabelLeftPosition += iControlTopPosition;
                oLabel.Text = s;
                oLabel.Location = new Point(iLabelTopPosition, iLabelLeftPosition);
                m_pParameters.Controls.Add(oLabel);
                iControlTopPosition = iTab;
            }

            // Calcola lunghezza labells piu lunga
            int imaxWidth = 0;
            // Every label already in the panel counts, so the text boxes start 15 pixels to the
            // right of the widest label.
            foreach (Control c in m_pParameters.Controls)
            {
                if (c is Label)
                {
                    if (c.Width > imaxWidth)
                    {
                        imaxWidth = c.Width;
                    }
                }
            }
            imaxWidth += 15;
                        
            // Aggiunta di tutti i text            
            int iTop = 0;
            iControlTopPosition = 2;
            // The same dictionary is iterated again, so each text box lands on its label's row.
            // Text box y values are 2, 28, 54, three pixels above each label.
            foreach (String s in m_aoParameters.Keys)
            {
                TextBox oParameterTextBox = new TextBox();
                // The tag holds the key, which lets FillParametersForSearch map the typed text
                // back to its parameter.
                oParameterTextBox.Tag = s;
                oParameterTextBox.Size = new System.Drawing.Size(180, 20);
                oParameterTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);

                if (m_aoParameters[s] != null)
                {
                    oParameterTextBox.Text = m_aoParameters[s].ToString();
                    if (m_aoParameters[s] is string)
                    {
                        // For string parameters a stored % is shown as *, the reverse of the
                        // conversion done in FillParametersForSearch.
                        oParameterTextBox.Text = oParameterTextBox.Text.Replace("%", "*");
                    }
                }

                iTop += iControlTopPosition;
                oParameterTextBox.Location = new Point(imaxWidth, iTop);
                m_pParameters.Controls.Add(oParameterTextBox);
                iControlTopPosition = iTab;
            }
        }

        /// <summary>
        /// btnSearchClick
        /// </summary>
        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            // Old rows are cleared first. If no method matches or the call throws, the list stays
            // empty while BusinessEntities keeps its previous contents.
            m_lvResults.Items.Clear();
            // Processo l'handler
            Type t = m_oHandler.GetType();
            // GetMethods returns public methods only, including inherited ones.
            MethodInfo[] aMethods = t.GetMethods();
            for (int i = 0; i < aMethods.Length; i++)
            {
                // Processa tutti i metodi del'handler corrente
                object[] aoAttributes = aMethods[i].GetCustomAttributes(true);
                if (aoAttributes.Length > 0)
                {
                    for (int j = 0; j < aoAttributes.Length; j++)
                    {
                        // Cerca i metodi che hanno attributo di ricerca
                        if (aoAttributes[j] is SearchAttribute)
                        {
                            // oResult is reset for each attribute, so an attribute with a
                            // different key never reuses an earlier result.
                            object oResult = null;
                            SearchAttribute oSearchAttribute = (SearchAttribute)aoAttributes[j];
                            if (oSearchAttribute.KeySearch == m_sAttributeName)
                            {
                                // Invoka il metodo di ricerca
                                try
                                {
                                    // The method receives a single argument, the RecordKey array
                                    // built from the text boxes, so its signature must accept
                                    // exactly that.
                                    oResult = aMethods[i].Invoke(m_oHandler, this.FillParametersForSearch());
                                }
                                catch (Exception oExc)
                                {
                                    // A failing call, including an argument mismatch, is only
                                    // logged; oResult stays null and nothing is listed.
                                    SafeLog("FormSearh.btnSearchClick: [FOEXC] Eccezione " + oExc.ToString(), mivero.Logger.LogLevels.FoERROR);
                                }
                            }

                            // Risultato sarà una lista di entities
                            if (oResult is IEnumerable)
                            {
                                // Each element is cast to BusinessEntity outside the try block, so
                                // a sequence holding other types throws here.
                                m_aoBusinessEntities = new List<BusinessEntity>();
                                IEnumerator oIE = ((IEnumerable)oResult).GetEnumerator();
                                while (oIE.MoveNext())
                                {
                                    m_aoBusinessEntities.Add((BusinessEntity)oIE.Current);
                                }

                                // PopulateList appends rows, so when several methods match, the
                                // rows of every result accumulate while BusinessEntities holds
                                // only the last result.
                                this.PopulateList();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills parameters for invocation
        /// </summary>
        public virtual object[] FillParametersForSearch()
        {
            // Builds one RecordKey per text box whose tag is a parameter key, in the panel's
            // control order. The array is wrapped as the only element of the Invoke argument
            // array. Because the method is virtual, a derived form can supply different arguments.
            List<RecordKey> colParams = new List<RecordKey>();

            // Get the values
            // for each parameter 
            String sFieldValue;
            foreach (Control oTextBox in m_pParameters.Controls)
            {
                if (oTextBox is TextBox)
                {
                    foreach (string sKey in m_aoParameters.Keys)
                    {
                        if (sKey == (string)((TextBox)oTextBox).Tag)
                        {
                            // Costruisco i parametri per l'handler
                            sFieldValue = ((TextBox)oTextBox).Text;                            
                            // Only string parameters get wildcard handling: empty text becomes %
                            // and * becomes %, so "Ros*" is sent as "Ros%". Other parameters pass
                            // the raw text, including empty text.
                            if (m_aoParameters[sKey] is string)
                            {
                                if (string.IsNullOrEmpty(sFieldValue))
                                {
                                    sFieldValue = "%";
                                }

                                sFieldValue = sFieldValue.Replace("*", "%");
                            }

                            colParams.Add(new RecordKey(sKey, sFieldValue));
                        }
                    }
                }
            }

            return new object[] { colParams.ToArray() };
        }
        #endregion private methods

        #region prima di sta roba!
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel disposes the form directly and sets no dialog result.
            this.Dispose();
        }

        /// <summary>
        /// Gets the entity
        /// </summary>
        private void GetEntity()
        {
            // MultiSelect is off, so at most one row can be selected; with none, SelectedEntity is
            // left unchanged.
            if (m_lvResults.SelectedItems.Count == 1)
            {
                SelectedEntity = m_lvResults.SelectedItems[0].Tag as BusinessEntity;
            }

            // The dialog closes with OK even when no row was selected, so callers must check
            // SelectedEntity.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// OK Click
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            this.GetEntity();
        }

        /// <summary>
        /// ItemActivate
        /// </summary>
        private void m_lvResults_ItemActivate(object sender, EventArgs e)
        {
            // Activating a row follows the same path as the OK button.
            this.GetEntity();
        }

        private void m_pParameters_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion
    }
}
