/*
 * Holds an axis-aligned rectangle by its minimum and maximum corners and answers queries about its
 * bounds and about its nearer edge to a given X or Y value. The constructor normalises the
 * corners, and every helper reads only those two stored values.
 */
using System;

namespace CyveVik.Tool.UniformLoad.Library.Models
{
    public class ConcreteArea
    {
        public ConcreteArea(double x1, double x2, double y1, double y2)
        {
            // Taking Min and Max per axis lets callers pass the corners in any order; for example
            // (5, 1, 0, 3) is stored as (1, 0) and (5, 3).
            Coordinate1 = new Coordinate(Math.Min(x1, x2), Math.Min(y1, y2));
            Coordinate2 = new Coordinate(Math.Max(x1, x2), Math.Max(y1, y2));
        }

        public Coordinate Coordinate1 { get; }
        public Coordinate Coordinate2 { get; }

        internal double GetMinX()
        {
            return Math.Min(Coordinate1.X, Coordinate2.X);
        }

        internal double GetMaxX()
        {
            return Math.Max(Coordinate1.X, Coordinate2.X);
        }

        internal double GetMinY()
        {
            return Math.Min(Coordinate1.Y, Coordinate2.Y);
        }

        internal double GetMaxY()
        {
            return Math.Max(Coordinate1.Y, Coordinate2.Y);
        }

        /// <summary>
        /// Returns the distance to whichever horizontal edge is nearer, whether or not yValue lies
        /// inside the rectangle.
        /// </summary>
        internal double GetYDistance(double yValue)
        {
            var distance = Math.Min(
                Math.Abs(Coordinate1.Y - yValue),
                Math.Abs(Coordinate2.Y - yValue));
            return distance;
        }

        internal double GetClosestY(double yValue)
        {
            // Both distances are rounded to five decimals before comparing, so near ties go to
            // Coordinate1, the lower edge; with edges 0 and 4 and yValue 2, this returns 0.
            if (Math.Round(Math.Abs(Coordinate1.Y - yValue), 5) <=
                Math.Round(Math.Abs(Coordinate2.Y - yValue), 5))
            {
                return Coordinate1.Y;
            }
            else
            {
                return Coordinate2.Y;
            }
        }

        internal double GetXDistance(double xValue)
        {
            var distance = Math.Min(
                Math.Abs(Coordinate1.X - xValue),
                Math.Abs(Coordinate2.X - xValue));
            return distance;
        }

        internal double GetClosestX(double xValue)
        {
            if (Math.Round(Math.Abs(Coordinate1.X - xValue), 5) <=
                Math.Round(Math.Abs(Coordinate2.X - xValue), 5))
            {
                return Coordinate1.X;
            }
            else
            {
                return Coordinate2.X;
            }
        }
    }
}
