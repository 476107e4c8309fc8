/*
 * Shows, for a project picked through two linked combo boxes, three bar charts that compare actual
 * and planned work for each activity: time, cost, and actual as a percentage of planned. On load
 * the form fills the first combo with every item the Commessa handler returns and prepares each
 * chart control. Choosing an item there reloads the second combo with that item's projects. The
 * refresh button passes the selected project to MostraGrafici. That method totals the project's
 * analytic activity records per activity, writes one bar per activity plus a project total into
 * two series per chart, and styles them through SetBarDataSerieStyle and GetColor.
 */
using System.Collections.Generic;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using WorkTrackerLite.Properties;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;


namespace WorkTrackerLite
{
    /// <summary>
    /// Dialog derived from FormDialog. The m_btnOk and m_btnCancel buttons wired in
    /// InitializeComponent are inherited from that base class, since this class does not declare
    /// them.
    /// </summary>
    public class FormGraficiProgetto : mivero.windows.forms.FormDialog
    {
        #region Stili e metodi di configurazione grafici
        /// <summary>
        /// Applies the shared look to one bar series: cylinder bars filled with oColor, the legend
        /// name, optional value labels, optional markers and a soft drop shadow. Every call in this
        /// class passes false for bCampionata, so markers end up hidden there. Only this series'
        /// appearance changes; its values and MultiBarMode are left to the caller.
        /// </summary>
        public void SetBarDataSerieStyle(BarSeries oBar, System.Drawing.Color oColor, string sName, bool bCampionata, bool bShowValues)
        {
            oBar.BarStyle = BarStyle.Cylinder;
            oBar.BarFillEffect = new FillEffect(oColor);
            oBar.Name = sName;

            // bShowValues comes from the checkbox at refresh time, so toggling the checkbox
            // changes the labels only after the next refresh.
            if (bShowValues)
            {
                oBar.DataLabels.Mode = DataLabelsMode.Every;
                oBar.DataLabels.VertAlign = VertAlign.Top;
            }
            else
            {
                oBar.DataLabels.Mode = DataLabelsMode.None;
            }

            // When enabled, markers reuse the bar colour so each point reads as part of its own
            // series.
            if (bCampionata)
            {
                oBar.Markers.Visible = true;
                oBar.Markers.Style = PointStyle.Cylinder;
                oBar.Markers.FillEffect.SetSolidColor(oColor);
                oBar.Markers.Width = 3.5f;
                oBar.Markers.Height = 3.5f;
            }
            else
            {
                oBar.Markers.Visible = false;
            }

            // The shadow colour is black at alpha 80 out of 255, offset two units right and down,
            // so it stays faint behind the bars.
            oBar.Shadow.Type = ShadowType.GaussianBlur;
            oBar.Shadow.Color = System.Drawing.Color.FromArgb(80, 0, 0, 0);
            oBar.Shadow.Offset = new System.Drawing.PointF(2, 2);
            oBar.Shadow.FadeArea = 4f;
        }

