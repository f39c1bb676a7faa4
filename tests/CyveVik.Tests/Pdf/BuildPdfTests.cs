/*
 * Checks the full PDF report path end to end: it writes the logo file and sets page and logo
 * settings, then fills the Page Header form and builds a document with one two-cell table row.
 * SaveDocumentAndOpen then runs while a WinForms timer drives its modal dialogs. Finally the
 * poppler tools pdftotext and pdfinfo read the saved file back, so both must be on the PATH.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyveVik.Library;
using MigraDocCore.DocumentObjectModel;
using PdfPlot;
using Xunit;

namespace CyveVik.Tests.Pdf
{
    /// <summary>
    /// Sharing the PdfSettings collection with SettingsCyveVikTests keeps xUnit from running them
    /// in parallel, since both change the same static settings.
    /// </summary>
    [Collection("PdfSettings")]
    public class BuildPdfTests
    {
        [Fact]
        public void BuildsReportWithHeaderAndTableOnA3Landscape()
        {
            // A fresh GUID name means no leftover file from an earlier run can satisfy the
            // asserts.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            // PdfCreate writes the program logo that the footer shows before every report.
            Directory.CreateDirectory(Variables.AppDataFolder);
            // The file name matches the fourth argument passed to SetupPDFDocument below.
            using (FileStream stream = File.Create(Variables.AppDataFolder + "ProgramLogo"))
                new Bitmap(8, 8).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            Settings.LogoImage = new Bitmap(30, 13);
            SettingsCyveVik.PageSize = 1;
            SettingsCyveVik.PageLandscape = true;

            // The page header is typed in the Page Header form and taken with OK.
            PageHeader header = new PageHeader();
            // The form is shown because Button.PerformClick does nothing on a control that cannot
            // be selected, and a hidden form's buttons cannot be.
            header.Show();
            header.Controls["textBoxTopCenter"].Text = "Project Harbour";
            // The placeholder is expected to come out as the initials of the user name given to
            // SetupPDFDocument, which the asserts check.
            header.Controls["textBoxMiddleLeft"].Text = "By [initials]";
            ((Button)header.Controls["buttonOK"]).PerformClick();

            BuildPdf.SetupPDFDocument("Wall W1", "Stringer model of the east wall", "CyveVik", "ProgramLogo", "Anna van Berg", "Full license");
            var table = BuildPdf.CreateTable(new double[] { 4, 4 }, 0.5, new[] { ParagraphAlignment.Left, ParagraphAlignment.Right });
            BuildPdf.Addtable(table, new[] { "Stringer S7", "412 kN" }, new[] { "Normal", "Normal" }, new[] { 0, 0 }, new[] { 0, 1 }, new[] { ParagraphAlignment.Left, ParagraphAlignment.Right });

            // The user types the path into the save dialog's file name box and presses Save;
            // any message box after it is closed with OK.
            var timer = new Timer { Interval = 200 };
            // A WinForms timer ticks through the message loop, so it still fires while the save
            // dialog's own modal loop blocks SaveDocumentAndOpen.
            timer.Tick += (s, e) =>
            {
                // The list is copied first because clicking Save or OK closes forms and changes
                // OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The file name box is found by its default text, which is expected to start
                    // with the name passed to SaveDocumentAndOpen.
                    var name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.StartsWith("Wall"));
                    if (name != null)
                        name.Text = path;
                    form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "OK")?.PerformClick();
                }
            };
            timer.Start();
            BuildPdf.SaveDocumentAndOpen("Wall W1");
            // Stopping here keeps the timer from clicking dialogs opened by later tests.
            timer.Stop();

            string text = Run("pdftotext", "-layout \"" + path + "\" -");
            foreach (string expected in new[] { "Wall W1", "Stringer model of the east wall", "Project Harbour", "By AVB", "Stringer S7", "412 kN", "Full license", "Page 1 of 1" })
                Assert.Contains(expected, text);
            // PageSize 1 with landscape should give A3 turned sideways: 420 by 297 mm is 1190.55
            // by 841.89 points at 72 points per inch.
            Assert.Contains("1190.55 x 841.89 pts (A3)", Run("pdfinfo", "\"" + path + "\""));
            // The file is deleted only when every assert passes, so a failing run leaves it in the
            // temp folder.
            File.Delete(path);
        }

        static string Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                // Standard output is read to the end before WaitForExit so the child cannot block
                // on a full pipe while the test waits for it.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
