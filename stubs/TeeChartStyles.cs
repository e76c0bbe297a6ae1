// Part of the stand-in for the TeeChart chart library (see TeeChart.cs): the series styles and
// what they hold. A series keeps its points in XValues and YValues and fills them from a DataTable
// set as its DataSource.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Drawing
{
    public enum ArrowHeadStyles { None }

    public class ChartBrush
    {
        public Color Color { get; set; }
    }
}

namespace Steema.TeeChart.Styles
{
    public enum ValueListOrder { None, Ascending }

    public enum PointerStyles { Rectangle, Circle }

    public class ValueList
    {
        internal readonly List<double> Values = new List<double>();

        public ValueList()
        {
            DataMember = "";
        }

        /// <summary>
        /// The column of the DataSource that fills these values.
        /// </summary>
        public string DataMember { get; set; }
        public bool DateTime { get; set; }
        public ValueListOrder Order { get; set; }
        public int Count { get { return Values.Count; } }
        public double this[int index] { get { return Values[index]; } }
        public double Maximum { get { return Values.Count == 0 ? 0 : Values.Max(); } }
        public double Minimum { get { return Values.Count == 0 ? 0 : Values.Min(); } }
    }

    public class SeriesMarks
    {
        public SeriesMarks()
        {
            Callout = new MarksCallout();
        }

        public bool Visible { get; set; }
        public MarksCallout Callout { get; private set; }
    }

    public class MarksCallout
    {
        public MarksCallout()
        {
            Brush = new ChartBrush();
        }

        public ArrowHeadStyles ArrowHead { get; set; }
        public int ArrowHeadSize { get; set; }
        public ChartBrush Brush { get; private set; }
        public int Distance { get; set; }
        public bool Draw3D { get; set; }
        public int Length { get; set; }
        public PointerStyles Style { get; set; }
        public bool Visible { get; set; }
    }

    public class SeriesPointer
    {
        public int HorizSize { get; set; }
        public int VertSize { get; set; }
        public PointerStyles Style { get; set; }
        public bool Visible { get; set; }
    }

    public class Series
    {
        internal Chart chart;
        internal readonly ChartPen pen = new ChartPen();
        internal readonly List<string> Labels = new List<string>();
        private object dataSource;

        public Series()
        {
            XValues = new ValueList();
            YValues = new ValueList();
            Marks = new SeriesMarks();
            ShowInLegend = true;
        }

        public ValueList XValues { get; private set; }
        public ValueList YValues { get; private set; }
        public string Title { get; set; }
        public Color Color { get; set; }
        public bool ShowInLegend { get; set; }
        public Axis CustomHorizAxis { get; set; }
        public Axis CustomVertAxis { get; set; }
        public SeriesMarks Marks { get; private set; }

        /// <summary>
        /// A DataTable whose columns named by XValues.DataMember and YValues.DataMember fill the
        /// points, now and again when the series is added to a chart.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; CheckDataSource(); }
        }

        /// <summary>
        /// Appends a value at the next index with its label.
        /// </summary>
        public int Add(double value, string label)
        {
            return Add(XValues.Count, value, label);
        }

        public int Add(DateTime x, double y)
        {
            return Add(x.ToOADate(), y, "");
        }

        public int Add(double x, double y)
        {
            return Add(x, y, "");
        }

        private int Add(double x, double y, string label)
        {
            int index = XValues.Count;
            while (XValues.Order == ValueListOrder.Ascending && index > 0 && XValues[index - 1] > x)
                index--;
            XValues.Values.Insert(index, x);
            YValues.Values.Insert(index, y);
            Labels.Insert(index, label);
            if (chart != null)
                chart.Invalidate();
            return index;
        }

        internal void CheckDataSource()
        {
            DataTable table = dataSource as DataTable;
            if (table == null || !table.Columns.Contains(YValues.DataMember))
                return;
            XValues.Values.Clear();
            YValues.Values.Clear();
            Labels.Clear();
            foreach (DataRow row in table.Rows)
            {
                double x = table.Columns.Contains(XValues.DataMember) ? ToDouble(row[XValues.DataMember]) : XValues.Count;
                Add(x, ToDouble(row[YValues.DataMember]), "");
            }
        }

        private static double ToDouble(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToOADate();
            return value == DBNull.Value ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// In this stub every style other than Points is drawn by this one method as a polyline
        /// through its points, so Bar, HorizBar, Area and Pie also come out as lines, unlike
        /// TeeChart, which draws bars, areas and pies in their own shapes.
        /// </summary>
        internal virtual void Draw(Graphics g, Pen pen, PointF[] points)
        {
            if (points.Length > 1)
                g.DrawLines(pen, points);
        }
    }

    public class Line : Series
    {
        public Line()
        {
            Pointer = new SeriesPointer();
        }

        public bool ColorEach { get; set; }
        public ChartPen LinePen { get { return pen; } }
        public SeriesPointer Pointer { get; private set; }
    }

    public class FastLine : Series
    {
        public ChartPen LinePen { get { return pen; } }
    }

    public class Bezier : Series
    {
        public ChartPen LinePen { get { return pen; } }
    }

    public class Area : Series
    {
    }

    public class Bar : Series
    {
    }

    public class HorizBar : Series
    {
    }

    public class Pie : Series
    {
        public int CustomXRadius { get; set; }
        public int CustomYRadius { get; set; }
    }

    /// <summary>
    /// Drawn as small marks instead of a polyline.
    /// </summary>
    public class Points : Series
    {
        internal override void Draw(Graphics g, Pen pen, PointF[] points)
        {
            foreach (PointF point in points)
                g.DrawRectangle(pen, point.X - 2, point.Y - 2, 4, 4);
        }
    }
}
