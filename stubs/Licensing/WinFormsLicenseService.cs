// Stand-in for the licence and sign-in client PolyLicense.WinFormsLibrary.Services.WinFormsLicenseService,
// which cannot be had here. Its sign-in and licence server always refuses: no user is signed in and no
// licence is granted, whatever is tried. It reaches no server.
using System;
using System.Threading.Tasks;

namespace PolyLicense.WinFormsLibrary.Services
{
    public class WinFormsLicenseService
    {
        /// <summary>The licence granted by the server; null, since none is ever granted.</summary>
        public LicenseModel License { get; private set; }

        /// <summary>The signed-in user; null, since no sign-in is ever accepted.</summary>
        public UserModel User { get; private set; }

        /// <summary>Raised each time the server has answered a sign-in, licence or sign-out request.</summary>
        public event EventHandler LicenseChanged;

        public Task SignInAndRequestLicense()
        {
            return Refuse();
        }

        public Task SignOut()
        {
            return Refuse();
        }

        public Task ReleaseLicense()
        {
            return Refuse();
        }

        private Task Refuse()
        {
            User = null;
            License = null;
            LicenseChanged?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }
    }

    /// <summary>The server's answer to a licence request.</summary>
    public class LicenseModel
    {
        public QueryAccess Access { get; set; }
        public string ErrorMessage { get; set; }
        public Guid LicenseId { get; set; }
        /// <summary>The licence's product type, e.g. "Starter".</summary>
        public string LicenseType { get; set; }
        public string Owner { get; set; }
    }

    public class UserModel
    {
        public Guid UserId { get; set; }
        public string UserName { get; set; }
        public Guid? CompanyId { get; set; }
        public Guid? UniversityId { get; set; }
    }

    public enum QueryAccess
    {
        Granted,
        Denied
    }
}
