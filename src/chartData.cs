using System.Data;
using System.Windows.Forms;

namespace DTSeries
{
    /// <summary>
    /// 修改数据 and 显示数据: a grid over the first table of the chart's data; the grid edits it
    /// unless it is read-only.
    /// </summary>
    public partial class chartData : Form
    {
        public chartData(DataSet ds, bool readOnly)
        {
            InitializeComponent();
            this.dataGridView1.DataSource = ds.Tables[0];
            this.dataGridView1.ReadOnly = readOnly;
        }
    }
}
