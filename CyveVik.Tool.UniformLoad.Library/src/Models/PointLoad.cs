/*
 * A force with X and Y components at a fixed coordinate; the components can still be set after
 * construction.
 */
namespace CyveVik.Tool.UniformLoad.Library.Models
{
    public class PointLoad
    {
        public PointLoad(Coordinate coordinate, double forceFx, double forceFy)
        {
            Coordinate = coordinate;
            ForceFx = forceFx;
            ForceFy = forceFy;
        }

        public Coordinate Coordinate { get; }

        public double ForceFx { get; set; }

        public double ForceFy { get; set; }
    }
}
