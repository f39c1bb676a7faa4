using System;
using System.Drawing;
using System.Windows.Forms;
using LinearProgramming;

namespace CyveVik
{
    /// <summary>
    /// Names a load combination. Given null it offers a new combination, which OK appends to the end
    /// of the model's list; given an existing one, OK renames it. DialogResult tells the caller which
    /// button closed it.
    /// </summary>
    public class AddLoadCombinationUI : DialogForm
    {
        private readonly LoadCombination loadCombination;
        private readonly TextBox textBoxName = new TextBox { Left = 12, Top = 30, Width = 256 };

        public AddLoadCombinationUI(LoadCombination loadCombination)
            : base(loadCombination == null ? "Add Load Combination" : "Edit Load Combination")
        {
            this.loadCombination = loadCombination;

            ClientSize = new Size(280, 100);

            // A new combination gets the default name that LoadCombination gives it.
            textBoxName.Text = loadCombination?.Name ?? new LoadCombination().Name;
            Button ok = new Button { Text = "OK", Left = 112, Top = 66, Width = 75, DialogResult = DialogResult.OK };
            ok.Click += buttonOK_Click;
            Button cancel = new Button { Text = "Cancel", Left = 193, Top = 66, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Name", Left = 12, Top = 10, AutoSize = true }, textBoxName, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (loadCombination == null)
            {
                StringerModel.LoadCombinations.Add(new LoadCombination { Name = textBoxName.Text });
            }
            else
            {
                loadCombination.Name = textBoxName.Text;
            }
        }
    }
}
