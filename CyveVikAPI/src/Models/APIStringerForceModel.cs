/*
 * Holds the normal forces of one stringer segment for one result type and load combination, and is
 * exposed to COM with a fixed GUID and ProgId.
 */
using CyveVikAPI.Enums;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("D938B143-10BA-4057-B51C-0678838BA1DD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIStringerForceModel")]
    [System.Serializable]
    public class APIStringerForceModel : IAPIStringer
    {
        /// <summary>
        /// As an IAPIStringer, it can be found by Helpers.findStringerModelAtSameLocation, which
        /// matches the segment's ends exactly in either order.
        /// </summary>
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
        /// <summary>
        /// Normal force at the first and at the second end of the stringer.
        /// </summary>
        public double StringerForce1 { get; set; }
        public double StringerForce2 { get; set; }
        public CalculationResultType CalculationResultType { get; set; }
        public string LoadCombinationName { get; set; }
    }
}
