/*
 * Dual COM interface for a node support at X, Y with a fixity flag and a custom reaction array for
 * each direction; SupportGenerator keeps at most one reaction per combination in each array.
 */
using CyveVikAPI.Models;
using System;
using System.Runtime.InteropServices;

namespace CyveVikAPI.COMVisibleInterfaces
{
    [Guid("C65003B8-C911-4AC7-9B61-50FDC1AAE7F7")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPINodeSupportModel
    {
        double X { get; set; }
        double Y { get; set; }
        bool FxFixed { get; set; }
        bool FyFixed { get; set; }
        APICustomReactionModel[] CustomFxReactionsArr { get; }
        APICustomReactionModel[] CustomFyReactionsArr { get; }
    }
}
