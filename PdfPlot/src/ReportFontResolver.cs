using PdfSharpCore.Fonts;

namespace PdfPlot
{
    /// <summary>
    /// Finds the report's fonts among the machine's fonts. A family the machine lacks (the report
    /// asks for Calibri) is printed in DejaVu Sans, or else in the first font found.
    /// </summary>
    class ReportFontResolver : PdfSharpCore.Utils.FontResolver
    {
        public override FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            NullIfFontNotFound = true;
            FontResolverInfo info = base.ResolveTypeface(familyName, isBold, isItalic) ?? base.ResolveTypeface("DejaVu Sans", isBold, isItalic);
            NullIfFontNotFound = false;
            return info ?? base.ResolveTypeface(familyName, isBold, isItalic);
        }
    }
}
