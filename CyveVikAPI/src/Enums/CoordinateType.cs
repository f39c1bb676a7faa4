/*
 * Selects between the X and the Y coordinate direction.
 */
namespace CyveVikAPI.Enums
{
    public enum CoordinateType
    {
        X, Y
    }
}
