/*
 * Drives DTSeriesProvider end to end through TestHost: a source manager holding the left, right
 * and curve tables, a shown container and the provider's Initialize. Once initialised, the
 * container holds one TogetherSeries with a list docked on each side and one TJT chart per pair of
 * curve columns. The tests read those controls back to check what is shown. Failures are checked
 * by the text the provider writes to standard error, captured by TestHost.Errors, and by the value
 * Initialize returns.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Steema.TeeChart;
using Xunit;

namespace DTSeries.Tests
{
    public class ProviderTests
    {
        /// <summary>
        /// Three names, each a key of the tables that TestHost.Sources fills.
        /// </summary>
        const string Sources = "left,right,curve";

        static TogetherSeries Shown(Control container)
        {
            return container.Controls.OfType<TogetherSeries>().Single();
        }

        static TJT[] Charts(TogetherSeries together)
        {
            // Ordered by Top, so that index 0 is the uppermost chart.
            return TestHost.All(together).OfType<TJT>().OrderBy(t => t.Top).ToArray();
        }

        static table List(TogetherSeries together, DockStyle dock)
        {
            return together.Controls.OfType<table>().Single(t => t.Dock == dock);
        }

        static string[] Texts(table list)
        {
            return TestHost.All(list).OfType<Label>().Select(l => l.Text).ToArray();
        }

        [Fact]
        public void Initialize_ShowsTheListsAndOneChartForEachPairOfCurves()
        {
            Panel container = TestHost.Container();
            DTSeriesProvider provider = TestHost.Provider(TestHost.Sources(TestHost.Curve(0)), Sources, container);

            Assert.Equal("true", provider.Initialize(""));

            TogetherSeries together = Shown(container);
            string[] left = Texts(List(together, DockStyle.Left));
            // Superset only asks that every label be one of these: group and column names, the
            // values of row 0 and, on the left, the date of row 0 in yyyy-M-d form.
            Assert.Superset(new[] { "井", "井号", "层位", "注水", "日注", "L00", "L01", "L02", "2020-1-1" }.ToHashSet(), left.ToHashSet());
            string[] right = Texts(List(together, DockStyle.Right));
            Assert.Superset(new[] { "产液", "含水", "含水率", "R00", "R01" }.ToHashSet(), right.ToHashSet());
            TJT[] charts = Charts(together);
            // Curve columns a to d go two to a chart: a and b on the first, c and d on the second.
            Assert.Equal(new[] { "a", "b", "c", "d" }, charts.SelectMany(c => c.tChart1.Series.List).Select(s => s.Title));
            // Row 0 of column d is 0 × 10 + 3 + 0 = 3.
            Assert.Equal(3, charts[1].tChart1.Series[1].YValues[0]);
        }

        [Fact]
        public void Initialize_ReportsAMissingSourceTooFewSourcesAndNoContainer()
        {
            TestSourceManager manager = TestHost.Sources(TestHost.Curve(0));
            // With curve gone, GetDataSource hands back a BindingSource over null.
            manager.Tables.Remove("curve");
            string result = null;
            Assert.Contains("ECSC0460001E", TestHost.Errors(() => result = TestHost.Provider(manager, Sources, new Panel()).Initialize("")));
            Assert.Equal("数据源加载出错", result);

            manager = TestHost.Sources(TestHost.Curve(0));
            // Two names instead of three give the 缺少数据源 result.
            Assert.Contains("ECSC0460003E", TestHost.Errors(() => result = TestHost.Provider(manager, "left,right", new Panel()).Initialize("")));
            Assert.Equal("缺少数据源", result);

            Assert.Contains("ECSC0460004E", TestHost.Errors(() => result = TestHost.Provider(manager, Sources, null).Initialize("")));
            Assert.Equal("获得容器失败", result);
        }

        [Fact]
        public void Requery_OfOneSourceRebuildsWithTheOthersKept_RefusesUnknownNames_KeepsTheChartWithoutCurves()
        {
            Panel container = TestHost.Container();
            TestSourceManager manager = TestHost.Sources(TestHost.Curve(0));
            TestHost.Provider(manager, Sources, container).Initialize("");
            TogetherSeries first = Shown(container);

            // The new table adds 100, so row 0 of column a becomes 100. Only curve is queried
            // again, yet the rebuilt lists still show the left and right labels.
            manager.Tables["curve"] = TestHost.Curve(100);
            manager.Query("curve");
            TogetherSeries second = Shown(container);
            Assert.NotSame(first, second);
            Assert.Equal(100, Charts(second)[0].tChart1.Series[0].YValues[0]);
            Assert.Contains("井号", Texts(List(second, DockStyle.Left)));
            Assert.Contains("含水率", Texts(List(second, DockStyle.Right)));

            // wells is not one of the sjyid names.
            Assert.Contains("ECSC0460005E", TestHost.Errors(() => manager.Query("wells")));

            // Clone copies the columns but no rows, so the curve has no data and the
            // TogetherSeries already shown stays.
            manager.Tables["curve"] = TestHost.Curve(0).Clone();
            Assert.Contains("曲线无数据", TestHost.Errors(() => manager.Query("curve")));
            Assert.Same(second, Shown(container));
        }

        [Fact]
        public void PositionAndResize_ReachTheChart_NoticeBeforeAnyChart()
        {
            Panel container = TestHost.Container();
            DTSeriesProvider provider = TestHost.Provider(TestHost.Sources(TestHost.Curve(0)), Sources, container);
            int width = -1;
            // Before Initialize there is no chart, so each call writes the same notice and
            // GetWidth gives 0.
            Assert.Contains("未得到全剖面窗体实例", TestHost.Errors(() => width = provider.GetWidth()));
            Assert.Equal(0, width);
            Assert.Contains("未得到全剖面窗体实例", TestHost.Errors(() => provider.SetVisible(false)));
            Assert.Contains("未得到全剖面窗体实例", TestHost.Errors(() => provider.Redraw()));

            provider.Initialize("");
            // The chart fills the container; a host that places it itself holds the container's layout.
            container.SuspendLayout();
            provider.Position(5, 7);
            provider.Resize(300, 200);
            Assert.Equal(new[] { 5, 7, 300, 200 }, new[] { provider.GetLeft(), provider.GetTop(), provider.GetWidth(), provider.GetHeight() });
        }

        [Fact]
        public void Cursor_MovesTheOtherChartsAndShowsTheNearestRowInBothLists()
        {
            Panel container = TestHost.Container();
            TestHost.Provider(TestHost.Sources(TestHost.Curve(0)), Sources, container).Initialize("");
            TogetherSeries together = Shown(container);
            TChart[] charts = Charts(together).Select(t => t.tChart1).ToArray();

            // OnMouseMove is protected, so reflection raises the mouse event that the CursorTool
            // listens to, at half the chart's width.
            MethodInfo mouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
            mouseMove.Invoke(charts[0], new object[] { new MouseEventArgs(MouseButtons.None, 0, charts[0].Width / 2, 50, 0) });

            // The first chart's cursor has taken the date under the mouse, and the second chart's
            // cursor must hold the same value.
            double date = charts[0].Chart.Tools[0].XValue;
            Assert.Equal(date, charts[1].Chart.Tools[0].XValue);
            // The row whose date is nearest the cursor; it must not be row 0, so the lists have to
            // show other than their first row.
            int row = Enumerable.Range(0, 5).OrderBy(r => Math.Abs(TestHost.Dates[r].ToOADate() - date)).First();
            Assert.NotEqual(0, row);
            table left = List(together, DockStyle.Left);
            // On the left, the first list holds the date text and the second the two 井 columns of
            // that row; on the right, the checked entry is that row's 含水率 cell.
            Assert.Equal(TestHost.Dates[row].ToString("yyyy-M-d"), left.datalists[0][0].Text);
            Assert.Equal(new[] { "L" + row + "0", "L" + row + "1" }, left.datalists[1].Select(l => l.Text));
            Assert.Equal("R" + row + "1", List(together, DockStyle.Right).datalists[2][0].Text);
        }
    }
}
