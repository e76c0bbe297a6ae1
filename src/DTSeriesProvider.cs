/*
 * Shows a TogetherSeries chart built from three data tables inside a host control and exposes it
 * through the IComponent members. The host passes a data source manager and a comma-separated list
 * of source names through SetPropertyValue, passes a container through SetContainer, and then
 * calls Initialize. Initialize subscribes to the manager's QueryDataEvent, copies each named
 * source's DataTable into p_dataset, and creates the chart once the first three tables all have
 * rows. A later QueryDataEvent for a listed source replaces that table and, when the data allows,
 * disposes and rebuilds the chart. The size, position and visibility members forward to the chart,
 * or show a notice and return 0 or false while no chart exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ClassDefine;
using MessageManager;

namespace DTSeries
{
    public class DTSeriesProvider : IComponent
    {
        /// <summary>
        /// Holds copies of the source tables in the order of sjyidlist. Tables 0, 1 and 2 are the
        /// left list, the right list and the curve, as the notices in the query handler name them.
        /// </summary>
        private DataSet p_dataset = null;
        /// <summary>
        /// The chart currently docked in the container. It stays null until Initialize or the query
        /// handler creates it, and every getter and setter checks it first.
        /// </summary>
        private TogetherSeries together = null;

        #region IComponent 成员字段声明
        /// <summary>
        /// Captured from DATASOURCEMANAGER when Initialize runs, so the event subscription and
        /// later lookups use that instance even if the property is reassigned afterwards.
        /// </summary>
        private IDataSourceManager vDataSourceManagerImpl;
        private Control _container;
        /// <summary>
        /// Source names parsed from SJYID. Each name's position in this list is the index of its
        /// table in p_dataset.
        /// </summary>
        private List<string> sjyidlist = null;
        #endregion

        public DTSeriesProvider()
        {
        }

        #region 全剖面组件属性
        private IDataSourceManager _DATASOURCEMANAGER;
        public IDataSourceManager DATASOURCEMANAGER
        {
            get { return _DATASOURCEMANAGER; }
            set { _DATASOURCEMANAGER = value; }
        }

        private string _SJYID;
        /// <summary>
        /// 全剖面数据源
        /// </summary>
        public string SJYID
        {
            get { return _SJYID; }
            set { _SJYID = value; }
        }
        #endregion

        #region IComponent 成员

        /// <summary>
        /// Returns "true" when a chart is created, a message string for a known failure or an
        /// exception, and null when the container is set but any of the first three tables is
        /// empty.
        /// </summary>
        public string Initialize(string parameter)
        {
            try
            {
                // The data source manager must be set through SetPropertyValue before Initialize
                // is called. If it is null, the subscription fails silently and the loop below
                // throws; Initialize then returns the exception's message.
                vDataSourceManagerImpl = DATASOURCEMANAGER;
                p_dataset = new DataSet();

                vDataSourceManagerImpl.QueryDataEvent += new QueryDataDelegate(vDataSourceManagerImpl_QueryDataEvent);
            }
            catch { }

            #region 获得全剖面数据源
            try
            {
                // Tables are added in the order of sjyidlist, and that order gives table 0, 1 and
                // 2, so the order of names in SJYID decides which source is which. sjyidlist is
                // set only by SetPropertyValue("sjyid"); if it is still null, Initialize returns
                // the exception's message.
                for (int i = 0; i < sjyidlist.Count; i++)
                {
                    BindingSource bs = (BindingSource)vDataSourceManagerImpl.GetDataSource(sjyidlist[i]);
                    DataTable dt = (DataTable)bs.DataSource;
                    if (dt != null)
                    {
                        // The table is copied because a DataTable can belong to only one DataSet,
                        // and the manager's table may already have one. Adding the copy also
                        // leaves the source data unaffected.
                        p_dataset.Tables.Add(dt.Copy());
                    }
                    else
                    {
                        MessageManager.ErrorManagerBox.Show("ECSC0460001E");
                        return "数据源加载出错";
                    }
                }
                if (p_dataset == null || p_dataset.Tables.Count == 0)
                {
                    MessageManager.ErrorManagerBox.Show("ECSC0460002E");
                    return "数据源加载出错";
                }
                if (p_dataset.Tables.Count < 3)
                {
                    MessageManager.ErrorManagerBox.Show("ECSC0460003E");
                    return "缺少数据源";
                }

                if (_container != null)
                {
                    // Initialize builds the chart only when all three tables have rows. It shows
                    // no notice otherwise; the query handler later reports which table is empty.
                    if (p_dataset.Tables[0].Rows.Count != 0 && p_dataset.Tables[1].Rows.Count != 0 && p_dataset.Tables[2].Rows.Count != 0)
                    {
                        together = new TogetherSeries(p_dataset);
                        together.Parent = _container;
                        together.Dock = DockStyle.Fill;
                        together.EnableCursorHD(true);
                        // Success is signalled by the string "true", not by a bool.
                        return "true";
                    }
                }
                else
                {
                    MessageManager.ErrorManagerBox.Show("ECSC0460004E");
                    return "获得容器失败";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            #endregion

            // Reached when the container is set but any of the first three tables has no rows. No
            // chart is created, and the component waits for a QueryDataEvent.
            return null;
        }

        public string GetEventParameter()
        {
            return null;
        }

        public int GetHandle()
        {
            if (together != null)
                return (int)together.Handle;
            else
            {
                NormalManagerBox.Show("未得到全剖面窗体实例");
                return 0;
            }
        }

        public int GetHeight()
        {
            if (together != null)
                return together.Height;
            else
            {
                NormalManagerBox.Show("未得到全剖面窗体实例");
                return 0;
            }
        }

        public string GetIdentifier()
        {
            return null;
        }

        public int GetLeft()
        {
            if (together != null)
                return together.Left;
            else
            {
                NormalManagerBox.Show("未得到全剖面窗体实例");
                return 0;
            }
        }

        public int GetTop()
        {
            if (together != null)
                return together.Top;
            else
            {
                NormalManagerBox.Show("未得到全剖面窗体实例");
                return 0;
            }
        }

        public bool GetVisible()
        {
            if (together != null)
                return together.Visible;
            else
            {
                NormalManagerBox.Show("未得到全剖面窗体实例");
                return false;
            }
        }

        public int GetWidth()
        {
            if (together != null)
                return together.Width;
            else
            {
                NormalManagerBox.Show("未得到全剖面窗体实例");
                return 0;
            }
        }

        public string Invoke(string methodName, string parameter)
        {
            return null;
        }

        public void Position(int left, int top)
        {
            if (together != null)
            {
                together.Left = left;
                together.Top = top;
            }
            else
                NormalManagerBox.Show("未得到全剖面窗体实例");
        }

        public void Redraw()
        {
            if (together != null)
                together.Update();
            else
                NormalManagerBox.Show("未得到全剖面窗体实例");
        }

        public void Resize(int width, int height)
        {
            if (together != null)
            {
                together.Width = width;
                together.Height = height;
            }
            else
                NormalManagerBox.Show("未得到全剖面窗体实例");
        }

        /// <summary>
        /// A null container is ignored and the earlier one is kept. The container must be set
        /// before Initialize for the chart to be built.
        /// </summary>
        public void SetContainer(Control container)
        {
            if (container != null)
            {
                _container = container;

            }
        }

        public void SetHandle(int Handle)
        {
        }

        /// <summary>
        /// Returns null and changes nothing when the name or the value is null. Unknown names still
        /// return "true" without any effect.
        /// </summary>
        public string SetPropertyValue(string PropertyName, object PropertyValue)
        {
            if (PropertyName == null || PropertyValue == null)
                return null;
            // Property names are matched case-insensitively.
            switch (PropertyName.ToLower())
            {
                case "sjyid":
                    SJYID = PropertyValue.ToString();
                    // Each assignment rebuilds the list. Names are not trimmed, so "a, b" yields
                    // "a" and " b", and " b" will not match a source called "b".
                    sjyidlist = SplitOnCommas(SJYID);
                    break;
                case "datasourcemanager":
                    // A value that is not an IDataSourceManager throws InvalidCastException here,
                    // which is not caught and reaches the caller.
                    this.DATASOURCEMANAGER = (IDataSourceManager)PropertyValue;
                    break;
            }

            return "true";
        }

        public void SetVisible(bool visible)
        {
            if (together != null)
                together.Visible = visible;
            else
                NormalManagerBox.Show("未得到全剖面窗体实例");
        }

        #endregion

        /// <summary>
        /// Handles the manager's QueryDataEvent by refreshing the queried source's table and
        /// rebuilding the chart. A name not in sjyidlist shows an error and changes nothing. Any
        /// exception, including a null sjyidlist before SJYID is set, is shown in a message box
        /// instead of being thrown.
        /// </summary>
        private void vDataSourceManagerImpl_QueryDataEvent(object sender, QueryDataEventArgs e)
        {
            try
            {
                int index = sjyidlist.IndexOf(e.DataSourceName);
                if (index >= 0)
                {
                    // The table is fetched again from the manager rather than taken from the event
                    // arguments, so the manager must already hold the new data when it raises the
                    // event.
                    BindingSource bs = (BindingSource)vDataSourceManagerImpl.GetDataSource(e.DataSourceName);
                    DataTable dt = (DataTable)bs.DataSource;
                    if (dt != null)
                    {
                        // The queried table takes its source's place in the order of sjyidlist and
                        // the other tables stay; a source not loaded yet is added at the end.
                        DataSet set = new DataSet();
                        for (int i = 0; i < p_dataset.Tables.Count; i++)
                            set.Tables.Add(i == index ? dt.Copy() : p_dataset.Tables[i].Copy());
                        if (index >= p_dataset.Tables.Count)
                            set.Tables.Add(dt.Copy());
                        p_dataset = set;
                        // The chart is redrawn once at least three tables are present.
                        if (p_dataset.Tables.Count < 3)
                        {
                            return;
                        }
                    }
                    else
                    {
                        MessageManager.ErrorManagerBox.Show("ECSC0460001E");
                        return;
                    }

                }
                else
                {
                    MessageManager.ErrorManagerBox.Show("ECSC0460005E");
                    return;
                }
                if (p_dataset == null || p_dataset.Tables.Count == 0)
                {
                    MessageManager.ErrorManagerBox.Show("ECSC0460002E");
                }
                else if (p_dataset.Tables.Count < 3)
                {
                    MessageManager.ErrorManagerBox.Show("ECSC0460003E");
                }
                else
                {

                    if (_container != null)
                    {
                        // When all three tables are empty, an error is shown. Otherwise only the
                        // first empty table in the order left list, right list, curve is reported,
                        // and the old chart stays in place.
                        if (p_dataset.Tables[0].Rows.Count == 0 && p_dataset.Tables[1].Rows.Count == 0 && p_dataset.Tables[2].Rows.Count == 0)
                        {
                            MessageManager.ErrorManagerBox.Show("ECSC0460002E");
                        }
                        else if (p_dataset.Tables[0].Rows.Count == 0)
                        {
                            NormalManagerBox.Show("提示信息", "左列表无数据", NormalManagerButtons.OK);
                        }
                        else if (p_dataset.Tables[1].Rows.Count == 0)
                        {
                            NormalManagerBox.Show("提示信息", "右列表无数据", NormalManagerButtons.OK);
                        }
                        else if (p_dataset.Tables[2].Rows.Count == 0)
                        {
                            NormalManagerBox.Show("提示信息", "曲线无数据", NormalManagerButtons.OK);
                        }
                        else
                        {
                            // The old chart is disposed and any other child of the container is
                            // removed before the new TogetherSeries is attached, so only one chart
                            // is docked in the container.
                            if (together != null)
                                together.Dispose();
                            _container.Controls.Clear();
                            together = new TogetherSeries(p_dataset);
                            together.Parent = _container;
                            together.Dock = DockStyle.Fill;
                            together.EnableCursorHD(true);
                        }
                    }
                    else
                    {
                        MessageManager.ErrorManagerBox.Show("ECSC0460004E");

                    }
                }
            }
            catch (Exception ex)
            {
                NormalManagerBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Splits on every comma and keeps empty parts. For example, "a,b,c" becomes "a,b,c,"; the
        /// commas at 1, 3 and 5 add Substring(0,1)="a", Substring(2,1)="b" and Substring(4,1)="c".
        /// "a,,b" gives "a", "" and "b", and "" gives a single empty part.
        /// </summary>
        private List<string> SplitOnCommas(string str)
        {
            // The appended comma makes the loop add the text after the last real comma when it
            // reaches this final one. Without it, the last part would be dropped.
            str = str + ",";
            //将字符按逗号分割
            int j = 0;
            int lastComma = 0;
            List<string> parts = new List<string>();
            if (str != null && !str.Equals(""))
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (str.Substring(i, 1).Equals(","))
                    {
                        // The first part starts at index 0. Each later part starts one past the
                        // previous comma, which lastComma records.
                        if (j == 0)
                        {
                            parts.Add(str.Substring(0, i));
                            lastComma = i;
                            j++;

                        }
                        else
                        {
                            parts.Add(str.Substring(lastComma + 1, i - lastComma - 1));
                            lastComma = i;
                            j++;
                        }

                    }

                }
            }
            return parts;
        }
    }
}
