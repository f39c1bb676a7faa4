/*
 * One node reaction from a calculation result. It holds the node position, its reaction
 * components, the kind of result and the name of the load combination it belongs to.
 */
using CyveVikAPI.Enums;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("62236C6C-47BD-4DC8-8AB5-5D59F1348F5A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APINodeReactionModel")]
    [System.Serializable]
    public class APINodeReactionModel : COMVisibleInterfaces.IAPINodeReactionModel
    {
        public string LoadCombinationName { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double FxReaction { get; set; }
        public double FyReaction { get; set; }
        public CalculationResultType CalculationResultType { get; set; }
        /// <summary>
        /// Gives the enum member's name; a value that matches no named member comes out as its
        /// number in text.
        /// </summary>
        public string CalculationResultTypeString { get { return CalculationResultType.ToString(); } }
    }
}
