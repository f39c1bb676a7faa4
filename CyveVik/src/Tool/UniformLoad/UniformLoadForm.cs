using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyveVik.Tool.UniformLoad.Library.Models;
using CyveVik.Tool.UniformLoad.Library.Services;
using LinearProgramming;
using LinearProgramming.Loads;
using Variables = CyveVik.Library.Variables;

namespace CyveVik.Tool.UniformLoad
{
    /// <summary>
    /// Adds a uniform line load to a load combination as node loads. The line runs along x or y; it
    /// is split at the grid, moved onto the nearest edge of the concrete (the active shear fields),
    /// and each piece is carried to the nodes of its span as a simply supported beam. A line along y
    /// loads the nodes in x, a line along x loads them in y. The loads are added to those already on
    /// the nodes.
    /// </summary>
    public class UniformLoadForm : DialogForm
    {
        private readonly LoadCombination loadCombination;
        private readonly TextBox textBoxX1 = new TextBox { Width = 80 };
        private readonly TextBox textBoxY1 = new TextBox { Width = 80 };
        private readonly TextBox textBoxX2 = new TextBox { Width = 80 };
        private readonly TextBox textBoxY2 = new TextBox { Width = 80 };
        private readonly TextBox textBoxLoad = new TextBox { Width = 80 };

        public UniformLoadForm(LoadCombination loadCombination) : base("Uniform Load - " + loadCombination.Name, 2)
        {
            this.loadCombination = loadCombination;

            string unitX = Variables.UnitX.Unit;
            AddRow($"Start x [{unitX}]", textBoxX1);
            AddRow($"Start y [{unitX}]", textBoxY1);
            AddRow($"End x [{unitX}]", textBoxX2);
            AddRow($"End y [{unitX}]", textBoxY2);
            AddRow($"Load [{Variables.UnitShear.Unit}]", textBoxLoad);

            // OK closes the dialog only once the load is added.
            AddOKCancel(buttonOK_Click, DialogResult.None);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!double.TryParse(textBoxX1.Text, out double x1) || !double.TryParse(textBoxY1.Text, out double y1) ||
                !double.TryParse(textBoxX2.Text, out double x2) || !double.TryParse(textBoxY2.Text, out double y2) ||
                !double.TryParse(textBoxLoad.Text, out double load))
            {
                MessageBox.Show("Enter numbers for the coordinates and the load.");
                return;
            }
            x1 = Variables.UnitX.ConvertToSI(x1);
            y1 = Variables.UnitX.ConvertToSI(y1);
            x2 = Variables.UnitX.ConvertToSI(x2);
            y2 = Variables.UnitX.ConvertToSI(y2);
            load = Variables.UnitShear.ConvertToSI(load);
            if ((x1 == x2) == (y1 == y2))
            {
                MessageBox.Show("The uniform load must run along x or along y.");
                return;
            }

            // The splitting expects the start before the end along the line.
            UniformLoadModel uniformLoad = new UniformLoadModel(new Coordinate(Math.Min(x1, x2), Math.Min(y1, y2)), new Coordinate(Math.Max(x1, x2), Math.Max(y1, y2)), load);
            List<Coordinate> coordinates = StringerModel.Nodes.Select(node => new Coordinate(node.x(), node.y())).ToList();
            List<ConcreteArea> concreteAreas = StringerModel.ShearFields.Where(field => field.Active).Select(field => new ConcreteArea(
                StringerModel.Stringers[field.StringerTop].GetNode1.x(), StringerModel.Stringers[field.StringerTop].GetNode2.x(),
                StringerModel.Stringers[field.StringerLeft].GetNode1.y(), StringerModel.Stringers[field.StringerLeft].GetNode2.y())).ToList();
            if (concreteAreas.Count == 0)
            {
                MessageBox.Show("The model has no shear fields to carry the load.");
                return;
            }

            // All node forces are found before any is added, so a line that cannot be placed adds nothing.
            List<PointLoad> pointLoads;
            try
            {
                pointLoads = UniformLoadServices.SplitAndMoveUniformLoadToConcreteArea(uniformLoad, coordinates, concreteAreas)
                    .SelectMany(piece => piece.ConvertToPointLoads(StringerModel.XCoordinates.ToList(), StringerModel.YCoordinates.ToList())).ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("The uniform load could not be placed on the model: " + ex.Message);
                return;
            }
            foreach (PointLoad pointLoad in pointLoads)
            {
                Node node = StringerModel.Nodes.Find(item => item.x() == pointLoad.Coordinate.X && item.y() == pointLoad.Coordinate.Y);
                if (node == null)
                {
                    continue;
                }
                NodeLoad nodeLoad = loadCombination.GetNodeLoad(node);
                if (nodeLoad == null)
                {
                    // A load must be in its combination before it is given a node.
                    nodeLoad = new NodeLoad();
                    loadCombination.NodeLoads.Add(nodeLoad);
                    nodeLoad.Node = node;
                }
                nodeLoad.Fx += pointLoad.ForceFx;
                nodeLoad.Fy += pointLoad.ForceFy;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
