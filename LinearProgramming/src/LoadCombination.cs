/*
 * Holds one set of node and stringer loads together with the two solutions computed for it, and
 * converts itself to and from a serializable snapshot. Both load collections are observed, so
 * adding or removing a load that carries force marks both solutions as not calculated. Lookups by
 * node or stringer return the first load attached to it. Index and the default name are both
 * derived from the combination's place in StringerModel.LoadCombinations.
 */
using LinearProgramming.Loads;
using LinearProgramming.Results;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace LinearProgramming
{
    public class LoadCombination
    {
        public ObservableCollection<NodeLoad> NodeLoads { get; set; } = new ObservableCollection<NodeLoad>();
        public ObservableCollection<StringerLoad> StringerLoads { get; set; } = new ObservableCollection<StringerLoad>();

        /// <summary>
        /// The solutions start as fresh results objects and are not part of the saved snapshot, so
        /// they must be recomputed after Load.
        /// </summary>
        public CalculationResults InitialSolution { get; set; } = new CalculationResults();
        public CalculationResults ModifiedSolution { get; set; } = new CalculationResults();


        public LoadCombination()
        {
            // The name counts the existing combinations, so with two already in the list the new
            // one is named "Load Combination 3". It is not checked against other names for
            // uniqueness.
            if (StringerModel.LoadCombinations == null)
            {
                Name = "Load Combination 1";
            }
            else
            {
                Name = $"Load Combination {StringerModel.LoadCombinations.Count + 1}";
            }

            NodeLoads.CollectionChanged += NodeLoads_CollectionChanged;
            StringerLoads.CollectionChanged += StringerLoads_CollectionChanged;
        }

        public int Index
        {
            get
            {
                // Found by reference identity; the result is -1 while this combination is not in
                // the list.
                return StringerModel.LoadCombinations.FindIndex(item => item == this);
            }
        }
        public string Name { get; set; }

        public LoadCombination Self
        {
            get { return this; }
        }

        /// <summary>
        /// Only Add and Remove are inspected. Clear raises Reset, and Replace and Move are not
        /// handled, so none of those touch the Calculated flags.
        /// </summary>
        private void NodeLoads_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (NodeLoad oldNode in (object[])e.OldItems.SyncRoot)
                {
                    if (oldNode.Node != null)
                    {
                        // A removed load affects the results only if it is attached to a node and
                        // has a nonzero component. One such load is enough, hence the break.
                        if (oldNode.Fx != 0 || oldNode.Fy != 0)
                        {
                            InitialSolution.Calculated = false;
                            ModifiedSolution.Calculated = false;
                            break;
                        }
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Added loads are checked in the same loop pattern, which stops at the first load
                // that clears the flags.
                foreach (NodeLoad oldNode in (object[])e.NewItems.SyncRoot)
                {
                    if (oldNode.Node != null && oldNode.Fx != 0 || oldNode.Fy != 0)
                    {
                        InitialSolution.Calculated = false;
                        ModifiedSolution.Calculated = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works like the node handler: a stringer load counts only when it is attached to a
        /// stringer and its force F is nonzero.
        /// </summary>
        private void StringerLoads_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (StringerLoad oldStringer in (object[])e.OldItems.SyncRoot)
                {
                    if (oldStringer.Stringer != null)
                    {
                        if (oldStringer.F != 0)
                        {
                            InitialSolution.Calculated = false;
                            ModifiedSolution.Calculated = false;
                            break;
                        }
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (StringerLoad oldStringer in (object[])e.NewItems.SyncRoot)
                {
                    if (oldStringer.Stringer != null)
                    {
                        if (oldStringer.F != 0)
                        {
                            InitialSolution.Calculated = false;
                            ModifiedSolution.Calculated = false;
                            break;
                        }
                    }
                }
            }
        }

        public NodeLoad GetNodeLoad(Node node)
        {
            // Matches by reference to the node, since Node defines no equality of its own. If
            // several loads share a node, only the first is returned; if none does, the result is
            // null.
            var firstIndex = NodeLoads.ToList().FindIndex(item => item.Node == node);

            if (firstIndex >= 0)
            {
                return NodeLoads[firstIndex];
            }

            return null;
        }
        public StringerLoad GetStringerLoad(Stringer stringer)
        {
            var firstIndex = StringerLoads.ToList().FindIndex(item => item.Stringer == stringer);

            if (firstIndex >= 0)
            {
                return StringerLoads[firstIndex];
            }
            return null;
        }

        [Serializable]
        public class SavedLoadCombination
        {
            public string Name;
            public List<NodeLoad.SavedNodeLoad> NodeLoads = new List<NodeLoad.SavedNodeLoad>();
            public List<StringerLoad.SavedStringerLoad> StringerLoads = new List<StringerLoad.SavedStringerLoad>();
        }

        /// <summary>
        /// Copies the name and each load's snapshot in collection order; the solutions are not
        /// included.
        /// </summary>
        public SavedLoadCombination Save()
        {
            SavedLoadCombination NewItem = new SavedLoadCombination();

            NewItem.Name = Name;

            foreach (NodeLoad NewNodeLoad in NodeLoads)
            {
                NewItem.NodeLoads.Add(NewNodeLoad.Save());
            }

            foreach (StringerLoad NewStringerLoad in StringerLoads)
            {
                NewItem.StringerLoads.Add(NewStringerLoad.Save());
            }

            return NewItem;
        }

        public void Load(SavedLoadCombination savedLoadCombination)
        {
            Name = savedLoadCombination.Name;

            // Clearing raises Reset, which the change handlers ignore, so the clear itself leaves
            // the Calculated flags as they were.
            NodeLoads.Clear();

            foreach (NodeLoad.SavedNodeLoad Load in savedLoadCombination.NodeLoads)
            {
                NodeLoad NewLoad = new NodeLoad();
                // The load is added before its saved values are copied in, so the Add handler sees
                // it in its freshly constructed state, not with the loaded forces.
                NodeLoads.Add(NewLoad);
                NewLoad.Load(Load);
            }

            StringerLoads.Clear();

            foreach (StringerLoad.SavedStringerLoad Load in savedLoadCombination.StringerLoads)
            {
                StringerLoad NewLoad = new StringerLoad();
                StringerLoads.Add(NewLoad);
                NewLoad.Load(Load);
            }
        }
    }
}
