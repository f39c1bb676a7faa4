/*
 * Drives each menu-bar job of the main form through its menu item, answers the modal windows the
 * job opens with MainFormHost.Answer, and then checks what those windows showed and what the
 * model, grids, charts or units hold afterwards. The constructor and Dispose wrap every test: they
 * point both settings classes at a fresh temporary folder, so saved defaults land there, and
 * afterwards put the folder back, reset every unit and delete the folder. The tests share the
 * static StringerModel and unit objects, so they run in one collection, one after another.
 * LinkOpener catches links by putting scripts first on PATH and reading back the log those scripts
 * write.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Concrete;
using CyveVik.Services;
using CyveVik.Tests.MainForm;
using GenerelFunctions;
using LinearProgramming;
using LinearProgramming.LimitGroups;
using LinearProgramming.Loads;
using PolyLicense.WinFormsLibrary.WinFormControls;
using Xunit;
using Variables = CyveVik.Library.Variables;

namespace CyveVik.Tests.Menus
{
    /// <summary>
    /// The jobs of the menu bar, each through its menu item on the form as Program.Main builds it.
    /// </summary>
    [Collection("StringerModel")]
    public class MenuJobsTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the real folder before
        /// it is replaced; Dispose writes it back.
        /// </summary>
        private readonly string appData = Variables.AppDataFolder;
        /// <summary>
        /// The trailing slash matters because paths are built by appending a file name directly, as
        /// with folder + "Settings.pss" below.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "menus-" + Guid.NewGuid().ToString("N")) + "/";

        /// <summary>Each test keeps the program's saved default units in a folder of its own.</summary>
        public MenuJobsTests()
        {
            // Both classes get the same folder, so whichever one reads or saves settings uses the
            // test's folder. This is set before the test body builds any host.
            Variables.AppDataFolder = VariablesCyveVik.AppDataFolder = folder;
            Directory.CreateDirectory(folder);
        }

        /// <summary>Puts back the data folder and the units as a fresh start has them.</summary>
        public void Dispose()
        {
            Variables.AppDataFolder = VariablesCyveVik.AppDataFolder = appData;
            // The unit objects are static, so a test that switched to kip, lb or N would otherwise
            // carry those units into the next test.
            StartUnits();
            // A recursive delete also removes any settings files that the form saved during the
            // test.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The first test calls this between two hosts, so the second host's units can only come
        /// from what the Units dialog saved.
        /// </summary>
        private static void StartUnits()
        {
            // The five units on Variables are reset first, then each unit listed in
            // VariablesCyveVik.AllUnits.
            foreach (var unit in new[] { Variables.UnitX, Variables.UnitF, Variables.UnitShear, Variables.UnitReinforcement, Variables.Unitfy })
            {
                unit.ChangeUnit(unit.DefaultUnit, unit.DefaultDecimals);
            }
            foreach (Units unit in VariablesCyveVik.AllUnits)
            {
                unit.ChangeUnit(unit.DefaultUnit, unit.DefaultDecimals);
            }
        }

        /// <summary>
        /// Finds the top-level menu by its text, then one of its drop-down items by exact text,
        /// dots included. Single throws if either is missing or appears twice.
        /// </summary>
        private static ToolStripMenuItem Item(MainFormHost host, string menu, string text) =>
            host.Field<MenuStrip>("menuStrip1").Items.OfType<ToolStripMenuItem>().Single(m => m.Text == menu)
                .DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == text);

        /// <summary>A window's labels, or a message box's text (Mono's message box draws it).</summary>
        private static string Texts(Form form) =>
            (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form)
            ?? string.Join("\n", MainFormHost.AllControls(form).OfType<Label>().Select(label => label.Text));

        [Fact]
        public void UnitsRedrawsGridsAndModelInTheChosenUnitsAndKeepsThemForTheNextStart()
        {
            using (var host = new MainFormHost())
            {
                var load = new NodeLoad();
                // The load joins the first combination before its node is set. Fx 12500 is in
                // newtons, which is why it reads 12,500 once N is chosen.
                StringerModel.LoadCombinations[0].NodeLoads.Add(load);
                load.Node = StringerModel.Nodes[1];
                load.Fx = 12500;
                // Binds the point-load grid to that combination, so row 0 shows the new load.
                host.Call("InputPointLoadsDatabindToDatagridview", StringerModel.LoadCombinations[0]);
                string shown = null;
                decimal[] decimals = null;
                using (MainFormHost.Answer(form =>
                {
                    shown = Texts(form);
                    // These are the NumericUpDown values in control order, read before anything is
                    // changed.
                    decimals = MainFormHost.AllControls(form).OfType<NumericUpDown>().Select(box => box.Value).ToArray();
                    var boxes = MainFormHost.AllControls(form).OfType<ComboBox>().ToArray();
                    boxes[0].SelectedItem = "mm";
                    boxes[1].SelectedItem = "N";
                    MainFormHost.Press(form, "OK");
                }))
                {
                    // PerformClick shows the dialog modally. The Answer timer ticks inside that
                    // modal loop, so the dialog is filled and closed before this call returns.
                    Item(host, "Settings", "Units...").PerformClick();
                }
                // The leading empty line comes from a label with no text that is first in control
                // order.
                Assert.Equal("\nUnit\nDecimals\nAxis\nForce\nShear Force\nReinforcement\nYield Stress\n", shown);
                Assert.Equal(new decimal[] { 3, 0, 1, 0, 0 }, decimals);
                var grid = host.Control<DataGridView>("InputPointLoads");
                Assert.Equal("Fx [N]", grid.Columns[1].HeaderText);
                Assert.Equal("12,500", grid.Rows[0].Cells[1].FormattedValue);
                // The chart annotation is redrawn in the chosen units as well as the grid.
                Assert.Equal("1,000", host.Control<Chart>("chart2").Annotations["AMV-0"].Text);
            }
            // Units are reset in memory before the second host starts, so N and mm can only come
            // back from the settings saved in the test folder.
            StartUnits();
            using (var host = new MainFormHost())
            {
                Assert.Equal("Fx [N]", host.Control<DataGridView>("InputPointLoads").Columns[1].HeaderText);
                Assert.Equal("1,000", host.Control<Chart>("chart2").Annotations["AMV-0"].Text);
            }
        }

        [Fact]
        public void AboutShowsNameVersionAndLicence()
        {
            using (var host = new MainFormHost())
            {
                string shown = null;
                using (MainFormHost.Answer(form => { shown = Texts(form); MainFormHost.Press(form, "OK"); }))
                {
                    Item(host, "Help", "About...").PerformClick();
                }
                // StartsWith is used because more text follows. "No License" is the state after
                // the host's refused sign-in.
                Assert.StartsWith("CyveVik\nVersion " + Variables.CyveVikVersion + "\nLicence: No License", shown);
            }
        }

        [Fact]
        public void GettingStartedIsOnTheHelpMenuAndShowsTheRefusedLicence()
        {
            using (var host = new MainFormHost())
            {
                string shown = null;
                using (MainFormHost.Answer(form => { shown = Texts(form); MainFormHost.Press(form, "OK"); }))
                {
                    Item(host, "Help", "Getting Started...").PerformClick();
                }
                Assert.Equal("Welcome to CyveVik " + Variables.CyveVikVersion + "\nLicence: not valid\nHelp\nContact", shown);
            }
        }

        [Fact]
        public void MaterialOptionsEditsTheFormsMaterial()
        {
            using (var host = new MainFormHost())
            {
                using (MainFormHost.Answer(form =>
                {
                    ((ComboBox)form.Controls.Find("ConcreteInput", true)[0]).SelectedItem = "C40";
                    ((ComboBox)form.Controls.Find("ReinforcementInput", true)[0]).SelectedItem = "K";
                    ((CheckBox)form.Controls.Find("Ø6Reinforcement", true)[0]).Checked = false;
                    ((CheckBox)form.Controls.Find("Ø12Reinforcement", true)[0]).Checked = false;
                    // Spacings from 100 to 300 in steps of 100 mm; an emptied box is left as it is.
                    form.Controls.Find("SminInput", true)[0].Text = "100";
                    form.Controls.Find("DeltaSInput", true)[0].Text = "100";
                    form.Controls.Find("SmaxInput", true)[0].Text = "300";
                    // ValidateChildren makes the dialog validate the typed text now, because no
                    // real focus change happens here.
                    form.ValidateChildren();
                    form.Controls.Find("SminInput", true)[0].Text = "";
                    form.ValidateChildren();
                    // This dialog's button reads "Ok"; Press compares the text exactly once any &
                    // is removed.
                    MainFormHost.Press(form, "Ok");
                }))
                {
                    Item(host, "Settings", "Material Options...").PerformClick();
                }
                var material = host.Field<MaterialOption>("Material");
                Assert.Same(Overview.C40, material.ConcreteType);
                Assert.Same(Overview.K, material.ReinforcementType);
                // Ø and S are in metres: 0.006 is the 6 mm bar that was switched off.
                Assert.DoesNotContain(material.NetOptions, net => net.Ø == 0.006);
                Assert.Contains(material.NetOptions, net => net.Ø == 0.008 && net.Name.StartsWith("K"));
                // S * 1000 turns 0.1, 0.2 and 0.3 m into 100, 200 and 300. Rounding to 9 places
                // absorbs floating-point error.
                Assert.Equal(new[] { 100.0, 200, 300 }, material.NetOptions.Where(net => net.Ø == 0.008).Select(net => Math.Round(net.S * 1000, 9)));

                // Opening the dialog again keeps the sizes that were switched off.
                using (MainFormHost.Answer(form => MainFormHost.Press(form, "Ok")))
                {
                    // The dialog is closed with Ok and nothing changed, so any size found again
                    // would have to come from the dialog itself.
                    Item(host, "Settings", "Material Options...").PerformClick();
                }
                Assert.DoesNotContain(material.NetOptions, net => net.Ø == 0.006 || net.Ø == 0.012);
            }
        }

        [Fact]
        public void ShearWallOffersTheDownloadWhenTheCompanionIsNotInstalled()
        {
            using (var host = new MainFormHost())
            {
                string shown = null;
                // No declines the download; only the message text is checked.
                using (MainFormHost.Answer(form => { shown = Texts(form); MainFormHost.Press(form, "No"); }))
                {
                    Item(host, "Tools", "Shear Wall").PerformClick();
                }
                Assert.Equal("CyveVik ShearWall is not installed. \nDownload CyveVik ShearWall from www.structural-apps.example/Download", shown);
            }
        }

        [Fact]
        public void HelpLinksAreHandedToTheDesktopOpener()
        {
            string[] links = { Variables.HelpLink, Variables.ContactLink, Variables.CyveVikAPILink, Variables.DocumentationLink };
            // The opener is created before the host, so PATH already holds the scripts when the
            // form starts a process. It is disposed after the host.
            using (var opener = new LinkOpener(links))
            using (var host = new MainFormHost())
            {
                string[] items = { "Online Help", "Send Feedback", "CyveVik API Help", "Documentation" };
                for (int i = 0; i < items.Length; i++)
                {
                    Item(host, "Help", items[i]).PerformClick();
                    // Waiting for each link before the next click keeps the log in the same order
                    // as the items array.
                    opener.Opened(i + 1);
                }
                // Opened strips the folder prefix, so the log compares equal to the link strings
                // themselves.
                Assert.Equal(links, opener.Opened(4));
            }
        }

        [Fact]
        public void UserMenuOffersSignInWhichTheServerRefuses()
        {
            using (var host = new MainFormHost())
            {
                // The user menu is found by its type among the strip's items and must be
                // right-aligned.
                var user = host.Field<MenuStrip>("menuStrip1").Items.OfType<UserMenuItem>().Single();
                Assert.Equal(ToolStripItemAlignment.Right, user.Alignment);
                user.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Sign in").PerformClick();
                // DoEvents lets any callback posted by the sign-in run before the text is checked.
                Application.DoEvents();
                Assert.Equal("Not signed in", user.Text);
                Assert.Null(LicenseService.GetInstance().GetUser());
                // GetLicense returns a task; Result blocks until it finishes.
                Assert.Null(LicenseService.GetInstance().GetLicense().Result);
            }
        }

        /// <summary>
        /// Shown in the grids: model values (SI) in the chosen unit and decimals; typed values are
        /// taken in that unit.
        /// </summary>
        [Fact]
        public void GridsShowAndTakeValuesInTheChosenUnits()
        {
            using (var host = new MainFormHost())
            {
                var load = new NodeLoad();
                StringerModel.LoadCombinations[0].NodeLoads.Add(load);
                load.Node = StringerModel.Nodes[1];
                load.Fx = 10000;
                var limit = new ShearFieldLimitGroupModel { ShearLimit = 150000 };
                StringerModel.ShearFieldLimitGroups.Add(limit);
                // Both units change before the grids are rebound, so the rebinding formats values
                // in kip and N/mm.
                Variables.UnitF.ChangeUnit("kip", 2);
                Variables.UnitShear.ChangeUnit("N/mm", 1);
                host.Call("DatabindDataToDatagridview");
                var loads = host.Control<DataGridView>("InputPointLoads");
                var limits = host.Control<DataGridView>("dataGridViewModifyShear");
                // Worked numbers: 10000 N / 4448.2216 N per kip is about 2.248, shown as 2.25 with
                // 2 decimals. 150000 N/m is 150 N/mm.
                Assert.Equal("2.25", loads.Rows[0].Cells[1].FormattedValue);
                Assert.Equal("150", limits.Rows[0].Cells["ModifyShearColumnLimit"].FormattedValue);

                // Setting Value parses the text in the chosen unit: 1 kip becomes 4448.2216 N and
                // 12.5 N/mm becomes 12500 N/m.
                loads.Rows[0].Cells[1].Value = "1";
                limits.Rows[0].Cells["ModifyShearColumnLimit"].Value = "12.5";
                Assert.Equal(4448.2216, load.Fx, 3);
                Assert.Equal(12500, limit.ShearLimit.Value, 6);
            }
        }

        /// <summary>
        /// New gives the units and page header of a new model: the saved defaults, or the built-in ones
        /// when the settings files cannot be read (an opened file's units do not stay).
        /// </summary>
        [Fact]
        public void NewTakesBuiltInUnitsAndHeaderWhenTheSavedDefaultsCannotBeRead()
        {
            // Plain text cannot be read as settings, so New has to fall back to the built-in
            // units.
            File.WriteAllText(folder + "Settings.pss", "not settings");
            // A saved header holding a type that no header holds is refused before that type is created.
            Files.FileJobTests.ForeignRecord.WriteTo(folder + "ExportSettings.pss");
            using (var host = new MainFormHost())
            {
                // UnitF is moved off its default, so New has to set kN with 0 decimals back.
                Variables.UnitF.ChangeUnit("lb", 1);
                using (MainFormHost.Answer(form => MainFormHost.Press(form, "No")))
                {
                    Item(host, "File", "New").PerformClick();
                }
                Assert.Equal("kN", Variables.UnitF.Unit);
                Assert.Equal(0, Variables.UnitF.Decimals);
                // Created stays false only if the saved record's type was never instantiated.
                Assert.False(Files.FileJobTests.ForeignRecord.Created);
                // "[title]" is the built-in top-left header.
                Assert.Equal("[title]", PdfPlot.Settings.HeaderTopLeft);
            }
        }

        /// <summary>
        /// Records what Process.Start is handed. Mono here never runs the desktop's opener (xdg-open) for
        /// a link, but first runs the name itself as a program when PATH holds one: each link gets a
        /// script of its name in a folder put first on PATH.
        /// </summary>
        private sealed class LinkOpener : IDisposable
        {
            private readonly string folder = Path.Combine(Path.GetTempPath(), "links-" + Guid.NewGuid().ToString("N"));
            private readonly string path = Environment.GetEnvironmentVariable("PATH");

            public LinkOpener(string[] links)
            {
                foreach (string link in links)
                {
                    // Links contain slashes, so each one becomes a nested path under the folder.
                    // The directory is created before the script is written.
                    string script = folder + "/" + link;
                    Directory.CreateDirectory(Path.GetDirectoryName(script));
                    // Each script appends $0, its own path, to the log when it runs.
                    File.WriteAllText(script, "#!/bin/sh\necho \"$0\" >> \"" + folder + "/opened\"\n");
                    // Without the execute bit the script would not be run as a program from PATH.
                    Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
                }
                // Prepending puts these scripts ahead of any real program with the same name.
                Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            }

            /// <summary>The links opened, once count have been (at most 10 s).</summary>
            public string[] Opened(int count)
            {
                string log = Path.Combine(folder, "opened");
                // 100 tries of 100 ms give the 10 s limit. The loop ends early once the log holds
                // count lines.
                for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++)
                {
                    Thread.Sleep(100);
                }
                // Substring removes the folder and its slash, leaving the link; with no log an
                // empty array comes back.
                return File.Exists(log) ? File.ReadAllLines(log).Select(line => line.Substring(folder.Length + 1)).ToArray() : new string[0];
            }

            public void Dispose()
            {
                // PATH is restored first, then the scripts and log are deleted.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
            }
        }
    }
}
