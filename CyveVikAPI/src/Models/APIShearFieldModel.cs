/*
 * A shear field rectangle given by its corner coordinates, used as the members of the shear limit
 * groups and the shear reinforcement groups.
 */
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("FDFC714F-14F9-4698-8212-3CFADE2AF1BA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIShearFieldModel")]
    [System.Serializable]
    public class APIShearFieldModel : IAPIShearField
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
    }
}
