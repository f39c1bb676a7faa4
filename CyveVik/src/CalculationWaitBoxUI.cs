using System;
using System.Drawing;
using System.Windows.Forms;
using LP;

namespace CyveVik
{
    /// <summary>
    /// Runs the solver (LP.SolverBackGroundWorker) while showing its progress, and closes itself when
    /// the run ends. Cancel asks the solver to stop; the outcome is read from the model afterwards.
    /// </summary>
    public class CalculationWaitBoxUI : Form
    {
        private readonly SolverBackGroundWorker solver = new SolverBackGroundWorker();
        private readonly ProgressBar progressBar = new ProgressBar { Left = 12, Top = 36, Width = 296, Height = 20 };
        private readonly Label label = new Label { Left = 12, Top = 12, Width = 296, Text = "Calculating..." };

        public CalculationWaitBoxUI()
        {
            Text = "Calculation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ClientSize = new Size(320, 100);

            Button cancel = new Button { Text = "Cancel", Left = 233, Top = 66, Width = 75 };
            cancel.Click += (sender, e) => solver.backgroundWorker.CancelAsync();
            Controls.AddRange(new Control[] { label, progressBar, cancel });

            // The solver's own handlers were attached first, so its Text and progressValue are
            // already updated when these run.
            solver.backgroundWorker.ProgressChanged += (sender, e) =>
            {
                progressBar.Value = Math.Max(0, Math.Min(100, solver.progressValue));
                label.Text = "Calculating... " + solver.Text;
            };
            solver.backgroundWorker.RunWorkerCompleted += (sender, e) => Close();
            Shown += (sender, e) => solver.runWorker();
        }
    }
}
