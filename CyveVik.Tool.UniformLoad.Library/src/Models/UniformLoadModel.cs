/*
 * Represents a uniform line load between two points, with a force per unit length, and splits it
 * into point loads at given support positions. ConvertToPointLoads picks the axis the load runs
 * along from the distinct end coordinates. The matching private method then cuts the load at the
 * sorted support positions, wraps each piece with the span it rests on in a UniformLoadSupport,
 * and asks that span for its two end reactions. Pieces outside the outermost supports are assigned
 * to the first or last span. Each piece yields two point loads, and loads at a shared support are
 * not combined.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyveVik.Tool.UniformLoad.Library.Models
{
    public class UniformLoadModel
    {
        public UniformLoadModel(Coordinate coordinateStart, Coordinate coordinateEnd, double force)
        {
            CoordinateStart = coordinateStart;
            CoordinateEnd = coordinateEnd;
            Force = force;
        }

        public Coordinate CoordinateStart { get; }
        public Coordinate CoordinateEnd { get; }
        public double Force { get; }

        /// <summary>
        /// Returns the sorted, distinct X values of the two ends: one value means both ends share
        /// X, so the load runs parallel to the Y axis. Equality here is exact double comparison.
        /// </summary>
        internal List<double> GetXValues()
        {
            var output = new List<double>();
            output.Add(CoordinateStart.X);
            output.Add(CoordinateEnd.X);
            output.Sort();
            output = output.Distinct().ToList();
            return output;
        }

        internal List<double> GetYValues()
        {
            var output = new List<double>();
            output.Add(CoordinateStart.Y);
            output.Add(CoordinateEnd.Y);
            output.Sort();
            output = output.Distinct().ToList();
            return output;
        }

        public List<PointLoad> ConvertToPointLoads(List<double> xValues, List<double> yValues)
        {
            var x = GetXValues();
            var y = GetYValues();
            // A load along Y (one X, two Y values) goes to the Fx path and uses yValues as its
            // supports; a load along X uses xValues. Ends equal in both axes, or a diagonal load,
            // throw.
            if (x.Count == 1 && y.Count == 2)
            {
                return ConvertToPointLoadsFx(x.First(), yValues);
            }
            else if (y.Count == 1 && x.Count == 2)
            {
                return ConvertToPointLoadsFy(xValues, y.First());
            }
            else throw new Exception("Uniform load must be in either x or y direction");
        }

        private List<PointLoad> ConvertToPointLoadsFy(List<double> xValues, double YValue)
        {
            var output = new List<PointLoad>();

            // Sorting and deduplicating the supports makes each pair of adjacent entries a span of
            // nonzero length.
            var workList = new List<double>();
            workList.AddRange(xValues);
            workList.Sort();
            workList = workList.Distinct().ToList();

            var uniformLoads = new List<UniformLoadSupport>();
            for (var i = 1; i < workList.Count; i++)
            {
                // Keeps only spans that overlap the load and clips the load to each span; the test
                // reads CoordinateStart as the lower end. Example: supports 0, 2 and 5 with a load
                // from 1 to 4 and force 3 give the piece 1..2 on span 0..2 and the piece 2..4 on
                // span 2..5.
                if (CoordinateStart.X < workList[i] && CoordinateEnd.X > workList[i - 1])
                {
                    var newCoordinateFrom =
                        Math.Max(CoordinateStart.X, workList[i - 1]);
                    var newCoordinateTo =
                        Math.Min(CoordinateEnd.X, workList[i]);
                    var uniformLoad = new UniformLoadModel(
                        new Coordinate(newCoordinateFrom, YValue),
                        new Coordinate(newCoordinateTo, YValue),
                        Force);
                    uniformLoads.Add(
                        new UniformLoadSupport(
                            uniformLoad,
                            workList[i - 1],
                            workList[i]));
                }
            }
            // A part before the first support is a cantilever carried by the first span, so its
            // reaction at the far support comes out negative: supports 0 and 4 with a load from -2
            // to 0 and force 1 give 2.5 at 0 and -0.5 at 4. Indexing workList[1] here needs at
            // least two supports.
            if (CoordinateStart.X < workList[0])
            {
                var newCoordinateFrom =
                    CoordinateStart.X;
                var newCoordinateTo =
                    Math.Min(CoordinateEnd.X, workList[0]);
                var uniformLoad = new UniformLoadModel(
                        new Coordinate(newCoordinateFrom, YValue),
                        new Coordinate(newCoordinateTo, YValue),
                        Force);
                uniformLoads.Add(
                    new UniformLoadSupport(
                        uniformLoad,
                        workList[0],
                        workList[1]));
            }
            // A part beyond the last support is carried in the same way by the last span, from
            // workList[Count - 2] to the last entry.
            if (CoordinateEnd.X > workList.Last())
            {
                var newCoordinateFrom =
                    Math.Max(CoordinateStart.X, workList.Last());
                var newCoordinateTo =
                    CoordinateEnd.X;
                var uniformLoad = new UniformLoadModel(
                        new Coordinate(newCoordinateFrom, YValue),
                        new Coordinate(newCoordinateTo, YValue),
                        Force);
                uniformLoads.Add(
                    new UniformLoadSupport(
                        uniformLoad,
                        workList[workList.Count - 2],
                        workList.Last()));
            }

            // Adds two point loads per piece, start then end, in the order the pieces were added:
            // spans first, then the leading and trailing overhangs.
            foreach (var uniformLoad in uniformLoads)
            {
                output.Add(uniformLoad.GetPointReactionStart());
                output.Add(uniformLoad.GetPointReactionEnd());
            }

            return output;
        }

        /// <summary>
        /// Mirrors ConvertToPointLoadsFy with Y as the running axis and xValue held fixed; the
        /// resulting point loads carry their force in ForceFx.
        /// </summary>
        private List<PointLoad> ConvertToPointLoadsFx(double xValue, List<double> yValues)
        {
            var output = new List<PointLoad>();

            var workList = new List<double>();
            workList.AddRange(yValues);
            workList.Sort();
            workList = workList.Distinct().ToList();

            var uniformLoads = new List<UniformLoadSupport>();
            for (var i = 1; i < workList.Count; i++)
            {
                if (CoordinateStart.Y < workList[i] && CoordinateEnd.Y > workList[i - 1])
                {
                    var newCoordinateFrom =
                        Math.Max(workList[i - 1], CoordinateStart.Y);
                    var newCoordinateTo =
                        Math.Min(workList[i], CoordinateEnd.Y);
                    var uniformLoad = new UniformLoadModel(
                        new Coordinate(xValue, newCoordinateFrom),
                        new Coordinate(xValue, newCoordinateTo),
                        Force);
                    uniformLoads.Add(
                        new UniformLoadSupport(
                            uniformLoad,
                            workList[i - 1],
                            workList[i]));
                }
            }
            if (CoordinateStart.Y < workList[0])
            {
                var newCoordinateFrom =
                    CoordinateStart.Y;
                var newCoordinateTo =
                    Math.Min(CoordinateEnd.Y, workList[0]);
                var uniformLoad = new UniformLoadModel(
                        new Coordinate(xValue, newCoordinateFrom),
                        new Coordinate(xValue, newCoordinateTo),
                        Force);
                uniformLoads.Add(
                    new UniformLoadSupport(
                        uniformLoad,
                        workList[0],
                        workList[1]));
            }
            if (CoordinateEnd.Y > workList.Last())
            {
                var newCoordinateFrom =
                    Math.Max(CoordinateStart.Y, workList.Last());
                var newCoordinateTo =
                    CoordinateEnd.Y;
                var uniformLoad = new UniformLoadModel(
                        new Coordinate(xValue, newCoordinateFrom),
                        new Coordinate(xValue, newCoordinateTo),
                        Force);
                uniformLoads.Add(
                    new UniformLoadSupport(
                        uniformLoad,
                        workList[workList.Count - 2],
                        workList.Last()));
            }

            foreach (var uniformLoad in uniformLoads)
            {
                output.Add(uniformLoad.GetPointReactionStart());
                output.Add(uniformLoad.GetPointReactionEnd());
            }

            return output;
        }
    }
}
