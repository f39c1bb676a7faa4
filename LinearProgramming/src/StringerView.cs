/*
 * Declares the stringer orientation (horizontal or vertical) and the three stringer states:
 * active, inactive and compression-only.
 */
namespace LinearProgramming
{
    public enum Orientation
    {
        Hoizontal,
        Vertical
    }

    public enum StringerType
    {
        Active,
        Inactive,
        CompressionOnly
    }
}
