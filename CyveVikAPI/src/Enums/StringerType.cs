/*
 * Classifies a stringer as active, inactive or compression-only.
 */
namespace CyveVikAPI.Enums
{
    public enum StringerType
    {
        Active,
        Inactive,
        CompressionOnly
    }
}
