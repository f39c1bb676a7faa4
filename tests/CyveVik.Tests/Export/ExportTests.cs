using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CyveVik.Library;
using CyveVik.Services;
using CyveVik.Tests.MainForm;
using CyveVikAPI;
using LinearProgramming;
using PdfPlot;
using Xunit;

namespace CyveVik.Tests.Export
{
    [Collection("StringerModel")]
    public class ExportTests
    {
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static string Temp(string extension) => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);

        static string Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
                return process.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// Answers a save dialog with the path typed as the file name and Save, and any message box with OK
        /// (once a report is saved, opening it fails here, and the code's catch says so in one).
        /// </summary>
        static IDisposable SaveAs(string path) => MainFormHost.Answer(form =>
        {
            ComboBox name = MainFormHost.AllControls(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name != null)
                name.Text = path;
            MainFormHost.Press(form, name != null ? "Save" : "OK");
        });

        [Fact]
        public void OptionsSetInTheDialogAreKeptWithTheModel()
        {
            string file = Temp(".pstr");
            using (var host = new MainFormHost())
            {
                // Settings > Export Settings: the user sets every option and saves.
                using (MainFormHost.Answer(form =>
                {
                    Find<TextBox>(form, "textBoxTitle").Text = "Wall W3";
                    Find<RichTextBox>(form, "richTextBoxDescription").Text = "East wall";
                    Find<ComboBox>(form, "comboBoxPageSize").SelectedIndex = 1;
                    Find<RadioButton>(form, "radioButtonLandscape").Checked = true;
                    Find<TextBox>(form, "textBoxCanvasWidth").Text = "1,200";
                    Find<RadioButton>(form, "radioButtonReportLong").Checked = true;
                    Find<CheckBox>(form, "checkBoxNodeNumbers").Checked = false;
                    MainFormHost.Press(form, "Page Header");
                    PageHeader header = Application.OpenForms.OfType<PageHeader>().Single();
                    header.Controls["textBoxTopCenter"].Text = "Project Harbour";
                    MainFormHost.Press(header, "OK");
                    MainFormHost.Press(form, "Save");
                }))
                    host.Field<ToolStripMenuItem>("exportPDFToolStripMenuItem3").PerformClick();
                Assert.Equal(new object[] { "Wall W3", "East wall", 1, true, 1200, ReportType.Custom, false, true },
                    new object[] { SettingsCyveVik.Title, SettingsCyveVik.Description, SettingsCyveVik.PageSize, SettingsCyveVik.PageLandscape, SettingsCyveVik.PrintImageWidth, SettingsCyveVik.ShowReportType2, SettingsCyveVik.ShowNodeNumbers, SettingsCyveVik.ShowStringerNumbers });

                // File > Save As keeps them with the model.
                using (SaveAs(file))
                    host.Click("saveasToolStripMenuItem_Click");
            }
            object[] shown = null;
            using (var host = new MainFormHost(file))
            {
                Assert.Equal("Project Harbour", Settings.HeaderTopCenter);
                // File > Export PDF shows the model's options again; Cancel keeps the title as it was.
                using (MainFormHost.Answer(form =>
                {
                    shown = new object[] { Find<TextBox>(form, "textBoxTitle").Text, Find<RichTextBox>(form, "richTextBoxDescription").Text, Find<ComboBox>(form, "comboBoxPageSize").SelectedIndex,
                        Find<RadioButton>(form, "radioButtonLandscape").Checked, Find<TextBox>(form, "textBoxCanvasWidth").Text, Find<RadioButton>(form, "radioButtonReportCustom").Checked,
                        Find<CheckBox>(form, "checkBoxNodeNumbers").Checked, Find<CheckBox>(form, "checkBoxStringerNumbers").Checked };
                    Find<TextBox>(form, "textBoxTitle").Text = "Wall W9";
                    MainFormHost.Press(form, "Cancel");
                }))
                    host.Field<ToolStripMenuItem>("exportPDFToolStripMenuItem2").PerformClick();
            }
            Assert.Equal(new object[] { "Wall W3", "East wall", 1, true, "1,200", true, false, true }, shown);
            Assert.Equal("Wall W3", SettingsCyveVik.Title);
            File.Delete(file);
        }

