/*
 * A node support at (X, Y), with a flag for each direction that is fixed and a separate list of
 * custom reactions for each direction. Each list can also be read as an array.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("1CD15B05-0F31-4F5E-834F-5D9E5540AEE5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APINodeSupportModel")]
    [System.Serializable]
    public class APINodeSupportModel : COMVisibleInterfaces.IAPINodeSupportModel
    {
        public double X { get; set; }
        public double Y { get; set; }
        public bool FxFixed { get; set; }
        public bool FyFixed { get; set; }
        public List<APICustomReactionModel> CustomFxReactions { get; set; } = new List<APICustomReactionModel>();
        public List<APICustomReactionModel> CustomFyReactions { get; set; } = new List<APICustomReactionModel>();

        /// <summary>
        /// Each read returns a new array copied from the list. Make changes through
        /// CustomFxReactions or CustomFyReactions, not through these arrays.
        /// </summary>
        public APICustomReactionModel[] CustomFxReactionsArr { get { return CustomFxReactions.ToArray(); } }
        public APICustomReactionModel[] CustomFyReactionsArr { get { return CustomFyReactions.ToArray(); } }
    }
}
