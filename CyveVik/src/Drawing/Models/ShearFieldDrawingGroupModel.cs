namespace CyveVik.Drawing.Models
{
    /// <summary>
    /// Holds one block of adjacent shear fields merged into a single drawable range, from the
    /// start edge (x, bottom y1, top y2) to the end edge in model coordinates.
    /// </summary>
    public class ShearFieldDrawingGroupModel
    {
        public double StartX { get; set; }
        public double EndX { get; set; }
        public double StartY1 { get; set; }
        public double StartY2 { get; set; }
        public double EndY1 { get; set; }
        public double EndY2 { get; set; }
        public bool Inactive { get; set; }
    }
}
