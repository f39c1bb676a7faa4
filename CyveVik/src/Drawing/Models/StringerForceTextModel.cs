/*
 * Plain data for one stringer force label: the stringer position, the force value, the text size
 * and its orientation.
 */
using System;
using LinearProgramming;

namespace CyveVik.Drawing.Models
{
    public class StringerForceTextModel
    {
        public double StringerX { get; set; }
        public double StringerY { get; set; }
        public double StringerForce { get; set; }
        public Double[] TextSize { get; set; }
        public Orientation Orientation { get; set; }
    }
}
