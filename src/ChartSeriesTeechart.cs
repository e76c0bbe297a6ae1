/*
 * Wraps TeeChart series styles in small subclasses that are created against a given TChart.
 * MyHorizBar, MyLine and MyPie implement SeriesInterface with one shared member set, and MyPie
 * adds Radius. Identifying strings and a DataTable are kept in private fields. Title, colour,
 * marks, legend visibility, custom axes and the data source pass straight through to the base
 * series. editData adds points one at a time, as an alternative to assigning DataSouce. The last
 * four classes only store the chart passed to their constructor and take all their behaviour from
 * their TeeChart base.
 */
using System;
using DTSeries;
using Steema.TeeChart.Drawing;
using Steema.TeeChart;
using System.Data;
using System.Drawing;

namespace DTSeries
{
    /// <summary>
    /// Horizontal bar series. SeriesInterface must be an interface because HorizBar is already the
    /// base class, so every member it needs has to be written out again in MyLine and MyPie as
    /// well.
    /// </summary>
    class MyHorizBar : Steema.TeeChart.Styles.HorizBar, SeriesInterface
    {
        #region 构造函数
        private String chartId;
        private String sjyId;
        private DataTable seriesDate;
        private String axesXField;
        private Steema.TeeChart.TChart tChart = null;
        /// <summary>
        /// Starts as an empty string, so ChartStyleName returns "" rather than null until a caller
        /// assigns something.
        /// </summary>
        private String chartStyleName = "";
        public MyHorizBar(Steema.TeeChart.TChart vtchart)
        {
            // The chart passed in is only stored here. The series is not added to that chart by
            // this constructor.
            tChart = vtchart;
            this.initial();
        }
        public String ChartId
        {
            get { return chartId; }
            set { chartId = value; }

        }
        public String ChartStyleName
        {
            get { return chartStyleName; }
            set { chartStyleName = value; }
        }
        public String SJY
        {
            get { return sjyId; }
            set { sjyId = value; }
        }
        /// <summary>
        /// The getter returns the base CustomHorizAxis. The setter ignores null, so assigning null
        /// keeps the current custom axis instead of clearing it.
        /// </summary>
        public Steema.TeeChart.Axis AxesX
        {
            get { return base.CustomHorizAxis; }
            set { if (value != null) { base.CustomHorizAxis = value; } }
        }
        public Steema.TeeChart.Axis AxesY
        {
            get { return base.CustomVertAxis; }
            set { if (value != null) { base.CustomVertAxis = value; } }
        }
        /// <summary>
        /// Only stored in the field. Setting it does not change the series' points; points come
        /// from DataSouce or editData.
        /// </summary>
        public DataTable SeriesDate
        {
            get { return seriesDate; }
            set { seriesDate = value; }
        }
        public String SeriesTitle
        {
            get { return base.Title; }
            set { base.Title = value; }
        }
        public Color SeriesColor
        {
            get { return base.Color; }
            set { base.Color = value; }
        }
        public bool IsShowMarks
        {
            // Reads and writes Marks.Visible on the base series directly, so the value is always
            // the series' live state.
            get { return base.Marks.Visible; }
            set { base.Marks.Visible = value; }
        }
        public bool IsShowLegend
        {
            get { return base.ShowInLegend; }
            set { base.ShowInLegend = value; }
        }
        public String AxesXField
        {
            get { return axesXField; }
            set { axesXField = value; }
        }
        public void initial()
        {

        }

        /// <summary>
        /// Appends one point with the given value and label through the base Add(double, string).
        /// Repeated calls accumulate, and earlier points are kept.
        /// </summary>
        public void editData(double value, string lable)
        {
            this.Add(value, lable);
        }

        /// <summary>
        /// Interface member spelled DataSouce that forwards both ways to TeeChart's DataSource
        /// property, so reading it returns whatever was last bound to the series.
        /// </summary>
        public object DataSouce
        {
            get
            {
                return this.DataSource;

            }
            set
            {
                this.DataSource = value;
            }
        }

        #endregion
    }
    /// <summary>
    /// Line series with the same members as MyHorizBar. A change to the shared member set has to be
    /// repeated here and in MyPie.
    /// </summary>
    class MyLine : Steema.TeeChart.Styles.Line, SeriesInterface
    {
        #region 构造函数
        private String chartId;
        private String sjyId;
        private DataTable seriesDate;
        private String axesXField;
        private Steema.TeeChart.TChart tChart = null;
        private String chartStyleName = "";
        public MyLine(Steema.TeeChart.TChart vtchart)
        {
            tChart = vtchart;
            this.initial();
        }

        public String ChartId
        {
            get { return chartId; }
            set { chartId = value; }

        }
        public String ChartStyleName
        {
            get { return chartStyleName; }
            set { chartStyleName = value; }
        }
        public String SJY
        {
            get { return sjyId; }
            set { sjyId = value; }

        }
        public Steema.TeeChart.Axis AxesX
        {
            get { return base.CustomHorizAxis; }
            // As in MyHorizBar, a null axis is ignored and the existing custom horizontal axis
            // stays in place.
            set { if (value != null) { base.CustomHorizAxis = value; } }
        }
        public Steema.TeeChart.Axis AxesY
        {
            get { return base.CustomVertAxis; }
            set { if (value != null) { base.CustomVertAxis = value; } }
        }
        public DataTable SeriesDate
        {
            get { return seriesDate; }
            set { seriesDate = value; }
        }
        public String SeriesTitle
        {
            get { return base.Title; }
            set { base.Title = value; }
        }
        public Color SeriesColor
        {
            get { return base.Color; }
            set { base.Color = value; }
        }
        public bool IsShowMarks
        {
            get { return base.Marks.Visible; }
            set { base.Marks.Visible = value; }
        }
        public bool IsShowLegend
        {
            get { return base.ShowInLegend; }
            set { base.ShowInLegend = value; }
        }
        public String AxesXField
        {
            get { return axesXField; }
            set { axesXField = value; }
        }
        public void initial()
        {

        }

