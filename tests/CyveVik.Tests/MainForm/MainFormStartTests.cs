/*
 * Runs the program's entry point through reflection on its own STA thread and waits in an
 * Application.Idle handler until the main form and a LicenseWarningWindow are both open. The
 * handler then copies chart1's node points and counts its stringer series, and closes the main
 * form so that Main can return. The results and any exception travel back through captured locals,
 * which the test reads only after Join.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using PolyLicense.WinFormsLibrary.WinFormControls;
using Xunit;

namespace CyveVik.Tests.MainForm
{
    public class MainFormStartTests
    {
        /// <summary>
        /// Runs Program.Main on a UI thread as the program starts (the licence server refuses) and,
        /// once the main form and the licence warning over it are shown, reads chart1 and closes.
        /// </summary>
        [Fact]
        public void ProgramMainShowsTheDefaultModelOnChart1UnderTheLicenceWarning()
        {
            MethodInfo main = typeof(global::CyveVik.CyveVik).Assembly.GetType("CyveVik.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            DataPoint[] nodes = null;
            int stringerSeries = 0;
            Exception error = null;
            var thread = new Thread(() =>
            {
                EventHandler idle = null;
                idle = (sender, e) =>
                {
                    var form = Application.OpenForms.OfType<global::CyveVik.CyveVik>().FirstOrDefault();
                    // Idle fires again and again while the program starts. The handler does
                    // nothing until both windows are open.
                    if (form == null || !Application.OpenForms.OfType<LicenseWarningWindow>().Any())
                    {
                        return;
                    }
                    // Unsubscribing first makes the reading and the closing happen only once.
                    Application.Idle -= idle;
                    var chart1 = (Chart)form.Controls.Find("chart1", true).Single();
                    nodes = chart1.Series["Nodes"].Points.ToArray();
                    stringerSeries = chart1.Series.Count(series => series.Name.StartsWith("Stringer-"));
                    // Closing the main form ends its message loop, so Main returns and the thread
                    // finishes.
                    form.Close();
                };
                Application.Idle += idle;
                try
                {
                    main.Invoke(null, new object[] { new string[0] });
                }
                catch (Exception ex)
                {
                    // An exception on this thread would not fail the test by itself, so it is kept
                    // and checked after Join.
                    error = ex;
                }
            });
            // As a background thread, a start that hangs past the two-minute Join does not keep
            // the test process alive.
            thread.IsBackground = true;
            // WinForms controls and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the main form did not start and close");
            Assert.Null(error);
            // 20 node points on 5 distinct x values and 4 distinct y values make a full 5 by 4
            // grid.
            Assert.Equal(20, nodes.Length);
            Assert.Equal(5, nodes.Select(point => point.XValue).Distinct().Count());
            Assert.Equal(4, nodes.Select(point => point.YValues[0]).Distinct().Count());
            // Each grid line is drawn as one series: 4 rows and 5 columns.
            Assert.Equal(9, stringerSeries);
        }
    }
}
