/*
 * Represents a grid point as a pair of indices into StringerModel.XCoordinates and YCoordinates
 * rather than as coordinates, so its position follows any change to those arrays. Save and Load
 * round-trip only the two indices, through SavedNode2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LinearProgramming
{
    public class Node
    {
        public Node(int xIndex, int yIndex)
        {
            this.xIndex = xIndex;
            this.yIndex = yIndex;
        }
        public int xIndex { get; private set; }
        public int yIndex { get; private set; }
        /// <summary>
        /// The coordinate is looked up on each call, so a node whose index lies outside the array
        /// throws here rather than at construction.
        /// </summary>
        public double x()
        {
            return StringerModel.XCoordinates[xIndex];
        }
        public double y()
        {
            return StringerModel.YCoordinates[yIndex];
        }

        /// <summary>
        /// Only reassigns the indices; no solution flag is touched here.
        /// </summary>
        public void SetCoordinates(int xIndex, int yIndex)
        {
            this.xIndex = xIndex;
            this.yIndex = yIndex;
        }

        [Serializable]
        public class SavedNode
        {
            public int xIndex;
            public int yIndex;
            public double Fx;
            public double Fy;
            public bool FxFixed;
            public bool FyFixed;
            public bool CustomFxReaction;
            public bool CustomFyReaction;
            public double FxReaction;
            public double FyReaction;
        }

        [Serializable]
        public class SavedNode2
        {
            public int xIndex;
            public int yIndex;
        }

        public SavedNode2 Save()
        {
            SavedNode2 NewNode = new SavedNode2();

            NewNode.xIndex = xIndex;
            NewNode.yIndex = yIndex;

            return NewNode;
        }

        public void Load(SavedNode2 NewNode)
        {
            xIndex = NewNode.xIndex;
            yIndex = NewNode.yIndex;
        }

    }
}
