/*
 * Breaks a horizontal or vertical uniform load into pieces at the grid coordinates it crosses. It
 * then moves each piece onto a nearby grid line, and finally onto a position picked from a set of
 * concrete areas. SplitAndMoveUniformLoadToConcreteArea runs the three stages in a fixed order,
 * each taking the previous list and returning a list of newly built UniformLoadModel objects that
 * keep the original Force. Whether a load is vertical or horizontal is decided by exact equality
 * of its end coordinates, and a load that is neither makes the stages throw. Every method is
 * static, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyveVik.Tool.UniformLoad.Library.Models;

namespace CyveVik.Tool.UniformLoad.Library.Services
{
    public static class UniformLoadServices
    {
        /// <summary>
        /// The order matters: splitting needs the whole load's extent, snapping moves each piece
        /// across its own direction, and the area stage then reads each snapped piece's span to
        /// choose an area. An empty coordinates or concreteAreas list makes the LINQ Min or First
        /// calls inside throw InvalidOperationException.
        /// </summary>
        public static List<UniformLoadModel> SplitAndMoveUniformLoadToConcreteArea(UniformLoadModel uniformLoad, List<Coordinate> coordinates, List<ConcreteArea> concreteAreas)
        {
            var uniformLoads = SplitUniformLoadsAtCoodinates(uniformLoad, coordinates);
            uniformLoads = MoveUniformloadsToClosestCoordinate(uniformLoads, coordinates);
            uniformLoads = MoveUniformloadsToConcreteArea(uniformLoads, concreteAreas);
            return uniformLoads;
        }
        /// <summary>
        /// Splits along the load's own axis: a vertical load is cut at the distinct Y values of the
        /// coordinates, a horizontal one at the X values. A load whose two ends are equal counts as
        /// vertical, because the X test comes first.
        /// </summary>
        internal static List<UniformLoadModel> SplitUniformLoadsAtCoodinates(UniformLoadModel uniformLoad, List<Coordinate> coordinates)
        {
            if(uniformLoad.CoordinateStart.X == uniformLoad.CoordinateEnd.X)
            {
                return SplitUniformLoadsAtYValues(uniformLoad, coordinates.Select(item=>item.Y).Distinct());
            }
            else if(uniformLoad.CoordinateStart.Y == uniformLoad.CoordinateEnd.Y)
            {
                return SplitUniformLoadsAtXValues(uniformLoad, coordinates.Select(item=>item.X).Distinct());
            }
            else
            {
                throw new Exception("Uniform load must be either vertical or horizontal.");
            }
        }
        /// <summary>
        /// Moves each piece sideways, across its direction, onto the nearest grid value: a vertical
        /// piece gets a new X and a horizontal one a new Y, while its extent along the load stays
        /// the same.
        /// </summary>
        internal static List<UniformLoadModel> MoveUniformloadsToClosestCoordinate(List<UniformLoadModel> uniformLoads, List<Coordinate> coordinates)
        {
            var output = new List<UniformLoadModel>();
            foreach (var item in uniformLoads)
            {
                if (item.CoordinateStart.X == item.CoordinateEnd.X)
                {
                    output.Add(MoveUniformloadToClosestCoordinateXDirection(item, coordinates));
                }
                else if (item.CoordinateStart.Y == item.CoordinateEnd.Y)
                {
                    output.Add(MoveUniformloadToClosestCoordinateYDirection(item, coordinates));
                }
                else
                {
                    throw new Exception("Uniform load must be either vertical or horizontal.");
                }
            }
            return output;
        }
        /// <summary>
        /// Branches on inequality rather than equality, so, unlike the earlier stages, a piece
        /// whose two ends coincide falls to the else and throws. A piece whose X values differ has
        /// its Y moved; one whose Y values differ has its X moved.
        /// </summary>
        internal static List<UniformLoadModel> MoveUniformloadsToConcreteArea(List<UniformLoadModel> uniformLoads, List<ConcreteArea> concreteAreas)
        {
            var output = new List<UniformLoadModel>();
            foreach (var item in uniformLoads)
            {
                if (item.CoordinateStart.X != item.CoordinateEnd.X)
                {
                    output.Add(MoveUniformloadToConcreteAreaYDirection(item, concreteAreas));
                }
                else if (item.CoordinateStart.Y != item.CoordinateEnd.Y)
                {
                    output.Add(MoveUniformloadToConcreteAreaXDirection(item, concreteAreas));
                }
                else
                {
                    throw new Exception("Uniform load must be either vertical or horizontal.");
                }
            }
            return output;
        }

        /// <summary>
        /// For a horizontal load, picks one concrete area based on where the load lies along X,
        /// then replaces the load's Y with what GetClosestY returns for that area; the X endpoints
        /// and Force are kept.
        /// </summary>
        private static UniformLoadModel MoveUniformloadToConcreteAreaYDirection(UniformLoadModel uniformLoad, List<ConcreteArea> concreteAreas)
        {
            var xStart = uniformLoad.CoordinateStart.X;
            var xEnd = uniformLoad.CoordinateEnd.X;

            var yStart = uniformLoad.CoordinateStart.Y;
            var yEnd = uniformLoad.CoordinateEnd.Y;
            double y;
            // Throws when the two Y values differ, so only a load with a single Y is moved.
            if (yStart == yEnd)
            {
                y = yStart;
            }
            else
            {
                throw new Exception();
            }
            // If the load starts left of every area, only the areas sharing the smallest MinX are
            // candidates. This test runs before the right-side one, so a load overhanging both
            // sides is handled here.
            if (xStart < concreteAreas.Min(item => item.GetMinX()))
            {
                var xMin = concreteAreas.Min(item => item.GetMinX());
                // Comparing after rounding to 5 decimals lets edges such as 2.000000001 and 2.0
                // count as the same MinX, so several areas along one edge can all be candidates.
                var matchingConcreteAreas = concreteAreas.Where(item => Math.Round(item.GetMinX(), 5) == Math.Round(xMin,5));
                // The candidate with the smallest GetYDistance(y) wins; OrderBy is stable, so on a
                // tie the area listed first in concreteAreas is used.
                var closestConcreteArea = matchingConcreteAreas.OrderBy(item => item.GetYDistance(y)).First();
                y = closestConcreteArea.GetClosestY(y);
                var newCoordinateStart = new Coordinate(uniformLoad.CoordinateStart.X, y);
                var newCoordinateEnd = new Coordinate(uniformLoad.CoordinateEnd.X, y);
                return new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
            }
            else if (xEnd > concreteAreas.Max(item => item.GetMaxX()))
            {
                // Mirror case for a load ending right of every area: the candidates are the areas
                // sharing the largest MaxX.
                var xMax = concreteAreas.Max(item => item.GetMaxX());
                var matchingConcreteAreas = concreteAreas.Where(item => Math.Round(item.GetMaxX(), 5) == Math.Round(xMax, 5));
                var closestConcreteArea = matchingConcreteAreas.OrderBy(item => item.GetYDistance(y)).First();
                y = closestConcreteArea.GetClosestY(y);
                var newCoordinateStart = new Coordinate(uniformLoad.CoordinateStart.X, y);
                var newCoordinateEnd = new Coordinate(uniformLoad.CoordinateEnd.X, y);
                return new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
            }
            else
            {
                // Otherwise only areas whose X range covers the whole load, compared at 5
                // decimals, qualify; if none does, First throws InvalidOperationException.
                // Example: a load at x 2..4 matches an area spanning 0..5 but not one spanning
                // 3..6.
                var matchingConcreteAreas = concreteAreas.Where(item => Math.Round(item.GetMinX(),5) <= Math.Round(xStart,5) && Math.Round(item.GetMaxX(),5) >= Math.Round(xEnd,5));
                var closestConcreteArea = matchingConcreteAreas.OrderBy(item => item.GetYDistance(y)).First();
                y = closestConcreteArea.GetClosestY(y);
                var newCoordinateStart = new Coordinate(uniformLoad.CoordinateStart.X, y);
                var newCoordinateEnd = new Coordinate(uniformLoad.CoordinateEnd.X, y);
                return new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
            }
        }
        /// <summary>
        /// For a vertical load, picks one concrete area based on where the load lies along Y, then
        /// replaces the load's X with what GetClosestX returns; the Y endpoints and Force are kept.
        /// </summary>
        private static UniformLoadModel MoveUniformloadToConcreteAreaXDirection(UniformLoadModel uniformLoad, List<ConcreteArea> concreteAreas)
        {
            var xStart = uniformLoad.CoordinateStart.X;
            var xEnd = uniformLoad.CoordinateEnd.X;

            var yStart = uniformLoad.CoordinateStart.Y;
            var yEnd = uniformLoad.CoordinateEnd.Y;
            double x;
            // Throws when the two X values differ, so only a load with a single X is moved.
            if(xStart == xEnd)
            {
                x = xStart;
            }
            else
            {
                throw new Exception();
            }
            // A load starting below every area uses the areas sharing the smallest MinY (rounded
            // to 5 decimals). This test runs first, so a load overhanging both ends is handled
            // here.
            if(yStart < concreteAreas.Min(item => item.GetMinY()))
            {
                var yMin = concreteAreas.Min(item => item.GetMinY());
                var matchingConcreteAreas = concreteAreas.Where(item => Math.Round(item.GetMinY(), 5) == Math.Round(yMin,5));
                var closestConcreteArea = matchingConcreteAreas.OrderBy(item => item.GetXDistance(x)).First();
                x = closestConcreteArea.GetClosestX(x);
                var newCoordinateStart = new Coordinate(x, uniformLoad.CoordinateStart.Y);
                var newCoordinateEnd = new Coordinate(x, uniformLoad.CoordinateEnd.Y);
                return new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
            }
            else if(yEnd > concreteAreas.Max(item => item.GetMaxY()))
            {
                // Mirror case for a load ending above every area, using the areas sharing the
                // largest MaxY.
                var yMax = concreteAreas.Max(item => item.GetMaxY());
                var matchingConcreteAreas = concreteAreas.Where(item => Math.Round(item.GetMaxY(), 5) == Math.Round(yMax,5));
                var closestConcreteArea = matchingConcreteAreas.OrderBy(item => item.GetXDistance(x)).First();
                x = closestConcreteArea.GetClosestX(x);
                var newCoordinateStart = new Coordinate(x, uniformLoad.CoordinateStart.Y);
                var newCoordinateEnd = new Coordinate(x, uniformLoad.CoordinateEnd.Y);
                return new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
            }
            else
            {
                // Only areas whose Y range covers the whole load qualify; the one nearest by
                // GetXDistance is used, and if no area qualifies, First throws.
                var matchingConcreteAreas = concreteAreas.Where(item => Math.Round(item.GetMinY(), 5) <= Math.Round(yStart,5) && Math.Round(item.GetMaxY(), 5) >= Math.Round(yEnd,5));
                var closestConcreteArea = matchingConcreteAreas.OrderBy(item => item.GetXDistance(x)).First();
                x = closestConcreteArea.GetClosestX(x);
                var newCoordinateStart = new Coordinate(x, uniformLoad.CoordinateStart.Y);
                var newCoordinateEnd = new Coordinate(x, uniformLoad.CoordinateEnd.Y);
                return new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
            }
        }

        /// <summary>
        /// Cuts a vertical load at sorted distinct Y values. Each consecutive pair of values forms
        /// a band, and the part of the load inside that band becomes a piece. Any part below the
        /// lowest value or above the highest value becomes a piece of its own. Example: a load from
        /// 1 to 7 with values {0,3,5} gives 1..3 and 3..5 from the loop, then 5..7 from the upper
        /// tail check.
        /// </summary>
        private static List<UniformLoadModel> SplitUniformLoadsAtYValues(UniformLoadModel uniformLoad, IEnumerable<double> YValues)
        {
            var output = new List<UniformLoadModel>();
            var distinctValues = YValues.Distinct().OrderBy(item => item).ToList();
            for (int i = 1; i < distinctValues.Count(); i++)
            {
                // The comparisons are strict, so a load that only touches a band at its edge gets
                // no piece for that band. Start is tested against upper bounds and End against
                // lower bounds, so pieces come out only when Start.Y is below End.Y.
                if (uniformLoad.CoordinateStart.Y < distinctValues[i] && uniformLoad.CoordinateEnd.Y > distinctValues[i-1])
                {
                    var newStartY = Math.Max(uniformLoad.CoordinateStart.Y, distinctValues[i-1]);
                    var newEndY = Math.Min(uniformLoad.CoordinateEnd.Y, distinctValues[i]);
                    var newCoordinateStart = new Coordinate(uniformLoad.CoordinateStart.X, newStartY);
                    var newCoordinateEnd = new Coordinate(uniformLoad.CoordinateEnd.X, newEndY);
                    var newUniformLoad = new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
                    output.Add(newUniformLoad);
                }
            }
            // Min on an empty list throws InvalidOperationException, so at least one coordinate is
            // required. With a single value the loop runs zero times, and only these two tail
            // checks can produce pieces.
            if (uniformLoad.CoordinateStart.Y < distinctValues.Min())
            {
                var newCoordinateStart = new Coordinate(uniformLoad.CoordinateStart.X, uniformLoad.CoordinateStart.Y);
                var newCoordinateEnd = new Coordinate(uniformLoad.CoordinateEnd.X, Math.Min(uniformLoad.CoordinateEnd.Y, distinctValues.Min()));
                var newUniformLoad = new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
                output.Add(newUniformLoad);
            }
            // The part above the highest value starts at the larger of the load's start and that
            // value, so a load lying wholly above the grid is kept whole.
            if (uniformLoad.CoordinateEnd.Y > distinctValues.Max())
            {
                var newCoordinateStart = new Coordinate(uniformLoad.CoordinateStart.X, Math.Max(uniformLoad.CoordinateStart.Y, distinctValues.Max()));
                var newCoordinateEnd = new Coordinate(uniformLoad.CoordinateEnd.X, uniformLoad.CoordinateEnd.Y);
                var newUniformLoad = new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
                output.Add(newUniformLoad);
            }
            return output;
        }
        /// <summary>
        /// Same procedure as the Y split, applied along X for a horizontal load; pieces keep the
        /// load's Y values.
        /// </summary>
        private static List<UniformLoadModel> SplitUniformLoadsAtXValues(UniformLoadModel uniformLoad, IEnumerable<double> XValues)
        {
            var output = new List<UniformLoadModel>();
            var distinctValues = XValues.Distinct().OrderBy(item => item).ToList();
            for (int i = 1; i < distinctValues.Count(); i++)
            {
                if (uniformLoad.CoordinateStart.X < distinctValues[i] && uniformLoad.CoordinateEnd.X > distinctValues[i - 1])
                {
                    var newStartX = Math.Max(uniformLoad.CoordinateStart.X, distinctValues[i - 1]);
                    var newEndX = Math.Min(uniformLoad.CoordinateEnd.X, distinctValues[i]);
                    var newCoordinateStart = new Coordinate(newStartX, uniformLoad.CoordinateStart.Y);
                    var newCoordinateEnd = new Coordinate(newEndX, uniformLoad.CoordinateEnd.Y);
                    var newUniformLoad = new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
                    output.Add(newUniformLoad);
                }
            }
            // Covers the part left of the smallest X; Min throws if no coordinates were given.
            if (uniformLoad.CoordinateStart.X < distinctValues.Min())
            {
                var newCoordinateStart = new Coordinate(uniformLoad.CoordinateStart.X, uniformLoad.CoordinateStart.Y);
                var newCoordinateEnd = new Coordinate(Math.Min(uniformLoad.CoordinateEnd.X, distinctValues.Min()), uniformLoad.CoordinateEnd.Y);
                var newUniformLoad = new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
                output.Add(newUniformLoad);
            }
            // Covers the part right of the largest X, starting at the larger of the load's start
            // and that value.
            if (uniformLoad.CoordinateEnd.X > distinctValues.Max())
            {
                var newCoordinateStart = new Coordinate(Math.Max(uniformLoad.CoordinateStart.X, distinctValues.Max()), uniformLoad.CoordinateStart.Y);
                var newCoordinateEnd = new Coordinate(uniformLoad.CoordinateEnd.X, uniformLoad.CoordinateEnd.Y);
                var newUniformLoad = new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
                output.Add(newUniformLoad);
            }
            return output;
        }
        /// <summary>
        /// Snaps a horizontal load to the distinct coordinate Y nearest its start Y and gives both
        /// ends that Y. Example: a start Y of 2.4 with values {0,2,5} moves to 2. On a tie, the
        /// value met first in coordinates wins, since OrderBy is stable. An empty list makes First
        /// throw.
        /// </summary>
        private static UniformLoadModel MoveUniformloadToClosestCoordinateYDirection(UniformLoadModel uniformLoad, IEnumerable<Coordinate> coordinates)
        {
            var yValueList = coordinates.Select(item => item.Y).Distinct();
            var yValue = yValueList.OrderBy(item2 => Math.Abs(item2 - uniformLoad.CoordinateStart.Y)).First();
            var newCoordinateStart = new Coordinate(uniformLoad.CoordinateStart.X, yValue);
            var newCoordinateEnd = new Coordinate(uniformLoad.CoordinateEnd.X, yValue);
            return new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
        }
        /// <summary>
        /// Mirror of the Y snap for a vertical load: both ends get the coordinate X nearest the
        /// start X, and the Y values are unchanged.
        /// </summary>
        private static UniformLoadModel MoveUniformloadToClosestCoordinateXDirection(UniformLoadModel uniformLoad, IEnumerable<Coordinate> coordinates)
        {
            var xValueList = coordinates.Select(item => item.X).Distinct();
            var xValue = xValueList.OrderBy(item2 => Math.Abs(item2 - uniformLoad.CoordinateStart.X)).First();
            var newCoordinateStart = new Coordinate(xValue, uniformLoad.CoordinateStart.Y);
            var newCoordinateEnd = new Coordinate(xValue, uniformLoad.CoordinateEnd.Y);
            return new UniformLoadModel(newCoordinateStart, newCoordinateEnd, uniformLoad.Force);
        }
    }
}
