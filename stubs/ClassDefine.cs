// Stand-in for the host program's contract (ClassDefine), which the host hands in and which can't
// be had here: the interfaces and event types that DTSeriesProvider uses, and nothing more.
using System;
using System.Windows.Forms;

namespace ClassDefine
{
    public class QueryDataEventArgs : EventArgs
    {
        public QueryDataEventArgs(string dataSourceName)
        {
            DataSourceName = dataSourceName;
        }

        public string DataSourceName { get; private set; }
    }

    public delegate void QueryDataDelegate(object sender, QueryDataEventArgs e);

    /// <summary>
    /// Implemented by the host: hands out its data sources and tells when one was queried again.
    /// </summary>
    public interface IDataSourceManager
    {
        event QueryDataDelegate QueryDataEvent;

        /// <summary>
        /// A BindingSource over the source's DataTable.
        /// </summary>
        object GetDataSource(string name);
    }

    /// <summary>
    /// What the host calls on a plug-in component.
    /// </summary>
    public interface IComponent
    {
        string Initialize(string parameter);
        string GetEventParameter();
        int GetHandle();
        int GetHeight();
        string GetIdentifier();
        int GetLeft();
        int GetTop();
        bool GetVisible();
        int GetWidth();
        string Invoke(string methodName, string parameter);
        void Position(int left, int top);
        void Redraw();
        void Resize(int width, int height);
        void SetContainer(Control container);
        void SetHandle(int Handle);
        string SetPropertyValue(string PropertyName, object PropertyValue);
        void SetVisible(bool visible);
    }
}
