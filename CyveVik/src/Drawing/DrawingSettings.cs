using System.Drawing;

namespace CyveVik.Drawing
{
    /// <summary>
    /// Colours of the stringer force diagrams; they match the force labels (tension red,
    /// compression blue).
    /// </summary>
    public static class DrawingSettings
    {
        public static Color TensionColor { get; } = Color.Red;
        public static Color CompressionColor { get; } = Color.Blue;
    }
}
