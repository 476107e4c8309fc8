// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Draws a ChartControl with System.Drawing: titles, legend, bar series and the first pie series.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;

namespace Xceed.Chart
{
    internal sealed class ChartRenderer
    {
        private readonly ChartControl m_oControl;
        private readonly Graphics g;
        private readonly Rectangle m_oBounds;
        private readonly Core.Chart m_oChart;
        private readonly Legend m_oLegend;
        private readonly Font m_oFont;
        private readonly float m_fRowHeight;

        public ChartRenderer(ChartControl control, Graphics graphics, Rectangle bounds)
        {
            m_oControl = control;
            g = graphics;
            m_oBounds = bounds;
            m_oChart = control.Charts[0];
            m_oLegend = control.Legends[0];
            m_oFont = control.Font;
            m_fRowHeight = m_oFont.GetHeight(g);
        }

        public void Draw()
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color back = m_oControl.Background.FillEffect.Color;
            if (back.IsEmpty)
                back = m_oControl.BackColor;
            using (Brush b = new SolidBrush(back))
                g.FillRectangle(b, m_oBounds);

            Rectangle area = Rectangle.Inflate(m_oBounds, -8, -8);
            area = DrawHeaders(area);

            List<KeyValuePair<string, Color>> entries = LegendEntries();
            if (m_oLegend.Mode != LegendMode.Disabled && entries.Count > 0)
                area = DrawLegend(area, entries);

            List<BarSeries> bars = new List<BarSeries>();
            PieSeries pie = null;
            foreach (SeriesBase s in m_oChart.Series)
            {
                if (s is BarSeries)
                    bars.Add((BarSeries)s);
                else if (pie == null && s is PieSeries)
                    pie = (PieSeries)s;
            }
            if (bars.Count > 0)
                DrawBars(area, bars);
            if (pie != null)
                DrawPie(area, pie);
        }

        /// <summary>Replaces &lt;label&gt;, &lt;value&gt; and &lt;percent&gt; (share of the series total) for point i.</summary>
        private static string FormatText(string format, SeriesBase s, int i)
        {
            double v = s.Values[i];
            double total = 0;
            foreach (double x in s.Values)
                total += Math.Abs(x);
            string label = i < s.Labels.Count ? s.Labels[i] : "";
            return (format ?? "").Replace("\r\n", "\n")
                .Replace("<label>", label)
                .Replace("<value>", v.ToString("0.##"))
                .Replace("<percent>", total == 0 ? "0%" : (v / total).ToString("0.0%"));
        }

        private static Color TextColor(FillEffect f)
        {
            return f.Color.IsEmpty ? Color.Black : f.Color;
        }

        private Rectangle DrawHeaders(Rectangle area)
        {
            float y = area.Top;
            using (Font f = new Font(m_oFont.FontFamily, 12f, FontStyle.Bold))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
            {
                foreach (ChartLabel l in m_oControl.Labels)
                {
                    if (string.IsNullOrEmpty(l.Text))
                        continue;
                    float inset = m_oBounds.Width * l.HorizontalMargin / 100f;
                    float width = Math.Max(10f, area.Width - 2 * inset);
                    y += m_oBounds.Height * l.VerticalMargin / 100f;
                    SizeF size = g.MeasureString(l.Text, f, (int)width, sf);
                    using (Brush b = new SolidBrush(TextColor(l.TextProps.FillEffect)))
                        g.DrawString(l.Text, f, b, new RectangleF(area.Left + inset, y, width, size.Height), sf);
                    y += size.Height + 6;
                }
            }
            return Rectangle.FromLTRB(area.Left, (int)y, area.Right, Math.Max((int)y, area.Bottom));
        }

        private List<KeyValuePair<string, Color>> LegendEntries()
        {
            List<KeyValuePair<string, Color>> entries = new List<KeyValuePair<string, Color>>();
            int n = 0;
            foreach (SeriesBase s in m_oChart.Series)
            {
                n++;
                string name = string.IsNullOrEmpty(s.Name) ? "Series " + n : s.Name;
                BarSeries bar = s as BarSeries;
                PieSeries pie = s as PieSeries;
                if (bar != null)
                {
                    entries.Add(new KeyValuePair<string, Color>(name, bar.BarFillEffect.Color));
                }
                else if (pie != null && pie.Legend.Mode == SeriesLegendMode.DataPoints)
                {
                    for (int i = 0; i < pie.Values.Count; i++)
                        entries.Add(new KeyValuePair<string, Color>(FormatText(pie.Legend.Format, pie, i), pie.Fills[i].Color));
                }
                else if (pie != null)
                {
                    entries.Add(new KeyValuePair<string, Color>(name, pie.Fills.Count > 0 ? pie.Fills[0].Color : Color.Gray));
                }
            }
            return entries;
        }

