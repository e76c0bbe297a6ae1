using System.Data;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using MessageManager;

namespace DTSeries
{
    /// <summary>
    /// 画全剖面的公用接口
    /// </summary>
    public interface SeriesInterface
    {
        /// <summary>
        /// 图表的外界数据源
        /// </summary>
        object DataSouce{get;set;}
        /// <summary>
        /// 图表的ID
        /// </summary>
        string ChartId{get;set;}
        /// <summary>
        /// 图表的数据源
        /// </summary>
        string SJY { get; set; }
        /// <summary>
        /// 横坐标
        /// </summary>
        Steema.TeeChart.Axis AxesX { get; set; }      
        /// <summary>
        /// 纵坐标
        /// </summary>
        Steema.TeeChart.Axis AxesY { get; set; }
        /// <summary>
        /// 曲线使用的DataTable
        /// </summary>
        DataTable SeriesDate { get; set; }
        /// <summary>
        /// 图表的名字
        /// </summary>
        string ChartStyleName { get; set; }
        /// <summary>
        /// 图表标题
        /// </summary>
        string SeriesTitle { get; set; }
        /// <summary>
        /// 图表曲线颜色
        /// </summary>
        System.Drawing.Color SeriesColor { get; set; }
         /// <summary>
        /// 是否显示标记
        /// </summary>
        bool IsShowMarks { get; set; }
        /// <summary>
        /// 是否显示图例
        /// </summary>
        bool IsShowLegend { get; set; }
        /// <summary>
        /// 图表数据横坐标量程
        /// </summary>
        string AxesXField { get; set; }
        /// <summary>
        /// Called to build the chart once the data properties have been set.
        /// </summary>
        void initial();
        /// <summary>
        /// Updates the chart with one value and its label.
        /// </summary>
        void editData(double value, string lable);
    }
}
