/*
 * Holds the five shared Units objects for the program and moves their unit names and decimals to
 * and from a serialisable snapshot. Save copies the current settings out. Load applies a snapshot
 * by changing the existing objects in place. SetDefaultUnits reads Settings.pss from the local
 * application data folder, passes it to Load, and on any failure leaves the constructed defaults
 * as they are.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace GenerelFunctions
{
    public static class VariablesCyveVik
    {
        #region Static saved functions

        public static string ProgramName = "CyveVik";
        /// <summary>
        /// The path ends with a separator, so a file name can be appended directly, as the settings
        /// file name is below.
        /// </summary>
        public static string AppDataFolder = $"{Environment.GetFolderPath
            (Environment.SpecialFolder.LocalApplicationData)}\\{ProgramName}\\";

        public static Units UnitX { get; private set; } = new Units("m", 3, "Axis");
        public static Units UnitF { get; private set; } = new Units("kN", 0, "Force");
        public static Units UnitShear { get; private set; } = new Units("kN/m", 1, "Shear Force");
        public static Units UnitReinforcement { get; private set; } = new Units("mm", 0, "Reinforcement");
        public static Units Unitfy { get; private set; } = new Units("MPa", 0, "Yield Stress");

        /// <summary>
        /// Static initializers run in text order, so the five properties are already set when this
        /// array is built. The array holds the same objects, so a change made through either one
        /// shows in both.
        /// </summary>
        public static Units[] AllUnits { get; private set; } = new Units[] { UnitX, UnitF, UnitShear, UnitReinforcement, Unitfy };

        /// <summary>
        /// Copies each unit's name and decimals into a serialisable snapshot; CyveVikVersion
        /// is not filled here.
        /// </summary>
        public static SavedVariablesCyveVik Save()
        {
            //Change currently opened settings
            var Settings = new SavedVariablesCyveVik();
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

        public static void Load(SavedVariablesCyveVik SavedData)
        {
            // ChangeUnit updates each existing object rather than replacing it, so AllUnits and
            // any other holder of these references see the loaded units.
            UnitX.ChangeUnit(SavedData.UnitX, SavedData.DecimalsX);
            UnitF.ChangeUnit(SavedData.UnitF, SavedData.DecimalsF);
            UnitShear.ChangeUnit(SavedData.UnitShear, SavedData.DecimalsShear);
            UnitReinforcement.ChangeUnit(SavedData.UnitReinforcement, SavedData.DecimalsReinforcement);
            Unitfy.ChangeUnit(SavedData.Unitfy, SavedData.Decimalsfy);
        }

        public static void SetDefaultUnits()
        {
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder lets only SavedVariablesCyveVik be created from the file; any
                // other type name throws and falls to the catch.
                formatter.Binder = new SettingsBinder();
                // FileMode.Open throws when the file does not exist, which sends the first run
                // into the catch with the default units.
                using (FileStream s = File.Open(AppDataFolder + "Settings.pss", FileMode.Open))
                {
                    SavedVariablesCyveVik SavedUnits = (SavedVariablesCyveVik)formatter.Deserialize(s);
                    VariablesCyveVik.Load(SavedUnits);
                }
            }
            catch
            {// Nothing but a default unit stattup
            }
        }

        #endregion

        #region Internal class to save settings

        /// <summary>
        /// BinaryFormatter writes fields by name, so renaming or retyping these fields stops older
        /// files from being read, and the read then ends in the catch.
        /// </summary>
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

        /// <summary>
        /// This type has the same first fields but no reinforcement or yield-stress entries. The
        /// binder rejects it, so a file holding it ends in the catch.
        /// </summary>
        [Serializable()]
        public class SavedGenerelFunctions
        {
            public string CyveVikVersion;

            public string UnitX;
            public int DecimalsX;

            public string UnitF ;
            public int DecimalsF;
            public string UnitShear;
            public int DecimalsShear;
        }

        private sealed class SettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is compared, and assemblyName is ignored. For this
                // nested class that name contains a '+' between the outer and inner class names.
                if (typeName == typeof(SavedVariablesCyveVik).FullName)
                {
                    return typeof(SavedVariablesCyveVik);
                }
                throw new SerializationException("Unexpected type in settings file.");
            }
        }

        #endregion
    }
}
