/*
 * Dual COM interface for a load applied at the node located by XCoordinate and YCoordinate,
 * carrying the values Fx and Fy.
 */
using System;
using System.Runtime.InteropServices;

namespace CyveVikAPI.COMVisibleInterfaces
{
    [Guid("DEE78020-3D71-4508-B083-8C47B7CA03F4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPINodeLoadModel
    {
        double XCoordinate { get; set; }
        double YCoordinate { get; set; }
        double Fx { get; set; }
        double Fy { get; set; }
    }
}
