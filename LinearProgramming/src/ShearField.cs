/*
 * Describes a rectangular panel bounded by four stringers, held as indices into
 * StringerModel.Stringers, with an Active flag. Changes made through SetActive and SetStringers
 * mark the model's initial solution as not calculated, while Load restores the fields directly
 * without doing so. The panel's area comes from the lengths of its boundary stringers, and its
 * shear limit comes from the limit groups that list it.
 */
using System;
using System.Linq;
using LinearProgramming.LimitGroups;

namespace LinearProgramming
{
    public class ShearField
    {
        public bool Active { get; private set; } = true;

        public ShearField(int StringerTop, int StringerRight, int StringerBottom, int StringerLeft)
        {
            this.StringerTop = StringerTop;
            this.StringerRight = StringerRight;
            this.StringerBottom = StringerBottom;
            this.StringerLeft = StringerLeft;
        }


        public int Index
        {
            get
            {
                // Found by reference identity; the result is -1 while the field is not in
                // StringerModel.ShearFields.
                return StringerModel.ShearFields.FindIndex(item => item == this);
            }
        }

        public int StringerTop { get; private set; }
        public int StringerRight { get; private set; }
        public int StringerBottom { get; private set; }
        public int StringerLeft { get; private set; }
       
        /// <summary>
        /// Uses the top stringer as width and the right one as height, so a top length of 2 and a
        /// right length of 3 give 6.
        /// </summary>
        public double Area()
        {
            return StringerModel.Stringers[StringerTop].Length() * StringerModel.Stringers[StringerRight].Length();
        }

        /// <summary>
        /// Returns the smallest ShearLimit among all groups that contain this field, or null when
        /// no group does. For example, groups with limits 50 and 30 yield 30.
        /// </summary>
        public double? GetShearForceLimit()
        {
            double? limitToUse = null;            
            foreach (ShearFieldLimitGroupModel limitGroup in StringerModel.ShearFieldLimitGroups)
            {
                if (limitGroup.ShearFields.Contains(this))
                {
                    // The null check lets the first matching group set the limit; later groups
                    // replace it only when their limit is lower.
                    if (limitToUse == null || limitToUse > limitGroup.ShearLimit)
                    {
                        limitToUse = limitGroup.ShearLimit;
                    }
                }                
            }
            return limitToUse;
        }

        public void SetActive(bool Active)
        {
            // Setting the value the field already has leaves the calculated solution intact.
            if (this.Active != Active)
            {
                this.Active = Active;
                StringerModel.CalculatedInitialSolution = false;
            }
        }

        /// <summary>
        /// Like SetActive, changing the boundary stringers here invalidates the solution.
        /// </summary>
        public void SetStringers(int StringerTop, int StringerRight, int StringerBottom, int StringerLeft)
        {
            this.StringerTop = StringerTop;
            this.StringerRight = StringerRight;
            this.StringerBottom = StringerBottom;
            this.StringerLeft = StringerLeft;
            StringerModel.CalculatedInitialSolution = false;
        }

        [Serializable]
        public class SavedShearField
        {
            public int StringerTop;
            public int StringerRight;
            public int StringerBottom;
            public int StringerLeft;
            public double ShearForce;
            public bool Active;
        }

        [Serializable]
        public class SavedShearField2
        {
            public int StringerTop;
            public int StringerRight;
            public int StringerBottom;
            public int StringerLeft;
            public bool Active;
        }

        
        public SavedShearField2 Save()
        {
            SavedShearField2 NewShearField = new SavedShearField2();

            NewShearField.StringerTop = StringerTop;
            NewShearField.StringerRight = StringerRight;
            NewShearField.StringerBottom = StringerBottom;
            NewShearField.StringerLeft = StringerLeft;
            NewShearField.Active = Active;

            return NewShearField;
        }

        /// <summary>
        /// Assigns the properties directly, so loading does not change CalculatedInitialSolution.
        /// </summary>
        public void Load(SavedShearField2 SavedField)
        {
            StringerTop = SavedField.StringerTop;
            StringerRight = SavedField.StringerRight;
            StringerBottom = SavedField.StringerBottom;
            StringerLeft = SavedField.StringerLeft;
            Active = SavedField.Active;
        }
    }
}
