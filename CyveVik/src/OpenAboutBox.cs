/*
 * Builds an AboutBoxModel from the program's variables and the given licence text, lays out a
 * fixed-size dialog from it and shows it modally within the constructor, so creating the object
 * blocks until the box closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalmeVo.Library.Models;
using Variables = CyveVik.Library.Variables;

namespace CyveVik
{
    /// <summary>
    /// Shows the about box, filled from an AboutBoxModel, as soon as it is created.
    /// </summary>
    public class OpenAboutBox
    {
        public OpenAboutBox(string licenseDescription)
        {
            AboutBoxModel model = new AboutBoxModel
            {
                ProgramLogo = Properties.Resources.CyveVik___Ikon__Square_,
                ProgramName = Variables.ProgramName,
                ProgramVersion = Variables.CyveVikVersion,
                LicenseType = licenseDescription ?? "",
            };

            // The one-argument DialogForm has no table, so the controls below are placed by hand;
            // the using block disposes the form once ShowDialog returns.
            using (Form form = new DialogForm("About " + model.ProgramName))
            {
                form.ClientSize = new Size(340, 130);

                PictureBox logo = new PictureBox { Image = model.ProgramLogo, Left = 12, Top = 12, Width = 64, Height = 64, SizeMode = PictureBoxSizeMode.Zoom };
                Label text = new Label { Left = 88, Top = 12, Width = 240, Height = 80 };
                text.Text = model.ProgramName + "\nVersion " + model.ProgramVersion + "\nLicence: " + model.LicenseType + "\nDeveloped by " + model.DevelopedBy;
                Button ok = new Button { Text = "OK", Left = 253, Top = 98, Width = 75, DialogResult = DialogResult.OK };
                form.Controls.AddRange(new Control[] { logo, text, ok });
                form.AcceptButton = ok;
                form.ShowDialog();
            }
        }
    }
}
