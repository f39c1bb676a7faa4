/*
 * Fills a GettingStartedModel from the program's variables, then builds a fixed-size dialog
 * showing the logo, a welcome line with the licence state, and Help and Contact links, and shows
 * it modally within the constructor. Each link is built by Link, which opens its target through
 * the shell when clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalmeVo.Library.Models;
using Variables = CyveVik.Library.Variables;

namespace CyveVik
{
    /// <summary>
    /// Shows the getting-started window, filled from a GettingStartedModel, as soon as it is created:
    /// the program, its licence state and the links to help and contact.
    /// </summary>
    public class OpenGettingStarted
    {
        public OpenGettingStarted()
        {
            GettingStartedModel model = new GettingStartedModel
            {
                ProgramLogo = Properties.Resources.CyveVik___Ikon__Square_,
                LicenseCheck = Variables.LicenseCheck,
                ProgramName = Variables.ProgramName,
                ProgramVersion = Variables.CyveVikVersion,
                HelpLink = Variables.HelpLink,
                ContactLink = Variables.ContactLink,
                AppDataFolder = Variables.AppDataFolder,
            };

            using (Form form = new DialogForm("Getting Started"))
            {
                form.ClientSize = new Size(340, 150);

                PictureBox logo = new PictureBox { Image = model.ProgramLogo, Left = 12, Top = 12, Width = 64, Height = 64, SizeMode = PictureBoxSizeMode.Zoom };
                // A model without a LicenseModel counts as not valid, so the label never reads a
                // property of null.
                bool licenseValid = model.LicenseModel != null && model.LicenseModel.LicenseValid;
                Label text = new Label { Left = 88, Top = 12, Width = 240, Height = 48 };
                text.Text = "Welcome to " + model.ProgramName + " " + model.ProgramVersion + "\nLicence: " + (licenseValid ? "valid" : "not valid");
                // The third argument is each link's top edge, stacking Help at 64 and Contact at
                // 88 below the text label, which ends at 12 + 48 = 60.
                form.Controls.AddRange(new Control[] { logo, text, Link("Help", model.HelpLink, 64), Link("Contact", model.ContactLink, 88) });
                Button ok = new Button { Text = "OK", Left = 253, Top = 118, Width = 75, DialogResult = DialogResult.OK };
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.ShowDialog();
            }
        }

        private static LinkLabel Link(string text, string url, int top)
        {
            LinkLabel link = new LinkLabel { Text = text, Left = 88, Top = top, AutoSize = true };
            link.LinkClicked += (sender, e) =>
            {
                // Any failure to start the target, including a null or empty url, is swallowed, so
                // such a click simply does nothing.
                try { System.Diagnostics.Process.Start(url); } catch { }
            };
            return link;
        }
    }
}
