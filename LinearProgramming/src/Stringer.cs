/*
 * Models a straight member between two nodes, stored as indices into StringerModel.Nodes, plus a
 * type. Orientation and length are computed from the node coordinates on each access. Changing the
 * nodes or the type through SetNodes or the Type setter marks the model's initial solution as not
 * calculated, but only when the value actually differs.
 */
using System;

namespace LinearProgramming
{
    public class Stringer
    {
        /// <summary>
        /// Backing store for Type; writing it directly skips the invalidation done by the setter.
        /// </summary>
        StringerType _Type { get; set; } = StringerType.Active;

        public Stringer(int Node1, int Node2)
        {
            this.Node1 = Node1;
            this.Node2 = Node2;
        }

        public int Index
        {
            get
            {
                // Found by reference identity; the result is -1 while the stringer is not in
                // StringerModel.Stringers.
                return StringerModel.Stringers.FindIndex(item => item == this);
            }
        }
        public int Node1 { get; private set; }
        public int Node2 { get; private set; }
        public Node GetNode1 { get => StringerModel.Nodes[Node1]; }
        public Node GetNode2 { get => StringerModel.Nodes[Node2]; }
        public Orientation Orientation
        {
            get
            {
                // Exact floating-point equality of the two x coordinates means vertical; any other
                // pair, including a sloped one, is reported as Hoizontal.
                if(StringerModel.Nodes[Node1].x() == StringerModel.Nodes[Node2].x())
                {
                    return Orientation.Vertical;
                }else
                {
                    return Orientation.Hoizontal;
                }
            }
        }
        public StringerType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                if (value != _Type)
                {
                    _Type = value;
                    StringerModel.CalculatedInitialSolution = false;
                }
            }
        }
        public double Length()
        {
            // Euclidean distance between the two nodes, so nodes at (0,0) and (3,4) give 5.
            return Math.Sqrt(Math.Pow(StringerModel.Nodes[Node1].y() - StringerModel.Nodes[Node2].y(), 2) + Math.Pow(StringerModel.Nodes[Node1].x() - StringerModel.Nodes[Node2].x(), 2));
        }

        public void SetNodes(int Node1, int Node2)
        {
            if (this.Node1 != Node1 || this.Node2 != Node2)
            {
                this.Node1 = Node1;
                this.Node2 = Node2;

                StringerModel.CalculatedInitialSolution = false;
            }
        }


        [Serializable]
        public class SavedStringer
        {
            public int Node1;
            public int Node2;
            public double StringerLoad;
            public bool Active;
            public double StringerForce1;
            public double StringerForce2;
            public bool Fixed;
            public bool CustomReaction;
            public double Reaction;
        }

        [Serializable]
        public class SavedStringer2
        {
            public int Node1;
            public int Node2;
            public StringerType Type;
        }

        public SavedStringer2 Save()
        {
            SavedStringer2 NewStringer = new SavedStringer2();

            NewStringer.Node1 = Node1;
            NewStringer.Node2 = Node2;
            NewStringer.Type = Type;

            return NewStringer;
        }

        public void Load(SavedStringer2 SavedStringer)
        {
            Node1 = SavedStringer.Node1;
            Node2 = SavedStringer.Node2;
            // Goes through the Type setter, so loading a type different from the current one
            // clears CalculatedInitialSolution. The node indices above are set without that check.
            Type = SavedStringer.Type;
        }
    }
}
