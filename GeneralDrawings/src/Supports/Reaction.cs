/*
 * Draws support reactions in blue. A node reaction becomes a DrawArrow arrow with a ReactionLabels
 * label. A stringer reaction becomes a centred DrawStringerArrow arrow at the support's nudged
 * midpoint, with a StringerReactionLabel label. Each method returns an arrow series and a label
 * series, both left empty when Intensity is zero.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings.Supports
{
    public class Reaction
    {
        public Series[] PlotSupportReactions(double Intensity, double xNode, double yNode, string Labeltext, double[] textSizeOnChart, double rotation = 0)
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
                // Negating the intensity and turning the arrow a further 180° puts it on the other
                // side of the node. With Intensity 5 and rotation 0, the downward arrow built
                // above the node becomes an upward arrow below it, with its tip at yNode − 0.18h.
                double[,] points = converter.DrawArrow(ArrowHeight, xNode, yNode + 0.18 * ArrowHeight, -Intensity);
                double NormalArrowRotationAngle = 180;
                // The rotation is subtracted from the normal arrow angle; rotation 270 gives
                // -90.
                converter.ConvertPointsToSeries(result[0], points, xNode, yNode, -rotation + NormalArrowRotationAngle);
                result[0].Color = Color.Blue;
                AnnotationClass labelOnChart = new AnnotationClass();
                result[1] = labelOnChart.ReactionLabels(xNode, yNode, rotation, Labeltext, textSizeOnChart);
            }

            return result;
        }
        public Series[] PlotStringerReactions(double X1, double Y1, double X2, double Y2, double Intensity, string Labeltext, double[] textSizeOnChart)
        {
            double ArrowHeight = Functions.supportHeight;
            Functions converter = new Functions();

            Series[] result = new Series[2];
            result[0] = new Series();
            result[1] = new Series();

            // The rotation is 90 when the X ends differ and 0 otherwise, matching the branches of
            // StringerReactionLabel.
            double[] xyWidthHeightRotation = Helpers.StringerSupportMiddle(X1, Y1, X2, Y2);
            double x = xyWidthHeightRotation[0];
            double y = xyWidthHeightRotation[1];
            double rotation = xyWidthHeightRotation[4];

            if (Intensity != 0)
            {
                double[,] points = converter.DrawStringerArrow(ArrowHeight, x, y, Intensity);

                double Angle = 0;
                // DrawStringerArrow always points up, so a negative reaction is turned a further
                // 180°.
                if (Intensity < 0.0)
                {
                    Angle = 180;
                }

                // ConvertPointsToSeries sets the line chart type, which this method does not set
                // itself.
                converter.ConvertPointsToSeries(result[0], points, x, y, -rotation + Angle);
                result[0].Color = Color.Blue;
                result[0].BorderWidth = 2;
                AnnotationClass labelOnChart = new AnnotationClass();
                result[1] = labelOnChart.StringerReactionLabel(x, y, rotation, Labeltext, textSizeOnChart);
            }

            return result;
        }
    }
}
