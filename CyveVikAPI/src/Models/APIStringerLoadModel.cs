using System;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("AD03C79E-6453-49ED-87C9-CCE7F0E74DEA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIStringerLoadModel")]
    [System.Serializable]
    public class APIStringerLoadModel : IAPIStringer
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
        /// <summary>
        /// Total force on the segment; the program spreads it over the grid stringers by length.
        /// </summary>
        public double F { get; set; }
        public double Length { get { return Math.Abs(X2 - X1) + Math.Abs(Y2 - Y1); } }
    }
}
