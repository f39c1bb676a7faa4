/*
 * Point builders shared by the support symbols, all sized by Functions.supportHeight and given in
 * unrotated coordinates for callers to rotate about the node. StringerSupportMiddle instead
 * returns the placement of a stringer support as a five-element array.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings.Supports
{
    public static class Helpers
    {
        public static double[,] RestrainLines(double xInsert, double yInsert)
        {
            int numberOfLines = 10;

            double[,] lines = new double[System.Convert.ToInt16(numberOfLines - 1) * 4 + 1, 2];

            for (int i = 0; i < numberOfLines - 1; i++)
            {
                lines[i * 4, 0] = xInsert - Functions.supportHeight + (2.0 * Functions.supportHeight) / (numberOfLines - 1) * i;
                lines[i * 4, 1] = yInsert;

                lines[i * 4 + 1, 0] = xInsert - Functions.supportHeight + (2.0 * Functions.supportHeight) / (numberOfLines - 1) * i - 0.2 * Functions.supportHeight;
                lines[i * 4 + 1, 1] = yInsert - 0.2 * Functions.supportHeight;

                lines[i * 4 + 2, 0] = xInsert - Functions.supportHeight + (2.0 * Functions.supportHeight) / (numberOfLines - 1) * i;
                lines[i * 4 + 2, 1] = yInsert;

                lines[i * 4 + 3, 0] = xInsert - Functions.supportHeight + (2.0 * Functions.supportHeight) / (numberOfLines - 1) * (i + 1);
                lines[i * 4 + 3, 1] = yInsert;

            }

            // The last row adds the tick at the right end (x + h − 0.2h); its index 36 and factor
            // 9 hold only while numberOfLines is 10.
            lines[9 * 4 + 0, 0] = xInsert - Functions.supportHeight + (2.0 * Functions.supportHeight) / (numberOfLines - 1) * 9 -
                0.2 * Functions.supportHeight;
            lines[9 * 4 + 0, 1] = yInsert - 0.2 * Functions.supportHeight;


            return lines;
        }

        /// <summary>
        /// Builds a closed triangle with its apex on the node and its base one supportHeight below.
        /// The half-base is 0.57735·h (tan 30°·h), which makes the triangle equilateral.
        /// </summary>
        public static double[,] TrianglePoints(double xNode, double yNode)
        {
            double[,] points = new double[4, 2];

            //point on the node
            points[0, 0] = xNode;
            points[0, 1] = yNode;

            // point on down left
            points[1, 0] = xNode - 0.57735 * Functions.supportHeight;
            points[1, 1] = yNode - Functions.supportHeight;

            // point on down right
            points[2, 0] = xNode + 0.57735 * Functions.supportHeight;
            points[2, 1] = yNode - Functions.supportHeight;

            // point on node
            points[3, 0] = xNode;
            points[3, 1] = yNode;

            return points;
        }
        /// <summary>
        /// Returns [x, y, width, height, rotation] for a stringer support. If the X ends differ,
        /// width is 0.8·|ΔX| and rotation is 90; otherwise, if the Y ends differ, height is
        /// 0.8·|ΔY| and rotation is 0. Identical ends give zero size and rotation 0. The midpoint's
        /// x is nudged by 0.1 % of the longer extent, so (0,0)–(10,0) gives [5.01, 0, 8, 0, 90].
        /// </summary>
        public static double[] StringerSupportMiddle(double X1, double Y1, double X2, double Y2)
        {
            double[] xyWidthHeightRotation = new double[5];

            double portionOfLineWidth = 0.8;

            double x = 0;
            double y = 0;

            double width = 0;
            double height = 0;

            double rotation = 0;

            if (X1 != X2)
            {
                width = (Math.Max(X2, X1) - Math.Min(X2, X1)) * portionOfLineWidth;
                rotation = 90.0;
            }
            else if (Y1 != Y2)
            {
                height = (Math.Max(Y2, Y1) - Math.Min(Y2, Y1)) * portionOfLineWidth;
                rotation = 0;
            }

            x = x + (X1 + X2) / 2;
            y = y + (Y1 + Y2) / 2;

            double smallXIncrement = Math.Max(Math.Abs(X2 - X1), Math.Abs(Y2 - Y1)) * 0.001;

            x = x + smallXIncrement;

            xyWidthHeightRotation[0] = x;
            xyWidthHeightRotation[1] = y;
            xyWidthHeightRotation[2] = width;
            xyWidthHeightRotation[3] = height;
            xyWidthHeightRotation[4] = rotation;

            return xyWidthHeightRotation;
        }
    }
}
