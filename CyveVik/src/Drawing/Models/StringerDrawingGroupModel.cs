/*
 * Holds one straight run of stringers for drawing, given by its start and end coordinates.
 */
using CyveVik.Drawing.Models;

namespace CyveVik.Drawing.Models
{
    public class StringerDrawingGroupModel
    {
        private double _StartX { get; set; }
        public double StartX
        {
            get
            {
                // A stored 0 is reported as 0.0001; StartX_real returns the stored value
                // unchanged, and GroupStringers compares against that.
                if (_StartX == 0)
                {
                    return 0.0001;
                }
                else
                {
                    return _StartX;
                }
            }
            set
            {
                _StartX = value;
            }
        }
        public double StartX_real
        {
            get
            {
                return _StartX;
            }
        }
        public double StartY { get; set; }
        public double EndX { get; set; }
        public double EndY { get; set; }
    }
}
