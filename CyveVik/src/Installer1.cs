/*
 * Registers CyveVikAPI.dll with COM when installation commits, and runs a licence-related cleanup
 * step on uninstall. Commit launches the 64-bit .NET 4 regasm tool from the Windows directory
 * against the DLL in the installed assembly's folder. Exceptions in both steps are caught and
 * discarded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;

namespace CyveVik
{
    /// <summary>
    /// Installer1 class
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Installer1"/> class.
        /// </summary>
        public Installer1()
        {
            InitializeComponent();
        }

        #region Public Methods

        /// <inheritdoc/>
        public override void Commit(System.Collections.IDictionary savedState)
        {
            try
            {

                Process p1 = new Process();
                // From major version 6 the "runas" verb, used with UseShellExecute, asks Windows
                // to start regasm elevated.
                if (Environment.OSVersion.Version.Major >= 6) // Windows Vista or higher
                {
                    p1.StartInfo.Verb = "runas";
                }
                string path = Environment.GetEnvironmentVariable("windir");
                // The directory of the AssemblyPath install parameter is where CyveVikAPI.dll is
                // expected.
                string path1 = Path.GetDirectoryName(Context.Parameters["AssemblyPath"]);
                p1.StartInfo.FileName = path + @"\Microsoft.NET\Framework64\v4.0.30319\regasm.exe";
                // Quoting keeps paths with spaces intact; /tlb exports a type library and
                // /codebase records the DLL's path.
                p1.StartInfo.Arguments = "\"" + path1 + @"\CyveVikAPI.dll"" /tlb /codebase";
                p1.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p1.StartInfo.UseShellExecute = true;
                // Start does not wait, so Commit may return before registration finishes.
                p1.Start();
            }

            catch
            {

            }
        }

        /// <inheritdoc/>
        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            try
            {
                Library.Variables.LicenseCheck.UninstallProgram();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
