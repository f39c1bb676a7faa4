/*
 * Models one group of shear fields that share a single shear reinforcement layout and works out
 * its design values on demand. Each constructor gives the group the first default colour that no
 * other group uses. Adding a field removes it from every other group in
 * StringerModel.ShearReinforcementGroups. Every read of the bar diameters, spacings, CotTheta or u
 * runs a fresh ShearReinforcementCalculator on the group's largest shear force. String properties
 * turn user text into values or back to Auto, and Save/Load map the group to a snapshot that
 * refers to fields by Index.
 */
using LinearProgramming.Helpers;
using static CyveVik.Library.Variables;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;

namespace LinearProgramming.Reinforcement
{
    public class ShearReinforcementGroupModel
    {
        /// <summary>
        /// Color starts as White, which marks that no colour is chosen yet. Palette entries 0, 1, 2
        /// and onward are tried until one is not used by any group in
        /// StringerModel.ShearReinforcementGroups. Example: if existing groups use entries 0 and 1,
        /// the loop settles on entry 2.
        /// </summary>
        public ShearReinforcementGroupModel()
        {
            int nCount = 0;
            while (Color == Color.White)
            {
                bool FoundColor = false;
                foreach (ShearReinforcementGroupModel shearReinforcementGroupModel in StringerModel.ShearReinforcementGroups)
                {
                    if (DefaultColors.GetDefaultColor(nCount) == shearReinforcementGroupModel.Color)
                    {
                        FoundColor = true;
                        break;
                    }
                }

                if (!FoundColor)
                {
                    Color = DefaultColors.GetDefaultColor(nCount);
                }
                nCount++;
            }
            ShearFields.CollectionChanged += ShearFields_CollectionChanged;
        }

        /// <summary>
        /// Same colour search, but against the list the caller supplies rather than the model's
        /// list.
        /// </summary>
        public ShearReinforcementGroupModel(List<ShearReinforcementGroupModel> shearReinforcementGroups)
        {
            int nCount = 0;
            while (Color == Color.White)
            {
                bool FoundColor = false;
                foreach (ShearReinforcementGroupModel shearReinforcementGroupModel in shearReinforcementGroups)
                {
                    if (DefaultColors.GetDefaultColor(nCount) == shearReinforcementGroupModel.Color)
                    {
                        FoundColor = true;
                        break;
                    }
                }
            
                if(!FoundColor)
                {
                    Color = DefaultColors.GetDefaultColor(nCount);
                }
                nCount++;
            }
            ShearFields.CollectionChanged += ShearFields_CollectionChanged;
        }
        /// <summary>
        /// One-based position in StringerModel.ShearReinforcementGroups, found by reference; a
        /// group that is not in that list reports 0.
        /// </summary>
        public int Index 
        { 
            get 
            { 
                return StringerModel.ShearReinforcementGroups.FindIndex(item => item == this) + 1; 
            }
        }


        /// <summary>
        /// Observable so that the Add handler can take new fields out of other groups and collapse
        /// repeats.
        /// </summary>
        public ObservableCollection<ShearField> ShearFields { get; private set; } = new ObservableCollection<ShearField>();


        /// <summary>
        /// Taken from the settings once, when the group is created; later changes to nRebarMeshes
        /// do not reach existing groups.
        /// </summary>
        public int nLayers { get; set; } = StringerModel.ReinforcementSettings.nRebarMeshes;

        /// <summary>
        /// Prefers the modified solution of the envelope maximum combination and falls back to the
        /// initial one; when neither is calculated the result is 0. Fields without a result are
        /// skipped by the null-conditional test. Only forces above the running maximum count, and
        /// that maximum starts at 0, so the value is never negative. Example: field forces of 120,
        /// -300 and 80 give 120.
        /// </summary>
        public double ShearForce_Ed
        {
            get
            {
                double shearForce_Ed = 0;
                
                bool Found = false;
                Results.CalculationResults calcResults = new Results.CalculationResults();
                if (StringerModel.EnvelopeLoadCombinationMax.ModifiedSolution.Calculated)
                {
                    calcResults = StringerModel.EnvelopeLoadCombinationMax.ModifiedSolution;
                    Found = true;
                }
                else if (StringerModel.EnvelopeLoadCombinationMax.InitialSolution.Calculated)
                {
                    calcResults = StringerModel.EnvelopeLoadCombinationMax.InitialSolution;
                    Found = true;
                }

                if (Found)
                {
                    foreach (ShearField shearField in ShearFields)
                    {
                        Results.ShearFieldResult shearFieldResult = calcResults.GetShearFieldResult(shearField);
                        if (shearFieldResult?.ShearForce > shearForce_Ed)
                        {
                            shearForce_Ed = shearFieldResult.ShearForce;
                        }
                    }
                }

                return shearForce_Ed;
            }
        }

