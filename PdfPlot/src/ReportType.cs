namespace PdfPlot
{
    /// <summary>
    /// The report presets of the export dialog. Short and Long set every section flag of
    /// SettingsCyveVik; Custom keeps the flags as they are.
    /// </summary>
    public enum ReportType
    {
        Short,
        Long,
        Custom
    }
}
