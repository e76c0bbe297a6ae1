using System;
using System.Drawing;
using System.Windows.Forms;

namespace DTSeries
{
    /// <summary>
    /// 改变图形样式: one button a chart style; a click changes the curves of the TJT to that style.
    /// </summary>
    public partial class SeriesStyles : Form
    {
        private TJT tjt;

        public SeriesStyles(TJT vtjt)
        {
            InitializeComponent();
            this.tjt = vtjt;
        }

        /// <summary>
        /// A button named after a style of TJT.changeChartStyle, showing that style's image.
        /// </summary>
        private Button CreateStyleButton(string styleName, Bitmap image)
        {
            Button button = new Button();
            button.Name = styleName;
            button.Image = image;
            button.Size = new Size(48, 48);
            button.Click += new EventHandler(this.styleButton_Click);
            return button;
        }

        private void styleButton_Click(object sender, EventArgs e)
        {
            this.tjt.changeChartStyle(((Button)sender).Name);
            this.Close();
        }
    }
}
