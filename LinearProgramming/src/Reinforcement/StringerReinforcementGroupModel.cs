/*
 * Models a group of stringers that share one rebar layout: a bar count n and a diameter ø, each
 * either fixed or derived from the largest positive stringer force in the max envelope. F_Ed, F_Rd
 * and the utilisation u are recomputed on every read from StringerModel's current results and
 * reinforcement settings. A collection-changed handler removes a newly added stringer from other
 * groups, and the constructors give each group a color not yet taken. Display-string properties
 * parse and format values for editing, and Save/Load persist the settings with stringers stored as
 * indices.
 */
using LinearProgramming.Helpers;
using static CyveVik.Library.Variables;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LinearProgramming.Reinforcement
{
	public class StringerReinforcementGroupModel
	{
		public StringerReinforcementGroupModel()
		{
			int loopIndex = 0;
			// Color starts as White, so the loop runs until a color is assigned: the first palette
			// entry that no group in StringerModel.StringerReinforcementGroups uses, or a random
			// one once all nineteen are taken.
			while (this.Color == System.Drawing.Color.White)
			{
				bool exists = false;
				foreach (StringerReinforcementGroupModel item in StringerModel.StringerReinforcementGroups)
				{
					if (DefaultColors.GetDefaultColor(loopIndex) == item.Color)
					{
						exists = true;
						break;
					}
				}
				if (!exists)
				{
					this.Color = DefaultColors.GetDefaultColor(loopIndex);
				}
				loopIndex++;
			}
			this.Stringers.CollectionChanged += Stringers_CollectionChanged;
		}
		public StringerReinforcementGroupModel(List<StringerReinforcementGroupModel> stringerReinforcementGroups)
		{
			int loopIndex = 0;
			// The same color choice as above, but checked against the given list instead of
			// StringerModel's groups.
			while (this.Color == System.Drawing.Color.White)
			{
				bool exists = false;
				foreach (StringerReinforcementGroupModel item in stringerReinforcementGroups)
				{
					if (DefaultColors.GetDefaultColor(loopIndex) == item.Color)
					{
						exists = true;
						break;
					}
				}
				if (!exists)
				{
					this.Color = DefaultColors.GetDefaultColor(loopIndex);
				}
				loopIndex++;
			}
			this.Stringers.CollectionChanged += Stringers_CollectionChanged;
		}

		/// <summary>
		/// One-based position in StringerModel.StringerReinforcementGroups, which is 0 when the
		/// group isn't listed.
		/// </summary>
		public int Index => StringerModel.StringerReinforcementGroups.FindIndex(item => item == this) + 1;

		public double F_Ed
		{
			get
			{
				// Starts at 0, so only positive stringer forces count, and the result is 0 when
				// there are no stringers or no calculated envelope solution; the modified solution
				// is preferred over the initial one.
				double max = 0;
				bool setUltimate = false;
				Results.CalculationResults calc = new Results.CalculationResults();
				if (StringerModel.EnvelopeLoadCombinationMax.ModifiedSolution.Calculated)
				{
					calc = StringerModel.EnvelopeLoadCombinationMax.ModifiedSolution;
					setUltimate = true;
				}
				else if (StringerModel.EnvelopeLoadCombinationMax.InitialSolution.Calculated)
				{
					calc = StringerModel.EnvelopeLoadCombinationMax.InitialSolution;
					setUltimate = true;
				}
				if (setUltimate)
				{
					foreach (Stringer stringer in this.Stringers)
					{
						Results.StringerResult? stringerResult = calc.GetStringerResult(stringer);
						if (stringerResult != null ? stringerResult.StringerForce1 > max : false)
						{
							max = stringerResult.StringerForce1;
						}
						if (stringerResult != null ? stringerResult.StringerForce2 > max : false)
						{
							max = stringerResult.StringerForce2;
						}
					}
				}
				return max;
			}
		}

		public double F_Rd => n * Math.PI / 4 * Math.Pow(ø, 2) * StringerModel.ReinforcementSettings.fyd;

		private int _n { get; set; }
		public int n
		{
			get
			{
				if (AutoN)
				{
					// The number of bars needed to carry F_Ed at the current ø, rounded up and at
					// least nMinRebars; ø reads n only when n is fixed, so the two automatic
					// values never recurse.
					return Convert.ToInt16(Math.Max(Math.Ceiling(F_Ed / StringerModel.ReinforcementSettings.fyd / Math.Pow(this.ø, 2) * 4 / Math.PI), StringerModel.ReinforcementSettings.nMinRebars));
				}
				else
				{
					return _n;
				}
			}
			set
			{
				this.AutoN = false;
				_n = value;
			}
		}
		private double _ø { get; set; }
		public double ø
		{
			get
			{
				if (AutoØ)
				{
					// With n automatic, the diameter is sized for four bars and n then follows
					// from it. For example, F_Ed = 200e3 and fyd = 435e6 give autoFi ≈ 0.0121,
					// which rounds up to 0.016; then n = ceil(2.29) = 3, F_Rd ≈ 262e3 and u ≈
					// 0.76, provided the minimum diameter is ≤ 0.016 and nMinRebars ≤ 3.
					int useN = 4;
					if (!this.AutoN)
					{
						useN = this.n;
					}
					double autoFi = Math.Sqrt(F_Ed / useN / Math.PI * 4 / StringerModel.ReinforcementSettings.fyd);
					autoFi = Math.Max(autoFi, StringerModel.ReinforcementSettings.MinStringerRebarDiameter);
					// Rounds up to the next standard size; anything above 0.025 becomes 0.032,
					// even if a larger size is needed.
					if (autoFi <= 0.006)
					{
						return 0.006;
					}
					else if (autoFi <= 0.008)
					{
						return 0.008;
					}
					else if (autoFi <= 0.010)
					{
						return 0.010;
					}
					else if (autoFi <= 0.012)
					{
						return 0.012;
					}
					else if (autoFi <= 0.016)
					{
						return 0.016;
					}
					else if (autoFi <= 0.020)
					{
						return 0.020;
					}
					else if (autoFi <= 0.025)
					{
						return 0.025;
					}
					else return 0.032;
				}
				else
				{
					return _ø;
				}
			}
			set
			{
				this.AutoØ = false;
				_ø = value;
			}
		}
		public double u => F_Ed / F_Rd;
		public ObservableCollection<Stringer> Stringers { get; private set; } = [];
		public string DisplayStringersString
		{
			get
			{
				List<int> stringerIndexes = [];
				foreach (Stringer stringer in this.Stringers)
				{
					stringerIndexes.Add(stringer.Index);
				}
				return DisplayString.ConvertIndexListToDisplayString(stringerIndexes);
			}
			set
			{
				if (value != null && value != this.DisplayStringersString)
				{
					this.Stringers.Clear();
					List<int> indexes = DisplayString.ConvertDisplayStringToIndexList(value);
					foreach (int item in indexes)
					{
						// Out-of-range indices and stringers that aren't Active are dropped
						// without notice.
						if (item >= 0 && item < StringerModel.Stringers.Count && StringerModel.Stringers[item].Type == StringerType.Active)
						{
							this.Stringers.Add(StringerModel.Stringers[item]);
						}
					}
				}
			}
		}
		public string DisplayØString
		{
			get
			{
				// With stringers assigned, the computed automatic size is shown instead of "Auto".
				if (this.Stringers.Count == 0 && AutoØ)
				{
					return "Auto";
				}
				else
				{
					return UnitReinforcement.ConvertToUnit(ø, false);
				}
			}
			set
			{
				// Unparseable or non-positive text switches back to automatic sizing.
				if (double.TryParse(value, out double ø) && ø > 0)
				{
					this.ø = UnitReinforcement.ConvertToSI(ø);
				}
				else
				{
					this.AutoØ = true;
				}
			}
		}
		public string DisplayNString
		{
			get
			{
				if (this.Stringers.Count == 0 && AutoN)
				{
					return "Auto";
				}
				else
				{
					return n.ToString();
				}
			}
			set
			{
				if (int.TryParse(value, out int n) && n > 0)
				{
					this.n = n;
				}
				else
				{
					this.AutoN = true;
				}
			}
		}
		public string DisplayUString
		{
			get
			{
				// u is NaN when F_Ed and F_Rd are both zero.
				if (double.IsNaN(u))
				{
					return string.Empty;
				}
				else
				{
					return u.ToString("N2");
				}
			}
		}

		private void Stringers_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Only additions are handled: the added stringer is removed from every other group,
			// then extra copies in this group are removed until one remains. The removals raise
			// Remove events, which this handler ignores.
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
			{
				foreach (object? stringerObj in (object[])e.NewItems.SyncRoot)
				{
					if ((Stringer)stringerObj != null)
					{
						foreach (StringerReinforcementGroupModel stringerReinforcementGroupModel in StringerModel.StringerReinforcementGroups.Where(item => item != this && item.Stringers.Contains((Stringer)stringerObj)))
						{
							stringerReinforcementGroupModel.Stringers.Remove((Stringer)stringerObj);
						}
						if (!(this.Stringers.Where(item => item == (Stringer)stringerObj).Count() < 2))
						{
							while (!(this.Stringers.Where(item => item == (Stringer)stringerObj).Count() < 2))
							{
								this.Stringers.Remove((Stringer)stringerObj);
							}
						}
					}
				}
			}
		}

		public bool AutoN { get; set; } = true;
		public bool AutoØ { get; set; } = true;
		public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;

		public SavedStringerReinforcementGroup Save()
		{
			SavedStringerReinforcementGroup result = new();
			result.AutoN = this.AutoN;
			// n and ø are saved even when automatic, but Load restores them only for fixed values.
			result.n = this.n;
			result.AutoØ = this.AutoØ;
			result.ø = this.ø;
			result.Color = this.Color;
			foreach (Stringer stringer in Stringers)
			{
				result.StringerIndexes.Add(stringer.Index);
			}
			return result;
		}
		public void Load(SavedStringerReinforcementGroup savedStringerReinforcementGroup)
		{
			this.AutoN = savedStringerReinforcementGroup.AutoN;
			if (!this.AutoN)
			{
				this.n = savedStringerReinforcementGroup.n;
			}
			this.AutoØ = savedStringerReinforcementGroup.AutoØ;
			if (!this.AutoØ)
			{
				this.ø = savedStringerReinforcementGroup.ø;
			}
			this.Color = savedStringerReinforcementGroup.Color;

			this.Stringers.Clear();
			foreach (int stringerIndex in savedStringerReinforcementGroup.StringerIndexes)
			{
				// Each Add runs the collection handler, which pulls the stringer out of any other
				// group.
				this.Stringers.Add(StringerModel.Stringers[stringerIndex]);
			}
		}
		[Serializable]
		public class SavedStringerReinforcementGroup
		{
			public bool AutoN;
			public int n;
			public bool AutoØ;
			public double ø;
			public System.Drawing.Color Color;
			public List<int> StringerIndexes = new List<int>();
		}
	}
}
