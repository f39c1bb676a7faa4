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
    public class AutoReinforceSettings : Form
    {
        private readonly TextBox textBoxMinRebars = new TextBox { Width = 80 };
        private readonly TextBox textBoxMinDiameter = new TextBox { Width = 80 };

        public AutoReinforceSettings()
        {
            Text = "Stringer Reinforcement Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            textBoxMinRebars.Text = StringerModel.ReinforcementSettings.nMinRebars.ToString();
            textBoxMinDiameter.Text = Variables.UnitReinforcement.ConvertToUnit(StringerModel.ReinforcementSettings.MinStringerRebarDiameter);

            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = "Minimum number of rebars", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBoxMinRebars);
            table.Controls.Add(new Label { Text = $"Minimum rebar diameter [{Variables.UnitReinforcement.Unit}]", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBoxMinDiameter);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += buttonOK_Click;
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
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
