/*
 * Checks the two converters on small text tables from TestHost.Table. TableDataConvert splits the
 * columns into a table of dates plus one table for each text before the first bar.
 * ChartDataConvert cuts the columns after the date into data sets of at most two value columns
 * each. Each test checks table names, column names and cell values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace DTSeries.Tests
{
    public class ConvertTests
    {
        static string[] Columns(DataTable table)
        {
            return table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        }

        [Fact]
        public void TableDataConvert_GroupsColumnsByTheTextBeforeTheBar()
        {
            // Only row 1 of A|x is empty; every other cell is v followed by its row and column
            // index, such as v02 for row 0 of A|y|z.
            DataTable source = TestHost.Table(new[] { "A|x", "B", "A|y|z" }, (r, c) => r == 1 && c == 0 ? "" : "v" + r + c);

            DataSet grouped = new TableDataConvert().DataConvert(source);

            Assert.Equal(new[] { "日期", "A", "B" }, grouped.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal(typeof(DateTime), grouped.Tables[0].Columns["日期"].DataType);
            Assert.Equal(TestHost.Dates[3], grouped.Tables[0].Rows[3]["日期"]);
            Assert.Equal(new[] { "x", "y|z" }, Columns(grouped.Tables["A"]));
            Assert.Equal(new object[] { "v00", "v02" }, grouped.Tables["A"].Rows[0].ItemArray);
            // The empty cell comes back as the text 0.
            Assert.Equal("0", grouped.Tables["A"].Rows[1]["x"]);
            Assert.Equal(new[] { "B" }, Columns(grouped.Tables["B"]));

            DataTable wellFirst = new DataTable();
            wellFirst.Columns.Add("井|井号");
            wellFirst.Columns.Add("日期");
            wellFirst.Rows.Add("W1", "2020-01-01");
            // With the bar column before the date, the first table takes the group name 井 yet
            // holds only the 日期 column.
            DataTable dates = new TableDataConvert().DataConvert(wellFirst).Tables[0];
            Assert.Equal("井", dates.TableName);
            Assert.Equal(new[] { "日期" }, Columns(dates));
        }

        [Fact]
        public void ChartDataConvert_PairsTheValueColumnsAfterTheDate()
        {
            DataTable source = TestHost.Table(new[] { "a", "b", "c" }, (r, c) => r == 2 && c == 1 ? "" : (r + c * 0.5).ToString());
            source.Columns.Add("before").SetOrdinal(0);

            List<DataSet> sets = new ChartDataConvert().DataConvert(source);

            Assert.Equal(2, sets.Count);
            Assert.Equal(new[] { "日期", "a", "b" }, Columns(sets[0].Tables[0]));
            Assert.Equal(new[] { "日期", "c" }, Columns(sets[1].Tables[0]));
            // In row 2, a is 2 + 0 × 0.5 = 2.0 and the empty b cell turns into 0.0; the before
            // column is left out.
            Assert.Equal(new object[] { TestHost.Dates[2], 2.0, 0.0 }, sets[0].Tables[0].Rows[2].ItemArray);
            // c of row 3 is 3 + 2 × 0.5 = 4.0.
            Assert.Equal(4.0, sets[1].Tables[0].Rows[3]["c"]);

            // With no 日期 column there is nothing to pair, and the list comes back empty.
            source.Columns.Remove("日期");
            Assert.Empty(new ChartDataConvert().DataConvert(source));
        }
    }
}
