/*
 * A UserControl that shows a DataSet as a vertical stack of two-column name/value blocks inside
 * tableLayoutPanel1. The constructor resets the row count and calls CreateTable, which walks the
 * tables in order and calls CreateOneTable with alternating colours. Each block adds a header row
 * with the table name spanning both columns. It then adds one row per column, with the column name
 * on the left and the first data row's value on the right. The value labels of every block are
 * collected in the public datalists, in table order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace DTSeries 
{
    public partial class table : UserControl
    {
        private DataSet tabledata;
       
        /// <summary>
        /// Replaced in each CreateOneTable call, so after construction it holds only the last
        /// table's name labels.
        /// </summary>
        List<Label> namelist;//字段名称的集合
        /// <summary>
        /// Also replaced per table, ending as the last table's value labels; datalists keeps every
        /// table's list.
        /// </summary>
        public List<Label> datalist;//数据信息的集合
        /// <summary>
        /// Reassigned for each table, ending as the last header; the rows of the same block read
        /// its Parent for sizing.
        /// </summary>
        Label tablename;//每个表的名称标签
        public List<List<Label>> datalists;//全部表数据信息总集合


        public table(DataSet ds)
        {
            InitializeComponent();
            // Row positions below are computed from RowCount, so it starts at zero instead of the
            // designer's 2, and the first header lands in row 0.
            tableLayoutPanel1.RowCount = 0;
            this.CreateTable(ds);
            this.tabledata = ds;
           
        }
      
        #region 创建单独的表格
        /// <summary>
        /// 创建单独的表格
        /// </summary>
        /// <param name="dt"> DataTable</param>
        /// <param name="tablecolor"> 表的颜色</param>

        private void CreateOneTable(DataTable dt, Color tablecolor)
        {
            // startRow is the first free row: the header goes there, and column j goes to startRow
            // + 1 + j.
            int startRow;//表格行数
            //表格行数，不把要显示的第一行显示出来，因此不计数
            startRow = tableLayoutPanel1.RowCount;
        
            //表格行数设计
            tableLayoutPanel1.RowCount =tableLayoutPanel1.RowCount + dt.Columns.Count+1;
            // One 25-pixel row style for the header, plus one for each column.
            for (int j = 0; j < dt.Columns.Count + 1; j++)
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            // Uses 26 pixels per row, one more than each row's 25-pixel style. For example, two
            // tables of three columns give 8 rows and a height of 208.
            int pheight = tableLayoutPanel1.RowCount * 26;//根据TableLayout行数的变化高度也进行变化
            this.tableLayoutPanel1.Size = new System.Drawing.Size(188, pheight);


            //创建表名称的label
            tablename = new Label();    
            this.tableLayoutPanel1.Controls.Add(tablename, 0, startRow);
            tablename.BackColor = tablecolor;
            tablename.Location = new System.Drawing.Point(0, 1);
            // Parent is only set by the Controls.Add above, so this size has to be read after it.
            // Dock = Fill below makes the label fill its cell anyway.
            tablename.Size = new System.Drawing.Size(tablename.Parent.Width, tablename.Parent.Height);
            tablename.Margin = new Padding(0, 0, 0, 0);
            tablename.Dock = DockStyle.Fill;     
            tablename.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Spanning both columns turns the header into one full-width row.
            this.tableLayoutPanel1.SetColumnSpan(this.tablename, 2);        
            tablename.TextAlign = ContentAlignment.MiddleCenter;      
            tablename.ForeColor = System.Drawing.Color.Red;
            tablename.Text =dt.TableName;

            //创建字段名称的label
            int n = 0;      
            namelist = new List<Label>();
            Label namelabel;
            //创建字段名称
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                namelabel = new Label();
                namelabel.Text = dt.Columns[j].ColumnName;
                // For example, with startRow = 4, column 0 goes in row 5, next to its value in
                // column 1 of the same row.
                n = startRow + 1 + j;
                this.tableLayoutPanel1.Controls.Add(namelabel, 0, n);
                namelabel.BackColor = tablecolor;
                namelabel.Dock = DockStyle.Fill;
                namelabel.Location = new System.Drawing.Point(0, 1);
                namelabel.Size = new System.Drawing.Size(tablename.Parent.Width, tablename.Parent.Height);
                namelabel.Margin = new Padding(0, 0, 0, 0);            
                namelabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                namelabel.TextAlign = ContentAlignment.MiddleCenter;           
                namelabel.ForeColor = System.Drawing.Color.Black;               
                namelist.Add(namelabel);
            }

            //创建数据信息label
            n = 0;
            datalist = new List<Label>();
            Label datalabel;
            // Only Rows[0] is shown, so each table with columns needs at least one row here.
            for (int j = 0; j < dt.Columns.Count ; j++)
            {
                datalabel = new Label();
                //时间只列出年月日
                if (dt.Columns[j].DataType == typeof(DateTime))
                {                
                    // The value goes through text to a DateTime so that month and day print
                    // without leading zeros.
                    DateTime DT = Convert.ToDateTime(dt.Rows[0][j].ToString());
                    datalabel.Text = DT.ToString("yyyy-M-d");
                }
                else
                {
                    datalabel.Text = dt.Rows[0][j].ToString();
                }
                n = startRow + 1 + j;
                this.tableLayoutPanel1.Controls.Add(datalabel, 1, n);              
                datalabel.BackColor = tablecolor;
                datalabel.Dock = DockStyle.Fill;
                datalabel.Location = new System.Drawing.Point(0, 1);
                datalabel.Size = new System.Drawing.Size(tablename.Parent.Width, tablename.Parent.Height);
                datalabel.Margin = new Padding(0, 0, 0, 0);                         
                datalabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;              
                datalabel.TextAlign = ContentAlignment.MiddleLeft;
                datalabel.ForeColor = System.Drawing.Color.Black;
                datalist.Add(datalabel);
            }
            // One list of value labels per table, in table order, so datalists[i] matches
            // ds.Tables[i].
            datalists.Add(datalist);//每个表格数据的集合
        }
        #endregion

        #region 创建表格

        /// <summary>
        /// 创建整个表格
        /// </summary>
        /// <param name="ds">更新List</param>
        private void CreateTable(DataSet ds)
        {
            Color[] tablecolor = new Color[2];
            tablecolor[0] = Color.LightSteelBlue;
            tablecolor[1] = Color.GhostWhite;
            //每个表格
            datalists = new List<List<Label>>();
            // datalists is created before this loop because each CreateOneTable call appends to
            // it.
            for (int i = 0; i < ds.Tables.Count; i++)
            {
                // Even indices, starting with the first table, get GhostWhite and odd ones
                // LightSteelBlue, so neighbouring blocks differ.
                if (i % 2 == 0)
                {
                    CreateOneTable(ds.Tables[i], tablecolor[1]);//如果奇偶行加载不同颜色
                }
                else
                {
                    CreateOneTable(ds.Tables[i], tablecolor[0]);
                }
            }
        
        }
        #endregion

        
    }
}
