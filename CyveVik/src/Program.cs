/*
 * Starts the desktop application. Only when no debugger is attached does it first set up exception
 * handling. It then creates the app-data folders, starts the update service with any failure
 * ignored, signs in, prepares usage tracking for the signed-in user and runs the main form with
 * the command-line arguments. A license-change handler rebuilds tracking whenever the signed-in
 * user's id differs from the id the tracking service already holds.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyveVik.Models;
using CyveVik.Services;
using Variables = CyveVik.Library.Variables;

namespace CyveVik
{
    static class Program
    {
        /// <summary>
        /// Shared by Main, the license-change handler and PrepareTracking.
        /// </summary>
        private static LicenseService _licenseService;

        /// <summary>
        /// Main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                ExceptionService.Instantiate();
            }

            _licenseService = LicenseService.GetInstance();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            string ProgramName = Variables.ProgramName;
            string Version = Variables.CyveVikVersion;

            // CreateDirectory does nothing when the folder already exists.
            System.IO.Directory.CreateDirectory(Variables.AppDataFolder);
            System.IO.Directory.CreateDirectory(Variables.SerialNumberFileFolder);

            try
            {
                UpdateService.GetInstance().Start();                
            }
            catch
            {
            }

            // Blocks until sign-in completes, so GetUser has a result before tracking is prepared.
            _licenseService.SignIn().GetAwaiter().GetResult();

            // Not awaited: it runs up to its first pending await, and the form can start while
            // profiles are still being sent.
            PrepareTracking();

            _licenseService.LicenseChangedEvent += async (sender, e) =>
            {
                var user = _licenseService.GetUser();
                // Comparing ids skips a rebuild when the license change keeps the same user.
                if (user != null && CyveVikTrackingService.GetInstance()?.SuperProperties?.UserId != user?.UserId.ToString())
                {
                    await PrepareTracking();
                }
            };
            Application.Run(new CyveVik(args));
        }

        private static async Task PrepareTracking()
        {
            var user = _licenseService.GetUser();
            if (user != null)
            {
                var trackingService = CyveVikTrackingService.BuildInstance(user.UserId,
                                                              user.CompanyId,
                                                              user.UniversityId,
                                                              _licenseService.GetLicenseId(),
                                                              _licenseService.GetAccessType());
                await trackingService.SetUserProfile(user);

                // A company profile takes precedence; a university profile is sent only when the
                // user has no company id.
                if (user.CompanyId != null)
                {
                    var companyProfile = new PolyAnalytics.MPLibraryNETFramework.Models.CompanyProfile(user.CompanyId.Value.ToString(), _licenseService.GetLicenseOwner());
                    await trackingService.SetCompanyProfile(companyProfile);
                }
                else if (user.UniversityId != null)
                {
                    var universityProfile = new PolyAnalytics.MPLibraryNETFramework.Models.UniversityProfile(user.UniversityId.Value.ToString(), _licenseService.GetLicenseOwner());
                    await trackingService.SetUniversityProfile(universityProfile);
                }
            }
        }
    }
}
