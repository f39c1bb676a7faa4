/*
 * An immutable 2D point whose X and Y are set once in the constructor.
 */
namespace CyveVik.Tool.UniformLoad.Library.Models
{
    public class Coordinate
    {
        public Coordinate(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }
}
