/*
 * Uses a grid with x at 0, 2 and 4 and y at 0 and 3, six nodes in all. It checks that uniform
 * loads are split and moved onto concrete areas and then turned into point loads at grid x values.
 * The point loads must keep the total force. A diagonal load throws, and an overhang is carried as
 * a cantilever.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyveVik.Tool.UniformLoad.Library.Models;
using CyveVik.Tool.UniformLoad.Library.Services;
using Xunit;

namespace CyveVik.Tests.Build
{
    public class UniformLoadTests
    {
        static readonly List<double> xs = new List<double> { 0, 2, 4 };
        static readonly List<double> ys = new List<double> { 0, 3 };
        static List<Coordinate> Grid() => xs.SelectMany(x => ys.Select(y => new Coordinate(x, y))).ToList();

        [Fact]
        public void UniformLoadBecomesPointLoadsOnSupportsThatAddUpToTheLoad()
        {
            // At 10 per unit length over 3 m, the load totals -30. The two pieces move to y 3, the
            // area's top edge, and their point loads sum to -30 in Fy and 0 in Fx.
            var load = new UniformLoadModel(new Coordinate(0.5, 2.8), new Coordinate(3.5, 2.8), -10);
            var pieces = UniformLoadServices.SplitAndMoveUniformLoadToConcreteArea(load, Grid(),
                new List<ConcreteArea> { new ConcreteArea(0, 4, 0, 3) });

            Assert.Equal(2, pieces.Count);
            Assert.All(pieces, p => Assert.Equal(3, p.CoordinateStart.Y));
            var points = pieces.SelectMany(p => p.ConvertToPointLoads(xs, ys)).ToList();
            Assert.All(points, p => Assert.Contains(p.Coordinate.X, xs));
            Assert.Equal(-30, points.Sum(p => p.ForceFy), 9);
            Assert.Equal(0, points.Sum(p => p.ForceFx), 9);
        }

        [Fact]
        public void VerticalLoadGivesHorizontalForcesAndADiagonalOneIsRefused()
        {
            // A vertical line of 5 per unit length over 3 m gives Fx totals of 15.
            var vertical = new UniformLoadModel(new Coordinate(4, 0), new Coordinate(4, 3), 5);
            var points = vertical.ConvertToPointLoads(xs, ys);
            Assert.Equal(15, points.Sum(p => p.ForceFx), 9);

            var diagonal = new UniformLoadModel(new Coordinate(0, 0), new Coordinate(2, 3), 5);
            Assert.Throws<Exception>(() => diagonal.ConvertToPointLoads(xs, ys));
            Assert.Throws<Exception>(() => UniformLoadServices.SplitAndMoveUniformLoadToConcreteArea(diagonal, Grid(),
                new List<ConcreteArea> { new ConcreteArea(0, 4, 0, 3) }));
        }

        [Fact]
        public void OverhangBeyondTheFirstSupportIsCarriedAsACantilever()
        {
            // The overhang's resultant is -10 at x -0.5. Taking moments about x 0 gives 10 · 0.5 /
            // 2 = 2.5 upward at x 2 and -12.5 at x 0, so the total is still -10.
            var load = new UniformLoadModel(new Coordinate(-1, 3), new Coordinate(0, 3), -10);
            var points = load.ConvertToPointLoads(xs, ys);
            Assert.Equal(-10, points.Sum(p => p.ForceFy), 9);
            Assert.Equal(2.5, points.Where(p => p.Coordinate.X == 2).Sum(p => p.ForceFy), 9);
            Assert.Equal(-12.5, points.Where(p => p.Coordinate.X == 0).Sum(p => p.ForceFy), 9);

            // A load wholly beyond the grid keeps its own length.
            var beyond = new UniformLoadModel(new Coordinate(-2, 3), new Coordinate(-1, 3), -10);
            // After splitting and conversion the pieces still sum to the load's full -10.
            var pieces = UniformLoadServices.SplitAndMoveUniformLoadToConcreteArea(beyond, Grid(),
                new List<ConcreteArea> { new ConcreteArea(0, 4, 0, 3) });
            Assert.Equal(-10, pieces.SelectMany(p => p.ConvertToPointLoads(xs, ys)).Sum(p => p.ForceFy), 9);
        }
    }
}
