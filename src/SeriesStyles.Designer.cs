namespace DTSeries
{
    partial class SeriesStyles
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.CreateStyleButton("bar", Properties.Resources.bar));
            this.flowLayoutPanel1.Controls.Add(this.CreateStyleButton("line", Properties.Resources.line));
            this.flowLayoutPanel1.Controls.Add(this.CreateStyleButton("pie", Properties.Resources.pie));
            this.flowLayoutPanel1.Controls.Add(this.CreateStyleButton("fastline", Properties.Resources.fastline));
            this.flowLayoutPanel1.Controls.Add(this.CreateStyleButton("horiz", Properties.Resources.horiz));
            this.flowLayoutPanel1.Controls.Add(this.CreateStyleButton("bezier", Properties.Resources.bezier));
            this.flowLayoutPanel1.Controls.Add(this.CreateStyleButton("area", Properties.Resources.area));
            this.flowLayoutPanel1.Controls.Add(this.CreateStyleButton("points", Properties.Resources.points));
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // SeriesStyles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 116);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeriesStyles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "改变图形样式";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
