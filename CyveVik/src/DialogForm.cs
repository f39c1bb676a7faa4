using System;
using System.Windows.Forms;

namespace CyveVik
{
    /// <summary>
    /// The shell of the program's small dialogs: a fixed border, centred on its owner, no maximize or
    /// minimize box. Given a number of columns, the dialog sizes itself to a table of rows (a label and
    /// its controls) ended by OK and Cancel.
    /// </summary>
    public class DialogForm : Form
    {
        private readonly TableLayoutPanel table;

        public DialogForm(string text)
        {
            Text = text;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        public DialogForm(string text, int columnCount) : this(text)
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            table = new TableLayoutPanel { ColumnCount = columnCount, AutoSize = true, Padding = new Padding(8) };
            Controls.Add(table);
        }

        /// <summary>Adds a row: the label, then the controls in the next columns.</summary>
        public void AddRow(string label, params Control[] controls)
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            foreach (Control control in controls)
            {
                table.Controls.Add(control);
            }
        }

        /// <summary>
        /// Ends the table with OK and Cancel in its last two columns. OK runs okClick (if any) and
        /// closes the dialog with okResult; DialogResult.None leaves closing to okClick.
        /// </summary>
        public void AddOKCancel(EventHandler okClick, DialogResult okResult = DialogResult.OK)
        {
            Button ok = new Button { Text = "OK", DialogResult = okResult };
            if (okClick != null)
            {
                ok.Click += okClick;
            }
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            for (int i = 2; i < table.ColumnCount; i++)
            {
                table.Controls.Add(new Label { Text = "", AutoSize = true });
            }
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
