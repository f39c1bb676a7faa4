/*
 * A stringer segment between (X1, Y1) and (X2, Y2) with its StringerType. Lists of these make up
 * the stringer reinforcement groups.
 */
using CyveVikAPI.Enums;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("61B7158F-B43E-4E17-AB92-A7AF79D39322")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIStringerModel")]
    [System.Serializable]
    public class APIStringerModel : IAPIStringer
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
        public StringerType StringerType { get; set; }
    }
}
