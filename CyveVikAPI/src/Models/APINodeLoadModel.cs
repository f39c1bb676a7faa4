/*
 * One point load, with the grid position of the node it acts on and its force components Fx and
 * Fy.
 */
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("3A5DBDAC-9795-4BE0-8F9B-5C0AF3E68E49")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APINodeLoadModel")]
    [System.Serializable]
    public class APINodeLoadModel : COMVisibleInterfaces.IAPINodeLoadModel
    {
        public double XCoordinate { get; set; }
        public double YCoordinate { get; set; }
        public double Fx { get; set; }
        public double Fy { get; set; }
    }
}
