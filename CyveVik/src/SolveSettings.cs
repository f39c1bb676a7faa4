using System;
using System.Drawing;
using System.Windows.Forms;
using LinearProgramming;

namespace CyveVik
{
    /// <summary>
    /// Edits the calculation settings of the model: the optimization parts and weights, and the
    /// largest deviation of the modified solution from the initial one. A value that does not parse,
    /// or is out of range, leaves that setting as it was.
    /// </summary>
    public class SolveSettings : DialogForm
    {
        private readonly TextBox textBoxParts = new TextBox { Width = 80 };
        private readonly TextBox textBoxCompression = new TextBox { Width = 80 };
        private readonly TextBox textBoxTension = new TextBox { Width = 80 };
        private readonly TextBox textBoxShear = new TextBox { Width = 80 };
        private readonly TextBox textBoxDeviation = new TextBox { Width = 80 };

        public SolveSettings() : base("Calculation Settings", 2)
        {
            textBoxParts.Text = StringerModel.OptimixationParts.ToString();
            textBoxCompression.Text = StringerModel.OptimizeCompression.ToString();
            textBoxTension.Text = StringerModel.OptimizeTension.ToString();
            textBoxShear.Text = StringerModel.OptimizeShear.ToString();
            textBoxDeviation.Text = StringerModel.MaximumDeviationFromInitialSolution.ToString();

            AddRow("Optimization parts per stringer", textBoxParts);
            AddRow("Weight of compression", textBoxCompression);
            AddRow("Weight of tension", textBoxTension);
            AddRow("Weight of shear", textBoxShear);
            AddRow("Maximum deviation from initial solution", textBoxDeviation);

            AddOKCancel(buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int parts = StringerModel.OptimixationParts;
            double compression = StringerModel.OptimizeCompression;
            double tension = StringerModel.OptimizeTension;
            double shear = StringerModel.OptimizeShear;
            // The solver divides by (parts - 1), so at least two parts are needed.
            if (int.TryParse(textBoxParts.Text, out int newParts) && newParts >= 2) parts = newParts;
            if (double.TryParse(textBoxCompression.Text, out double newCompression) && newCompression >= 0) compression = newCompression;
            if (double.TryParse(textBoxTension.Text, out double newTension) && newTension >= 0) tension = newTension;
            if (double.TryParse(textBoxShear.Text, out double newShear) && newShear >= 0) shear = newShear;
            StringerModel.UpdateOptimizationParameters(parts, compression, tension, shear);

            if (double.TryParse(textBoxDeviation.Text, out double deviation))
            {
                StringerModel.MaximumDeviationFromInitialSolution = deviation;
            }
        }
    }
}
