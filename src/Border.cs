using System;
using System.Windows.Forms;

namespace DTSeries
{
    /// <summary>
    /// 设置曲线粗细: a width from 1 to 10 for the curves of the TJT.
    /// </summary>
    public partial class Border : Form
    {
        private TJT tjt;

        public Border(TJT vtjt)
        {
            InitializeComponent();
            this.tjt = vtjt;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.tjt.setSeriesBorder((int)this.numericUpDown1.Value);
            this.Close();
        }
    }
}
