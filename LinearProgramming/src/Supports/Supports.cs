/*
 * Models supports. NodeSupport holds a node in the Fx and/or Fy direction, and StringerSupport
 * holds a stringer; both can carry custom reaction values per load combination as CustomReaction
 * entries in private observable collections. Placement and fixity edits mark
 * StringerModel.CalculatedInitialSolution false. Custom reaction edits mark the affected load
 * combination's InitialSolution.Calculated false. The string properties are the editing surface:
 * they read and write the custom reaction of StringerModel.SelectedLoadCombination in display
 * units, and they take node or stringer numbers as positions in the model's lists. Save and Load
 * use serializable snapshots that refer to nodes, stringers and load combinations by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LinearProgramming.Supports
{
    /// <summary>
    /// A reaction value bound to one load combination. Changing the value marks that combination's
    /// initial solution as not calculated.
    /// </summary>
    public class CustomReaction
    {
        /// <summary>
        /// Leaves LoadCombination null. LoadCombination must be set before Reaction takes a nonzero
        /// value, because the Reaction setter reaches through LoadCombination.InitialSolution.
        /// </summary>
        public CustomReaction()
        {

        }
        /// <summary>
        /// Assigns LoadCombination before Reaction, since the Reaction setter already needs it. The
        /// backing value starts at 0, so a Reaction of 0 counts as no change and touches nothing.
        /// </summary>
        public CustomReaction(LoadCombination LoadCombination, double Reaction)
        {
            this.LoadCombination = LoadCombination;
            this.Reaction = Reaction;
        }

        public LoadCombination LoadCombination { get; private set; }

        private double _Reaction { get; set; }
        public double Reaction
        {
            get { return _Reaction; }
            set
            {
                // Only a real change is stored and invalidates the combination's initial solution.
                if (value != _Reaction)
                {
                    _Reaction = value;
                    this.LoadCombination.InitialSolution.Calculated = false;
                }
            }
        }

        [Serializable]
        public class SavedCustomReaction
        {
            public int LoadCombinationIndex = 0;
            public double Reaction = 0;
        }
        /// <summary>
        /// Stores the combination by its Index. Load reads that value back as a position in
        /// StringerModel.LoadCombinations, so the two must agree.
        /// </summary>
        public SavedCustomReaction Save()
        {
            SavedCustomReaction savedCustomReaction = new SavedCustomReaction();

            savedCustomReaction.LoadCombinationIndex = this.LoadCombination.Index;
            savedCustomReaction.Reaction = Reaction;

            return savedCustomReaction;
        }
        /// <summary>
        /// Sets LoadCombination before Reaction, so the Reaction setter has a combination to
        /// invalidate.
        /// </summary>
        public void Load(SavedCustomReaction savedCustomReaction)
        {
            this.LoadCombination = StringerModel.LoadCombinations[savedCustomReaction.LoadCombinationIndex];
            Reaction = savedCustomReaction.Reaction;
        }
    }

    /// <summary>
    /// A support at a node. FxFixed and FyFixed say which directions are held. Through
    /// SetCustomFxReaction and SetCustomFyReaction, each direction keeps at most one custom
    /// reaction per load combination.
    /// </summary>
    public class NodeSupport
    {
        private bool _FxFixed { get; set; } = false;
        private bool _FyFixed { get; set; } = false;

        private System.Collections.ObjectModel.ObservableCollection<CustomReaction> CustomFxReactions { get; set; } = new System.Collections.ObjectModel.ObservableCollection<CustomReaction>();
        private System.Collections.ObjectModel.ObservableCollection<CustomReaction> CustomFyReactions { get; set; } = new System.Collections.ObjectModel.ObservableCollection<CustomReaction>();

        /// <summary>
        /// Latched by the Active getter and reset whenever Node changes.
        /// </summary>
        private bool _Active { get; set; } = false;

        /// <summary>
        /// Both collections share one handler, so adding or removing an Fx or Fy entry invalidates
        /// that entry's load combination.
        /// </summary>
        public NodeSupport()
        {
            CustomFxReactions.CollectionChanged += CustomReactions_CollectionChanged;
            CustomFyReactions.CollectionChanged += CustomReactions_CollectionChanged;
        }

        private Node _Node { get; set; }
        public Node Node
        {
            get
            {
                return _Node;
            }
            // A new node resets the latched Active flag. The model's initial solution is marked
            // stale only when FxFixed or FyFixed is set.
            set
            {
                if (value != _Node)
                {
                    _Node = value;
                    _Active = false;
                    if (FxFixed || FyFixed)
                        StringerModel.CalculatedInitialSolution = false;
                }
            }
        }

        /// <summary>
        /// Each change of the flag marks the model's initial solution stale, even when no Node is
        /// assigned.
        /// </summary>
        public bool FxFixed
        {
            get { return _FxFixed; }
            set
            {
                if (value != _FxFixed)
                {
                    _FxFixed = value;
                    StringerModel.CalculatedInitialSolution = false;
                }
            }
        }
        public bool FyFixed
        {
            get { return _FyFixed; }
            set
            {
                if (value != _FyFixed)
                {
                    _FyFixed = value;
                    StringerModel.CalculatedInitialSolution = false;
                }
            }
        }

        /// <summary>
        /// Becomes true once this is the only support in StringerModel.NodeSupports on its node. It
        /// stays true until Node changes, even if another support later lands on the same node.
        /// Example: S1 and S2 are both on node 3, so neither reads active. If S2 moves away, S1
        /// reads true, and S1 keeps true after S2 returns.
        /// </summary>
        public bool Active
        {
            get
            {
                if (StringerModel.NodeSupports.ToList().Where(item => item.Node == Node).Count() == 1)
                    _Active = true;
                return _Active;
            }
        }

        /// <summary>
        /// Zero-based position of Node in StringerModel.Nodes, as text. Empty when the node is
        /// unset or not in the list.
        /// </summary>
        public string NodeNumber
        {
            get
            {
                int SelectedNodeIndex = StringerModel.Nodes.FindIndex(item => item == Node);
                if (SelectedNodeIndex >= 0)
                    return SelectedNodeIndex.ToString();
                return string.Empty;
            }
            // Text that is not an in-range integer is ignored. A different node is assigned
            // through Node, which brings that setter's reset and invalidation.
            set
            {
                int NodeNumber;
                if (int.TryParse(value, out NodeNumber))
                    if (NodeNumber >= 0)
                        if (NodeNumber < StringerModel.Nodes.Count)
                            if (StringerModel.Nodes[NodeNumber] != Node)
                                Node = StringerModel.Nodes[NodeNumber];
            }
        }

        /// <summary>
        /// The custom Fx reaction of the selected load combination, converted from SI to the force
        /// display unit. Empty text means that combination has no entry.
        /// </summary>
        public string CustomFxReactionString
        {
            get
            {
                if (GetCustomFxReaction(StringerModel.SelectedLoadCombination).HasValue)
                {
                    Double CustomFxReactionValue = (Double)(GetCustomFxReaction(StringerModel.SelectedLoadCombination));
                    return CyveVik.Library.Variables.UnitF.ConvertToUnit(CustomFxReactionValue,false);
                }
                else
                    return "";
            }
            set
            {
                // Equal text is skipped, so committing the displayed value unchanged does not
                // re-parse it and overwrite the stored SI value.
                if (value != CustomFxReactionString)
                {
                    double CustomFxReactionValue;

                    // A number is converted to SI and stored. Null or empty text removes the
                    // entry. Any other text is ignored.
                    if (double.TryParse(value, out CustomFxReactionValue))
                    {
                        CustomFxReactionValue = CyveVik.Library.Variables.UnitF.ConvertToSI(CustomFxReactionValue);
                        SetCustomFxReaction(StringerModel.SelectedLoadCombination, CustomFxReactionValue);
                    }
                    else if (value == null || value == "")
                        SetCustomFxReaction(StringerModel.SelectedLoadCombination, null);
                }
            }
        }
        /// <summary>
        /// Works like CustomFxReactionString, but on the Fy collection.
        /// </summary>
        public string CustomFyReactionString
        {
            get
            {
                if (GetCustomFyReaction(StringerModel.SelectedLoadCombination).HasValue)
                {
                    Double CustomFxReactionValue = (Double)(GetCustomFyReaction(StringerModel.SelectedLoadCombination));
                    return CyveVik.Library.Variables.UnitF.ConvertToUnit(CustomFxReactionValue,false);
                }
                else
                    return "";
            }
            set
            {
                if (value != CustomFyReactionString)
                {
                    double CustomFyReactionValue;

                    if (double.TryParse(value, out CustomFyReactionValue))
                    {
                        CustomFyReactionValue = CyveVik.Library.Variables.UnitF.ConvertToSI(CustomFyReactionValue);
                        SetCustomFyReaction(StringerModel.SelectedLoadCombination, CustomFyReactionValue);
                    }
                    else if (value == null || value == "")
                        SetCustomFyReaction(StringerModel.SelectedLoadCombination, null);
                }
            }
        }
        /// <summary>
        /// Add and Remove invalidate each affected entry's own load combination. Reset, raised by
        /// Clear in Load, is not handled, so Load relies on the Adds that follow it.
        /// </summary>
        private void CustomReactions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (CustomReaction customReaction in (object[])e.OldItems.SyncRoot)
                    customReaction.LoadCombination.InitialSolution.Calculated = false;
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (CustomReaction customReaction in (object[])e.NewItems.SyncRoot)
                    customReaction.LoadCombination.InitialSolution.Calculated = false;
            }
        }
        /// <summary>
        /// Reaction of the entry for the given load combination, or null when there is none.
        /// </summary>
        public double? GetCustomFxReaction(LoadCombination loadCombination)
        {
            int CustomReactionIndex = CustomFxReactions.ToList<CustomReaction>().FindIndex(item => item.LoadCombination == loadCombination);

            if (CustomReactionIndex >= 0)
                return CustomFxReactions[CustomReactionIndex].Reaction;
            else
                return null;
        }
        public double? GetCustomFyReaction(LoadCombination loadCombination)
        {
            int CustomReactionIndex = CustomFyReactions.ToList<CustomReaction>().FindIndex(item => item.LoadCombination == loadCombination);

            if (CustomReactionIndex >= 0)
                return CustomFyReactions[CustomReactionIndex].Reaction;
            else
                return null;
        }
        /// <summary>
        /// An existing entry with a different value is removed when Reaction is null, and the
        /// Remove event invalidates. Otherwise it is updated in place, and the CustomReaction
        /// setter invalidates. An equal value does nothing. With no entry, a value adds one and
        /// null does nothing. Example: entry 10 with null removes the entry; no entry with 10 adds
        /// one.
        /// </summary>
        public void SetCustomFxReaction(LoadCombination loadCombination, double? Reaction)
        {
            int CustomReactionIndex = CustomFxReactions.ToList<CustomReaction>().FindIndex(item => item.LoadCombination == loadCombination);

            if (CustomReactionIndex >= 0)
            {
                if (CustomFxReactions[CustomReactionIndex].Reaction != Reaction)
                {
                    if (Reaction == null)
                        CustomFxReactions.Remove(CustomFxReactions[CustomReactionIndex]);
                    else
                        CustomFxReactions[CustomReactionIndex].Reaction = (double)Reaction;
                }
            }
            else if (Reaction != null)
                CustomFxReactions.Add(new CustomReaction(loadCombination, (double)Reaction));
        }
        /// <summary>
        /// Same cases as SetCustomFxReaction, applied to the Fy collection.
        /// </summary>
        public void SetCustomFyReaction(LoadCombination loadCombination, double? Reaction)
        {
            int CustomReactionIndex = CustomFyReactions.ToList<CustomReaction>().FindIndex(item => item.LoadCombination == loadCombination);

            if (CustomReactionIndex >= 0)
            {
                if (CustomFyReactions[CustomReactionIndex].Reaction != Reaction)
                {
                    if (Reaction == null)
                        CustomFyReactions.Remove(CustomFyReactions[CustomReactionIndex]);
                    else
                        CustomFyReactions[CustomReactionIndex].Reaction = (double)Reaction;
                }
            }
            else if (Reaction != null)
                CustomFyReactions.Add(new CustomReaction(loadCombination, (double)Reaction));
        }

        /// <summary>
        /// Serializable snapshot of a node support. NodeIndex is a position in StringerModel.Nodes.
        /// </summary>
        [Serializable]
        public class SavedNodeSupport
        {
            public int NodeIndex = 0;
            public bool FxFixed = false;
            public bool FyFixed = false;
            public List<CustomReaction.SavedCustomReaction> CustomFxReactions = new List<CustomReaction.SavedCustomReaction>();
            public List<CustomReaction.SavedCustomReaction> CustomFyReactions = new List<CustomReaction.SavedCustomReaction>();
        }
        public SavedNodeSupport Save()
        {
            SavedNodeSupport savedNodeSupport = new SavedNodeSupport();

            // Yields -1 when the node is not in the list, and Load then skips the whole snapshot.
            savedNodeSupport.NodeIndex = StringerModel.Nodes.FindIndex(item => item == this.Node);
            savedNodeSupport.FxFixed = FxFixed;
            savedNodeSupport.FyFixed = FyFixed;

            foreach (CustomReaction customReaction in CustomFxReactions)
                savedNodeSupport.CustomFxReactions.Add(customReaction.Save());
            foreach (CustomReaction customReaction in CustomFyReactions)
                savedNodeSupport.CustomFyReactions.Add(customReaction.Save());

            return savedNodeSupport;
        }
        /// <summary>
        /// Node is set first, so its setter invalidates only if the flags held before loading were
        /// fixed. Then each flag setter invalidates on a change, and the custom reactions are
        /// rebuilt. Saved entries with a negative load combination index are dropped. A negative
        /// NodeIndex leaves this support unchanged.
        /// </summary>
        public void Load(SavedNodeSupport savedNodeSupport)
        {
            if (savedNodeSupport.NodeIndex >= 0)
            {
                this.Node = StringerModel.Nodes[savedNodeSupport.NodeIndex];

                FxFixed = savedNodeSupport.FxFixed;
                FyFixed = savedNodeSupport.FyFixed;

                CustomFxReactions.Clear();
                foreach (CustomReaction.SavedCustomReaction savedCustomReaction in savedNodeSupport.CustomFxReactions)
                {
                    if (savedCustomReaction.LoadCombinationIndex >= 0)
                    {
                        CustomReaction customReaction = new CustomReaction();
                        customReaction.Load(savedCustomReaction);
                        CustomFxReactions.Add(customReaction);
                    }
                }

                CustomFyReactions.Clear();
                foreach (CustomReaction.SavedCustomReaction savedCustomReaction in savedNodeSupport.CustomFyReactions)
                {
                    if (savedCustomReaction.LoadCombinationIndex >= 0)
                    {
                        CustomReaction customReaction = new CustomReaction();
                        customReaction.Load(savedCustomReaction);
                        CustomFyReactions.Add(customReaction);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A support on a stringer with one fixed flag and one custom reaction per load combination. It
    /// mirrors NodeSupport with a single collection.
    /// </summary>
    public class StringerSupport
    {
        private bool _Fixed { get; set; } = false;

        private bool _Active { get; set; } = false;

        private System.Collections.ObjectModel.ObservableCollection<CustomReaction> CustomReactions { get; set; } = new System.Collections.ObjectModel.ObservableCollection<CustomReaction>();

        public StringerSupport()
        {
            CustomReactions.CollectionChanged += CustomReactions_CollectionChanged;
        }

        private Stringer _Stringer { get; set; }
        public Stringer Stringer
        {
            get
            {
                return _Stringer;
            }
            // A new stringer resets the latched Active flag. It invalidates the initial solution
            // only while Fixed is set.
            set
            {
                if (value != _Stringer)
                {
                    _Stringer = value;
                    _Active = false;
                    if (Fixed)
                        StringerModel.CalculatedInitialSolution = false;
                }
            }
        }

        /// <summary>
        /// A change of Fixed invalidates the initial solution only if a stringer is assigned.
        /// </summary>
        public bool Fixed
        {
            get { return _Fixed; }
            set
            {
                if (value != _Fixed)
                {
                    _Fixed = value;
                    if (Stringer != null)
                        StringerModel.CalculatedInitialSolution = false;
                }
            }
        }

        /// <summary>
        /// Same latch as NodeSupport.Active, counted over StringerModel.StringerSupports by
        /// stringer.
        /// </summary>
        public bool Active
        {
            get
            {
                if (StringerModel.StringerSupports.ToList().Where(item => item.Stringer == Stringer).Count() == 1)
                    _Active = true;
                return _Active;
            }
        }

        public string StringerNumber
        {
            get
            {
                int SelectedStringerIndex = StringerModel.Stringers.FindIndex(item => item == Stringer);
                if (SelectedStringerIndex >= 0)
                    return SelectedStringerIndex.ToString();
                return string.Empty;
            }
            // In-range numbers go to the Stringer setter, which ignores the current stringer.
            // Other text is ignored.
            set
            {
                int StringerNumber;
                if (int.TryParse(value, out StringerNumber))
                    if (StringerNumber >= 0)
                        if (StringerNumber < StringerModel.Stringers.Count)
                            Stringer = StringerModel.Stringers[StringerNumber];
            }
        }

        /// <summary>
        /// Reads and writes the selected load combination's custom reaction in force display units.
        /// Equal text, empty text and unparsable text follow the same rules as
        /// NodeSupport.CustomFxReactionString.
        /// </summary>
        public string CustomReactionString
        {
            get
            {
                if (GetCustomReaction(StringerModel.SelectedLoadCombination).HasValue)
                {
                    Double CustomReactionValue = (Double)(GetCustomReaction(StringerModel.SelectedLoadCombination));
                    return CyveVik.Library.Variables.UnitF.ConvertToUnit(CustomReactionValue,false);
                }
                else
                    return "";
            }
            set
            {
                if (value != CustomReactionString)
                {
                    double CustomReactionValue;

                    if (double.TryParse(value, out CustomReactionValue))
                    {
                        CustomReactionValue = CyveVik.Library.Variables.UnitF.ConvertToSI(CustomReactionValue);
                        SetCustomReaction(StringerModel.SelectedLoadCombination, CustomReactionValue);
                    }
                    else if (value == null || value == "")
                        SetCustomReaction(StringerModel.SelectedLoadCombination, null);
                }
            }
        }

        /// <summary>
        /// Add and Remove invalidate each entry's load combination. The Reset raised by Clear is
        /// ignored.
        /// </summary>
        private void CustomReactions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (CustomReaction customReaction in (object[])e.OldItems.SyncRoot)
                    customReaction.LoadCombination.InitialSolution.Calculated = false;
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (CustomReaction customReaction in (object[])e.NewItems.SyncRoot)
                    customReaction.LoadCombination.InitialSolution.Calculated = false;
            }
        }

        public double? GetCustomReaction(LoadCombination loadCombination)
        {
            int CustomReactionIndex = CustomReactions.ToList<CustomReaction>().FindIndex(item => item.LoadCombination == loadCombination);

            if (CustomReactionIndex >= 0)
                return CustomReactions[CustomReactionIndex].Reaction;
            else
                return null;
        }
        /// <summary>
        /// Same cases as NodeSupport.SetCustomFxReaction.
        /// </summary>
        public void SetCustomReaction(LoadCombination loadCombination, double? Reaction)
        {
            int CustomReactionIndex = CustomReactions.ToList<CustomReaction>().FindIndex(item => item.LoadCombination == loadCombination);

            if (CustomReactionIndex >= 0)
            {
                if (CustomReactions[CustomReactionIndex].Reaction != Reaction)
                {
                    if (Reaction == null)
                        CustomReactions.Remove(CustomReactions[CustomReactionIndex]);
                    else
                        CustomReactions[CustomReactionIndex].Reaction = (double)Reaction;
                }
            }
            else if (Reaction != null)
                CustomReactions.Add(new CustomReaction(loadCombination, (double)Reaction));
        }

        [Serializable]
        public class SavedStringerSupport
        {
            public int StringerIndex = 0;
            public bool Fixed = false;
            public List<CustomReaction.SavedCustomReaction> CustomReactions = new List<CustomReaction.SavedCustomReaction>();
        }
        public SavedStringerSupport Save()
        {
            SavedStringerSupport savedStringerSupport = new SavedStringerSupport();

            // Yields -1 for a stringer that is not in StringerModel.Stringers, and Load then skips
            // the snapshot.
            savedStringerSupport.StringerIndex = StringerModel.Stringers.FindIndex(item => item == this.Stringer);
            savedStringerSupport.Fixed = Fixed;

            foreach (CustomReaction customReaction in CustomReactions)
                savedStringerSupport.CustomReactions.Add(customReaction.Save());

            return savedStringerSupport;
        }
        /// <summary>
        /// Stringer is set before Fixed, so the Stringer setter invalidates only if this support
        /// was already fixed. Fixed, now with a stringer assigned, then invalidates on a change.
        /// Custom reactions are rebuilt without entries that have a negative load combination
        /// index.
        /// </summary>
        public void Load(SavedStringerSupport savedStringerSupport)
        {
            if (savedStringerSupport.StringerIndex >= 0)
            {
                this.Stringer = StringerModel.Stringers[savedStringerSupport.StringerIndex];

                Fixed = savedStringerSupport.Fixed;

                CustomReactions.Clear();
                foreach (CustomReaction.SavedCustomReaction savedCustomReaction in savedStringerSupport.CustomReactions)
                {
                    if (savedCustomReaction.LoadCombinationIndex >= 0)
                    {
                        CustomReaction customReaction = new CustomReaction();
                        customReaction.Load(savedCustomReaction);
                        CustomReactions.Add(customReaction);
                    }
                }
            }
        }
    }
}
