/*
 * Keeps the program's global settings as static members: its name, data folders, running version,
 * a license check built from those values, and five display units. Save copies each unit's name
 * and decimal count, plus the version, into a new SavedVariablesCyveVik. Load writes a snapshot
 * back into the same UnitModel instances. Static fields are set in the order they appear, and
 * several of them use the ones above, so that order matters.
 */
using System;
using System.Reflection;
using GalmeVo.Library.Models;
using GenerelFunctions;
using LicenseSystem;
using LicenseSystem.Models;

namespace CyveVik.Library
{
    /// <summary>
    /// The program's units and settings: GenerelFunctions.VariablesCyveVik as the program uses it,
    /// with the units as UnitModel. Its saved snapshot is a type of its own, since saved files
    /// name both.
    /// </summary>
    public static class Variables
    {
        #region Static saved functions

        public static string ProgramName = VariablesCyveVik.ProgramName;
        public static string AppDataFolder = VariablesCyveVik.AppDataFolder;
        /// <summary>
        /// The two parts are joined by plain concatenation, so no separator is added between
        /// AppDataFolder and "SerialNumber\".
        /// </summary>
        public static string SerialNumberFileFolder = $"{AppDataFolder}SerialNumber\\";
        /// <summary>
        /// GetEntryAssembly returns null when the process was started by unmanaged code, such as a
        /// COM host. In that case this library's own assembly supplies the version.
        /// </summary>
        public static string CyveVikVersion = (Assembly.GetEntryAssembly() ?? typeof(Variables).Assembly).GetName().Version.ToString();

        public static string HelpLink = "https://www.cyvevik.example/help";
        public static string ContactLink = "https://www.cyvevik.example/contact";
        public static string DocumentationLink = "https://www.cyvevik.example/documentation";
        public static string CyveVikAPILink = "https://www.cyvevik.example/api";

        /// <summary>
        /// This is built during static initialisation from the fields above it. Moving it ahead of
        /// them would pass nulls into LicenseCheckModel.
        /// </summary>
        public static LicenseCheck LicenseCheck = new LicenseCheck(new LicenseCheckModel
        {
            ProgramName = ProgramName,
            ProgramVersion = CyveVikVersion,
            AppDataFolder = AppDataFolder,
            SerialNumberFileFolder = SerialNumberFileFolder
        });

        /// <summary>
        /// The setters are private and the instances are never replaced. Load changes them in place
        /// through ChangeUnit, so any references held elsewhere see the new units.
        /// </summary>
        public static UnitModel UnitX { get; private set; } = new UnitModel("m", 3, "Axis");
        public static UnitModel UnitF { get; private set; } = new UnitModel("kN", 0, "Force");
        public static UnitModel UnitShear { get; private set; } = new UnitModel("kN/m", 1, "Shear Force");
        public static UnitModel UnitReinforcement { get; private set; } = new UnitModel("mm", 0, "Reinforcement");
        public static UnitModel Unitfy { get; private set; } = new UnitModel("MPa", 0, "Yield Stress");

        /// <summary>
        /// Each call returns a new snapshot. The version it records is the one currently running,
        /// not the version of any file that was loaded.
        /// </summary>
        public static SavedVariablesCyveVik Save()
        {
            var Settings = new SavedVariablesCyveVik();
            Settings.CyveVikVersion = CyveVikVersion;
            Settings.UnitX = UnitX.Unit;
            Settings.DecimalsX = UnitX.Decimals;

            Settings.UnitF = UnitF.Unit;
            Settings.DecimalsF = UnitF.Decimals;
            Settings.UnitShear = UnitShear.Unit;
            Settings.DecimalsShear = UnitShear.Decimals;

            Settings.UnitReinforcement = UnitReinforcement.Unit;
            Settings.DecimalsReinforcement = UnitReinforcement.Decimals;
            Settings.Unitfy = Unitfy.Unit;
            Settings.Decimalsfy = Unitfy.Decimals;
            return Settings;
        }

        /// <summary>
        /// Reads only the unit fields and ignores SavedData.CyveVikVersion, so CyveVikVersion stays
        /// that of the running assembly. A null SavedData throws on its first access.
        /// </summary>
        public static void Load(SavedVariablesCyveVik SavedData)
        {
            UnitX.ChangeUnit(SavedData.UnitX, SavedData.DecimalsX);
            UnitF.ChangeUnit(SavedData.UnitF, SavedData.DecimalsF);
            UnitShear.ChangeUnit(SavedData.UnitShear, SavedData.DecimalsShear);
            UnitReinforcement.ChangeUnit(SavedData.UnitReinforcement, SavedData.DecimalsReinforcement);
            Unitfy.ChangeUnit(SavedData.Unitfy, SavedData.Decimalsfy);
        }

        #endregion

        #region Internal class to save settings

        [Serializable()]
        public class SavedVariablesCyveVik
        {
            public string CyveVikVersion;

            public string UnitX;
            public int DecimalsX;

            public string UnitF;
            public int DecimalsF;
            public string UnitShear;
            public int DecimalsShear;

            public string UnitReinforcement;
            public int DecimalsReinforcement;
            public string Unitfy;
            public int Decimalsfy;
        }

        #endregion
    }
}
