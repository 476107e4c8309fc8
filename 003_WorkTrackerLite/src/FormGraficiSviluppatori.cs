/*
 * Builds a dialog that shows how one employee's logged time, and the cost of that time, splits
 * across job orders, projects or activities over a date range, as two pie charts and two tables.
 * On Refresh, reports fetched through the business-layer handler are grouped by the chosen key
 * into a dictionary of time, cost, color and customer. That one dictionary feeds FillChart and
 * FillList for both the time tabs and the expense tabs. The chart options group stays disabled
 * until a refresh runs, so its slider and legend handlers, which touch the first legend, chart and
 * series of both charts, act only after FillChart has built a pie. Clear empties everything and
 * disables the options again, and Copy puts the visible tab's chart image or table on the
 * clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.Properties;
using MiveRo.Framework.Data;
using WorkTrackerLite.CompactDataLayer;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GraphicsCore;
using System.Diagnostics;
using Xceed.Chart.Utilities;
using System.Drawing.Printing;

namespace WorkTrackerLite
{
    /// <summary>
    /// Employee occupation dialog built on FormDialog; it holds no data between refreshes other
    /// than what its controls show.
    /// </summary>
    public class FormGraficiSviluppatori : mivero.windows.forms.FormDialog
    {
        /// <summary>
        /// Ten slice colors handed out in order, one to each new grouping key; after the tenth key
        /// the index wraps, so an eleventh key reuses IndianRed.
        /// </summary>
        private Color[] aoColori = new Color[] { Color.IndianRed, Color.Peru, Color.DarkKhaki, Color.OliveDrab, Color.DarkSeaGreen, Color.MediumSeaGreen, Color.SteelBlue, Color.SlateBlue, Color.MediumOrchid, Color.HotPink };

        #region Controlli
        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl m_tcGraficiSviluppatore;
        private System.Windows.Forms.TabPage m_tpTimeChart;
        private System.Windows.Forms.TabPage m_tpTimeList;
        private System.Windows.Forms.Label m_lblPersona;
        private System.Windows.Forms.ComboBox m_cbSviluppatori;
        private System.Windows.Forms.DateTimePicker m_dtDateFrom;
        private System.Windows.Forms.Label m_lblDataDa;
        private System.Windows.Forms.Label m_lblDataA;
        private System.Windows.Forms.DateTimePicker m_dtDateTo;
        private System.Windows.Forms.Button m_btnRefresh;
        private System.Windows.Forms.Button m_btnClear;
        private System.Windows.Forms.GroupBox m_gbChart;
        private System.Windows.Forms.RadioButton m_rbProgetto;
        private System.Windows.Forms.RadioButton m_rbCommessa;
        private System.Windows.Forms.Label m_lblDistribution;
        private System.Windows.Forms.RadioButton m_rbAttivita;
        private System.Windows.Forms.TrackBar m_tbRadius;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label m_lblRaggio;
        private System.Windows.Forms.TrackBar m_tbAngle;
        private System.Windows.Forms.Label m_lblRuota;
        private System.Windows.Forms.TrackBar m_tbLegendVPos;
        private System.Windows.Forms.TabPage m_tpExpenseChart;
        private System.Windows.Forms.TabPage m_tpExpenseList;
        private System.Windows.Forms.CheckBox m_ckbShowLegend;
        private Button m_btnCopy;
        /// <summary>
        /// Time pie on tab 0; tab 3 holds m_lvCosti, tab 2 m_ChartControlCosti and tab 1 m_lvTempi,
        /// the indexes m_btnCopy_Click switches on.
        /// </summary>
        private ChartControl m_ChartControlTempi;
        private ListView m_lvTempi;
        private ChartControl m_ChartControlCosti;
        private ColumnHeader m_lvTempiCliente;
        private ColumnHeader m_lvTempiTitolo;
        private ColumnHeader m_lvTempiTempo;
        private ColumnHeader m_lvTempiPercentuale;
        private ListView m_lvCosti;
        private ColumnHeader m_lvchCostiCliente;
        private ColumnHeader m_lvchCostiTitolo;
        private ColumnHeader m_lvchCostiCosto;
        private ColumnHeader m_lvchCostiPercentuale;
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base dialog
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. m_btnOk and m_btnCancel are inherited from FormDialog: Ok is relabeled
        /// Close and closes the form, and Cancel is hidden. The radius, angle and legend sliders
        /// range over 20–150, 0–360 and 0–200, and the options group starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGraficiSviluppatori));
            this.m_tcGraficiSviluppatore = new System.Windows.Forms.TabControl();
            this.m_tpTimeChart = new System.Windows.Forms.TabPage();
            this.m_ChartControlTempi = new Xceed.Chart.ChartControl();
            this.m_tpTimeList = new System.Windows.Forms.TabPage();
            this.m_lvTempi = new System.Windows.Forms.ListView();
            this.m_lvTempiCliente = new System.Windows.Forms.ColumnHeader();
            this.m_lvTempiTitolo = new System.Windows.Forms.ColumnHeader();
            this.m_lvTempiTempo = new System.Windows.Forms.ColumnHeader();
            this.m_lvTempiPercentuale = new System.Windows.Forms.ColumnHeader();
            this.m_tpExpenseChart = new System.Windows.Forms.TabPage();
            this.m_ChartControlCosti = new Xceed.Chart.ChartControl();
            this.m_tpExpenseList = new System.Windows.Forms.TabPage();
            this.m_lvCosti = new System.Windows.Forms.ListView();
            this.m_lvchCostiCliente = new System.Windows.Forms.ColumnHeader();
            this.m_lvchCostiTitolo = new System.Windows.Forms.ColumnHeader();
            this.m_lvchCostiCosto = new System.Windows.Forms.ColumnHeader();
            this.m_lvchCostiPercentuale = new System.Windows.Forms.ColumnHeader();
            this.m_lblPersona = new System.Windows.Forms.Label();
            this.m_cbSviluppatori = new System.Windows.Forms.ComboBox();
            this.m_dtDateFrom = new System.Windows.Forms.DateTimePicker();
            this.m_lblDataDa = new System.Windows.Forms.Label();
            this.m_lblDataA = new System.Windows.Forms.Label();
            this.m_dtDateTo = new System.Windows.Forms.DateTimePicker();
            this.m_btnRefresh = new System.Windows.Forms.Button();
            this.m_btnClear = new System.Windows.Forms.Button();
            this.m_gbChart = new System.Windows.Forms.GroupBox();
            this.m_ckbShowLegend = new System.Windows.Forms.CheckBox();
            this.m_tbLegendVPos = new System.Windows.Forms.TrackBar();
            this.m_tbAngle = new System.Windows.Forms.TrackBar();
            this.m_lblRuota = new System.Windows.Forms.Label();
            this.m_tbRadius = new System.Windows.Forms.TrackBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_lblRaggio = new System.Windows.Forms.Label();
            this.m_rbAttivita = new System.Windows.Forms.RadioButton();
            this.m_rbProgetto = new System.Windows.Forms.RadioButton();
            this.m_rbCommessa = new System.Windows.Forms.RadioButton();
            this.m_lblDistribution = new System.Windows.Forms.Label();
            this.m_btnCopy = new System.Windows.Forms.Button();
            this.m_tcGraficiSviluppatore.SuspendLayout();
            this.m_tpTimeChart.SuspendLayout();
            this.m_tpTimeList.SuspendLayout();
            this.m_tpExpenseChart.SuspendLayout();
            this.m_tpExpenseList.SuspendLayout();
            this.m_gbChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbLegendVPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_btnOk.Location = new System.Drawing.Point(680, 680);
            this.m_btnOk.Text = "Close";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_btnCancel.Location = new System.Drawing.Point(599, 680);
            this.m_btnCancel.Visible = false;
            // 
            // m_tcGraficiSviluppatore
            // 
            this.m_tcGraficiSviluppatore.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tcGraficiSviluppatore.Controls.Add(this.m_tpTimeChart);
            this.m_tcGraficiSviluppatore.Controls.Add(this.m_tpTimeList);
            this.m_tcGraficiSviluppatore.Controls.Add(this.m_tpExpenseChart);
            this.m_tcGraficiSviluppatore.Controls.Add(this.m_tpExpenseList);
            this.m_tcGraficiSviluppatore.Location = new System.Drawing.Point(12, 159);
            this.m_tcGraficiSviluppatore.Name = "m_tcGraficiSviluppatore";
            this.m_tcGraficiSviluppatore.SelectedIndex = 0;
            this.m_tcGraficiSviluppatore.Size = new System.Drawing.Size(733, 504);
            this.m_tcGraficiSviluppatore.TabIndex = 2;
            // 
            // m_tpTimeChart
            // 
            this.m_tpTimeChart.Controls.Add(this.m_ChartControlTempi);
            this.m_tpTimeChart.Location = new System.Drawing.Point(4, 22);
            this.m_tpTimeChart.Name = "m_tpTimeChart";
            this.m_tpTimeChart.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpTimeChart.Size = new System.Drawing.Size(725, 478);
            this.m_tpTimeChart.TabIndex = 0;
            this.m_tpTimeChart.Text = "Time Pie";
            this.m_tpTimeChart.UseVisualStyleBackColor = true;
            // 
            // m_ChartControlTempi
            // 
            this.m_ChartControlTempi.BackColor = System.Drawing.SystemColors.Control;
            this.m_ChartControlTempi.Background = ((Xceed.Chart.Standard.Background)(resources.GetObject("m_ChartControlTempi.Background")));
            this.m_ChartControlTempi.Charts = ((Xceed.Chart.Core.ChartCollection)(resources.GetObject("m_ChartControlTempi.Charts")));
            this.m_ChartControlTempi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ChartControlTempi.InteractivityOperations = ((Xceed.Chart.Core.InteractivityOperationsCollection)(resources.GetObject("m_ChartControlTempi.InteractivityOperations")));
            this.m_ChartControlTempi.Labels = ((Xceed.Chart.Standard.ChartLabelCollection)(resources.GetObject("m_ChartControlTempi.Labels")));
            this.m_ChartControlTempi.Legends = ((Xceed.Chart.Core.LegendCollection)(resources.GetObject("m_ChartControlTempi.Legends")));
            this.m_ChartControlTempi.Location = new System.Drawing.Point(3, 3);
            this.m_ChartControlTempi.Name = "m_ChartControlTempi";
            this.m_ChartControlTempi.Settings = ((Xceed.Chart.Core.Settings)(resources.GetObject("m_ChartControlTempi.Settings")));
            this.m_ChartControlTempi.Size = new System.Drawing.Size(719, 472);
            this.m_ChartControlTempi.TabIndex = 0;
            this.m_ChartControlTempi.Text = "chartControl1";
            this.m_ChartControlTempi.Watermarks = ((Xceed.Chart.Standard.WatermarkCollection)(resources.GetObject("m_ChartControlTempi.Watermarks")));
            // 
            // m_tpTimeList
            // 
            this.m_tpTimeList.Controls.Add(this.m_lvTempi);
            this.m_tpTimeList.Location = new System.Drawing.Point(4, 22);
            this.m_tpTimeList.Name = "m_tpTimeList";
            this.m_tpTimeList.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpTimeList.Size = new System.Drawing.Size(725, 478);
            this.m_tpTimeList.TabIndex = 1;
            this.m_tpTimeList.Text = "Time Table";
            this.m_tpTimeList.UseVisualStyleBackColor = true;
            // 
            // m_lvTempi
            // 
            this.m_lvTempi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvTempiCliente,
            this.m_lvTempiTitolo,
            this.m_lvTempiTempo,
            this.m_lvTempiPercentuale});
            this.m_lvTempi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvTempi.FullRowSelect = true;
            this.m_lvTempi.GridLines = true;
            this.m_lvTempi.Location = new System.Drawing.Point(3, 3);
            this.m_lvTempi.Name = "m_lvTempi";
            this.m_lvTempi.Size = new System.Drawing.Size(719, 472);
            this.m_lvTempi.TabIndex = 0;
            this.m_lvTempi.UseCompatibleStateImageBehavior = false;
            this.m_lvTempi.View = System.Windows.Forms.View.Details;
            // 
            // m_lvTempiCliente
            // 
            this.m_lvTempiCliente.Text = "Customer";
            this.m_lvTempiCliente.Width = 200;
            // 
            // m_lvTempiTitolo
            // 
            this.m_lvTempiTitolo.Text = "";
            this.m_lvTempiTitolo.Width = 200;
            // 
            // m_lvTempiTempo
            // 
            this.m_lvTempiTempo.Text = "Time";
            this.m_lvTempiTempo.Width = 100;
            // 
            // m_lvTempiPercentuale
            // 
            this.m_lvTempiPercentuale.Text = "%";
            // 
            // m_tpExpenseChart
            // 
            this.m_tpExpenseChart.Controls.Add(this.m_ChartControlCosti);
            this.m_tpExpenseChart.Location = new System.Drawing.Point(4, 22);
            this.m_tpExpenseChart.Name = "m_tpExpenseChart";
            this.m_tpExpenseChart.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpExpenseChart.Size = new System.Drawing.Size(725, 478);
            this.m_tpExpenseChart.TabIndex = 2;
            this.m_tpExpenseChart.Text = "Expense Pie";
            this.m_tpExpenseChart.UseVisualStyleBackColor = true;
            // 
            // m_ChartControlCosti
            // 
            this.m_ChartControlCosti.BackColor = System.Drawing.SystemColors.Control;
            this.m_ChartControlCosti.Background = ((Xceed.Chart.Standard.Background)(resources.GetObject("m_ChartControlCosti.Background")));
            this.m_ChartControlCosti.Charts = ((Xceed.Chart.Core.ChartCollection)(resources.GetObject("m_ChartControlCosti.Charts")));
            this.m_ChartControlCosti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ChartControlCosti.InteractivityOperations = ((Xceed.Chart.Core.InteractivityOperationsCollection)(resources.GetObject("m_ChartControlCosti.InteractivityOperations")));
            this.m_ChartControlCosti.Labels = ((Xceed.Chart.Standard.ChartLabelCollection)(resources.GetObject("m_ChartControlCosti.Labels")));
            this.m_ChartControlCosti.Legends = ((Xceed.Chart.Core.LegendCollection)(resources.GetObject("m_ChartControlCosti.Legends")));
            this.m_ChartControlCosti.Location = new System.Drawing.Point(3, 3);
            this.m_ChartControlCosti.Name = "m_ChartControlCosti";
            this.m_ChartControlCosti.Settings = ((Xceed.Chart.Core.Settings)(resources.GetObject("m_ChartControlCosti.Settings")));
            this.m_ChartControlCosti.Size = new System.Drawing.Size(719, 472);
            this.m_ChartControlCosti.TabIndex = 0;
            this.m_ChartControlCosti.Text = "chartControl2";
            this.m_ChartControlCosti.Watermarks = ((Xceed.Chart.Standard.WatermarkCollection)(resources.GetObject("m_ChartControlCosti.Watermarks")));
            // 
            // m_tpExpenseList
            // 
            this.m_tpExpenseList.Controls.Add(this.m_lvCosti);
            this.m_tpExpenseList.Location = new System.Drawing.Point(4, 22);
            this.m_tpExpenseList.Name = "m_tpExpenseList";
            this.m_tpExpenseList.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpExpenseList.Size = new System.Drawing.Size(725, 478);
            this.m_tpExpenseList.TabIndex = 3;
            this.m_tpExpenseList.Text = "Expense Table";
            this.m_tpExpenseList.UseVisualStyleBackColor = true;
            // 
            // m_lvCosti
            // 
            this.m_lvCosti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchCostiCliente,
            this.m_lvchCostiTitolo,
            this.m_lvchCostiCosto,
            this.m_lvchCostiPercentuale});
            this.m_lvCosti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvCosti.FullRowSelect = true;
            this.m_lvCosti.GridLines = true;
            this.m_lvCosti.Location = new System.Drawing.Point(3, 3);
            this.m_lvCosti.Name = "m_lvCosti";
            this.m_lvCosti.Size = new System.Drawing.Size(719, 472);
            this.m_lvCosti.TabIndex = 1;
            this.m_lvCosti.UseCompatibleStateImageBehavior = false;
            this.m_lvCosti.View = System.Windows.Forms.View.Details;
            // 
            // m_lvchCostiCliente
            // 
            this.m_lvchCostiCliente.Text = "Customer";
            this.m_lvchCostiCliente.Width = 200;
            // 
            // m_lvchCostiTitolo
            // 
            this.m_lvchCostiTitolo.Text = "";
            this.m_lvchCostiTitolo.Width = 200;
            // 
            // m_lvchCostiCosto
            // 
            this.m_lvchCostiCosto.Text = "Expense";
            // 
            // m_lvchCostiPercentuale
            // 
            this.m_lvchCostiPercentuale.Text = "%";
            // 
            // m_lblPersona
            // 
            this.m_lblPersona.AutoSize = true;
            this.m_lblPersona.Location = new System.Drawing.Point(13, 15);
            this.m_lblPersona.Name = "m_lblPersona";
            this.m_lblPersona.Size = new System.Drawing.Size(53, 13);
            this.m_lblPersona.TabIndex = 3;
            this.m_lblPersona.Text = "Employee";
            // 
            // m_cbSviluppatori
            // 
            this.m_cbSviluppatori.FormattingEnabled = true;
            this.m_cbSviluppatori.Location = new System.Drawing.Point(72, 12);
            this.m_cbSviluppatori.Name = "m_cbSviluppatori";
            this.m_cbSviluppatori.Size = new System.Drawing.Size(189, 21);
            this.m_cbSviluppatori.TabIndex = 4;
            this.m_cbSviluppatori.SelectedIndexChanged += new System.EventHandler(this.m_cbSviluppatori_SelectedIndexChanged);
            // 
            // m_dtDateFrom
            // 
            this.m_dtDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtDateFrom.Location = new System.Drawing.Point(329, 12);
            this.m_dtDateFrom.Name = "m_dtDateFrom";
            this.m_dtDateFrom.Size = new System.Drawing.Size(101, 20);
            this.m_dtDateFrom.TabIndex = 5;
            // 
            // m_lblDataDa
            // 
            this.m_lblDataDa.AutoSize = true;
            this.m_lblDataDa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lblDataDa.Location = new System.Drawing.Point(267, 15);
            this.m_lblDataDa.Name = "m_lblDataDa";
            this.m_lblDataDa.Size = new System.Drawing.Size(56, 13);
            this.m_lblDataDa.TabIndex = 6;
            this.m_lblDataDa.Text = "Date From";
            // 
            // m_lblDataA
            // 
            this.m_lblDataA.AutoSize = true;
            this.m_lblDataA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lblDataA.Location = new System.Drawing.Point(436, 15);
            this.m_lblDataA.Name = "m_lblDataA";
            this.m_lblDataA.Size = new System.Drawing.Size(46, 13);
            this.m_lblDataA.TabIndex = 8;
            this.m_lblDataA.Text = "Date To";
            // 
            // m_dtDateTo
            // 
            this.m_dtDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtDateTo.Location = new System.Drawing.Point(488, 13);
            this.m_dtDateTo.Name = "m_dtDateTo";
            this.m_dtDateTo.Size = new System.Drawing.Size(101, 20);
            this.m_dtDateTo.TabIndex = 7;
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRefresh.Image")));
            this.m_btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnRefresh.Location = new System.Drawing.Point(595, 7);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(70, 29);
            this.m_btnRefresh.TabIndex = 9;
            this.m_btnRefresh.Text = "Refresh";
            this.m_btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnRefresh.UseVisualStyleBackColor = true;
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // m_btnClear
            // 
            this.m_btnClear.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClear.Image")));
            this.m_btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnClear.Location = new System.Drawing.Point(671, 7);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(70, 29);
            this.m_btnClear.TabIndex = 10;
            this.m_btnClear.Text = "Clear   ";
            this.m_btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnClear.UseVisualStyleBackColor = true;
            this.m_btnClear.Click += new System.EventHandler(this.m_btnClear_Click);
            // 
            // m_gbChart
            // 
            this.m_gbChart.Controls.Add(this.m_ckbShowLegend);
            this.m_gbChart.Controls.Add(this.m_tbLegendVPos);
            this.m_gbChart.Controls.Add(this.m_tbAngle);
            this.m_gbChart.Controls.Add(this.m_lblRuota);
            this.m_gbChart.Controls.Add(this.m_tbRadius);
            this.m_gbChart.Controls.Add(this.pictureBox1);
            this.m_gbChart.Controls.Add(this.m_lblRaggio);
            this.m_gbChart.Controls.Add(this.m_rbAttivita);
            this.m_gbChart.Controls.Add(this.m_rbProgetto);
            this.m_gbChart.Controls.Add(this.m_rbCommessa);
            this.m_gbChart.Controls.Add(this.m_lblDistribution);
            this.m_gbChart.Enabled = false;
            this.m_gbChart.Location = new System.Drawing.Point(16, 39);
            this.m_gbChart.Name = "m_gbChart";
            this.m_gbChart.Size = new System.Drawing.Size(725, 100);
            this.m_gbChart.TabIndex = 11;
            this.m_gbChart.TabStop = false;
            this.m_gbChart.Text = "Chart Options";
            // 
            // m_ckbShowLegend
            // 
            this.m_ckbShowLegend.AutoSize = true;
            this.m_ckbShowLegend.Checked = true;
            this.m_ckbShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ckbShowLegend.Location = new System.Drawing.Point(598, 19);
            this.m_ckbShowLegend.Name = "m_ckbShowLegend";
            this.m_ckbShowLegend.Size = new System.Drawing.Size(111, 17);
            this.m_ckbShowLegend.TabIndex = 23;
            this.m_ckbShowLegend.Text = "Legend Vert. Pos.";
            this.m_ckbShowLegend.UseVisualStyleBackColor = true;
            this.m_ckbShowLegend.CheckedChanged += new System.EventHandler(this.m_ckbShowLegend_CheckedChanged);
            // 
            // m_tbLegendVPos
            // 
            this.m_tbLegendVPos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_tbLegendVPos.Location = new System.Drawing.Point(579, 36);
            this.m_tbLegendVPos.Maximum = 200;
            this.m_tbLegendVPos.Name = "m_tbLegendVPos";
            this.m_tbLegendVPos.Size = new System.Drawing.Size(140, 45);
            this.m_tbLegendVPos.TabIndex = 22;
            this.m_tbLegendVPos.TickFrequency = 5;
            this.m_tbLegendVPos.Value = 50;
            this.m_tbLegendVPos.Scroll += new System.EventHandler(this.m_tbLegendVPos_Scroll);
            // 
            // m_tbAngle
            // 
            this.m_tbAngle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_tbAngle.Location = new System.Drawing.Point(411, 36);
            this.m_tbAngle.Maximum = 360;
            this.m_tbAngle.Name = "m_tbAngle";
            this.m_tbAngle.Size = new System.Drawing.Size(162, 45);
            this.m_tbAngle.TabIndex = 20;
            this.m_tbAngle.TickFrequency = 5;
            this.m_tbAngle.Scroll += new System.EventHandler(this.m_tbAngle_Scroll);
            // 
            // m_lblRuota
            // 
            this.m_lblRuota.AutoSize = true;
            this.m_lblRuota.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lblRuota.Location = new System.Drawing.Point(454, 20);
            this.m_lblRuota.Name = "m_lblRuota";
            this.m_lblRuota.Size = new System.Drawing.Size(57, 13);
            this.m_lblRuota.TabIndex = 19;
            this.m_lblRuota.Text = "Rotate Pie";
            // 
            // m_tbRadius
            // 
            this.m_tbRadius.Location = new System.Drawing.Point(242, 36);
            this.m_tbRadius.Maximum = 150;
            this.m_tbRadius.Minimum = 20;
            this.m_tbRadius.Name = "m_tbRadius";
            this.m_tbRadius.Size = new System.Drawing.Size(162, 45);
            this.m_tbRadius.TabIndex = 18;
            this.m_tbRadius.TickFrequency = 5;
            this.m_tbRadius.Value = 20;
            this.m_tbRadius.Scroll += new System.EventHandler(this.m_tbRadius_Scroll);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(9, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // m_lblRaggio
            // 
            this.m_lblRaggio.AutoSize = true;
            this.m_lblRaggio.Location = new System.Drawing.Point(282, 20);
            this.m_lblRaggio.Name = "m_lblRaggio";
            this.m_lblRaggio.Size = new System.Drawing.Size(58, 13);
            this.m_lblRaggio.TabIndex = 16;
            this.m_lblRaggio.Text = "Pie Radius";
            // 
            // m_rbAttivita
            // 
            this.m_rbAttivita.AutoSize = true;
            this.m_rbAttivita.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_rbAttivita.Location = new System.Drawing.Point(165, 65);
            this.m_rbAttivita.Name = "m_rbAttivita";
            this.m_rbAttivita.Size = new System.Drawing.Size(59, 17);
            this.m_rbAttivita.TabIndex = 15;
            this.m_rbAttivita.Text = "Activity";
            this.m_rbAttivita.UseVisualStyleBackColor = true;
            // 
            // m_rbProgetto
            // 
            this.m_rbProgetto.AutoSize = true;
            this.m_rbProgetto.Location = new System.Drawing.Point(165, 42);
            this.m_rbProgetto.Name = "m_rbProgetto";
            this.m_rbProgetto.Size = new System.Drawing.Size(58, 17);
            this.m_rbProgetto.TabIndex = 14;
            this.m_rbProgetto.Text = "Project";
            this.m_rbProgetto.UseVisualStyleBackColor = true;
            // 
            // m_rbCommessa
            // 
            this.m_rbCommessa.AutoSize = true;
            this.m_rbCommessa.Checked = true;
            this.m_rbCommessa.Location = new System.Drawing.Point(165, 19);
            this.m_rbCommessa.Name = "m_rbCommessa";
            this.m_rbCommessa.Size = new System.Drawing.Size(71, 17);
            this.m_rbCommessa.TabIndex = 13;
            this.m_rbCommessa.TabStop = true;
            this.m_rbCommessa.Text = "Job Order";
            this.m_rbCommessa.UseVisualStyleBackColor = true;
            // 
            // m_lblDistribution
            // 
            this.m_lblDistribution.AutoSize = true;
            this.m_lblDistribution.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lblDistribution.Location = new System.Drawing.Point(73, 44);
            this.m_lblDistribution.Name = "m_lblDistribution";
            this.m_lblDistribution.Size = new System.Drawing.Size(86, 13);
            this.m_lblDistribution.TabIndex = 12;
            this.m_lblDistribution.Text = "Distribution Type";
            // 
            // m_btnCopy
            // 
            this.m_btnCopy.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCopy.Image")));
            this.m_btnCopy.ImageAlign = ((ContentAlignment)(System.Drawing.ContentAlignment.MiddleLeft));
            this.m_btnCopy.ImeMode = ((ImeMode)(System.Windows.Forms.ImeMode.NoControl));
            this.m_btnCopy.Location = new System.Drawing.Point(12, 669);
            this.m_btnCopy.Name = "m_btnCopy";
            this.m_btnCopy.Size = new System.Drawing.Size(70, 29);
            this.m_btnCopy.TabIndex = 12;
            this.m_btnCopy.Text = "Copy  ";
            this.m_btnCopy.TextAlign = ((ContentAlignment)(System.Drawing.ContentAlignment.MiddleRight));
            this.m_btnCopy.UseVisualStyleBackColor = true;
            this.m_btnCopy.Click += new System.EventHandler(this.m_btnCopy_Click);
            // 
            // FormGraficiSviluppatori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 710);
            this.Controls.Add(this.m_btnCopy);
            this.Controls.Add(this.m_gbChart);
            this.Controls.Add(this.m_btnClear);
            this.Controls.Add(this.m_btnRefresh);
            this.Controls.Add(this.m_lblDataA);
            this.Controls.Add(this.m_dtDateTo);
            this.Controls.Add(this.m_lblDataDa);
            this.Controls.Add(this.m_dtDateFrom);
            this.Controls.Add(this.m_tcGraficiSviluppatore);
            this.Controls.Add(this.m_lblPersona);
            this.Controls.Add(this.m_cbSviluppatori);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FormGraficiSviluppatori";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            this.Text = "Employees Occupation";
            this.Load += new System.EventHandler(this.FormGraficiSviluppatori_Load);
            this.Controls.SetChildIndex(this.m_cbSviluppatori, 0);
            this.Controls.SetChildIndex(this.m_lblPersona, 0);
            this.Controls.SetChildIndex(this.m_tcGraficiSviluppatore, 0);
            this.Controls.SetChildIndex(this.m_dtDateFrom, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblDataDa, 0);
            this.Controls.SetChildIndex(this.m_dtDateTo, 0);
            this.Controls.SetChildIndex(this.m_lblDataA, 0);
            this.Controls.SetChildIndex(this.m_btnRefresh, 0);
            this.Controls.SetChildIndex(this.m_btnClear, 0);
            this.Controls.SetChildIndex(this.m_gbChart, 0);
            this.Controls.SetChildIndex(this.m_btnCopy, 0);
            this.m_tcGraficiSviluppatore.ResumeLayout(false);
            this.m_tpTimeChart.ResumeLayout(false);
            this.m_tpTimeList.ResumeLayout(false);
            this.m_tpExpenseChart.ResumeLayout(false);
            this.m_tpExpenseList.ResumeLayout(false);
            this.m_gbChart.ResumeLayout(false);
            this.m_gbChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbLegendVPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Inizializzazione oggetto
        /// <summary>
        /// Costruttore di default per la classe FormGraficiSviluppatori.
        /// </summary>
        public FormGraficiSviluppatori()
        {
            // Must run first, because every following line replaces a designer caption with a
            // localized Resources string and needs the control to exist.
            InitializeComponent();
            this.Text = Resources.FormGraficiSviluppatore_Title;
            this.m_lblPersona.Text = Resources.FormGraficiSviluppatore_Persona;
            this.m_lblDataDa.Text = Resources.FormGraficiSviluppatore_DataDa;
            this.m_lblDataA.Text = Resources.FormGraficiSviluppatore_DataA;
            this.m_btnRefresh.Text = Resources.FormGraficiSviluppatore_Aggiorna;
            this.m_btnClear.Text = Resources.FormGraficiSviluppatore_Pulisci;
            this.m_gbChart.Text = Resources.FormGraficiSviluppatore_OpzioniGrafico;
            this.m_lblDistribution.Text = Resources.FormGraficiSviluppatore_TipoDistribuzione;
            this.m_rbAttivita.Text = Resources.FormGraficiSviluppatore_OpzioneAttivita;
            this.m_rbCommessa.Text = Resources.FormGraficiSviluppatore_OpzioneCommessa;
            this.m_rbProgetto.Text = Resources.FormGraficiSviluppatore_OpzioneProgetto;
            this.m_lblRaggio.Text = Resources.FormGraficiSviluppatore_Raggio;
            this.m_lblRuota.Text = Resources.FormGraficiSviluppatore_Ruota;
            this.m_ckbShowLegend.Text = Resources.FormGraficiSviluppatore_Legenda;
            this.m_btnCopy.Text = Resources.FormGraficiSviluppatore_Copia;
            this.m_tpExpenseChart.Text = Resources.FormGraficiSviluppatore_GraficoSpese;
            this.m_tpExpenseList.Text = Resources.FormGraficiSviluppatore_TabellaSpese;
            this.m_tpTimeChart.Text = Resources.FormGraficiSviluppatore_GraficoTempo;
            this.m_tpTimeList.Text = Resources.FormGraficiSviluppatore_TabellaTempi;
        }
        #endregion

        #region Eventi
        private void FormGraficiSviluppatori_Load(object sender, System.EventArgs e)
        {
            FillComboSviluppatori();
            // Default period runs from January 1 of the current year up to now; opened on a day in
            // March, it covers January 1 to that day.
            m_dtDateFrom.Value = new DateTime(DateTime.Now.Year, 1, 1);
            m_dtDateTo.Value = DateTime.Now;

            // Starts with empty charts and tables, so nothing is shown until Refresh.
            m_ChartControlCosti.Clear();
            m_ChartControlTempi.Clear();
            m_lvCosti.Items.Clear();
            m_lvTempi.Items.Clear();
        }

        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            // Without a selected employee nothing is loaded, and the combo box is flagged instead.
            if (m_cbSviluppatori.SelectedItem != null)
            {
                ReportSviluppatoreHandler oReportSviluppatoreHandler = EntityHandler.EntityHandlers[typeof(ReportSviluppatore).FullName] as ReportSviluppatoreHandler;
                // Fetches the selected employee's reports through the handler registered under
                // ReportSviluppatore's full type name; SelectedItem is a Sviluppatore because
                // FillComboSviluppatori adds the objects themselves.
                List<ReportSviluppatore> aoReportSviluppatori = oReportSviluppatoreHandler.GetReportSviluppatoriByPeriodoSviluppatore(((Sviluppatore)m_cbSviluppatori.SelectedItem).IdSviluppatore, m_dtDateTo.Value, m_dtDateFrom.Value);

                // This empty dictionary is replaced by one of the three branches; the fallback
                // branch returns before it is used.
                Dictionary<string, TempoCostoColore> aoDictionary = new Dictionary<string, TempoCostoColore>();

                // The checked radio button picks the grouping key: job order code, project code or
                // activity description.
                if (m_rbCommessa.Checked)
                {
                    aoDictionary = GetPieElementForCommessa(aoReportSviluppatori);
                }
                else if (m_rbProgetto.Checked)
                {
                    aoDictionary = GetPieElementForProgetto(aoReportSviluppatori);
                }
                else if (m_rbAttivita.Checked)
                {
                    aoDictionary = GetPieElementForAttivita(aoReportSviluppatori);
                }
                else
                {
                    // Job Order is checked in the designer, so this is reached only if no option
                    // is checked.
                    this.SignalControlError(Resources.FormGraficiSviluppatore_Err_SelezionareDistribuzione, m_lblDistribution);
                    return;
                }

                // Both charts and both lists receive the same dictionary; the string argument
                // selects whether time or cost is drawn. The second FillChart call leaves the
                // sliders showing the expense chart's values.
                FillChart(aoDictionary, m_ChartControlTempi, Resources.FormGraficiSviluppatore_Tempi);
                FillChart(aoDictionary, m_ChartControlCosti, Resources.FormGraficiSviluppatore_Costi);

                FillList(aoDictionary, m_lvTempi, Resources.FormGraficiSviluppatore_Tempi);
                FillList(aoDictionary, m_lvCosti, Resources.FormGraficiSviluppatore_Costi);

                // Setting Checked raises CheckedChanged only if the box was unchecked; that
                // restores Automatic legends on both charts and re-enables the vertical-position
                // slider.
                m_ckbShowLegend.Checked = true;
                // Enabling the options only now keeps the slider handlers from reading
                // Charts[0].Series[0] before a pie series exists.
                m_gbChart.Enabled = true;
            }
            else
            {
                this.SignalControlError(Resources.FormGraficiSviluppatore_Err_SelezionareSviluppatore, m_cbSviluppatori);
            }
        }


        private void m_btnClear_Click(object sender, EventArgs e)
        {
            // Disabled first, so the sliders cannot act on the charts once they are cleared.
            m_gbChart.Enabled = false;
            m_ChartControlCosti.Clear();
            m_ChartControlTempi.Clear();
            // Clearing the selection raises SelectedIndexChanged when an employee was selected,
            // which calls SignalControlError for the combo box.
            m_cbSviluppatori.SelectedItem = null;
            // Repaints both charts in their cleared state.
            m_ChartControlCosti.Refresh();
            m_ChartControlTempi.Refresh();
            m_lvCosti.Items.Clear();
            m_lvTempi.Items.Clear();
        }
        #endregion

        #region Metodi di utilità
        /// <summary>
        /// Rebuilds the combo box from the full employee list. Items are Sviluppatore objects, so
        /// their ToString supplies the displayed text and Refresh can cast them back.
        /// </summary>
        private void FillComboSviluppatori()
        {
            m_cbSviluppatori.Items.Clear();
            SviluppatoriHandler oSviluppatoreHandler = EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName] as SviluppatoriHandler;
            List<Sviluppatore> aoSviluppatoriList = oSviluppatoreHandler.GetSviluppatoriList();
            foreach (Sviluppatore oSviluppatoreCorrente in aoSviluppatoriList)
            {
                m_cbSviluppatori.Items.Add(oSviluppatoreCorrente);
            }
        }

        /// <summary>
        /// Fills one table from the grouped dictionary; sTipo must equal the time or the cost
        /// resource string, matching what FillChart receives.
        /// </summary>
        private void FillList(Dictionary<string, TempoCostoColore> oDictionary, ListView m_lvList, string sTipo)
        {
            m_lvList.Items.Clear();
            // Column 1 holds the dictionary key, so its header is renamed after the current
            // grouping.
            if (m_rbAttivita.Checked)
            {
                m_lvList.Columns[1].Text = Resources.FormGraficiSviluppatore_Attivita;
            }
            else if (m_rbCommessa.Checked)
            {
                m_lvList.Columns[1].Text = Resources.FormGraficiSviluppatore_Commessa;
            }
            else if (m_rbProgetto.Checked)
            {
                m_lvList.Columns[1].Text = Resources.FormGraficiSviluppatore_Progetto;
            }

            // Totals run over every entry, zero-valued ones included, and are the base for each
            // row's percentage.
            decimal iTotaleCosto = 0.0m;
            decimal iTotaleTempo = 0.0m;
            foreach (string sChiave in oDictionary.Keys)
            {
                iTotaleCosto = iTotaleCosto + oDictionary[sChiave].Costo;
                iTotaleTempo = iTotaleTempo + oDictionary[sChiave].TempoImpiegato;
            }

            // One row per key: customer, key, formatted amount, percentage.
            foreach (string sChiave in oDictionary.Keys)
            {
                ListViewItem oListItem = new ListViewItem();
                oListItem.Text = oDictionary[sChiave].Cliente;
                oListItem.SubItems.Add(sChiave);
                if (sTipo == Resources.FormGraficiSviluppatore_Tempi)
                {
                    // The cast to int drops any fractional part of the minutes before
                    // FormatMinutes formats them.
                    oListItem.SubItems.Add(AttivitaSviluppatore.FormatMinutes((int)oDictionary[sChiave].TempoImpiegato));
                    decimal iPercentuale = 0.0m;
                    // A zero total would divide by zero, so every row then shows 0.00.
                    if (iTotaleTempo != 0.0m)
                    {
                        // For two keys with 30 and 90 minutes the total is 120, giving 25.00 and
                        // 75.00.
                        iPercentuale = 100.0m * oDictionary[sChiave].TempoImpiegato / iTotaleTempo;
                    }
                    oListItem.SubItems.Add(iPercentuale.ToString("N2"));
                }
                else if (sTipo == Resources.FormGraficiSviluppatore_Costi)
                {
                    // "C" formats the cost in the current culture's currency.
                    oListItem.SubItems.Add(oDictionary[sChiave].Costo.ToString("C"));
                    decimal iPercentuale = 0.0m;
                    if (iTotaleCosto != 0.0m)
                    {
                        iPercentuale = 100.0m * oDictionary[sChiave].Costo / iTotaleCosto;
                    }
                    oListItem.SubItems.Add(iPercentuale.ToString("N2"));
                }
                else
                {
                    // An unrecognized sTipo returns on the first key, leaving the list empty
                    // because it was already cleared.
                    return;
                }
                m_lvList.Items.Add(oListItem);
            }
        }

        /// <summary>
        /// Groups reports by DescrizioneAttivita, summing minutes and cost per key. Two reports for
        /// one activity, of 60 and 30 minutes at an hourly rate of 20, give one entry of 90 minutes
        /// costing 30.
        /// </summary>
        private Dictionary<string, TempoCostoColore> GetPieElementForAttivita(List<ReportSviluppatore> aoReportSviluppatori)
        {
            Dictionary<string, TempoCostoColore> aoReturn = new Dictionary<string, TempoCostoColore>();
            int iColorIndex = 0;
            foreach (ReportSviluppatore oReportSviluppatore in aoReportSviluppatori)
            {
                // Wraps the palette index before it can go past the last of the ten colors.
                if (iColorIndex > aoColori.Length - 1)
                {
                    iColorIndex = 0;
                }
                string sDescrizioneAttivita = oReportSviluppatore.DescrizioneAttivita;
                // For a repeated key only time and cost grow; the color and customer stay those
                // set when the key was first added.
                if (aoReturn.ContainsKey(sDescrizioneAttivita))
                {
                    aoReturn[sDescrizioneAttivita].TempoImpiegato = aoReturn[sDescrizioneAttivita].TempoImpiegato + (decimal)oReportSviluppatore.MinutiImpiegati;
                    // Cost is minutes times hourly rate over 60, done in double because of 60d; 90
                    // minutes at 20 gives 1800 / 60 = 30.
                    aoReturn[sDescrizioneAttivita].Costo = aoReturn[sDescrizioneAttivita].Costo + (decimal)((oReportSviluppatore.MinutiImpiegati * oReportSviluppatore.RetribuzioneOraria) / 60d);
                }
                else
                {
                    // A new key takes the next palette color and this report's Cliente, and only
                    // new keys advance the index.
                    aoReturn.Add(sDescrizioneAttivita, new TempoCostoColore((decimal)oReportSviluppatore.MinutiImpiegati, (decimal)((oReportSviluppatore.MinutiImpiegati * oReportSviluppatore.RetribuzioneOraria) / 60d), aoColori[iColorIndex], oReportSviluppatore.Cliente));
                    iColorIndex++;
                }
            }
            return aoReturn;
        }

        /// <summary>
        /// Same accumulation as GetPieElementForAttivita, keyed by CodiceProgetto.
        /// </summary>
        private Dictionary<string, TempoCostoColore> GetPieElementForProgetto(List<ReportSviluppatore> aoReportSviluppatori)
        {
            Dictionary<string, TempoCostoColore> aoReturn = new Dictionary<string, TempoCostoColore>();
            int iColorIndex = 0;
            foreach (ReportSviluppatore oReportSviluppatore in aoReportSviluppatori)
            {
                if (iColorIndex > aoColori.Length - 1)
                {
                    iColorIndex = 0;
                }
                string sDescrizioneProgetto = oReportSviluppatore.CodiceProgetto;
                if (aoReturn.ContainsKey(sDescrizioneProgetto))
                {
                    aoReturn[sDescrizioneProgetto].TempoImpiegato = aoReturn[sDescrizioneProgetto].TempoImpiegato + (decimal)oReportSviluppatore.MinutiImpiegati;
                    aoReturn[sDescrizioneProgetto].Costo = aoReturn[sDescrizioneProgetto].Costo + (decimal)((oReportSviluppatore.MinutiImpiegati * oReportSviluppatore.RetribuzioneOraria)/60d);
                }
                else
                {
                    aoReturn.Add(sDescrizioneProgetto, new TempoCostoColore((decimal)oReportSviluppatore.MinutiImpiegati, (decimal)((oReportSviluppatore.MinutiImpiegati * oReportSviluppatore.RetribuzioneOraria) / 60d), aoColori[iColorIndex], oReportSviluppatore.Cliente));
                    iColorIndex++;
                }
            }
            return aoReturn;
        }

        /// <summary>
        /// Same accumulation again, keyed by CodiceCommessa; this is the grouping selected by
        /// default.
        /// </summary>
        private Dictionary<string, TempoCostoColore> GetPieElementForCommessa(List<ReportSviluppatore> aoReportSviluppatori)
        {
            Dictionary<string, TempoCostoColore> aoReturn = new Dictionary<string, TempoCostoColore>();
            int iColorIndex = 0;
            foreach (ReportSviluppatore oReportSviluppatore in aoReportSviluppatori)
            {
                if (iColorIndex > aoColori.Length - 1)
                {
                    iColorIndex = 0;
                }
                string sDescrizioneCommessa = oReportSviluppatore.CodiceCommessa;
                if (aoReturn.ContainsKey(sDescrizioneCommessa))
                {
                    aoReturn[sDescrizioneCommessa].TempoImpiegato = aoReturn[sDescrizioneCommessa].TempoImpiegato + (decimal)oReportSviluppatore.MinutiImpiegati;
                    aoReturn[sDescrizioneCommessa].Costo = aoReturn[sDescrizioneCommessa].Costo + (decimal)((oReportSviluppatore.MinutiImpiegati * oReportSviluppatore.RetribuzioneOraria) / 60d);
                }
                else
                {
                    aoReturn.Add(sDescrizioneCommessa, new TempoCostoColore((decimal)oReportSviluppatore.MinutiImpiegati, (decimal)((oReportSviluppatore.MinutiImpiegati * oReportSviluppatore.RetribuzioneOraria) / 60d), aoColori[iColorIndex], oReportSviluppatore.Cliente));
                    iColorIndex++;
                }
            }
            return aoReturn;
        }

        /// <summary>
        /// Rebuilds one chart control as a 3D pie of either time or cost; it does nothing beyond
        /// the Clear when no employee is selected.
        /// </summary>
        private void FillChart(Dictionary<string, TempoCostoColore> aoDictionary, ChartControl oChartControl, string sFieldToShow)
        {
            // Cleared on every call before the header, series and slices are added again.
            oChartControl.Clear();
            if (m_cbSviluppatori.SelectedItem != null)
            {
              oChartControl.Settings.RenderDevice = RenderDevice.OpenGL;
                // The header names the employee through Sviluppatore's ToString.
                ChartLabel oLabel = oChartControl.Labels.AddHeader("Sviluppatore: " + ((Sviluppatore)m_cbSviluppatori.SelectedItem).ToString());
                oLabel.TextProps.Backplane.Visible = false;
                oLabel.TextProps.FillEffect.Color = Color.DarkBlue;
                oLabel.TextProps.Shadow.Type = ShadowType.Solid;
                oLabel.TextProps.HorzAlign = HorzAlign.Center;
                oLabel.TextProps.VertAlign = VertAlign.Center;
                oLabel.HorizontalMargin = 2f;
                oLabel.VerticalMargin = 2f;

                // The slider and legend handlers later adjust this first legend and first chart.
                Legend legend = oChartControl.Legends[0];
                legend.SetPredefinedLegendStyle(PredefinedLegendStyle.BottomRight);
                Xceed.Chart.Core.Chart chart = oChartControl.Charts[0];
                chart.Depth = 18.0f;
                chart.View.SetPredefinedProjection(PredefinedProjection.Perspective);
                // The handlers later read Series[0] back as a PieSeries.
                PieSeries pieSerie = (PieSeries)chart.Series.Add(SeriesType.Pie);
                pieSerie.PieBorder.Color = Color.LemonChiffon;

                // Only Resources.FormGraficiSviluppatore_Tempi and _Costi, the values the callers
                // and FillList use, add slices. Any other value shows a message and returns before
                // the legend format and sliders are set, leaving only the header.
                if (sFieldToShow == Resources.FormGraficiSviluppatore_Tempi)
                {
                    foreach (string keyCorrente in aoDictionary.Keys)
                    {
                        // Only positive amounts become slices, while entries of zero still get a
                        // row in the tables.
                        if ((double)aoDictionary[keyCorrente].TempoImpiegato > 0)
                        {
                            // Each slice is labeled "key - customer" and filled with the color
                            // fixed during grouping.
                            pieSerie.AddPie((double)aoDictionary[keyCorrente].TempoImpiegato, 0.0, keyCorrente + " - " + aoDictionary[keyCorrente].Cliente, new FillEffect(aoDictionary[keyCorrente].Color));
                        }
                    }
                    pieSerie.Legend.Format = "<label>\r\n<percent>\r\n<value> minutes";
                }
                else if (sFieldToShow == Resources.FormGraficiSviluppatore_Costi)
                {
                    foreach (string keyCorrente in aoDictionary.Keys)
                    {
                        if ((double)aoDictionary[keyCorrente].Costo > 0)
                        {
                            // Math.Ceiling rounds each cost up to a whole unit, so 30.25 becomes
                            // 31, and pie percentages can differ slightly from the table's exact
                            // figures.
                            pieSerie.AddPie((double)Math.Ceiling(aoDictionary[keyCorrente].Costo), 0.0, keyCorrente + " - " + aoDictionary[keyCorrente].Cliente, new FillEffect(aoDictionary[keyCorrente].Color));
                        }
                    }
                    pieSerie.Legend.Format = "<label>\r\n<percent>\r\n<value> Euro";
                }
                else
                {
                    MessageBox.Show("Errore nella selezione della quantità da visualizzare.");
                    return;
                }

                // One legend entry and one fill color per data point, with spider-style labels
                // outside the pie.
                pieSerie.Legend.Mode = SeriesLegendMode.DataPoints;
                pieSerie.DataLabels.Format = "<label>  <percent>";
                pieSerie.Appearance.FillMode = AppearanceFillMode.DataPoints;
                pieSerie.LabelMode = PieLabelMode.Spider;

                // Syncs the sliders to the chart. TrackBar.Value accepts only values within
                // Minimum..Maximum, so the chart width, begin angle and legend margin must lie
                // within 20–150, 0–360 and 0–200.
                m_tbRadius.Value = (int)chart.Width;
                m_tbAngle.Value = pieSerie.BeginAngle;
                m_tbLegendVPos.Value = legend.VerticalMargin;

                // Repaints with the new series.
                oChartControl.Refresh();
            }
        }

        /// <summary>
        /// One slider drives the legend's vertical margin on both charts, keeping them aligned.
        /// </summary>
        private void m_tbLegendVPos_Scroll(object sender, EventArgs e)
        {
            Legend legend = m_ChartControlTempi.Legends[0];
            legend.VerticalMargin = m_tbLegendVPos.Value;
            m_ChartControlTempi.Refresh();

            legend = m_ChartControlCosti.Legends[0];
            legend.VerticalMargin = m_tbLegendVPos.Value;
            m_ChartControlCosti.Refresh();
        }

        /// <summary>
        /// Rotates both pies to the same start angle, 0–360 from the slider.
        /// </summary>
        private void m_tbAngle_Scroll(object sender, EventArgs e)
        {
            Xceed.Chart.Core.Chart chart = m_ChartControlTempi.Charts[0];
            PieSeries pieSeries = (PieSeries)chart.Series[0];
            pieSeries.BeginAngle = m_tbAngle.Value;
            m_ChartControlTempi.Refresh();

            chart = m_ChartControlCosti.Charts[0];
            pieSeries = (PieSeries)chart.Series[0];
            pieSeries.BeginAngle = m_tbAngle.Value;
            m_ChartControlCosti.Refresh();
        }

        /// <summary>
        /// The radius slider sets the width of both charts, from 20 to 150.
        /// </summary>
        private void m_tbRadius_Scroll(object sender, EventArgs e)
        {
            Xceed.Chart.Core.Chart chart = m_ChartControlTempi.Charts[0];
            chart.Width = (float)m_tbRadius.Value;
            m_ChartControlTempi.Refresh();

            chart = m_ChartControlCosti.Charts[0];
            chart.Width = (float)m_tbRadius.Value;
            m_ChartControlCosti.Refresh();
        }

        /// <summary>
        /// Checked shows both legends in Automatic mode and unchecked disables them; the
        /// vertical-position slider is usable only while legends are shown.
        /// </summary>
        private void m_ckbShowLegend_CheckedChanged(object sender, EventArgs e)
        {
            Legend legend = m_ChartControlTempi.Legends[0];
            if (m_ckbShowLegend.Checked == true)
            {
                legend.Mode = LegendMode.Automatic;
            }
            else
            {
                legend.Mode = LegendMode.Disabled;
            }
            m_ChartControlTempi.Refresh();

            legend = m_ChartControlCosti.Legends[0];
            if (m_ckbShowLegend.Checked == true)
            {
                legend.Mode = LegendMode.Automatic;
            }
            else
            {
                legend.Mode = LegendMode.Disabled;
            }
            m_tbLegendVPos.Enabled = m_ckbShowLegend.Checked;
            m_ChartControlCosti.Refresh();
        }
        #endregion

        /// <summary>
        /// Calls SignalControlError with an empty message for the combo box on every selection
        /// change, the same helper Refresh uses to flag a missing employee.
        /// </summary>
        private void m_cbSviluppatori_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SignalControlError(String.Empty, m_cbSviluppatori);
        }

        /// <summary>
        /// Copies whatever the selected tab shows: pie images for tabs 0 and 2, table text for tabs
        /// 1 and 3.
        /// </summary>
        private void m_btnCopy_Click(object sender, EventArgs e)
        {
            // A selected index outside 0–3, such as -1 with no tab selected, copies nothing.
            if(this.m_tcGraficiSviluppatore.SelectedIndex < 0 || this.m_tcGraficiSviluppatore.SelectedIndex > 3)
            {
                return;
            }
            switch (this.m_tcGraficiSviluppatore.SelectedIndex)
            {
                case 0:
                    // The chart is copied as a 24-bit RGB bitmap.
                    if (m_ChartControlTempi != null)
                        m_ChartControlTempi.ImageExport.CopyToClipboard(System.Drawing.Imaging.PixelFormat.Format24bppRgb, false);
                    break;
                case 1:
                    // The time table is copied through Program.CopyListViewToClipboard.
                    Program.CopyListViewToClipboard(this.m_lvTempi);
                    break;
                case 2:
                    if (m_ChartControlCosti != null)
                        m_ChartControlCosti.ImageExport.CopyToClipboard(System.Drawing.Imaging.PixelFormat.Format24bppRgb, false);
                    break;
                case 3:
                    Program.CopyListViewToClipboard(this.m_lvCosti);
                    break;
                default:
                    break;
            }
        }
    }
}
