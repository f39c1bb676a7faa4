/*
 * Shared label settings: black 12-point Arial text, and a point series whose markers are
 * transparent so only their labels show.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using LinearProgramming;
using CyveVik.Drawing.Models;

namespace CyveVik.Drawing.LabelGenerator
{
    public static class StandardLabel
    {
        public static void Font(DataPointCustomProperties DataLabel)
        {
            DataLabel.LabelForeColor = Color.Black;
            DataLabel.Font = new Font("Arial", 12F);
        }
        public static Series SeriesType()
        {
            Series MarkerDataLabel = new Series();
            MarkerDataLabel.ChartType = SeriesChartType.Point;
            MarkerDataLabel.Color = Color.Transparent;
            // Turns off smart label placement so the chart does not move labels to avoid overlaps.
            MarkerDataLabel.SmartLabelStyle.Enabled = false;
            return MarkerDataLabel;
        }
    }
}
