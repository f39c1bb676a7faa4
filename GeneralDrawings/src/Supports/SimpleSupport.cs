/*
 * Draws a support as two line series: a triangle with its apex on the node, and a hatched line
 * along its base at yNode − supportHeight. Both are rotated about the node by rotation. Unlike
 * RollerSupport, the hatch meets the triangle directly, with no wheels in between.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings.Supports
{
    public class SimpleSupport
    {
        public Series[] Plot(double xNode, double yNode, double rotation = 0)
        {
            double supportHeight = Functions.supportHeight;

            Functions converter = new Functions();

            AnnotationClass annotation = new AnnotationClass();

            int numberOfSupportParts = 2;
            double[,] points;
            double[,] bottomLines;

            Series[] totalSupport = new Series[numberOfSupportParts];
            for (int i = 0; i < totalSupport.Length; i++)
                totalSupport[i] = new Series();

            //The triangle
            points = Helpers.TrianglePoints(xNode, yNode);
            converter.ConvertPointsToSeries(totalSupport[0], points, xNode, yNode, rotation);

            //Restrains lines
            bottomLines = Helpers.RestrainLines(xNode, yNode - 1.0 * Functions.supportHeight);
            converter.ConvertPointsToSeries(totalSupport[1], bottomLines, xNode, yNode, rotation);

            return totalSupport;
        }
    }
}
