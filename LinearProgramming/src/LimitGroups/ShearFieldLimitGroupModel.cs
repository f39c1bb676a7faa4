/*
 * Holds one group of shear fields that share an optional shear limit, plus the group's display
 * color. Fields enter through the observable ShearFields collection, either from the index text of
 * DisplayShearFieldsString or from Load. Each addition runs the change handler, which takes the
 * field out of any other group and drops repeats here, so an added field sits in only one group. A
 * change to the limit, or a membership change while a limit is set, sets
 * StringerModel.CalculatedModifiedSolution to false. Save and Load go through a serializable
 * snapshot that stores fields by index.
 */
using LinearProgramming.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

namespace LinearProgramming.LimitGroups
{
	public class ShearFieldLimitGroupModel
	{
		public System.Collections.ObjectModel.ObservableCollection<ShearField> ShearFields { get; set; } = new System.Collections.ObjectModel.ObservableCollection<ShearField>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double? shearLimit = null;

        public Color Color { get; set; } = Color.White;

        /// <summary>
        /// Picks the first default color that no registered group uses. For i = 0, 1, 2, ..., it
        /// scans StringerModel.ShearFieldLimitGroups for GetDefaultColor(i) and assigns that color
        /// if it is absent. The loop ends once Color is no longer White. Example: if the groups use
        /// colors 0 and 2, color 0 is taken, so color 1 is chosen.
        /// </summary>
        public ShearFieldLimitGroupModel()
        {
            int i = 0;
            while (Color == Color.White)
            {
                bool isPresent = false;
                foreach (ShearFieldLimitGroupModel limitGroup in StringerModel.ShearFieldLimitGroups)
                {
                    if (LinearProgramming.Helpers.DefaultColors.GetDefaultColor(i) == limitGroup.Color)
                    {
                        isPresent = true;
                        break;
                    }
                }
                if (!isPresent)
                    Color = LinearProgramming.Helpers.DefaultColors.GetDefaultColor(i);
                i += 1;
            }

            ShearFields.CollectionChanged += ShearFields_CollectionChanged;
        }

        /// <summary>
        /// One-based position of this group in StringerModel.ShearFieldLimitGroups, found by
        /// reference. A group that is not in that collection gets 0, because FindIndex returns -1.
        /// </summary>
        public int Index
        {
            get { return StringerModel.ShearFieldLimitGroups.ToList<ShearFieldLimitGroupModel>().FindIndex(item => item == this) + 1; }
        }

        private double? _ShearLimit
        {
            get { return shearLimit; }
            set { shearLimit = value; }
        }

        /// <summary>
        /// Only a real change is stored and marks the modified solution out of date. Null means the
        /// group has no limit, and null to null is not a change.
        /// </summary>
        public double? ShearLimit
        {
            get { return _ShearLimit; }
            set
            {
                if (value != _ShearLimit)
                {
                    _ShearLimit = value;
                    StringerModel.CalculatedModifiedSolution = false;
                }
            }
        }

        public string DisplayShearLimitString
        {
            get
            {
				if (ShearLimit != null)
				{
                    return CyveVik.Library.Variables.UnitShear.ConvertToUnit((double)ShearLimit,false);
				}
                return string.Empty;
            }
            // Parsable text is converted from the display unit to SI and stored. Null or empty
            // text clears the limit. Any other text is ignored and the old limit stays.
            set
            {
                double shearLimitValue;
                if (double.TryParse(value, out shearLimitValue))
					ShearLimit = CyveVik.Library.Variables.UnitShear.ConvertToSI(shearLimitValue);
                else if (value == null || value == "")
                    ShearLimit = null;
            }
        }

