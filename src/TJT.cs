namespace DTSeries
{
    using ClassDefine;
    using MessageManager;
    using Steema.TeeChart;
    using Steema.TeeChart.Drawing;
    using Steema.TeeChart.Export;
    using Steema.TeeChart.Styles;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Point = System.Drawing.Point;

    public class TJT : UserControl
    {
        private List<string> axisNames;
        private IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private DataSet dataSet1;
        private bool isClearAxisLabels = false;
        private List<Line> linelist = new List<Line>();
        public bool DownLoadRight = false;
        public static string FORMATSTRING = "yyyy-M";
        public double maxy = 0.0;
        private Panel panel1;
        public TChart tChart1;
        private string chartNo;
        private string tjtbt;

        public string CHARTNO
        {
            get { return this.chartNo; }
            set { this.chartNo = value; }
        }

        public string TJTBT
        {
            get { return this.tjtbt; }
            set { this.tjtbt = value; }
        }

        public TJT()
        {
            this.InitializeComponent();
            this.createMenuStrip();
        }

        internal void changeChartStyle(string styleName)
        {
            int count = this.tChart1.Series.Count;
            Series[] series = new Series[count];
            this.isClearAxisLabels = true;
            for (int j = 0; j < count; j++)
            {
                series[j] = this.tChart1.Series[j];
            }
            for (int i = 0; i < count; i++)
            {
                Series sourceSeries = series[i];
                Series destinationSeries = null;
                switch (styleName)
                {
                    case "bar":
                        destinationSeries = new Bar();
                        break;

                    case "line":
                        destinationSeries = new MyLine(this.tChart1);
                        break;

                    case "pie":
                        destinationSeries = new MyPie(this.tChart1);
                        break;

                    case "fastline":
                        destinationSeries = new MyFastLine(this.tChart1);
                        break;

                    case "horiz":
                        destinationSeries = new HorizBar();
                        break;

                    case "bezier":
                        destinationSeries = new MyBezier(this.tChart1);
                        break;

                    case "area":
                        destinationSeries = new MyArea(this.tChart1);
                        break;

                    case "points":
                        destinationSeries = new MyPoint(this.tChart1);
                        break;

                    default:
                        return;
                }
                destinationSeries.XValues.DateTime = true;
                destinationSeries.CustomVertAxis = sourceSeries.CustomVertAxis;
                destinationSeries.DataSource = sourceSeries.DataSource;
                destinationSeries.Color = sourceSeries.Color;
                destinationSeries.Title = sourceSeries.Title;
                destinationSeries.XValues.DataMember = sourceSeries.XValues.DataMember;
                destinationSeries.YValues.DataMember = sourceSeries.YValues.DataMember;
                this.tChart1.Series.Remove(series[i]);
                this.tChart1.Series.Add(destinationSeries);
                this.isClearAxisLabels = false;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            bool flag;
            int i;
            switch (e.ClickedItem.Text)
            {
                case "打印(M)":
                    this.contextMenuStrip1.Hide();
                    this.tChart1.Printer.Landscape = true;
                    this.tChart1.Printer.Print();
                    return;

                case "取消/显示标注(N)":
                    flag = true;
                    for (i = 0; i < this.tChart1.Series.Count; i++)
                    {
                        flag = flag & this.tChart1.Series[i].Marks.Visible;
                        if (flag)
                        {
                            this.tChart1.Series[i].Marks.Visible = false;
                        }
                        else
                        {
                            this.tChart1.Series[i].Marks.Visible = true;
                        }
                    }
                    return;

                case "改变图形样式(O)":
                {
                    SeriesStyles styles = new SeriesStyles(this);
                    styles.ShowDialog();
                    return;
                }
                case "保存图片(P)":
                    this.saveChart();
                    return;

                case "2D/3D转换(2)":
                    if (this.tChart1.Aspect.View3D)
                    {
                        this.tChart1.Aspect.View3D = false;
                    }
                    else
                    {
                        this.tChart1.Aspect.View3D = true;
                    }
                    return;

                case "设置曲线粗细(V)":
                {
                    Border border = new Border(this);
                    border.DesktopLocation = Control.MousePosition;
                    border.ShowDialog();
                    return;
                }
                case "设置轴标题字体(W)":
                    this.setAxesFont();
                    return;

                case "修改数据(Y)":
                    this.operateSeriesData(0);
                    return;

                case "显示数据(Z)":
                    this.operateSeriesData(1);
                    return;

                case "显示(Y)":
                    this.tChart1.Axes.Left.Grid.Visible = true;
                    this.tChart1.Axes.Bottom.Grid.Visible = true;
                    e.ClickedItem.Text = "隐藏(Z)";
                    return;

                case "隐藏(Z)":
                    this.tChart1.Axes.Left.Grid.Visible = false;
                    this.tChart1.Axes.Bottom.Grid.Visible = false;
                    e.ClickedItem.Text = "显示(Y)";
                    return;

                case "图上方(W)":
                    this.tChart1.Legend.Visible = true;
                    this.tChart1.Legend.Alignment = LegendAlignments.Top;
                    return;

                case "图下方(Y)":
                    this.tChart1.Legend.Visible = true;
                    this.tChart1.Legend.Alignment = LegendAlignments.Bottom;
                    return;

                case "图左方(X)":
                    this.tChart1.Legend.Visible = true;
                    this.tChart1.Legend.Alignment = LegendAlignments.Left;
                    return;

                case "图右方(V)":
                    this.tChart1.Legend.Visible = true;
                    this.tChart1.Legend.Alignment = LegendAlignments.Right;
                    return;

                case "不显示(Z)":
                    this.tChart1.Legend.Visible = false;
                    e.ClickedItem.Text = "显示(Z)";
                    return;

                case "显示(Z)":
                    this.tChart1.Legend.Visible = true;
                    e.ClickedItem.Text = "不显示(Z)";
                    return;

                case "X轴倒序(X)":
                    this.tChart1.Axes.Bottom.Inverted = true;
                    e.ClickedItem.Text = "X轴正序(X)";
                    return;

                case "Y轴倒序(Y)":
                    this.tChart1.Axes.Left.Inverted = true;
                    e.ClickedItem.Text = "Y轴正序(X)";
                    return;

                case "X轴正序(X)":
                    this.tChart1.Axes.Bottom.Inverted = false;
                    e.ClickedItem.Text = "X轴倒序(X)";
                    return;

                case "Y轴正序(X)":
                    this.tChart1.Axes.Left.Inverted = false;
                    e.ClickedItem.Text = "Y轴倒序(Y)";
                    return;

                case "Excel格式":
                    this.exportData("E");
                    return;

                case "Xml格式":
                    this.exportData("X");
                    return;
            }
        }

        private void createMenuStrip()
        {
            ToolStripMenuItem item = new ToolStripMenuItem("常用功能");
            item.Name = "常用功能";
            this.contextMenuStrip1.Items.Add(item);

            ToolStripMenuItem item2 = new ToolStripMenuItem("打印(M)");
            item2.Name = "打印(M)";
            item.DropDown.Items.Add(item2);

            ToolStripMenuItem item3 = new ToolStripMenuItem("取消/显示标注(N)");
            item3.Name = "取消/显示标注(N)";
            item.DropDown.Items.Add(item3);

            ToolStripMenuItem item4 = new ToolStripMenuItem("改变图形样式(O)");
            item4.Name = "改变图形样式(O)";
            item.DropDown.Items.Add(item4);

            ToolStripMenuItem item5 = new ToolStripMenuItem("保存图片(P)");
            item5.Name = "保存图片(P)";
            item.DropDown.Items.Add(item5);

            ToolStripMenuItem item6 = new ToolStripMenuItem("网格线(Q)");
            item6.Name = "网格线(Q)";
            item.DropDown.Items.Add(item6);

            ToolStripMenuItem item7 = new ToolStripMenuItem("图例位置(K)");
            item7.Name = "图例位置(K)";
            item.DropDown.Items.Add(item7);

            ToolStripMenuItem item8 = new ToolStripMenuItem("轴倒序(T)");
            item8.Name = "轴倒序(T)";
            item.DropDown.Items.Add(item8);

            ToolStripMenuItem item9 = new ToolStripMenuItem("2D/3D转换(2)");
            item9.Name = "2D/3D转换(2)";
            item.DropDown.Items.Add(item9);

            ToolStripMenuItem item10 = new ToolStripMenuItem("设置背景颜色(U)");
            item10.Name = "设置背景颜色(U)";
            item10.Visible = false;
            item.DropDown.Items.Add(item10);

            ToolStripMenuItem item11 = new ToolStripMenuItem("设置曲线粗细(V)");
            item11.Name = "设置曲线粗细(V)";
            item.DropDown.Items.Add(item11);

            ToolStripMenuItem item12 = new ToolStripMenuItem("设置轴标题字体(W)");
            item12.Name = "设置轴标题字体(W)";
            item.DropDown.Items.Add(item12);
            

            ToolStripMenuItem item13 = new ToolStripMenuItem("修改数据(Y)");
            item13.Name = "修改数据(Y)";
            item.DropDown.Items.Add(item13);

            ToolStripMenuItem item14 = new ToolStripMenuItem("显示数据(Z)");
            item14.Name = "显示数据(Z)";
            item.DropDown.Items.Add(item14);

            ToolStripMenuItem item15 = new ToolStripMenuItem("导出图表数据(E)");
            item15.Name = "导出图表数据(E)";
            item.DropDown.Items.Add(item15);

            item.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);

            ToolStripMenuItem item16 = new ToolStripMenuItem("隐藏(Z)");
            item6.DropDown.Items.Add(item16);
            item6.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);

            ToolStripMenuItem item17 = new ToolStripMenuItem("图上方(W)");
            item7.DropDown.Items.Add(item17);
            ToolStripMenuItem item18 = new ToolStripMenuItem("图下方(Y)");
            item7.DropDown.Items.Add(item18);
            ToolStripMenuItem item19 = new ToolStripMenuItem("图左方(X)");
            item7.DropDown.Items.Add(item19);
            ToolStripMenuItem item20 = new ToolStripMenuItem("图右方(V)");
            item7.DropDown.Items.Add(item20);
            ToolStripMenuItem item25 = new ToolStripMenuItem("不显示(Z)");
            item7.DropDown.Items.Add(item25);
            item7.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);

            ToolStripMenuItem item21 = new ToolStripMenuItem("X轴倒序(X)");
            item8.DropDown.Items.Add(item21);
            ToolStripMenuItem item22 = new ToolStripMenuItem("Y轴倒序(Y)");
            item8.DropDown.Items.Add(item22);
            item8.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);

            ToolStripMenuItem item23 = new ToolStripMenuItem("Excel格式");
            item15.DropDown.Items.Add(item23);
            ToolStripMenuItem item24 = new ToolStripMenuItem("Xml格式");
            item15.DropDown.Items.Add(item24);
            item15.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
        }

        public void exportData(string fileType)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            switch (fileType)
            {
                case "E":
                    {
                        dialog.Filter = "ExcelFile (.xls)|*.xls";
                        dialog.ShowDialog();
                        if (dialog.FileName != "")
                        {
                            DataExport export = new DataExport(this.tChart1.Chart);
                            export.Excel.IncludeHeader = true;
                            export.Excel.IncludeSeriesTitle = true;
                            export.Excel.IncludeIndex = true;
                            export.Excel.IncludeLabels = true;
                            export.Excel.Save(dialog.FileName);
                            return;
                        }
                        return;
                    }
                case "X":
                    {
                        dialog.Filter = "XmlFile (.xml)|*.xml";
                        dialog.ShowDialog();
                        if (dialog.FileName != "")
                        {
                            DataExport export = new DataExport(this.tChart1.Chart);
                            export.XML.IncludeHeader = true;
                            export.XML.IncludeSeriesTitle = true;
                            export.XML.IncludeIndex = true;
                            export.XML.IncludeLabels = true;
                            export.XML.Save(dialog.FileName);
                        }
                        return;
                    }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataSet1 = new DataSet();
            this.panel1 = new Panel();
            this.tChart1 = new TChart();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.dataSet1.BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.dataSet1.DataSetName = "NewDataSet";
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.tChart1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(900, 350);
            this.panel1.TabIndex = 1;
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Aspect.ZOffset = 0.0;
            this.tChart1.Axes.Right.Grid.Visible = false;
            this.tChart1.Cursor = Cursors.Default;
            this.tChart1.Dock = DockStyle.Fill;
            this.tChart1.Header.Lines = new string[] { "" };
            this.tChart1.Legend.Alignment = LegendAlignments.Top;
            this.tChart1.Legend.TopLeftPos = 25;
            this.tChart1.Location = new Point(0, 0);
            this.tChart1.Name = "tChart1";
            this.tChart1.Size = new Size(900, 350);
            this.tChart1.TabIndex = 0;
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(61, 4);
            this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ContextMenuStrip = this.contextMenuStrip1;
            base.Controls.Add(this.panel1);
            base.Margin = new Padding(0);
            base.Name = "TJT";
            base.Size = new Size(900, 350);
            this.dataSet1.EndInit();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void operateSeriesData(int type)
        {
            // The chart's own data (日期 and its value columns, as SetData takes them) keeps its names.
            if (this.dataSet1.Tables[0].Columns.Contains("wellno"))
            {
                this.dataSet1.Tables[0].Columns["wellno"].ColumnName = "井号";
                this.dataSet1.Tables[0].Columns["x"].ColumnName = "日期";
                this.dataSet1.Tables[0].Columns["y1"].ColumnName = "日配注能力";
                this.dataSet1.Tables[0].Columns["y2"].ColumnName = "月注水量";
                this.dataSet1.Tables[0].Columns["y3"].ColumnName = "累计注水量";
            }

            // 修改数据 (type 0) edits the data; 显示数据 (type 1) only shows it.
            chartData chartData = new chartData(this.dataSet1, type == 1);
            chartData.Show();
        }

        private void saveChart()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Images (*.bmp)|*.bmp|Images(*.jpg)|*.jpg|Images(*.wmf)|*.wmf|Images(*.emf)|*.emf|Images (*.gif)|*.gif|Images (*.png)|*.png|Images (*.tiff)|*.tiff";
            dialog.ShowDialog();
            if (dialog.FileName != "")
            {
                switch (dialog.FilterIndex)
                {
                    case 1:
                        this.tChart1.Export.Image.Bitmap.Save(dialog.FileName);
                        return;

                    case 2:
                        this.tChart1.Export.Image.JPEG.Save(dialog.FileName);
                        return;

                    case 3:
                        this.tChart1.Export.Image.Metafile.Enhanced = false;
                        this.tChart1.Export.Image.Metafile.Save(dialog.FileName);
                        return;

                    case 4:
                        this.tChart1.Export.Image.Metafile.Enhanced = true;
                        this.tChart1.Export.Image.Metafile.Save(dialog.FileName);
                        return;

                    case 5:
                        this.tChart1.Export.Image.GIF.Save(dialog.FileName);
                        return;

                    case 6:
                        this.tChart1.Export.Image.PNG.Save(dialog.FileName);
                        return;

                    case 7:
                        this.tChart1.Export.Image.TIFF.Save(dialog.FileName);
                        break;

                    default:
                        return;
                }
            }
        }

        private void SetSeriesData(Points points, DataTable vtable)
        {
            try
            {

                if (vtable.Columns[0].DataType == Type.GetType("System.String"))
                {
                    for (int i = 0; i < vtable.Rows.Count; i++)
                    {
                        if (!string.Equals(vtable.Rows[i][1].ToString(), null) && !string.Equals(vtable.Rows[i][1].ToString(), ""))
                        {
                            points.Add(Convert.ToDouble(vtable.Rows[i][1].ToString()), vtable.Rows[i][0].ToString());
                        }
                        else
                        {
                            points.Add(Convert.ToDouble("0"), vtable.Rows[i][0].ToString());
                        }
                        if (!string.Equals(vtable.Rows[i][1].ToString(), null) && !string.Equals(vtable.Rows[i][1].ToString(), ""))
                        {
                            if (Convert.ToDouble(vtable.Rows[i][1].ToString()) > this.maxy)
                                this.maxy = Convert.ToDouble(vtable.Rows[i][1].ToString());
                        }
                    }
                }
                else
                {
                    if (vtable.Columns[0].DataType == Type.GetType("System.DateTime"))
                    {
                        for (int i = 0; i < vtable.Rows.Count; i++)
                        {
                            if (!string.Equals(vtable.Rows[i][1].ToString(), null) && !string.Equals(vtable.Rows[i][1].ToString(), ""))
                            {
                                points.Add(Convert.ToDateTime(vtable.Rows[i][0].ToString()), Convert.ToDouble(vtable.Rows[i][1].ToString()));
                            }
                            else
                            {
                                points.Add(Convert.ToDateTime(vtable.Rows[i][0].ToString()), Convert.ToDouble("0"));
                            }
                            if (!string.Equals(vtable.Rows[i][1].ToString(), null) && !string.Equals(vtable.Rows[i][1].ToString(), ""))
                            {
                                if (Convert.ToDouble(vtable.Rows[i][1].ToString()) > this.maxy)
                                    this.maxy = Convert.ToDouble(vtable.Rows[i][1].ToString());
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < vtable.Rows.Count; i++)
                        {
                            if (!string.Equals(vtable.Rows[i][1].ToString(), null) && !string.Equals(vtable.Rows[i][1].ToString(), ""))
                            {
                                points.Add(Convert.ToDouble(vtable.Rows[i][0].ToString()), Convert.ToDouble(vtable.Rows[i][1].ToString()));
                            }
                            else
                            {
                                points.Add(Convert.ToDouble(vtable.Rows[i][0].ToString()), Convert.ToDouble("0"));
                            }
                            if (!string.Equals(vtable.Rows[i][1].ToString(), null) && !string.Equals(vtable.Rows[i][1].ToString(), ""))
                            {
                                if (Convert.ToDouble(vtable.Rows[i][1].ToString()) > this.maxy)
                                    this.maxy = Convert.ToDouble(vtable.Rows[i][1].ToString());
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        internal void setSeriesBorder(int weight)
        {
            for (int i = 0; i < this.tChart1.Series.Count; i++)
            {
                MyLine line = this.tChart1.Series[i] as MyLine;
                if (line != null)
                {
                    line.LinePen.Width = weight;
                    line.LinePen.EndCap = LineCap.Round;
                }
                else
                {
                    MyFastLine fastLine = this.tChart1.Series[i] as MyFastLine;
                    if (fastLine != null)
                    {
                        fastLine.LinePen.Width = weight;
                        fastLine.LinePen.EndCap = LineCap.Round;
                        continue;
                    }
                    MyBezier bezier = this.tChart1.Series[i] as MyBezier;
                    if (bezier != null)
                    {
                        bezier.LinePen.Width = weight;
                        bezier.LinePen.EndCap = LineCap.Round;
                    }
                }
            }
        }

        public void SetData(DataSet vdata)
        {
            this.dataSet1 = vdata;

            if (vdata.Tables[0].Columns.Count == 3)
            {
                this.axisNames = new List<string>();
                this.tChart1.Axes.Bottom.Automatic = true;
                this.tChart1.Axes.Bottom.AutomaticMinimum = true;
                this.tChart1.Axes.Bottom.AutomaticMaximum = true;
                for (int i = (vdata.Tables[0].Columns["日期"]).Ordinal + 1; i < vdata.Tables[0].Columns.Count; i++)
                {
                    Line line = new MyLine(this.tChart1);
                    line.ColorEach = false;
                    line.LinePen.Width = 2;
                    line.Marks.Callout.ArrowHead = ArrowHeadStyles.None;
                    line.Marks.Callout.ArrowHeadSize = 8;
                    line.Marks.Callout.Brush.Color = Color.Black;
                    line.Marks.Callout.Distance = 0;
                    line.Marks.Callout.Draw3D = false;
                    line.Marks.Callout.Length = 10;
                    line.Marks.Callout.Style = PointerStyles.Rectangle;
                    line.Marks.Callout.Visible = false;

                    line.Pointer.HorizSize = 2;
                    line.Pointer.Style = PointerStyles.Circle;
                    line.Pointer.VertSize = 2;
                    line.Pointer.Visible = true;
                    line.Title = vdata.Tables[0].Columns[i].ColumnName;
                    line.XValues.DateTime = true;
                    line.XValues.DataMember = vdata.Tables[0].Columns["日期"].ColumnName;
                    line.XValues.Order = ValueListOrder.Ascending;
                    line.YValues.DataMember = vdata.Tables[0].Columns[i].ColumnName;
                    this.axisNames.Add(vdata.Tables[0].Columns[i].ColumnName);
                    this.linelist.Add(line);
                    this.tChart1.Series.Add(line);
                }
                this.tChart1.Panel.MarginLeft = 20.0;
                this.tChart1.Panel.MarginUnits = PanelMarginUnits.Pixels;
                this.tChart1.Panel.MarginRight = 20.0;
                this.tChart1.Panel.MarginUnits = PanelMarginUnits.Pixels;
                this.tChart1.Series[0].CustomHorizAxis = this.tChart1.Axes.Bottom;
                this.linelist[0].Color = Color.Red;
                this.tChart1.Axes.Left.AxisPen.Color = this.linelist[0].Color;
                this.tChart1.Series[0].CustomVertAxis = this.tChart1.Axes.Left;
                this.tChart1.Series[0].DataSource = this.dataSet1.Tables[0];
                this.tChart1.Series[1].CustomHorizAxis = this.tChart1.Axes.Bottom;
                this.linelist[1].Color = Color.MediumSlateBlue;
                this.tChart1.Axes.Right.AxisPen.Color = this.linelist[1].Color;
                this.tChart1.Series[1].CustomVertAxis = this.tChart1.Axes.Right;
                this.tChart1.Series[1].DataSource = this.dataSet1.Tables[0];
                this.tChart1.Axes.Bottom.Labels.DateTimeFormat = "yyyy-M";
                this.tChart1.Axes.Bottom.Automatic = false;
                this.tChart1.Axes.Bottom.AutomaticMinimum = false;
                this.tChart1.Axes.Bottom.AutomaticMaximum = false;
                this.tChart1.Axes.Bottom.Maximum = this.linelist[0].XValues.Maximum;
                this.tChart1.Axes.Bottom.Minimum = this.linelist[0].XValues.Minimum;
                this.tChart1.Axes.Bottom.Increment = 30.0;
                int num = 1;
                for (int i = 0; i < this.dataSet1.Tables[0].Rows.Count; i++)
                {
                    if (Convert.ToDateTime(this.dataSet1.Tables[0].Rows[i]["日期"]).Day != 1)
                    {
                        num = 2;
                    }
                }
                if (num == 2)
                {
                    this.tChart1.Axes.Bottom.Labels.DateTimeFormat = "yyyy-M-d";
                    this.tChart1.Axes.Bottom.Increment = 1.0;
                }
                if (this.tChart1.Axes.Bottom.Labels.Items.Count > 7)
                {
                    this.tChart1.Axes.Bottom.Labels.Alternate = true;
                    this.tChart1.Axes.Bottom.Labels.Angle = 45;
                }
                FORMATSTRING = this.tChart1.Axes.Bottom.Labels.DateTimeFormat;
                this.tChart1.Axes.Bottom.MaximumOffset = 2;
                this.tChart1.Axes.Bottom.MinimumOffset = 1;
                this.tChart1.Axes.Left.Visible = true;
                this.tChart1.Axes.Left.Title.Caption = this.axisNames[0];
                this.tChart1.Axes.Left.Automatic = true;
                this.tChart1.Axes.Left.AutomaticMaximum = true;
                this.tChart1.Axes.Left.AutomaticMinimum = true;

                this.tChart1.Axes.Left.Labels.CustomSize = 45;

                this.tChart1.Axes.Right.Visible = true;
                this.tChart1.Axes.Right.Automatic = true;
                this.tChart1.Axes.Right.Title.Caption = this.axisNames[1];
                this.tChart1.Axes.Right.AutomaticMaximum = true;
                this.tChart1.Axes.Right.AutomaticMinimum = true;
                this.tChart1.Axes.Right.Labels.CustomSize = 45;
            }
            else if (vdata.Tables[0].Columns.Count == 2)
            {
                return;
            }
        }

        private void setAxesFont()
        {
            FontDialog dialog = new FontDialog();
            dialog.ShowColor = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.tChart1.Axes.Left.Labels.Font.Color = dialog.Color;
                this.tChart1.Axes.Left.Labels.Font.Name = dialog.Font.Name;
                this.tChart1.Axes.Left.Labels.Font.Size = (int)dialog.Font.Size;
                this.tChart1.Axes.Bottom.Labels.Font.Color = dialog.Color;
                this.tChart1.Axes.Bottom.Labels.Font.Name = dialog.Font.Name;
                this.tChart1.Axes.Bottom.Labels.Font.Size = (int)dialog.Font.Size;
                foreach (Axis axis in this.tChart1.Axes.Custom)
                {
                    axis.Labels.Font.Color = dialog.Color;
                    axis.Labels.Font.Name = dialog.Font.Name;
                    axis.Labels.Font.Size = (int)dialog.Font.Size;
                }
            }
        }
    }
}
