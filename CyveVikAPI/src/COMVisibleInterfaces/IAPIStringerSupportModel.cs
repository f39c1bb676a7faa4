/*
 * Dual COM interface for a support laid along the stringer given by X1, X2, Y1 and Y2, with a
 * Fixed flag and custom reactions; SupportGenerator always leaves Fixed true.
 */
using CyveVikAPI.Models;
using System;
using System.Runtime.InteropServices;

namespace CyveVikAPI.COMVisibleInterfaces
{
    [Guid("84D524DD-99D6-4D6A-9149-84D4B895BF7E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPIStringerSupportModel
    {
        double X1 { get; set; }
        double X2 { get; set; }
        double Y1 { get; set; }
        double Y2 { get; set; }
        bool Fixed { get; set; }
        APICustomReactionModel[] CustomReactionsArr { get; }
    }
}