        /// <summary>
        /// A wall 4 m wide and 6 m high on a pin and a roller, with the load combinations Wind and Snow, a
        /// stringer reinforcement group of two 12 mm bars along the bottom right and a shear reinforcement
        /// group in the bottom left field, written as a model file and opened in the program, then solved as
        /// Calculate solves it past its own licence check.
        /// </summary>
        static MainFormHost CalculatedWall()
        {
            var model = new CyveVikModel();
            foreach (double x in new[] { 0.0, 2, 4 }) model.AddXCoordinate(x);
            foreach (double y in new[] { 0.0, 3, 6 }) model.AddYCoordinate(y);
            model.AddLoadCombination("Wind");
            model.AddLoadCombination("Snow");
            model.AddNodeLoad("Wind", 0, 6, 50e3, 0);
            model.AddNodeLoad("Snow", 2, 6, 0, -100e3);
            model.AddNodeSupport(true, true, 0, 0);
            model.AddNodeSupport(false, true, 4, 0);
            model.AddStringerReinforcementGroup("2", "0.012");
            model.AddStringerToReinforcementGroup(2, 4, 0, 0);
            model.AddShearReinforcementGroup(2, "0.01", "0.15", "0.01", "0.2");
            model.AddShearFieldToReinforcementGroup(0, 2, 0, 3);
            string file = Temp(".pstrAPI");
            model.SaveFile(file);
            var host = new MainFormHost(file);
            File.Delete(file);
            StringerModel.solve(null, null);
            return host;
        }

