using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CyveVik.Drawing;
using LinearProgramming;
using LinearProgramming.Loads;
using LinearProgramming.Reinforcement;
using LinearProgramming.Supports;
using PolyLicense.WinFormsLibrary.Services;
using Xunit;

namespace CyveVik.Tests.Drawing
{
    [Collection("StringerModel")]
    public class DrawingTests
    {
        // A wall 4 m wide and 6 m high in 2 x 2 fields (nodes 0-2 top row, 6-8 bottom row) on a pin at node 6
        // and a roller at node 8, 100 kN down at the top middle node 1; its top left stringer takes
        // compression only. Solved, with the bottom chord's right stringer in a reinforcement group.
        private static void SolvedWall()
        {
            StringerModel.SetupStringerModel(new double[] { 0, 2, 4 }, new double[] { 0, 3, 6 });
            StringerModel.NodeSupports.Add(new NodeSupport { Node = StringerModel.Nodes[6], FxFixed = true, FyFixed = true });
            StringerModel.NodeSupports.Add(new NodeSupport { Node = StringerModel.Nodes[8], FyFixed = true });
            var load = new NodeLoad();
            StringerModel.LoadCombinations[0].NodeLoads.Add(load);
            load.Node = StringerModel.Nodes[1];
            load.Fy = -100e3;
            StringerModel.Stringers[0].Type = StringerType.CompressionOnly;
            StringerModel.solve(null, null);
            var group = new StringerReinforcementGroupModel();
            group.Stringers.Add(StringerModel.Stringers[5]);
            StringerModel.StringerReinforcementGroups.Add(group);
        }

        private static Chart NewChart(int width, int height)
        {
            var chart = new Chart { Size = new Size(width, height) };
            chart.ChartAreas.Add(new ChartArea());
            return chart;
        }

        private static Chart chart1 = NewChart(188, 203), chart2 = NewChart(188, 81), chart3 = NewChart(75, 203);
        private static Panel panel = new Panel { Size = new Size(800, 600) };

        private static Series[] Draw(ActiveView view)
        {
            var options = new DisplayOptions { activeView = view };
            Drawings.DrawStringerCharts(StringerModel.LoadCombinations[0], StringerModel.ReinforcementSettings, options, false, chart1, chart2, chart3, panel).Wait();
            return chart1.Series.Where(series => series.Points.Count > 0).ToArray();
        }

        private static bool Has(Series[] drawn, string name) => drawn.Any(series => series.Name == name);

        [Fact]
        public void EachViewDrawsItsOwnLayers()
        {
            SolvedWall();

            Series[] modelling = Draw(ActiveView.Modelling);
            Assert.True(Has(modelling, "StringerCompressionOnly-0") && Has(modelling, "Stringer-0") && Has(modelling, "Support-0") && Has(modelling, "Load-0"));
            Assert.False(Has(modelling, "Reaction-0") || Has(modelling, "StringerForce-0"));

            Series[] reactions = Draw(ActiveView.ReactionsAndShearForces);
            Assert.True(Has(reactions, "Reaction-0"));
            Assert.Equal(4, reactions.Single(series => series.Name == "ShearForcesResults").Points.Count);

            // Vertical stringers get their diagrams and labels across them, turned upright; the middle one
            // carries the load down in compression, the bottom chord is in tension.
            Series[] forces = Draw(ActiveView.StringerForces);
            Assert.False(Has(forces, "Support-0"));
            DataPoint[] labels = forces.Single(series => series.Name == "StringerForcesText").Points.ToArray();
            Assert.Contains(labels, label => label.Label == "-100" && label.LabelAngle == -90 && label.LabelForeColor == Color.Blue);
            Assert.Contains(labels, label => label.Label == "17" && label.LabelAngle == 0 && label.LabelForeColor == Color.Red);
            Assert.Contains(forces.Where(series => series.Name.StartsWith("StringerForce-")).SelectMany(series => series.Points), point => point.Color == DrawingSettings.TensionColor);

            Series[] reinforcement = Draw(ActiveView.Reinforcement);
            Assert.True(Has(reinforcement, "TensionStringers-0") && Has(reinforcement, "StringerReinforcementGroup-1-0"));
            Assert.False(Has(reinforcement, "Nodes"));

            // A stringer taken out of the model is drawn no more.
            StringerModel.Stringers[0].Type = StringerType.Inactive;
            Assert.False(Has(Draw(ActiveView.Modelling), "StringerCompressionOnly-0"));
        }

