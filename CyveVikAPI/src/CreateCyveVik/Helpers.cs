using CyveVikAPI.Models;
using System;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Lookups shared by the generators.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Finds the first item on the same segment, whichever end is given first. Coordinates are
        /// compared exactly. Returns null when there is none.
        /// </summary>
        public static T findStringerModelAtSameLocation<T>(double x1, double x2, double y1, double y2, List<T> stringers) where T : IAPIStringer
        {
            return stringers.Find(item => Math.Min(item.X1, item.X2) == Math.Min(x1, x2) && Math.Max(item.X1, item.X2) == Math.Max(x1, x2)
                && Math.Min(item.Y1, item.Y2) == Math.Min(y1, y2) && Math.Max(item.Y1, item.Y2) == Math.Max(y1, y2));
        }

        /// <summary>
        /// Stringers and stringer loads lie on one grid line: vertical or horizontal.
        /// </summary>
        internal static void checkStringerCoordinates(double x1, double x2, double y1, double y2)
        {
            if (x1 != x2 && y1 != y2)
            {
                throw new Exception("Stringers must be vertical or horizontal.");
            }
        }
    }
}
