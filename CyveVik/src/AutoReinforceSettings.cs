using System;
using System.Drawing;
using System.Windows.Forms;
using LinearProgramming;
using Variables = CyveVik.Library.Variables;

namespace CyveVik
{
    /// <summary>
    /// Edits the settings the automatic stringer reinforcement uses: the least number of rebars and
    /// the least rebar diameter (shown in the reinforcement unit). A value that does not parse, or
    /// is not positive, leaves that setting as it was.
    /// </summary>
    public class AutoReinforceSettings : DialogForm
    {
        private readonly TextBox textBoxMinRebars = new TextBox { Width = 80 };
        private readonly TextBox textBoxMinDiameter = new TextBox { Width = 80 };

        public AutoReinforceSettings() : base("Stringer Reinforcement Settings", 2)
        {
            textBoxMinRebars.Text = StringerModel.ReinforcementSettings.nMinRebars.ToString();
            textBoxMinDiameter.Text = Variables.UnitReinforcement.ConvertToUnit(StringerModel.ReinforcementSettings.MinStringerRebarDiameter);

            AddRow("Minimum number of rebars", textBoxMinRebars);
            AddRow($"Minimum rebar diameter [{Variables.UnitReinforcement.Unit}]", textBoxMinDiameter);

            AddOKCancel(buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (int.TryParse(textBoxMinRebars.Text, out int minRebars) && minRebars > 0)
            {
                StringerModel.ReinforcementSettings.nMinRebars = minRebars;
            }
            if (double.TryParse(textBoxMinDiameter.Text, out double minDiameter) && minDiameter > 0)
            {
                StringerModel.ReinforcementSettings.MinStringerRebarDiameter = Variables.UnitReinforcement.ConvertToSI(minDiameter);
            }
        }
    }
}