        public string DisplayShearFieldsString
        {
            get
            {
                List<int> ColoredShearFieldIndices = new List<int>();
                foreach (ShearField ShearField in ShearFields)
                    ColoredShearFieldIndices.Add(ShearField.Index);

                return DisplayString.ConvertIndexListToDisplayString(ColoredShearFieldIndices);
            }
            set
            {
                // Text equal to the current display string is skipped, so writing the same list
                // again does not clear and refill the group.
                if (value != null && value != DisplayShearFieldsString)
                {
                    // Clear raises a Reset event, which the change handler ignores. The stale flag
                    // is therefore set here, for a limited non-empty group, before its members are
                    // dropped.
                    if (ShearLimit != null && ShearFields.Count > 0)
                        StringerModel.CalculatedModifiedSolution = false;
                    ShearFields.Clear();
                    List<int> ShearFieldIndices = DisplayString.ConvertDisplayStringToIndexList(value);
                    // Numbers are read as positions in StringerModel.ShearFields. Out-of-range
                    // positions and inactive fields are silently dropped. Each Add runs the change
                    // handler.
                    foreach (int ShearFieldIndex in ShearFieldIndices)
                        if (ShearFieldIndex >= 0 && ShearFieldIndex < StringerModel.ShearFields.Count)
                            if (StringerModel.ShearFields[ShearFieldIndex].Active)
                                ShearFields.Add(StringerModel.ShearFields[ShearFieldIndex]);
                }
            }
        }

        /// <summary>
        /// Only Add and Remove are handled, so a Reset from Clear does nothing here. For a removal,
        /// one non-null field is enough to invalidate when a limit is set, so the loop stops at the
        /// first.
        /// </summary>
        private void ShearFields_CollectionChanged(System.Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (ShearField shearField in (object[])e.OldItems.SyncRoot)
                {
					if (shearField != null)
					{
                        if (ShearLimit != null)
                        {
                            StringerModel.CalculatedModifiedSolution = false;
                            break;
                        }
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (ShearField shearField in (object[])e.NewItems.SyncRoot)
                {
                    // For each added field, the handler first invalidates if a limit is set. It
                    // then removes the field from every other group that holds it, which fires
                    // that group's own Remove handling. Finally it trims repeats here: Remove
                    // takes the first occurrence, so adding A to [A, B] gives [A, B, A] and then
                    // [B, A].
                    if (shearField != null)
                    {
                        if (ShearLimit != null)
                            StringerModel.CalculatedModifiedSolution = false;

                        //Remove from existing limit groups
                        foreach (ShearFieldLimitGroupModel limitGroup in StringerModel.ShearFieldLimitGroups.Where(item => item != this && item.ShearFields.Contains(shearField)))
                            limitGroup.ShearFields.Remove(shearField);

                        //Remove if in more than one limit group in the current group
                        if (ShearFields.Where(item => item == shearField).Count() >= 2)
                            while (ShearFields.Where(item => item == shearField).Count() >= 2)
                                ShearFields.Remove(shearField);
                    }
                }
            }
        }

        [Serializable]
        public class SavedShearFieldLimitGroup
        {
            public double? ShearLimit;
            public Color Color;
            public List<int> ShearFieldIndexes = new List<int>();
        }

        public SavedShearFieldLimitGroup Save()
        {
            SavedShearFieldLimitGroup savedShearFieldLimitGroup = new SavedShearFieldLimitGroup();

            savedShearFieldLimitGroup.ShearLimit = ShearLimit;
            savedShearFieldLimitGroup.Color = Color;

            foreach (ShearField ShearField in ShearFields)
                savedShearFieldLimitGroup.ShearFieldIndexes.Add(ShearField.Index);

            return savedShearFieldLimitGroup;
        }

        /// <summary>
        /// Restores the limit and color, then rebuilds membership. Each saved index is used
        /// directly as a position in StringerModel.ShearFields, and each Add runs the change
        /// handler, which pulls the field out of other groups.
        /// </summary>
        public void Load(SavedShearFieldLimitGroup savedShearFieldLimitGroup)
        {
            ShearLimit = savedShearFieldLimitGroup.ShearLimit;
            Color = savedShearFieldLimitGroup.Color;
            ShearFields.Clear();
            foreach (int ShearFieldIndex in savedShearFieldLimitGroup.ShearFieldIndexes)
                ShearFields.Add(StringerModel.ShearFields[ShearFieldIndex]);
        }
    }
}
