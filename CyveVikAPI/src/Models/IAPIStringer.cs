using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    /// <summary>
    /// A segment on one grid line, stored with X1 &lt;= X2 and Y1 &lt;= Y2.
    /// </summary>
    [Guid("F39F4EF9-EC0D-4487-A322-6BD14FE4DC4B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAPIStringer
    {
        double X1 { get; set; }
        double X2 { get; set; }
        double Y1 { get; set; }
        double Y2 { get; set; }
    }
}
