using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("18A921D9-8C5F-456F-AB16-75B40E8E7A3B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIOpeningModel")]
    [System.Serializable]
    public class APIOpeningModel : IAPIShearField
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
        /// <summary>
        /// When set, the grid stringers inside the opening are made inactive on save.
        /// </summary>
        public bool RemoveInternalStringers { get; set; }
    }
}
