/*
 * Splits a wide table into small per-series tables for charting. Every column after the "日期"
 * column is taken in turn, two at a time. Each pair, or a final lone column, is copied together
 * with the dates into a new DataTable inside its own DataSet. Blank cells become 0, so each output
 * table has one row per input row. Any exception ends the work and returns the DataSets finished
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Steema.TeeChart.Drawing;
namespace DTSeries
{
    class ChartDataConvert
    {
        /// <summary>
        /// Kept as a field but replaced with a new list at the start of every call, so a list
        /// returned by an earlier call is not changed by later calls.
        /// </summary>
        List<DataSet> datalist;
        /// <summary>
        /// Example: with columns [X, 日期, A, B, C], the ordinal is 1 and i starts at 2. A and B form
        /// the first DataSet, and C alone forms the second because j = 5 is past the end. Then i =
        /// 6 ends the loop. Columns before 日期 are never read.
        /// </summary>
        public List<DataSet> DataConvert(DataTable dt)
        {            
            try
            {
                // The list is created before anything can throw, so a null table, or one without a
                // 日期 column, returns an empty list rather than null.
                datalist = new List<DataSet>();
                int i = dt.Columns["日期"].Ordinal + 1;
                string tempColumnName, tempColumnName2;

                while (i < dt.Columns.Count)
                {
                    DataSet ds = new DataSet();
                    DataTable table = new DataTable();
                    table.Columns.Add("日期", typeof(DateTime));
                    int j = i + 1;
                    double tempValue = 0, tempValue2 = 0;
                    // Inside the loop i is always in range, so this test is decided by j. If a
                    // following column exists, the two columns are copied as a pair; otherwise the
                    // else branch copies the last lone column.
                    if (i < dt.Columns.Count && j < dt.Columns.Count)
                    {
                        tempColumnName = dt.Columns[i].ColumnName;
                        tempColumnName2 = dt.Columns[j].ColumnName;
                        table.Columns.Add(tempColumnName, typeof(double));
                        table.Columns.Add(tempColumnName2, typeof(double));

                        for (int row = 0; row < dt.Rows.Count; row++)
                        {
                            tempValue = 0;
                            tempValue2 = 0;
                            if (dt.Rows[row][i].ToString() == null || dt.Rows[row][i].ToString() == "")
                            {
                                tempValue = 0;
                            }
                            else
                            {
                                tempValue = Convert.ToDouble(dt.Rows[row][i].ToString());
                            }
                            if (dt.Rows[row][j].ToString() == null || dt.Rows[row][j].ToString() == "")
                            {
                                tempValue2 = 0;
                            }
                            else
                            {
                                tempValue2 = Convert.ToDouble(dt.Rows[row][j].ToString());
                            }
                            // The date is read by column name for each row. A value that cannot
                            // convert to DateTime throws and stops the conversion.
                            DateTime tempdate = Convert.ToDateTime(dt.Rows[row]["日期"]);
                            table.Rows.Add(tempdate, tempValue, tempValue2);
                        }

                    }
                    else if (i < dt.Columns.Count)
                    {
                        tempColumnName = dt.Columns[i].ColumnName;
                        table.Columns.Add(tempColumnName, typeof(double));

                        for (int row = 0; row < dt.Rows.Count; row++)
                        {
                            tempValue = 0;
                            if (dt.Rows[row][i].ToString() == null || dt.Rows[row][i].ToString() == "")
                            {
                                tempValue = 0;
                            }
                            else
                            {
                                tempValue = Convert.ToDouble(dt.Rows[row][i].ToString());
                            }
                            DateTime tempdate = Convert.ToDateTime(dt.Rows[row]["日期"]);
                            table.Rows.Add(tempdate, tempValue);
                        }

                    }
                    // Steps past both columns of the pair. After a lone final column this moves i
                    // past the end and stops the loop.
                    i = i + 2;
                    // Each DataSet holds exactly one table, so positions in the returned list
                    // follow the column pairs in order.
                    ds.Tables.Add(table);
                    datalist.Add(ds);
                }
            }
            catch
            { }
            return datalist;
        }
        
        
    }
}
