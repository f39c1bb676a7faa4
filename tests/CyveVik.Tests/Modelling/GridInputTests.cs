using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CyveVik.Tests.MainForm;
using LinearProgramming;
using Xunit;

namespace CyveVik.Tests.Modelling
{
    /// <summary>
    /// The four side-panel grids driven by window messages as a user's clicks and key strokes reach them
    /// under Mono: mouse messages to the grid's window procedure, key messages to the control that has the
    /// focus (dialog keys such as Tab and Enter through PreProcessMessage first). The form is enlarged so
    /// that the grids show more rows. The bound lists hold only the typed rows once the new row is left or
    /// EndInputEdit (run by Save, Calculate and the tools) has run.
    /// </summary>
    [Collection("StringerModel")]
    public class GridInputTests
    {
        private const int WM_KEYDOWN = 0x100, WM_CHAR = 0x102, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202, WM_MOUSEWHEEL = 0x20A;

        private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        private static MainFormHost Host()
        {
            var host = new MainFormHost();
            host.Form.Size = new Size(1100, 990);
            Application.DoEvents();
            return host;
        }

        private static void Send(Control control, int msg, int wParam, int lParam)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
            if ((msg != WM_KEYDOWN && msg != WM_CHAR) || !control.PreProcessMessage(ref m))
                WndProc.Invoke(control, new object[] { m });
            Application.DoEvents();
        }

        /// <summary>The control that has the keyboard focus (none when Mono lost it), where a key stroke goes.</summary>
        private static Control Focused(Control parent) =>
            MainFormHost.AllControls(parent).FirstOrDefault(control => control.Focused);

        private static void Press(Form form, Keys key, char typed = '\0')
        {
            if (Focused(form) != null)
                Send(Focused(form), WM_KEYDOWN, (int)key, 0);
            if (typed != '\0' && Focused(form) != null)
                Send(Focused(form), WM_CHAR, typed, 0);
        }

        private static void Type(Form form, string text)
        {
            foreach (char typed in text)
                Press(form, typed == '-' ? Keys.OemMinus : (Keys)typed, typed);
        }

        /// <summary>A left click at x pixels into a cell, the grid scrolled with the wheel until the cell shows.</summary>
        private static void Click(DataGridView grid, int column, int row, int x = 5)
        {
            for (int turn = 0; turn < 20 && grid.GetCellDisplayRectangle(column, row, false).Height == 0; turn++)
                Send(grid, WM_MOUSEWHEEL, (row < grid.HitTest(10, 30).RowIndex ? 120 : -120) << 16, 0);
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            int at = (cell.Y + cell.Height / 2) << 16 | (cell.X + x);
            Send(grid, WM_LBUTTONDOWN, 1, at);
            Send(grid, WM_LBUTTONUP, 0, at);
        }

        /// <summary>Clicks the grid's new row in its first editable cell and types the cells, Tab between them and Enter after the last.</summary>
        private static void TypeRow(MainFormHost host, string grid, params string[] cells)
        {
            var dataGridView = host.Control<DataGridView>(grid);
            Click(dataGridView, dataGridView.Columns[0].ReadOnly ? 1 : 0, dataGridView.NewRowIndex);
            for (int i = 0; i < cells.Length; i++)
            {
                Type(host.Form, cells[i]);
                Press(host.Form, i < cells.Length - 1 ? Keys.Tab : Keys.Enter);
            }
        }

