using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using GalmeVo.Library.Models;
using GenerelFunctions;
using Variables = CyveVik.Library.Variables;

namespace CyveVik
{
    /// <summary>
    /// Shows the units dialog as soon as it is created. OK gives the model's units the chosen unit and
    /// decimals, and keeps them as the default units of new files (Settings.pss, read by
    /// LoadUnitsSettings through VariablesCyveVik.SetDefaultUnits).
    /// </summary>
    public class OpenUnitsSettings
    {
        /// <summary>
        /// The units the dialog lists, in the order of VariablesCyveVik.AllUnits, each with the units
        /// of its kind that UnitModel can convert to.
        /// </summary>
        internal static UnitModel[] Units => new UnitModel[] { Variables.UnitX, Variables.UnitF, Variables.UnitShear, Variables.UnitReinforcement, Variables.Unitfy };
        private static readonly string[][] Choices =
        {
            new[] { "m", "cm", "mm", "ft", "in" },
            new[] { "N", "kN", "lb", "kip" },
            new[] { "N/m", "kN/m", "N/mm", "kN/cm", "kN/mm", "lb/ft", "kip/ft", "lb/in", "kip/in" },
            new[] { "mm", "cm", "m", "in" },
            new[] { "MPa", "GPa", "psi", "ksi" },
        };

        public OpenUnitsSettings()
        {
            UnitModel[] units = Units;
            ComboBox[] unitBoxes = new ComboBox[units.Length];
            NumericUpDown[] decimalBoxes = new NumericUpDown[units.Length];

            using (DialogForm form = new DialogForm("Units", 3))
            {
                form.AddRow("", new Label { Text = "Unit", AutoSize = true }, new Label { Text = "Decimals", AutoSize = true });
                for (int i = 0; i < units.Length; i++)
                {
                    unitBoxes[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
                    unitBoxes[i].Items.AddRange(Choices[i]);
                    unitBoxes[i].SelectedItem = units[i].Unit;
                    decimalBoxes[i] = new NumericUpDown { Minimum = 0, Maximum = 6, Width = 60, Value = Math.Max(0, Math.Min(6, units[i].Decimals)) };
                    form.AddRow(units[i].Description, unitBoxes[i], decimalBoxes[i]);
                }
                form.AddOKCancel(null);

                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            for (int i = 0; i < units.Length; i++)
            {
                string unit = (string)unitBoxes[i].SelectedItem ?? units[i].Unit;
                units[i].ChangeUnit(unit, (int)decimalBoxes[i].Value);
                VariablesCyveVik.AllUnits[i].ChangeUnit(unit, (int)decimalBoxes[i].Value);
            }
            // The defaults are a convenience: a folder that cannot be written keeps only the change
            // to the open model.
            try
            {
                Directory.CreateDirectory(Variables.AppDataFolder);
                using (FileStream stream = File.Create(Variables.AppDataFolder + "Settings.pss"))
                {
                    new BinaryFormatter().Serialize(stream, VariablesCyveVik.Save());
                }
            }
            catch
            {
            }
        }
    }
}
