/*
 * These tests drive the main form the way a user would, by calling its named event handlers
 * through MainFormHost with synthetic mouse, key and grid events. They then check the static state
 * those handlers change: StringerModel's coordinates, stringers, shear fields, supports and load
 * combinations, and the selections and zoom in Drawings. Each test builds a fresh host inside a
 * using block, so it starts from the default grid. The helpers turn model coordinates into pixel
 * positions on a chart, and reach the protected On* methods of controls through reflection to
 * stand in for real input. Because the state is static, the xUnit collection runs these tests one
 * at a time.
 */
using System;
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
    /// The modelling jobs of the main form, driven through its handlers as a user's clicks and typing
    /// reach them, on a form built as Program.Main builds it (a 5 x 4 grid of 1 m, nodes 0-4 on the top row).
    /// </summary>
    [Collection("StringerModel")]
    public class ModellingTests
    {
        /// <summary>
        /// Converts model coordinates to a left-button mouse event at the matching pixel of the
        /// chart's first area, then shifts it by dx, dy pixels. The position is rounded to the
        /// nearest pixel, so a point at 1.6 px becomes 2. delta is the wheel amount for handlers
        /// that read it.
        /// </summary>
        private static MouseEventArgs At(Chart chart, double x, double y, int dx = 0, int dy = 0, int delta = 0) =>
            new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(chart.ChartAreas[0].AxisX.ValueToPixelPosition(x)) + dx, (int)Math.Round(chart.ChartAreas[0].AxisY.ValueToPixelPosition(y)) + dy, delta);

        /// <summary>Moves onto and clicks a ruler (chart2 or chart3) where its series point or annotation is drawn.</summary>
        private static void Click(MainFormHost host, string chartName, MouseEventArgs e)
        {
            // The move goes to the handler before the click, so the chart has seen the pointer at
            // the spot where the click lands, as it would with a real mouse.
            var chart = host.Control<Chart>(chartName);
            host.Call(chartName + "_MouseMove", chart, e);
            host.Call(chartName + "_MouseClick", chart, e);
        }

        private static void ClickIcon(MainFormHost host, string chartName, string series)
        {
            // Icons are single-point series, so point 0 gives the position to click.
            DataPoint point = host.Control<Chart>(chartName).Series[series].Points[0];
            Click(host, chartName, At(host.Control<Chart>(chartName), point.XValue, point.YValues[0]));
        }

        /// <summary>Clicks a spacing label (drawn above its anchor on chart2, left of it on chart3) and types into it.</summary>
        private static void TypeSpacing(MainFormHost host, string chartName, string label, string text)
        {
            var chart = host.Control<Chart>(chartName);
            Annotation annotation = chart.Annotations[label];
            // Clicking exactly on the anchor would miss the text, so the click is shifted 5 pixels
            // up on the horizontal ruler and 5 pixels left on the vertical one.
            Click(host, chartName, chartName == "chart2" ? At(chart, annotation.AnchorX, annotation.AnchorY, 0, -5) : At(chart, annotation.AnchorX, annotation.AnchorY, -5, 0));
            // Single() expects the click to have opened exactly one edit box on the chart; it
            // throws if none or several are there.
            TextBox box = chart.Controls.OfType<TextBox>().Single();
            box.Text = text;
            // Enter is raised through the protected OnKeyDown, so the box's own KeyDown handler
            // commits the typed text.
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Finds Control's protected method by name with a parameter of exactly the event's runtime
        /// type. A KeyEventArgs therefore selects OnKeyDown(KeyEventArgs), and the method is
        /// invoked on the given control.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        /// <summary>
        /// Sends a press at the first point, a move to the second and a release there. A drag from
        /// right to left gives a crossing box, and one from left to right gives a window.
        /// </summary>
        private static void Drag(MainFormHost host, double x1, double y1, double x2, double y2)
        {
            var chart = host.Control<Chart>("chart1");
            host.Call("chart1_MouseDown", chart, At(chart, x1, y1));
            host.Call("chart1_MouseMove", chart, At(chart, x2, y2));
            host.Call("chart1_MouseUp", chart, At(chart, x2, y2));
        }

        /// <summary>
        /// A series counts as drawn only if chart1 has a series of that name and it holds at least
        /// one point; an empty series of that name counts as not drawn.
        /// </summary>
        private static bool Drawn(MainFormHost host, string series) =>
            host.Control<Chart>("chart1").Series.Any(item => item.Name == series && item.Points.Count > 0);

        /// <summary>A user's click on a grid cell (mouse down and up where the cell is shown, scrolled to if need be).</summary>
        private static void ClickCell(DataGridView grid, int column, int row)
        {
            // A cell scrolled out of view has a display height of 0. Each wheel notch of +120
            // scrolls up when the target row lies above the row shown at (10, 30), and -120
            // scrolls down otherwise. After 10 turns it gives up and clicks wherever the rectangle
            // is.
            for (int turn = 0; turn < 10 && grid.GetCellDisplayRectangle(column, row, false).Height == 0; turn++)
                Raise(grid, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 30, row < grid.HitTest(10, 30).RowIndex ? 120 : -120));
            var cell = grid.GetCellDisplayRectangle(column, row, false);
            // A press and a release 5 pixels inside the cell's top-left corner. Check-box and
            // delete columns act on this click.
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
                Raise(grid, method, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
            // Lets the grid handle any queued messages, such as committing the click, before the
            // caller checks the model.
            Application.DoEvents();
        }

        /// <summary>Clicks a cell, types into it and presses Enter.</summary>
        private static void Type(DataGridView grid, int column, int row, string text)
        {
            ClickCell(grid, column, row);
            // A click alone may not start editing, so BeginEdit(true) opens the editor with its
            // text selected.
            if (!grid.IsCurrentCellInEditMode)
                grid.BeginEdit(true);
            // The text is set on the editing control, and the cell is marked dirty so that EndEdit
            // pushes the value through the grid's validation and into the model.
            grid.EditingControl.Text = text;
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>
        /// Starts a row: a click into the grid's new row. Mono's grid answers it by adding blank rows
        /// (mono/mono#12017); the first blank row takes the typing.
        /// </summary>
        private static int NewRow(DataGridView grid)
        {
            // The blank row returned is the first row that is neither the new-row placeholder nor
            // already holding a node number in column 0.
            ClickCell(grid, 0, grid.NewRowIndex);
            return grid.Rows.Cast<DataGridViewRow>().First(row => row.Index != grid.NewRowIndex && string.IsNullOrEmpty(row.Cells[0].FormattedValue as string)).Index;
        }

        [Fact]
        public void TheRulersAddAndRemoveGridLinesAndBaysAndTakeTypedSpacings()
        {
            using (var host = new MainFormHost())
            {
                // Adding column stringer 2 puts a line halfway between x = 1 and x = 2, at 1.5.
                // That gives 6 columns by 4 rows, so 24 nodes.
                ClickIcon(host, "chart2", "AddColumnStringer-2");
                Assert.Equal(new[] { 0, 1, 1.5, 2, 3, 4 }, StringerModel.XCoordinates);
                Assert.Equal(24, host.Control<Chart>("chart1").Series["Nodes"].Points.Count);
                // Removing row stringer 1 from {0, 1, 2, 3} leaves {0, 2, 3}.
                ClickIcon(host, "chart3", "RemoveRowStringer-1");
                Assert.Equal(new double[] { 0, 2, 3 }, StringerModel.YCoordinates);
                // The new last bay is 1 m wide, so 4 extends to 5.
                ClickIcon(host, "chart2", "AddLastVerticalShearField");
                Assert.Equal(new double[] { 0, 1, 1.5, 2, 3, 4, 5 }, StringerModel.XCoordinates);
                // Without its first bay the grid starts at 0 again.
                ClickIcon(host, "chart2", "RemoveFirstVerticalShearField");
                // The 1 m first bay goes and every line shifts down by 1: {0, 1, 1.5, 2, 3, 4, 5}
                // becomes {0, 0.5, 1, 2, 3, 4}.
                Assert.Equal(new[] { 0, 0.5, 1, 2, 3, 4 }, StringerModel.XCoordinates);
                ClickIcon(host, "chart3", "AddFirstHoizontalShearField");
                Assert.Equal(new double[] { 0, 2, 3, 4 }, StringerModel.YCoordinates);
                // Dropping the 2 m bay of {0, 2, 3, 4} and shifting the rest down by 2 gives {0,
                // 1, 2}.
                ClickIcon(host, "chart3", "RemoveLastHoizontalShearField");
                Assert.Equal(new double[] { 0, 1, 2 }, StringerModel.YCoordinates);
                // 5 bays across times 2 bays up makes 10 shear fields, and 6 x-lines times 3
                // y-lines makes 18 nodes.
                Assert.Equal(5 * 2, StringerModel.ShearFields.Count);
                Assert.Equal(18, host.Control<Chart>("chart1").Series["Nodes"].Points.Count);

                // A typed spacing (a comma is taken as the decimal point) moves every line after it.
                TypeSpacing(host, "chart2", "AMV-0", "2,5");
                Assert.Equal(new[] { 0, 2.5, 3, 4, 5, 6 }, StringerModel.XCoordinates);
                // The label is rewritten with a decimal point, whatever separator was typed.
                Assert.Equal("2.5", host.Control<Chart>("chart2").Annotations["AMV-0"].Text);
                // A column added and another removed, then a row spacing typed: the columns stay.
                ClickIcon(host, "chart2", "AddColumnStringer-1");
                ClickIcon(host, "chart2", "RemoveColumnStringer-2");
                // AMH-1, the second row spacing, goes from 1 to 3, so {0, 1, 2} becomes {0, 1, 4}.
                TypeSpacing(host, "chart3", "AMH-1", "3");
                Assert.Equal(new double[] { 0, 1, 4 }, StringerModel.YCoordinates);
                Assert.Equal(new[] { 0, 1.25, 3, 4, 5, 6 }, StringerModel.XCoordinates);
                // The nodes are redrawn from both changed grids, so a node sits at (1.25, 4).
                Assert.Contains(host.Control<Chart>("chart1").Series["Nodes"].Points, point => point.XValue == 1.25 && point.YValues[0] == 4);
            }
        }

        [Fact]
        public void Chart1SelectionsEditStringersAndShearFieldsAndTheWheelAndScaleBarZoomAndRescale()
        {
            using (var host = new MainFormHost())
            {
                // Adding column stringer 1 puts a line at x = 0.5, so the lines at 2 and 3 keep
                // their values for the drags below.
                ClickIcon(host, "chart2", "AddColumnStringer-1");
                var menu = host.Field<ContextMenuStrip>("RemoveContextMenuStrip");
                // The field between x = 2 and 3 whose top stringer lies at y = 2.
                ShearField field = StringerModel.ShearFields.Single(item => StringerModel.Stringers[item.StringerLeft].GetNode1.x() == 2 && StringerModel.Stringers[item.StringerTop].GetNode1.y() == 2);

                // A crossing box (dragged right to left) inside the field takes the field alone.
                Drag(host, 2.6, 1.6, 2.4, 1.4);
                Assert.True(menu.Visible);
                Assert.Equal(new[] { field.Index }, Drawings.SelectedShearFields);
                Assert.Empty(Drawings.SelectedStringers);
                // Removing a field leaves it in ShearFields and marks it inactive.
                host.Field<ToolStripMenuItem>("removeShearFieldsToolStripMenuItem").PerformClick();
                Assert.False(field.Active);

                // A window (left to right) round it takes the field and its four stringers; only adding is offered.
                Drag(host, 1.9, 0.9, 3.1, 2.1);
                Assert.Equal(4, Drawings.SelectedStringers.Count);
                Assert.True(host.Field<ToolStripMenuItem>("addShearFieldsToolStripMenuItem").Enabled);
                // The four stringers are still active, so the menu disables adding stringers.
                Assert.False(host.Field<ToolStripMenuItem>("addStringersToolStripMenuItem").Enabled);
                host.Field<ToolStripMenuItem>("addShearFieldsToolStripMenuItem").PerformClick();
                Assert.True(field.Active);

                // A crossing box over the middle of a vertical stringer takes that stringer.
                Drag(host, 1.1, 1.7, 0.9, 1.3);
                Stringer stringer = StringerModel.Stringers[Drawings.SelectedStringers.Single()];
                Assert.True(stringer.GetNode1.x() == 1 && stringer.GetNode2.x() == 1 && Math.Min(stringer.GetNode1.y(), stringer.GetNode2.y()) == 1);
                host.Field<ToolStripMenuItem>("CompressionOnlyStringersToolStripMenuItem").PerformClick();
                Assert.Equal(StringerType.CompressionOnly, stringer.Type);
                // Compression-only stringers are drawn in a series of their own, numbered from 0.
                Assert.True(Drawn(host, "StringerCompressionOnly-0"));

                // The wheel zooms in about the cursor and back out to the whole wall, no further.
                var chart1 = host.Control<Chart>("chart1");
                // The span of the x-axis before any zoom, used to check the zoom in and the
                // return.
                double span = chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum;
                host.Call("chart1_MouseWheel", chart1, At(chart1, 1, 1, delta: 120));
                // One notch in raises the zoom level from 0 to 1 and narrows the x-axis about the
                // point (1, 1).
                Assert.Equal(1, Drawings.Zoom);
                Assert.True(chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum < span);
                host.Call("chart1_MouseWheel", chart1, At(chart1, 1, 1, delta: -120));
                // Two notches out after one in: the level stops at 0 instead of going to -1, and
                // the span comes back to the starting width within 9 decimal places.
                host.Call("chart1_MouseWheel", chart1, At(chart1, 1, 1, delta: -120));
                Assert.Equal(0, Drawings.Zoom);
                Assert.Equal(span, chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum, 9);

                // The scale bar at 0 draws the uneven bays evenly; at its end, true to size.
                var scale = host.Control<TrackBar>("TrackScaleX");
                scale.Value = 0;
                // Setting Value in code raises no Scroll event, so the handler is called directly.
                host.Call("TrackScale_Scroll", scale, EventArgs.Empty);
                double[] x = chart1.Series["Nodes"].Points.Select(point => point.XValue).Distinct().OrderBy(value => value).ToArray();
                // With the bar at 0, every gap between adjacent node columns equals the first gap
                // within 9 decimal places, even though the bays are 0.5 and 1 m wide.
                Assert.All(x.Skip(1).Select((value, i) => value - x[i]), bay => Assert.Equal(x[1] - x[0], bay, 9));
                scale.Value = scale.Maximum;
                host.Call("TrackScale_Scroll", scale, EventArgs.Empty);
                // At the bar's maximum the drawn node columns are the model's x-coordinates
                // themselves.
                Assert.Equal(StringerModel.XCoordinates, chart1.Series["Nodes"].Points.Select(point => point.XValue).Distinct().OrderBy(value => value));

                // In the reactions view a drag opens the shear-group menu instead.
                host.Control<RadioButton>("ShowReactionsAndShearForces").Checked = true;
                // The remove menu is closed first, so the check below shows that this drag did not
                // open it again.
                menu.Close();
                Drag(host, 1.9, 0.9, 3.1, 2.1);
                Assert.True(host.Field<ContextMenuStrip>("ShearGroupsContextMenuStrip").Visible);
                Assert.False(menu.Visible);
            }
        }

        /// <summary>Answers the load combination dialog with a name, and message boxes with Yes (or OK).</summary>
        private static IDisposable Answer(string name) => MainFormHost.Answer(form =>
        {
            // The '&' mnemonic markers are stripped, so "&Yes" matches "Yes".
            var buttons = MainFormHost.AllControls(form).OfType<Button>().Select(button => button.Text.Replace("&", "")).ToList();
            // The name goes into the dialog's only text box. A null name, or a form without a text
            // box such as a message box, leaves the form as it is.
            if (name != null && MainFormHost.AllControls(form).OfType<TextBox>().Any())
                MainFormHost.AllControls(form).OfType<TextBox>().Single().Text = name;
            // Message boxes that ask a question get Yes; anything else gets OK.
            MainFormHost.Press(form, buttons.Contains("Yes") ? "Yes" : "OK");
        });

        [Fact]
        public void LoadCombinationsAreAddedRenamedAndDeletedWithTheListAndGridsFollowing()
        {
            using (var host = new MainFormHost())
            {
                var list = host.Control<ComboBox>("LoadCombinationListBox");
                // Reads the protected Items property of the Collection<NodeLoad> bound to the
                // point-load grid. That is the list it wraps, so the test can check which
                // combination's NodeLoads the grid shows by identity.
                object PointLoadsShown() => typeof(System.Collections.ObjectModel.Collection<LinearProgramming.Loads.NodeLoad>)
                    .GetProperty("Items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host.Control<DataGridView>("InputPointLoads").DataSource);

                using (Answer("Wind"))
                    host.Click("AddLoadCombinationButton_Click");
                // The default combination is kept, and the new one is added after it under the
                // typed name.
                Assert.Equal(new[] { "Load Combination 1", "Wind" }, StringerModel.LoadCombinations.Select(item => item.Name));
                Assert.Equal(1, list.SelectedIndex);
                Assert.Same(StringerModel.LoadCombinations[1], StringerModel.SelectedLoadCombination);
                // The grid is bound to the new combination's own NodeLoads list, not to a copy of
                // it.
                Assert.Same(StringerModel.LoadCombinations[1].NodeLoads, PointLoadsShown());

                using (Answer("Wind X"))
                    host.Click("buttonEditLoadcombination_Click");
                Assert.Equal("Wind X", StringerModel.LoadCombinations[1].Name);
                Assert.Equal("Wind X", list.GetItemText(list.SelectedItem));

                list.SelectedIndex = 0;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // handler is called after each change by hand.
                host.Call("LoadCombinationListBox_SelectionChangeCommitted", list, EventArgs.Empty);
                Assert.Same(StringerModel.LoadCombinations[0].NodeLoads, PointLoadsShown());
                list.SelectedIndex = 1;
                host.Call("LoadCombinationListBox_SelectionChangeCommitted", list, EventArgs.Empty);
                using (Answer(null))
                    host.Click("DeleteLoadCombinationButton_Click");
                // The selected combination, Wind X, is deleted from both the model and the list.
                // Selection falls back to the remaining one, and the grid is rebound to it.
                Assert.Equal(new[] { "Load Combination 1" }, StringerModel.LoadCombinations.Select(item => item.Name));
                Assert.Equal(new[] { "Load Combination 1" }, list.Items.Cast<LoadCombination>().Select(item => item.Name));
                Assert.Same(StringerModel.LoadCombinations[0], StringerModel.SelectedLoadCombination);
                Assert.Same(StringerModel.LoadCombinations[0].NodeLoads, PointLoadsShown());

                // The last combination stays: the code says so after the confirmation.
                using (Answer(null))
                    host.Click("DeleteLoadCombinationButton_Click");
                // Yes is answered to the confirmation, yet one combination still remains.
                Assert.Single(StringerModel.LoadCombinations);
            }
        }

        [Fact]
        public void SupportsAndLoadsAreTypedIntoTheirGridsAndDeletedThroughTheirDeleteColumn()
        {
            using (var host = new MainFormHost())
            {
                var supports = host.Control<DataGridView>("InputPointSupports");
                // Columns here are: 0 the node, 1 and 3 the check boxes for fixing Fx and Fy, 2
                // and 4 the custom Fx and Fy reactions, and 5 delete.
                int row = NewRow(supports);
                Type(supports, 0, row, "15");
                ClickCell(supports, 1, row);
                ClickCell(supports, 3, row);
                // Column 2 is filled only after both boxes are checked, and the typed 5 is stored
                // times 1000 as 5e3.
                Type(supports, 2, row, "5");
                LinearProgramming.Supports.NodeSupport support = StringerModel.NodeSupports.Single(item => item.Node != null);
                Assert.Equal("15", support.NodeNumber);
                Assert.True(support.FxFixed && support.FyFixed, "fixed");
                Assert.Equal(5e3, support.GetCustomFxReaction(StringerModel.LoadCombinations[0]));
                Assert.True(Drawn(host, "Support-0"), "support drawn");

                // A custom reaction belongs to the selected load combination.
                using (Answer("Wind"))
                    host.Click("AddLoadCombinationButton_Click");
                // The new combination Wind is now selected, and it has no custom reaction yet, so
                // the cell shows blank.
                Assert.Equal("", supports.Rows[row].Cells[2].FormattedValue);
                Type(supports, 2, row, "7");
                Assert.Equal(7e3, support.GetCustomFxReaction(StringerModel.LoadCombinations[1]));
                // The value typed under Wind is kept apart from the one stored for the first
                // combination.
                Assert.Equal(5e3, support.GetCustomFxReaction(StringerModel.LoadCombinations[0]));

                // A node that does not exist, or nothing, is not taken: the row keeps no node.
                int wrong = NewRow(supports);
                // Node 99 does not exist in the grid, and the empty text that follows is refused
                // too.
                Type(supports, 0, wrong, "99");
                Type(supports, 0, wrong, "");
                Assert.Equal("", supports.Rows[wrong].Cells[0].FormattedValue);
                // The bad row does not attach a node to any support, so only node 15's support has
                // one.
                Assert.Single(StringerModel.NodeSupports, item => item.Node != null);

                var loads = host.Control<DataGridView>("InputPointLoads");
                row = NewRow(loads);
                Type(loads, 0, row, "2");
                // Column 2 is Fy. The -100 typed lands in the selected combination, Wind, as
                // -100e3.
                Type(loads, 2, row, "-100");
                Assert.Equal(-100e3, StringerModel.LoadCombinations[1].NodeLoads.Single(item => item.Node != null).Fy);
                Assert.True(Drawn(host, "Load-0"), "load drawn");

                var stringerSupports = host.Control<DataGridView>("InputStringerSupports");
                row = NewRow(stringerSupports);
                // Stringer 3 by number, then column 1 to mark the support fixed.
                Type(stringerSupports, 0, row, "3");
                ClickCell(stringerSupports, 1, row);
                Assert.True(StringerModel.StringerSupports.Single(item => item.Stringer != null).Fixed, "stringer support fixed");
                Assert.Same(StringerModel.Stringers[3], StringerModel.StringerSupports.Single(item => item.Stringer != null).Stringer);

                var stringerLoads = host.Control<DataGridView>("InputStringerLoads");
                row = NewRow(stringerLoads);
                Type(stringerLoads, 0, row, "4");
                // Column 1 is the load, and 20 is stored as 20e3.
                Type(stringerLoads, 1, row, "20");
                Assert.Equal(20e3, StringerModel.LoadCombinations[1].StringerLoads.Single(item => item.Stringer != null).F);

                // The delete column takes the row out of the model.
                row = supports.Rows.Cast<DataGridViewRow>().Single(item => (string)item.Cells[0].FormattedValue == "15").Index;
                // Column 5 is the delete column. Clicking it takes the support out of the model
                // and out of chart1.
                ClickCell(supports, 5, row);
                Assert.DoesNotContain(StringerModel.NodeSupports, item => item.Node != null);
                Assert.False(Drawn(host, "Support-0"));
            }
        }

        [Fact]
        public void TheUniformLoadToolPutsPointLoadsOnTheSelectedCombination()
        {
            using (var host = new MainFormHost())
            {
                using (Answer("Snow"))
                    host.Click("AddLoadCombinationButton_Click");
                // -10 kN/m along the top edge, from x = 0 to 4 m at y = 3 m.
                using (MainFormHost.Fill("0", "3", "4", "3", "-10"))
                    host.Click("uniformLoadToolStripMenuItem_Click");

                // Only the selected combination, Snow, gets loads.
                Assert.Empty(StringerModel.LoadCombinations[0].NodeLoads);
                var loads = StringerModel.LoadCombinations[1].NodeLoads;
                Assert.Equal(new[] { "0", "1", "2", "3", "4" }, loads.Select(load => load.NodeNumber).OrderBy(node => node));
                // 4 m at -10 kN/m gives -40 kN in total. Each inner node takes its two half-bays,
                // 0.5 + 0.5 = 1 m, so -10 kN.
                Assert.Equal(-40e3, loads.Sum(load => load.Fy), 6);
                Assert.Equal(-10e3, loads.Single(load => load.NodeNumber == "2").Fy, 6);
                var grid = host.Control<DataGridView>("InputPointLoads");
                // Sorted by node, the end nodes show half a bay each, -5, and the inner nodes -10.
                Assert.Equal(new[] { "-5", "-10", "-10", "-10", "-5" }, grid.Rows.Cast<DataGridViewRow>().Where(row => row.Index != grid.NewRowIndex)
                    .OrderBy(row => row.Cells[0].FormattedValue).Select(row => (string)row.Cells[2].FormattedValue));
                // Five point loads are drawn, as Load-0 to Load-4.
                Assert.True(Drawn(host, "Load-4"));
            }
        }

        [Fact]
        public void SidePanelSectionsFoldAndTheViewsAndDisplayBoxesRedrawWhatTheyName()
        {
            using (var host = new MainFormHost())
            {
                var section = host.Control<TableLayoutPanel>("tableLayoutPanelPointSupport_Content");
                var sideBar = host.Control<TableLayoutPanel>("tableLayoutPanelSideBar");
                var button = host.Control<Button>("buttonPointSupports");
                // The first call folds the point-support section and sets its side-bar row, row 3,
                // to height 0. The second call shows it again at a percentage height.
                host.Call("ExpandCollapseButton_Click", button, EventArgs.Empty);
                Assert.False(section.Visible);
                Assert.Equal(0, sideBar.RowStyles[3].Height);
                host.Call("ExpandCollapseButton_Click", button, EventArgs.Empty);
                Assert.True(section.Visible);
                Assert.Equal(SizeType.Percent, sideBar.RowStyles[3].SizeType);

                // The reactions view shows the shear limits instead of the input, and the rulers lose their icons.
                host.Control<RadioButton>("ShowReactionsAndShearForces").Checked = true;
                // Checking the radio button fires its own handler, which switches the active view.
                Assert.Equal(ActiveView.ReactionsAndShearForces, StringerModel.DisplayOptions.activeView);
                Assert.False(host.Control<TableLayoutPanel>("tableLayoutPanelPointSupport_Button").Visible);
                Assert.True(host.Control<TableLayoutPanel>("tableLayoutPanelModifyShear_Button").Visible);
                // The add icons on the x ruler are no longer drawn in this view.
                Assert.DoesNotContain(host.Control<Chart>("chart2").Series, series => series.Name.StartsWith("AddColumnStringer"));

                // In the reinforcement view the display boxes choose what is drawn; the unit legend names it.
                host.Control<RadioButton>("ShowReinforcement").Checked = true;
                var shearForces = host.Control<CheckBox>("checkBoxShearForces");
                Annotation units = host.Control<Chart>("chart1").Annotations["Units"];
                // Ticking the box turns on the shear forces and adds the shear unit to the Units
                // legend on chart1; unticking it takes the unit out again.
                shearForces.Checked = true;
                Assert.True(StringerModel.ReinforcementSettings.ShowShearForces);
                Assert.Contains("[" + global::CyveVik.Library.Variables.UnitShear.Unit + "]", units.Text);
                shearForces.Checked = false;
                Assert.DoesNotContain("[" + global::CyveVik.Library.Variables.UnitShear.Unit + "]", units.Text);

                // Back in the modelling view, the folded input section, the nodes and the ruler
                // icons all return.
                host.Control<RadioButton>("ShowModelling").Checked = true;
                Assert.True(section.Visible);
                Assert.True(Drawn(host, "Nodes"));
                Assert.Contains(host.Control<Chart>("chart2").Series, series => series.Name.StartsWith("AddColumnStringer"));
            }
        }

        [Fact]
        public void RulerRulesZeroOrTextSpacingsAreRefusedAndTheOuterLinesCannotBeRemoved()
        {
            using (var host = new MainFormHost())
            {
                // A spacing of 0 and a text that is not a number both leave the grid at 0 to 4,
                // and the label goes back to showing 1.
                TypeSpacing(host, "chart2", "AMV-1", "0");
                TypeSpacing(host, "chart2", "AMV-1", "wide");
                Assert.Equal(new double[] { 0, 1, 2, 3, 4 }, StringerModel.XCoordinates);
                Assert.Equal("1", host.Control<Chart>("chart2").Annotations["AMV-1"].Text);
                Assert.Equal(new[] { "RemoveColumnStringer-1", "RemoveColumnStringer-2", "RemoveColumnStringer-3" },
                    host.Control<Chart>("chart2").Series.Select(series => series.Name).Where(name => name.StartsWith("RemoveColumnStringer")));
            }
        }

        [Fact]
        public void SelectionRulesSmallDragsTakeNothingAndBoxesMustHoldAWholeStringerOrCrossItsMiddle()
        {
            using (var host = new MainFormHost())
            {
                var menu = host.Field<ContextMenuStrip>("RemoveContextMenuStrip");
                // Under 1 % of the axes: a click, not a selection.
                Drag(host, 1.52, 1.52, 1.5, 1.5);
                Assert.Empty(Drawings.SelectedShearFields);
                Assert.False(menu.Visible);
                // A window holding one end of the stringers along y = 1 takes none of them.
                Drag(host, 0.5, 0.9, 1.5, 1.1);
                Assert.Empty(Drawings.SelectedStringers);
                // A crossing box near a stringer's end, outside its middle 60 %, takes it not.
                Drag(host, 1.15, 1.1, 1.05, 0.9);
                Assert.Empty(Drawings.SelectedStringers);
                Drag(host, 1.6, 1.1, 1.4, 0.9);
                Assert.Single(Drawings.SelectedStringers);
                Assert.True(menu.Visible);
                // Only active stringers caught: Add is offered for nothing, Delete and Compression only are.
                Assert.False(menu.Items[0].Enabled);
                Assert.True(menu.Items[1].Enabled && host.Field<ToolStripMenuItem>("CompressionOnlyStringersToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void GridRulesUncheckingClearsTheCustomReactionAndLoadTextMustBeANumber()
        {
            using (var host = new MainFormHost())
            {
                var supports = host.Control<DataGridView>("InputPointSupports");
                int row = NewRow(supports);
                // Column 3 is clicked to check Fy fixed and a custom Fy of 12 is typed. The second
                // click on column 3 unchecks it again.
                Type(supports, 0, row, "0");
                ClickCell(supports, 3, row);
                Type(supports, 4, row, "12");
                ClickCell(supports, 3, row);
                var support = StringerModel.NodeSupports.Single(item => item.Node != null);
                Assert.False(support.FyFixed);
                // Unchecking also clears the custom Fy reaction stored for the selected
                // combination.
                Assert.Null(support.GetCustomFyReaction(StringerModel.SelectedLoadCombination));

                var loads = host.Control<DataGridView>("InputPointLoads");
                row = NewRow(loads);
                Type(loads, 0, row, "1");
                Type(loads, 1, row, "30");
                // "thirty" is refused, and Fx keeps the 30e3 set by the previous entry.
                Type(loads, 1, row, "thirty");
                var load = StringerModel.SelectedLoadCombination.NodeLoads.Single(item => item.Node != null);
                Assert.Equal(30e3, load.Fx);
                // An empty cell resets Fx to 0.
                Type(loads, 1, row, "");
                Assert.Equal(0, load.Fx);

                // Cancel in the load combination dialog adds none.
                using (MainFormHost.Answer(form => MainFormHost.Press(form, "Cancel")))
                    host.Click("AddLoadCombinationButton_Click");
                Assert.Single(StringerModel.LoadCombinations);
            }
        }
    }
}
