/*
 * Writes save objects in the older formats to a temporary .pstr file with BinaryFormatter, opens
 * that file through the main form's File > Open menu, and checks what the load left in the static
 * StringerModel, Variables and SettingsCyveVik state. Open builds a MainFormHost, puts an Answer
 * handler in force that fills and confirms the open dialog, then clicks the menu item. Each test
 * prepares its saved objects from that same static state before calling Open, so the tests run in
 * the "StringerModel" collection, where xunit does not run them in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using CyveVik.Library;
using CyveVik.Tests.MainForm;
using LinearProgramming;
using PdfPlot;
using Xunit;

namespace CyveVik.Tests.Files
{
    /// <summary>
    /// Files of the older saved formats, written with BinaryFormatter as the older programs wrote them
    /// and opened through File > Open.
    /// </summary>
    [Collection("StringerModel")]
    public class SavedFormatTests
    {
        static void Open(object saved)
        {
            // A fresh GUID name keeps the files of separate tests and runs apart.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pstr");
            using (FileStream stream = File.Create(path))
                new BinaryFormatter().Serialize(stream, saved);
            // Answer has to be in force before the click, because the open dialog is modal and the
            // click does not return until it closes. The inner using disposes the answering timer
            // before the host.
            using (var host = new MainFormHost())
            using (MainFormHost.Answer(form =>
            {
                // The last ComboBox in the dialog's depth-first control list is used as the
                // file-name box.
                MainFormHost.AllControls(form).Last(c => c.GetType() == typeof(System.Windows.Forms.ComboBox)).Text = path;
                MainFormHost.Press(form, "Open");
            }))
                host.Field<System.Windows.Forms.ToolStripMenuItem>("openToolStripMenuItem3").PerformClick();
        }

        /// <summary>
        /// Gives the index of the node at exactly (x, y), or -1 when none is there. The exact
        /// double comparison works because the coordinates come from the arrays given to
        /// SetupStringerModel.
        /// </summary>
        static int Node(double x, double y) => StringerModel.Nodes.FindIndex(n => n.x() == x && n.y() == y);

        [Fact]
        public void TheFirstFormatGetsOneLoadCombinationAndDefaultsForWhatItLacks()
        {
            // A wall of 2 x 1 fields as the first program kept it: loads, supports and reactions on
            // the nodes and stringers themselves.
            StringerModel.SetupStringerModel(new double[] { 0, 2, 4 }, new double[] { 0, 3 });
            // Only node indices, stringer ends and shear-field sides are copied from the freshly
            // set-up grid, with everything active. Every other saved field keeps its default until
            // the lines below set it.
            var model = new StringerModel.SavedStringerModel
            {
                XCoordinates = StringerModel.XCoordinates, YCoordinates = StringerModel.YCoordinates, OptimixationParts = 7,
                Nodes = StringerModel.Nodes.Select(n => new Node.SavedNode { xIndex = n.xIndex, yIndex = n.yIndex }).ToList(),
                Stringers = StringerModel.Stringers.Select(s => new Stringer.SavedStringer { Node1 = s.Node1, Node2 = s.Node2, Active = true }).ToList(),
                ShearFields = StringerModel.ShearFields.Select(f => new ShearField.SavedShearField { StringerTop = f.StringerTop, StringerRight = f.StringerRight, StringerBottom = f.StringerBottom, StringerLeft = f.StringerLeft, Active = true }).ToList(),
            };
            // The grid x 0, 2, 4 by y 0, 3 gives six nodes. top is the upper-right node, pin the
            // lower-left and roller the lower-right.
            int top = Node(4, 3), pin = Node(0, 0), roller = Node(4, 0);
            model.Nodes[top].Fy = -80000;
            // The pin is fixed in x and y and has only a custom Fy reaction, so the assertions
            // below expect 5 for Fy and null for Fx.
            model.Nodes[pin] = new Node.SavedNode { xIndex = 0, yIndex = model.Nodes[pin].yIndex, FxFixed = true, FyFixed = true, CustomFyReaction = true, FyReaction = 5 };
            model.Nodes[roller].FyFixed = true;
            model.Nodes[Node(2, 3)].CustomFxReaction = true; // on a free node: dropped
            model.Stringers[0].StringerLoad = 1000;
            // This makes stringer 1 the only stringer that is not active, which the assertions on
            // Type check.
            model.Stringers[1].Active = false;
            // Fixed together with CustomReaction makes stringer 2 the single stringer support,
            // with reaction 7.
            model.Stringers[2].Fixed = model.Stringers[2].CustomReaction = true;
            model.Stringers[2].Reaction = 7;
            model.Stringers[3].CustomReaction = true; // not fixed: dropped
            model.ShearFields[1].Active = false;
            // This units object has no reinforcement or fy unit, so the assertions expect those
            // two to come out as mm and MPa.
            var units = new GenerelFunctions.VariablesCyveVik.SavedGenerelFunctions { UnitX = "mm", DecimalsX = 0, UnitF = "MN", DecimalsF = 2, UnitShear = "kN/m", DecimalsShear = 1 };
            var pdf = new SettingsCyveVik.SavedSettings { Title = "Old wall", PageLandscape = true, ShowShearForce = true, HeaderSettings = Settings.Save() };

            // SavedData is the container of the first format; it carries no load combinations of
            // its own.
            Open(new SavedData { Model = model, SavedUnits = units, SavedPDFSettings = pdf });

            // Single fails unless the loads stored on nodes and stringers were gathered into
            // exactly one combination.
            LoadCombination lc = StringerModel.LoadCombinations.Single();
            Assert.Equal("Load Combination 1", lc.Name);
            // The tuple lets one assertion check both the loaded node's index and its load.
            Assert.Equal((top, -80000.0), (StringerModel.Nodes.IndexOf(lc.NodeLoads.Single().Node), lc.NodeLoads.Single().Fy));
            Assert.Equal((0, 1000.0), (lc.StringerLoads.Single().Stringer.Index, lc.StringerLoads.Single().F));
            Assert.Equal(new[] { pin, roller }, StringerModel.NodeSupports.Select(s => StringerModel.Nodes.IndexOf(s.Node)));
            Assert.Equal(5, StringerModel.NodeSupports[0].GetCustomFyReaction(lc));
            Assert.Null(StringerModel.NodeSupports[0].GetCustomFxReaction(lc));
            Assert.Equal(7, StringerModel.StringerSupports.Single().GetCustomReaction(lc));
            Assert.Equal(StringerType.Inactive, StringerModel.Stringers[1].Type);
            Assert.Equal(1, StringerModel.Stringers.Count(s => s.Type != StringerType.Active));
            Assert.False(StringerModel.ShearFields[1].Active);
            // 7 is the OptimixationParts saved above. 3.0 and 550e6 are expected for values the
            // first format does not store.
            Assert.Equal((7, 3.0, 550e6), (StringerModel.OptimixationParts, StringerModel.MaximumDeviationFromInitialSolution, StringerModel.ReinforcementSettings.fyk));
            Assert.Equal(new[] { "mm", "MN", "kN/m", "mm", "MPa" }, new[] { Variables.UnitX, Variables.UnitF, Variables.UnitShear, Variables.UnitReinforcement, Variables.Unitfy }.Select(u => u.Unit));
            Assert.Equal(2, Variables.UnitF.Decimals);
            // ShowShearForce is expected to become ShowReactionsAndShear. ShowInput and a print
            // width of 1000 are expected although the saved settings do not set them.
            Assert.Equal(("Old wall", true, true, true, 1000.0), (SettingsCyveVik.Title, SettingsCyveVik.PageLandscape, SettingsCyveVik.ShowReactionsAndShear, SettingsCyveVik.ShowInput, (double)SettingsCyveVik.PrintImageWidth));
        }

        [Fact]
        public void TheSecondFormatKeepsItsModelAndPdfSettingsAndGetsItsUnitsCopied()
        {
            StringerModel.SetupStringerModel(new double[] { 0, 3 }, new double[] { 0, 1, 2 });
            // These values are written into the saved objects by the Save calls at the Open call
            // below.
            StringerModel.LoadCombinations[0].Name = "Wind";
            SettingsCyveVik.Title = "Wall of 2015";
            var units = new GenerelFunctions.VariablesCyveVik.SavedVariablesCyveVik
            {
                UnitX = "cm", DecimalsX = 1, UnitF = "N", DecimalsF = 0, UnitShear = "N/mm", DecimalsShear = 2,
                UnitReinforcement = "cm", DecimalsReinforcement = 1, Unitfy = "N/mm2", Decimalsfy = 3
            };

            Open(new SavedData2 { Model = StringerModel.Save(), SavedUnits = units, SavedPDFSettings = SettingsCyveVik.Save() });

            Assert.Equal(new double[] { 0, 3 }, StringerModel.XCoordinates);
            Assert.Equal("Wind", StringerModel.LoadCombinations.Single().Name);
            Assert.Equal("Wall of 2015", SettingsCyveVik.Title);
            // Each unit is joined to its decimals so one assertion checks both. For example, "cm"
            // with 1 decimal gives "cm1".
            Assert.Equal(new[] { "cm1", "N0", "N/mm2", "cm1", "N/mm23" },
                new[] { Variables.UnitX, Variables.UnitF, Variables.UnitShear, Variables.UnitReinforcement, Variables.Unitfy }.Select(u => u.Unit + u.Decimals));
        }
    }
}
