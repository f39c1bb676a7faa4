/*
 * Dual COM interface for a numbered group of shear fields that share one limit, which is exposed
 * read-only as text.
 */
using CyveVikAPI.Models;
using System;
using System.Runtime.InteropServices;

namespace CyveVikAPI.COMVisibleInterfaces
{
    [Guid("3C97FE93-7AED-4D71-9B07-9013B4934C7C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPIShearFieldLimitGroupModel
    {
        APIShearFieldModel[] ShearFieldsArr { get; }
        int GroupNo { get; set; }
        string ShearLimitString { get; }
    }
}
