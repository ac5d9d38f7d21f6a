// Stand-in for the framework's charting control (System.Windows.Forms.DataVisualization), which Mono leaves
// unimplemented. It has only the types and members that src/ uses, and draws them as a line chart: the titles,
// one chart area with its grid, labels and axis titles, each series as a line in its colour, and the legend.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Solid }

    public enum LegendStyle { Column }

    public enum SeriesChartType { Line }

    public enum ChartValueType { Auto, Time }

    /// <summary>
    /// A part of a chart. A change to it repaints the chart it was added to.
    /// </summary>
    public abstract class ChartElement
    {
        internal Chart Owner;

        public string Name { get; set; }

        internal void Changed()
        {
            Owner?.Repaint();
        }
    }

    public class ElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart chart;

        internal ElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = chart;
            base.InsertItem(index, item);
            chart.Repaint();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ElementCollection<ChartArea>(this);
            Legends = new ElementCollection<Legend>(this);
            Series = new ElementCollection<Series>(this);
            Titles = new ElementCollection<Title>(this);
        }

        public ElementCollection<ChartArea> ChartAreas { get; }
        public ElementCollection<Legend> Legends { get; }
        public ElementCollection<Series> Series { get; }
        public ElementCollection<Title> Titles { get; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Automatic ranges are worked out from the points at each paint, so only a repaint is needed.
        /// </summary>
        public void ResetAutoValues()
        {
            Repaint();
        }

        internal void Repaint()
        {
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(Invalidate)); }
            else { Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (BorderlineDashStyle != ChartDashStyle.NotSet)
            {
                using (var pen = new Pen(BorderlineColor)) { g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1); }
            }
            float top = 4;
            foreach (Title title in Titles)
            {
                SizeF size = g.MeasureString(title.Text, title.Font);
                g.DrawString(title.Text, title.Font, Brushes.Black, (Width - size.Width) / 2, top);
                top += size.Height;
            }
            RectangleF plot = RectangleF.FromLTRB(60, top + 8, Width - 20, Height - 40);
            foreach (Legend legend in Legends.Where(l => l.Enabled))
            {
                plot = DrawLegend(g, legend, plot);
            }
            if (ChartAreas.Count > 0 && plot.Width > 0 && plot.Height > 0)
            {
                // Only the first chart area is drawn, and every series goes into it whatever its
                // ChartArea name says; the library draws each area and puts each series in the
                // area it names.
                DrawArea(g, ChartAreas[0], plot);
            }
        }

        /// <summary>
        /// Draws the legend at its Position, or docked at the right of the plot when Position.Auto is set, and
        /// returns what is left of the plot.
        /// </summary>
        private RectangleF DrawLegend(Graphics g, Legend legend, RectangleF plot)
        {
            Series[] entries = Series.Where(s => s.Legend == legend.Name).ToArray();
            float fontSize = 8;
            var font = new Font(FontFamily.GenericSansSerif, fontSize);
            float width = entries.Select(s => g.MeasureString(s.Name, font).Width).DefaultIfEmpty(0).Max() + 30;
            ElementPosition position = legend.Position;
            RectangleF box = position.Auto
                ? new RectangleF(plot.Right - width, plot.Top, width, entries.Length * font.GetHeight(g) + 4)
                : new RectangleF(position.X * Width / 100, position.Y * Height / 100, position.Width * Width / 100, position.Height * Height / 100);
            // The font shrinks, down to AutoFitMinFontSize, until all entries fit in the box's height.
            while (!position.Auto && fontSize > legend.AutoFitMinFontSize && entries.Length * font.GetHeight(g) + 4 > box.Height)
            {
                font.Dispose();
                font = new Font(FontFamily.GenericSansSerif, --fontSize);
            }
            using (font)
            using (var back = new SolidBrush(legend.BackColor))
            {
                g.FillRectangle(back, box);
                float y = box.Top + 2;
                foreach (Series series in entries)
                {
                    float middle = y + font.GetHeight(g) / 2;
                    using (var pen = new Pen(series.LineColor, 2)) { g.DrawLine(pen, box.Left + 4, middle, box.Left + 22, middle); }
                    g.DrawString(series.Name, font, Brushes.Black, box.Left + 26, y);
                    y += font.GetHeight(g);
                }
            }
            return position.Auto ? RectangleF.FromLTRB(plot.Left, plot.Top, plot.Right - width - 4, plot.Bottom) : plot;
        }

        private void DrawArea(Graphics g, ChartArea area, RectangleF plot)
        {
            Series[] series = Series.ToArray();
            double[] xs = series.SelectMany(s => s.Points.Select(p => p.XValue)).ToArray();
            double[] ys = series.SelectMany(s => s.Points.Select(p => p.YValues[0])).ToArray();
            double xMin, xMax, yMin, yMax;
            Range(area.AxisX, xs, out xMin, out xMax);
            Range(area.AxisY, ys, out yMin, out yMax);
            bool time = series.Any(s => s.XValueType == ChartValueType.Time);
            Func<double, float> left = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> height = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);

            using (var back = new SolidBrush(area.BackColor)) { g.FillRectangle(back, plot); }
            var font = Font;
            using (var xGrid = new Pen(area.AxisX.MajorGrid.LineColor))
            using (var yGrid = new Pen(area.AxisY.MajorGrid.LineColor))
            {
                // Grid lines and labels fall at fixed quarters of the range here, five of each per
                // axis, while the library picks the interval from the values.
                const int steps = 4;
                for (int i = 0; i <= steps; i++)
                {
                    double x = xMin + i * (xMax - xMin) / steps;
                    double y = yMin + i * (yMax - yMin) / steps;
                    g.DrawLine(xGrid, left(x), plot.Top, left(x), plot.Bottom);
                    g.DrawLine(yGrid, plot.Left, height(y), plot.Right, height(y));
                    string xLabel = Label(x, area.AxisX.LabelStyle.Format, time);
                    string yLabel = Label(y, area.AxisY.LabelStyle.Format, false);
                    SizeF xSize = g.MeasureString(xLabel, font);
                    SizeF ySize = g.MeasureString(yLabel, font);
                    g.DrawString(xLabel, font, Brushes.Black, left(x) - xSize.Width / 2, plot.Bottom + 2);
                    g.DrawString(yLabel, font, Brushes.Black, plot.Left - ySize.Width - 2, height(y) - ySize.Height / 2);
                }
            }
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
            if (!string.IsNullOrEmpty(area.AxisX.Title))
            {
                SizeF size = g.MeasureString(area.AxisX.Title, font);
                g.DrawString(area.AxisX.Title, font, Brushes.Black, plot.Left + (plot.Width - size.Width) / 2, Height - size.Height - 4);
            }
            if (!string.IsNullOrEmpty(area.AxisY.Title))
            {
                SizeF size = g.MeasureString(area.AxisY.Title, font);
                var state = g.Save();
                g.TranslateTransform(4, plot.Top + (plot.Height + size.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(area.AxisY.Title, font, Brushes.Black, 0, 0);
                g.Restore(state);
            }

            g.SetClip(plot);
            foreach (Series s in series.Where(s => s.Points.Count > 1))
            {
                using (var pen = new Pen(s.LineColor, 2))
                {
                    g.DrawLines(pen, s.Points.Select(p => new PointF(left(p.XValue), height(p.YValues[0]))).ToArray());
                }
            }
            g.ResetClip();
        }

        /// <summary>
        /// A NaN Minimum or Maximum is taken from the values.
        /// </summary>
        private static void Range(Axis axis, double[] values, out double min, out double max)
        {
            // An automatic range here runs exactly from the smallest to the largest value, and is
            // widened to one unit when they are equal: min 5 and max 5 give 4.5 to 5.5. The
            // library rounds automatic ranges to whole intervals and by default starts the Y axis
            // from zero.
            min = !double.IsNaN(axis.Minimum) ? axis.Minimum : values.Length > 0 ? values.Min() : double.IsNaN(axis.Maximum) ? 0 : axis.Maximum - 1;
            max = !double.IsNaN(axis.Maximum) ? axis.Maximum : values.Length > 0 ? values.Max() : min + 1;
            if (max <= min)
            {
                min -= 0.5;
                max = min + 1;
            }
        }

        /// <summary>
        /// Time values are OLE Automation dates.
        /// </summary>
        private static string Label(double value, string format, bool time)
        {
            if (time) { return DateTime.FromOADate(value).ToString(format); }
            return value.ToString(string.IsNullOrEmpty(format) ? "G4" : format);
        }
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Color BackColor { get; set; }
    }

    public class Axis
    {
        private readonly ChartElement area;
        private double minimum = double.NaN;
        private double maximum = double.NaN;

        internal Axis(ChartElement area)
        {
            this.area = area;
        }

        /// <summary>
        /// NaN is worked out from the points.
        /// </summary>
        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; area.Changed(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; area.Changed(); }
        }

        public string Title { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid { LineColor = Color.Black };
        public Grid MinorGrid { get; } = new Grid();
        public Grid MinorTickMark { get; } = new Grid();
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class Legend : ChartElement
    {
        public Legend()
        {
            Position = new ElementPosition(this);
        }

        /// <summary>
        /// In percent of the chart.
        /// </summary>
        public ElementPosition Position { get; }
        public bool Enabled { get; set; } = true;
        public LegendStyle LegendStyle { get; set; }
        public int AutoFitMinFontSize { get; set; } = 7;
        public Color BackColor { get; set; }
    }

    public class ElementPosition
    {
        private readonly ChartElement owner;
        private bool auto = true;
        private float x, y, width, height;

        internal ElementPosition(ChartElement owner)
        {
            this.owner = owner;
        }

        public bool Auto { get { return auto; } set { auto = value; owner.Changed(); } }
        public float X { get { return x; } set { x = value; owner.Changed(); } }
        public float Y { get { return y; } set { y = value; owner.Changed(); } }
        public float Width { get { return width; } set { width = value; owner.Changed(); } }
        public float Height { get { return height; } set { height = value; owner.Changed(); } }
    }

    public class Series : ChartElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }
        public Color Color { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public ChartValueType XValueType { get; set; }

        internal Color LineColor
        {
            get { return Color.IsEmpty ? Color.RoyalBlue : Color; }
        }
    }

    public class DataPoint
    {
        public double XValue { get; internal set; }
        public double[] YValues { get; internal set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly ChartElement series;

        internal DataPointCollection(ChartElement series)
        {
            this.series = series;
        }

        /// <summary>
        /// Numbers and numeric strings are converted to doubles.
        /// </summary>
        public void AddXY(object xValue, object yValue)
        {
            Add(new DataPoint
            {
                XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture),
                YValues = new[] { Convert.ToDouble(yValue, CultureInfo.InvariantCulture) }
            });
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    public class Title : ChartElement
    {
        public string Text { get; set; }
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
    }
}
