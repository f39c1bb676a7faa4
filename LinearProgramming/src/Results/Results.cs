/*
 * Stores the outcome of one calculation as lists of node reactions, stringer reactions, stringer
 * results and shear field results, each pairing a model object with its computed values.
 * SetCalculationResults installs the lists and raises Calculated, and setting Calculated to false
 * discards the node, stringer and shear field lists. The Get methods search the stored lists for a
 * given object. SatisfyLimits checks shear forces against the limit groups in StringerModel.
 */
using System.Collections.Generic;

namespace LinearProgramming.Results
{
    public class StringerReaction
    {
        public StringerReaction(Stringer stringer, double reaction)
        {
            Stringer = stringer;
            Reaction = reaction;
        }
        public Stringer Stringer { get; }
        public double Reaction { get; }
    }

    public class CalculationResults
	{
        private bool _Calculated { get; set; } = false;
        /// <summary>
        /// Setting false replaces three of the lists with new empty ones. Until results are set
        /// again, the matching Get methods return null and SatisfyLimits returns true. Setting true
        /// only raises the flag.
        /// </summary>
        public bool Calculated
        {
            get { return _Calculated; }
            set
            {
                if (!value)
                {
                    NodeReactions = new List<NodeReaction>();
                    StringerResults = new List<StringerResult>();
                    ShearFieldResults = new List<ShearFieldResult>();

                    _Calculated = false;
                }
                else if (value == true)
                {
                    _Calculated = true;
                }
            }
        }

        /// <summary>
        /// True unless a shear field in some limit group has a result whose absolute shear force
        /// exceeds that group's limit. A group with a null limit never fails, because comparing a
        /// double with null yields false. Fields without a result are skipped. Example: with limit
        /// 5, a force of -6 gives 6 &gt; 5 and returns false, while -5 passes.
        /// </summary>
        public bool SatisfyLimits
        {
            get
            {
                foreach(LimitGroups.ShearFieldLimitGroupModel shearFieldLimitGroup in StringerModel.ShearFieldLimitGroups)
                    foreach (ShearField shearField in shearFieldLimitGroup.ShearFields)
                    {
                        int index = ShearFieldResults.FindIndex(item => item.ShearField == shearField);
                        if (index >= 0)
                            if (System.Math.Abs(ShearFieldResults[index].ShearForce) > shearFieldLimitGroup.ShearLimit)
                                return false;
                    }
                return true;
            }
        }

        public List<NodeReaction> NodeReactions { get; private set; } = new List<NodeReaction>();
        public List<StringerReaction> StringerReactions { get; private set; } = new List<StringerReaction>();
        public List<StringerResult> StringerResults { get; private set; } = new List<StringerResult>();
        public List<ShearFieldResult> ShearFieldResults { get; private set; } = new List<ShearFieldResult>();

        /// <summary>
        /// Keeps the caller's list objects as given and then marks the results as calculated.
        /// </summary>
        public void SetCalculationResults(List<NodeReaction> nodeReactions, List<StringerReaction> stringerReactions, List<StringerResult> stringerResults, List<ShearFieldResult> shearFieldResults)
        {
            NodeReactions = nodeReactions;
            StringerReactions = stringerReactions;
            StringerResults = stringerResults;
            ShearFieldResults = shearFieldResults;
            Calculated = true;
        }

        /// <summary>
        /// Returns the first reaction whose Node matches the given node under ==, or null when
        /// there is none. The stringer and shear field lookups below follow the same pattern.
        /// </summary>
        public NodeReaction GetNodeReaction(Node node)
        {
            int index = NodeReactions.FindIndex(item => item.Node == node);
            if (index >= 0)
                return NodeReactions[index];
            else
                return null;
        }

        public StringerResult GetStringerResult(Stringer stringer)
        {
            int index = StringerResults.FindIndex(item => item.stringer == stringer);
            if (index >= 0)
                return StringerResults[index];
            else
                return null;
        }

        public ShearFieldResult GetShearFieldResult(ShearField shearField)
        {
            int index = ShearFieldResults.FindIndex(item => item.ShearField == shearField);
            if (index >= 0)
                return ShearFieldResults[index];
            else
                return null;
        }
    }

    public class NodeReaction
    {
        public NodeReaction(Node Node, double FxReaction, double FyReaction)
        {
            this.Node = Node;
            this.FxReaction = FxReaction;
            this.FyReaction = FyReaction;
        }

        public Node Node { get; }
        public double FxReaction { get; }
		public double FyReaction { get; }
	}

	public class ShearFieldResult
    {
        public ShearFieldResult(ShearField shearField, double shearForce)
        {
            ShearField = shearField;
            ShearForce = shearForce;
        }

        public ShearField ShearField { get; }
        public double ShearForce { get; }
    }

    public class StringerResult
    {
        public StringerResult(Stringer stringer, double StringerForce1, double StringerForce2)
        {
            this.stringer = stringer;
            this.StringerForce1 = StringerForce1;
            this.StringerForce2 = StringerForce2;
        }

        public Stringer stringer { get; }
        public double StringerForce1 { get; }
        public double StringerForce2 { get; }
    }
}
