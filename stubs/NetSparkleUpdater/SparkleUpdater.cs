// Stand-in for the auto-updater NetSparkleUpdater, which cannot be had here. Its update server cannot be
// reached, so no update is ever found, downloaded or shown. It reaches no server.
using NetSparkleUpdater.Enums;
using NetSparkleUpdater.Interfaces;
using NetSparkleUpdater.UI.WinForms;

namespace NetSparkleUpdater
{
    public class SparkleUpdater
    {
        public SparkleUpdater(string appcastUrl, ISignatureVerifier signatureVerifier)
        {
        }

        /// <summary>The user interface shown when an update is found.</summary>
        public UIFactory UIFactory { get; set; }

        /// <summary>Starts the background update checks; each finds no update.</summary>
        public void StartLoop(bool doInitialCheck)
        {
        }
    }
}

namespace NetSparkleUpdater.Interfaces
{
    public interface ISignatureVerifier
    {
    }
}

namespace NetSparkleUpdater.Enums
{
    public enum SecurityMode
    {
        Strict
    }
}

namespace NetSparkleUpdater.SignatureVerifiers
{
    /// <summary>Checks each download's Ed25519 signature; no download is ever made.</summary>
    public class Ed25519Checker : ISignatureVerifier
    {
        public Ed25519Checker(SecurityMode mode, string publicKey = null)
        {
        }
    }
}

namespace NetSparkleUpdater.UI.WinForms
{
    public class UIFactory
    {
    }
}
