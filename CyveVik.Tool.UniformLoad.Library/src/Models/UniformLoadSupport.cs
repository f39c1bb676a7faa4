/*
 * Pairs a piece of uniform load with the two support positions of the span that carries it, and
 * computes the support reactions by the lever rule. The load is replaced by its resultant, length
 * times force, acting at the piece's midpoint. Each reaction is that resultant times its distance
 * from the opposite support, divided by the span. The axis the load runs along decides where each
 * point load sits and which force component it fills.
 */
using System;
using System.Linq;

namespace CyveVik.Tool.UniformLoad.Library.Models
{
    internal class UniformLoadSupport
    {
        public UniformLoadSupport(UniformLoadModel uniformLoad, double supportCoordinateStart, double supportCoordinateEnd)
        {
            UniformLoad = uniformLoad;
            SupportCoordinateStart = supportCoordinateStart;
            SupportCoordinateEnd = supportCoordinateEnd;
        }

        public UniformLoadModel UniformLoad { get; }
        public double SupportCoordinateStart { get; }
        public double SupportCoordinateEnd { get; }

        internal PointLoad GetPointReactionStart()
        {
            var resultantForce = ResultantForce();
            var distance = SupportCoordinateEnd - SupportCoordinateStart;
            var distanceFromOtherEnd = SupportCoordinateEnd - ResultantForcePosition();

            // Example: span 0..2 carrying the piece 1..2 with force 3 gives a resultant of 3 at
            // 1.5, so the start reaction is 3 * 0.5 / 2 = 0.75. For an overhang the resultant lies
            // outside the span, which makes one reaction negative.
            var pointReaction = resultantForce * distanceFromOtherEnd / distance;
            var xValues = this.UniformLoad.GetXValues();
            var yValues = this.UniformLoad.GetYValues();
            // A load along Y gives a point at (x, support) with the reaction in ForceFx; a load
            // along X puts it at (support, y) in ForceFy.
            if (xValues.Count == 1 && yValues.Count == 2)
            {
                var coordinate = new Coordinate(xValues.First(), SupportCoordinateStart);
                return new PointLoad(coordinate, pointReaction, 0);
            }
            else if (yValues.Count == 1 && xValues.Count == 2)
            {
                var coordinate = new Coordinate(SupportCoordinateStart, yValues.First());
                return new PointLoad(coordinate, 0, pointReaction);
            }
            else throw new Exception();
        }

        internal PointLoad GetPointReactionEnd()
        {
            var resultantForce = ResultantForce();
            var distance = SupportCoordinateEnd - SupportCoordinateStart;
            var distanceFromOtherEnd = ResultantForcePosition() - SupportCoordinateStart;

            // Measures from the start support, so in the same example the end reaction is 3 * 1.5
            // / 2 = 2.25, and the two reactions add up to the resultant.
            var pointReaction = resultantForce * distanceFromOtherEnd / distance;
            var xValues = this.UniformLoad.GetXValues();
            var yValues = this.UniformLoad.GetYValues();
            if (xValues.Count == 1 && yValues.Count == 2)
            {
                var coordinate = new Coordinate(xValues.First(), SupportCoordinateEnd);
                return new PointLoad(coordinate, pointReaction, 0);
            }
            else if (yValues.Count == 1 && xValues.Count == 2)
            {
                var coordinate = new Coordinate(SupportCoordinateEnd, yValues.First());
                return new PointLoad(coordinate, 0, pointReaction);
            }
            else throw new Exception();
        }

        private double ResultantForce()
        {
            var xValues = this.UniformLoad.GetXValues();
            var yValues = this.UniformLoad.GetYValues();
            double result = 0;
            if (xValues.Count == 1 && yValues.Count == 2)
            {
                // Multiplies the piece's length along its running axis by the force per unit
                // length; returns 0 when neither axis qualifies.
                result = yValues.Max() - yValues.Min();
            }
            else if (yValues.Count == 1 && xValues.Count == 2)
            {
                result = xValues.Max() - xValues.Min();
            }
            return result * this.UniformLoad.Force;
        }

        private double ResultantForcePosition()
        {
            var xValues = this.UniformLoad.GetXValues();
            var yValues = this.UniformLoad.GetYValues();
            if (xValues.Count == 1 && yValues.Count == 2)
            {
                // Returns the midpoint of the piece, where the resultant of a uniform load acts.
                return (yValues.Max() + yValues.Min()) / 2;
            }
            else if (yValues.Count == 1 && xValues.Count == 2)
            {
                return (xValues.Max() + xValues.Min()) / 2;
            }
            else throw new Exception();
        }
    }
}
