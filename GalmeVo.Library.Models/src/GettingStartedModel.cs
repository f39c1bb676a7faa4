/*
 * Gathers what a getting-started screen needs: program name and version, links for video, contact,
 * quote and help, an app data folder, a show-on-start flag, and a license check whose model is
 * passed through read-only.
 */
using System.Windows.Forms;
using System.Drawing;
using LicenseSystem;

namespace GalmeVo.Library.Models
{
    public class GettingStartedModel
    {
        public Image ProgramLogo { get; set; } = null;

        public LicenseCheck LicenseCheck { get; set; }
        /// <summary>
        /// Returns null instead of throwing when no LicenseCheck has been assigned.
        /// </summary>
        public LicenseSystem.Models.LicenseCheckModel LicenseModel
        {
            get
            {
                if (LicenseCheck != null)
                {
                    return LicenseCheck.LicenseModel;
                }
                else
                {
                    return null;
                }
            }
        }

        public string ProgramName { get; set; } = "";
        public string ProgramVersion { get; set; } = "";
        public string VideoLink { get; set; } = "";
        public string ContactLink { get; set; } = "";
        public string QuoteLink { get; set; } = "";
        public string HelpLink { get; set; } = "";

        public string AppDataFolder { get; set; } = "";
        public bool GetShowGettingStarted { get; set; } = true;
    }
}
