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
        private static MouseEventArgs At(Chart chart, double x, double y, int dx = 0, int dy = 0, int delta = 0) =>
            new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(chart.ChartAreas[0].AxisX.ValueToPixelPosition(x)) + dx, (int)Math.Round(chart.ChartAreas[0].AxisY.ValueToPixelPosition(y)) + dy, delta);

        /// <summary>Moves onto and clicks a ruler (chart2 or chart3) where its series point or annotation is drawn.</summary>
        private static void Click(MainFormHost host, string chartName, MouseEventArgs e)
        {
            var chart = host.Control<Chart>(chartName);
            host.Call(chartName + "_MouseMove", chart, e);
            host.Call(chartName + "_MouseClick", chart, e);
        }

        private static void ClickIcon(MainFormHost host, string chartName, string series)
        {
            DataPoint point = host.Control<Chart>(chartName).Series[series].Points[0];
            Click(host, chartName, At(host.Control<Chart>(chartName), point.XValue, point.YValues[0]));
        }

        /// <summary>Clicks a spacing label (drawn above its anchor on chart2, left of it on chart3) and types into it.</summary>
        private static void TypeSpacing(MainFormHost host, string chartName, string label, string text)
        {
            var chart = host.Control<Chart>(chartName);
            Annotation annotation = chart.Annotations[label];
            Click(host, chartName, chartName == "chart2" ? At(chart, annotation.AnchorX, annotation.AnchorY, 0, -5) : At(chart, annotation.AnchorX, annotation.AnchorY, -5, 0));
            TextBox box = chart.Controls.OfType<TextBox>().Single();
            box.Text = text;
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        private static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        private static void Drag(MainFormHost host, double x1, double y1, double x2, double y2)
        {
            var chart = host.Control<Chart>("chart1");
            host.Call("chart1_MouseDown", chart, At(chart, x1, y1));
            host.Call("chart1_MouseMove", chart, At(chart, x2, y2));
            host.Call("chart1_MouseUp", chart, At(chart, x2, y2));
        }

        private static bool Drawn(MainFormHost host, string series) =>
            host.Control<Chart>("chart1").Series.Any(item => item.Name == series && item.Points.Count > 0);

        /// <summary>A user's click on a grid cell (mouse down and up where the cell is shown).</summary>
        private static void ClickCell(DataGridView grid, int column, int row)
        {
            var cell = grid.GetCellDisplayRectangle(column, row, false);
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
                Raise(grid, method, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
            Application.DoEvents();
        }

        /// <summary>Clicks a cell, types into it and presses Enter.</summary>
        private static void Type(DataGridView grid, int column, int row, string text)
        {
            ClickCell(grid, column, row);
            if (!grid.IsCurrentCellInEditMode)
                grid.BeginEdit(true);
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
            ClickCell(grid, 0, grid.NewRowIndex);
            return grid.Rows.Cast<DataGridViewRow>().First(row => row.Index != grid.NewRowIndex && string.IsNullOrEmpty(row.Cells[0].FormattedValue as string)).Index;
        }

        [Fact]
        public void TheRulersAddAndRemoveGridLinesAndBaysAndTakeTypedSpacings()
        {
            using (var host = new MainFormHost())
            {
                ClickIcon(host, "chart2", "AddColumnStringer-2");
                Assert.Equal(new[] { 0, 1, 1.5, 2, 3, 4 }, StringerModel.XCoordinates);
                Assert.Equal(24, host.Control<Chart>("chart1").Series["Nodes"].Points.Count);
                ClickIcon(host, "chart3", "RemoveRowStringer-1");
                Assert.Equal(new double[] { 0, 2, 3 }, StringerModel.YCoordinates);
                ClickIcon(host, "chart2", "AddLastVerticalShearField");
                Assert.Equal(new double[] { 0, 1, 1.5, 2, 3, 4, 5 }, StringerModel.XCoordinates);
                // Without its first bay the grid starts at 0 again.
                ClickIcon(host, "chart2", "RemoveFirstVerticalShearField");
                Assert.Equal(new[] { 0, 0.5, 1, 2, 3, 4 }, StringerModel.XCoordinates);
                ClickIcon(host, "chart3", "AddFirstHoizontalShearField");
                Assert.Equal(new double[] { 0, 2, 3, 4 }, StringerModel.YCoordinates);
                ClickIcon(host, "chart3", "RemoveLastHoizontalShearField");
                Assert.Equal(new double[] { 0, 1, 2 }, StringerModel.YCoordinates);
                Assert.Equal(5 * 2, StringerModel.ShearFields.Count);
                Assert.Equal(18, host.Control<Chart>("chart1").Series["Nodes"].Points.Count);

                // A typed spacing (a comma is taken as the decimal point) moves every line after it.
                TypeSpacing(host, "chart2", "AMV-0", "2,5");
                Assert.Equal(new[] { 0, 2.5, 3, 4, 5, 6 }, StringerModel.XCoordinates);
                Assert.Equal("2.5", host.Control<Chart>("chart2").Annotations["AMV-0"].Text);
                // A column added and another removed, then a row spacing typed: the columns stay.
                ClickIcon(host, "chart2", "AddColumnStringer-1");
                ClickIcon(host, "chart2", "RemoveColumnStringer-2");
                TypeSpacing(host, "chart3", "AMH-1", "3");
                Assert.Equal(new double[] { 0, 1, 4 }, StringerModel.YCoordinates);
                Assert.Equal(new[] { 0, 1.25, 3, 4, 5, 6 }, StringerModel.XCoordinates);
                Assert.Contains(host.Control<Chart>("chart1").Series["Nodes"].Points, point => point.XValue == 1.25 && point.YValues[0] == 4);
            }
        }
    }
}