        public void editData(double value, string lable)
        {
            // Adds a labelled point to the line; the label sits with the value on the series, as
            // in MyHorizBar.
            this.Add(value, lable);
        }

        public object DataSouce
        {
            get
            {
                return this.DataSource;

            }
            set
            {
                this.DataSource = value;
            }
        }

        #endregion
    }
    /// <summary>
    /// Pie series with the shared member set plus Radius. The axis properties still delegate to the
    /// base custom axes, like the other two classes.
    /// </summary>
    class MyPie : Steema.TeeChart.Styles.Pie, SeriesInterface
    {
        #region 构造函数
        private String chartId;
        private String sjyId;
        private DataTable seriesDate;
        private String axesXField;
        private Steema.TeeChart.TChart tChart = null;
        private String chartStyleName = "";
        public MyPie(Steema.TeeChart.TChart vtchart)
        {
            tChart = vtchart;
            this.initial();
        }

        public String ChartId
        {
            get { return chartId; }
            set { chartId = value; }

        }
        public String ChartStyleName
        {
            get { return chartStyleName; }
            set { chartStyleName = value; }
        }
        public String SJY
        {
            get { return sjyId; }
            set { sjyId = value; }

        }
        public Steema.TeeChart.Axis AxesX
        {
            get { return base.CustomHorizAxis; }
            set { if (value != null) { base.CustomHorizAxis = value; } }
        }
        public Steema.TeeChart.Axis AxesY
        {
            get { return base.CustomVertAxis; }
            set { if (value != null) { base.CustomVertAxis = value; } }
        }
        public DataTable SeriesDate
        {
            get { return seriesDate; }
            set { seriesDate = value; }
        }
        public String SeriesTitle
        {
            get { return base.Title; }
            set { base.Title = value; }
        }
        public Color SeriesColor
        {
            get { return base.Color; }
            set { base.Color = value; }
        }
        public bool IsShowMarks
        {
            get { return base.Marks.Visible; }
            set { base.Marks.Visible = value; }
        }
        public bool IsShowLegend
        {
            get { return base.ShowInLegend; }
            set { base.ShowInLegend = value; }
        }
        public String AxesXField
        {
            get { return axesXField; }
            set { axesXField = value; }
        }

        public void initial()
        {

        }
        /// <summary>
        /// The setter writes the same value to both radii, keeping the pie round; for example,
        /// Radius = 80 sets CustomXRadius and CustomYRadius to 80. The getter reports only
        /// CustomXRadius, so a Y radius changed elsewhere is not reflected here.
        /// </summary>
        public int Radius
        {
            get { return this.CustomXRadius; }
            set
            {
                this.CustomXRadius = value;
                this.CustomYRadius = value;
            }
        }
        public void editData(double value, string lable)
        {
            // Each call adds one slice whose size is the value and whose label is the given text.
            this.Add(value, lable);
        }

        public object DataSouce
        {
            get
            {
                return this.DataSource;

            }
            set
            {
                this.DataSource = value;
            }
        }

        #endregion
    }
    /// <summary>
    /// FastLine series that TJT.changeChartStyle creates for the "fastline" style.
    /// </summary>
    class MyFastLine : Steema.TeeChart.Styles.FastLine
    {
        /// <summary>
        /// Keeps the chart reference passed in. Every drawing behaviour comes from the FastLine
        /// base.
        /// </summary>
        private Steema.TeeChart.TChart tChart = null;
        public MyFastLine(Steema.TeeChart.TChart vtchart)
        {
            tChart = vtchart;
        }
    }
    /// <summary>
    /// Bezier series that TJT.changeChartStyle creates for the "bezier" style.
    /// </summary>
    class MyBezier : Steema.TeeChart.Styles.Bezier
    {
        /// <summary>
        /// Stores the chart passed in. Curve behaviour is entirely that of the Bezier base.
        /// </summary>
        private Steema.TeeChart.TChart tChart = null;
        public MyBezier(Steema.TeeChart.TChart vtchart)
        {
            tChart = vtchart;
        }
    }
    /// <summary>
    /// Area series that TJT.changeChartStyle creates for the "area" style.
    /// </summary>
    class MyArea : Steema.TeeChart.Styles.Area
    {
        /// <summary>
        /// Stores the chart passed in. The filled-area behaviour comes from the Area base.
        /// </summary>
        private Steema.TeeChart.TChart tChart = null;
        public MyArea(Steema.TeeChart.TChart vtchart)
        {
            tChart = vtchart;
        }
    }
    /// <summary>
    /// Points series that TJT.changeChartStyle creates for the "points" style.
    /// </summary>
    class MyPoint : Steema.TeeChart.Styles.Points
    {
        /// <summary>
        /// Stores the chart passed in. Points drawing comes from the Points base.
        /// </summary>
        private Steema.TeeChart.TChart tChart = null;
        public MyPoint(Steema.TeeChart.TChart vtchart)
        {
            tChart = vtchart;
        }
    }
}
