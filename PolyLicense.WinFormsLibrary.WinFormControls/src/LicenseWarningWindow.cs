/*
 * Shows a fixed, topmost dialog explaining why no usable license is available, offering retry,
 * sign-out-then-sign-in, or closing the owning form. On Shown, UpdateWindow picks the message from
 * the service's current License.
 */
using System;
using System.Windows.Forms;
using PolyLicense.WinFormsLibrary.Services;

namespace PolyLicense.WinFormsLibrary.WinFormControls;

public partial class LicenseWarningWindow : Form {
    private WinFormsLicenseService _licenseService;

    /// <summary>
    /// Owner must be non-null; its Closing event is hooked so this dialog closes with it.
    /// </summary>
    public LicenseWarningWindow(WinFormsLicenseService licenseService, Form owner)
    {
        Owner = owner;
        Owner.Closing += Owner_Closing;
        _licenseService = licenseService;

        InitializeComponent();
    }

    /// <summary>
    /// A null License shows fixed text, Denied shows its ErrorMessage; any other access leaves the
    /// text unchanged.
    /// </summary>
    public void UpdateWindow()
    {
        if (_licenseService.License == null)
        {
            AddNoLicenseText();
            return;
        }

        if (_licenseService.License.Access == QueryAccess.Denied)
        {
            AddErrorMessage();
            return;
        }
    }

    private void Owner_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        Close();
    }

    private void AddNoLicenseText()
    {
        MessageTextBlock.Text = "No license found, " +
                                              "please check your internet connection and contact GalmeVo at www.GalmeVo.example/Contact";
    }

    private void AddErrorMessage()
    {
        MessageTextBlock.Text = _licenseService.License.ErrorMessage;
    }

    private async void RetryButton_Click(object sender, EventArgs e)
    {
        // Disabled while awaiting so clicks can't start overlapping sign-in requests.
        RetryButton.Enabled = false;
        await _licenseService.SignInAndRequestLicense();
        RetryButton.Enabled = true;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        // Closing the owner also closes this dialog through Owner_Closing.
        Owner.Close();
    }
    
    private async void SignOutButton_Click(object sender, EventArgs e)
    {
        await _licenseService.SignOut();
        await _licenseService.SignInAndRequestLicense();
    }

    private void LicenseWarningWindow_Shown(object sender, EventArgs e)
    {
        UpdateWindow();   
    }
}
