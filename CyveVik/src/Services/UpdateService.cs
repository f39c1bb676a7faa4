using NetSparkleUpdater;
using NetSparkleUpdater.Enums;
using NetSparkleUpdater.SignatureVerifiers;
using NetSparkleUpdater.UI.WinForms;
using Variables = CyveVik.Library.Variables;

namespace CyveVik.Services
{
    /// <summary>
    /// Checks in the background for a newer version of the program and offers it to the user.
    /// </summary>
    public class UpdateService
    {
        private const string AppcastUrl = "https://www.cyvevik.example/updates/appcast.xml";

        private static readonly UpdateService _instance = new UpdateService();

        private SparkleUpdater _updater;

        private UpdateService()
        {
        }

        public static UpdateService GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Starts the update checks once; only signed updates are accepted.
        /// </summary>
        public void Start()
        {
            if (_updater != null)
            {
                return;
            }
            _updater = new SparkleUpdater(AppcastUrl, new Ed25519Checker(SecurityMode.Strict))
            {
                UIFactory = new UIFactory()
            };
            _updater.StartLoop(true);
        }

        public static string GetCurrentVersion()
        {
            return Variables.CyveVikVersion;
        }
    }
}
