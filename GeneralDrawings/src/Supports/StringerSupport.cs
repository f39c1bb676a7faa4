/*
 * Draws a stringer support as one thick, half-transparent grey step-line series covering the
 * middle 80 % of the segment from (X1, Y1) to (X2, Y2). Its placement comes from
 * Helpers.StringerSupportMiddle, and since at most one of width and height is non-zero, the two
 * points run parallel to the segment. Example: (0,0)–(10,0) gives (1.01, 0) and (9.01, 0).
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings.Supports
{
    public class StringerSupport
    {
        public Series Plot(double X1, double Y1, double X2, double Y2)
        {
            double supportHeight = Functions.supportHeight;

            Functions converter = new Functions();


            Series StringerSupportLine = new Series();
            Color Colour = Color.FromArgb(50, 50, 50);
            StringerSupportLine.ChartType = SeriesChartType.StepLine;
            StringerSupportLine.Color = Color.FromArgb(125, Colour);
            StringerSupportLine.BorderWidth = 10;

            double[] xyWidthHeightRotation = Helpers.StringerSupportMiddle(X1, Y1, X2, Y2);
            double x = xyWidthHeightRotation[0];
            double y = xyWidthHeightRotation[1];
            double width = xyWidthHeightRotation[2];
            double height = xyWidthHeightRotation[3];

            StringerSupportLine.Points.AddXY(x - width / 2, y - height / 2);
            StringerSupportLine.Points.AddXY(x + width / 2, y + height / 2);

            return StringerSupportLine;
        }
    }
}
