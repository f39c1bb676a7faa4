/*
 * Holds one point load, with components Fx and Fy, on a node within a load combination. Whenever a
 * change could alter results, it marks that combination's initial solution as not calculated. The
 * owning combination is looked up on each access by searching StringerModel.LoadCombinations for
 * the one whose NodeLoads lists this instance. Text properties convert between zero-based node
 * indices or display-unit forces and the stored node and SI values, and Save/Load persist the node
 * by its index.
 */
using System;
using System.Linq;

namespace LinearProgramming.Loads
{
	public class NodeLoad
	{
		private bool _Active { get; set; } = false;

		/// <summary>
		/// First throws when no combination lists this load, so the setters that invalidate need
		/// the load to be registered in a combination already.
		/// </summary>
		public LoadCombination LoadCombination => StringerModel.LoadCombinations.Where(item => item.NodeLoads.Contains(this)).First();

		private Node? _Node { get; set; }
		public Node Node
		{
			get
			{
				return _Node!;
			}
			set
			{
				if (value != _Node)
				{
					_Node = value;
					this._Active = false;
					// A load whose components are both zero doesn't change results, so moving it
					// leaves the solution valid.
					if (this.Fx != 0 || this.Fy != 0)
					{
						LoadCombination.InitialSolution.Calculated = false;
					}
				}
			}
		}
		private double _Fx { get; set; }
		public double Fx
		{
			get
			{
				return _Fx;
			}
			set
			{
				if (_Fx != value)
				{
					_Fx = value;
					if (this.Node != null)
					{
						LoadCombination.InitialSolution.Calculated = false;
					}
				}
			}
		}
		private double _Fy { get; set; }
		public double Fy
		{
			get
			{
				return _Fy;
			}
			set
			{
				if (_Fy != value)
				{
					_Fy = value;
					if (this.Node != null)
					{
						LoadCombination.InitialSolution.Calculated = false;
					}
				}
			}
		}
		public bool Active
		{
			get
			{
				// Latches true once this is the only load of its combination on its node; it stays
				// true after a duplicate appears, until the node setter clears it.
				if (this.LoadCombination.NodeLoads.ToList().Where(item => item.Node == this.Node).Count() == 1)
				{
					_Active = true;
				}
				return _Active;
			}
		}

		public string NodeNumber
		{
			get
			{
				int index = StringerModel.Nodes.FindIndex(item => item == this.Node);
				if (index >= 0)
				{
					return index.ToString();
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if (int.TryParse(value, out int nodeIndex) && nodeIndex >= 0 && nodeIndex < StringerModel.Nodes.Count)
				{
					this.Node = StringerModel.Nodes[nodeIndex];
				}
			}
		}
		public string FxString
		{
			get
			{
				if (Fx != 0)
				{
					return CyveVik.Library.Variables.UnitF.ConvertToUnit(Fx, false);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				// An unchanged display string is not parsed again, so redisplayed text never
				// rewrites Fx; unparseable non-empty text is ignored.
				if (value != this.FxString)
				{
					if (double.TryParse(value, out double v))
					{
						this.Fx = CyveVik.Library.Variables.UnitF.ConvertToSI(v);
					}
					else if (string.IsNullOrEmpty(value))
					{
						this.Fx = 0;
					}
				}
			}
		}
		public string FyString
		{
			get
			{
				if (Fy != 0)
				{
					return CyveVik.Library.Variables.UnitF.ConvertToUnit(Fy, false);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if (value != this.FyString)
				{
					if (double.TryParse(value, out double v))
					{
						this.Fy = CyveVik.Library.Variables.UnitF.ConvertToSI(v);
					}
					else if (string.IsNullOrEmpty(value))
					{
						this.Fy = 0;
					}
				}
			}
		}

		public SavedNodeLoad Save()
		{
			SavedNodeLoad result = new SavedNodeLoad();
			// FindIndex gives -1 for a node not in StringerModel.Nodes; Load then leaves the node
			// unset but still restores Fx and Fy.
			result.NodeIndex = StringerModel.Nodes.FindIndex(item => item == this.Node);
			result.Fx = this.Fx;
			result.Fy = this.Fy;
			return result;
		}
		public void Load(SavedNodeLoad savedNodeLoad)
		{
			if (savedNodeLoad.NodeIndex >= 0)
			{
				this.Node = StringerModel.Nodes[savedNodeLoad.NodeIndex];
			}
			this.Fx = savedNodeLoad.Fx;
			this.Fy = savedNodeLoad.Fy;
		}

		[System.Serializable]
		public class SavedNodeLoad
		{
			public int NodeIndex;
			public double Fx;
			public double Fy;
		}
	}
}
