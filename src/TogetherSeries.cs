using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Steema.TeeChart.Tools;

namespace DTSeries
{
    /// <summary>
    /// 全剖面: the left list from table 0 of the set, the right list from table 1, and between
    /// them one curve chart for each pair of value columns of table 2, stacked from the top.
    /// </summary>
    public class TogetherSeries : UserControl
    {
        private DataSet leftData;
        private DataSet rightData;
        private table leftTable;
        private table rightTable;
        private Panel chartPanel;
        private List<TJT> charts = new List<TJT>();
        private List<CursorTool> cursors = new List<CursorTool>();

        public TogetherSeries(DataSet ds)
        {
            this.leftData = new TableDataConvert().DataConvert(ds.Tables[0]);
            this.rightData = new TableDataConvert().DataConvert(ds.Tables[1]);
            this.InitializeComponent();
            foreach (DataSet set in new ChartDataConvert().DataConvert(ds.Tables[2]))
            {
                TJT tjt = new TJT();
                tjt.Dock = DockStyle.Top;
                this.chartPanel.Controls.Add(tjt);
                // Docking lays the front control out last, so each new chart goes below the others.
                tjt.BringToFront();
                tjt.SetData(set);
                this.charts.Add(tjt);
            }
        }

        private void InitializeComponent()
        {
            this.leftTable = new table(this.leftData);
            this.rightTable = new table(this.rightData);
            this.chartPanel = new Panel();
            this.SuspendLayout();
            this.leftTable.Dock = DockStyle.Left;
            this.rightTable.Dock = DockStyle.Right;
            this.chartPanel.AutoScroll = true;
            this.chartPanel.Dock = DockStyle.Fill;
            this.Controls.Add(this.chartPanel);
            this.Controls.Add(this.leftTable);
            this.Controls.Add(this.rightTable);
            this.Name = "TogetherSeries";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// With true each curve chart gets a vertical cursor that follows the mouse; the cursors
        /// move together and both lists show the row of the date under them. With false the
        /// cursors are off.
        /// </summary>
        public void EnableCursorHD(bool enable)
        {
            if (enable && this.cursors.Count == 0)
            {
                foreach (TJT tjt in this.charts)
                {
                    CursorTool cursor = new CursorTool(tjt.tChart1.Chart);
                    cursor.Style = CursorToolStyles.Vertical;
                    cursor.FollowMouse = true;
                    cursor.Change += new CursorChangeEventHandler(this.cursor_Change);
                    this.cursors.Add(cursor);
                }
            }
            foreach (CursorTool cursor in this.cursors)
            {
                cursor.Active = enable;
            }
        }

        private void cursor_Change(object sender, CursorChangeEventArgs e)
        {
            foreach (CursorTool cursor in this.cursors)
            {
                if (cursor != sender)
                    cursor.XValue = e.XValue;
            }
            this.ShowRow(this.leftTable, this.leftData, e.XValue);
            this.ShowRow(this.rightTable, this.rightData, e.XValue);
        }

        /// <summary>
        /// Shows the row whose 日期 is nearest the date: label j of datalists[i] takes column j of
        /// grouped table i in that row.
        /// </summary>
        private void ShowRow(table list, DataSet data, double date)
        {
            DataTable dates = data.Tables[0];
            int row = -1;
            double nearest = double.MaxValue;
            for (int r = 0; r < dates.Rows.Count; r++)
            {
                double distance = Math.Abs(Convert.ToDateTime(dates.Rows[r]["日期"]).ToOADate() - date);
                if (distance < nearest)
                {
                    nearest = distance;
                    row = r;
                }
            }
            if (row < 0)
                return;
            for (int i = 0; i < data.Tables.Count; i++)
            {
                for (int j = 0; j < data.Tables[i].Columns.Count; j++)
                {
                    object value = data.Tables[i].Rows[row][j];
                    list.datalists[i][j].Text = value is DateTime ? ((DateTime)value).ToString("yyyy-M-d") : value.ToString();
                }
            }
        }
    }
}
