/*
 * Holds one force F on a stringer within a load combination and marks that combination's initial
 * solution as not calculated when the stringer or the force changes. The owning combination is
 * found on each access by searching StringerModel.LoadCombinations for the one whose StringerLoads
 * lists this load. StringerNumber and FString convert between zero-based stringer indices or
 * display-unit text and the stored stringer and SI force, and Save/Load persist the stringer by
 * its index.
 */
using System;
using System.Linq;

namespace LinearProgramming.Loads
{
	public class StringerLoad
	{
		private bool _Active { get; set; } = false;

		public LoadCombination LoadCombination => StringerModel.LoadCombinations.Where(item => item.StringerLoads.Contains(this)).First();

		private Stringer? _Stringer { get; set; }
		public Stringer Stringer
		{
			get
			{
				return _Stringer!;
			}
			set
			{
				if (value != _Stringer)
				{
					_Stringer = value;
					this._Active = false;
					if (this.F != 0)
					{
						LoadCombination.InitialSolution.Calculated = false;
					}
				}
			}
		}
		private double _F { get; set; }
		public double F
		{
			get
			{
				return _F;
			}
			set
			{
				if (value != _F)
				{
					_F = value;
					// Invalidates whether or not a stringer is assigned, so the load must belong
					// to a combination before F changes.
					LoadCombination.InitialSolution.Calculated = false;
				}
			}
		}
		public bool Active
		{
			get
			{
				// Latches true once this is the only load of its combination on its stringer; only
				// assigning a different stringer clears it.
				if (this.LoadCombination.StringerLoads.ToList().Where(item => item.Stringer == this.Stringer).Count() == 1)
				{
					_Active = true;
				}
				return _Active;
			}
		}

		public string StringerNumber
		{
			get
			{
				int index = StringerModel.Stringers.FindIndex(item => item == this.Stringer);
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
				if (int.TryParse(value, out int stringerIndex) && stringerIndex >= 0 && stringerIndex < StringerModel.Stringers.Count)
				{
					this.Stringer = StringerModel.Stringers[stringerIndex];
				}
			}
		}
		public string FString
		{
			get
			{
				if (this.F != 0)
				{
					return CyveVik.Library.Variables.UnitF.ConvertToUnit(this.F, false);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if (value != this.FString)
				{
					if (double.TryParse(value, out double v))
					{
						this.F = CyveVik.Library.Variables.UnitF.ConvertToSI(v);
					}
					else if (string.IsNullOrEmpty(value))
					{
						this.F = 0;
					}
				}
			}
		}

		public SavedStringerLoad Save()
		{
			SavedStringerLoad result = new SavedStringerLoad();
			result.StringerIndex = StringerModel.Stringers.FindIndex(item => item == this.Stringer);
			result.F = this.F;
			return result;
		}
		public void Load(SavedStringerLoad savedStringerLoad)
		{
			// A saved index of -1 also skips restoring F, so the force keeps its current value.
			if (savedStringerLoad.StringerIndex >= 0)
			{
				this.Stringer = StringerModel.Stringers[savedStringerLoad.StringerIndex];
				this.F = savedStringerLoad.F;
			}
		}

		[System.Serializable]
		public class SavedStringerLoad
		{
			public int StringerIndex;
			public double F;
		}
	}
}
