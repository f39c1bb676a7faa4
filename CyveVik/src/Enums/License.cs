namespace CyveVik.Enums
{
    /// <summary>
    /// The kinds of licence the licence server grants, named as the server names them. A Starter model
    /// gets fewer grid lines, and a Starter licence must pass the upgrade dialog to calculate or print.
    /// </summary>
    public enum License
    {
        Starter,
        Education,
        Pro
    }
}

namespace CyveVik
{
    /// <summary>
    /// What the program shows of a licence: its description, and the watermark on the drawings. Declared
    /// in the program's namespace so every form and drawing file finds it.
    /// </summary>
    public static class LicenseExtensions
    {
        public static string GetLicenseDescription(this Enums.License? license)
        {
            return license == null ? "No License" : license + " License";
        }

        /// <summary>
        /// Starter and Education drawings carry a watermark; a Pro drawing does not.
        /// </summary>
        public static bool ShowWatermark(this Enums.License? license)
        {
            return license == Enums.License.Starter || license == Enums.License.Education;
        }

        public static string WatermarkText(this Enums.License? license)
        {
            return license == Enums.License.Education ? "Education version" : "Starter version";
        }
    }
}
