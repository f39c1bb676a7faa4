/*
 * Shows the current shear reinforcement settings in four text boxes, and writes valid entries back
 * through StringerModel.ReinforcementSettings when OK is clicked. Diameter and spacing are shown
 * in the reinforcement display unit and converted back to SI on OK. The mesh count and cot θ have
 * no unit and are passed through unchanged. The constructor only reads the settings, and all
 * writes happen in the OK handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LinearProgramming;
using Variables = CyveVik.Library.Variables;

namespace CyveVik
{
    /// <summary>
    /// Edits the settings the shear reinforcement uses: the number of rebar meshes, the least rebar
    /// diameter and the largest spacing (in the reinforcement unit), and the largest cot θ. A value
    /// that does not parse, or is not positive, leaves that setting as it was.
    /// </summary>
    public class ShearReinforcementSettings : DialogForm
    {
        private readonly TextBox textBoxMeshes = new TextBox { Width = 80 };
        private readonly TextBox textBoxMinDiameter = new TextBox { Width = 80 };
        private readonly TextBox textBoxMaxSpacing = new TextBox { Width = 80 };
        private readonly TextBox textBoxMaxCotTheta = new TextBox { Width = 80 };

        public ShearReinforcementSettings() : base("Shear Reinforcement Settings", 2)
        {
            // The boxes are filled once, when the dialog is built, so they show the settings as
            // they were at that moment.
            var settings = StringerModel.ReinforcementSettings;
            textBoxMeshes.Text = settings.nRebarMeshes.ToString();
            // ConvertToUnit gives the display text in the reinforcement unit, and the OK handler
            // undoes it with ConvertToSI, so the stored value stays in SI.
            textBoxMinDiameter.Text = Variables.UnitReinforcement.ConvertToUnit(settings.MinShearRebarDiameter);
            textBoxMaxSpacing.Text = Variables.UnitReinforcement.ConvertToUnit(settings.MaxRebarSpacing);
            // double.ToString and double.TryParse both use the current culture, so the shown value
            // parses back unchanged on OK.
            textBoxMaxCotTheta.Text = settings.MaxCotTheta.ToString();

            string unit = Variables.UnitReinforcement.Unit;
            AddRow("Number of rebar meshes", textBoxMeshes);
            AddRow($"Minimum rebar diameter [{unit}]", textBoxMinDiameter);
            AddRow($"Maximum rebar spacing [{unit}]", textBoxMaxSpacing);
            AddRow("Maximum cot θ", textBoxMaxCotTheta);

            AddOKCancel(buttonOK_Click);
        }

        /// <summary>
        /// Each box is checked on its own. For example, meshes "0" with spacing "150" keeps the old
        /// mesh count but stores 150 reinforcement units converted to SI.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            var settings = StringerModel.ReinforcementSettings;
            // int.TryParse rejects decimals, so "2.5" leaves the mesh count as it was.
            if (int.TryParse(textBoxMeshes.Text, out int meshes) && meshes > 0)
            {
                settings.nRebarMeshes = meshes;
            }
            // The positive check is applied to the value as typed, before it is converted to SI.
            if (double.TryParse(textBoxMinDiameter.Text, out double minDiameter) && minDiameter > 0)
            {
                settings.MinShearRebarDiameter = Variables.UnitReinforcement.ConvertToSI(minDiameter);
            }
            if (double.TryParse(textBoxMaxSpacing.Text, out double maxSpacing) && maxSpacing > 0)
            {
                settings.MaxRebarSpacing = Variables.UnitReinforcement.ConvertToSI(maxSpacing);
            }
            if (double.TryParse(textBoxMaxCotTheta.Text, out double maxCotTheta) && maxCotTheta > 0)
            {
                settings.MaxCotTheta = maxCotTheta;
            }
        }
    }
}