        /// <summary>
        /// Builds a new calculator on every call, passing null for each diameter or spacing still
        /// on Auto and the stored manual value otherwise, together with the layer count, design
        /// shear and settings. Each getter that calls it repeats the whole calculation, including
        /// the ShearForce_Ed scan.
        /// </summary>
        private ShearReinforcementCalculator GetShearReinforcementCalculator()
        {
            double? øX = GetValueOrNullIfAuto(_øX, AutoØX);
            double? øY = GetValueOrNullIfAuto(_øY, AutoØY);
            double? SpacingX = GetValueOrNullIfAuto(_SpacingX, AutoSpacingX);
            double? SpacingY = GetValueOrNullIfAuto(_SpacingY, AutoSpacingY);
            ShearReinforcementCalculator shearReinforcementCalculator = ShearReinforcementCalculator.Calculate(øX, øY, SpacingX, SpacingY,
                                                                                                               nLayers, ShearForce_Ed,
                                                                                                               StringerModel.ReinforcementSettings.fyd,
                                                                                                               CotThetaMin, StringerModel.ReinforcementSettings.MaxCotTheta,
                                                                                                               StringerModel.ReinforcementSettings.MinShearRebarDiameter,
                                                                                                               StringerModel.ReinforcementSettings.MaxRebarSpacing);
            return shearReinforcementCalculator;
        }

        public double CotTheta
        {
            get
            {
                ShearReinforcementCalculator shearReinforcementCalculator = GetShearReinforcementCalculator();
                return shearReinforcementCalculator.CotTheta;
            }
        }
        /// <summary>
        /// Public field with a default of 1, passed to the calculator next to the MaxCotTheta
        /// setting.
        /// </summary>
        public double CotThetaMin = 1;

        public double u
        {
            get
            {
                ShearReinforcementCalculator shearReinforcementCalculator = GetShearReinforcementCalculator();
                return shearReinforcementCalculator.U;
            }
        }

        /// <summary>
        /// White is the marker for no colour; the constructors loop until it is replaced.
        /// </summary>
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;

        #region ShearRebar
        /// <summary>
        /// Manual value, used only while AutoØX is false; switching back to Auto keeps it stored
        /// but unused.
        /// </summary>
        private double _øX { get; set; }
        /// <summary>
        /// Reads return the calculator's result, not the stored manual value, so in Auto mode the
        /// computed diameter is reported; any assignment turns Auto off. SpacingX, øY and SpacingY
        /// below work the same way.
        /// </summary>
        public double øX
        { 
            get
            {
                ShearReinforcementCalculator shearReinforcementCalculator = GetShearReinforcementCalculator();
                return shearReinforcementCalculator.Øx;
            }
            set
            {
                AutoØX = false;
                _øX = value;
            }
        }
        public bool AutoØX { get; set; } = true;
        private double _SpacingX { get; set; }
        public double SpacingX
        {
            get
            {
                ShearReinforcementCalculator shearReinforcementCalculator = GetShearReinforcementCalculator();
                return shearReinforcementCalculator.SpacingX;
            }
            set
            {
                AutoSpacingX = false;
                _SpacingX = value;
            }
        }
        public bool AutoSpacingX { get; set; } = true;
        private double _øY { get; set; }
        public double øY
        { 
            get
            {
                ShearReinforcementCalculator shearReinforcementCalculator = GetShearReinforcementCalculator();
                return shearReinforcementCalculator.Øy;
            }
            set
            {
                AutoØY = false;
                _øY = value;
            }
        }
        public bool AutoØY { get; set; } = true;
        private double _SpacingY { get; set; }
        public double SpacingY
        {
            get
            {
                ShearReinforcementCalculator shearReinforcementCalculator = GetShearReinforcementCalculator();
                return shearReinforcementCalculator.SpacingY;
            }
            set
            {
                AutoSpacingY = false;
                _SpacingY = value;
            }
        }
        public bool AutoSpacingY { get; set; } = true;
        #endregion

