/*
 * Draws a point load as a red arrow series plus a red label series, scaled by
 * Functions.supportHeight. The arrow from DrawArrow is built 0.18·supportHeight above the node and
 * rotated about the node by −rotation; the label comes from AnnotationClass.LoadLabels. With zero
 * intensity both returned series stay empty.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings.Loads
{
    public class PointLoad
    {
        public Series[] Plot(double Intensity, double xNode, double yNode, string Labeltext, double[] textSizeOnChart, double rotation = 0)
        {
            double ArrowHeight = Functions.supportHeight;

            Series[] result = new Series[2];
            result[0] = new Series();
            result[0].ChartType = SeriesChartType.Line;
            result[0].BorderWidth = 2;
            result[1] = new Series();
            Functions converter = new Functions();
            if (Intensity != 0)
            {
                double[,] points = converter.DrawArrow(ArrowHeight, xNode, yNode + 0.18 * ArrowHeight, Intensity);
                converter.ConvertPointsToSeries(result[0], points, xNode, yNode, -rotation);
                // Set after ConvertPointsToSeries, which would otherwise leave its translucent
                // black.
                result[0].Color = Color.Red;
                AnnotationClass labelOnChart = new AnnotationClass();
                result[1] = labelOnChart.LoadLabels(xNode, yNode, rotation, Labeltext, textSizeOnChart, false);
            }

            return result;
        }
    }
}
