using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using Microsoft.SolverFoundation.Common;
using Microsoft.SolverFoundation.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LinearProgramming.Helpers;
using LinearProgramming.LimitGroups;
using LinearProgramming.Loads;
using LinearProgramming.Reinforcement;
using LinearProgramming.Results;
using LinearProgramming.Supports;
using CyveVikAPI.Models.Settings;

namespace LinearProgramming
{
    /// <summary>
    /// All members are static, so there is a single model per process and every method reads and
    /// writes the same lists. XCoordinates and YCoordinates stay null until SetupStringerModel or
    /// Load assigns them, so the grid editing methods and OrderNodes need one of those to have run
    /// first.
    /// </summary>
    public class StringerModel
    { // Input
        /// <summary>
        /// One value per grid column. Its length sets the number of node columns, and every node,
        /// stringer and shear field index in this class is derived from it, so it must match the
        /// lengths of Nodes, Stringers and ShearFields.
        /// </summary>
        public static double[] XCoordinates { get; private set; }
        /// <summary>
        /// One value per grid row. OrderNodes builds node row i with the vertical index
        /// YCoordinates.Length-1-i, so the first row stored in Nodes pairs with the last Y
        /// coordinate.
        /// </summary>
        public static double[] YCoordinates { get; private set; }
        /// <summary>
        /// Number of sample points along each stringer where the linearly interpolated force is
        /// bounded by a deviation variable. With the default 4 the sample positions are 0, 1/3, 2/3
        /// and 1 of the length. SetupMatrixW, TermBuckling and the gamma constraints all index with
        /// it, so it must not change during a solve.
        /// </summary>
        public static int OptimixationParts { get; private set; } = 4;
        /// <summary>
        /// Weight of the compression deviation variables in the first goal. When it is zero those
        /// variables are left out of w, and bm instead adds minus half the length times each end
        /// force, which pushes stringer forces towards tension.
        /// </summary>
        public static double OptimizeCompression { get; private set; } = 0;
        /// <summary>
        /// Weight of the tension deviation variables in the first goal. When it is zero those
        /// variables are left out of w, and bm instead adds half the length times each end force to
        /// the second goal.
        /// </summary>
        public static double OptimizeTension { get; private set; } = 1;
        /// <summary>
        /// Weight of each shear field's deviation variable, which bounds the absolute shear, times
        /// the field area in the first goal. When it is zero the shear entries in w are zero,
        /// TermBuckling skips them, and bm adds the signed shear times twice the area instead.
        /// </summary>
        public static double OptimizeShear { get; private set; } = 2;
        /// <summary>
        /// Backing value of MaximumDeviationFromInitialSolution. Its public setter ignores values
        /// that are zero, negative or unchanged.
        /// </summary>
        private static double _MaximumDeviationFromInitialSolution { get; set; } = 3;
        /// <summary>
        /// Row-major: the node in row i and column j sits at i*XCoordinates.Length+j. Stringers
        /// hold node indices rather than references, so any change to the order must be followed by
        /// OrderNodes.
        /// </summary>
        public static List<Node> Nodes { get; private set; } = new List<Node>();
        /// <summary>
        /// Horizontal stringers come first, XCoordinates.Length-1 per node row, then vertical
        /// stringers, XCoordinates.Length per gap between rows. For a grid of 3 columns and 2 rows,
        /// indices 0 to 3 are horizontal and 4 to 6 vertical. Stringer i owns columns 2i and 2i+1
        /// in H and row 2·Nodes.Count+i.
        /// </summary>
        public static List<Stringer> Stringers { get; private set; } = new List<Stringer>();
        /// <summary>
        /// One field per grid cell in row-major order, XCoordinates.Length-1 per row. Field i owns
        /// column 2·Stringers.Count+i in H, and its four stringer indices are assigned by
        /// OrderNodes.
        /// </summary>
        public static List<ShearField> ShearFields { get; private set; } = new List<ShearField>();
        // Stringers by number, for the grids' combo boxes: those that can take a load, and those
        // that can take a distributed boundary condition (a stringer support).
        public static Dictionary<string, Stringer> StringerList => Enumerable.Range(0, Stringers.Count).ToDictionary(i => i.ToString(), i => Stringers[i]);
        /// <summary>
        /// Returns the same dictionary content as StringerList. Both are rebuilt from Stringers on
        /// every read, so the keys follow the current stringer order.
        /// </summary>
        public static Dictionary<string, Stringer> DistributedBedingList => StringerList;
        /// <summary>
        /// bl and solveLoadCombination use only the first active support found for a node. Supports
        /// added or removed with a fixed direction clear the initial results through
        /// NodeSupports_CollectionChanged, once SetupStringerModel has attached the handler.
        /// </summary>
        public static ObservableCollection<NodeSupport> NodeSupports { get; set; } = new ObservableCollection<NodeSupport>();
        /// <summary>
        /// As with node supports, only the first active support per stringer counts. Adding or
        /// removing a fixed support clears the results once SetupStringerModel has attached the
        /// handler.
        /// </summary>
        public static ObservableCollection<StringerSupport> StringerSupports { get; set; } = new ObservableCollection<StringerSupport>();
        /// <summary>
        /// Adding or removing a group that has a ShearLimit clears the modified results through
        /// ShearFieldLimitGroups_CollectionChanged.
        /// </summary>
        public static ObservableCollection<ShearFieldLimitGroupModel> ShearFieldLimitGroups = new ObservableCollection<ShearFieldLimitGroupModel>();
        /// <summary>
        /// Starts with one empty combination. solve walks the combinations in list order, and the
        /// right-hand side in R at index i belongs to the combination at the same index.
        /// </summary>
        public static List<LoadCombination> LoadCombinations { get; private set; } = new List<LoadCombination>() { new LoadCombination() };
        /// <summary>
        /// Static initializers run in textual order, so LoadCombinations already holds its first
        /// element when this reads it.
        /// </summary>
        public static LoadCombination SelectedLoadCombination { get; set; } = LoadCombinations[0];
        /// <summary>
        /// Filled by CalculateEnvelope. The two envelope combinations are kept apart from
        /// LoadCombinations, so solve never solves them; they only gather extremes.
        /// </summary>
        public static LoadCombination EnvelopeLoadCombinationMax { get; private set; } = new LoadCombination() { Name = "Envelope (Max)" };
        public static LoadCombination EnvelopeLoadCombinationMin { get; private set; } = new LoadCombination() { Name = "Envelope (Min)" };
        //Reinforcement
        public static Settings ReinforcementSettings = new Settings();
        /// <summary>
        /// Groups hold Stringer objects. The grid editing methods add new stringers to the groups
        /// of a copied neighbour and remove deleted stringers from every group.
        /// </summary>
        public static List<StringerReinforcementGroupModel> StringerReinforcementGroups { get; set; } = new List<StringerReinforcementGroupModel>();
        /// <summary>
        /// Groups hold ShearField objects and are kept in step by the grid editing methods in the
        /// same way as the stringer groups.
        /// </summary>
        public static List<ShearReinforcementGroupModel> ShearReinforcementGroups { get; set; } = new List<ShearReinforcementGroupModel>();

        // Optionsets
        public static DisplayOptions DisplayOptions = new DisplayOptions();

