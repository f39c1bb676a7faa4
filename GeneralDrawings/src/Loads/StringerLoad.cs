/*
 * Draws a stringer load as a red arrow centred on (x, y) plus a red label. DrawStringerArrow
 * always points up, so a negative intensity adds 180° to rotation. LoadLabels also receives the
 * turned angle: 0 becomes 180 and 90 becomes 270, and these fall into the same label branches.
 * Zero intensity returns two empty series.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings.Loads
{
    public class StringerLoad
    {
        public Series[] Plot(double Intensity, double x, double y, string Labeltext, double[] textSizeOnChart, double rotation = 0)
        {
            double ArrowHeight = Functions.supportHeight;

            Series[] result = new Series[2];
            result[0] = new Series();
            result[1] = new Series();
            result[0].ChartType = SeriesChartType.Line;
            result[0].BorderWidth = 2;
            Functions converter = new Functions();
            if (Intensity != 0)
            {
                double[,] points = converter.DrawStringerArrow(ArrowHeight, x, y, Intensity);

                if (Intensity < 0.0)
                {
                    rotation = rotation + 180;
                }

                converter.ConvertPointsToSeries(result[0], points, x, y, -rotation);
                result[0].Color = Color.Red;

                AnnotationClass labelOnChart = new AnnotationClass();
                result[1] = labelOnChart.LoadLabels(x, y, rotation, Labeltext, textSizeOnChart, true);
            }

            return result;
        }
    }
}
