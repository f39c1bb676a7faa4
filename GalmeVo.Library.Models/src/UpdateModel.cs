/*
 * Carries what an update dialog uses: program identity, the web page, installer and update-check
 * URLs, a download path, and the result of a check as a flag, newest version and detail text.
 */
using System.Windows.Forms;
using System.Drawing;
using LicenseSystem;

namespace GalmeVo.Library.Models
{
    public class UpdateModel
    {
        public Image ProgramLogo { get; set; } = null;

        public string ProgramVersion { get; set; } = "";
        public string ProgramName { get; set; } = "";
        public string WebPage { get; set; } = "";
        public string InstallerURL { get; set; } = "";
        public string DownloadInstallerPath { get; set; } = "";
        public string CheckForUpdatesURL { get; set; } = "";

        public bool UpdatesAvailable { get; set; } = false;
        public string NewestVersion { get; set; } = "";
        public string DetailMessage { get; set; } = "";
        /// <summary>
        /// Built again on each read from WebPage; an empty WebPage leaves the text ending after
        /// "at".
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                string result = "An error has occurred. Please try again later, if this does not solve the problem then contact us at " + WebPage;

                return result;
            }
        }
    }
}
