// Part of the stand-in for the TeeChart chart library (see TeeChart.cs): the cursor tool, a
// vertical line over the chart that can follow the mouse.
using System;
using System.Windows.Forms;

namespace Steema.TeeChart.Tools
{
    public enum CursorToolStyles { Vertical }

    public class CursorChangeEventArgs : EventArgs
    {
        public double XValue { get; set; }
    }

    public delegate void CursorChangeEventHandler(object sender, CursorChangeEventArgs e);

    public class CursorTool
    {
        private readonly Chart chart;
        private double xValue;
        private bool active;

        public CursorTool(Chart chart)
        {
            this.chart = chart;
            Active = true;
            chart.Tools.Add(this);
            chart.Control.MouseMove += Control_MouseMove;
        }

        /// <summary>
        /// Raised when the mouse moves the cursor, not when XValue is set in code.
        /// </summary>
        public event CursorChangeEventHandler Change;

        public CursorToolStyles Style { get; set; }
        public bool FollowMouse { get; set; }

        public bool Active
        {
            get { return active; }
            set { active = value; chart.Invalidate(); }
        }

        /// <summary>
        /// The bottom-axis value that the cursor stands at.
        /// </summary>
        public double XValue
        {
            get { return xValue; }
            set { xValue = value; chart.Invalidate(); }
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!Active || !FollowMouse)
                return;
            XValue = chart.BottomValue(e.X);
            if (Change != null)
                Change(this, new CursorChangeEventArgs { XValue = xValue });
        }
    }
}