        private static int RowOf(DataGridView grid, string first) =>
            grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].FormattedValue == first).Index;

        /// <summary>Each grid shows its bound list's items and the new row.</summary>
        private static void AssertRowsAreTheItems(MainFormHost host, params string[] grids)
        {
            foreach (var grid in grids.Select(name => host.Control<DataGridView>(name)))
                Assert.Equal(((System.Collections.IList)grid.DataSource).Count + 1, grid.Rows.Count);
        }

        private static bool Drawn(MainFormHost host, string series) =>
            host.Control<Chart>("chart1").Series.Any(item => item.Name == series && item.Points.Count > 0);

        [Fact]
        public void RowsTypedOneAfterTheOtherIntoEachGridsNewRowAreTakenAndDrawn()
        {
            using (var host = Host())
            {
                TypeRow(host, "InputPointSupports", "15", "");
                TypeRow(host, "InputPointSupports", "16", "");
                TypeRow(host, "InputStringerSupports", "3", "");
                TypeRow(host, "InputStringerSupports", "7", "");
                TypeRow(host, "InputPointLoads", "2", "10", "-5");
                TypeRow(host, "InputPointLoads", "4", "", "-20");
                TypeRow(host, "InputStringerLoads", "4", "20");
                TypeRow(host, "InputStringerLoads", "8", "-15");
                // A node that does not exist is not taken.
                TypeRow(host, "InputPointSupports", "99", "");

                // The grids left hold their typed rows; the new row's item of the grid still in use goes with
                // EndInputEdit.
                Assert.Equal(new[] { "3", "7" }, StringerModel.StringerSupports.Select(item => item.StringerNumber));
                AssertRowsAreTheItems(host, "InputStringerSupports", "InputPointLoads", "InputStringerLoads");
                host.Call("EndInputEdit");
                Assert.Equal(new[] { "15", "16" }, StringerModel.NodeSupports.Select(item => item.NodeNumber));
                AssertRowsAreTheItems(host, "InputPointSupports");
                var loads = StringerModel.LoadCombinations[0].NodeLoads;
                Assert.Equal(new[] { "2", "4" }, loads.Select(item => item.NodeNumber));
                Assert.Equal(new[] { 10e3, 0 }, loads.Select(item => item.Fx));
                Assert.Equal(new[] { -5e3, -20e3 }, loads.Select(item => item.Fy));
                var stringerLoads = StringerModel.LoadCombinations[0].StringerLoads;
                Assert.Equal(new[] { "4", "8" }, stringerLoads.Select(item => item.StringerNumber));
                Assert.Equal(new[] { 20e3, -15e3 }, stringerLoads.Select(item => item.F));
                Assert.True(Drawn(host, "Load-1") && Drawn(host, "StringerLoad-1"), "loads drawn");
            }
        }

        [Fact]
        public void ClicksOnOrBesideTheTickBoxesFixPointSupportsThatStayFixed()
        {
            using (var host = Host())
            {
                var grid = host.Control<DataGridView>("InputPointSupports");
                int box = grid.Columns[1].Width / 2;
                TypeRow(host, "InputPointSupports", "15", "");
                Click(grid, 1, RowOf(grid, "15"), box);
                Click(grid, 3, RowOf(grid, "15"));
                TypeRow(host, "InputPointSupports", "16", "");
                Click(grid, 3, RowOf(grid, "16"), box);
                Click(grid, 0, RowOf(grid, "15"));

                // The item Mono added when Enter moved on to the new row goes when the new row is left.
                var supports = StringerModel.NodeSupports;
                Assert.Equal(2, supports.Count);
                Assert.True(supports[0].FxFixed && supports[0].FyFixed, "15 fixed in Fx and Fy");
                Assert.True(!supports[1].FxFixed && supports[1].FyFixed, "16 fixed in Fy");
                Assert.True(Drawn(host, "Support-0") && Drawn(host, "Support-1"), "supports drawn");
            }
        }

        [Fact]
        public void AUniformLoadWithTheCurrentCellOnTheNewRowAndASecondCombinationRebindThePointLoads()
        {
            using (var host = Host())
            {
                var grid = host.Control<DataGridView>("InputPointLoads");
                TypeRow(host, "InputPointLoads", "12", "", "-5");
                Click(grid, 0, grid.NewRowIndex);
                // -10 kN/m along the top edge, from x = 0 to 4 m at y = 3 m.
                using (MainFormHost.Fill("0", "3", "4", "3", "-10"))
                    host.Field<ToolStripMenuItem>("uniformLoadToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "0", "1", "12", "2", "3", "4" }, grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].FormattedValue).Where(node => node != "").OrderBy(node => node));
                Assert.Null(grid.Rows[grid.NewRowIndex].DataBoundItem);
                Assert.True(Drawn(host, "Load-5"), "uniform load drawn");

                TypeRow(host, "InputPointLoads", "2", "", "-1");
                using (MainFormHost.Answer(form => MainFormHost.Press(form, "OK")))
                    host.Control<Button>("buttonAddLoadcombination").PerformClick();
                Assert.Equal(7, StringerModel.LoadCombinations[0].NodeLoads.Count); // and not the new row's item left behind by the rebinding
                TypeRow(host, "InputPointLoads", "6", "5");
                TypeRow(host, "InputPointLoads", "9", "", "-8");
                host.Call("EndInputEdit");
                var loads = StringerModel.LoadCombinations[1].NodeLoads;
                Assert.Equal(new[] { "6", "9" }, loads.Select(item => item.NodeNumber));
                Assert.Equal(new[] { 5e3, 0 }, loads.Select(item => item.Fx));
                Assert.Equal(new[] { 0, -8e3 }, loads.Select(item => item.Fy));
                Assert.True(Drawn(host, "Load-1"), "second combination's loads drawn");
            }
        }

        [Fact]
        public void ShearFieldLimitsAndReinforcementGroupsTypedFromTheFirstEditableCellAreTakenOnce()
        {
            using (var host = Host())
            {
                host.Control<RadioButton>("ShowReactionsAndShearForces").Checked = true;
                TypeRow(host, "dataGridViewModifyShear", "1", "50");
                TypeRow(host, "dataGridViewModifyShear", "2,3", "70");
                host.Control<RadioButton>("ShowReinforcement").Checked = true;
                // The first group of an empty grid: Mono put its item's current cell in the # column.
                TypeRow(host, "dataGridViewStringerReinforcement", "3", "2", "12");
                TypeRow(host, "dataGridViewStringerReinforcement", "1,2", "5", "8");
                TypeRow(host, "dataGridViewShearReinforcement", "4", "2", "10", "150");
                TypeRow(host, "dataGridViewShearReinforcement", "5", "3");
                host.Call("EndInputEdit");

                Assert.Equal(new[] { "1/50", "2,3/70" }, StringerModel.ShearFieldLimitGroups.Select(g => g.DisplayShearFieldsString + "/" + g.DisplayShearLimitString));
                Assert.Equal(new[] { "3/2/12", "1,2/5/8" }, StringerModel.StringerReinforcementGroups.Select(g => g.DisplayStringersString + "/" + g.DisplayNString + "/" + g.DisplayØString));
                Assert.Equal(new[] { "4/2/10/150", "5/3/6/400" }, StringerModel.ShearReinforcementGroups.Select(g => g.DisplayShearFieldsString + "/" + g.DisplayNLayersString + "/" + g.DisplayØXString + "/" + g.DisplaySpacingXString));
                AssertRowsAreTheItems(host, "dataGridViewModifyShear", "dataGridViewStringerReinforcement", "dataGridViewShearReinforcement");
            }
        }

        [Fact]
        public void TheDeleteColumnOfTheLastOrFirstOfTwoTypedRowsTakesOutThatItemAndTheGridRebinds()
        {
            using (var host = Host())
            {
                var loads = host.Control<DataGridView>("InputPointLoads");
                TypeRow(host, "InputPointLoads", "2", "", "-100");
                TypeRow(host, "InputPointLoads", "7", "50");
                host.Control<Chart>("chart1").Focus();
                Click(loads, 3, RowOf(loads, "7"));
                Assert.Equal(new[] { "2" }, StringerModel.LoadCombinations[0].NodeLoads.Select(item => item.NodeNumber));
                AssertRowsAreTheItems(host, "InputPointLoads");
                Assert.False(Drawn(host, "Load-1"), "deleted load not drawn");
                // The first of two then: the row below keeps its own node.
                TypeRow(host, "InputPointLoads", "9", "");
                Click(loads, 3, RowOf(loads, "2"));
                Assert.Equal(new[] { "9" }, StringerModel.LoadCombinations[0].NodeLoads.Select(item => item.NodeNumber));

                host.Control<RadioButton>("ShowReinforcement").Checked = true;
                var groups = host.Control<DataGridView>("dataGridViewShearReinforcement");
                TypeRow(host, "dataGridViewShearReinforcement", "4", "2");
                TypeRow(host, "dataGridViewShearReinforcement", "5", "3");
                Click(groups, 8, RowOf(groups, "2"));
                Assert.Equal(new[] { "4" }, StringerModel.ShearReinforcementGroups.Select(g => g.DisplayShearFieldsString));

                // Leaving the grids and rebinding them (another view, EndInputEdit as Save and Calculate run it) throws nothing.
                host.Control<RadioButton>("ShowReactionsAndShearForces").Checked = true;
                host.Call("EndInputEdit");
                host.Call("DatabindDataToDatagridview");
                AssertRowsAreTheItems(host, "InputPointLoads", "dataGridViewShearReinforcement");
            }
        }
    }
}
