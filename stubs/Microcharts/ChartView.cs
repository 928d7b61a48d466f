// Stand-in for Microcharts.Forms.ChartView: a Forms canvas view that draws its chart and redraws when the chart changes.
using System;
using SkiaSharp.Views.Forms;

namespace Microcharts.Forms
{
    public class ChartView : SKCanvasView
    {
        private Chart _chart;

        public ChartView()
        {
            PaintSurface += (sender, e) => _chart?.Draw(e.Surface.Canvas, e.Info.Width, e.Info.Height);
        }

        /// <summary>
        /// This is a plain property here, while Microcharts exposes Chart as a bindable property.
        /// </summary>
        public Chart Chart
        {
            get { return _chart; }
            set
            {
                if (_chart != null)
                {
                    _chart.Invalidated -= OnChartInvalidated;
                }
                _chart = value;
                if (_chart != null)
                {
                    _chart.Invalidated += OnChartInvalidated;
                }
                InvalidateSurface();
            }
        }

        private void OnChartInvalidated(object sender, EventArgs e)
        {
            InvalidateSurface();
        }
    }
}
