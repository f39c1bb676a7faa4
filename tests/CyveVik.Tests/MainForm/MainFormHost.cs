using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyveVik.Library;
using CyveVik.Services;

namespace CyveVik.Tests.MainForm
{
    /// <summary>
    /// Builds the main form as Program.Main does (crash reporting, sign-in refused, data folders) and
    /// drives it on the test's thread: its handlers are called by name, as the controls call them.
    /// Tests that use it share the process-wide model: put them in [Collection("StringerModel")].
    /// </summary>
    internal sealed class MainFormHost : IDisposable
    {
        private readonly System.Threading.SynchronizationContext testContext = System.Threading.SynchronizationContext.Current;

        public global::CyveVik.CyveVik Form { get; }

        public MainFormHost(params string[] args)
        {
            ExceptionService.Instantiate();
            LicenseService licenseService = LicenseService.GetInstance();
            Directory.CreateDirectory(Variables.AppDataFolder);
            Directory.CreateDirectory(Variables.SerialNumberFileFolder);
            licenseService.SignIn().GetAwaiter().GetResult();
            Form = new global::CyveVik.CyveVik(args);
            // xunit runs each test on a pool thread of its choosing, but Mono's WinForms hands posted callbacks
            // (a BackgroundWorker's progress and completion) to the first thread that used its synchronization
            // context, where no message loop may run: they are handed to the form's thread instead.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new FormThreadContext(Form));
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>Calls a member of the form (a handler such as "buttonCalculate_Click") by name.</summary>
        public object Call(string method, params object[] args)
        {
            try
            {
                return Form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(Form, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Calls a handler with the form as sender and empty event arguments.</summary>
        public object Click(string handler) => Call(handler, Form, EventArgs.Empty);

        /// <summary>A control of the form by its name.</summary>
        public T Control<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        /// <summary>A field of the form (a menu item, a component or a value) by its name.</summary>
        public T Field<T>(string name) =>
            (T)Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);

        /// <summary>
        /// Answers the modal windows (message boxes, dialogs) that open while it is in force, as a user
        /// would: each shown modal form is handed to answer once.
        /// </summary>
        public static IDisposable Answer(Action<Form> answer)
        {
            var answered = new System.Collections.Generic.HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (answered.Add(form))
                    {
                        answer(form);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the next dialog by filling its text boxes in order and pressing OK.</summary>
        public static IDisposable Fill(params string[] texts) => Answer(form =>
        {
            TextBox[] boxes = AllControls(form).OfType<TextBox>().ToArray();
            for (int i = 0; i < texts.Length; i++)
                boxes[i].Text = texts[i];
            Press(form, "OK");
        });

        /// <summary>Presses the button with that text on a modal window.</summary>
        public static void Press(Form form, string text) =>
            AllControls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();

        public static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
            {
                form.Dispose();
            }
            Form.Dispose();
            Application.DoEvents();
            System.Threading.SynchronizationContext.SetSynchronizationContext(testContext);
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        /// <summary>Runs posted callbacks in the message loop of a form's thread.</summary>
        private sealed class FormThreadContext : System.Threading.SynchronizationContext
        {
            private readonly Form form;

            public FormThreadContext(Form form) => this.form = form;

            public override void Post(System.Threading.SendOrPostCallback callback, object state) => form.BeginInvoke(callback, new object[] { state });

            public override void Send(System.Threading.SendOrPostCallback callback, object state) => form.Invoke(callback, new object[] { state });
        }
    }
}
