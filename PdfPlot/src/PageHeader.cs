/*
 * The form keeps a working copy of the header. On load it fills nine text boxes and logoImage from
 * the static Settings. The logo buttons change only that copy and the preview. OK alone pushes
 * everything back, by building a Settings.SavedSettings and passing it to Settings.Load. Closing
 * by Cancel or by the window's close box writes nothing, so Settings keeps its values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PdfPlot
{
    /// <summary>
    /// Edits the page header of the PDF report (Settings): nine texts and a logo. OK stores them,
    /// and with "Use as default" also for new files; Cancel leaves the header as it was.
    /// </summary>
    public partial class PageHeader : Form
    {
        /// <summary>
        /// Null means no logo. The preview box is always given this same object, so the preview
        /// shows exactly what OK would store.
        /// </summary>
        private Image logoImage;

        public PageHeader()
        {
            InitializeComponent();
        }

        private void PageHeader_Load(object sender, EventArgs e)
        {
            textBoxTopLeft.Text = Settings.HeaderTopLeft;
            textBoxTopCenter.Text = Settings.HeaderTopCenter;
            textBoxTopRight.Text = Settings.HeaderTopRight;
            textBoxMiddleLeft.Text = Settings.HeaderMiddleLeft;
            textBoxMiddleCenter.Text = Settings.HeaderMiddleCenter;
            textBoxMiddleRight.Text = Settings.HeaderMiddleRight;
            textBoxBottomLeft.Text = Settings.HeaderBottomLeft;
            textBoxBottomCenter.Text = Settings.HeaderBottomCeter;
            textBoxBottomRight.Text = Settings.HeaderBottomRight;
            logoImage = Settings.LogoImage;
            pictureBoxLogo.Image = logoImage;
        }

        private void buttonLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Images (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            // Any other result, such as a cancelled dialog, keeps the current logo.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A copy, so the file is not kept locked.
                using (Image image = Image.FromFile(dlg.FileName))
                {
                    logoImage = new Bitmap(image);
                }
                pictureBoxLogo.Image = logoImage;
            }
        }

        private void buttonRemoveLogo_Click(object sender, EventArgs e)
        {
            // If no logo is picked again before OK, Settings.LogoImage becomes null and the header
            // is stored without a logo.
            logoImage = null;
            pictureBoxLogo.Image = null;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Settings.SavedSettings set = new Settings.SavedSettings();
            set.HeaderTopLeft = textBoxTopLeft.Text;
            set.HeaderTopCenter = textBoxTopCenter.Text;
            set.HeaderTopRight = textBoxTopRight.Text;
            set.HeaderMiddleLeft = textBoxMiddleLeft.Text;
            set.HeaderMiddleCenter = textBoxMiddleCenter.Text;
            set.HeaderMiddleRight = textBoxMiddleRight.Text;
            set.HeaderBottomLeft = textBoxBottomLeft.Text;
            set.HeaderBottomCeter = textBoxBottomCenter.Text;
            set.HeaderBottomRight = textBoxBottomRight.Text;
            set.LogoImage = logoImage;
            // Settings.Load assigns the header properties before it writes ExportSettings.pss. So
            // if that write throws, the new header is already in use and the form stays open.
            Settings.Load(set, checkBoxDefault.Checked);
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
