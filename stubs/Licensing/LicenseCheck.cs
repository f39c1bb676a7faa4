// Stand-in for the older licence client LicenseSystem.LicenseCheck, which cannot be had here.
// Its licence server always refuses: it holds a model with no valid licence and reaches no server.
using LicenseSystem.Models;

namespace LicenseSystem
{
    public class LicenseCheck
    {
        public LicenseCheckModel LicenseModel { get; set; }

        public LicenseCheck(LicenseCheckModel licenseModel)
        {
            LicenseModel = licenseModel;
            LicenseModel.LicenseValid = false;
            LicenseModel.DemoValid = false;
        }

        /// <summary>
        /// Releases this machine's licence on the server; the server refuses, so nothing is released.
        /// </summary>
        public bool UninstallProgram()
        {
            LicenseModel.LicenseValid = false;
            return false;
        }
    }
}
