/*
 * Checks TJT on a shown form after SetData with the first data set that ChartDataConvert makes
 * from TestHost.Curve, so the chart holds series a and b over the five dates. The tests click its
 * context menu items through TestHost.MenuItem and answer the modal dialogs some items open
 * through TestHost.WhileModal. They then read the chart's series, axes, legend and aspect.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Xunit;

namespace DTSeries.Tests
{
    public class TJTTests
    {
        /// <summary>
        /// A TJT on a shown form with the first pair of curves, as TogetherSeries builds it.
        /// </summary>
        static TJT Chart(DataTable curve)
        {
            TJT tjt = new TJT();
            Form form = new Form();
            form.Controls.Add(tjt);
            form.Show();
            // Index 0 is the data set of 日期, a and b.
            tjt.SetData(new ChartDataConvert().DataConvert(curve)[0]);
            return tjt;
        }

        [Fact]
        public void SetData_DrawsTwoCurvesOnLeftAndRightAxesOverTheDates()
        {
            TJT tjt = Chart(TestHost.Curve(0));
            TChart chart = tjt.tChart1;

            Assert.Equal(2, chart.Series.Count);
            Assert.Equal("a", chart.Series[0].Title);
            Assert.Equal("b", chart.Series[1].Title);
            // a is drawn against the left axis, b against the right one.
            Assert.Same(chart.Axes.Left, chart.Series[0].CustomVertAxis);
            Assert.Same(chart.Axes.Right, chart.Series[1].CustomVertAxis);
            // Column b has c = 1, so row r holds r × 10 + 1.
            Assert.Equal(new double[] { 1, 11, 21, 31, 41 }, Enumerable.Range(0, 5).Select(i => chart.Series[1].YValues[i]));
            // The bottom axis spans the dates as OLE Automation values, from Dates[0] to Dates[4].
            Assert.Equal(TestHost.Dates[0].ToOADate(), chart.Axes.Bottom.Minimum);
            Assert.Equal(TestHost.Dates[4].ToOADate(), chart.Axes.Bottom.Maximum);
            // All the dates fall on the first of a month, so labels show year and month; with
            // 2020-03-15 in row 2 the format gains the day.
            Assert.Equal("yyyy-M", chart.Axes.Bottom.Labels.DateTimeFormat);

            DataTable days = TestHost.Curve(0);
            days.Rows[2]["日期"] = "2020-03-15";
            Assert.Equal("yyyy-M-d", Chart(days).tChart1.Axes.Bottom.Labels.DateTimeFormat);
        }

        [Fact]
        public void ChangeStyle_FromTheDialogKeepsDataColourAndTitle_UnknownNameChangesNothing()
        {
            TJT tjt = Chart(TestHost.Curve(0));
            SeriesCollection series = tjt.tChart1.Series;
            Series before = series[0];

            // The menu item opens a modal dialog, and the timer in WhileModal clicks the button
            // named area while it is up.
            TestHost.WhileModal(() => TestHost.MenuItem(tjt, "改变图形样式(O)").PerformClick(),
                dialog => TestHost.All(dialog).OfType<Button>().First(b => b.Name == "area").PerformClick());

            Assert.Equal(2, series.Count);
            Series area = series.List.First(s => s.Title == "a");
            // The series titled a is replaced by a MyArea with the same colour and points, and the
            // count stays at two.
            Assert.IsType<MyArea>(area);
            Assert.Equal(before.Color, area.Color);
            Assert.Equal(Enumerable.Range(0, 5).Select(i => before.YValues[i]), Enumerable.Range(0, 5).Select(i => area.YValues[i]));
            Assert.Equal(before.XValues[4], area.XValues[4]);

            // After this call the series titled a is still the very same MyArea object, so this
            // name replaces nothing.
            tjt.changeChartStyle("spline");
            Assert.Same(area, series.List.First(s => s.Title == "a"));
        }

        [Fact]
        public void Menu_TogglesMarksGridLegendAxesAnd3D()
        {
            TJT tjt = Chart(TestHost.Curve(0));
            TChart chart = tjt.tChart1;

            // Each toggle item flips the state of both series or of the chart, so a second click
            // brings it back.
            TestHost.MenuItem(tjt, "取消/显示标注(N)").PerformClick();
            Assert.True(chart.Series[0].Marks.Visible && chart.Series[1].Marks.Visible);
            TestHost.MenuItem(tjt, "取消/显示标注(N)").PerformClick();
            Assert.False(chart.Series[0].Marks.Visible || chart.Series[1].Marks.Visible);

            TestHost.MenuItem(tjt, "网格线(Q)", "隐藏(Z)").PerformClick();
            Assert.False(chart.Axes.Left.Grid.Visible || chart.Axes.Bottom.Grid.Visible);
            TestHost.MenuItem(tjt, "网格线(Q)", "显示(Y)").PerformClick();
            Assert.True(chart.Axes.Left.Grid.Visible && chart.Axes.Bottom.Grid.Visible);

            TestHost.MenuItem(tjt, "图例位置(K)", "图左方(X)").PerformClick();
            Assert.Equal(LegendAlignments.Left, chart.Legend.Alignment);
            TestHost.MenuItem(tjt, "图例位置(K)", "图下方(Y)").PerformClick();
            Assert.Equal(LegendAlignments.Bottom, chart.Legend.Alignment);
            TestHost.MenuItem(tjt, "图例位置(K)", "不显示(Z)").PerformClick();
            Assert.False(chart.Legend.Visible);
            TestHost.MenuItem(tjt, "图例位置(K)", "显示(Z)").PerformClick();
            Assert.True(chart.Legend.Visible);

            // The X item inverts the bottom axis and the Y item the left one.
            TestHost.MenuItem(tjt, "轴倒序(T)", "X轴倒序(X)").PerformClick();
            TestHost.MenuItem(tjt, "轴倒序(T)", "Y轴倒序(Y)").PerformClick();
            Assert.True(chart.Axes.Bottom.Inverted && chart.Axes.Left.Inverted);
            TestHost.MenuItem(tjt, "轴倒序(T)", "X轴正序(X)").PerformClick();
            TestHost.MenuItem(tjt, "轴倒序(T)", "Y轴正序(X)").PerformClick();
            Assert.False(chart.Axes.Bottom.Inverted || chart.Axes.Left.Inverted);

            TestHost.MenuItem(tjt, "2D/3D转换(2)").PerformClick();
            Assert.True(chart.Aspect.View3D);
            TestHost.MenuItem(tjt, "2D/3D转换(2)").PerformClick();
            Assert.False(chart.Aspect.View3D);
        }

        [Fact]
        public void BorderDialog_WidthReachesTheCurvesOfSetData()
        {
            TJT tjt = Chart(TestHost.Curve(0));

            // The dialog has a single NumericUpDown and a single Button; 5 set there must become
            // the pen width of both Line series.
            TestHost.WhileModal(() => TestHost.MenuItem(tjt, "设置曲线粗细(V)").PerformClick(), dialog =>
            {
                TestHost.All(dialog).OfType<NumericUpDown>().Single().Value = 5;
                TestHost.All(dialog).OfType<Button>().Single().PerformClick();
            });

            Assert.Equal(5, ((Line)tjt.tChart1.Series[0]).LinePen.Width);
            Assert.Equal(5, ((Line)tjt.tChart1.Series[1]).LinePen.Width);
        }

        [Fact]
        public void ShowData_OpensTheGridOverTheChartTable()
        {
            TJT tjt = Chart(TestHost.Curve(0));
            // SetData gives the series a DataTable as DataSource, and the data window must show
            // that same table.
            DataTable table = ((DataTable)tjt.tChart1.Series[0].DataSource);

            TestHost.MenuItem(tjt, "显示数据(Z)").PerformClick();

            chartData window = Application.OpenForms.OfType<chartData>().Single();
            Assert.Same(table, TestHost.All(window).OfType<DataGridView>().Single().DataSource);
            Assert.Equal(new[] { "日期", "a", "b" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Closed so that the window does not stay in OpenForms, where this Single and
            // WhileModal look for forms.
            window.Close();
        }
    }
}