        /// <summary>Draws the legend at the right of the area and returns what is left of the area.</summary>
        private Rectangle DrawLegend(Rectangle area, List<KeyValuePair<string, Color>> entries)
        {
            const int pad = 6, swatch = 12;
            float maxTextWidth = area.Width / 2f - 2 * pad - swatch - 6;
            if (maxTextWidth < 20)
                return area;
            List<SizeF> sizes = new List<SizeF>();
            float textWidth = 0, height = pad;
            foreach (KeyValuePair<string, Color> e in entries)
            {
                SizeF s = g.MeasureString(e.Key, m_oFont, (int)maxTextWidth);
                s.Height = Math.Max(s.Height, swatch);
                sizes.Add(s);
                textWidth = Math.Max(textWidth, s.Width);
                height += s.Height + 4;
            }
            height += pad - 4;
            float width = pad + swatch + 6 + textWidth + pad;
            float x = area.Right - width;
            float y = m_oLegend.Style == PredefinedLegendStyle.BottomRight
                ? area.Bottom - height - m_oLegend.VerticalMargin
                : area.Top + m_oLegend.VerticalMargin;
            y = Math.Max(area.Top, Math.Min(y, area.Bottom - height));

            g.FillRectangle(Brushes.White, x, y, width, height);
            g.DrawRectangle(Pens.Gray, x, y, width, height);
            float ey = y + pad;
            for (int i = 0; i < entries.Count; i++)
            {
                using (Brush b = new SolidBrush(entries[i].Value))
                    g.FillRectangle(b, x + pad, ey + 1, swatch, swatch);
                g.DrawRectangle(Pens.DimGray, x + pad, ey + 1, swatch, swatch);
                g.DrawString(entries[i].Key, m_oFont, Brushes.Black,
                    new RectangleF(x + pad + swatch + 6, ey, textWidth + 1, sizes[i].Height));
                ey += sizes[i].Height + 4;
            }
            return Rectangle.FromLTRB(area.Left, area.Top, Math.Max(area.Left, (int)x - 8), area.Bottom);
        }

        private static double NiceStep(double raw)
        {
            double exp = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / exp;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * exp;
        }

