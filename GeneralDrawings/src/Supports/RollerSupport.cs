/*
 * Draws a roller support as four line series: the triangle, two wheels and the hatched ground
 * line. Each part is built unrotated with the triangle apex on the node, then rotated about the
 * node by the same rotation. The wheels are centred 0.3h either side of the node and touch the
 * triangle base at yNode − h. Their bottoms lie at yNode − 1.4h, where the hatch line is drawn.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings.Supports
{
    public class RollerSupport
    {
        public Series[] Plot(double xNode, double yNode, double rotation = 0)
        {
            Functions converter = new Functions();
            double supportHeight = Functions.supportHeight;


            int numberOfSupportParts = 4;
            double[,] points;
            double[,] wheel1;
            double[,] wheel2;
            double[,] bottomLines;

            Series[] totalSupport = new Series[numberOfSupportParts];
            for (int i = 0; i < totalSupport.Length; i++)
                totalSupport[i] = new Series();

            //The triangle
            points = Helpers.TrianglePoints(xNode, yNode);
            converter.ConvertPointsToSeries(totalSupport[0], points, xNode, yNode, rotation);

            //Wheel1
            wheel1 = WheelPoints(xNode - 0.3 * Functions.supportHeight, yNode - Functions.supportHeight);
            converter.ConvertPointsToSeries(totalSupport[1], wheel1, xNode, yNode, rotation);

            //Wheel2
            wheel2 = WheelPoints(xNode + 0.3 * Functions.supportHeight, yNode - Functions.supportHeight);
            converter.ConvertPointsToSeries(totalSupport[2], wheel2, xNode, yNode, rotation);

            //bottomLines
            bottomLines = Helpers.RestrainLines(xNode, yNode - 1.4 * Functions.supportHeight);
            converter.ConvertPointsToSeries(totalSupport[3], bottomLines, xNode, yNode, rotation);

            return totalSupport;
        }
        /// <summary>
        /// Builds an 11-point closed circle of radius 0.2h whose top lies at (xInsert, yInsert),
        /// because the centre is moved down one radius. Since i runs from 0 to 10 inclusive, the
        /// last point repeats the first; the points run clockwise from the top.
        /// </summary>
        private double[,] WheelPoints(double xInsert, double yInsert)
        {
            double radius = 0.2 * Functions.supportHeight;

            double x = xInsert;
            double y = yInsert - radius;
            double numberOfPoints = 10;

            double[,] points = new double[System.Convert.ToInt16(numberOfPoints + 1), 2];

            for (int i = 0; i <= numberOfPoints; i++)
            {
                points[i, 0] = x + (System.Math.Sin((2 * System.Math.PI) / numberOfPoints * i) * radius);
                points[i, 1] = y + (System.Math.Cos((2 * System.Math.PI) / numberOfPoints * i) * radius);
            }
            return points;
        }
    }
}
