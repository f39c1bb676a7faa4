/*
 * Exercises the static stringer model end to end. Each test builds a small wall grid through Wall
 * or SetupStringerModel, adds supports, loads and limits, calls solve, and checks the results
 * stored on each load combination. AssertEquilibrium is the shared check: it rebuilds node and
 * stringer balance from the reported end forces and shear flows instead of reading any balance the
 * solver reports. Because the model is one shared static instance, each test must rebuild it
 * first. Loads and supports are added before solve, and some edits made after solve are checked
 * for marking the solution stale. Other tests cover envelopes, shear limit groups, stringer types,
 * grid editing, automatic reinforcement and a save and load round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using LinearProgramming;
using LinearProgramming.Helpers;
using LinearProgramming.LimitGroups;
using LinearProgramming.Loads;
using LinearProgramming.Results;
using LinearProgramming.Supports;
using Xunit;

namespace CyveVik.Tests.Solver
{
    /// <summary>
    /// The stringer model is static state: every test sets it up anew, and none runs beside another.
    /// </summary>
    [Collection("StringerModel")]
    public class StringerModelTests
    {
        // A wall 4 m wide and 6 m high in 2 x 2 fields (nodes 0-2 top row, 6-8 bottom row), on a pin at
        // node 6 and a roller at node 8, with 100 kN down at the top middle node 1.
        private static LoadCombination Wall()
        {
            // SetupStringerModel replaces the whole static model; three x and three y coordinates
            // give 9 nodes and 2 x 2 fields.
            StringerModel.SetupStringerModel(new double[] { 0, 2, 4 }, new double[] { 0, 3, 6 });
            StringerModel.NodeSupports.Add(new NodeSupport { Node = StringerModel.Nodes[6], FxFixed = true, FyFixed = true });
            StringerModel.NodeSupports.Add(new NodeSupport { Node = StringerModel.Nodes[8], FyFixed = true });
            // Setup leaves one load combination, so index 0 exists; the load goes into it and it
            // is returned for the test to read results from.
            return AddLoad(StringerModel.LoadCombinations[0], 1, 0, -100);
        }

        /// <summary>
        /// Returns the same combination so calls can be chained, as Wall does.
        /// </summary>
        private static LoadCombination AddLoad(LoadCombination lc, int node, double fx, double fy)
        {
            var load = new NodeLoad();
            lc.NodeLoads.Add(load);
            load.Node = StringerModel.Nodes[node];
            load.Fx = fx;
            load.Fy = fy;
            return lc;
        }

        // Every node balances its stringer end forces against load and reaction, every stringer its
        // end forces against the shear flows of its fields, and the reactions balance the loads.
        private static void AssertEquilibrium(CalculationResults r, LoadCombination lc)
        {
            Assert.True(r.Calculated);
            // The first n2 rows hold force sums per node, x at 2i and y at 2i+1; each row after
            // them holds one stringer's axial balance, keyed by its Index.
            int n2 = StringerModel.Nodes.Count * 2;
            var f = new double[n2 + StringerModel.Stringers.Count];
            foreach (StringerResult s in r.StringerResults)
            {
                // A vertical stringer's force acts in y with sign +1, and a horizontal one acts in
                // x with sign -1. The Node1 end takes +F1 and the Node2 end takes -F2, so equal
                // end forces add nothing to the stringer's own row.
                int sign = s.stringer.Orientation == Orientation.Vertical ? 1 : -1, xy = sign > 0 ? 1 : 0;
                f[s.stringer.Node1 * 2 + xy] += sign * s.StringerForce1;
                f[s.stringer.Node2 * 2 + xy] -= sign * s.StringerForce2;
                f[n2 + s.stringer.Index] += sign * (s.StringerForce1 - s.StringerForce2);
            }
            foreach (ShearFieldResult q in r.ShearFieldResults)
            {
                ShearField sf = q.ShearField;
                // Each field's shear flow times the stringer length is the edge force handed to
                // that stringer: positive on top and right, negative on bottom and left.
                foreach (var (stringer, sign) in new[] { (sf.StringerTop, 1), (sf.StringerRight, 1), (sf.StringerBottom, -1), (sf.StringerLeft, -1) })
                    f[n2 + stringer] += sign * q.ShearForce * StringerModel.Stringers[stringer].Length();
            }
            double sumX = 0, sumY = 0, moment = 0;
            for (int i = 0; i < StringerModel.Nodes.Count; i++)
            {
                Node node = StringerModel.Nodes[i];
                // A missing load or reaction counts as zero, so an unloaded, unsupported node must
                // have zero net stringer force.
                double fx = (lc.GetNodeLoad(node)?.Fx ?? 0) + (r.GetNodeReaction(node)?.FxReaction ?? 0);
                double fy = (lc.GetNodeLoad(node)?.Fy ?? 0) + (r.GetNodeReaction(node)?.FyReaction ?? 0);
                Assert.Equal(fx, f[i * 2], 6);
                Assert.Equal(fy, f[i * 2 + 1], 6);
                sumX += fx;
                sumY += fy;
                // Moment about the origin is x·Fy − y·Fx. In Wall, node 1 at x=2 with −100, node 6
                // at x=0 with 50 and node 8 at x=4 with 50 give −200 + 0 + 200 = 0.
                moment += node.x() * fy - node.y() * fx;
            }
            foreach (Stringer s in StringerModel.Stringers)
            {
                // A stringer load must be met by its end-force difference plus its fields' shear,
                // hence −load. The load then joins the global sums, acting along the stringer at
                // Node1's coordinate.
                double load = lc.GetStringerLoad(s)?.F ?? 0;
                Assert.Equal(-load, f[n2 + s.Index], 6);
                bool vertical = s.Orientation == Orientation.Vertical;
                sumX += vertical ? 0 : load;
                sumY += vertical ? load : 0;
                moment += vertical ? s.GetNode1.x() * load : -s.GetNode1.y() * load;
            }
            // With loads and reactions summed over every node and stringer, zero totals show the
            // reactions balance everything applied.
            Assert.Equal(0, sumX, 6);
            Assert.Equal(0, sumY, 6);
            Assert.Equal(0, moment, 6);
        }

        [Fact]
        public void Calculate_WallOnTwoSupports_IsInEquilibrium()
        {
            LoadCombination lc = Wall();

            // Runs the calculation; each load combination gets its results in InitialSolution.
            StringerModel.solve(null, null);

            Assert.True(StringerModel.IsCalculated);
            AssertEquilibrium(lc.InitialSolution, lc);
            // The load sits at x=2, midway between supports at x=0 and x=4, so each takes half of
            // 100 kN.
            Assert.Equal(50, lc.InitialSolution.GetNodeReaction(StringerModel.Nodes[6]).FyReaction, 6);
            Assert.Equal(50, lc.InitialSolution.GetNodeReaction(StringerModel.Nodes[8]).FyReaction, 6);
            // With no limit groups, no modified solution is produced. In the next check, 50 kN
            // spread over the 6 m height gives a shear flow of 50/6 = 25/3 per field.
            Assert.False(lc.ModifiedSolution.Calculated);
            // The last goal, the peak shear, spreads the 50 kN of each half evenly over its two fields.
            Assert.All(lc.InitialSolution.ShearFieldResults, q => Assert.Equal(25.0 / 3, Math.Abs(q.ShearForce), 6));
        }

        [Fact]
        public void Calculate_TwoLoadCombinations_EnvelopesHoldBoth()
        {
            LoadCombination lc1 = Wall();
            // The second combination's name is checked after solve. Its 30 kN pushes sideways at
            // corner node 0.
            var lc2 = new LoadCombination();
            StringerModel.LoadCombinations.Add(lc2);
            AddLoad(lc2, 0, 30, 0);

            StringerModel.solve(null, null);

            Assert.Equal("Load Combination 2", lc2.Name);
            AssertEquilibrium(lc1.InitialSolution, lc1);
            AssertEquilibrium(lc2.InitialSolution, lc2);
            CalculationResults max = StringerModel.EnvelopeLoadCombinationMax.InitialSolution, min = StringerModel.EnvelopeLoadCombinationMin.InitialSolution;
            foreach (Stringer s in StringerModel.Stringers)
            {
                StringerResult a = lc1.InitialSolution.GetStringerResult(s), b = lc2.InitialSolution.GetStringerResult(s);
                // The max envelope keeps the larger end force but never less than zero, and the
                // min envelope keeps the smaller but never more than zero. For example, 12 and −4
                // give a max of 12, while −3 and −8 give a max of 0.
                Assert.Equal(Math.Max(0, Math.Max(a.StringerForce1, b.StringerForce1)), max.GetStringerResult(s).StringerForce1, 9);
                Assert.Equal(Math.Min(0, Math.Min(a.StringerForce2, b.StringerForce2)), min.GetStringerResult(s).StringerForce2, 9);
            }
            // The shear envelope compares magnitudes, so −8 in one combination and 5 in the other
            // give 8.
            foreach (ShearField sf in StringerModel.ShearFields)
                Assert.Equal(Math.Max(Math.Abs(lc1.InitialSolution.GetShearFieldResult(sf).ShearForce), Math.Abs(lc2.InitialSolution.GetShearFieldResult(sf).ShearForce)), max.GetShearFieldResult(sf).ShearForce, 9);
        }

        [Fact]
        public void Calculate_ShearLimit_GivesModifiedSolutionWithinIt()
        {
            LoadCombination lc = Wall();
            var group = new ShearFieldLimitGroupModel();
            StringerModel.ShearFieldLimitGroups.Add(group);
            group.ShearFields.Add(StringerModel.ShearFields[2]);
            group.ShearFields.Add(StringerModel.ShearFields[3]);
            // Without limits Wall's fields carry 25/3 ≈ 8.33, above this 5, so the first solution
            // must fail the group and a modified one is computed.
            group.ShearLimit = 5;

            StringerModel.solve(null, null);

            Assert.False(lc.InitialSolution.SatisfyLimits);
            Assert.True(StringerModel.CalculatedModifiedSolution);
            AssertEquilibrium(lc.ModifiedSolution, lc);
            // The 1e-6 margin allows for solver rounding at the bound.
            Assert.All(group.ShearFields, sf => Assert.InRange(Math.Abs(lc.ModifiedSolution.GetShearFieldResult(sf).ShearForce), 0, 5 + 1e-6));
            // Deviation is a ratio that the helper returns as 1 when nothing is compared, so a
            // value above 1 shows the modified solution departs from the first.
            Assert.True(StringerModel.DeviationFrominitialSolution > 1);

            // Results with no tensile stringer and no field at its limit compare nothing: no deviation.
            var compressed = new CalculationResults();
            // One stringer at −10 at both ends and no field results, passed as both the initial
            // and the modified results.
            compressed.SetCalculationResults(new List<NodeReaction>(), new List<StringerReaction>(),
                new List<StringerResult> { new StringerResult(StringerModel.Stringers[0], -10, -10) }, new List<ShearFieldResult>());
            Assert.Equal(1, DeviationFromInitialSolutionHelper.GetMaximumDeviation(compressed, compressed, StringerModel.ShearFieldLimitGroups.ToList()));
        }

        [Fact]
        public void Calculate_InactiveAndCompressionOnlyStringers_AreRespected()
        {
            LoadCombination lc = Wall();
            // Equilibrium must still hold with one stringer removed and two limited to
            // compression.
            StringerModel.Stringers[10].Type = StringerType.Inactive;
            StringerModel.Stringers[4].Type = StringerType.CompressionOnly;
            StringerModel.Stringers[5].Type = StringerType.CompressionOnly;

            StringerModel.solve(null, null);

            AssertEquilibrium(lc.InitialSolution, lc);
            StringerResult inactive = lc.InitialSolution.GetStringerResult(StringerModel.Stringers[10]);
            Assert.Equal(0, inactive.StringerForce1, 9);
            Assert.Equal(0, inactive.StringerForce2, 9);
            foreach (int i in new[] { 4, 5 })
            {
                StringerResult r = lc.InitialSolution.GetStringerResult(StringerModel.Stringers[i]);
                // The larger end force may not exceed about zero, so both ends are compressed or
                // unloaded.
                Assert.InRange(Math.Max(r.StringerForce1, r.StringerForce2), double.MinValue, 1e-9);
            }
        }

        [Fact]
        public void StringerLoad_IsCarriedAlongItsStringer()
        {
            LoadCombination lc = Wall();
            var load = new StringerLoad();
            lc.StringerLoads.Add(load);
            load.Stringer = StringerModel.Stringers[4];
            // A 30 kN force acting along stringer 4.
            load.F = 30;

            StringerModel.solve(null, null);

            AssertEquilibrium(lc.InitialSolution, lc);
            // Node 6 is the only support fixed in x, so it alone answers the 30 kN, as −30.
            Assert.Equal(-30, lc.InitialSolution.GetNodeReaction(StringerModel.Nodes[6]).FxReaction, 6);
        }

        [Fact]
        public void CustomReaction_IsTakenAsGivenAndRestBalances()
        {
            LoadCombination lc = Wall();
            var middle = new NodeSupport { Node = StringerModel.Nodes[7], FyFixed = true };
            StringerModel.NodeSupports.Add(middle);
            // Fixes node 7's vertical reaction at 20 for this combination only; the solver must
            // take it as given.
            middle.SetCustomFyReaction(lc, 20);
            // A support moved onto a node that has one stays inactive and holds nothing, though it is listed first.
            var moved = new NodeSupport { Node = StringerModel.Nodes[3], FyFixed = true };
            // While at node 3, which has no other support, the inserted support is active. After
            // it moves to node 7, which already has one, it turns inactive.
            StringerModel.NodeSupports.Insert(0, moved);
            Assert.True(middle.Active);
            moved.Node = StringerModel.Nodes[7];
            Assert.False(moved.Active);

            StringerModel.solve(null, null);

            AssertEquilibrium(lc.InitialSolution, lc);
            Assert.Equal(20, lc.InitialSolution.GetNodeReaction(StringerModel.Nodes[7]).FyReaction, 6);
            // That leaves 100 − 20 = 80 for nodes 6 and 8, split 40 and 40 by symmetry about x=2.
            // The moment check is 0·40 + 2·20 + 4·40 = 200, which balances 2·100.
            Assert.Equal(40, lc.InitialSolution.GetNodeReaction(StringerModel.Nodes[6]).FyReaction, 6);
            middle.SetCustomFyReaction(lc, null);
            // Clearing the custom value discards the stored solution that was computed with it.
            Assert.False(lc.InitialSolution.Calculated);
        }

        [Fact]
        public void Edits_MarkSolutionsStale()
        {
            LoadCombination lc = Wall();
            StringerModel.solve(null, null);
            // A support with no node leaves the solution current, but changing a load value marks
            // it stale.
            StringerModel.NodeSupports.Add(new NodeSupport());
            Assert.True(StringerModel.CalculatedInitialSolution);
            lc.NodeLoads[0].Fy = -120;
            Assert.False(StringerModel.CalculatedInitialSolution);

            StringerModel.solve(null, null);
            // Two x values do not fit the three-column grid, so the coordinates stay as they were,
            // yet the solution is still marked stale.
            StringerModel.UpdateCoordinates(new double[] { 0, 2 }, new double[] { 0, 3, 6 });
            Assert.False(StringerModel.CalculatedInitialSolution);
            Assert.Equal(new double[] { 0, 2, 4 }, StringerModel.XCoordinates);
        }

        [Fact]
        public void GridEditing_KeepsFieldsTilingTheWall()
        {
            StringerModel.SetupStringerModel(new double[] { 0, 2, 5 }, new double[] { 0, 3 });
            // Checks counts against a full grid. With 5 x and 3 y values this means 15 nodes, 4·3
            // + 5·2 = 22 stringers, and field areas summing to 6 by 6 = 36.
            void AssertGrid(double[] x, double[] y)
            {
                Assert.Equal(x, StringerModel.XCoordinates);
                Assert.Equal(y, StringerModel.YCoordinates);
                Assert.Equal(x.Length * y.Length, StringerModel.Nodes.Count);
                Assert.Equal((x.Length - 1) * y.Length + x.Length * (y.Length - 1), StringerModel.Stringers.Count);
                Assert.Equal((x[x.Length - 1] - x[0]) * (y[y.Length - 1] - y[0]), StringerModel.ShearFields.Sum(item => item.Area()), 9);
            }
            AssertGrid(new double[] { 0, 2, 5 }, new double[] { 0, 3 });

            // Adding column 1 splits the 0–2 bay at 1. Adding row 2 appends 6, one 3 m spacing
            // past the last row. Adding column 0 prepends −1, one spacing before 0.
            StringerModel.AddColumnStringer(1);
            AssertGrid(new double[] { 0, 1, 2, 5 }, new double[] { 0, 3 });
            StringerModel.AddRowStringer(2);
            AssertGrid(new double[] { 0, 1, 2, 5 }, new double[] { 0, 3, 6 });
            StringerModel.AddColumnStringer(0);
            AssertGrid(new double[] { -1, 0, 1, 2, 5 }, new double[] { 0, 3, 6 });
            // Removing row 0 drops y=6 and removing column 2 drops x=1, as the expected arrays
            // show.
            StringerModel.RemoveRowStringer(0);
            AssertGrid(new double[] { -1, 0, 1, 2, 5 }, new double[] { 0, 3 });
            StringerModel.RemoveColumnStringer(2);
            AssertGrid(new double[] { -1, 0, 2, 5 }, new double[] { 0, 3 });
        }

        [Fact]
        public void AutoReinforcement_CoversTensionAndShear()
        {
            Wall();
            StringerModel.solve(null, null);
            // Before any reinforcement groups exist, the utilization is NaN.
            Assert.True(double.IsNaN(StringerModel.ReinforcementUtilization));

            StringerModel.AutoReinforceStringers();
            StringerModel.AutoReinforceShearFields();

            // Stringers with tension at either end in the max envelope.
            var tension = StringerModel.EnvelopeLoadCombinationMax.InitialSolution.StringerResults.Where(r => r.StringerForce1 > 0 || r.StringerForce2 > 0).Select(r => r.stringer);
            Assert.All(tension, s => Assert.Contains(StringerModel.StringerReinforcementGroups, g => g.Stringers.Contains(s)));
            // A single shear group holds every field, in model order.
            Assert.Equal(StringerModel.ShearFields, StringerModel.ShearReinforcementGroups.Single().ShearFields);
            // Utilization above zero and at most 1 means the reinforcement just added stays within
            // capacity.
            Assert.InRange(StringerModel.ReinforcementUtilization, 1e-6, 1);
        }

        [Fact]
        public void SaveAndLoad_GiveTheSameModelAndResults()
        {
            LoadCombination lc = Wall();
            StringerModel.Stringers[4].Type = StringerType.CompressionOnly;
            StringerModel.solve(null, null);
            double reaction = lc.InitialSolution.GetNodeReaction(StringerModel.Nodes[8]).FyReaction;
            // Round trip of Save's snapshot through BinaryFormatter in memory.
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, StringerModel.Save());

            // A different 1 x 1 model overwrites the static state, so Load has to restore all of
            // it.
            StringerModel.SetupStringerModel(new double[] { 0, 1 }, new double[] { 0, 1 });
            // Serialize leaves the stream at its end, so it is rewound before reading.
            stream.Position = 0;
            StringerModel.Load((StringerModel.SavedStringerModel2)formatter.Deserialize(stream));
            StringerModel.solve(null, null);

            Assert.Equal(new double[] { 0, 2, 4 }, StringerModel.XCoordinates);
            Assert.Equal(StringerType.CompressionOnly, StringerModel.Stringers[4].Type);
            Assert.Equal(2, StringerModel.NodeSupports.Count);
            // Results are read from the restored combination, not from the earlier lc.
            lc = StringerModel.LoadCombinations.Single();
            AssertEquilibrium(lc.InitialSolution, lc);
            Assert.Equal(reaction, lc.InitialSolution.GetNodeReaction(StringerModel.Nodes[8]).FyReaction, 6);
        }
    }
}
