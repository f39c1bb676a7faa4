/*
 * Runs the stringer model solver on a BackgroundWorker and turns its progress and completion
 * events into a status text and a percentage that callers can read. The constructor wires the
 * three handlers once. After that, runWorker starts a run, the solver reports progress through the
 * worker, and the completion handler writes the final status.
 */
using LinearProgramming.Results;
using System.ComponentModel;

namespace LP
{
    public class SolverBackGroundWorker
    {
        public string Text { get; set; } = "";
        public int progressValue { get; set; } = 0;
        public BackgroundWorker backgroundWorker { get; set; } = new BackgroundWorker();

        public SolverBackGroundWorker()
        {
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        public void runWorker()
        {
            // A call made while a run is in progress is ignored rather than queued, because
            // RunWorkerAsync throws on a busy worker.
            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker object that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;

            // Runs on a thread-pool thread and receives the worker so the solver can report
            // progress through it. An exception thrown here reaches the completed handler as
            // e.Error.
            LinearProgramming.StringerModel.solve(worker, null);

        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // Handle the case where the user cancelled the operation.
                Text = "Canceled!";
            }
            else if (e.Error != null)
            {
                Text = "Error: " + e.Error.Message;
            }
            else
            {
                // Finally, handle the case where the operation 
                // succeeded.

                Text = "Done!";
            }
        }
        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A report of 40 sets the text to "40%" and progressValue to 40.
            Text = e.ProgressPercentage.ToString() + "%";
            progressValue = e.ProgressPercentage;

        }
    }
}
