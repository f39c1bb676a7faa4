/*
 * Geometry helpers for the drawing symbols. The arrow builders return unrotated outline points as
 * an n×2 array of (x, y) rows. ConvertPointsToSeries then rotates each row about a node with
 * convertToXY and appends it to a line series. The static supportHeight is the one length scale
 * that every symbol builder reads, so changing it resizes arrows, supports and hatching together.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings
{
    public class Functions
    {
        /// <summary>
        /// Public and mutable; builders read it at call time, so set it before drawing.
        /// </summary>
        public static double supportHeight = 1.0;

        /// <summary>
        /// Rotates (x1, y1) counterclockwise by rotation degrees about (x, y). Example: rotating
        /// (1, 0) about (0, 0) by 90 gives (0, 1).
        /// </summary>
        public double[] convertToXY(double x, double y, double x1, double y1, double rotation)
        {
            double[] Coord1 = new double[2];

            double x2 = x1 - x;
            double y2 = y1 - y;

            Coord1[0] = x2 * Math.Cos(rotation * Math.PI / 180) - y2 * Math.Sin(rotation * Math.PI / 180);
            Coord1[1] = y2 * Math.Cos(rotation * Math.PI / 180) + x2 * Math.Sin(rotation * Math.PI / 180);

            Coord1[0] = Coord1[0] + x;
            Coord1[1] = Coord1[1] + y;

            return Coord1;
        }
        /// <summary>
        /// Makes the series a half-transparent black line (alpha 125), so callers that want another
        /// colour must set it after this call. Rows are added in array order and drawn as one
        /// polyline.
        /// </summary>
        public void ConvertPointsToSeries(Series series1, double[,] Points, double xNode, double yNode, double rotation)
        {
            series1.ChartType = SeriesChartType.Line;
            series1.Color = System.Drawing.Color.FromArgb(125, System.Drawing.Color.Black);

            double[] point1 = new double[2];

            for (int i = 0; i < Points.GetLength(0); i++)
            {
                point1 = convertToXY(xNode, yNode, Points[i, 0], Points[i, 1], rotation);
                series1.Points.AddXY(point1[0], point1[1]);
            }
        }
        /// <summary>
        /// Builds a five-point arrow on a vertical line: |Intensity| scales the shaft and its sign
        /// picks the direction. The head is 0.2·ArrowHeight tall and 2·0.11547·ArrowHeight wide,
        /// and since 0.11547 = 0.2·tan 30° it is an equilateral triangle. With Intensity exactly
        /// zero neither branch runs and all points stay at (0, 0).
        /// </summary>
        public double[,] DrawArrow(double ArrowHeight, double xInsert, double yInsert, double Intensity)
        {
            double[,] Arrow = new double[5, 2];
            double ArrowHeadHeight = 0.2 * ArrowHeight;

            //Vertically down
            if (Intensity < 0)
            {
                // Raising yInsert by the head height puts the tip at the original yInsert, so a
                // downward arrow ends at the insertion point. The path runs top of shaft → tip →
                // right barb → left barb → tip.
                yInsert = yInsert + ArrowHeadHeight;

                Arrow[0, 0] = xInsert;
                Arrow[0, 1] = yInsert + ArrowHeight * Math.Abs(Intensity);
                Arrow[1, 0] = xInsert;
                Arrow[1, 1] = yInsert - 0.2 * ArrowHeight;
                Arrow[2, 0] = xInsert + 0.11547 * ArrowHeight;
                Arrow[2, 1] = yInsert;
                Arrow[3, 0] = xInsert - 0.11547 * ArrowHeight;
                Arrow[3, 1] = yInsert;
                Arrow[4, 0] = xInsert;
                Arrow[4, 1] = yInsert - 0.2 * ArrowHeight;
            }

            //Vertically up
            else if (Intensity > 0)
            {
                // An upward arrow starts at yInsert, with its tip at yInsert +
                // ArrowHeight·|Intensity| + head height.
                Arrow[0, 0] = xInsert;
                Arrow[0, 1] = yInsert;
                Arrow[1, 0] = xInsert;
                Arrow[1, 1] = yInsert + ArrowHeight * Math.Abs(Intensity) + ArrowHeadHeight;
                Arrow[2, 0] = xInsert + 0.11547 * ArrowHeight;
                Arrow[2, 1] = yInsert + ArrowHeight * Math.Abs(Intensity);
                Arrow[3, 0] = xInsert - 0.11547 * ArrowHeight;
                Arrow[3, 1] = yInsert + ArrowHeight * Math.Abs(Intensity);
                Arrow[4, 0] = xInsert;
                Arrow[4, 1] = yInsert + ArrowHeight * Math.Abs(Intensity) + ArrowHeadHeight;
            }

            return Arrow;
        }
        /// <summary>
        /// Builds an eight-point upward arrow centred on (xInsert, yInsert), of total length
        /// ArrowHeight·|Intensity| + 0.2·ArrowHeight. Example with ArrowHeight 1 and Intensity 2:
        /// tail at y − 1.1, head base at y + 0.9, tip at y + 1.1. The sign of Intensity is ignored,
        /// and callers turn the arrow through rotation.
        /// </summary>
        public double[,] DrawStringerArrow(double ArrowHeight, double xInsert, double yInsert, double Intensity)
        {
            double adjust = 0.2 * ArrowHeight;

            double[,] Arrow = new double[8, 2];

            Arrow[0, 0] = xInsert;
            Arrow[0, 1] = yInsert - 0.5 * (ArrowHeight * Math.Abs(Intensity) + adjust);
            Arrow[1, 0] = xInsert;
            Arrow[1, 1] = yInsert;
            Arrow[2, 0] = xInsert;
            Arrow[2, 1] = Arrow[0, 1] + ArrowHeight * Math.Abs(Intensity);
            Arrow[3, 0] = xInsert + 0.11547 * ArrowHeight;
            Arrow[3, 1] = Arrow[2, 1];
            Arrow[4, 0] = xInsert;
            Arrow[4, 1] = Arrow[2, 1] + adjust;
            Arrow[5, 0] = xInsert - 0.11547 * ArrowHeight;
            Arrow[5, 1] = Arrow[2, 1];
            Arrow[6, 0] = xInsert;
            Arrow[6, 1] = Arrow[2, 1];
            Arrow[7, 0] = xInsert;
            Arrow[7, 1] = Arrow[2, 1] + adjust;

            return Arrow;
        }
    }

}
