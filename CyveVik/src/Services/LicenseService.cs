using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using PolyLicense.WinFormsLibrary.Services;
using PolyLicense.WinFormsLibrary.WinFormControls;

namespace CyveVik.Services
{
    /// <summary>
    /// The program's sign-in and licence, held once for the whole program over the licence client.
    /// </summary>
    public class LicenseService
    {
        private static readonly LicenseService _instance = new LicenseService();

        private readonly WinFormsLicenseService _client = new WinFormsLicenseService();

        /// <summary>
        /// Raised when the licence server has answered a sign-in, licence, sign-out or release request.
        /// </summary>
        public event EventHandler LicenseChangedEvent;

        private LicenseService()
        {
            // Creates no window or control: Program.Main takes the instance before WinForms is set up.
            _client.LicenseChanged += (sender, e) => LicenseChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        public static LicenseService GetInstance()
        {
            return _instance;
        }

        public Task SignIn()
        {
            return _client.SignInAndRequestLicense();
        }

        public Task ReleaseLicense()
        {
            return _client.ReleaseLicense();
        }

        /// <summary>
        /// The signed-in user, or null when no one is signed in.
        /// </summary>
        public UserModel GetUser()
        {
            return _client.User;
        }

        /// <summary>
        /// The licence held, or null when there is none or the server denied it. The task is always
        /// already completed, so callers may wait on it from the UI thread.
        /// </summary>
        public Task<Enums.License?> GetLicense()
        {
            var license = _client.License;
            if (license == null || license.Access == QueryAccess.Denied || !Enum.TryParse(license.LicenseType, out Enums.License type))
            {
                return Task.FromResult<Enums.License?>(null);
            }
            return Task.FromResult<Enums.License?>(type);
        }

        public Guid? GetLicenseId()
        {
            return _client.License?.LicenseId;
        }

        public QueryAccess? GetAccessType()
        {
            return _client.License?.Access;
        }

        public string GetLicenseOwner()
        {
            return _client.License?.Owner;
        }

        /// <summary>
        /// Opens the licence warning over the main form once it is shown, when there is no licence.
        /// </summary>
        public void ActivateLicenseWarningWindow(Form owner)
        {
            if (GetLicense().Result != null)
            {
                return;
            }
            owner.Shown += (sender, e) => new LicenseWarningWindow(_client, owner).Show();
        }

        /// <summary>
        /// Shows the user on the menu item and lets it sign in and out.
        /// </summary>
        public void ConfigureUserMenu(UserMenuItem menuItem)
        {
            menuItem.SetUser(GetUser()?.UserName);
            menuItem.SignInClicked += async (sender, e) =>
            {
                await _client.SignInAndRequestLicense();
                menuItem.SetUser(GetUser()?.UserName);
            };
            menuItem.SignOutClicked += async (sender, e) =>
            {
                await _client.SignOut();
                menuItem.SetUser(GetUser()?.UserName);
            };
        }
    }
}
