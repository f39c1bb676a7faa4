using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    /// <summary>
    /// A rectangle of the grid, stored with X1 &lt;= X2 and Y1 &lt;= Y2.
    /// </summary>
    [Guid("2CA2447C-6C2E-4382-B141-6254285A0D80")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPIShearField
    {
        double X1 { get; set; }
        double X2 { get; set; }
        double Y1 { get; set; }
        double Y2 { get; set; }
    }
}
