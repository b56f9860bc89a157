// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting), which
// Mono ships unimplemented (adding a chart area or series throws NotImplementedException). Only the
// members the main windows call: named chart areas and series, titles, points added with AddXY, the
// column, line and pie types, value labels with a format, and SaveImage. It draws the series itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Line, Pie }

    [Flags]
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, LabelsAngleStep30 = 4 }

    public enum ChartImageFormat { Jpeg, Png, Bmp, Gif }

    /// <summary>A collection whose items are found by Name, as chart.Series["Series1"].</summary>
    public class NamedCollection<T> : Collection<T>
    {
        private readonly Func<T, string> name;
        internal NamedCollection(Func<T, string> name) { this.name = name; }
        internal Action<T> added;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (added != null) added(item);
        }

        public T this[string key]
        {
            get
            {
                foreach (T item in this) if (name(item) == key) return item;
                throw new ArgumentException("No element named " + key + ".");
            }
        }
    }

    public class Grid { public bool Enabled { get; set; } }

    public class AxisScrollBar { public bool IsPositionedInside { get; set; } }

    public class ChartArea3DStyle { public bool Enable3D { get; set; } }

    public class Axis
    {
        /// <summary>
        /// Every setting kept on an axis is never read when drawing. Grid lines, label auto-fit,
        /// scroll bar, marks and margin have no effect here, unlike the real chart, which draws
        /// major grid lines by default.
        /// </summary>
        public Axis() { MajorGrid = new Grid { Enabled = true }; ScrollBar = new AxisScrollBar(); IsLabelAutoFit = true; IsMarginVisible = true; }
        public bool IsLabelAutoFit { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public bool IsMarksNextToAxis { get; set; }
        /// <summary>Draw every Interval-th x label; 0 draws them all.</summary>
        public double Interval { get; set; }
        public bool IsMarginVisible { get; set; }
        public Grid MajorGrid { get; private set; }
    }

    public class ChartArea
    {
        /// <summary>
        /// Area3DStyle.Enable3D is kept and ignored here, whereas the real chart draws the area in
        /// 3D.
        /// </summary>
        public ChartArea() { AxisX = new Axis(); AxisY = new Axis(); Area3DStyle = new ChartArea3DStyle(); }
        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public ChartArea3DStyle Area3DStyle { get; private set; }
    }

    public class DataPoint
    {
        /// <summary>
        /// The x value is kept as given and only one y value is held, whereas the real DataPoint
        /// has a double XValue and a YValues array.
        /// </summary>
        public object XValue;
        public double YValue;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>Adds a point; an array passed as a y value is taken for its first element.</summary>
        public void AddXY(object xValue, params object[] yValue)
        {
            // Returns nothing here, while the real AddXY returns the index of the new point.
            object y = yValue != null && yValue.Length > 0 ? yValue[0] : 0;
            while (y is object[] && ((object[])y).Length > 0) y = ((object[])y)[0];
            Add(new DataPoint { XValue = xValue, YValue = Convert.ToDouble(y) });
        }
    }

    public class Series
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        private SeriesChartType chartType;
        internal Chart chart;
        public Series() { Points = new DataPointCollection(); }
        public string Name { get; set; }
        public string ChartArea { get; set; }
        /// <summary>A new type redraws the chart that holds the series, as in the real control.</summary>
        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; if (chart != null) chart.Invalidate(); }
        }
        public DataPointCollection Points { get; private set; }
        public bool IsValueShownAsLabel { get; set; }
        public string LabelFormat { get; set; }

        /// <summary>Custom properties such as "PointWidth" (bar width as a share of its slot).</summary>
        public string this[string name]
        {
            get { string v; return custom.TryGetValue(name, out v) ? v : null; }
            set { custom[name] = value; }
        }

        internal string Label(double v) { return string.IsNullOrEmpty(LabelFormat) ? v.ToString() : v.ToString(LabelFormat); }
    }

    public class Title
    {
        public Title(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class TitleCollection : Collection<Title>
    {
        public Title Add(string text) { Title t = new Title(text); Add(t); return t; }
    }

    public class Chart : Control
    {
        private static readonly Color[] Colors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple };

        public Chart()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ChartAreas = new NamedCollection<ChartArea>(a => a.Name);
            Series = new NamedCollection<Series>(s => s.Name) { added = s => s.chart = this };
            Titles = new TitleCollection();
        }

        public NamedCollection<ChartArea> ChartAreas { get; private set; }
        public NamedCollection<Series> Series { get; private set; }
        public TitleCollection Titles { get; private set; }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Draw(g);
                ImageFormat f = format == ChartImageFormat.Png ? ImageFormat.Png : format == ChartImageFormat.Bmp ? ImageFormat.Bmp : format == ChartImageFormat.Gif ? ImageFormat.Gif : ImageFormat.Jpeg;
                bmp.Save(imageFileName, f);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        private void Draw(Graphics g)
        {
            g.Clear(BackColor);
            int top = 4;
            foreach (Title t in Titles)
            {
                Size sz = TextRenderer.MeasureText(g, t.Text, Font);
                TextRenderer.DrawText(g, t.Text, Font, new Point(Math.Max(0, (Width - sz.Width) / 2), top), ForeColor);
                top += sz.Height + 2;
            }
            Rectangle area = new Rectangle(40, top + 10, Width - 60, Height - top - 40);
            if (area.Width <= 0 || area.Height <= 0) return;
            // Series.ChartArea is not read: every series is drawn into the same rectangle over the
            // ones before it, whereas the real chart puts each series in its named area.
            foreach (Series s in Series)
            {
                if (s.Points.Count == 0) continue;
                if (s.ChartType == SeriesChartType.Pie) DrawPie(g, s, area);
                else DrawBars(g, s, area, ChartAreas.Count > 0 ? ChartAreas[0] : new ChartArea());
            }
        }

        private void DrawPie(Graphics g, Series s, Rectangle area)
        {
            double sum = 0;
            foreach (DataPoint p in s.Points) sum += p.YValue;
            if (sum <= 0) return;
            int d = Math.Min(area.Width, area.Height);
            Rectangle pie = new Rectangle(area.X + (area.Width - d) / 2, area.Y, d, d);
            float start = -90;
            for (int i = 0; i < s.Points.Count; i++)
            {
                DataPoint p = s.Points[i];
                float sweep = (float)(p.YValue / sum * 360);
                using (SolidBrush b = new SolidBrush(Colors[i % Colors.Length])) g.FillPie(b, pie, start, sweep);
                double mid = (start + sweep / 2) * Math.PI / 180;
                Point c = new Point(pie.X + d / 2 + (int)(Math.Cos(mid) * d / 3), pie.Y + d / 2 + (int)(Math.Sin(mid) * d / 3));
                string text = Convert.ToString(p.XValue) + (s.IsValueShownAsLabel ? " " + s.Label(p.YValue) : "");
                TextRenderer.DrawText(g, text, Font, c, Color.Black, TextFormatFlags.HorizontalCenter);
                start += sweep;
            }
        }

        private void DrawBars(Graphics g, Series s, Rectangle area, ChartArea ca)
        {
            double max = 0;
            foreach (DataPoint p in s.Points) max = Math.Max(max, p.YValue);
            if (max <= 0) max = 1;
            // Only the two axis lines are drawn, with no y-axis labels, which the real chart
            // shows.
            g.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
            g.DrawLine(Pens.Black, area.Left, area.Top, area.Left, area.Bottom);
            float slot = (float)area.Width / s.Points.Count;
            double share;
            if (!double.TryParse(s["PointWidth"], out share)) share = 0.8;
            int every = ca.AxisX.Interval > 0 ? (int)ca.AxisX.Interval : 1;
            PointF last = PointF.Empty;
            for (int i = 0; i < s.Points.Count; i++)
            {
                DataPoint p = s.Points[i];
                float h = (float)(p.YValue / max * (area.Height - 16));
                float x = area.Left + slot * i, cx = x + slot / 2, y = area.Bottom - h;
                if (s.ChartType == SeriesChartType.Line)
                {
                    if (i > 0) using (Pen pen = new Pen(Colors[0], 2)) g.DrawLine(pen, last, new PointF(cx, y));
                    last = new PointF(cx, y);
                }
                else
                {
                    float w = (float)(slot * share);
                    // Every series is drawn in the first colour here, whereas the real chart gives
                    // each series its own palette colour.
                    using (SolidBrush b = new SolidBrush(Colors[0])) g.FillRectangle(b, cx - w / 2, y, w, h);
                }
                if (s.IsValueShownAsLabel) TextRenderer.DrawText(g, s.Label(p.YValue), Font, new Point((int)cx, (int)y - 14), Color.Black, TextFormatFlags.HorizontalCenter);
                if (i % every == 0) TextRenderer.DrawText(g, Convert.ToString(p.XValue), Font, new Point((int)cx, area.Bottom + 2), Color.Black, TextFormatFlags.HorizontalCenter);
            }
        }
    }
}