        // Calculations
        public static bool CalculatedInitialSolution
        {
            // True only when every load combination has a calculated initial solution. An empty
            // list gives true.
            get
            {
                bool InitialSolution = true;
                foreach (LoadCombination loadCombination in LoadCombinations)
                {
                    if (!loadCombination.InitialSolution.Calculated)
                    {
                        InitialSolution = false;
                    }
                }
                return InitialSolution;
            }
            // Only false has an effect: it clears the initial and modified flags of every
            // combination, and of both envelopes when there are at least two combinations, then
            // stamps LastModified. Assigning true does nothing.
            set
            {
                if (!value)
                {
                    foreach (LoadCombination loadCombination in LoadCombinationWithEnvelopeMaxAndMin)
                    {
                        loadCombination.InitialSolution.Calculated = false;
                        loadCombination.ModifiedSolution.Calculated = false;
                    }
                    LastModified = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// With &amp;&amp; binding tighter than ||, a combination counts as unfinished when its
        /// initial solution is missing, or when it fails the limits and has no modified solution.
        /// If every combination has an initial solution within the limits, no modified solution
        /// exists and the getter returns false. Example: two combinations, one within limits and
        /// one outside with a modified solution, give RequiresModifiedSolution false and
        /// ModifiedSolution true, so the result is true. An empty list gives false.
        /// </summary>
        public static bool CalculatedModifiedSolution
        {
            get
            {
                bool ModifiedSolution = true;
                bool RequiresModifiedSolution = true;
                foreach (LoadCombination loadCombination in LoadCombinations)
                {
                    if (!loadCombination.InitialSolution.Calculated || !loadCombination.InitialSolution.SatisfyLimits && !loadCombination.ModifiedSolution.Calculated)
                    {
                        ModifiedSolution = false;
                    }
                    // RequiresModifiedSolution stays true only while each combination so far is
                    // calculated and satisfies its limits; the first that does not sets it to
                    // false.
                    if (loadCombination.InitialSolution.Calculated && loadCombination.InitialSolution.SatisfyLimits)
                    {
                    }
                    else
                    {
                        RequiresModifiedSolution = false;
                    }
                }
                if (RequiresModifiedSolution)
                {
                    return !RequiresModifiedSolution;
                }
                else
                {
                    return ModifiedSolution;
                }
            }
            // Only false has an effect: it clears the modified flags of every combination and of
            // both envelopes, whatever the number of combinations, and stamps LastModified.
            // Initial solutions are kept.
            set
            {
                if (!value)
                {
                    List<LoadCombination> loadCombinations = new(LoadCombinations);
                    loadCombinations.Add(EnvelopeLoadCombinationMax);
                    loadCombinations.Add(EnvelopeLoadCombinationMin);
                    foreach (LoadCombination loadCombination in loadCombinations)
                    {
                        loadCombination.ModifiedSolution.Calculated = false;
                    }
                    LastModified = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// True when each combination has an initial solution that either meets its limits or has a
        /// calculated modified solution. An empty list gives true. Example: a combination with an
        /// initial solution that fails its limits and no modified solution makes the result false.
        /// </summary>
        public static bool IsCalculated
        {
            get
            {
                foreach (LoadCombination loadCombination in LoadCombinations)
                {
                    if (!loadCombination.InitialSolution.Calculated || loadCombination.InitialSolution.Calculated && !loadCombination.InitialSolution.SatisfyLimits && !loadCombination.ModifiedSolution.Calculated)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        public static DateTime LastModified { get; private set; }
        /// <summary>
        /// The setter ignores zero, negative and unchanged values. A real change clears all results
        /// through CalculatedInitialSolution, because the limit affects the modified solutions.
        /// </summary>
        public static double MaximumDeviationFromInitialSolution
        {
            get { return _MaximumDeviationFromInitialSolution; }
            set
            {
                if (value != _MaximumDeviationFromInitialSolution && value > 0)
                {
                    _MaximumDeviationFromInitialSolution = value;
                    CalculatedInitialSolution = false;
                }
            }
        }
        /// <summary>
        /// solve sets it to 1 first and raises it to the largest deviation the helper reports
        /// across combinations, so after a solve it is never below 1.
        /// </summary>
        public static double DeviationFrominitialSolution { get; private set; }
        /// <summary>
        /// With a single combination this returns the LoadCombinations list itself and leaves out
        /// the envelope, so adding to the returned list changes LoadCombinations. With two or more
        /// it returns a new list with the max envelope appended.
        /// </summary>
        public static List<LoadCombination> LoadCombinationWithEnvelopeMax
        {
            get
            {
                if (LoadCombinations.Count > 1)
                {
                    List<LoadCombination> ReturnList = new List<LoadCombination>(LoadCombinations);
                    ReturnList.Add(EnvelopeLoadCombinationMax);
                    return ReturnList;
                }
                else
                {
                    return LoadCombinations;
                }
            }
        }
        /// <summary>
        /// Same rule as LoadCombinationWithEnvelopeMax: one combination returns the
        /// LoadCombinations list itself, two or more return a new list with both envelopes
        /// appended, max before min.
        /// </summary>
        public static List<LoadCombination> LoadCombinationWithEnvelopeMaxAndMin
        {
            get
            {
                if (LoadCombinations.Count > 1)
                {
                    List<LoadCombination> ReturnList = new List<LoadCombination>(LoadCombinations);
                    ReturnList.Add(EnvelopeLoadCombinationMax);
                    ReturnList.Add(EnvelopeLoadCombinationMin);
                    return ReturnList;
                }
                else
                {
                    return LoadCombinations;
                }
            }
        }
        #region Calculations
        /// <summary>
        /// Builds the right-hand side R of the equilibrium system H·β = R as a single-column
        /// matrix. Rows 2i and 2i+1 hold node i's x and y force, and row 2·Nodes.Count+i holds
        /// stringer i. Example: a grid of 2 by 2 nodes has 4 nodes and 4 stringers, so 12 rows.
        /// Rows without loads or prescribed reactions stay zero.
        /// </summary>
        internal static Matrix<double> bl(int LoadCombinationIndex)
        {
            Matrix<double> w = Matrix<double>.Build.Dense(Nodes.Count * 2 + Stringers.Count, 1);
            // Nodes
            for (int i = 0; i < Nodes.Count; i++)
            {
                // Nodeloads
                int foundIndex = LoadCombinations[LoadCombinationIndex].NodeLoads.ToList().FindIndex(item => item.Node == Nodes[i] && item.Active);
                // Only the first active load on this node counts; later active loads on the same
                // node are ignored.
                if (foundIndex >= 0)
                {
                    w[i * 2, 0] += LoadCombinations[LoadCombinationIndex].NodeLoads[foundIndex].Fx;
                    w[i * 2 + 1, 0] += LoadCombinations[LoadCombinationIndex].NodeLoads[foundIndex].Fy;
                }
                // Nodesupports
                int foundIndex2 = NodeSupports.ToList().FindIndex(item => item.Node == Nodes[i] && item.Active);
                // A custom reaction is a prescribed support force added like a load. A null
                // reaction adds nothing here, and solveLoadCombination then drops the row if that
                // direction is fixed.
                if (foundIndex2 >= 0)
                {
                    var FxReaction = NodeSupports[foundIndex2].GetCustomFxReaction(LoadCombinations[LoadCombinationIndex]);
                    var FyReaction = NodeSupports[foundIndex2].GetCustomFyReaction(LoadCombinations[LoadCombinationIndex]);
                    if (FxReaction != null)
                    {
                        w[i * 2, 0] += FxReaction.Value;
                    }
                    if (FyReaction != null)
                    {
                        w[i * 2 + 1, 0] += FyReaction.Value;
                    }
                }
            }
            // Stringers
            for (int i = 0; i < Stringers.Count; i++)
            {
                // Stringerloads
                int foundIndex = LoadCombinations[LoadCombinationIndex].StringerLoads.ToList().FindIndex(item => item.Stringer == Stringers[i] && item.Active);
                // The stringer load enters with a minus sign, matching the sign of the stringer
                // rows in H; solve adds it back with the same sign when it computes stringer
                // reactions.
                if (foundIndex >= 0)
                {
                    w[Nodes.Count * 2 + i, 0] += -LoadCombinations[LoadCombinationIndex].StringerLoads[foundIndex].F;
                }
                // Stringersupports
                int foundIndex2 = StringerSupports.ToList().FindIndex(item => item.Stringer == Stringers[i] && item.Active);
                // Same rule as for node supports: a non-null custom reaction is prescribed and
                // negated like a stringer load, while a null one leaves the row for
                // solveLoadCombination to drop when the support is fixed.
                if (foundIndex2 >= 0)
                {
                    var reaction = StringerSupports[foundIndex2].GetCustomReaction(LoadCombinations[LoadCombinationIndex]);
                    if (reaction != null)
                    {
                        w[Nodes.Count * 2 + i, 0] += -reaction.Value;
                    }
                }
            }
            return w;
        }
        /// <summary>
        /// Builds the second goal from the Optimize weights that are zero. Each stringer end gets
        /// half the length, so β1·L/2 + β2·L/2 is the area under the linear force diagram; for L =
        /// 4 and end forces 2 and 6 that gives 4 + 12 = 16. Beta is indexed with two entries per
        /// stringer, then one per shear field. With all three weights non-zero the goal stays 0.
        /// </summary>
        internal static Term bm(Decision[] Beta)
        {
            Term Goal = 0;
            // Beta compression
            if (OptimizeCompression == 0)
            {
                for (int i = 0; i < Stringers.Count; i++)
                {
                    Goal += -Beta[i * 2] * Stringers[i].Length() * 0.5;
                    Goal += -Beta[i * 2 + 1] * Stringers[i].Length() * 0.5;
                }
            }
            // Beta tension
            if (OptimizeTension == 0)
            {
                for (int i = 0; i < Stringers.Count; i++)
                {
                    Goal += Beta[i * 2] * Stringers[i].Length() * 0.5;
                    Goal += Beta[i * 2 + 1] * Stringers[i].Length() * 0.5;
                }
            }
            // Beta shear
            if (OptimizeShear == 0)
            {
                for (int i = 0; i < ShearFields.Count; i++)
                {
                    // Shear field i's variable sits after all stringer pairs, at
                    // 2·Stringers.Count+i, and is weighted by twice the field area.
                    Goal += Beta[2 * Stringers.Count() + i] * ShearFields[i].Area() * 2;
                }
            }
            return Goal;
        }
        /// <summary>
        /// Returns the last d decision. The shear constraints bound every field's shear magnitude
        /// by it, so minimizing it as the third goal minimizes the largest absolute shear in the
        /// grid.
        /// </summary>
        internal static Term bn(Decision[] d)
        {
            Term Goal = d[d.Count() - 1];
            return Goal;
        }
        /// <summary>
        /// Solves every load combination in turn and then rebuilds the envelopes. All Calculated
        /// flags are cleared first, so a combination whose solve fails or is cancelled keeps false.
        /// worker and workerDoWorkEvent are optional; when a worker is given it receives progress
        /// reports and can cancel the solver.
        /// </summary>
        public static void solve(BackgroundWorker worker = null, DoWorkEventArgs workerDoWorkEvent = null)
        {
            // Progress range for the combination being solved; the loop below sets both before
            // each solve and queryAbort reads them through solveProgress.
            int lowerPercentageLimit = 0;
            int upperPercentageLimit = 100;
            Vector<double> w;
            // One right-hand side per load combination, appended just before that combination is
            // solved, because solveLoadCombination reads R at the combination's index.
            List<Matrix<double>> R = new List<Matrix<double>>();

            Matrix<double> H;
            Vector<double> beta;

            // Replaced by TermBuckling with one integration length per entry of w.
            double[] Leff = new double[0];
            // Start value for the running maximum; deviations below 1 never replace it.
            DeviationFrominitialSolution = 1;
            CalculatedInitialSolution = false;
            CalculatedModifiedSolution = false;

            // Builds w, the weight of each deviation variable d. Stringer i, sample j and slot p
            // map to i·parts·OptimixationParts + j·parts + p, where the compression slot comes
            // first when its weight is non-zero. Example with the defaults (compression 0, tension
            // 1, shear 2): parts is 1, and 2 stringers with 1 shear field give w =
            // [1,1,1,1,1,1,1,1,2].
            void SetupMatrixW()
            {
                // Optimization
                int parts = 0;
                if (OptimizeCompression != 0)
                {
                    parts++;
                }
                if (OptimizeTension != 0)
                {
                    parts++;
                }
                // parts counts how many of compression and tension have a non-zero weight, 0 to 2,
                // so each sample point gets that many slots; shear fields follow with one slot
                // each.
                w = Vector<double>.Build.Dense(parts * Stringers.Count * OptimixationParts + ShearFields.Count); //Beta (stringerparts) + Beta shear
                                                                                                                 // Beta (stringerparts)
                for (int i = 0; i < Stringers.Count; i++)
                {
                    for (int j = 0; j < OptimixationParts; j++)
                    {
                        int p = 0;
                        if (OptimizeCompression != 0)
                        {
                            // p moves to the next slot only after a compression slot is filled, so
                            // tension lands in slot 0 when compression has a zero weight.
                            w[i * parts * OptimixationParts + j * parts + p] = OptimizeCompression;
                            p++;
                        }
                        if (OptimizeTension != 0)
                        {
                            w[i * parts * OptimixationParts + j * parts + p] = OptimizeTension;
                        }
                    }
                }
                // Beta shear
                for (int i = 0; i < ShearFields.Count; i++)
                {
                    // The shear weights start right after all stringer slots, at
                    // Stringers.Count·parts·OptimixationParts.
                    w[Stringers.Count * parts * OptimixationParts + i] = OptimizeShear;  //Beta shear
                }
            }
            // Builds the equilibrium matrix H with one row per node force component and per
            // stringer, and one column per stringer end force and per shear field. Stringers add
            // their end forces to the node rows in their own direction only, and shear fields act
            // on the stringer rows.
            void SetupMatrixH()
            {
                // This local int hides the outer vector w only inside this function.
                int w = Nodes.Count * 2 + Stringers.Count; //Fx, Fy, N
                int b = Stringers.Count * 2 + ShearFields.Count; //Beta, Beta shear

                H = Matrix<double>.Build.Dense(w, b);

                // Stringer forces
                for (int i = 0; i < Stringers.Count; i++)
                {
                    // A stringer whose two end nodes share the same x() value is treated as
                    // vertical and acts on the y rows (offset 1); any other stringer acts on the x
                    // rows (offset 0).
                    int xy;
                    // Vertical
                    if (Nodes[Stringers[i].Node1].x() == Nodes[Stringers[i].Node2].x())
                    {
                        xy = 1;

                        // For a vertical stringer, node 1's y row gets +β1 and node 2's y row gets
                        // −β2, and the stringer row gets +β1 − β2; horizontal stringers use the
                        // opposite signs.
                        H[Stringers[i].Node1 * 2 + xy, i * 2] = 1;
                        H[Stringers[i].Node2 * 2 + xy, i * 2 + 1] = -1;

                        H[Nodes.Count * 2 + i, i * 2] = 1;
                        H[Nodes.Count * 2 + i, i * 2 + 1] = -1;
                    }
                    // Horizontal
                    else
                    {
                        xy = 0;

                        H[Stringers[i].Node1 * 2 + xy, i * 2] = -1;
                        H[Stringers[i].Node2 * 2 + xy, i * 2 + 1] = 1;

                        H[Nodes.Count * 2 + i, i * 2] = -1;
                        H[Nodes.Count * 2 + i, i * 2 + 1] = 1;
                    }
                }
                // Shear force
                for (int i = 0; i < ShearFields.Count; i++)
                {
                    // Top and right stringers get +L times the shear and bottom and left stringers
                    // get −L. A middle horizontal stringer is the bottom of one field and the top
                    // of the next, so its row reads −β1 + β2 − L·q_above + L·q_below = R. Example:
                    // L = 2, end forces 0 and 6, shears 1 and −2 give 0 − 2 − 4 + 6 = 0.
                    H[Nodes.Count * 2 + ShearFields[i].StringerTop, Stringers.Count * 2 + i] = Stringers[ShearFields[i].StringerTop].Length();
                    H[Nodes.Count * 2 + ShearFields[i].StringerRight, Stringers.Count * 2 + i] = Stringers[ShearFields[i].StringerRight].Length();
                    H[Nodes.Count * 2 + ShearFields[i].StringerBottom, Stringers.Count * 2 + i] = -Stringers[ShearFields[i].StringerBottom].Length();
                    H[Nodes.Count * 2 + ShearFields[i].StringerLeft, Stringers.Count * 2 + i] = -Stringers[ShearFields[i].StringerLeft].Length();
                }
            }
            // Builds and solves the linear program for one combination and stores the result as
            // its initial solution, or as its modified solution when ModifiedSolution is true. It
            // needs w, H and R at this index to exist. Equations for fixed supports without a
            // prescribed reaction are removed, so the support takes whatever force balances them.
            void solveLoadCombination(int LoadCombinationIndex, bool ModifiedSolution = false)
            {
                //Setup matrix H and R
                Matrix<double> HReduced = H;
                // R[LoadCombinationIndex] must already exist; solve appends it just before this
                // call.
                Matrix<double> RReduced = R[LoadCombinationIndex];
                // StringerSupports
                for (int i = Stringers.Count - 1; i >= 0; i--)
                {
                    // Stringer rows are removed from the highest index down, and before any node
                    // row, because every stringer row comes after the node rows and removing one
                    // never shifts an index still to be removed.
                    int foundIndex2 = StringerSupports.ToList().FindIndex(item => item.Stringer == Stringers[i] && item.Active);
                    if (foundIndex2 >= 0 && StringerSupports[foundIndex2].Fixed)
                    {
                        var reaction = StringerSupports[foundIndex2].GetCustomReaction(StringerModel.LoadCombinations[LoadCombinationIndex]);
                        if (reaction == null)
                        {
                            // RemoveRow returns a new matrix, so H and R keep every row; the full
                            // H is needed later to compute node and stringer reactions.
                            HReduced = HReduced.RemoveRow(Nodes.Count * 2 + i);
                            RReduced = RReduced.RemoveRow(Nodes.Count * 2 + i);
                        }
                    }
                }
                // NodeSupports
                for (int i = Nodes.Count - 1; i >= 0; i--)
                {
                    // Nodes go from last to first, and within a node the y row (2i+1) is removed
                    // before the x row (2i), so the x row's index is still valid when it is
                    // removed.
                    int foundIndex2 = NodeSupports.ToList().FindIndex(item => item.Node == Nodes[i] && item.Active);
                    if (foundIndex2 >= 0)
                    {
                        var reactionFy = NodeSupports[foundIndex2].GetCustomFyReaction(StringerModel.LoadCombinations[LoadCombinationIndex]);
                        if (reactionFy == null && NodeSupports[foundIndex2].FyFixed)
                        {
                            HReduced = HReduced.RemoveRow(i * 2 + 1);
                            RReduced = RReduced.RemoveRow(i * 2 + 1);
                        }
                        var reactionFx = NodeSupports[foundIndex2].GetCustomFxReaction(StringerModel.LoadCombinations[LoadCombinationIndex]);
                        if (reactionFx == null && NodeSupports[foundIndex2].FxFixed)
                        {
                            HReduced = HReduced.RemoveRow(i * 2);
                            RReduced = RReduced.RemoveRow(i * 2);
                        }
                    }
                }

                // The solver context is shared, so ClearModel drops the previous combination's
                // model before a new one is built.
                var solverContext = SolverContext.GetContext();
                solverContext.ClearModel();
                Model model = solverContext.CreateModel();
                //Create Decisions
                var Beta = new Decision[HReduced.ColumnCount];
                for (int j = 0; j < Beta.Length; j++)
                {
                    Beta[j] = new Decision(Domain.Real, "Beta" + j.ToString());
                    model.AddDecision(Beta[j]);
                }
                Decision[] d;
                // Non-negative deviation variables, one per entry of w, plus a final one that bn
                // uses as the shared bound on all shear magnitudes.
                d = new Decision[w.Count() + 1];
                for (int j = 0; j < d.Length; j++)
                {
                    d[j] = new Decision(Domain.RealNonnegative, "d" + j.ToString());
                    model.AddDecision(d[j]);
                }

                // Goals
                // Goal 1 "Optimal beta"
                var Term1 = TermBuckling(d);
                // Three goals are added in this order: the weighted deviation integral, the bm
                // term and the shared shear bound from bn.
                var Goal = model.AddGoal("Goal", GoalKind.Minimize, Term1);

                var Term2 = bm(Beta);
                // Goal 2 "Minimize beta compression"
                var Goal2 = model.AddGoal("Goal2", GoalKind.Minimize, Term2);

                var Term3 = bn(d);
                // Goal 3 "Minimize d top"
                var Goal3 = model.AddGoal("Goal3", GoalKind.Minimize, Term3);

                // Optimization
                int parts = 0;
                // parts is recomputed the same way as in SetupMatrixW, and the d indices below
                // only line up with w when both agree.
                if (OptimizeCompression != 0)
                {
                    parts++;
                }
                if (OptimizeTension != 0)
                {
                    parts++;
                }

                // Equilibrium
                for (int i = 0; i < HReduced.RowCount; i++)
                {
                    // The first column's term is added even when its coefficient is zero, so sum
                    // starts as a Term; the other columns are added only when non-zero.
                    Term sum = HReduced[i, 0] * Beta[0];
                    for (int j = 1; j < HReduced.ColumnCount; j++)
                    {
                        if (HReduced[i, j] != 0)
                        {
                            if (HReduced[i, j] != 0)
                            {
                                sum += HReduced[i, j] * Beta[j];
                            }
                        }
                    }
                    // Each remaining row of H·β must equal the load or prescribed reaction in the
                    // same row of the reduced R.
                    model.AddConstraint(null, sum == RReduced[i, 0]);
                }
                // Constrain : Gamma spanning stringers
                for (int i = 0; i < Stringers.Count; i++)
                {
                    for (int j = 0; j < OptimixationParts; j++)
                    {
                        // f is the relative position of sample j along the stringer, where the
                        // force is interpolated as β1·(1−f) + β2·f. For OptimixationParts = 4 this
                        // gives 0, 1/3, 2/3 and 1; the end points are set exactly to avoid
                        // rounding.
                        double f = (double)j / ((double)OptimixationParts - 1);
                        if (j == 0)
                        {
                            f = 0;
                        }
                        else if (j == OptimixationParts - 1)
                        {
                            f = 1;
                        }
                        int p = 0;
                        if (OptimizeCompression != 0)
                        {
                            // Forces d to be at least the compressive part of the interpolated
                            // force at this sample, since −N(f) ≤ d and d ≥ 0.
                            Term Buckling11 = -Beta[i * 2] * (1 - f) - Beta[i * 2 + 1] * f - d[i * parts * OptimixationParts + j * parts + p];
                            model.AddConstraint(null, Buckling11 <= 0);
                            p++;
                        }
                        if (OptimizeTension != 0)
                        {
                            // Forces d to be at least the tensile part at this sample. Example:
                            // end forces −10 and 20 give N = 0 at f = 1/3 and N = 10 at f = 2/3,
                            // so those two d values are bounded below by 0 and 10.
                            Term Buckling12 = Beta[i * 2] * (1 - f) + Beta[i * 2 + 1] * f - d[i * parts * OptimixationParts + j * parts + p];
                            model.AddConstraint(null, Buckling12 <= 0);
                        }
                    }
                }
                // Shear field 
                for (int j = 0; j < ShearFields.Count; j++)
                {
                    // Each field's own deviation variable and the last, shared one are both held
                    // at or above the absolute shear, since −d ≤ β ≤ d.
                    Term BryggaU = -Beta[Stringers.Count * 2 + j] - d[Stringers.Count * OptimixationParts * parts + j];
                    model.AddConstraint(null, BryggaU <= 0);
                    Term BryggaU2 = Beta[Stringers.Count * 2 + j] - d[Stringers.Count * OptimixationParts * parts + j];
                    model.AddConstraint(null, BryggaU2 <= 0);
                    Term BryggaV = -Beta[Stringers.Count * 2 + j] - d[Stringers.Count * OptimixationParts * parts + ShearFields.Count];
                    model.AddConstraint(null, BryggaV <= 0);
                    Term BryggaV2 = Beta[Stringers.Count * 2 + j] - d[Stringers.Count * OptimixationParts * parts + ShearFields.Count];
                    model.AddConstraint(null, BryggaV2 <= 0);
                }
                // Limits
                for (int i = 0; i < ShearFields.Count; i++)
                {
                    // Set calculated shear to zero when the shear field is not active
                    if (ShearFields[i].Active == false)
                    {
                        // An inactive shear field keeps zero shear in both the initial and the
                        // modified solution.
                        model.AddConstraint(null, Beta[Stringers.Count * 2 + i] == 0);
                    }
                    // Check shear limits for modified solutions
                    else if (ModifiedSolution == true)
                    {
                        double shearForceFromInitialSolution = LoadCombinations[LoadCombinationIndex].InitialSolution.GetShearFieldResult(ShearFields[i]).ShearForce;
                        double? minShearForce = null;
                        double? maxShearForce = null;
                        // Only the modified solution applies the limit, and it holds the shear
                        // between −limit and +limit; for a limit of 5 the field's shear must lie
                        // in [−5, 5]. A null limit adds no bounds.
                        double? shearLimit = ShearFields[i].GetShearForceLimit();
                        if (shearLimit != null)
                        {
                            minShearForce = ShearFields[i].GetShearForceLimit();
                            maxShearForce = ShearFields[i].GetShearForceLimit() == null ? null : -ShearFields[i].GetShearForceLimit();
                        }
                        if (minShearForce != null)
                        {
                            model.AddConstraint(null, Beta[Stringers.Count * 2 + i] <= minShearForce);
                        }
                        if (maxShearForce != null)
                        {
                            model.AddConstraint(null, Beta[Stringers.Count * 2 + i] >= maxShearForce);
                        }
                    }
                }
                // Check stringer types
                for (int i = 0; i < Stringers.Count; i++)
                {
                    // Inactive stringers carry no force; compression-only stringers keep both end
                    // forces at or below zero. Other types are unrestricted.
                    if (Stringers[i].Type == StringerType.Inactive)
                    {
                        model.AddConstraint(null, Beta[i * 2] == 0);
                        model.AddConstraint(null, Beta[i * 2 + 1] == 0);
                    }
                    else if (Stringers[i].Type == StringerType.CompressionOnly)
                    {
                        model.AddConstraint(null, Beta[i * 2] <= 0);
                        model.AddConstraint(null, Beta[i * 2 + 1] <= 0);
                    }
                }

                try
                {
                    Stopwatch stopwatch1 = new Stopwatch();
                    Stopwatch stopwatch2 = new Stopwatch();
                    stopwatch1.Start();
                    stopwatch2.Start();
                    // The first attempt uses exact arithmetic and stops after 10000 ms.
                    var solverDirective = new SimplexDirective
                    {
                        TimeLimit = 10000,
                        WaitLimit = 10000,
                        PricingTolerance = 0.005,
                        Arithmetic = Arithmetic.Exact
                    };
                    // Called by the solver while it runs. Every 500 ms it reports an estimated
                    // percentage, and it returns true to stop the solve when the worker asks for
                    // cancellation, marking the DoWork event as cancelled.
                    Func<bool> queryAbort = () =>
                    {
                        bool CancellationPending = false;
                        if (stopwatch2.ElapsedMilliseconds > 500)
                        {
                            int percentage = solveProgress(stopwatch1.ElapsedMilliseconds, lowerPercentageLimit, upperPercentageLimit, ModifiedSolution);
                            if (worker != null)
                            {
                                worker.ReportProgress(percentage);
                            }
                            stopwatch2.Restart();
                        }
                        if (worker != null && worker.CancellationPending)
                        {
                            CancellationPending = true;
                            if (workerDoWorkEvent != null)
                            {
                                workerDoWorkEvent.Cancel = true;
                            }
                        }
                        return CancellationPending;
                    };
                    Solution solve = solverContext.Solve(queryAbort, solverDirective);

                    // If the first attempt is not optimal, for example because it hit the time
                    // limit, it is retried without time limits in double arithmetic using the same
                    // abort callback.
                    if (solve.Quality != SolverQuality.Optimal)
                    {
                        solverDirective.TimeLimit = -1;
                        solverDirective.WaitLimit = -1;
                        solverDirective.Arithmetic = Arithmetic.Double;
                        solve = solverContext.Solve(queryAbort, solverDirective);
                    }

                    stopwatch1.Stop();
                    stopwatch2.Stop();

                    // Only optimal results are stored; otherwise the solution keeps the cleared
                    // flag from the start of solve.
                    if (solve.Quality == SolverQuality.Optimal)
                    {
                        // Get beta results
                        beta = Vector<double>.Build.Dense(2 * Stringers.Count + ShearFields.Count);
                        // Reads the first 2·Stringers.Count + ShearFields.Count decisions, which
                        // is all of Beta.
                        for (int i = 0; i < beta.Count; i++)
                        {
                            beta[i] = Beta[i].GetDouble();
                        }
                        // Calculate N, F
                        Vector<double> Nx = H * beta;

                        // Nx is the full H times β, so it also holds the rows removed for fixed
                        // supports; a support reaction is the imbalance between those internal
                        // forces and the applied load.
                        var nodeReactions = new List<NodeReaction>();
                        var stringerReactions = new List<StringerReaction>();
                        var stringerResults = new List<StringerResult>();
                        var shearFieldResuts = new List<ShearFieldResult>();

                        // Calculate Node and Stringer Reactions
                        foreach (var nodeSupport in NodeSupports.Where(item => item.Node != null))
                        {
                            // Node reaction = internal force − applied load in each direction.
                            // Example: Nx in y is 12 and the node load Fy is −3, so the y reaction
                            // is 15. Only supports with a fixed direction are reported, and then
                            // with both components.
                            int foundIndex = Nodes.FindIndex(item => item == nodeSupport.Node);
                            NodeLoad nodeLoad = LoadCombinations[LoadCombinationIndex].GetNodeLoad(nodeSupport.Node);
                            double fx = 0;
                            double fy = 0;
                            if (nodeLoad != null)
                            {
                                fx = nodeLoad.Fx;
                                fy = nodeLoad.Fy;
                            }
                            if (nodeSupport.FxFixed || nodeSupport.FyFixed)
                            {
                                nodeReactions.Add(new NodeReaction(nodeSupport.Node, Nx[foundIndex * 2 + 0] - fx, Nx[foundIndex * 2 + 1] - fy));
                            }
                        }
                        foreach (var stringerSupport in StringerSupports.Where(item => item.Stringer != null))
                        {
                            int foundIndex = Stringers.FindIndex(item => item == stringerSupport.Stringer);
                            StringerLoad stringerLoad = LoadCombinations[LoadCombinationIndex].GetStringerLoad(stringerSupport.Stringer);
                            double f = 0;
                            if (stringerLoad != null)
                            {
                                f = stringerLoad.F;
                            }
                            if (stringerSupport.Fixed)
                            {
                                // Stringer reaction = −(internal stringer row + stringer load),
                                // mirroring the negated load in bl; only fixed supports are
                                // reported.
                                stringerReactions.Add(new StringerReaction(stringerSupport.Stringer, -(Nx[Nodes.Count * 2 + foundIndex] + f)));
                            }
                        }

                        // Calculate Stringer  and ShearField Results
                        for (int i = 0; i < Stringers.Count; i++)
                        {
                            // Each stringer result keeps the two end forces; values between the
                            // ends follow the linear interpolation used in the constraints.
                            stringerResults.Add(new StringerResult(Stringers[i], beta[i * 2], beta[i * 2 + 1]));
                        }
                        for (int i = 0; i < ShearFields.Count; i++)
                        {
                            shearFieldResuts.Add(new ShearFieldResult(ShearFields[i], beta[Stringers.Count * 2 + i]));
                        }

                        // Set Calculation Results as Initial or Modified Solution
                        if (ModifiedSolution)
                        {
                            // The modified run stores into ModifiedSolution and leaves the initial
                            // solution as it was.
                            LoadCombinations[LoadCombinationIndex].ModifiedSolution.SetCalculationResults(nodeReactions, stringerReactions, stringerResults, shearFieldResuts);
                        }
                        else
                        {
                            LoadCombinations[LoadCombinationIndex].InitialSolution.SetCalculationResults(nodeReactions, stringerReactions, stringerResults, shearFieldResuts);
                        }
                    }
                }
                catch (UnsolvableModelException)
                {
                    // Only an unsolvable model is caught here; any other exception leaves solve.
                    MessageBox.Show("Your model contains too many elements.\nTry to decrease the calculation precision in the solver settings.");
                }
            }
            // Builds the first goal: the sum of weight × deviation × integration length over all
            // entries of w. Sample points split the stringer into OptimixationParts−1 equal
            // pieces; end samples get half a piece and inner samples a full piece. Example: L = 3
            // with 4 samples gives 0.5, 1, 1, 0.5, which sums to 3. Shear slots use the field
            // area.
            Term TermBuckling(Decision[] d)
            {
                Term Buckl = 0;
                int parts = 0;
                if (OptimizeCompression != 0)
                {
                    parts++;
                }
                if (OptimizeTension != 0)
                {
                    parts++;
                }
                // Sets the outer Leff array, one entry per entry of w.
                Leff = new double[w.Count()];
                for (int i = 0; i < Stringers.Count; i++)
                {
                    for (int j = 0; j < OptimixationParts; j++)
                    {
                        int p = 0;
                        if (j == 0 || j == OptimixationParts - 1)
                        {
                            if (OptimizeCompression != 0)
                            {
                                Leff[i * parts * OptimixationParts + j * parts + p] = Stringers[i].Length() / (OptimixationParts - 1) * 0.5;
                                p++;
                            }
                            if (OptimizeTension != 0)
                            {
                                Leff[i * parts * OptimixationParts + j * parts + p] = Stringers[i].Length() / (OptimixationParts - 1) * 0.5;
                            }
                        }
                        else
                        {
                            if (OptimizeCompression != 0)
                            {
                                Leff[i * parts * OptimixationParts + j * parts + p] = Stringers[i].Length() / (OptimixationParts - 1);
                                p++;
                            }
                            if (OptimizeTension != 0)
                            {
                                Leff[i * parts * OptimixationParts + j * parts + p] = Stringers[i].Length() / (OptimixationParts - 1);
                            }
                        }
                    }
                }
                for (int i = 0; i < ShearFields.Count; i++)
                {
                    // Shear field slots use the field area, so their term is weight × absolute
                    // shear × area.
                    Leff[Stringers.Count * parts * OptimixationParts + i] = ShearFields[i].Area();
                }
                for (int i = 0; i < w.Count(); i++)
                {
                    if (w[i] != 0)
                    {
                        // Entries with a zero weight are skipped, so those deviation variables are
                        // unconstrained by the goal.
                        Buckl += w[i] * d[i] * Leff[i];
                    }
                }
                return Buckl;
            }

            // Setup model
            SetupMatrixW();
            // w must exist before any combination is solved, because the length of d and
            // TermBuckling read it; H depends only on the grid and is built once for all
            // combinations.
            SetupMatrixH();

            // Get R Matrix for each load combination
            for (int i = 0; i < LoadCombinations.Count; i++)
            {
                // Each combination gets an equal share of 0 to 100 percent. Example: with 4
                // combinations, combination 1 runs from 25 to 50.
                lowerPercentageLimit = Convert.ToInt16((((double)i) / Convert.ToDouble(LoadCombinations.Count)) * 100);
                upperPercentageLimit = Convert.ToInt16((((double)i + 1) / Convert.ToDouble(LoadCombinations.Count)) * 100);
                if (worker != null)
                {
                    worker.ReportProgress(lowerPercentageLimit);
                }
                // Get R for each load combination
                R.Add(bl(i));
                // Solve initial solutions
                solveLoadCombination(i);
                // Solve modified solutions
                if (LoadCombinations[i].InitialSolution.Calculated && !LoadCombinations[i].InitialSolution.SatisfyLimits)
                {
                    // A modified solution is solved only for combinations whose initial solution
                    // was found but does not satisfy the limits.
                    solveLoadCombination(i, true);
                }
                if (worker != null)
                {
                    // Reports the end of this combination's share, for example 50 after
                    // combination 1 of 4.
                    worker.ReportProgress(Convert.ToInt16((Convert.ToDouble(i + 1) / LoadCombinations.Count) * 100));
                }
            }
            // Calculate the deviation from the initial solution
            for (int i = 0; i < LoadCombinations.Count; i++)
            {
                // CalculatedModifiedSolution is evaluated on each pass and is false when no
                // combination needed a modified solution, so the deviation then stays at 1.
                if (CalculatedModifiedSolution)
                {
                    double deviation = DeviationFromInitialSolutionHelper.GetMaximumDeviation(LoadCombinations[i].InitialSolution, LoadCombinations[i].ModifiedSolution, ShearFieldLimitGroups.ToList());
                    if (deviation > DeviationFrominitialSolution)
                    {
                        DeviationFrominitialSolution = deviation;
                    }
                }
            }
            // The envelopes are rebuilt last, from whatever results the combinations now hold.
            CalculateEnvelope();
        }
        /// <summary>
        /// Merges the results of every load combination into the two envelope combinations. The
        /// initial envelopes come from the initial solutions; the modified envelopes come from each
        /// combination's modified solution, or its initial solution when it has none. Stringer end
        /// forces take the largest tension into the max envelope and the largest compression into
        /// the min envelope, each clamped at zero.
        /// </summary>
        private static void CalculateEnvelope()
        {
            bool RequiresModifiedSolution = false;

            // Reset the envelope solution
            EnvelopeLoadCombinationMax.InitialSolution.Calculated = false;
            // Only the flags are reset here; the result lists keep their entries, which are
            // matched below by stringer or shear field object and merged.
            EnvelopeLoadCombinationMax.ModifiedSolution.Calculated = false;
            EnvelopeLoadCombinationMin.InitialSolution.Calculated = false;
            EnvelopeLoadCombinationMin.ModifiedSolution.Calculated = false;
            foreach (LoadCombination loadCombination in LoadCombinations)
            {
                CalculationResults calculationResult;

                // Get the maximum envelope for the initial solution
                foreach (StringerResult stringerResult in loadCombination.InitialSolution.StringerResults)
                {
                    // Check if the stringer have been set in the envelope solution before
                    int foundIndex = EnvelopeLoadCombinationMax.InitialSolution.StringerResults.FindIndex(item => item.stringer == stringerResult.stringer);
                    // A stringer's first entry is clamped at zero, so the max envelope never holds
                    // negative forces.
                    if (foundIndex < 0)
                    {
                        EnvelopeLoadCombinationMax.InitialSolution.StringerResults.Add(new StringerResult(stringerResult.stringer, Math.Max(stringerResult.StringerForce1, 0), Math.Max(stringerResult.StringerForce2, 0)));
                    }
                    else
                    {
                        // Update the maximum value for the stringer
                        if (EnvelopeLoadCombinationMax.InitialSolution.StringerResults[foundIndex].StringerForce1 < stringerResult.StringerForce1 || EnvelopeLoadCombinationMax.InitialSolution.StringerResults[foundIndex].StringerForce2 < stringerResult.StringerForce2)
                        {
                            // Both ends are replaced when either end grows, each keeping the
                            // larger value. Example: stored (5, 0) and new (3, 8) give (5, 8).
                            double maxVal1 = Math.Max(EnvelopeLoadCombinationMax.InitialSolution.StringerResults[foundIndex].StringerForce1, stringerResult.StringerForce1);
                            double maxVal2 = Math.Max(EnvelopeLoadCombinationMax.InitialSolution.StringerResults[foundIndex].StringerForce2, stringerResult.StringerForce2);
                            EnvelopeLoadCombinationMax.InitialSolution.StringerResults.RemoveAt(foundIndex);
                            EnvelopeLoadCombinationMax.InitialSolution.StringerResults.Insert(foundIndex, new StringerResult(stringerResult.stringer, Math.Max(maxVal1, 0), Math.Max(maxVal2, 0)));
                        }
                    }

                    // Get the minimum envelope for the initial solution
                    foundIndex = EnvelopeLoadCombinationMin.InitialSolution.StringerResults.FindIndex(item => item.stringer == stringerResult.stringer);
                    // The min envelope keeps forces at or below zero, so a tensile result enters
                    // as 0.
                    if (foundIndex < 0)
                    {
                        EnvelopeLoadCombinationMin.InitialSolution.StringerResults.Add(new StringerResult(stringerResult.stringer, Math.Min(stringerResult.StringerForce1, 0), Math.Min(stringerResult.StringerForce2, 0)));
                    }
                    else
                    {
                        // Update the minimum value for the stringer
                        if (EnvelopeLoadCombinationMin.InitialSolution.StringerResults[foundIndex].StringerForce1 > stringerResult.StringerForce1 || EnvelopeLoadCombinationMin.InitialSolution.StringerResults[foundIndex].StringerForce2 > stringerResult.StringerForce2)
                        {
                            // Example: stored (−2, 0) and new (−6, 1) give (−6, 0).
                            double minVal1 = Math.Min(EnvelopeLoadCombinationMin.InitialSolution.StringerResults[foundIndex].StringerForce1, stringerResult.StringerForce1);
                            double minVal2 = Math.Min(EnvelopeLoadCombinationMin.InitialSolution.StringerResults[foundIndex].StringerForce2, stringerResult.StringerForce2);
                            EnvelopeLoadCombinationMin.InitialSolution.StringerResults.RemoveAt(foundIndex);
                            EnvelopeLoadCombinationMin.InitialSolution.StringerResults.Insert(foundIndex, new StringerResult(stringerResult.stringer, Math.Min(minVal1, 0), Math.Min(minVal2, 0)));
                        }
                    }
                }

                // Get the envelopes for shear field of the initial solution
                foreach (ShearFieldResult shearFieldResult in loadCombination.InitialSolution.ShearFieldResults)
                {
                    // Max
                    int foundIndex = EnvelopeLoadCombinationMax.InitialSolution.ShearFieldResults.FindIndex(item => item.ShearField == shearFieldResult.ShearField);
                    // Shear envelopes store the absolute shear, so the sign of the field's shear
                    // is dropped.
                    if (foundIndex < 0)
                    {
                        EnvelopeLoadCombinationMax.InitialSolution.ShearFieldResults.Add(new ShearFieldResult(shearFieldResult.ShearField, Math.Abs(shearFieldResult.ShearForce)));
                    }
                    else
                    {
                        if (EnvelopeLoadCombinationMax.InitialSolution.ShearFieldResults[foundIndex].ShearForce < Math.Abs(shearFieldResult.ShearForce))
                        {
                            EnvelopeLoadCombinationMax.InitialSolution.ShearFieldResults.RemoveAt(foundIndex);
                            EnvelopeLoadCombinationMax.InitialSolution.ShearFieldResults.Insert(foundIndex, new ShearFieldResult(shearFieldResult.ShearField, Math.Abs(shearFieldResult.ShearForce)));
                        }
                    }
                    // Min
                    foundIndex = EnvelopeLoadCombinationMin.InitialSolution.ShearFieldResults.FindIndex(item => item.ShearField == shearFieldResult.ShearField);
                    // The min envelope also keeps the largest absolute shear, using the same
                    // comparison as the max envelope, so both hold the same shear values.
                    if (foundIndex < 0)
                    {
                        EnvelopeLoadCombinationMin.InitialSolution.ShearFieldResults.Add(new ShearFieldResult(shearFieldResult.ShearField, Math.Abs(shearFieldResult.ShearForce)));
                    }
                    else
                    {
                        if (EnvelopeLoadCombinationMin.InitialSolution.ShearFieldResults[foundIndex].ShearForce < Math.Abs(shearFieldResult.ShearForce))
                        {
                            EnvelopeLoadCombinationMin.InitialSolution.ShearFieldResults.RemoveAt(foundIndex);
                            EnvelopeLoadCombinationMin.InitialSolution.ShearFieldResults.Insert(foundIndex, new ShearFieldResult(shearFieldResult.ShearField, Math.Abs(shearFieldResult.ShearForce)));
                        }
                    }
                }

                // Get the maximum envelope for the modified solution
                if (loadCombination.ModifiedSolution.Calculated)
                {
                    // RequiresModifiedSolution records that at least one combination had a
                    // modified solution, which decides whether the modified envelopes are marked
                    // calculated.
                    calculationResult = loadCombination.ModifiedSolution;
                    RequiresModifiedSolution = true;

                }
                // Get the maximum envelope for the initial solution if no modified solution is available
                else
                {
                    calculationResult = loadCombination.InitialSolution;
                }

                // Same max and min merging as for the initial envelope, applied to the chosen
                // solution of each combination.
                foreach (StringerResult stringerResult in calculationResult.StringerResults)
                {
                    // Check if the stringer have been set in the envelope solution before
                    int foundIndex = EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults.FindIndex(item => item.stringer == stringerResult.stringer);
                    if (foundIndex < 0)
                    {
                        EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults.Add(new StringerResult(stringerResult.stringer, Math.Max(stringerResult.StringerForce1, 0), Math.Max(stringerResult.StringerForce2, 0)));
                    }
                    else
                    {
                        // Update the maximum value for the stringer
                        if (EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults[foundIndex].StringerForce1 < stringerResult.StringerForce1 || EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults[foundIndex].StringerForce2 < stringerResult.StringerForce2)
                        {
                            double maxVal1 = Math.Max(EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults[foundIndex].StringerForce1, stringerResult.StringerForce1);
                            double maxVal2 = Math.Max(EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults[foundIndex].StringerForce2, stringerResult.StringerForce2);
                            EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults.RemoveAt(foundIndex);
                            EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults.Insert(foundIndex, new StringerResult(stringerResult.stringer, Math.Max(maxVal1, 0), Math.Max(maxVal2, 0)));
                        }
                    }
                    // Check if the stringer have been set in the envelope solution before
                    foundIndex = EnvelopeLoadCombinationMin.ModifiedSolution.StringerResults.FindIndex(item => item.stringer == stringerResult.stringer);
                    if (foundIndex < 0)
                    {
                        EnvelopeLoadCombinationMin.ModifiedSolution.StringerResults.Add(new StringerResult(stringerResult.stringer, Math.Min(stringerResult.StringerForce1, 0), Math.Min(stringerResult.StringerForce2, 0)));
                    }
                    else
                    {
                        // Update the minimum value for the stringer
                        if (EnvelopeLoadCombinationMin.ModifiedSolution.StringerResults[foundIndex].StringerForce1 > stringerResult.StringerForce1 || EnvelopeLoadCombinationMin.ModifiedSolution.StringerResults[foundIndex].StringerForce2 > stringerResult.StringerForce2)
                        {
                            double minVal1 = Math.Min(EnvelopeLoadCombinationMin.ModifiedSolution.StringerResults[foundIndex].StringerForce1, stringerResult.StringerForce1);
                            double minVal2 = Math.Min(EnvelopeLoadCombinationMin.ModifiedSolution.StringerResults[foundIndex].StringerForce2, stringerResult.StringerForce2);
                            EnvelopeLoadCombinationMin.ModifiedSolution.StringerResults.RemoveAt(foundIndex);
                            EnvelopeLoadCombinationMin.ModifiedSolution.StringerResults.Insert(foundIndex, new StringerResult(stringerResult.stringer, Math.Min(minVal1, 0), Math.Min(minVal2, 0)));
                        }
                    }
                }

                // Get the envelopes for shear field
                foreach (ShearFieldResult shearFieldResult in calculationResult.ShearFieldResults)
                {
                    // Max
                    int foundIndex = EnvelopeLoadCombinationMax.ModifiedSolution.ShearFieldResults.FindIndex(item => item.ShearField == shearFieldResult.ShearField);
                    if (foundIndex < 0)
                    {
                        EnvelopeLoadCombinationMax.ModifiedSolution.ShearFieldResults.Add(new ShearFieldResult(shearFieldResult.ShearField, Math.Abs(shearFieldResult.ShearForce)));
                    }
                    else
                    {
                        if (EnvelopeLoadCombinationMax.ModifiedSolution.ShearFieldResults[foundIndex].ShearForce < Math.Abs(shearFieldResult.ShearForce))
                        {
                            EnvelopeLoadCombinationMax.ModifiedSolution.ShearFieldResults.RemoveAt(foundIndex);
                            EnvelopeLoadCombinationMax.ModifiedSolution.ShearFieldResults.Insert(foundIndex, new ShearFieldResult(shearFieldResult.ShearField, Math.Abs(shearFieldResult.ShearForce)));
                        }
                    }
                    // Min
                    foundIndex = EnvelopeLoadCombinationMin.ModifiedSolution.ShearFieldResults.FindIndex(item => item.ShearField == shearFieldResult.ShearField);
                    if (foundIndex < 0)
                    {
                        EnvelopeLoadCombinationMin.ModifiedSolution.ShearFieldResults.Add(new ShearFieldResult(shearFieldResult.ShearField, Math.Abs(shearFieldResult.ShearForce)));
                    }
                    else
                    {
                        if (EnvelopeLoadCombinationMin.ModifiedSolution.ShearFieldResults[foundIndex].ShearForce < Math.Abs(shearFieldResult.ShearForce))
                        {
                            EnvelopeLoadCombinationMin.ModifiedSolution.ShearFieldResults.RemoveAt(foundIndex);
                            EnvelopeLoadCombinationMin.ModifiedSolution.ShearFieldResults.Insert(foundIndex, new ShearFieldResult(shearFieldResult.ShearField, Math.Abs(shearFieldResult.ShearForce)));
                        }
                    }
                }
            }
            // The initial envelopes are marked calculated even when there are no combinations, in
            // which case they hold no results.
            EnvelopeLoadCombinationMax.InitialSolution.Calculated = true;
            EnvelopeLoadCombinationMin.InitialSolution.Calculated = true;

            // The modified envelopes count as calculated only when at least one combination had a
            // modified solution; otherwise readers fall back to the initial envelope.
            if (RequiresModifiedSolution)
            {
                EnvelopeLoadCombinationMax.ModifiedSolution.Calculated = true;
                EnvelopeLoadCombinationMin.ModifiedSolution.Calculated = true;
            }
        }
        /// <summary>
        /// Returns NaN until the envelope has been calculated. Otherwise it passes the max
        /// envelope's stringer and shear results, taken from the modified envelope when it exists
        /// and from the initial envelope otherwise, to the helper with both reinforcement group
        /// lists.
        /// </summary>
        public static double ReinforcementUtilization
        {
            get
            {
                double utilization = Double.NaN;

                // Check if the envelope have been calculated (stringer have results)
                if (EnvelopeLoadCombinationMax.InitialSolution.Calculated)
                {
                    if (Double.IsNaN(utilization))
                    {
                        ReinforcementUtilizationHelper helper = new();
                        List<StringerResult> StringerForces = new();
                        List<ShearFieldResult> ShearFieldForces = new();
                        if (EnvelopeLoadCombinationMax.ModifiedSolution.Calculated)
                        {
                            StringerForces = EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults;
                            ShearFieldForces = EnvelopeLoadCombinationMax.ModifiedSolution.ShearFieldResults;
                            utilization = helper.CalculateMaxReinforcementUtilization(StringerReinforcementGroups, ShearReinforcementGroups, StringerForces, ShearFieldForces);
                        }
                        else if (EnvelopeLoadCombinationMax.InitialSolution.Calculated)
                        {
                            StringerForces = EnvelopeLoadCombinationMax.InitialSolution.StringerResults;
                            ShearFieldForces = EnvelopeLoadCombinationMax.InitialSolution.ShearFieldResults;
                            utilization = helper.CalculateMaxReinforcementUtilization(StringerReinforcementGroups, ShearReinforcementGroups, StringerForces, ShearFieldForces);
                        }
                        else
                        {
                            utilization = double.NaN;
                        }
                    }
                }
                else
                {
                    utilization = double.NaN;
                }
                return utilization;
            }
        }
        /// <summary>
        /// Picks the max envelope stringer forces, preferring the modified envelope, then the
        /// initial one, and an empty list when nothing is calculated, and replaces
        /// StringerReinforcementGroups with the groups AutoReinforce returns.
        /// </summary>
        public static void AutoReinforceStringers()
        {
            AutoReinforce autoReinforce = new AutoReinforce();
            List<StringerResult> stringerResults;
            if (CalculatedModifiedSolution)
            {
                stringerResults = EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults;
            }
            else if (CalculatedInitialSolution)
            {
                stringerResults = EnvelopeLoadCombinationMax.InitialSolution.StringerResults;
            }
            else
            {
                stringerResults = new List<StringerResult>();
            }
            // The returned list replaces the property, so callers holding the old list will not
            // see the new groups.
            StringerReinforcementGroups = autoReinforce.AutoReinforceStringer(Stringers, stringerResults, StringerReinforcementGroups);
        }
        /// <summary>
        /// Same selection as for stringers, applied to the shear field results of the max envelope;
        /// the returned groups replace ShearReinforcementGroups.
        /// </summary>
        public static void AutoReinforceShearFields()
        {
            AutoReinforce autoReinforce = new AutoReinforce();
            List<ShearFieldResult> shearFieldResults;
            if (CalculatedModifiedSolution)
            {
                shearFieldResults = EnvelopeLoadCombinationMax.ModifiedSolution.ShearFieldResults;
            }
            else if (CalculatedInitialSolution)
            {
                shearFieldResults = EnvelopeLoadCombinationMax.InitialSolution.ShearFieldResults;
            }
            else
            {
                shearFieldResults = new List<ShearFieldResult>();
            }
            ShearReinforcementGroups = autoReinforce.AutoReinforceShearFields(ShearFields, shearFieldResults, ShearReinforcementGroups);
        }
        #endregion
        #region Change in functions
        /// <summary>
        /// Only Add and Remove actions are handled; other actions, such as Reset raised by Clear,
        /// change nothing. One item with a ShearLimit is enough to clear the modified results, so
        /// the loop stops there.
        /// </summary>
        private static void ShearFieldLimitGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (ShearFieldLimitGroupModel item in (object[])e.OldItems.SyncRoot)
                {
                    if (item.ShearLimit != null)
                    {
                        CalculatedModifiedSolution = false;
                        break;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (ShearFieldLimitGroupModel item in (object[])e.NewItems.SyncRoot)
                {
                    if (item.ShearLimit != null)
                    {
                        CalculatedModifiedSolution = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adding or removing a support that is attached to a node and fixed in at least one
        /// direction clears all results. Supports without a node or without a fixed direction
        /// change nothing, and only Add and Remove actions are handled.
        /// </summary>
        private static void NodeSupports_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (NodeSupport item in (object[])e.OldItems.SyncRoot)
                {
                    if (item.Node != null && (item.FxFixed || item.FyFixed))
                    {
                        CalculatedInitialSolution = false;
                        break;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (NodeSupport item in (object[])e.NewItems.SyncRoot)
                {
                    if (item.Node != null && (item.FxFixed || item.FyFixed))
                    {
                        CalculatedInitialSolution = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adding or removing a fixed support attached to a stringer clears all results; only Add
        /// and Remove actions are handled.
        /// </summary>
        private static void StringerSupports_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (StringerSupport item in (object[])e.OldItems.SyncRoot)
                {
                    if (item.Stringer != null && item.Fixed)
                    {
                        CalculatedInitialSolution = false;
                        break;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (StringerSupport item in (object[])e.NewItems.SyncRoot)
                {
                    if (item.Stringer != null && item.Fixed)
                    {
                        CalculatedInitialSolution = false;
                        break;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Starts a new model from the given coordinates and resets all loads, supports, groups and
        /// settings. Example: 3 X values and 2 Y values give 6 nodes, 2·2 + 3·1 = 7 stringers and 2
        /// shear fields. Each array needs at least one value; the grid editing methods need at
        /// least two.
        /// </summary>
        public static void SetupStringerModel(double[] InputXCoordinates, double[] InputYCoordinates)
        {
            XCoordinates = InputXCoordinates;
            YCoordinates = InputYCoordinates;

            // The lists are created full of nulls at the right size; OrderNodes then fills every
            // slot with a connected element.
            Nodes = Enumerable.ToList<Node>(new Node[YCoordinates.Length * XCoordinates.Length]);
            Stringers = Enumerable.ToList<Stringer>((IEnumerable<Stringer>)new Stringer[YCoordinates.Length * (XCoordinates.Length - 1) + XCoordinates.Length * (YCoordinates.Length - 1)]);
            ShearFields = Enumerable.ToList<ShearField>((IEnumerable<ShearField>)new ShearField[(YCoordinates.Length - 1) * (XCoordinates.Length - 1)]);
            // The optimization settings go back to their defaults on every new model.
            OptimixationParts = 4; //Legacy
            OptimizeCompression = 0; //Legacy
            OptimizeTension = 1; //Legacy
            OptimizeShear = 2; //Legacy
            // Must run after the lists are sized and before anything reads a node, stringer or
            // field.
            OrderNodes();

            LoadCombinations.Clear();
            LoadCombinations = new List<LoadCombination>() { new LoadCombination() };
            NodeSupports = new ObservableCollection<NodeSupport>();
            StringerSupports = new ObservableCollection<StringerSupport>();
            ShearFieldLimitGroups = new ObservableCollection<ShearFieldLimitGroupModel>();
            ReinforcementSettings = new Settings();
            StringerReinforcementGroups = new List<StringerReinforcementGroupModel>();
            ShearReinforcementGroups = new List<ShearReinforcementGroupModel>();
            DisplayOptions = new DisplayOptions();
            // Clearing the flags stamps LastModified with the current time, so the next line
            // resets it to the default DateTime afterwards for a fresh model.
            CalculatedInitialSolution = false;
            LastModified = new DateTime();

            // Removing before adding keeps at most one subscription of each handler on the new
            // collections.
            ShearFieldLimitGroups.CollectionChanged -= ShearFieldLimitGroups_CollectionChanged;
            ShearFieldLimitGroups.CollectionChanged += ShearFieldLimitGroups_CollectionChanged;
            NodeSupports.CollectionChanged -= NodeSupports_CollectionChanged;
            NodeSupports.CollectionChanged += NodeSupports_CollectionChanged;
            StringerSupports.CollectionChanged -= StringerSupports_CollectionChanged;
            StringerSupports.CollectionChanged += StringerSupports_CollectionChanged;
        }
        /// <summary>
        /// Only arrays with the same length as the current ones are taken, so the grid layout never
        /// changes here; an array of another length is ignored for that axis. Each accepted array
        /// clears all results.
        /// </summary>
        public static void UpdateCoordinates(double[] InputXCoordinates, double[] InputYCoordinates)
        {
            if (InputXCoordinates.Length == XCoordinates.Length)
            {
                XCoordinates = InputXCoordinates;
                CalculatedInitialSolution = false;
            }
            if (InputYCoordinates.Length == YCoordinates.Length)
            {
                YCoordinates = InputYCoordinates;
                CalculatedInitialSolution = false;
            }
        }
        /// <summary>
        /// Each changed value clears all results; unchanged values leave them in place.
        /// </summary>
        public static void UpdateOptimizationParameters(int Parts, double Compression, double Tension, double Shear)
        {
            if (OptimixationParts != Parts)
            {
                OptimixationParts = Parts;
                CalculatedInitialSolution = false;
            }
            if (OptimizeCompression != Compression)
            {
                OptimizeCompression = Compression;
                CalculatedInitialSolution = false;
            }
            if (OptimizeTension != Tension)
            {
                OptimizeTension = Tension;
                CalculatedInitialSolution = false;
            }
            if (OptimizeShear != Shear)
            {
                OptimizeShear = Shear;
                CalculatedInitialSolution = false;
            }
        }

        #region Grid editing
        /// <summary>
        /// Inserts a node row at position index of YCoordinates, with the grid elements between it
        /// and its neighbours. An inner row gets the midpoint of its neighbours, and an end row is
        /// extrapolated by the first or last spacing. Example: Y = [0, 2, 5] with index 1 gives [0,
        /// 1, 2, 5]; index 0 gives [−2, 0, 2, 5]; index 3 gives [0, 2, 5, 8]. At least two
        /// coordinates are needed.
        /// </summary>
        public static void AddRowStringer(int index)
        {
            CalculatedInitialSolution = false;
            double[] newYCoordinates = new double[YCoordinates.Length + 1];
            for (int i = 0; i < newYCoordinates.Length; i++)
            {
                if (i == index && index == 0)
                {
                    newYCoordinates[i] = YCoordinates[0] - (YCoordinates[1] - YCoordinates[0]);
                }
                else if (i == index && index == YCoordinates.Length)
                {
                    newYCoordinates[i] = YCoordinates[YCoordinates.Length - 1] + (YCoordinates[YCoordinates.Length - 1] - YCoordinates[YCoordinates.Length - 2]);
                }
                else if (i < index)
                {
                    newYCoordinates[i] = YCoordinates[i];
                }
                else if (i == index)
                {
                    newYCoordinates[i] = 0.5 * (YCoordinates[i] + YCoordinates[i - 1]);
                }
                else if (i > index)
                {
                    newYCoordinates[i] = YCoordinates[i - 1];
                }
            }
            YCoordinates = newYCoordinates;

            // Nodes
            for (int i = 0; i < XCoordinates.Length; i++)
            {
                // Node rows are stored with the last Y coordinate first, so the new row lands at
                // row YCoordinates.Length−1−index of the already enlarged array. The placeholder
                // nodes get real values from OrderNodes.
                int nodeIndex = XCoordinates.Length * (YCoordinates.Length - 1 - index) + i;
                Nodes.Insert(nodeIndex, new Node(0, 0));
            }
            // Horizontal stringers
            for (int i = 0; i < XCoordinates.Length - 1; i++)
            {
                // The horizontal stringers of the new row go at the start of its row in the
                // horizontal block.
                Stringers.Insert((XCoordinates.Length - 1) * (YCoordinates.Length - 1 - index) + i, new Stringer(0, 0));
            }
            // Vertical stringers
            for (int i = 0; i < XCoordinates.Length; i++)
            {
                // The vertical block starts after all horizontal stringers, which now number
                // (XCoordinates.Length−1)·YCoordinates.Length. For the bottom row (index 0) the
                // computed slot lies past the end, so it is clamped and the stringers are
                // appended.
                int stringerIndex = Math.Min((XCoordinates.Length - 1) * YCoordinates.Length + XCoordinates.Length * (YCoordinates.Length - 1 - index) + i, Stringers.Count);
                // The vertical stringer in the same column one row earlier in the list, whose type
                // and reinforcement groups the new stringer copies.
                int neighbourIndex = Convert.ToInt16(stringerIndex - XCoordinates.Length);
                Stringer newStringer = new Stringer(0, 0);
                // A new first or last row has no neighbour to copy, so its vertical stringers are
                // simply made active.
                if (index == 0 || index == YCoordinates.Length - 1)
                {
                    newStringer.Type = StringerType.Active;
                }
                else
                {
                    Stringer neighbourStringer = Stringers[neighbourIndex];
                    newStringer.Type = neighbourStringer.Type;
                    foreach (StringerReinforcementGroupModel reinforcementGroup in StringerReinforcementGroups)
                    {
                        if (reinforcementGroup.Stringers.Contains(neighbourStringer))
                        {
                            reinforcementGroup.Stringers.Add(newStringer);
                        }
                    }
                }
                Stringers.Insert(stringerIndex, newStringer);
            }
            // Shear fields
            for (int i = 0; i < XCoordinates.Length - 1; i++)
            {
                // Same row position as the stringers, clamped to the list bounds; for the bottom
                // row this appends the new fields.
                int shearFieldIndex = Math.Min(Math.Max((XCoordinates.Length - 1) * (YCoordinates.Length - 1 - index) + i, 0), ShearFields.Count);
                int neighbourIndex = Convert.ToInt16(shearFieldIndex - (XCoordinates.Length - 1));
                ShearField newShearField = new ShearField(0, 0, 0, 0);
                // Falls back to the field's own slot when there is no earlier row in the list.
                if (neighbourIndex < 0)
                {
                    neighbourIndex = shearFieldIndex;
                }
                if (index == 0 || index == YCoordinates.Length - 1)
                {
                    newShearField.SetActive(true);
                }
                else
                {
                    ShearField neighbourShearField = ShearFields[neighbourIndex];
                    newShearField.SetActive(neighbourShearField.Active);
                    foreach (ShearFieldLimitGroupModel limitGroup in ShearFieldLimitGroups)
                    {
                        if (limitGroup.ShearFields.Contains(neighbourShearField))
                        {
                            limitGroup.ShearFields.Add(newShearField);
                        }
                    }
                    foreach (ShearReinforcementGroupModel reinforcementGroup in ShearReinforcementGroups)
                    {
                        if (reinforcementGroup.ShearFields.Contains(neighbourShearField))
                        {
                            reinforcementGroup.ShearFields.Add(newShearField);
                        }
                    }
                }
                ShearFields.Insert(shearFieldIndex, newShearField);
            }
            // Renumbers every node, stringer and field reference to the new layout.
            OrderNodes();
        }
        /// <summary>
        /// Inserts a node column at position index of XCoordinates, following the same coordinate
        /// rules as AddRowStringer: midpoint inside, extrapolated spacing at either end. Example: X
        /// = [0, 4] with index 1 gives [0, 2, 4]. The inserts go row by row in increasing order, so
        /// earlier rows are already widened when a later row's offset is computed.
        /// </summary>
        public static void AddColumnStringer(int index)
        {
            CalculatedInitialSolution = false;
            double[] newXCoordinates = new double[XCoordinates.Length + 1];
            for (int i = 0; i < newXCoordinates.Length; i++)
            {
                if (i == index && index == XCoordinates.Length)
                {
                    newXCoordinates[i] = XCoordinates[XCoordinates.Length - 1] + (XCoordinates[XCoordinates.Length - 1] - XCoordinates[XCoordinates.Length - 2]);
                }
                else if (i == index && index == 0)
                {
                    newXCoordinates[i] = XCoordinates[0] - (XCoordinates[1] - XCoordinates[0]);
                }
                else if (i < index)
                {
                    newXCoordinates[i] = XCoordinates[i];
                }
                else if (i == index)
                {
                    newXCoordinates[i] = 0.5 * (XCoordinates[i] + XCoordinates[i - 1]);
                }
                else if (i > index)
                {
                    newXCoordinates[i] = XCoordinates[i - 1];
                }
            }
            XCoordinates = newXCoordinates;

            // Nodes
            for (int i = 0; i < YCoordinates.Length; i++)
            {
                // With all earlier rows already widened, the new node of row i sits at
                // XCoordinates.Length·i + index. The node's constructor values are replaced by
                // OrderNodes.
                int nodeIndex = XCoordinates.Length * i + index;
                Nodes.Insert(nodeIndex, new Node(i, YCoordinates.Length - 1 - index));
            }
            // Horizontal stringers
            for (int i = 0; i < YCoordinates.Length; i++)
            {
                // For a column appended on the right, index exceeds the last stringer slot of a
                // row, so it is clamped to the row's end.
                int stringerIndex = Math.Min(index, XCoordinates.Length - 2) + (XCoordinates.Length - 1) * i;
                // The horizontal stringer just left of the new one in the same row, whose type and
                // reinforcement groups the new stringer copies.
                int neighbourIndex = index + (XCoordinates.Length - 1) * i - 1;
                Stringer newStringer = new Stringer(0, 0);
                if (index == 0 || index == XCoordinates.Length - 1)
                {
                    newStringer.Type = StringerType.Active;
                }
                else
                {
                    Stringer neighbourStringer = Stringers[neighbourIndex];
                    newStringer.Type = neighbourStringer.Type;
                    foreach (StringerReinforcementGroupModel reinforcementGroup in StringerReinforcementGroups)
                    {
                        if (reinforcementGroup.Stringers.Contains(neighbourStringer))
                        {
                            reinforcementGroup.Stringers.Add(newStringer);
                        }
                    }
                }
                Stringers.Insert(stringerIndex, newStringer);
            }
            // Vertical stringers
            for (int i = 0; i < YCoordinates.Length - 1; i++)
            {
                // After all horizontal stringers are inserted, the vertical block starts at
                // (XCoordinates.Length−1)·YCoordinates.Length, and row i's verticals start at
                // i·XCoordinates.Length.
                int stringerIndex = (XCoordinates.Length - 1) * YCoordinates.Length + i * XCoordinates.Length + index;
                Stringers.Insert(stringerIndex, new Stringer(0, 0));
            }
            // Shear fields
            for (int i = 0; i < YCoordinates.Length - 1; i++)
            {
                // As with stringers, the slot is clamped to the end of the row for a column
                // appended on the right.
                int shearFieldIndex = Math.Min(Math.Max((XCoordinates.Length - 1) * i + Math.Min(index, XCoordinates.Length - 2), 0), ShearFields.Count);
                int neighbourIndex = (XCoordinates.Length - 1) * i + index - 1;
                ShearField newShearField = new ShearField(0, 0, 0, 0);
                if (neighbourIndex < 0)
                {
                    neighbourIndex = shearFieldIndex;
                }
                if (index == 0 || index == XCoordinates.Length - 1)
                {
                    newShearField.SetActive(true);
                }
                else
                {
                    ShearField neighbourShearField = ShearFields[neighbourIndex];
                    newShearField.SetActive(neighbourShearField.Active);
                    foreach (ShearFieldLimitGroupModel limitGroup in ShearFieldLimitGroups)
                    {
                        if (limitGroup.ShearFields.Contains(neighbourShearField))
                        {
                            limitGroup.ShearFields.Add(newShearField);
                        }
                    }
                    foreach (ShearReinforcementGroupModel reinforcementGroup in ShearReinforcementGroups)
                    {
                        if (reinforcementGroup.ShearFields.Contains(neighbourShearField))
                        {
                            reinforcementGroup.ShearFields.Add(newShearField);
                        }
                    }
                }
                ShearFields.Insert(shearFieldIndex, newShearField);
            }
            // Renumbers every reference to the widened grid.
            OrderNodes();
        }
        /// <summary>
        /// Removes the node row at position index of YCoordinates with its stringers and fields,
        /// and drops the loads, supports and group entries that point at them. A grid with two rows
        /// is left unchanged, but its results are still cleared. Removals run from the highest list
        /// index down, so indices still to be visited stay valid.
        /// </summary>
        public static void RemoveRowStringer(int index)
        {
            CalculatedInitialSolution = false;
            if (YCoordinates.Length > 2)
            {
                double[] newYCoordinates = new double[YCoordinates.Length - 1];
                for (int i = 0; i < newYCoordinates.Length; i++)
                {
                    if (i < index)
                    {
                        newYCoordinates[i] = YCoordinates[i];
                    }
                    else
                    {
                        newYCoordinates[i] = YCoordinates[i + 1];
                    }
                    // When the first coordinate goes, every value is shifted by the old second
                    // coordinate so the new first value is zero. Example: [0, 2, 5] with index 0
                    // gives [0, 3]; with index 1 it gives [0, 5].
                    if (index == 0)
                    {
                        newYCoordinates[i] = newYCoordinates[i] - YCoordinates[1];
                    }
                }
                YCoordinates = newYCoordinates;

                // Nodes
                for (int i = XCoordinates.Length - 1; i >= 0; i--)
                {
                    // The removed row is stored at row YCoordinates.Length−index of the already
                    // shrunk array, because rows are stored with the last coordinate first.
                    int nodeIndex = XCoordinates.Length * (YCoordinates.Length - index) + i;
                    Node removeNode = Nodes[nodeIndex];
                    Nodes.Remove(removeNode);
                    foreach (LoadCombination loadCombination in LoadCombinations)
                    {
                        List<NodeLoad> nodeLoads = loadCombination.NodeLoads.Where(item => item.Node == removeNode).ToList();
                        foreach (NodeLoad nodeLoad in nodeLoads)
                        {
                            loadCombination.NodeLoads.Remove(nodeLoad);
                        }
                    }
                    List<NodeSupport> nodeSupports = NodeSupports.Where(item => item.Node == removeNode).ToList();
                    foreach (NodeSupport nodeSupport in nodeSupports)
                    {
                        NodeSupports.Remove(nodeSupport);
                    }
                }
                // Horizontal stringers
                for (int i = XCoordinates.Length - 2; i >= 0; i--)
                {
                    // The horizontal stringers of the same stored row are removed; the vertical
                    // block is not touched yet, so its offsets are still unchanged.
                    int stringerIndex = (XCoordinates.Length - 1) * (YCoordinates.Length - index) + i;
                    Stringer removeStringer = Stringers[stringerIndex];
                    Stringers.Remove(removeStringer);
                    List<StringerSupport> stringerSupports = StringerSupports.Where(item => item.Stringer == removeStringer).ToList();
                    foreach (StringerSupport stringerSupport in stringerSupports)
                    {
                        StringerSupports.Remove(stringerSupport);
                    }
                    foreach (LoadCombination loadCombination in LoadCombinations)
                    {
                        List<StringerLoad> stringerLoads = loadCombination.StringerLoads.Where(item => item.Stringer == removeStringer).ToList();
                        foreach (StringerLoad stringerLoad in stringerLoads)
                        {
                            loadCombination.StringerLoads.Remove(stringerLoad);
                        }
                    }
                    foreach (StringerReinforcementGroupModel reinforcementGroup in StringerReinforcementGroups)
                    {
                        reinforcementGroup.Stringers.Remove(removeStringer);
                    }
                }
                // Vertical stringers
                for (int i = XCoordinates.Length - 1; i >= 0; i--)
                {
                    // The vertical row removed is the one below the removed node row in the list,
                    // or the last vertical row when the removed row is the last stored one (index
                    // 0).
                    int stringerIndex = (XCoordinates.Length - 1) * YCoordinates.Length + i + (YCoordinates.Length - Math.Max(index, 1)) * XCoordinates.Length;
                    Stringer removeStringer = Stringers[stringerIndex];
                    Stringers.Remove(removeStringer);
                    List<StringerSupport> stringerSupports = StringerSupports.Where(item => item.Stringer == removeStringer).ToList();
                    foreach (StringerSupport stringerSupport in stringerSupports)
                    {
                        StringerSupports.Remove(stringerSupport);
                    }
                    foreach (LoadCombination loadCombination in LoadCombinations)
                    {
                        List<StringerLoad> stringerLoads = loadCombination.StringerLoads.Where(item => item.Stringer == removeStringer).ToList();
                        foreach (StringerLoad stringerLoad in stringerLoads)
                        {
                            loadCombination.StringerLoads.Remove(stringerLoad);
                        }
                    }
                    foreach (StringerReinforcementGroupModel reinforcementGroup in StringerReinforcementGroups)
                    {
                        reinforcementGroup.Stringers.Remove(removeStringer);
                    }
                }
                // Shear fields
                for (int i = XCoordinates.Length - 2; i >= 0; i--)
                {
                    // Uses the same row choice as the vertical stringers, so the fields removed
                    // are those bordered by the removed verticals.
                    int shearFieldIndex = (XCoordinates.Length - 1) * (YCoordinates.Length - Math.Max(index, 1)) + i;
                    ShearField removeShearField = ShearFields[shearFieldIndex];
                    ShearFields.Remove(removeShearField);
                    foreach (ShearFieldLimitGroupModel limitGroup in ShearFieldLimitGroups)
                    {
                        limitGroup.ShearFields.Remove(removeShearField);
                    }
                    foreach (ShearReinforcementGroupModel reinforcementGroup in ShearReinforcementGroups)
                    {
                        reinforcementGroup.ShearFields.Remove(removeShearField);
                    }
                }
                OrderNodes();
            }
        }
        /// <summary>
        /// Removes the node column at position index of XCoordinates with its stringers and fields,
        /// and drops the loads, supports and group entries that point at them. A grid with two
        /// columns is left unchanged, but its results are still cleared. Rows are visited from last
        /// to first so each row's offset is still valid.
        /// </summary>
        public static void RemoveColumnStringer(int index)
        {
            CalculatedInitialSolution = false;
            if (XCoordinates.Length > 2)
            {
                double[] newXCoordinates = new double[XCoordinates.Length - 1];
                for (int i = 0; i < newXCoordinates.Length; i++)
                {
                    if (i < index)
                    {
                        newXCoordinates[i] = XCoordinates[i];
                    }
                    else
                    {
                        newXCoordinates[i] = XCoordinates[i + 1];
                    }
                    if (index == 0)
                    {
                        newXCoordinates[i] = newXCoordinates[i] - XCoordinates[1];
                    }
                }
                XCoordinates = newXCoordinates;

                // Nodes
                for (int i = YCoordinates.Length - 1; i >= 0; i--)
                {
                    // XCoordinates.Length+1 is the old row length, because the array is already
                    // shrunk while Nodes is not.
                    int nodeIndex = (XCoordinates.Length + 1) * i + index;
                    Node removeNode = Nodes[nodeIndex];
                    Nodes.Remove(removeNode);
                    foreach (LoadCombination loadCombination in LoadCombinations)
                    {
                        List<NodeLoad> nodeLoads = loadCombination.NodeLoads.Where(item => item.Node == removeNode).ToList();
                        foreach (NodeLoad nodeLoad in nodeLoads)
                        {
                            loadCombination.NodeLoads.Remove(nodeLoad);
                        }
                    }
                    List<NodeSupport> nodeSupports = NodeSupports.Where(item => item.Node == removeNode).ToList();
                    foreach (NodeSupport nodeSupport in nodeSupports)
                    {
                        NodeSupports.Remove(nodeSupport);
                    }
                }
                // Horizontal stringers
                for (int i = YCoordinates.Length - 1; i >= 0; i--)
                {
                    // Each row held XCoordinates.Length horizontal stringers before this removal;
                    // for the last column the last stringer of the row is removed.
                    int stringerIndex = XCoordinates.Length * i + Math.Min(index, XCoordinates.Length - 1);
                    Stringer removeStringer = Stringers[stringerIndex];
                    Stringers.Remove(removeStringer);
                    List<StringerSupport> stringerSupports = StringerSupports.Where(item => item.Stringer == removeStringer).ToList();
                    foreach (StringerSupport stringerSupport in stringerSupports)
                    {
                        StringerSupports.Remove(stringerSupport);
                    }
                    foreach (LoadCombination loadCombination in LoadCombinations)
                    {
                        List<StringerLoad> stringerLoads = loadCombination.StringerLoads.Where(item => item.Stringer == removeStringer).ToList();
                        foreach (StringerLoad stringerLoad in stringerLoads)
                        {
                            loadCombination.StringerLoads.Remove(stringerLoad);
                        }
                    }
                    foreach (StringerReinforcementGroupModel reinforcementGroup in StringerReinforcementGroups)
                    {
                        reinforcementGroup.Stringers.Remove(removeStringer);
                    }
                    foreach (StringerReinforcementGroupModel reinforcementGroup in StringerReinforcementGroups)
                    {
                        reinforcementGroup.Stringers.Remove(removeStringer);
                    }
                }
                // Vertical stringers
                for (int i = YCoordinates.Length - 2; i >= 0; i--)
                {
                    // The vertical block now starts after
                    // (XCoordinates.Length−1)·YCoordinates.Length horizontal stringers, and each
                    // row of verticals still has the old width XCoordinates.Length+1.
                    int stringerIndex = (XCoordinates.Length - 1) * YCoordinates.Length + (XCoordinates.Length + 1) * i + index;
                    Stringer removeStringer = Stringers[stringerIndex];
                    Stringers.Remove(removeStringer);
                    List<StringerSupport> stringerSupports = StringerSupports.Where(item => item.Stringer == removeStringer).ToList();
                    foreach (StringerSupport stringerSupport in stringerSupports)
                    {
                        StringerSupports.Remove(stringerSupport);
                    }
                    foreach (LoadCombination loadCombination in LoadCombinations)
                    {
                        List<StringerLoad> stringerLoads = loadCombination.StringerLoads.Where(item => item.Stringer == removeStringer).ToList();
                        foreach (StringerLoad stringerLoad in stringerLoads)
                        {
                            loadCombination.StringerLoads.Remove(stringerLoad);
                        }
                    }
                    foreach (StringerReinforcementGroupModel reinforcementGroup in StringerReinforcementGroups)
                    {
                        reinforcementGroup.Stringers.Remove(removeStringer);
                    }
                    foreach (StringerReinforcementGroupModel reinforcementGroup in StringerReinforcementGroups)
                    {
                        reinforcementGroup.Stringers.Remove(removeStringer);
                    }
                }
                // Shear fields
                for (int i = YCoordinates.Length - 2; i >= 0; i--)
                {
                    // Each row held XCoordinates.Length fields before this removal; for the last
                    // column the last field of the row is removed.
                    int shearFieldIndex = XCoordinates.Length * i + Math.Min(index, XCoordinates.Length - 1);
                    ShearField removeShearField = ShearFields[shearFieldIndex];
                    ShearFields.Remove(removeShearField);
                    foreach (ShearFieldLimitGroupModel limitGroup in ShearFieldLimitGroups)
                    {
                        limitGroup.ShearFields.Remove(removeShearField);
                    }
                    foreach (ShearReinforcementGroupModel reinforcementGroup in ShearReinforcementGroups)
                    {
                        reinforcementGroup.ShearFields.Remove(removeShearField);
                    }
                }
                OrderNodes();
            }
        }
        #endregion

        /// <summary>
        /// Rewrites every connection from the current grid size, filling null slots with new
        /// objects and updating existing ones. Node (row i, column j) gets column j and vertical
        /// index YCoordinates.Length−1−i. All three lists must already have exactly the sizes the
        /// grid needs, or indexing fails.
        /// </summary>
        private static void OrderNodes()
        {
            for (int i = 0; i < YCoordinates.Length; i++)
            {
                for (int j = 0; j < XCoordinates.Length; j++)
                {
                    // Example: with 3 columns, row 1 column 2 is node 5.
                    int foundIndex = i * XCoordinates.Length + j;
                    if (Nodes[foundIndex] == null)
                    {
                        Nodes[foundIndex] = new Node(j, YCoordinates.Length - 1 - i);
                    }
                    else
                    {
                        Nodes[foundIndex].SetCoordinates(j, YCoordinates.Length - 1 - i);
                    }
                }
            }

            int index = 0;

            for (int i = 0; i < YCoordinates.Length; i++)
            {
                for (int j = 0; j < XCoordinates.Length - 1; j++)
                {
                    if (Stringers[index] == null)
                    {
                        // The horizontal stringer joins a node to its right-hand neighbour in the
                        // same row.
                        Stringers[index] = new Stringer(i * XCoordinates.Length + j, i * XCoordinates.Length + j + 1);
                    }
                    else
                    {
                        Stringers[index].SetNodes(i * XCoordinates.Length + j, i * XCoordinates.Length + j + 1);
                    }
                    index += 1;
                }
            }

            for (int i = 0; i < YCoordinates.Length - 1; i++)
            {
                for (int j = 0; j < XCoordinates.Length - 1 + 1; j++)
                {
                    if (Stringers[index] == null)
                    {
                        // The vertical stringer joins node (i, j) to node (i+1, j) in the next
                        // stored row.
                        Stringers[index] = new Stringer(i * XCoordinates.Length + j, (i + 1) * XCoordinates.Length + j);
                    }
                    else
                    {
                        Stringers[index].SetNodes(i * XCoordinates.Length + j, (i + 1) * XCoordinates.Length + j);
                    }
                    index += 1;
                }
            }

            for (int i = 0; i < YCoordinates.Length - 1; i++)
            {
                for (int j = 0; j < XCoordinates.Length - 1; j++)
                {
                    int foundIndex = i * (XCoordinates.Length - 1) + j;
                    if (ShearFields[foundIndex] == null)
                    {
                        // The four indices are the horizontal stringer of row i, the vertical
                        // stringer at column j+1, the horizontal stringer of row i+1 and the
                        // vertical stringer at column j. Example with 3 columns and 2 rows: field
                        // 0 gets 0, 5, 2, 4 and field 1 gets 1, 6, 3, 5.
                        ShearFields[foundIndex] = new ShearField(i * (XCoordinates.Length - 1) + j, // Stringer 1
                                                                YCoordinates.Length * (XCoordinates.Length - 1) + j + i * XCoordinates.Length + 1, // Stringer 2
                                                                (i + 1) * (XCoordinates.Length - 1) + j, // Stringer 3
                                                                YCoordinates.Length * (XCoordinates.Length - 1) + j + i * XCoordinates.Length); // Stringer 4
                    }
                    else
                    {
                        ShearFields[foundIndex].SetStringers(i * (XCoordinates.Length - 1) + j, // Stringer 1
                                                                YCoordinates.Length * (XCoordinates.Length - 1) + j + i * XCoordinates.Length + 1, // Stringer 2
                                                                (i + 1) * (XCoordinates.Length - 1) + j, // Stringer 3
                                                                YCoordinates.Length * (XCoordinates.Length - 1) + j + i * XCoordinates.Length); // Stringer 4
                    }
                }
            }
        }

        #region General shared functions
        private static void CalculateDeviationFromInitialSolution()
        {
        }
        /// <summary>
        /// Estimates progress assuming a solve takes 3000 ms, mapped linearly into the
        /// combination's range and capped one below its upper end. Example: range 25 to 50 after
        /// 1500 ms gives 24/3000·1500 + 25 = 37; after 3000 ms or more it stays at 49. Modified
        /// solves report the cap at once.
        /// </summary>
        private static int solveProgress(double currentCalculationTime, int lowerPercentageLimit, int upperPercentageLimit, bool modifiedSolution)
        {
            int percentage = 0;
            int upperLimit = upperPercentageLimit - 1; // Show 99% progress at maximum
            double deltaPercentage = upperLimit - lowerPercentageLimit;
            double averageCalculationTime = 3000; // Average calculation time
            if (modifiedSolution)
            {
                return upperLimit;
            }
            else
            {
                percentage = Convert.ToInt16(deltaPercentage / averageCalculationTime * currentCalculationTime + lowerPercentageLimit);
                percentage = Math.Min(Math.Max(percentage, lowerPercentageLimit), upperLimit);
                return percentage;
            }
        }
        #endregion
        #region Save and Load functions
        /// <summary>
        /// Serializable snapshot of coordinates, optimization settings and grid elements with a
        /// Calculated flag, but without loads, supports or groups; Save here produces
        /// SavedStringerModel2 instead.
        /// </summary>
        [Serializable]
        public class SavedStringerModel
        {
            public double[] XCoordinates;
            public double[] YCoordinates;
            public bool Calculated;
            public int OptimixationParts;
            public double OptimizeCompression;
            public double OptimizeTension;
            public double OptimizeShear;
            public List<Node.SavedNode> Nodes = new List<Node.SavedNode>();
            public List<Stringer.SavedStringer> Stringers = new List<Stringer.SavedStringer>();
            public List<ShearField.SavedShearField> ShearFields = new List<ShearField.SavedShearField>();
        }
        /// <summary>
        /// Serializable snapshot of the whole model that Save fills and Load reads back. Nodes,
        /// stringers and fields are kept in list order, so their indices stay valid after loading.
        /// </summary>
        [Serializable]
        public class SavedStringerModel2
        {
            public double[] XCoordinates;
            public double[] YCoordinates;
            public int OptimixationParts;
            public double OptimizeCompression;
            public double OptimizeTension;
            public double OptimizeShear;
            public double MaximumDeviationFromInitialSolution;
            public List<Node.SavedNode2> Nodes = new List<Node.SavedNode2>();
            public List<Stringer.SavedStringer2> Stringers = new List<Stringer.SavedStringer2>();
            public List<ShearField.SavedShearField2> ShearFields = new List<ShearField.SavedShearField2>();
            public List<LoadCombination.SavedLoadCombination> LoadCombinations = new List<LoadCombination.SavedLoadCombination>();
            public List<NodeSupport.SavedNodeSupport> NodeSupports = new List<NodeSupport.SavedNodeSupport>();
            public List<StringerSupport.SavedStringerSupport> StringerSupports = new List<StringerSupport.SavedStringerSupport>();
            public List<ShearFieldLimitGroupModel.SavedShearFieldLimitGroup> ShearFieldLimitGroups = new List<ShearFieldLimitGroupModel.SavedShearFieldLimitGroup>();
            // Reinforcement
            public Settings.SavedSettings ReinforcementSettings;
            public List<StringerReinforcementGroupModel.SavedStringerReinforcementGroup> StringerReinforcementGroups = new List<StringerReinforcementGroupModel.SavedStringerReinforcementGroup>();
            public List<ShearReinforcementGroupModel.SavedShearReinforcementGroup> ShearReinforcementGroups = new List<ShearReinforcementGroupModel.SavedShearReinforcementGroup>();
        }
        /// <summary>
        /// Copies settings and converts every element through its own Save, keeping list order. The
        /// coordinate arrays are stored as the same array objects, so changing them in place later
        /// also changes the snapshot.
        /// </summary>
        public static SavedStringerModel2 Save()
        {
            SavedStringerModel2 SaveStringerModel = new SavedStringerModel2();
            SaveStringerModel.XCoordinates = XCoordinates;
            SaveStringerModel.YCoordinates = YCoordinates;
            SaveStringerModel.OptimixationParts = OptimixationParts;
            SaveStringerModel.OptimizeCompression = OptimizeCompression;
            SaveStringerModel.OptimizeTension = OptimizeTension;
            SaveStringerModel.OptimizeShear = OptimizeShear;
            SaveStringerModel.MaximumDeviationFromInitialSolution = MaximumDeviationFromInitialSolution;
            for (int i = 0; i < Nodes.Count; i++)
            {
                SaveStringerModel.Nodes.Add(Nodes[i].Save());
            }
            for (int i = 0; i < Stringers.Count; i++)
            {
                SaveStringerModel.Stringers.Add(Stringers[i].Save());
            }
            for (int i = 0; i < ShearFields.Count; i++)
            {
                SaveStringerModel.ShearFields.Add(ShearFields[i].Save());
            }
            for (int i = 0; i < LoadCombinations.Count; i++)
            {
                SaveStringerModel.LoadCombinations.Add(LoadCombinations[i].Save());
            }
            for (int i = 0; i < NodeSupports.Count; i++)
            {
                SaveStringerModel.NodeSupports.Add(NodeSupports[i].Save());
            }
            for (int i = 0; i < StringerSupports.Count; i++)
            {
                SaveStringerModel.StringerSupports.Add(StringerSupports[i].Save());
            }
            for (int i = 0; i < ShearFieldLimitGroups.Count; i++)
            {
                SaveStringerModel.ShearFieldLimitGroups.Add(ShearFieldLimitGroups[i].Save());
            }
            // Reinforcement
            SaveStringerModel.ReinforcementSettings = ReinforcementSettings.Save();
            for (int i = 0; i < StringerReinforcementGroups.Count; i++)
            {
                SaveStringerModel.StringerReinforcementGroups.Add(StringerReinforcementGroups[i].Save());
            }
            for (int i = 0; i < ShearReinforcementGroups.Count; i++)
            {
                SaveStringerModel.ShearReinforcementGroups.Add(ShearReinforcementGroups[i].Save());
            }
            return SaveStringerModel;
        }
        /// <summary>
        /// Restores the state from a snapshot into the existing collections, in order: grid
        /// elements, load combinations, supports, limit groups and reinforcement. OrderNodes is not
        /// called, so the saved stringer and field indices are used as they are.
        /// </summary>
        public static void Load(SavedStringerModel2 SavedModel)
        {

            XCoordinates = SavedModel.XCoordinates;
            YCoordinates = SavedModel.YCoordinates;
            OptimixationParts = SavedModel.OptimixationParts;
            OptimizeCompression = SavedModel.OptimizeCompression;
            OptimizeTension = SavedModel.OptimizeTension;
            OptimizeShear = SavedModel.OptimizeShear;
            // Goes through the property setter, so a saved value of zero or less is ignored and a
            // changed value clears the results.
            MaximumDeviationFromInitialSolution = SavedModel.MaximumDeviationFromInitialSolution;
            Nodes.Clear();
            for (int i = 0; i < SavedModel.Nodes.Count; i++)
            {
                Node node = new Node(0, 0);
                node.Load(SavedModel.Nodes[i]);
                Nodes.Add(node);
            }
            Stringers.Clear();
            for (int i = 0; i < SavedModel.Stringers.Count; i++)
            {
                Stringer stringer = new Stringer(0, 0);
                stringer.Load(SavedModel.Stringers[i]);
                Stringers.Add(stringer);
            }
            ShearFields.Clear();
            for (int i = 0; i < SavedModel.ShearFields.Count; i++)
            {
                ShearField shearfield = new ShearField(0, 0, 0, 0);
                shearfield.Load(SavedModel.ShearFields[i]);
                ShearFields.Add(shearfield);
            }
            LoadCombinations.Clear();
            for (int i = 0; i < SavedModel.LoadCombinations.Count; i++)
            {
                LoadCombination LC = new LoadCombination();
                // Each combination is added to the list before its own Load runs, unlike the other
                // element types, which are loaded before they are added.
                LoadCombinations.Add(LC);
                LC.Load(SavedModel.LoadCombinations[i]);
            }
            // The support collections keep their handlers; Clear raises Reset, which the handlers
            // ignore, while each Add can clear the initial results.
            NodeSupports.Clear();
            for (int i = 0; i < SavedModel.NodeSupports.Count; i++)
            {
                NodeSupport supp = new NodeSupport();
                supp.Load(SavedModel.NodeSupports[i]);
                NodeSupports.Add(supp);
            }
            StringerSupports.Clear();
            for (int i = 0; i < SavedModel.StringerSupports.Count; i++)
            {
                StringerSupport supp = new StringerSupport();
                supp.Load(SavedModel.StringerSupports[i]);
                StringerSupports.Add(supp);
            }
            ShearFieldLimitGroups.Clear();
            for (int i = 0; i < SavedModel.ShearFieldLimitGroups.Count; i++)
            {
                ShearFieldLimitGroupModel supp = new ShearFieldLimitGroupModel();
                supp.Load(SavedModel.ShearFieldLimitGroups[i]);
                ShearFieldLimitGroups.Add(supp);
            }
            // Reinforcement
            ReinforcementSettings.Load(SavedModel.ReinforcementSettings);
            StringerReinforcementGroups.Clear();
            for (int i = 0; i < SavedModel.StringerReinforcementGroups.Count; i++)
            {
                StringerReinforcementGroupModel reinforcement = new StringerReinforcementGroupModel();
                reinforcement.Load(SavedModel.StringerReinforcementGroups[i]);
                StringerReinforcementGroups.Add(reinforcement);
            }
            ShearReinforcementGroups.Clear();
            for (int i = 0; i < SavedModel.ShearReinforcementGroups.Count; i++)
            {
                ShearReinforcementGroupModel reinforcement = new ShearReinforcementGroupModel();
                reinforcement.Load(SavedModel.ShearReinforcementGroups[i]);
                ShearReinforcementGroups.Add(reinforcement);
            }
        }
        /// <summary>
        /// A null argument leaves all settings unchanged. The part count and weights are assigned
        /// directly without clearing results; only the maximum deviation goes through its setter
        /// and can clear them.
        /// </summary>
        public static void LoadCalculationSettings(APICalulationSettingsModel savedData)
        {
            if (savedData != null)
            {
                OptimixationParts = savedData.OptimixationParts;
                OptimizeCompression = savedData.OptimizeCompression;
                OptimizeTension = savedData.OptimizeTension;
                OptimizeShear = savedData.OptimizeShear;
                MaximumDeviationFromInitialSolution = savedData.MaximumDeviationFromInitialSolution;
            }
        }
        #endregion
    }
}
