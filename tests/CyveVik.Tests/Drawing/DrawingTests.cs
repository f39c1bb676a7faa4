/*
 * These tests check that drawing the shared static stringer model puts each view's layers on the
 * main chart, that the current reinforcement-group grid row selects its stringers, and that a drag
 * followed by Stringers > Delete on the main form deactivates stringers. Because every test reads
 * and changes StringerModel, they sit in one xUnit collection, so none runs in parallel with
 * another test that uses it. SolvedWall rebuilds and solves the model before the drawing tests.
 * Draw then renders into static charts and a panel, and the tests judge layers by series name.
 */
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
            // The group is added after solving, so it only affects drawing and selection; index 5
            // is the stringer the selection test later expects.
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

        /// <summary>
        /// These charts and the panel are shared by every Draw call, so each view draws over the
        /// same series collection as the view before it.
        /// </summary>
        private static Chart chart1 = NewChart(188, 203), chart2 = NewChart(188, 81), chart3 = NewChart(75, 203);
        private static Panel panel = new Panel { Size = new Size(800, 600) };

        private static Series[] Draw(ActiveView view)
        {
            var options = new DisplayOptions { activeView = view };
            // Wait blocks on the returned task so the series are complete before they are read.
            Drawings.DrawStringerCharts(StringerModel.LoadCombinations[0], StringerModel.ReinforcementSettings, options, false, chart1, chart2, chart3, panel).Wait();
            // Only series with points count as drawn, so layers a view leaves empty are ignored.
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
            // Four points, one for each shear field of the 2 x 2 wall.
            Assert.Equal(4, reactions.Single(series => series.Name == "ShearForcesResults").Points.Count);

            // Vertical stringers get their diagrams and labels across them, turned upright; the middle one
            // carries the load down in compression, the bottom chord is in tension.
            Series[] forces = Draw(ActiveView.StringerForces);
            Assert.False(Has(forces, "Support-0"));
            DataPoint[] labels = forces.Single(series => series.Name == "StringerForcesText").Points.ToArray();
            // The label is in kN, so the 100e3 N load shows as -100, blue for compression on a
            // vertical stringer.
            Assert.Contains(labels, label => label.Label == "-100" && label.LabelAngle == -90 && label.LabelForeColor == Color.Blue);
            Assert.Contains(labels, label => label.Label == "17" && label.LabelAngle == 0 && label.LabelForeColor == Color.Red);
            Assert.Contains(forces.Where(series => series.Name.StartsWith("StringerForce-")).SelectMany(series => series.Points), point => point.Color == DrawingSettings.TensionColor);

            Series[] reinforcement = Draw(ActiveView.Reinforcement);
            Assert.True(Has(reinforcement, "TensionStringers-0") && Has(reinforcement, "StringerReinforcementGroup-1-0"));
            Assert.False(Has(reinforcement, "Nodes"));

            // A stringer taken out of the model is drawn no more.
            StringerModel.Stringers[0].Type = StringerType.Inactive;
            // The type change is drawn without solving again.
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
            // The grid only creates its rows once the form is shown, which is why the form is
            // shown before this line.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Drawings.SelectStringers(grid);
            // 5 is the one stringer put into the group by SolvedWall.
            Assert.Equal(new[] { 5 }, Drawings.SelectedStringers);
            form.Close();
        }

        [Fact]
        public void DraggingOverTheTopRowAndDeletingTakesItsStringersOut()
        {
            var form = new global::CyveVik.CyveVik(new string[0]);
            form.Show();
            var chart = (Chart)form.Controls.Find("chart1", true)[0];
            ChartArea area = chart.ChartAreas[0];
            // d is a tenth of the scaled first y-spacing, so the drag reaches just above and just
            // below the top row without touching the next row.
            double top = Drawings.ScaleY(StringerModel.YCoordinates.Max()), d = 0.1 * Drawings.ScaleY(StringerModel.YCoordinates[1]);
            // OnMouseDown and OnMouseUp are protected, so they are called through reflection, with
            // axis values turned into chart pixels.
            void mouse(string name, double x, double y) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)area.AxisX.ValueToPixelPosition(x), (int)area.AxisY.ValueToPixelPosition(y), 0) });
            // The drag runs from the left edge above the top row to the right edge below it, so
            // the box spans the top row's horizontal stringers.
            mouse("OnMouseDown", area.AxisX.Minimum, top + d);
            mouse("OnMouseUp", area.AxisX.Maximum, top - d);
            // The drag selects the top row's stringers; Stringers > Delete in the menu it opens takes them out.
            ((ToolStripMenuItem)form.GetType().GetField("removeStringersToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
            // Assert.Equal compares the sequences in order, so exactly the top horizontal
            // stringers, in model order, must be the inactive ones.
            Assert.Equal(StringerModel.Stringers.Where(s => s.GetNode1.y() == StringerModel.YCoordinates.Max() && s.GetNode2.y() == s.GetNode1.y()),
                StringerModel.Stringers.Where(s => s.Type == StringerType.Inactive));
            form.Dispose();
        }
    }
}