        [Fact]
        public void TheCurrentGroupRowSelectsItsStringers()
        {
            SolvedWall();
            var grid = new DataGridView { Name = "dataGridViewStringerReinforcement", DataSource = new BindingList<StringerReinforcementGroupModel>(StringerModel.StringerReinforcementGroups) };
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Drawings.SelectStringers(grid);
            Assert.Equal(new[] { 5 }, Drawings.SelectedStringers);
            form.Close();
        }

        [Fact]
        public void BuildPdfReportsEverySectionWithTheReinforcementTables()
        {
            SolvedWall();
            PdfPlot.SettingsCyveVik.ShowReportType2 = PdfPlot.ReportType.Long;
            // The report names the signed-in user; the sign-in is taken as granted, which the licence
            // server stand-in never does.
            object client = typeof(global::CyveVik.Services.LicenseService).GetField("_client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(global::CyveVik.Services.LicenseService.GetInstance());
            PropertyInfo user = client.GetType().GetProperty("User");
            user.SetValue(client, new UserModel { UserName = "Anna van Berg" });
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            try
            {
                var settings = new PdfSettings(chart2, chart3, chart1, panel, "Wall");
                settings.Show();
                settings.Controls.Find("textBoxTitle", true)[0].Text = "Wall W1";
                // The path goes into the save dialog, which is saved; a message box after it is closed.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        ComboBox name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.StartsWith("Wall"));
                        if (name != null)
                            name.Text = path;
                        form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "OK")?.PerformClick();
                    }
                };
                timer.Start();
                ((Button)settings.Controls.Find("buttonBuild", true)[0]).PerformClick();
                timer.Stop();
                Assert.True(settings.IsDisposed);
            }
            finally
            {
                user.SetValue(client, null);
            }

            var start = new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            string text = Process.Start(start).StandardOutput.ReadToEnd();
            foreach (string heading in new[] { "Wall W1", "Anna van Berg", "Input - Load Combination 1", "Stringer Numbers", "Reactions and Shear Forces - Load Combination 1", "Vertical Stringer Forces", "Reinforcement", "Shear fields" })
                Assert.Contains(heading, text);
            // The stringer reinforcement table: group 1 holds stringer 5 with two 12 mm bars.
            Assert.Matches(@"#\s+Stringers\s+n\s+u", text);
            Assert.Matches(@"\n\s*1\s+5\s+2\s+12\s", text);
            File.Delete(path);
        }

        [Fact]
        public void DraggingOverTheTopRowAndDeletingTakesItsStringersOut()
        {
            var form = new global::CyveVik.CyveVik(new string[0]);
            form.Show();
            var chart = (Chart)form.Controls.Find("chart1", true)[0];
            ChartArea area = chart.ChartAreas[0];
            double top = Drawings.ScaleY(StringerModel.YCoordinates.Max()), d = 0.1 * Drawings.ScaleY(StringerModel.YCoordinates[1]);
            void mouse(string name, double x, double y) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)area.AxisX.ValueToPixelPosition(x), (int)area.AxisY.ValueToPixelPosition(y), 0) });
            mouse("OnMouseDown", area.AxisX.Minimum, top + d);
            mouse("OnMouseUp", area.AxisX.Maximum, top - d);
            // The drag selects the top row's stringers; Stringers > Delete in the menu it opens takes them out.
            ((ToolStripMenuItem)form.GetType().GetField("removeStringersToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
            Assert.Equal(StringerModel.Stringers.Where(s => s.GetNode1.y() == StringerModel.YCoordinates.Max() && s.GetNode2.y() == s.GetNode1.y()),
                StringerModel.Stringers.Where(s => s.Type == StringerType.Inactive));
            form.Dispose();
        }
    }
}
