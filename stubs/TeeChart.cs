// Stand-in for the TeeChart chart library (namespaces Steema.TeeChart, .Styles, .Drawing, .Export,
// .Tools), which can't be had here. It holds the settings that DTSeries sets and draws plainly:
// each series as a polyline in its colour (Points as small marks) and the cursor as a vertical line.
// Legend, marks, titles, grid, labels and 3D are held, not drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    public enum LegendAlignments { Left, Right, Top, Bottom }

    public enum PanelMarginUnits { Percent, Pixels }

    /// <summary>
    /// The chart control: a Control that paints its Chart.
    /// </summary>
    public class TChart : Control
    {
        public TChart()
        {
            Chart = new Chart(this);
            Printer = new ChartPrinter(this);
            Export = new ChartExport(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public Chart Chart { get; private set; }
        public SeriesCollection Series { get { return Chart.Series; } }
        public Axes Axes { get { return Chart.Axes; } }
        public Legend Legend { get { return Chart.Legend; } }
        public Aspect Aspect { get { return Chart.Aspect; } }
        public Header Header { get { return Chart.Header; } }
        public ChartPanel Panel { get { return Chart.Panel; } }
        public ChartPrinter Printer { get; private set; }
        public ChartExport Export { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Chart.Draw(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>
    /// The chart model: series, axes and the held settings, and the plain drawing.
    /// </summary>
    public class Chart
    {
        internal readonly Control Control;
        internal readonly List<CursorTool> Tools = new List<CursorTool>();

        internal Chart(Control control)
        {
            Control = control;
            Series = new SeriesCollection(this);
            Axes = new Axes(this);
            Legend = new Legend();
            Aspect = new Aspect();
            Header = new Header();
            Panel = new ChartPanel();
        }

        public SeriesCollection Series { get; private set; }
        public Axes Axes { get; private set; }
        public Legend Legend { get; private set; }
        public Aspect Aspect { get; private set; }
        public Header Header { get; private set; }
        public ChartPanel Panel { get; private set; }

        internal void Invalidate()
        {
            Control.Invalidate();
        }

        internal Rectangle PlotArea(Rectangle bounds)
        {
            // Margins are taken as pixels whatever MarginUnits says; TeeChart reads them as a
            // percentage of the chart width when the units are Percent.
            return Rectangle.FromLTRB(bounds.Left + (int)Panel.MarginLeft, bounds.Top + 10,
                bounds.Right - (int)Panel.MarginRight, bounds.Bottom - 10);
        }

        internal Axis HorizAxis(Series series)
        {
            return series.CustomHorizAxis ?? Axes.Bottom;
        }

        internal Axis VertAxis(Series series)
        {
            return series.CustomVertAxis ?? Axes.Left;
        }

        /// <summary>
        /// The axis's range: its fixed Minimum and Maximum where Automatic is off, else the range
        /// of the values of the series drawn against it.
        /// </summary>
        internal void Range(Axis axis, out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            foreach (Series series in Series.List)
            {
                ValueList values = axis.Horizontal ? series.XValues : series.YValues;
                if (values.Count > 0 && (axis.Horizontal ? HorizAxis(series) : VertAxis(series)) == axis)
                {
                    min = Math.Min(min, values.Minimum);
                    max = Math.Max(max, values.Maximum);
                }
            }
            // Only Automatic is read here, and AutomaticMinimum, AutomaticMaximum, Increment and
            // the offsets are held but ignored. TeeChart fixes each end on its own when
            // AutomaticMinimum or AutomaticMaximum is false.
            if (!axis.Automatic)
            {
                min = axis.Minimum;
                max = axis.Maximum;
            }
            if (min > max)
            {
                min = 0;
                max = 1;
            }
            if (min == max)
            {
                min -= 1;
                max += 1;
            }
        }

        /// <summary>
        /// The pixel of a value on an axis inside the plot area.
        /// </summary>
        internal float Position(Axis axis, double value, Rectangle plot)
        {
            double min, max;
            Range(axis, out min, out max);
            double share = (value - min) / (max - min);
            if (axis.Inverted)
                share = 1 - share;
            return axis.Horizontal ? (float)(plot.Left + share * plot.Width) : (float)(plot.Bottom - share * plot.Height);
        }

        /// <summary>
        /// The bottom axis's value under a pixel column of the control.
        /// </summary>
        internal double BottomValue(int x)
        {
            Rectangle plot = PlotArea(Control.ClientRectangle);
            double min, max;
            Range(Axes.Bottom, out min, out max);
            double share = (x - plot.Left) / (double)Math.Max(1, plot.Width);
            if (Axes.Bottom.Inverted)
                share = 1 - share;
            return min + share * (max - min);
        }

        internal void Draw(Graphics g, Rectangle bounds)
        {
            Rectangle plot = PlotArea(bounds);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series series in Series.List)
            {
                PointF[] points = new PointF[series.XValues.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new PointF(Position(HorizAxis(series), series.XValues[i], plot),
                        Position(VertAxis(series), series.YValues[i], plot));
                }
                Color color = series.Color.IsEmpty ? Color.Black : series.Color;
                using (Pen pen = new Pen(color, series.pen.Width))
                {
                    series.Draw(g, pen, points);
                }
            }
            foreach (CursorTool tool in Tools)
            {
                float x = Position(Axes.Bottom, tool.XValue, plot);
                if (tool.Active && x >= plot.Left && x <= plot.Right)
                    g.DrawLine(Pens.Black, x, plot.Top, x, plot.Bottom);
            }
        }
    }

    public class SeriesCollection
    {
        private readonly Chart chart;
        internal readonly List<Series> List = new List<Series>();

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public int Count { get { return List.Count; } }

        public Series this[int index] { get { return List[index]; } }

        /// <summary>
        /// Adds the series and fills it from its DataSource.
        /// </summary>
        public Series Add(Series series)
        {
            List.Add(series);
            series.chart = chart;
            series.CheckDataSource();
            chart.Invalidate();
            return series;
        }

        public void Remove(Series series)
        {
            List.Remove(series);
            series.chart = null;
            chart.Invalidate();
        }
    }

    public class Axes
    {
        internal Axes(Chart chart)
        {
            Left = new Axis(chart, false);
            Right = new Axis(chart, false);
            Bottom = new Axis(chart, true);
            Custom = new List<Axis>();
        }

        public Axis Left { get; private set; }
        public Axis Right { get; private set; }
        public Axis Bottom { get; private set; }
        public List<Axis> Custom { get; private set; }
    }

    public class Axis
    {
        private readonly Chart chart;
        private bool inverted;
        internal readonly bool Horizontal;

        internal Axis(Chart chart, bool horizontal)
        {
            this.chart = chart;
            Horizontal = horizontal;
            Visible = true;
            Automatic = true;
            AutomaticMinimum = true;
            AutomaticMaximum = true;
            Grid = new AxisGrid();
            AxisPen = new ChartPen();
            Title = new AxisTitle();
            Labels = new AxisLabels();
        }

        public bool Visible { get; set; }

        public bool Inverted
        {
            get { return inverted; }
            set { inverted = value; chart.Invalidate(); }
        }

        public bool Automatic { get; set; }
        public bool AutomaticMinimum { get; set; }
        public bool AutomaticMaximum { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Increment { get; set; }
        public int MinimumOffset { get; set; }
        public int MaximumOffset { get; set; }
        public AxisGrid Grid { get; private set; }
        public ChartPen AxisPen { get; private set; }
        public AxisTitle Title { get; private set; }
        public AxisLabels Labels { get; private set; }
    }

    public class AxisGrid
    {
        public AxisGrid()
        {
            Visible = true;
        }

        public bool Visible { get; set; }
    }

    public class AxisTitle
    {
        public string Caption { get; set; }
    }

    public class AxisLabels
    {
        public AxisLabels()
        {
            Items = new List<string>();
            Font = new ChartFont();
        }

        public string DateTimeFormat { get; set; }
        public List<string> Items { get; private set; }
        public bool Alternate { get; set; }
        public int Angle { get; set; }
        public int CustomSize { get; set; }
        public ChartFont Font { get; private set; }
    }

    public class ChartFont
    {
        public Color Color { get; set; }
        public string Name { get; set; }
        public int Size { get; set; }
    }

    public class ChartPen
    {
        public ChartPen()
        {
            Width = 1;
        }

        public Color Color { get; set; }
        public int Width { get; set; }
        public LineCap EndCap { get; set; }
    }

    public class Legend
    {
        public Legend()
        {
            Visible = true;
        }

        public bool Visible { get; set; }
        public LegendAlignments Alignment { get; set; }
        public int TopLeftPos { get; set; }
    }

    public class Aspect
    {
        public Aspect()
        {
            View3D = true;
        }

        public bool View3D { get; set; }
        public double ZOffset { get; set; }
    }

    public class Header
    {
        public string[] Lines { get; set; }
    }

    public class ChartPanel
    {
        public double MarginLeft { get; set; }
        public double MarginRight { get; set; }
        public PanelMarginUnits MarginUnits { get; set; }
    }
}
