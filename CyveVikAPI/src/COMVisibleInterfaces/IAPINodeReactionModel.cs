/*
 * Dual COM interface for one node result: the load combination name, the node position X and Y,
 * the values FxReaction and FyReaction, and read-only result-type text.
 */
using System;
using System.Runtime.InteropServices;

namespace CyveVikAPI.COMVisibleInterfaces
{
    [Guid("F572AF4A-06C2-4D03-BE00-385857DE037D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPINodeReactionModel
    {
        string LoadCombinationName { get; set; }
        double X { get; set; }
        double Y { get; set; }
        double FxReaction { get; set; }
        double FyReaction { get; set; }
        string CalculationResultTypeString { get; }
    }
}
