/*
 * Dual COM interface for a numbered group of shear fields that share one reinforcement layout:
 * nLayers, values øX and øY, and SpacingX and SpacingY. Each of the four values has a read-only
 * Auto flag beside it.
 */
using CyveVikAPI.Models;
using System;
using System.Runtime.InteropServices;

namespace CyveVikAPI.COMVisibleInterfaces.Reinforcement
{
    [Guid("BF8F2F15-B3F5-47F9-93D1-7ECAD237976A")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPIShearReinforcementGroupModel
    {
        APIShearFieldModel[] ShearFieldsArr { get; }
        int GroupNo { get; set; }
        int nLayers { get; set; }
        double øX { get; set; }
        bool AutoØX { get; }
        double øY { get; set; }
        bool AutoØY { get; }
        bool AutoSpacingX { get; }
        double SpacingX { get; set; }
        bool AutoSpacingY { get; }
        double SpacingY { get; set; }
    }
}
