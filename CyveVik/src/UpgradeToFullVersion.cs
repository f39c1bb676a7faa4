using System;
using System.Drawing;
using System.Windows.Forms;
using Variables = CyveVik.Library.Variables;

namespace CyveVik
{
    /// <summary>
    /// Shown before a Starter licence runs a calculation: it offers the full version, and lets the user
    /// go on with the trial only while the licence system allows a trial (LicenseModel.DemoValid).
    /// </summary>
    public class UpgradeToFullVersion : Form
    {
        /// <summary>
        /// True only when the user chose to go on with the trial and the trial check allowed it.
        /// </summary>
        public bool TrialOK { get; private set; } = false;

        /// <param name="upgradeOnly">True offers the upgrade alone, without the trial.</param>
        public UpgradeToFullVersion(bool upgradeOnly)
        {
            bool trialAllowed = !upgradeOnly && Variables.LicenseCheck.LicenseModel.DemoValid;

            Text = "Upgrade to full version";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 130);

            Label label = new Label { Left = 12, Top = 12, Width = 336, Height = 60 };
            label.Text = "Calculation with the Starter licence is part of the trial.\n" +
                (trialAllowed ? "Upgrade to the full version, or continue with the trial." : "The trial is not available. Upgrade to the full version to calculate.");
            Button upgrade = new Button { Text = "Upgrade", Left = 12, Top = 90, Width = 100 };
            upgrade.Click += (sender, e) =>
            {
                try { System.Diagnostics.Process.Start(Variables.ContactLink); } catch { }
                Close();
            };
            Button trial = new Button { Text = "Continue trial", Left = 130, Top = 90, Width = 100, Enabled = trialAllowed };
            trial.Click += (sender, e) =>
            {
                TrialOK = trialAllowed;
                Close();
            };
            Button cancel = new Button { Text = "Cancel", Left = 248, Top = 90, Width = 100, DialogResult = DialogResult.Cancel };
            CancelButton = cancel;
            Controls.AddRange(new Control[] { label, upgrade, trial, cancel });
        }
    }
}
