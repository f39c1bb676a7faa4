/*
 * Dual COM interface pairing a load combination name with a value F for one custom reaction.
 */
using System;
using System.Runtime.InteropServices;

namespace CyveVikAPI.COMVisibleInterfaces
{
    [Guid("00F3467A-DCC8-4647-B6CF-5081AD057900")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPICustomReactionModel
    {
        string LoadCombinationName { get; set; }
        double F { get; set; }
    }
}