        /// <summary>
        /// What Build runs once the licence check has passed (PdfSettings.cs:81-84, PdfCreate.PrintPDF), from
        /// the building of the document on: PrintPDF first reads the signed-in user, and no one is signed in,
        /// so the document is set up with no user name and the licence the program holds (none).
        /// Returns the saved report's text, and its images as "page width height" rows.
        /// </summary>
        static (string text, string[] images) BuildReport(MainFormHost host)
        {
            // File > Export PDF hides the panel the charts are drawn on, and Build sizes it to the image size.
            Panel panel = host.Control<Panel>("panel1");
            panel.Visible = false;
            panel.Height = SettingsCyveVik.PrintImageHeight;
            panel.Width = SettingsCyveVik.PrintImageWidth;
            var pdf = new PdfCreate();
            foreach (var field in new[] { ("chartAxisX", "chart2"), ("chartAxisY", "chart3"), ("chart1", "chart1"), ("panel1", "panel1") })
                typeof(PdfCreate).GetField(field.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pdf, host.Form.Controls.Find(field.Item2, true).Single());
            string folder = (string)typeof(PdfCreate).GetField("DirectoryPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            global::CyveVik.Properties.Resources.CyveVik___Ikon__Square_.Save(folder + "ProgramLogo");
            BuildPdf.SetupPDFDocument(SettingsCyveVik.Title, SettingsCyveVik.Description, Variables.ProgramName, folder + "ProgramLogo", "", LicenseService.GetInstance().GetLicense().Result.GetLicenseDescription());
            try { Directory.Delete(folder + "Temp/", true); } catch { }
            Directory.CreateDirectory(folder + "Temp");
            foreach (string section in new[] { "AddInputChartImage", "AddNodeNumbersChartImage", "AddStringerNumbersChartImage", "AddShearFieldNumbersChartImage", "AddResultsChartImage",
                "AddReinforcementChartImage", "AddReinforcementFydText", "AddReinforcementStringerTable", "AddReinforcementShearTable" })
                typeof(PdfCreate).GetMethod(section, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pdf, null);
            string path = Temp(".pdf");
            using (SaveAs(path))
                BuildPdf.SaveDocumentAndOpen("Report");
            string text = Run("pdftotext", "-layout \"" + path + "\" -");
            string[] images = Run("pdfimages", "-list \"" + path + "\"").Split('\n').Skip(2).Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(cells => cells.Length > 4 && cells[2] == "image").Select(cells => cells[0] + " " + cells[3] + " " + cells[4]).ToArray();
            File.Delete(path);
            return (text, images);
        }

        /// <summary>The section headings of a report, in page order.</summary>
        static string[] Sections(string text) =>
            Regex.Matches(text, @"^(Input|Node|Stringer|Shear Field|Reactions|Vertical|Horizontal|Reinforcement)\b.*?(?=\s*$)", RegexOptions.Multiline).Cast<Match>().Select(m => m.Value).ToArray();

        [Fact]
        public void LongReportOfACalculatedModelHoldsItsImagesAndReinforcementTables()
        {
            using (var host = CalculatedWall())
            {
                SettingsCyveVik.Title = "Wall W4";
                SettingsCyveVik.Description = "East wall";
                SettingsCyveVik.ShowReportType2 = ReportType.Long;
                var report = BuildReport(host);

                Assert.Matches(@"^\s*Wall W4\s.*\n+\s*Wall W4\s*\n\s*East wall\s*\n", report.text);
                Assert.Contains("No License", report.text);
                // Every load combination and both envelopes; reactions and shear once for the envelopes.
                string[] results = new[] { "Wind", "Snow", "Envelope (Max)", "Envelope (Min)" }
                    .SelectMany(combination => new[] { "Reactions and Shear Forces", "Vertical Stringer Forces", "Horizontal Stringer Forces" }.Select(view => view + " - " + combination))
                    .Where(section => section != "Reactions and Shear Forces - Envelope (Min)").ToArray();
                Assert.Equal(new[] { "Input - Wind", "Input - Snow", "Node Numbers", "Stringer Numbers", "Shear Field Numbers" }.Concat(results).Concat(new[] { "Reinforcement" }), Sections(report.text));
                // Each of the 17 pages holds its drawing at the image size with the two rulers beside it.
                Chart top = host.Control<Chart>("chart2"), left = host.Control<Chart>("chart3");
                int width = SettingsCyveVik.PrintImageWidth - left.Width, height = SettingsCyveVik.PrintImageHeight - top.Height;
                Assert.Equal(Enumerable.Range(1, 17).SelectMany(page => new[] { $"{page} {width} {top.Height}", $"{page} {left.Width} {height}", $"{page} {width} {height}" }),
                    report.images.Where(image => !image.EndsWith(" 64 64")));
                // fyd, then the stringer group (stringer 5, two 12 mm bars) and the shear group (field 2, two
                // layers of 10 mm bars at 150 and 200 mm), each with its utilisation.
                Assert.Matches(@"fyd = 458MPa[\s\S]*#\s+Stringers\s+n\s+u[\s\S]*\n1\s+5\s+2\s+12\s+0\.\d\d\s*\n", report.text);
                Assert.Matches(@"#\s+Shear fields\s+n\s+cot\(θ\)\s+u[\s\S]*\n1\s+2\s+2\s+10\s+150\s+10\s+200\s+1\.15\s+0\.\d\d\s*\n", report.text);
            }
        }

        [Fact]
        public void ShortAndCustomReportsHoldOnlyTheirSections()
        {
            using (var host = CalculatedWall())
            {
                // Short: the input, the envelopes' results with the stringer forces in one view, and the
                // reinforcement drawing without its tables.
                SettingsCyveVik.ShowReportType2 = ReportType.Short;
                string text = BuildReport(host).text;
                Assert.Equal(new[] { "Input - Wind", "Input - Snow", "Reactions and Shear Forces - Envelope (Max)", "Stringer Forces - Envelope (Max)", "Stringer Forces - Envelope (Min)", "Reinforcement" }, Sections(text));
                Assert.Contains("fyd = ", text);
                Assert.DoesNotMatch(@"#\s+(Stringers|Shear fields)", text);

                // Custom keeps the sections as set: numbers, the load combinations' reactions, and the
                // reinforcement tables (with fyd) without the drawing.
                SettingsCyveVik.ShowReportType2 = ReportType.Long;
                SettingsCyveVik.ShowInput = SettingsCyveVik.ShowEnvelopes = SettingsCyveVik.ShowStringerForces = SettingsCyveVik.ShowReinforcementGraphicalView = false;
                SettingsCyveVik.ShowReportType2 = ReportType.Custom;
                text = BuildReport(host).text;
                Assert.Equal(new[] { "Node Numbers", "Stringer Numbers", "Shear Field Numbers", "Reactions and Shear Forces - Wind", "Reactions and Shear Forces - Snow" }, Sections(text));
                Assert.Matches(@"fyd = [\s\S]*#\s+Stringers[\s\S]*#\s+Shear fields", text);
            }
        }
    }
}
