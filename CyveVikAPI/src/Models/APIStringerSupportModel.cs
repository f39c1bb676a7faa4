/*
 * A support along a stringer segment, with a Fixed flag and a list of custom reactions. The
 * reactions can also be read as a copied array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("3C9CF028-EB1D-4695-AA5B-2C98C19478A4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIStringerSupportModel")]
    [System.Serializable]
    public class APIStringerSupportModel : COMVisibleInterfaces.IAPIStringerSupportModel, IAPIStringer
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
        public bool Fixed { get; set; }
        /// <summary>
        /// Each reaction is the total over the segment; the program spreads it by length.
        /// </summary>
        public List<APICustomReactionModel> CustomReactions { get; set; } = new List<APICustomReactionModel>();

        public APICustomReactionModel[] CustomReactionsArr { get { return CustomReactions.ToArray(); } }
        /// <summary>
        /// Sum of the x span and the y span. A stringer lies on one grid line, so one span is zero:
        /// (0, 1) to (2, 1) gives 2 + 0 = 2.
        /// </summary>
        public double Length { get { return Math.Abs(X2 - X1) + Math.Abs(Y2 - Y1); } }
    }
}
