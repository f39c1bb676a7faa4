/*
 * Holds what an about box displays: logo, program name and version, license type and its text,
 * terms page, developer and license expiry, each a settable property with an empty or fixed
 * default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LicenseSystem;

namespace GalmeVo.Library.Models
{
    public class AboutBoxModel
    {
        public Image ProgramLogo { get; set; } = null;

        public string ProgramVersion { get; set; } = "";
        public string TermsWebPage { get; set; } = "";
        public string ProgramName { get; set; } = "";
        public string LicenseType { get; set; } = "";
        public string LicenseTypeText { get; set; } = "";
        public string DevelopedBy { get; set; } = "GalmeVo";
        /// <summary>
        /// Holds default(DateTime), which equals DateTime.MinValue, until a caller sets an expiry.
        /// </summary>
        private DateTime _ExpirationTime = default(DateTime);
        public DateTime ExpirationTime
        {
            get
            {
                return _ExpirationTime;
            }
            set
            {
                _ExpirationTime = value;
            }
        }
    }
}
