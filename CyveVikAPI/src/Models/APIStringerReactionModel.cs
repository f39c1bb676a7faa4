/*
 * The reaction found along one stringer segment for one calculation result. It is tagged with the
 * kind of result and the load combination name, the same pair the node and shear field results
 * carry.
 */
using CyveVikAPI.Enums;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("B7D27F86-B6CB-4490-8FF8-4DC6117E0791")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIStringerReactionModel")]
    [System.Serializable]
    public class APIStringerReactionModel : IAPIStringer
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
        public double Reaction { get; set; }
        public CalculationResultType CalculationResultType { get; set; }
        public string LoadCombinationName { get; set; }
    }
}
