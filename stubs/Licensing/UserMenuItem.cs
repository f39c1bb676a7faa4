// Stand-in for the licence client's user menu, PolyLicense.WinFormsLibrary.WinFormControls.UserMenuItem,
// which cannot be had here: a menu item that shows the user and offers sign-in and sign-out.
using System;
using System.Windows.Forms;

namespace PolyLicense.WinFormsLibrary.WinFormControls
{
    public class UserMenuItem : ToolStripMenuItem
    {
        public event EventHandler SignInClicked;
        public event EventHandler SignOutClicked;

        public UserMenuItem()
        {
            DropDownItems.Add("Sign in", null, (s, e) => SignInClicked?.Invoke(this, EventArgs.Empty));
            DropDownItems.Add("Sign out", null, (s, e) => SignOutClicked?.Invoke(this, EventArgs.Empty));
            SetUser(null);
        }

        /// <summary>Shows the signed-in user's name, or that no one is signed in (null).</summary>
        public void SetUser(string userName)
        {
            Text = userName ?? "Not signed in";
        }
    }
}