        #region Display Strings
        /// <summary>
        /// The getter lists the member fields' Index values through the DisplayString helper.
        /// </summary>
        public string DisplayShearFieldsString 
        { 
            get 
            {
                List<int> shearFieldsIndices = new List<int>();
                foreach(ShearField shearField in ShearFields)
                {
                    shearFieldsIndices.Add(shearField.Index);
                }

                return DisplayString.ConvertIndexListToDisplayString(shearFieldsIndices);
            }

            set
            {
                // Null is ignored, and so is text equal to the current string, so an unchanged
                // value does not clear and rebuild the group.
                if(value != null)
                {
                    if(value!= DisplayShearFieldsString)
                    {
                        ShearFields.Clear();
                        List<int> indexList = DisplayString.ConvertDisplayStringToIndexList(value);
                        foreach (int index in indexList)
                        {
                            // Indices outside StringerModel.ShearFields, and fields that are not
                            // Active, are dropped without error.
                            if (index >= 0 && index < StringerModel.ShearFields.Count  && StringerModel.ShearFields[index].Active)
                            {
                                // Each Add fires the collection handler, which takes the field out
                                // of any other group in the model's list, so entering an index
                                // here moves that field into this group.
                                ShearFields.Add(StringerModel.ShearFields[index]);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// "Auto" is shown only for an empty group on Auto; a group with fields shows the
        /// calculated diameter even in Auto mode. A positive number becomes a manual value
        /// converted to SI, while blank, non-numeric, zero or negative text switches back to Auto.
        /// </summary>
        public string DisplayØXString 
        {
            get 
            {
                if (ShearFields.Count == 0 && AutoØX)
                {
                    return "Auto";
                }
                else
                {
                    return UnitReinforcement.ConvertToUnit(øX);
                }
            } 
            set 
            {
                if(double.TryParse(value, out double valueInt) && valueInt > 0)
                {
                    øX = UnitReinforcement.ConvertToSI(valueInt);
                }
                else
                {
                    AutoØX = true;
                }
            }
        }
        public string DisplayØYString
        {
            get
            {
                if (ShearFields.Count == 0 && AutoØY)
                {
                    return "Auto";
                }
                else
                {
                    return UnitReinforcement.ConvertToUnit(øY);
                }
            }
            set
            {
                if (double.TryParse(value, out double valueInt) && valueInt > 0)
                {
                    øY = UnitReinforcement.ConvertToSI(valueInt);
                }
                else
                {
                    AutoØY = true;
                }
            }
        }
        /// <summary>
        /// Unlike the diameter strings, text that does not parse or is not positive is ignored, and
        /// the layer count stays as it was; layers have no Auto mode.
        /// </summary>
        public string DisplayNLayersString 
        {
            get 
            {
                return nLayers.ToString();
            } 
            set
            {
                if (int.TryParse(value, out int valueInt) && valueInt > 0)
                {
                    nLayers = valueInt;
                }
            } 
        }
        /// <summary>
        /// Any number that parses, zero or negative included, becomes a manual spacing converted to
        /// SI; only text that does not parse switches back to Auto.
        /// </summary>
        public string DisplaySpacingXString
        {
            get
            {
                if (ShearFields.Count == 0 && AutoSpacingX)
                {
                    return "Auto";
                }
                else
                {
                    return UnitReinforcement.ConvertToUnit(SpacingX);
                }
            }
            set
            {
                if(double.TryParse(value, out double valueDouble))
                {
                    SpacingX = UnitReinforcement.ConvertToSI(valueDouble);
                }
                else
                {
                    AutoSpacingX = true;
                }
            }
        }
        public string DisplaySpacingYString
        {
            get
            {
                if (ShearFields.Count == 0 && AutoSpacingY)
                {
                    return "Auto";
                }
                else
                {
                    return UnitReinforcement.ConvertToUnit(SpacingY);
                }
            }
            set
            {
                if (double.TryParse(value, out double valueDouble))
                {
                    SpacingY = UnitReinforcement.ConvertToSI(valueDouble);
                }
                else
                {
                    AutoSpacingY = true;
                }
            }
        }
        /// <summary>
        /// Empty when the group has no fields or the calculator gives NaN, otherwise u with two
        /// decimals. Each read of u builds a calculator, so this getter may run the calculation
        /// twice.
        /// </summary>
        public string DisplayUString 
        { 
            get 
            {
                if (double.IsNaN(u) || ShearFields.Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return u.ToString("N2");
                }
            } 
        }
        #endregion

        #region Retrieve Values
        /// <summary>
        /// Maps the Auto flag to null, so the calculator call gets null rather than the stored
        /// value; a manual value of 0 is still passed as 0.
        /// </summary>
        private double? GetValueOrNullIfAuto(double value, bool AutoValue)
        {
            if (AutoValue)
                return null;
            else
                return value;
        }
        #endregion

        #region ObservableCollection
        /// <summary>
        /// Only Add actions are handled, and removals or resets do nothing here. Each added field
        /// is removed from every other group in StringerModel.ShearReinforcementGroups, so among
        /// those groups a field added here ends up only in this one.
        /// </summary>
        private void ShearFields_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                object[] items = (object[])e.NewItems.SyncRoot;
                for (int i = 0; i < items.Length; i++)
                {
                    object obj = items[i];
                    if ((ShearField)obj != null)
                    {
                        // The query runs over the group list while only other groups' ShearFields
                        // collections change, so the list being enumerated is never modified.
                        foreach (ShearReinforcementGroupModel shearReinforcementGroup in StringerModel.ShearReinforcementGroups.Where(item => item != this && item.ShearFields.Contains((ShearField)obj)))
                        {
                            shearReinforcementGroup.ShearFields.Remove((ShearField)obj);
                        }

                        // Remove deletes the first matching entry, so the loop trims repeats until
                        // one copy is left; adding a field the group already holds leaves its
                        // count unchanged.
                        if(ShearFields.Where(item => item == (ShearField)obj).Count() > 1)
                        {
                            while (ShearFields.Where(item => item == (ShearField)obj).Count() > 1)
                            {
                                ShearFields.Remove((ShearField)obj);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Public fields for serialization; member fields are stored as their Index values, not as
        /// objects.
        /// </summary>
        [Serializable]
        public class SavedShearReinforcementGroup
        {
            public int nLayers;

            public System.Drawing.Color Color;

            #region ShearRebar
            public bool AutoØX;
            public double øX;
            public bool AutoSpacingX;
            public double SpacingX;
            public bool AutoØY;
            public double øY;
            public bool AutoSpacingY;
            public double SpacingY;
            public List<int> ShearFieldsIndexes= new List<int>();

            #endregion
        }
        /// <summary>
        /// Diameters and spacings are read through the public getters, so a group on Auto saves the
        /// values calculated at save time; its saved Auto flags make Load ignore them.
        /// </summary>
        public SavedShearReinforcementGroup Save()
        {
            SavedShearReinforcementGroup savedShearReinforcementGroup = new SavedShearReinforcementGroup();
            savedShearReinforcementGroup.nLayers = nLayers;
            savedShearReinforcementGroup.Color = Color;

            #region ShearRebar
            savedShearReinforcementGroup.AutoØX = AutoØX;
            savedShearReinforcementGroup.øX = øX;
            savedShearReinforcementGroup.AutoSpacingX = AutoSpacingX;
            savedShearReinforcementGroup.SpacingX = SpacingX;
            savedShearReinforcementGroup.AutoØY = AutoØY;
            savedShearReinforcementGroup.øY = øY;
            savedShearReinforcementGroup.AutoSpacingY = AutoSpacingY;
            savedShearReinforcementGroup.SpacingY = SpacingY;

            foreach(ShearField shearField in ShearFields)
            {
                savedShearReinforcementGroup.ShearFieldsIndexes.Add(shearField.Index);
            }
            #endregion

            return savedShearReinforcementGroup;
        }

        /// <summary>
        /// Each Auto flag is restored before its value, and the value is set only when the flag is
        /// false, since assigning through the setter always switches Auto off.
        /// </summary>
        public void Load(SavedShearReinforcementGroup savedShearReinforcementGroup)
        {
            nLayers = savedShearReinforcementGroup.nLayers;
            Color = savedShearReinforcementGroup.Color;

            #region ShearRebar
            AutoØX = savedShearReinforcementGroup.AutoØX;
            if (!AutoØX)
            {
                øX = savedShearReinforcementGroup.øX;
            }
            AutoSpacingX = savedShearReinforcementGroup.AutoSpacingX;
            if (!AutoSpacingX)
            {
                SpacingX = savedShearReinforcementGroup.SpacingX;
            }
            AutoØY = savedShearReinforcementGroup.AutoØY;
            if (!AutoØY)
            {
                øY = savedShearReinforcementGroup.øY;
            }
            AutoSpacingY = savedShearReinforcementGroup.AutoSpacingY;
            if (!AutoSpacingY)
            {
                SpacingY = savedShearReinforcementGroup.SpacingY;
            }

            // Saved indices are used directly as positions in StringerModel.ShearFields; each Add
            // fires the handler, so the restored fields are taken out of any other group in the
            // model's list.
            ShearFields.Clear();
            foreach (int shearFieldIndex in savedShearReinforcementGroup.ShearFieldsIndexes)
            {
                ShearFields.Add(StringerModel.ShearFields[shearFieldIndex]);
            }
            #endregion
        }
        #endregion
    }
}
