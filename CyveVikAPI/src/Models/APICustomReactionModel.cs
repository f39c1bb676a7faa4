/*
 * COM-visible, serializable data holder that pairs a load combination name with a single force
 * value F.
 */
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("1C7D0D26-CF75-4BC1-AB62-ED9D7500B79D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APICustomReactionModel")]
    [System.Serializable]
    public class APICustomReactionModel: COMVisibleInterfaces.IAPICustomReactionModel
    {
        public string LoadCombinationName { get; set; }

        public double F { get; set; }
    }
}
