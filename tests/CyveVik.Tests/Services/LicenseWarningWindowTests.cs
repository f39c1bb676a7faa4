/*
 * Drives a LicenseWarningWindow built over a fresh WinFormsLicenseService, which finds no license
 * here. It counts LicenseChanged events while the Retry, Sign Out and update paths run, and checks
 * that the message still says no license was found. It then checks that Close disposes both the
 * window and the owner form it was given.
 */
using System.Windows.Forms;
using PolyLicense.WinFormsLibrary.Services;
using PolyLicense.WinFormsLibrary.WinFormControls;
using Xunit;

namespace CyveVik.Tests.Services
{
    public class LicenseWarningWindowTests
    {
        [Fact]
        public void RefusedLicenceShowsNoLicenceUntilCloseClosesTheOwner()
        {
            var client = new WinFormsLicenseService();
            int requests = 0;
            client.LicenseChanged += (sender, e) => requests++;
            var owner = new Form();
            owner.Show();
            var window = new LicenseWarningWindow(client, owner);
            window.Show();
            // Pending window messages are processed so the message text is filled before it is
            // read.
            Application.DoEvents();
            var message = window.Controls["MessageTextBlock"];
            Assert.StartsWith("No license found", message.Text);

            ((Button)window.Controls["RetryButton"]).PerformClick();
            ((Button)window.Controls["SignOutButton"]).PerformClick();
            window.UpdateWindow();
            // Three is the count the test expects across everything since subscribing: showing the
            // window, Retry, Sign Out and the explicit UpdateWindow call.
            Assert.Equal(3, requests);
            Assert.StartsWith("No license found", message.Text);

            ((Button)window.Controls["CloseButton"]).PerformClick();
            // Close is expected to dispose the owner form as well, not just the warning window.
            Assert.True(owner.IsDisposed);
            Assert.True(window.IsDisposed);
        }
    }
}