        private void DrawBars(Rectangle area, List<BarSeries> bars)
        {
            Axis xAxis = m_oChart.Axis(StandardAxis.PrimaryX);
            int n = 0;
            double min = 0, max = 0;
            foreach (BarSeries s in bars)
            {
                n = Math.Max(n, s.Values.Count);
                foreach (double v in s.Values)
                {
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            if (max == min)
                max = min + 1;
            double step = NiceStep((max - min) / 5);
            double lo = Math.Floor(min / step) * step;
            double hi = Math.Ceiling(max / step) * step;
            int ticks = (int)Math.Round((hi - lo) / step);

            float labelWidth = 0;
            for (int k = 0; k <= ticks; k++)
                labelWidth = Math.Max(labelWidth, g.MeasureString((lo + k * step).ToString("0.##"), m_oFont).Width);
            RectangleF plot = RectangleF.FromLTRB(area.Left + labelWidth + 6, area.Top + m_fRowHeight + 4,
                area.Right - 4, area.Bottom - (xAxis.Visible ? m_fRowHeight + 2 : 0) - 6);
            if (plot.Width < 10 || plot.Height < 10)
                return;
            Func<double, float> Y = v => plot.Bottom - (float)((v - lo) / (hi - lo)) * plot.Height;

            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (Pen grid = new Pen(Color.FromArgb(60, 0, 0, 0)))
            {
                for (int k = 0; k <= ticks; k++)
                {
                    double v = lo + k * step;
                    float y = Y(v);
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    g.DrawString(v.ToString("0.##"), m_oFont, Brushes.Black,
                        new RectangleF(area.Left, y - m_fRowHeight, labelWidth + 2, 2 * m_fRowHeight), right);
                }
            }
            g.DrawLine(Pens.DimGray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.DimGray, plot.Left, Y(0), plot.Right, Y(0));
            if (n == 0)
                return;

            float groupWidth = plot.Width / n;
            float barWidth = groupWidth * 0.75f / bars.Count;
            for (int si = 0; si < bars.Count; si++)
            {
                BarSeries s = bars[si];
                Color color = s.BarFillEffect.Color.IsEmpty ? Color.SteelBlue : s.BarFillEffect.Color;
                for (int i = 0; i < s.Values.Count; i++)
                {
                    float x = plot.Left + i * groupWidth + groupWidth * 0.125f + si * barWidth;
                    float y0 = Y(0), y1 = Y(s.Values[i]);
                    RectangleF bar = RectangleF.FromLTRB(x + 1, Math.Min(y0, y1), x + Math.Max(2, barWidth - 1), Math.Max(Math.Max(y0, y1), Math.Min(y0, y1) + 1));
                    using (Brush b = new SolidBrush(color))
                        g.FillRectangle(b, bar);
                    using (Pen p = new Pen(ControlPaint.Dark(color)))
                        g.DrawRectangle(p, bar.X, bar.Y, bar.Width, bar.Height);
                    if (s.DataLabels.Mode == DataLabelsMode.Every)
                    {
                        string text = FormatText(s.DataLabels.Format, s, i);
                        SizeF ts = g.MeasureString(text, m_oFont);
                        float ty = s.DataLabels.VertAlign == VertAlign.Top ? bar.Top - ts.Height - 1 : bar.Top + (bar.Height - ts.Height) / 2;
                        g.DrawString(text, m_oFont, Brushes.Black, bar.Left + (bar.Width - ts.Width) / 2, ty);
                    }
                }
            }

            if (!xAxis.Visible)
                return;
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                for (int i = 0; i < n; i++)
                {
                    string text = xAxis.DimensionScale.AutoLabels ? (i + 1).ToString()
                        : i < xAxis.Labels.Count ? xAxis.Labels[i] : "";
                    g.DrawString(text, m_oFont, Brushes.Black,
                        new RectangleF(plot.Left + i * groupWidth, plot.Bottom + 4, groupWidth, m_fRowHeight + 1), center);
                }
            }
        }

        private void DrawPie(Rectangle area, PieSeries p)
        {
            double total = 0;
            foreach (double v in p.Values)
                if (v > 0)
                    total += v;
            if (total <= 0)
                return;

            bool labels = p.DataLabels.Mode == DataLabelsMode.Every;
            string[] texts = new string[p.Values.Count];
            float textWidth = 0;
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = FormatText(p.DataLabels.Format, p, i);
                if (labels && p.Values[i] > 0)
                    textWidth = Math.Max(textWidth, g.MeasureString(texts[i], m_oFont).Width);
            }
            float side = labels ? Math.Min(textWidth, area.Width / 4f) + 30 : 10;
            float vside = labels ? m_fRowHeight + 20 : 10;
            float size = Math.Max(20f, Math.Min(150f, m_oChart.Width)) / 150f;
            float diameter = Math.Min(area.Width - 2 * side, area.Height - 2 * vside) * size;
            if (diameter < 10)
                return;
            float r = diameter / 2;
            PointF c = new PointF(area.Left + area.Width / 2f, area.Top + area.Height / 2f);
            RectangleF rect = new RectangleF(c.X - r, c.Y - r, diameter, diameter);

            float angle = p.BeginAngle;
            using (Pen border = new Pen(p.PieBorder.Color))
            {
                for (int i = 0; i < texts.Length; i++)
                {
                    if (p.Values[i] <= 0)
                        continue;
                    float sweep = (float)(360 * p.Values[i] / total);
                    using (Brush b = new SolidBrush(p.Fills[i].Color.IsEmpty ? Color.Gray : p.Fills[i].Color))
                        g.FillPie(b, rect.X, rect.Y, rect.Width, rect.Height, angle, sweep);
                    g.DrawPie(border, rect.X, rect.Y, rect.Width, rect.Height, angle, sweep);
                    if (labels)
                    {
                        // The text sits just outside the rim, at the middle of the slice.
                        double mid = (angle + sweep / 2) * Math.PI / 180;
                        float tx = c.X + (float)((r + 6) * Math.Cos(mid)), ty = c.Y + (float)((r + 6) * Math.Sin(mid));
                        SizeF ts = g.MeasureString(texts[i], m_oFont);
                        g.DrawString(texts[i], m_oFont, Brushes.Black, Math.Cos(mid) >= 0 ? tx : tx - ts.Width, ty - ts.Height / 2);
                    }
                    angle += sweep;
                }
            }
        }
    }
}