        /// <summary>
        /// Maps an integer to a fixed palette entry, so the same index always yields the same
        /// colour. The callers here use only index 0 for the actual series and index 1 for the
        /// planned or second series.
        /// </summary>
        public static System.Drawing.Color GetColor(int iColor)
        {
            // The remainder keeps non-negative inputs inside the 0–127 cases: 130 % 128 = 2,
            // giving ForestGreen. A negative input gives a negative remainder, e.g. -1 % 128 = -1,
            // which matches no case.
            int j = iColor % 128;
            switch (j)
            {
                case 0: return System.Drawing.Color.Red;
                case 1: return System.Drawing.Color.Blue;
                case 2: return System.Drawing.Color.ForestGreen;
                case 3: return System.Drawing.Color.DarkCyan;
                case 4: return System.Drawing.Color.Gold;
                case 5: return System.Drawing.Color.Violet;
                case 6: return System.Drawing.Color.Maroon;
                case 7: return System.Drawing.Color.Yellow;
                case 8: return System.Drawing.Color.LightGreen;
                case 9: return System.Drawing.Color.Cyan;
                case 10: return System.Drawing.Color.Navy;
                case 11: return System.Drawing.Color.Purple;
                case 12: return System.Drawing.Color.BurlyWood;
                case 13: return System.Drawing.Color.CadetBlue;
                case 14: return System.Drawing.Color.Wheat;
                case 15: return System.Drawing.Color.Chocolate;
                case 16: return System.Drawing.Color.Thistle;
                case 17: return System.Drawing.Color.CornflowerBlue;
                case 18: return System.Drawing.Color.Teal;
                case 19: return System.Drawing.Color.Crimson;
                case 20: return System.Drawing.Color.Tan;
                case 21: return System.Drawing.Color.DarkBlue;
                case 22: return System.Drawing.Color.DarkCyan;
                case 23: return System.Drawing.Color.DarkGoldenrod;
                case 24: return System.Drawing.Color.SteelBlue;
                case 25: return System.Drawing.Color.DarkGreen;
                case 26: return System.Drawing.Color.DarkKhaki;
                case 27: return System.Drawing.Color.DarkMagenta;
                case 28: return System.Drawing.Color.DarkOliveGreen;
                case 29: return System.Drawing.Color.DarkOrange;
                case 30: return System.Drawing.Color.DarkOrchid;
                case 31: return System.Drawing.Color.DarkRed;
                case 32: return System.Drawing.Color.DarkSalmon;
                case 33: return System.Drawing.Color.Turquoise;
                case 34: return System.Drawing.Color.DarkSlateBlue;
                case 35: return System.Drawing.Color.DarkSlateGray;
                case 36: return System.Drawing.Color.Tomato;
                case 37: return System.Drawing.Color.DarkViolet;
                case 38: return System.Drawing.Color.DeepPink;
                case 39: return System.Drawing.Color.DeepSkyBlue;
                case 40: return System.Drawing.Color.DimGray;
                case 41: return System.Drawing.Color.DodgerBlue;
                case 42: return System.Drawing.Color.Firebrick;
                case 43: return System.Drawing.Color.FloralWhite;
                case 44: return System.Drawing.Color.ForestGreen;
                case 45: return System.Drawing.Color.Fuchsia;
                case 46: return System.Drawing.Color.Gainsboro;
                case 47: return System.Drawing.Color.GhostWhite;
                case 48: return System.Drawing.Color.Gold;
                case 49: return System.Drawing.Color.Goldenrod;
                case 50: return System.Drawing.Color.Gray;
                case 51: return System.Drawing.Color.Green;
                case 52: return System.Drawing.Color.GreenYellow;
                case 53: return System.Drawing.Color.Honeydew;
                case 54: return System.Drawing.Color.HotPink;
                case 55: return System.Drawing.Color.IndianRed;
                case 56: return System.Drawing.Color.Indigo;
                case 57: return System.Drawing.Color.Ivory;
                case 58: return System.Drawing.Color.Khaki;
                case 59: return System.Drawing.Color.Lavender;
                case 60: return System.Drawing.Color.LavenderBlush;
                case 61: return System.Drawing.Color.LawnGreen;
                case 62: return System.Drawing.Color.LemonChiffon;
                case 63: return System.Drawing.Color.LightBlue;
                case 64: return System.Drawing.Color.LightCoral;
                case 65: return System.Drawing.Color.LightCyan;
                case 66: return System.Drawing.Color.LightGoldenrodYellow;
                case 67: return System.Drawing.Color.LightGray;
                case 68: return System.Drawing.Color.LightGreen;
                case 69: return System.Drawing.Color.LightPink;
                case 70: return System.Drawing.Color.LightSalmon;
                case 71: return System.Drawing.Color.LightSeaGreen;
                case 72: return System.Drawing.Color.LightSkyBlue;
                case 73: return System.Drawing.Color.LightSlateGray;
                case 74: return System.Drawing.Color.LightSteelBlue;
                case 75: return System.Drawing.Color.LightYellow;
                case 76: return System.Drawing.Color.Lime;
                case 77: return System.Drawing.Color.LimeGreen;
                case 78: return System.Drawing.Color.Linen;
                case 79: return System.Drawing.Color.Magenta;
                case 80: return System.Drawing.Color.Maroon;
                case 81: return System.Drawing.Color.MediumAquamarine;
                case 82: return System.Drawing.Color.MediumBlue;
                case 83: return System.Drawing.Color.MediumOrchid;
                case 84: return System.Drawing.Color.MediumPurple;
                case 85: return System.Drawing.Color.MediumSeaGreen;
                case 86: return System.Drawing.Color.MediumSlateBlue;
                case 87: return System.Drawing.Color.MediumSpringGreen;
                case 88: return System.Drawing.Color.MediumTurquoise;
                case 89: return System.Drawing.Color.MediumVioletRed;
                case 90: return System.Drawing.Color.MidnightBlue;
                case 91: return System.Drawing.Color.MintCream;
                case 92: return System.Drawing.Color.MistyRose;
                case 93: return System.Drawing.Color.Moccasin;
                case 94: return System.Drawing.Color.NavajoWhite;
                case 95: return System.Drawing.Color.Navy;
                case 96: return System.Drawing.Color.OldLace;
                case 97: return System.Drawing.Color.Olive;
                case 98: return System.Drawing.Color.OliveDrab;
                case 99: return System.Drawing.Color.Orange;
                case 100: return System.Drawing.Color.OrangeRed;
                case 101: return System.Drawing.Color.Orchid;
                case 102: return System.Drawing.Color.PaleGoldenrod;
                case 103: return System.Drawing.Color.PaleGreen;
                case 104: return System.Drawing.Color.PaleTurquoise;
                case 105: return System.Drawing.Color.PaleVioletRed;
                case 106: return System.Drawing.Color.PapayaWhip;
                case 107: return System.Drawing.Color.PeachPuff;
                case 108: return System.Drawing.Color.Peru;
                case 109: return System.Drawing.Color.Pink;
                case 110: return System.Drawing.Color.Plum;
                case 111: return System.Drawing.Color.PowderBlue;
                case 112: return System.Drawing.Color.Purple;
                case 113: return System.Drawing.Color.AliceBlue;
                case 114: return System.Drawing.Color.RosyBrown;
                case 115: return System.Drawing.Color.RoyalBlue;
                case 116: return System.Drawing.Color.SaddleBrown;
                case 117: return System.Drawing.Color.Salmon;
                case 118: return System.Drawing.Color.SandyBrown;
                case 119: return System.Drawing.Color.SeaGreen;
                case 120: return System.Drawing.Color.SeaShell;
                case 121: return System.Drawing.Color.Sienna;
                case 122: return System.Drawing.Color.Silver;
                case 123: return System.Drawing.Color.SkyBlue;
                case 124: return System.Drawing.Color.SlateBlue;
                case 125: return System.Drawing.Color.SlateGray;
                case 126: return System.Drawing.Color.Snow;
                case 127: return System.Drawing.Color.SpringGreen;
            }
            // Reached only when the remainder matched no case, which in practice means a negative
            // argument.
            return System.Drawing.Color.White;
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_lblIdCommessa;
        private System.Windows.Forms.Label m_lblIdProgrtto;
        private System.Windows.Forms.ComboBox m_cbCommessa;
        private System.Windows.Forms.ComboBox m_cbProgetto;
        private System.Windows.Forms.TabControl m_tabGrafici;
        private System.Windows.Forms.TabPage m_tpTempi;
        private System.Windows.Forms.TabPage m_tpSpese;
        private System.Windows.Forms.Button m_btnAggiorna;
        /// <summary>
        /// Chart of actual against planned time. Its Charts collection, and those of the other two
        /// chart controls, come from the form resources, and code here always works on Charts[0].
        /// </summary>
        private Xceed.Chart.ChartControl m_ctrlChartTempi;
        private Xceed.Chart.ChartToolbarControl chartToolbarControl1;
        private Xceed.Chart.ChartToolbarControl chartToolbarControl2;
        private Xceed.Chart.ChartControl m_ctrlChartSpese;
        private System.Windows.Forms.TabPage m_tpAndamentiPercentuali;
        private Xceed.Chart.ChartToolbarControl chartToolbarControl3;
        private Xceed.Chart.ChartControl m_ctrlChartPercentuali;
        /// <summary>
        /// Starts checked. MostraGrafici reads it once per refresh to decide whether bars show
        /// their values.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ckbMostraValoriGrafici;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only after InitializeComponent has run, hence the
            // null check.
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGraficiProgetto));
            this.m_lblIdCommessa = new System.Windows.Forms.Label();
            this.m_lblIdProgrtto = new System.Windows.Forms.Label();
            this.m_cbCommessa = new System.Windows.Forms.ComboBox();
            this.m_cbProgetto = new System.Windows.Forms.ComboBox();
            this.m_tabGrafici = new System.Windows.Forms.TabControl();
            this.m_tpTempi = new System.Windows.Forms.TabPage();
            this.chartToolbarControl1 = new Xceed.Chart.ChartToolbarControl();
            this.m_ctrlChartTempi = new Xceed.Chart.ChartControl();
            this.m_tpSpese = new System.Windows.Forms.TabPage();
            this.chartToolbarControl2 = new Xceed.Chart.ChartToolbarControl();
            this.m_ctrlChartSpese = new Xceed.Chart.ChartControl();
            this.m_tpAndamentiPercentuali = new System.Windows.Forms.TabPage();
            this.chartToolbarControl3 = new Xceed.Chart.ChartToolbarControl();
            this.m_ctrlChartPercentuali = new Xceed.Chart.ChartControl();
            this.m_btnAggiorna = new System.Windows.Forms.Button();
            this.m_ckbMostraValoriGrafici = new System.Windows.Forms.CheckBox();
            this.m_tabGrafici.SuspendLayout();
            this.m_tpTempi.SuspendLayout();
            this.m_tpSpese.SuspendLayout();
            this.m_tpAndamentiPercentuali.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Location = new System.Drawing.Point(552, 623);
            this.m_btnOk.Text = "Esci";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(471, 623);
            this.m_btnCancel.Visible = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_lblIdCommessa
            // 
            this.m_lblIdCommessa.AutoSize = true;
            this.m_lblIdCommessa.Location = new System.Drawing.Point(12, 9);
            this.m_lblIdCommessa.Name = "m_lblIdCommessa";
            this.m_lblIdCommessa.Size = new System.Drawing.Size(58, 13);
            this.m_lblIdCommessa.TabIndex = 14;
            this.m_lblIdCommessa.Text = "Commessa";
            // 
            // m_lblIdProgrtto
            // 
            this.m_lblIdProgrtto.AutoSize = true;
            this.m_lblIdProgrtto.Location = new System.Drawing.Point(281, 9);
            this.m_lblIdProgrtto.Name = "m_lblIdProgrtto";
            this.m_lblIdProgrtto.Size = new System.Drawing.Size(47, 13);
            this.m_lblIdProgrtto.TabIndex = 15;
            this.m_lblIdProgrtto.Text = "Progetto";
            // 
            // m_cbCommessa
            // 
            this.m_cbCommessa.FormattingEnabled = true;
            this.m_cbCommessa.Location = new System.Drawing.Point(76, 6);
            this.m_cbCommessa.Name = "m_cbCommessa";
            this.m_cbCommessa.Size = new System.Drawing.Size(199, 21);
            this.m_cbCommessa.TabIndex = 33;
            this.m_cbCommessa.SelectedIndexChanged += new System.EventHandler(this.m_cbCommessa_SelectedIndexChanged);
            // 
            // m_cbProgetto
            // 
            this.m_cbProgetto.FormattingEnabled = true;
            this.m_cbProgetto.Location = new System.Drawing.Point(334, 6);
            this.m_cbProgetto.Name = "m_cbProgetto";
            this.m_cbProgetto.Size = new System.Drawing.Size(184, 21);
            this.m_cbProgetto.TabIndex = 34;
            // 
            // m_tabGrafici
            // 
            this.m_tabGrafici.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabGrafici.Controls.Add(this.m_tpTempi);
            this.m_tabGrafici.Controls.Add(this.m_tpSpese);
            this.m_tabGrafici.Controls.Add(this.m_tpAndamentiPercentuali);
            this.m_tabGrafici.Location = new System.Drawing.Point(0, 58);
            this.m_tabGrafici.Name = "m_tabGrafici";
            this.m_tabGrafici.SelectedIndex = 0;
            this.m_tabGrafici.Size = new System.Drawing.Size(637, 559);
            this.m_tabGrafici.TabIndex = 35;
            // 
            // m_tpTempi
            // 
            this.m_tpTempi.Controls.Add(this.chartToolbarControl1);
            this.m_tpTempi.Controls.Add(this.m_ctrlChartTempi);
            this.m_tpTempi.Location = new System.Drawing.Point(4, 22);
            this.m_tpTempi.Name = "m_tpTempi";
            this.m_tpTempi.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpTempi.Size = new System.Drawing.Size(629, 533);
            this.m_tpTempi.TabIndex = 0;
            this.m_tpTempi.Text = "Andamento Tempi";
            this.m_tpTempi.UseVisualStyleBackColor = true;
            // 
            // chartToolbarControl1
            // 
            this.chartToolbarControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Gallery);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.RenderOptions);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Grid);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Axes);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Charts);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Labels);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Watermarks);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Legends);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Mouse);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseSelect);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseRotate);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseZoom);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Projections);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Elevation);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Orientation);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseOffset);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Animate);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl1.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ResetFull);
            this.chartToolbarControl1.ChartControl = this.m_ctrlChartTempi;
            this.chartToolbarControl1.ChartSizeStep = 5F;
            this.chartToolbarControl1.ElevationStep = 10F;
            this.chartToolbarControl1.Location = new System.Drawing.Point(8, 6);
            this.chartToolbarControl1.Name = "chartToolbarControl1";
            this.chartToolbarControl1.OffsetStep = 5F;
            this.chartToolbarControl1.RotationStep = 10F;
            this.chartToolbarControl1.Size = new System.Drawing.Size(483, 26);
            this.chartToolbarControl1.TabIndex = 1;
            this.chartToolbarControl1.ZoomStep = 5F;
            // 
            // m_ctrlChartTempi
            // 
            this.m_ctrlChartTempi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlChartTempi.BackColor = System.Drawing.SystemColors.Control;
            this.m_ctrlChartTempi.Background = ((Xceed.Chart.Standard.Background)(resources.GetObject("m_ctrlChartTempi.Background")));
            this.m_ctrlChartTempi.Charts = ((Xceed.Chart.Core.ChartCollection)(resources.GetObject("m_ctrlChartTempi.Charts")));
            this.m_ctrlChartTempi.InteractivityOperations = ((Xceed.Chart.Core.InteractivityOperationsCollection)(resources.GetObject("m_ctrlChartTempi.InteractivityOperations")));
            this.m_ctrlChartTempi.Labels = ((Xceed.Chart.Standard.ChartLabelCollection)(resources.GetObject("m_ctrlChartTempi.Labels")));
            this.m_ctrlChartTempi.Legends = ((Xceed.Chart.Core.LegendCollection)(resources.GetObject("m_ctrlChartTempi.Legends")));
            this.m_ctrlChartTempi.Location = new System.Drawing.Point(8, 38);
            this.m_ctrlChartTempi.Name = "m_ctrlChartTempi";
            this.m_ctrlChartTempi.Settings = ((Xceed.Chart.Core.Settings)(resources.GetObject("m_ctrlChartTempi.Settings")));
            this.m_ctrlChartTempi.Size = new System.Drawing.Size(615, 489);
            this.m_ctrlChartTempi.TabIndex = 0;
            this.m_ctrlChartTempi.Text = "Andamento Tempi";
            this.m_ctrlChartTempi.Watermarks = ((Xceed.Chart.Standard.WatermarkCollection)(resources.GetObject("m_ctrlChartTempi.Watermarks")));
            // 
            // m_tpSpese
            // 
            this.m_tpSpese.Controls.Add(this.chartToolbarControl2);
            this.m_tpSpese.Controls.Add(this.m_ctrlChartSpese);
            this.m_tpSpese.Location = new System.Drawing.Point(4, 22);
            this.m_tpSpese.Name = "m_tpSpese";
            this.m_tpSpese.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpSpese.Size = new System.Drawing.Size(629, 533);
            this.m_tpSpese.TabIndex = 1;
            this.m_tpSpese.Text = "Andamento Spese";
            this.m_tpSpese.UseVisualStyleBackColor = true;
            // 
            // chartToolbarControl2
            // 
            this.chartToolbarControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Gallery);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.RenderOptions);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Grid);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Axes);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Charts);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Labels);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Watermarks);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Legends);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Mouse);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseSelect);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseRotate);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseZoom);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Projections);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Elevation);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Orientation);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseOffset);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Animate);
            this.chartToolbarControl2.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ResetFull);
            this.chartToolbarControl2.ChartControl = this.m_ctrlChartSpese;
            this.chartToolbarControl2.ChartSizeStep = 5F;
            this.chartToolbarControl2.ElevationStep = 10F;
            this.chartToolbarControl2.Location = new System.Drawing.Point(6, 6);
            this.chartToolbarControl2.Name = "chartToolbarControl2";
            this.chartToolbarControl2.OffsetStep = 5F;
            this.chartToolbarControl2.RotationStep = 10F;
            this.chartToolbarControl2.Size = new System.Drawing.Size(468, 26);
            this.chartToolbarControl2.TabIndex = 1;
            this.chartToolbarControl2.ZoomStep = 5F;
            // 
            // m_ctrlChartSpese
            // 
            this.m_ctrlChartSpese.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlChartSpese.BackColor = System.Drawing.SystemColors.Control;
            this.m_ctrlChartSpese.Background = ((Xceed.Chart.Standard.Background)(resources.GetObject("m_ctrlChartSpese.Background")));
            this.m_ctrlChartSpese.Charts = ((Xceed.Chart.Core.ChartCollection)(resources.GetObject("m_ctrlChartSpese.Charts")));
            this.m_ctrlChartSpese.InteractivityOperations = ((Xceed.Chart.Core.InteractivityOperationsCollection)(resources.GetObject("m_ctrlChartSpese.InteractivityOperations")));
            this.m_ctrlChartSpese.Labels = ((Xceed.Chart.Standard.ChartLabelCollection)(resources.GetObject("m_ctrlChartSpese.Labels")));
            this.m_ctrlChartSpese.Legends = ((Xceed.Chart.Core.LegendCollection)(resources.GetObject("m_ctrlChartSpese.Legends")));
            this.m_ctrlChartSpese.Location = new System.Drawing.Point(6, 38);
            this.m_ctrlChartSpese.Name = "m_ctrlChartSpese";
            this.m_ctrlChartSpese.Settings = ((Xceed.Chart.Core.Settings)(resources.GetObject("m_ctrlChartSpese.Settings")));
            this.m_ctrlChartSpese.Size = new System.Drawing.Size(617, 489);
            this.m_ctrlChartSpese.TabIndex = 0;
            this.m_ctrlChartSpese.Text = "chartControl1";
            this.m_ctrlChartSpese.Watermarks = ((Xceed.Chart.Standard.WatermarkCollection)(resources.GetObject("m_ctrlChartSpese.Watermarks")));
            // 
            // m_tpAndamentiPercentuali
            // 
            this.m_tpAndamentiPercentuali.Controls.Add(this.chartToolbarControl3);
            this.m_tpAndamentiPercentuali.Controls.Add(this.m_ctrlChartPercentuali);
            this.m_tpAndamentiPercentuali.Location = new System.Drawing.Point(4, 22);
            this.m_tpAndamentiPercentuali.Name = "m_tpAndamentiPercentuali";
            this.m_tpAndamentiPercentuali.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpAndamentiPercentuali.Size = new System.Drawing.Size(629, 533);
            this.m_tpAndamentiPercentuali.TabIndex = 2;
            this.m_tpAndamentiPercentuali.Text = "Andamenti Percentuali";
            this.m_tpAndamentiPercentuali.UseVisualStyleBackColor = true;
            // 
            // chartToolbarControl3
            // 
            this.chartToolbarControl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Gallery);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.RenderOptions);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Grid);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Axes);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Charts);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Labels);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartMenu);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Tooltip);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Watermarks);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Legends);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Mouse);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseSelect);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseRotate);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseZoom);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Projections);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Elevation);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Orientation);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.MouseOffset);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Animate);
            this.chartToolbarControl3.ButtonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ResetFull);
            this.chartToolbarControl3.ChartControl = this.m_ctrlChartPercentuali;
            this.chartToolbarControl3.ChartSizeStep = 5F;
            this.chartToolbarControl3.ElevationStep = 10F;
            this.chartToolbarControl3.Location = new System.Drawing.Point(6, 6);
            this.chartToolbarControl3.Name = "chartToolbarControl3";
            this.chartToolbarControl3.OffsetStep = 5F;
            this.chartToolbarControl3.RotationStep = 10F;
            this.chartToolbarControl3.Size = new System.Drawing.Size(517, 26);
            this.chartToolbarControl3.TabIndex = 1;
            this.chartToolbarControl3.ZoomStep = 5F;
            // 
            // m_ctrlChartPercentuali
            // 
            this.m_ctrlChartPercentuali.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlChartPercentuali.BackColor = System.Drawing.SystemColors.Control;
            this.m_ctrlChartPercentuali.Background = ((Xceed.Chart.Standard.Background)(resources.GetObject("m_ctrlChartPercentuali.Background")));
            this.m_ctrlChartPercentuali.Charts = ((Xceed.Chart.Core.ChartCollection)(resources.GetObject("m_ctrlChartPercentuali.Charts")));
            this.m_ctrlChartPercentuali.InteractivityOperations = ((Xceed.Chart.Core.InteractivityOperationsCollection)(resources.GetObject("m_ctrlChartPercentuali.InteractivityOperations")));
            this.m_ctrlChartPercentuali.Labels = ((Xceed.Chart.Standard.ChartLabelCollection)(resources.GetObject("m_ctrlChartPercentuali.Labels")));
            this.m_ctrlChartPercentuali.Legends = ((Xceed.Chart.Core.LegendCollection)(resources.GetObject("m_ctrlChartPercentuali.Legends")));
            this.m_ctrlChartPercentuali.Location = new System.Drawing.Point(6, 38);
            this.m_ctrlChartPercentuali.Name = "m_ctrlChartPercentuali";
            this.m_ctrlChartPercentuali.Settings = ((Xceed.Chart.Core.Settings)(resources.GetObject("m_ctrlChartPercentuali.Settings")));
            this.m_ctrlChartPercentuali.Size = new System.Drawing.Size(617, 489);
            this.m_ctrlChartPercentuali.TabIndex = 0;
            this.m_ctrlChartPercentuali.Text = "chartControl1";
            this.m_ctrlChartPercentuali.Watermarks = ((Xceed.Chart.Standard.WatermarkCollection)(resources.GetObject("m_ctrlChartPercentuali.Watermarks")));
            // 
            // m_btnAggiorna
            // 
            this.m_btnAggiorna.Location = new System.Drawing.Point(524, 4);
            this.m_btnAggiorna.Name = "m_btnAggiorna";
            this.m_btnAggiorna.Size = new System.Drawing.Size(75, 23);
            this.m_btnAggiorna.TabIndex = 36;
            this.m_btnAggiorna.Text = "Aggiorna";
            this.m_btnAggiorna.UseVisualStyleBackColor = true;
            this.m_btnAggiorna.Click += new System.EventHandler(this.m_btnAggiorna_Click);
            // 
            // m_ckbMostraValoriGrafici
            // 
            this.m_ckbMostraValoriGrafici.AutoSize = true;
            this.m_ckbMostraValoriGrafici.Checked = true;
            this.m_ckbMostraValoriGrafici.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ckbMostraValoriGrafici.Location = new System.Drawing.Point(15, 35);
            this.m_ckbMostraValoriGrafici.Name = "m_ckbMostraValoriGrafici";
            this.m_ckbMostraValoriGrafici.Size = new System.Drawing.Size(134, 17);
            this.m_ckbMostraValoriGrafici.TabIndex = 37;
            this.m_ckbMostraValoriGrafici.Text = "Mostra valori dei grafici";
            this.m_ckbMostraValoriGrafici.UseVisualStyleBackColor = true;
            // 
            // FormGraficiProgetto
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(637, 657);
            this.Controls.Add(this.m_ckbMostraValoriGrafici);
            this.Controls.Add(this.m_btnAggiorna);
            this.Controls.Add(this.m_tabGrafici);
            this.Controls.Add(this.m_cbProgetto);
            this.Controls.Add(this.m_cbCommessa);
            this.Controls.Add(this.m_lblIdProgrtto);
            this.Controls.Add(this.m_lblIdCommessa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FormGraficiProgetto";
            this.Text = "Analisi Stato Progetti";
            this.Load += new System.EventHandler(this.FormGraficiProgetto_Load);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblIdCommessa, 0);
            this.Controls.SetChildIndex(this.m_lblIdProgrtto, 0);
            this.Controls.SetChildIndex(this.m_cbCommessa, 0);
            this.Controls.SetChildIndex(this.m_cbProgetto, 0);
            this.Controls.SetChildIndex(this.m_tabGrafici, 0);
            this.Controls.SetChildIndex(this.m_btnAggiorna, 0);
            this.Controls.SetChildIndex(this.m_ckbMostraValoriGrafici, 0);
            this.m_tabGrafici.ResumeLayout(false);
            this.m_tpTempi.ResumeLayout(false);
            this.m_tpSpese.ResumeLayout(false);
            this.m_tpAndamentiPercentuali.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Builds the controls, then replaces the designer's fixed texts with localized resource
        /// strings.
        /// </summary>
        public FormGraficiProgetto()
        {
            // Must run first, because the label, button, checkbox and tab page fields assigned
            // below are created here.
            InitializeComponent();

            this.Text = Resources.FormGraficiProgetto_Title;
            m_lblIdCommessa.Text = Resources.FormGraficiProgetto_LabelComessa;
            m_lblIdProgrtto.Text = Resources.FormGraficiProgetto_LabelProgetto;
            m_btnAggiorna.Text = Resources.FormGraficiProgetto_ButtonAggiorna;
            m_ckbMostraValoriGrafici.Text = Resources.FormGraficiProgetto_CheckMostra;
            m_tpAndamentiPercentuali.Text = Resources.FormGraficiProgetto_TitoloGraficoPerc;
            m_tpSpese.Text = Resources.FormGraficiProgetto_TitoloGraficoSpese;
            m_tpTempi.Text = Resources.FormGraficiProgetto_TitoloGraficoTempi;
        }

        /// <summary>
        /// Runs once when the form loads. It fills the Commessa combo, then prepares the three
        /// charts, before the user can press refresh.
        /// </summary>
        private void FormGraficiProgetto_Load(object sender, System.EventArgs e)
        {
            // Looks up the handler registered under the Commessa type's full name. The cast throws
            // if that registry entry holds another type.
            CommesseHandler oCommesse = (CommesseHandler)MiveRo.Framework.Data.EntityHandler.EntityHandlers[typeof(Commessa).FullName];
            List<MiveRo.Framework.Business.IdBusinessItem> lstCommesse = oCommesse.GetBusinessItems();
            foreach (MiveRo.Framework.Business.IdBusinessItem it in lstCommesse)
            {
                m_cbCommessa.Items.Add(it);
            }

            // Each call adds a header label, so these run only here; calling InitializeChart again
            // would add a second header.
            InitializeChart(m_ctrlChartTempi, Resources.FormGraficiProgetto_TitoloGraficoTempi);
            InitializeChart(m_ctrlChartSpese, Resources.FormGraficiProgetto_TitoloGraficoSpese);
            InitializeChart(m_ctrlChartPercentuali, Resources.FormGraficiProgetto_TitoloGraficoPerc);
        }

        /// <summary>
        /// Sets fixed visual settings on the first chart of a control: GDI rendering, a light
        /// background, a centred header with sName and a flat front view. No series or data are
        /// added here.
        /// </summary>
        private void InitializeChart(Xceed.Chart.ChartControl oChartControl, string sName)
        {
            // Relies on the resource-loaded Charts collection already holding at least one chart.
            Xceed.Chart.Core.Chart oChart = oChartControl.Charts[0];

            oChartControl.Settings.RenderDevice = RenderDevice.GDI;
            oChartControl.Background.FillEffect.SetSolidColor(System.Drawing.Color.FromArgb(232, 237, 245));

            ChartLabel oChartLabelHeader = oChartControl.Labels.AddHeader(sName);
            oChartLabelHeader.TextProps.Backplane.Visible = false;
            oChartLabelHeader.TextProps.Shadow.Type = ShadowType.GaussianBlur;
            oChartLabelHeader.TextProps.HorzAlign = HorzAlign.Center;
            oChartLabelHeader.TextProps.VertAlign = VertAlign.Center;
            oChartLabelHeader.HorizontalMargin = 2f;
            oChartLabelHeader.VerticalMargin = 2f;

            // The front projection together with the hidden depth axis makes the charts look
            // two-dimensional while the bars keep their cylinder style.
            oChart.View.SetPredefinedProjection(PredefinedProjection.Front);

            oChart.Axis(StandardAxis.Depth).Visible = false;

            // Automatic labels are turned off so the activity descriptions that MostraGrafici adds
            // in order become the X-axis texts.
            oChart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
        }

        /// <summary>
        /// Rebuilds the three charts for one project. Nothing happens when oProgetto is null.
        /// Records are first totalled per activity id; then, per activity, time, cost and
        /// percentage bars are appended in the same loop as the axis labels, so bar i and label i
        /// always refer to the same activity. A final 'Tot. Progetto' bar follows on every chart.
        /// </summary>
        private void MostraGrafici(Progetto oProgetto)
        {
            // The project totals are added up from unrounded values, so a total bar can differ
            // slightly from the sum of the rounded activity bars.
            double totMinutiImpiegati = 0.0;
            double totMinutiPrevisti = 0.0;
            double totValoreReale = 0.0;
            double totValorePrevisto = 0.0;

            // All five dictionaries are keyed by activity id and gain every key in the same loop
            // pass, so the later lookups by the keys of mapMinutiImpiegati always find an entry.
            System.Collections.Generic.Dictionary<int, double> mapMinutiImpiegati = new Dictionary<int, double>();
            System.Collections.Generic.Dictionary<int, double> mapValoreReale = new Dictionary<int, double>();
            System.Collections.Generic.Dictionary<int, double> mapValorePrevisto = new Dictionary<int, double>();
            System.Collections.Generic.Dictionary<int, double> mapMinutiPrevisti = new Dictionary<int, double>();
            System.Collections.Generic.Dictionary<int, string> mapAttivita = new Dictionary<int, string>();

            if (oProgetto != null)
            {
                // The 'as' cast yields null if the registered handler has another type, and the
                // next call would then throw.
                AttivitaAnaliticaHandler hd = MiveRo.Framework.Data.EntityHandler.EntityHandlers[typeof(AttivitaAnalitica).FullName] as AttivitaAnaliticaHandler;

                // The two null arguments are passed unchanged to the handler; what they filter is
                // decided there.
                List<AttivitaAnalitica> ls = hd.GetAttivitaAnaliticheList(oProgetto.IdCommessa, oProgetto.IdProgetto, null, null);

                // Several records can share one activity id. Actual minutes and cost add up over
                // all of them, while planned values are taken from the first record of each
                // activity only.
                foreach (AttivitaAnalitica it in ls)
                {
                    if (!mapMinutiImpiegati.ContainsKey(it.IdAttivita))
                        mapMinutiImpiegati.Add(it.IdAttivita, 0);
                    if (!mapValoreReale.ContainsKey(it.IdAttivita))
                        mapValoreReale.Add(it.IdAttivita, 0);
                    // The planned cost is fixed by the first record of the activity: its stored
                    // planned cost if it has one, otherwise planned minutes converted to hours
                    // times that record's hourly rate.
                    if (!mapValorePrevisto.ContainsKey(it.IdAttivita))
                    {
                        mapValorePrevisto.Add(it.IdAttivita, 0);

                        if (it.AttivitaHasCostoPrevisto)
                        {
                            mapValorePrevisto[it.IdAttivita] = it.AttivitaCostoPrevisto;
                        }
                        else
                        {
                            // Example: 120 planned minutes at a rate of 30 gives 120 / 60.0 * 30 =
                            // 60.
                            mapValorePrevisto[it.IdAttivita] = (it.MinutiPrevisti / 60.0) * it.RetribuzioneOraria;
                        }
                        totValorePrevisto += mapValorePrevisto[it.IdAttivita];
                    }
                    // Planned minutes are counted once per activity, so duplicate records do not
                    // inflate totMinutiPrevisti.
                    if (!mapMinutiPrevisti.ContainsKey(it.IdAttivita))
                    {
                        mapMinutiPrevisti.Add(it.IdAttivita, 0);
                        mapMinutiPrevisti[it.IdAttivita] = it.MinutiPrevisti;
                        totMinutiPrevisti += mapMinutiPrevisti[it.IdAttivita];
                    }
                    if (!mapAttivita.ContainsKey(it.IdAttivita))
                    {
                        mapAttivita.Add(it.IdAttivita, it.DescrizioneAttivita);
                    }
                    // Actual cost uses each record's own rate, so records of one activity with
                    // different rates each add at their own rate: 90 minutes at 20 adds 30.
                    mapMinutiImpiegati[it.IdAttivita] += it.MinutiImpiegati;
                    mapValoreReale[it.IdAttivita] += (it.MinutiImpiegati / 60.0) * it.RetribuzioneOraria;

                    totMinutiImpiegati += it.MinutiImpiegati;
                    totValoreReale += (it.MinutiImpiegati / 60.0) * it.RetribuzioneOraria;
                }

                // Each chart holds exactly two series. The first is always actual time, actual
                // cost or time percentage, and the second is planned time, planned cost or cost
                // percentage.
                BarSeries oTimeReale = null;
                BarSeries oTimePrevisto = null;
                BarSeries oValReale = null;
                BarSeries oValPrevisto = null;

                BarSeries oPercTime = null;
                BarSeries oPercValue = null;

                // Axis labels are cleared on every refresh because they are appended one per
                // activity below.
                m_ctrlChartTempi.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Clear();
                m_ctrlChartSpese.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Clear();
                m_ctrlChartPercentuali.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Clear();

                // On the first refresh the two series are created. Afterwards the existing ones
                // are reused by position and emptied, so a refresh never adds series.
                if (m_ctrlChartTempi.Charts[0].Series.Count == 0)
                {
                    oTimeReale = m_ctrlChartTempi.Charts[0].Series.Add(SeriesType.Bar) as BarSeries;
                    oTimePrevisto = m_ctrlChartTempi.Charts[0].Series.Add(SeriesType.Bar) as BarSeries;                    
                }
                else
                {
                    // Reuse relies on positions 0 and 1 holding the series created on the first
                    // refresh, in that order.
                    oTimeReale = m_ctrlChartTempi.Charts[0].Series[0] as BarSeries;
                    oTimePrevisto = m_ctrlChartTempi.Charts[0].Series[1] as BarSeries;

                    oTimeReale.Values.Clear();
                    oTimeReale.Labels.Clear();
                    oTimePrevisto.Values.Clear();                    
                    oTimePrevisto.Labels.Clear();
                }
                if (m_ctrlChartSpese.Charts[0].Series.Count == 0)
                {
                    oValReale = m_ctrlChartSpese.Charts[0].Series.Add(SeriesType.Bar) as BarSeries;
                    oValPrevisto = m_ctrlChartSpese.Charts[0].Series.Add(SeriesType.Bar) as BarSeries;                    
                }
                else
                {
                    oValReale = m_ctrlChartSpese.Charts[0].Series[0] as BarSeries;
                    oValPrevisto = m_ctrlChartSpese.Charts[0].Series[1] as BarSeries;

                    oValReale.Values.Clear();
                    oValReale.Labels.Clear();
                    oValPrevisto.Values.Clear();                    
                    oValPrevisto.Labels.Clear();
                }
                if (m_ctrlChartPercentuali.Charts[0].Series.Count == 0)
                {
                    oPercTime = m_ctrlChartPercentuali.Charts[0].Series.Add(SeriesType.Bar) as BarSeries;
                    oPercValue = m_ctrlChartPercentuali.Charts[0].Series.Add(SeriesType.Bar) as BarSeries;
                }                
                else
                {
                    oPercTime = m_ctrlChartPercentuali.Charts[0].Series[0] as BarSeries;
                    oPercValue = m_ctrlChartPercentuali.Charts[0].Series[1] as BarSeries;

                    oPercValue.Values.Clear();
                    oPercValue.Labels.Clear();
                    oPercTime.Values.Clear();
                    oPercTime.Labels.Clear();
                }
                // Each loop pass appends one value to every one of the six series, keeping all
                // charts the same length as the label list.
                foreach (int it in mapMinutiImpiegati.Keys)
                {
                    // Minutes are divided by 480 and rounded to two decimals: 960 minutes gives
                    // 2.0, and 500 minutes gives 1.04.
                    oTimeReale.Add(System.Math.Round(mapMinutiImpiegati[it] / 480.0, 2));
                    oTimePrevisto.Add(System.Math.Round((double)mapMinutiPrevisti[it] / 480.0, 2));
                    oValReale.Add(System.Math.Round(mapValoreReale[it], 2));
                    oValPrevisto.Add(System.Math.Round(mapValorePrevisto[it], 2));

                    double dPercTime = 0.0;
                    // An activity with no planned minutes gets 0% instead of a division by zero.
                    if (mapMinutiPrevisti[it] != 0)
                    {
                        // The two divisions by 480 cancel, so this is actual over planned minutes:
                        // 600 against 480 gives 1.25, shown as 125.
                        dPercTime = (mapMinutiImpiegati[it] / 480.0) / ((double)mapMinutiPrevisti[it] / 480.0);
                        dPercTime *= 100.0;
                    }
                    oPercTime.Add(System.Math.Round(dPercTime, 2));

                    double dPercVal = 0.0;
                    // Likewise, a zero planned cost yields 0% for the cost percentage.
                    if (mapValorePrevisto[it] != 0)
                    {
                        dPercVal = mapValoreReale[it] / mapValorePrevisto[it];
                        dPercVal *= 100.0;
                    }
                    oPercValue.Add(System.Math.Round(dPercVal,2));

                    // The same activity description is added to all three axes so the charts line
                    // up category by category.
                    m_ctrlChartTempi.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Add(mapAttivita[it]);
                    m_ctrlChartSpese.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Add(mapAttivita[it]);
                    m_ctrlChartPercentuali.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Add(mapAttivita[it]);
                }
                
                // Staggered labels alternate their vertical position so long activity descriptions
                // are less likely to overlap.
                m_ctrlChartTempi.Charts[0].Axis(StandardAxis.PrimaryX).StaggerTexts = true;
                m_ctrlChartSpese.Charts[0].Axis(StandardAxis.PrimaryX).StaggerTexts = true;
                m_ctrlChartPercentuali.Charts[0].Axis(StandardAxis.PrimaryX).StaggerTexts = true;

                // The total bars are appended after all activity bars, matching the 'Tot.
                // Progetto' label added to each axis right after.
                oTimeReale.Add(System.Math.Round((double)totMinutiImpiegati / 480.0, 2));
                oTimePrevisto.Add(System.Math.Round((double)totMinutiPrevisti / 480.0, 2));

                m_ctrlChartTempi.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Add("Tot. Progetto");

                oValReale.Add(System.Math.Round(totValoreReale,2));
                oValPrevisto.Add(System.Math.Round(totValorePrevisto,2));

                m_ctrlChartSpese.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Add("Tot. Progetto");

                // The total time percentage uses raw minute totals: 1,200 actual against 960
                // planned gives 125.
                double dPercTimeTot = 0.0;
                if (totMinutiPrevisti != 0)
                    dPercTimeTot = ((double)totMinutiImpiegati) / ((double)totMinutiPrevisti) * 100.0;
                oPercTime.Add(System.Math.Round(dPercTimeTot,2));

                double dPercValTot = 0.0;
                if (totValorePrevisto != 0)
                    dPercValTot = totValoreReale / totValorePrevisto * 100.0;
                oPercValue.Add(System.Math.Round(dPercValTot,2));
                
                                
                m_ctrlChartPercentuali.Charts[0].Axis(StandardAxis.PrimaryX).Labels.Add("Tot. Progetto");

                // Styling is reapplied on every refresh so the current checkbox state reaches the
                // data labels. Index 0 colours the first series and index 1 the second.
                SetBarDataSerieStyle(oTimeReale, GetColor(0), Resources.FormGraficiProgetto_Legend_TempiReali, false, m_ckbMostraValoriGrafici.Checked);
                // Each first series uses Series mode and its partner uses Clustered, so the two
                // series are grouped together on the same category.
                oTimeReale.MultiBarMode = MultiBarMode.Series;

                SetBarDataSerieStyle(oTimePrevisto, GetColor(1), Resources.FormGraficiProgetto_Legend_TempiPrevisti, false, m_ckbMostraValoriGrafici.Checked);
                oTimePrevisto.MultiBarMode = MultiBarMode.Clustered;

                SetBarDataSerieStyle(oValReale, GetColor(0), Resources.FormGraficiProgetto_Legend_CostiReali, false, m_ckbMostraValoriGrafici.Checked);
                oValReale.MultiBarMode = MultiBarMode.Series;

                SetBarDataSerieStyle(oValPrevisto, GetColor(1), Resources.FormGraficiProgetto_Legend_CostiPrevisti, false, m_ckbMostraValoriGrafici.Checked);
                oValPrevisto.MultiBarMode = MultiBarMode.Clustered;

                SetBarDataSerieStyle(oPercTime, GetColor(0), Resources.FormGraficiProgetto_Legend_TempiPerc, false, m_ckbMostraValoriGrafici.Checked);
                oPercTime.MultiBarMode = MultiBarMode.Series;

                SetBarDataSerieStyle(oPercValue, GetColor(1), Resources.FormGraficiProgetto_Legend_CostiPerc, false, m_ckbMostraValoriGrafici.Checked);
                oPercValue.MultiBarMode = MultiBarMode.Clustered;

                // Redraws the charts with the new values and labels.
                m_ctrlChartTempi.Refresh();
                m_ctrlChartSpese.Refresh();
                m_ctrlChartPercentuali.Refresh();
            }
        }
        
        /// <summary>
        /// Draws charts only when a project is selected. A selected item that is not a Progetto
        /// becomes null through the 'as' cast, and MostraGrafici then does nothing.
        /// </summary>
        private void m_btnAggiorna_Click(object sender, System.EventArgs e)
        {
            if (m_cbProgetto.SelectedItem != null)
            {
                Progetto oProg = (m_cbProgetto.SelectedItem as Progetto);
                MostraGrafici(oProg);                
            }
        }

        private void m_cbCommessa_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The project list and its text are reset even when no Commessa is selected, so a
            // stale project cannot stay selected.
            m_cbProgetto.Items.Clear();
            m_cbProgetto.Text = string.Empty;

            if (m_cbCommessa.SelectedItem != null)
            {
                MiveRo.Framework.Business.IdBusinessItem oComm = m_cbCommessa.SelectedItem as MiveRo.Framework.Business.IdBusinessItem;

                ProgettiHandler prHandler =
                    (ProgettiHandler)MiveRo.Framework.Data.EntityHandler.EntityHandlers[typeof(Progetto).FullName];

                // Projects are fetched through a key on IdCommessa built from the selected item's
                // ItemId, and added to the combo as Progetto objects, which the refresh handler
                // later casts back.
                List<Progetto> lstProgetti = prHandler.GetProgettoByCommessa(new MiveRo.Framework.Data.RecordKey("IdCommessa", oComm.ItemId));
                foreach (Progetto p in lstProgetti)
                {
                    m_cbProgetto.Items.Add(p);
                }
            }
        }

        /// <summary>
        /// The visible Exit button simply closes the dialog.
        /// </summary>
        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cancel is hidden, but as the form's CancelButton it can still be triggered with the
        /// Escape key.
        /// </summary>
        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
