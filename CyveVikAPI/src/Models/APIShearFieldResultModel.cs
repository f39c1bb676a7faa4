/*
 * A calculated shear field result: the field's rectangle, the shear force found in it, the kind of
 * result and the name of the load combination it came from.
 */
using CyveVikAPI.Enums;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("3F251E30-BF84-4500-A261-5B4B085D762B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIShearFieldResultModel")]
    [System.Serializable]
    public class APIShearFieldResultModel : IAPIShearField
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
        public double ShearFieldForce { get; set; }
        public CalculationResultType CalculationResultType { get; set; }
        public string LoadCombinationName { get; set; }
    }
}
