/*
 * Entry point that turns on Windows Forms visual styles and selects GDI text rendering as the
 * default for controls.
 */
using System;
using System.Windows.Forms;

namespace PdfPlot
{
    static class Program
    {
        /// <summary>
        /// Huvudingångspunkten för programmet.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
