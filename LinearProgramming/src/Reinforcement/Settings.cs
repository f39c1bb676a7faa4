/*
 * Holds the reinforcement design parameters with their defaults and derives the design yield
 * strength from the characteristic yield strength and the safety factor. String properties convert
 * user text and reject non-positive numbers. Save copies the eight numeric settings into a
 * serializable snapshot and Load copies them back; the six display flags are not part of that
 * snapshot.
 */
using static CyveVik.Library.Variables;
using System;

namespace LinearProgramming.Reinforcement
{
    public class Settings
    {
        /// <summary>
        /// Kept in SI units: the display setter converts to SI before storing.
        /// </summary>
        public double fyk { get; set; } = 550_000_000;
        public double SafetyFactor { get; set; } = 1.2;
        /// <summary>
        /// Computed on every read, so it follows later changes to either input; with the defaults,
        /// 550_000_000 / 1.2 is about 458_333_333.
        /// </summary>
        public double fyd { get { return fyk / SafetyFactor; } }
        public int nMinRebars { get; set; } = 2;
        /// <summary>
        /// Used as the starting layer count of each new shear reinforcement group, read once when
        /// that group is created.
        /// </summary>
        public int nRebarMeshes { get; set; } = 2;
        public double MinStringerRebarDiameter { get; set; } = 0.012;
        public double MinShearRebarDiameter { get; set; } = 0.006;
        public double MaxRebarSpacing { get; set; } = 0.400;
        public double MaxCotTheta { get; set; } = 2.5;

        /// <summary>
        /// Display toggles only; Save and Load leave them out.
        /// </summary>
        public bool ShowShearForces { get; set; } = false;
        public bool ShowVerticalStringerForces { get; set; } = false;
        public bool ShowHorizontalStringerForces { get; set; } = false;

        public bool ShowShearDescription { get; set; } = true;
        public bool ShowVerticalStringerDescription { get; set; } = true;
        public bool ShowHorizontalStringerDescription { get; set; } = true;


        /// <summary>
        /// Text that does not parse, and zero or negative numbers, are ignored and the old fyk
        /// stays; a valid number is taken in display units and converted to SI.
        /// </summary>
        public string DisplayfykString { get { return Unitfy.ConvertToUnit(fyk); } set { if(double.TryParse(value, out double valueInt) && valueInt > 0) { fyk = Unitfy.ConvertToSI(valueInt); }; } }
        /// <summary>
        /// Shown with two decimals; non-positive input is ignored, so this path never sets a zero
        /// divisor for fyd.
        /// </summary>
        public string DisplaySafetyFactorString { get { return SafetyFactor.ToString("N2"); } set { if (double.TryParse(value, out double valueInt) && valueInt > 0) { SafetyFactor = valueInt; }; } }
        /// <summary>
        /// Returns an empty string when fyd is zero, for example after a Load with fyk of zero.
        /// </summary>
        public string DisplayfydString { get { if(fyd != 0) return Unitfy.ConvertToUnit(fyd); else { return string.Empty; } }  }

        /// <summary>
        /// Public fields carry the snapshot for serialization; it mirrors only the numeric
        /// settings.
        /// </summary>
        [Serializable]
        public class SavedSettings
        {
            public double fyk;
            public double SafetyFactor;
            public int nMinRebars;
            public int nRebarMeshes;
            public double MinStringerRebarDiameter;
            public double MinShearRebarDiameter;
            public double MaxRebarSpacing;
            public double MaxCotTheta;
        }
        public SavedSettings Save()
        {
            SavedSettings savedSettings = new SavedSettings();
            savedSettings.fyk = fyk;
            savedSettings.SafetyFactor = SafetyFactor;
            savedSettings.nMinRebars = nMinRebars;
            savedSettings.nRebarMeshes = nRebarMeshes;
            savedSettings.MinStringerRebarDiameter = MinStringerRebarDiameter;
            savedSettings.MinShearRebarDiameter = MinShearRebarDiameter;
            savedSettings.MaxRebarSpacing = MaxRebarSpacing;
            savedSettings.MaxCotTheta = MaxCotTheta;

            return savedSettings;
        }

        /// <summary>
        /// Values are copied as saved, without the positivity checks that the display setters
        /// apply.
        /// </summary>
        public void Load(SavedSettings savedSettings)
        {
            fyk = savedSettings.fyk;
            SafetyFactor = savedSettings.SafetyFactor;
            nMinRebars = savedSettings.nMinRebars;
            nRebarMeshes = savedSettings.nRebarMeshes;
            MinStringerRebarDiameter = savedSettings.MinStringerRebarDiameter;
            MinShearRebarDiameter = savedSettings.MinShearRebarDiameter;
            MaxRebarSpacing = savedSettings.MaxRebarSpacing;
            MaxCotTheta = savedSettings.MaxCotTheta;
            SafetyFactor = savedSettings.SafetyFactor;
        }
    }
}
