/*
 * Lets the user edit PDF export options held in the static SettingsCyveVik class, then save them
 * or build a PDF from the charts and panel passed in by the caller. On load the controls are
 * filled from SettingsCyveVik. Each option handler writes its flag straight into SettingsCyveVik,
 * switches the report type to Custom and calls LoadCheckBoxVariables, which rewrites every control
 * from the settings with the handlers unhooked. Save and Build Pdf both run SaveSettings, which
 * copies the controls back before closing. Build also checks the license before handing the
 * charts, panel and file name to PdfCreate.PrintPDF.
 */
using PdfPlot;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CyveVik
{
    public partial class PdfSettings : Form
    {
        private readonly global::CyveVik.Services.CyveVikTrackingService _trackingService = global::CyveVik.Services.CyveVikTrackingService.GetInstance();
        private System.Windows.Forms.DataVisualization.Charting.Chart chartAxisX;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartAxisY;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel Panel1;
        private string filename;
        /// <summary>
        /// False only between RemoveCheckedEvents and AddCheckedEvents. Only the three
        /// section-level handlers (element numbers, results, reinforcement) test it; the others
        /// rely on being unhooked.
        /// </summary>
        bool ActiveEvents = true;
        private readonly Services.LicenseService _licenseService = Services.LicenseService.GetInstance();
        /// <summary>
        /// The charts and panel are kept as references and handed to PrintPDF on Build.
        /// InitializeComponent must run first so the designer controls exist before Load fires.
        /// </summary>
        public PdfSettings(System.Windows.Forms.DataVisualization.Charting.Chart chartAxisX, System.Windows.Forms.DataVisualization.Charting.Chart chartAxisY, System.Windows.Forms.DataVisualization.Charting.Chart chart1, System.Windows.Forms.Panel Panel1, string filename)
        {
            InitializeComponent();
            this.chartAxisX = chartAxisX;
            this.chartAxisY = chartAxisY;
            this.chart1 = chart1;
            this.Panel1 = Panel1;
            this.filename = filename;
            // Sizes the caller's panel to the stored print image size in pixels, so it matches the
            // numbers shown in the width and height boxes.
            Panel1.Height = PdfPlot.SettingsCyveVik.PrintImageHeight;
            Panel1.Width = PdfPlot.SettingsCyveVik.PrintImageWidth;
        }

        private void PdfSettings_Load(object sender, EventArgs e)
        {
            // Title and description come from SettingsCyveVik, so text saved by an earlier Save or
            // Build reappears here.
            textBoxTitle.Text = PdfPlot.SettingsCyveVik.Title;
            richTextBoxDescription.Text = PdfPlot.SettingsCyveVik.Description;
            // Must run before LoadCheckBoxVariables, because showReinforcementCheckState reads the
            // Enabled state of the table check boxes and treats a disabled table as already
            // satisfied.
            ChangeReinforcementEnabled();
            LoadCheckBoxVariables();
            ChangeStringerForceOptionsEnabled();
            // The combo box holds exactly two items, A4 at index 0 and A3 at index 1. Setting
            // SelectedIndex to a value outside -1..1 makes the ComboBox throw
            // ArgumentOutOfRangeException.
            comboBoxPageSize.SelectedIndex = PdfPlot.SettingsCyveVik.PageSize;
            // Portrait is checked by the designer, so false leaves it as is. True checks
            // Landscape, which unchecks Portrait and fires radioButtonPortrait_CheckedChanged to
            // swap the icon.
            radioButtonLandscape.Checked = PdfPlot.SettingsCyveVik.PageLandscape;

            // "N0" inserts the culture's group separators, so 1200 shows as "1,200" in en-US.
            // ValidateCanvasInput strips commas and periods again before parsing.
            textBoxCanvasWidth.Text = PdfPlot.SettingsCyveVik.PrintImageWidth.ToString("N0");
            textBoxCanvasHeight.Text = PdfPlot.SettingsCyveVik.PrintImageHeight.ToString("N0");
        }

        private void buttonPageHeader_Click(object sender, EventArgs e)
        {
            // Shown without ShowDialog, so this form keeps running while the header window is
            // open.
            PdfPlot.PageHeader ph = new PageHeader();
            ph.Show();
        }

        private async void buttonBuild_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Runs before the license check, so the settings are stored even when a Starter
            // license blocks the build.
            SaveSettings();
            // A Starter license shows the upgrade dialog instead of building. The cursor reset,
            // tracking call and Close below run on both branches.
            if (await _licenseService.GetLicense() == Enums.License.Starter)
            {
                var UpgradeToFull = new global::CyveVik.UpgradeToFullVersion(true);
                UpgradeToFull.ShowDialog();
            }
            else
            {
                // Re-applied because ValidateCanvasInput inside SaveSettings may have just changed
                // PrintImageWidth or PrintImageHeight.
                Panel1.Height = PdfPlot.SettingsCyveVik.PrintImageHeight;
                Panel1.Width = PdfPlot.SettingsCyveVik.PrintImageWidth;
                PdfCreate newPDF = new PdfCreate();
                // Title and description are read from the text boxes. After SaveSettings these
                // hold the same values as SettingsCyveVik.
                await newPDF.PrintPDF(textBoxTitle.Text, richTextBoxDescription.Text, global::CyveVik.Library.Variables.ProgramName, "ProgramLogo", chartAxisX, chartAxisY, chart1, Panel1, filename);
            }
            this.Cursor = Cursors.Arrow;
            // If the tracking service is null, the ?? falls back to an already completed task, so
            // the await always has something to wait on.
            await (_trackingService?.TrackPDFCreated() ?? Task.CompletedTask);
            this.Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveSettings();
            this.Close();
        }

        private void SaveSettings()
        {
            // Order matters only for the canvas size. ValidateCanvasInput both stores the parsed
            // size and rewrites the boxes in "N0" form.
            PdfPlot.SettingsCyveVik.Title = this.textBoxTitle.Text;
            PdfPlot.SettingsCyveVik.Description = this.richTextBoxDescription.Text;
            SaveVariables();
            ValidateCanvasInput();
            // Stores 0 for A4 or 1 for A3. It is -1 only if nothing is selected, which Load
            // prevents by assigning an index.
            PdfPlot.SettingsCyveVik.PageSize = this.comboBoxPageSize.SelectedIndex;
            PdfPlot.SettingsCyveVik.PageLandscape = this.radioButtonLandscape.Checked;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads saved export settings from ExportSettings.pss in the app data folder. Any failure,
        /// such as a missing or unreadable file or a type that SavedFileBinder refuses, is
        /// swallowed and leaves the current settings unchanged.
        /// </summary>
        public static void SetDefaultHeader()
        {
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SavedFileBinder();
                // The path is built by concatenation, so AppDataFolder must already end with a
                // directory separator.
                using (FileStream stream = File.Open(global::CyveVik.Library.Variables.AppDataFolder + "ExportSettings.pss", FileMode.Open))
                {
                    // A stream holding another type throws InvalidCastException here. Like any
                    // other exception, the empty catch below absorbs it.
                    Settings.SavedSettings set = (Settings.SavedSettings)formatter.Deserialize(stream);
                    Settings.Load(set, false);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Shared by both orientation radios. Switching fires once for the newly checked button and
        /// once for the one losing its check; the Checked test ignores the second. The dispatch
        /// compares Name strings, so the designer names must stay as they are.
        /// </summary>
        private void radioButtonPortrait_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                if (rb.Name == "radioButtonPortrait")
                {
                    pictureBoxPageOrientation.Image = global::CyveVik.Properties.Resources.IconPortrait;
                }
                else if (rb.Name == "radioButtonLandscape")
                {
                    pictureBoxPageOrientation.Image = global::CyveVik.Properties.Resources.IconLandscape;
                }
            }
        }

        /// <summary>
        /// Writes straight to SettingsCyveVik, as do all the section handlers. Cancel closes
        /// without SaveSettings but does not undo these writes.
        /// </summary>
        private void checkBoxInput_CheckedChanged(object sender, EventArgs e)
        {
            PdfPlot.SettingsCyveVik.ShowInput = checkBoxInput.Checked;
            ChangeToCustomReport();
            LoadCheckBoxVariables();
        }

        /// <summary>
        /// Wired only to Short and Long. Custom has no handler, so choosing it directly changes
        /// nothing until SaveVariables runs on Save or Build.
        /// </summary>
        private void radioButtonReportType_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                SetupReport();
            }
        }

        private void checkBoxElementNumbers_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the work while LoadCheckBoxVariables is assigning control values.
            if (ActiveEvents)
            {
                // Sets all three child number flags to the parent's state. LoadCheckBoxVariables
                // then copies them into the child boxes.
                ChangeElementNumbersChecked(checkBoxElementNumbers.Checked);
                ChangeToCustomReport();
                LoadCheckBoxVariables();
            }
        }

        /// <summary>
        /// Shared by the three number boxes and dispatches on the sender reference. Any change,
        /// even one matching the preset, marks the report as Custom.
        /// </summary>
        private void checkBoxesElementNumbersMenu_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == checkBoxNodeNumbers)
            {
                PdfPlot.SettingsCyveVik.ShowNodeNumbers = cb.Checked;
            }
            else if (cb == checkBoxStringerNumbers)
            {
                PdfPlot.SettingsCyveVik.ShowStringerNumbers = cb.Checked;
            }
            else if (cb == checkBoxShearFieldNumbers)
            {
                PdfPlot.SettingsCyveVik.ShowShearFieldNumbers = cb.Checked;
            }
            ChangeToCustomReport();
            LoadCheckBoxVariables();
        }

        private void checkBoxResults_CheckedChanged(object sender, EventArgs e)
        {
            if (ActiveEvents)
            {
                // Forces both child result flags to the parent's state. For example, unchecking
                // Results turns off reactions and stringer forces.
                ChangeResultsChecked(checkBoxResults.Checked);
                ChangeToCustomReport();
                LoadCheckBoxVariables();
                // Re-run after the reload because showResults may have changed, which decides
                // whether the load-combination radios are enabled.
                ChangeResultLoadCombinationsEnabled();
                ChangeStringerForceOptionsEnabled();
            }

        }

        /// <summary>
        /// Handles the reactions box and the stringer-forces box. Both enable helpers are re-run
        /// because ShowStringerForces gates the separate-view box.
        /// </summary>
        private void checkBoxesResultsMenu_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == checkBoxReactionsAndShear)
            {
                PdfPlot.SettingsCyveVik.ShowReactionsAndShear = cb.Checked;
            }
            else if (cb == checkBoxStringerForces)
            {
                PdfPlot.SettingsCyveVik.ShowStringerForces = cb.Checked;
            }
            ChangeToCustomReport();
            LoadCheckBoxVariables();
            // Keeps the separate-view box in step with ShowStringerForces. It stays disabled while
            // stringer forces are off.
            ChangeStringerForceOptionsEnabled();
            ChangeResultLoadCombinationsEnabled();
        }

        private void checkBoxReinforcement_CheckedChanged(object sender, EventArgs e)
        {
            if (ActiveEvents)
            {
                // Sets all three reinforcement flags to the parent's Checked value. An
                // Indeterminate parent reads as Checked, so every flag becomes true.
                ChangeReinforcement(checkBoxReinforcement.Checked);
                ChangeToCustomReport();
                LoadCheckBoxVariables();
            }
        }

        private void checkBoxesReinforcementMenu_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == checkBoxReinforcementGraphicalView)
            {
                SettingsCyveVik.ShowReinforcementGraphicalView = cb.Checked;
            }
            else if (cb == checkBoxStringerReinforcementTable)
            {
                SettingsCyveVik.ShowReinforcementStringerTable = cb.Checked;
            }
            else if (cb == checkBoxShearReinforcementTable)
            {
                SettingsCyveVik.ShowReinforcementShearTable = cb.Checked;
            }
            ChangeToCustomReport();
            LoadCheckBoxVariables();

        }

        /// <summary>
        /// Wired only to the separate-view box, so the reference test always matches here.
        /// </summary>
        private void checkBoxStringerForceSeparateView_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == checkBoxStringerForceSeparateView)
            {
                PdfPlot.SettingsCyveVik.ShowStringerForcesSeparete = cb.Checked;
            }
            ChangeToCustomReport();
            LoadCheckBoxVariables();
        }

        /// <summary>
        /// The three radios share one container, which makes them mutually exclusive. The button
        /// losing its check fires too and is filtered out by rb.Checked. "Both" sets both flags
        /// true.
        /// </summary>
        private void radioButtonResultsLoadcombinationOptions_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                if (rb == radioButtonResultLoadCombinations)
                {
                    PdfPlot.SettingsCyveVik.ShowLoadcombinations = true;
                    PdfPlot.SettingsCyveVik.ShowEnvelopes = false;
                }
                else if (rb == radioButtonResultsEnvelopes)
                {
                    PdfPlot.SettingsCyveVik.ShowLoadcombinations = false;
                    PdfPlot.SettingsCyveVik.ShowEnvelopes = true;
                }
                else if (rb == radioButtonResultsBoth)
                {
                    PdfPlot.SettingsCyveVik.ShowEnvelopes = true;
                    PdfPlot.SettingsCyveVik.ShowLoadcombinations = true;
                }
                ChangeToCustomReport();
                LoadCheckBoxVariables();
            }
        }

        /// <summary>
        /// Custom has no branch here, so it leaves the settings unchanged.
        /// </summary>
        private void SetupReport()
        {
            if (radioButtonReportShort.Checked)
            {
                SetupShortReport();
            }
            else if (radioButtonReportLong.Checked)
            {
                SetupLongReport();
            }
        }

        private void SetupShortReport()
        {
            // The form sets only the report type; it assigns no individual flags. Whatever flag
            // values SettingsCyveVik then reports are pulled into the controls by
            // LoadCheckBoxVariables.
            SettingsCyveVik.ShowReportType2 = ReportType.Short;
            LoadCheckBoxVariables();
            ChangeStringerForceOptionsEnabled();
            ChangeResultLoadCombinationsEnabled();
        }

        private void SetupLongReport()
        {
            SettingsCyveVik.ShowReportType2 = ReportType.Long;
            LoadCheckBoxVariables();
            ChangeStringerForceOptionsEnabled();
            ChangeResultLoadCombinationsEnabled();
        }

        /// <summary>
        /// Leaves checkBoxInput and the report-type radios hooked. Removing an unattached handler
        /// does nothing, and each AddCheckedEvents adds one subscription, so calls must be paired
        /// one to one.
        /// </summary>
        private void RemoveCheckedEvents()
        {
            ActiveEvents = false;
            checkBoxElementNumbers.CheckedChanged -= checkBoxElementNumbers_CheckedChanged;
            checkBoxNodeNumbers.CheckedChanged -= checkBoxesElementNumbersMenu_CheckedChanged;
            checkBoxStringerNumbers.CheckedChanged -= checkBoxesElementNumbersMenu_CheckedChanged;
            checkBoxShearFieldNumbers.CheckedChanged -= checkBoxesElementNumbersMenu_CheckedChanged;

            checkBoxResults.CheckedChanged -= checkBoxResults_CheckedChanged;
            radioButtonResultLoadCombinations.CheckedChanged -= radioButtonResultsLoadcombinationOptions_CheckedChanged;
            radioButtonResultsEnvelopes.CheckedChanged -= radioButtonResultsLoadcombinationOptions_CheckedChanged;
            radioButtonResultsBoth.CheckedChanged -= radioButtonResultsLoadcombinationOptions_CheckedChanged;
            checkBoxReactionsAndShear.CheckedChanged -= checkBoxesResultsMenu_CheckedChanged;
            checkBoxStringerForces.CheckedChanged -= checkBoxesResultsMenu_CheckedChanged;
            checkBoxStringerForceSeparateView.CheckedChanged -= checkBoxStringerForceSeparateView_CheckedChanged;

            checkBoxReinforcement.CheckedChanged -= checkBoxReinforcement_CheckedChanged;
            checkBoxReinforcementGraphicalView.CheckedChanged -= checkBoxesReinforcementMenu_CheckedChanged;
            checkBoxStringerReinforcementTable.CheckedChanged -= checkBoxesReinforcementMenu_CheckedChanged;
            checkBoxShearReinforcementTable.CheckedChanged -= checkBoxesReinforcementMenu_CheckedChanged;
        }

        /// <summary>
        /// Exact mirror of RemoveCheckedEvents. ActiveEvents is restored only after every handler
        /// is back on.
        /// </summary>
        private void AddCheckedEvents()
        {
            checkBoxElementNumbers.CheckedChanged += checkBoxElementNumbers_CheckedChanged;
            checkBoxNodeNumbers.CheckedChanged += checkBoxesElementNumbersMenu_CheckedChanged;
            checkBoxStringerNumbers.CheckedChanged += checkBoxesElementNumbersMenu_CheckedChanged;
            checkBoxShearFieldNumbers.CheckedChanged += checkBoxesElementNumbersMenu_CheckedChanged;

            checkBoxResults.CheckedChanged += checkBoxResults_CheckedChanged;
            radioButtonResultLoadCombinations.CheckedChanged += radioButtonResultsLoadcombinationOptions_CheckedChanged;
            radioButtonResultsEnvelopes.CheckedChanged += radioButtonResultsLoadcombinationOptions_CheckedChanged;
            radioButtonResultsBoth.CheckedChanged += radioButtonResultsLoadcombinationOptions_CheckedChanged;
            checkBoxReactionsAndShear.CheckedChanged += checkBoxesResultsMenu_CheckedChanged;
            checkBoxStringerForces.CheckedChanged += checkBoxesResultsMenu_CheckedChanged;
            checkBoxStringerForceSeparateView.CheckedChanged += checkBoxStringerForceSeparateView_CheckedChanged;

            checkBoxReinforcement.CheckedChanged += checkBoxReinforcement_CheckedChanged;
            checkBoxReinforcementGraphicalView.CheckedChanged += checkBoxesReinforcementMenu_CheckedChanged;
            checkBoxStringerReinforcementTable.CheckedChanged += checkBoxesReinforcementMenu_CheckedChanged;
            checkBoxShearReinforcementTable.CheckedChanged += checkBoxesReinforcementMenu_CheckedChanged;
            ActiveEvents = true;
        }

        private void ChangeElementNumbersChecked(bool Checked)
        {
            PdfPlot.SettingsCyveVik.ShowNodeNumbers = Checked;
            PdfPlot.SettingsCyveVik.ShowStringerNumbers = Checked;
            PdfPlot.SettingsCyveVik.ShowShearFieldNumbers = Checked;
        }

        private void ChangeResultsChecked(bool Checked)
        {
            PdfPlot.SettingsCyveVik.ShowReactionsAndShear = Checked;
            PdfPlot.SettingsCyveVik.ShowStringerForces = Checked;
        }

        /// <summary>
        /// Derives the parent's tri-state from its two children. Both checked gives Checked, one
        /// gives Indeterminate, none gives Unchecked; for example, reactions on and stringer forces
        /// off gives Indeterminate. Only the parent's handler is unhooked, so setting CheckState
        /// does not write the flags back.
        /// </summary>
        private void ChangeResultsCheckedState()
        {
            checkBoxResults.CheckedChanged -= checkBoxResults_CheckedChanged;
            if (checkBoxReactionsAndShear.Checked && checkBoxStringerForces.Checked)
            {
                checkBoxResults.CheckState = CheckState.Checked;
            }
            else if (checkBoxReactionsAndShear.Checked || checkBoxStringerForces.Checked)
            {
                checkBoxResults.CheckState = CheckState.Indeterminate;
            }
            else
            {
                checkBoxResults.CheckState = CheckState.Unchecked;
            }
            checkBoxResults.CheckedChanged += checkBoxResults_CheckedChanged;
        }

        private void ChangeResultLoadCombinationsEnabled()
        {
            // With a single load combination the combinations/envelopes choice is hidden and
            // disabled. A count of zero falls to the else branch and leaves the choice visible.
            if (LinearProgramming.StringerModel.LoadCombinations.Count == 1)
            {
                SetResultLoadCombinationsEnabled(false);
                SetResultLoadCombinationsVisible(false);
            }
            else
            {
                // Enabled follows showResults, so the choice greys out while the whole Results
                // section is off.
                SetResultLoadCombinationsEnabled(SettingsCyveVik.showResults);
                SetResultLoadCombinationsVisible(true);
            }
        }

        private void ChangeStringerForceOptionsEnabled()
        {
            checkBoxStringerForceSeparateView.Enabled = SettingsCyveVik.ShowStringerForces;
        }

        private void ChangeReinforcementEnabled()
        {
            // Enables everything first, then disables by data. Both group lists empty disables the
            // whole section. One empty list disables only its table box, and the graphical view
            // stays available.
            SetReinforcementEnabled(true);
            if (LinearProgramming.StringerModel.ShearReinforcementGroups.Count == 0 && LinearProgramming.StringerModel.StringerReinforcementGroups.Count == 0)
            {
                SetReinforcementEnabled(false);
            }
            else if (LinearProgramming.StringerModel.ShearReinforcementGroups.Count == 0)
            {
                checkBoxShearReinforcementTable.Enabled = false;
            }
            else if (LinearProgramming.StringerModel.StringerReinforcementGroups.Count == 0)
            {
                checkBoxStringerReinforcementTable.Enabled = false;
            }
        }

        private void ChangeReinforcement(bool Checked)
        {
            SettingsCyveVik.ShowReinforcementGraphicalView = Checked;
            SettingsCyveVik.ShowReinforcementStringerTable = Checked;
            SettingsCyveVik.ShowReinforcementShearTable = Checked;
        }

        /// <summary>
        /// A disabled table counts as satisfied. For example, graphical view checked, stringer
        /// table disabled and shear table checked gives Checked; only the shear table checked gives
        /// Indeterminate.
        /// </summary>
        private void ChangeReinforcementCheckedState()
        {
            checkBoxReinforcement.CheckedChanged -= checkBoxReinforcement_CheckedChanged;
            if (checkBoxReinforcementGraphicalView.Checked && (checkBoxStringerReinforcementTable.Checked || checkBoxStringerReinforcementTable.Enabled == false) && (checkBoxShearReinforcementTable.Checked || checkBoxShearReinforcementTable.Enabled == false))
            {
                checkBoxReinforcement.CheckState = CheckState.Checked;
            }
            else if (checkBoxReinforcementGraphicalView.Checked || checkBoxStringerReinforcementTable.Checked || checkBoxShearReinforcementTable.Checked)
            {
                checkBoxReinforcement.CheckState = CheckState.Indeterminate;
            }
            else
            {
                checkBoxReinforcement.CheckState = CheckState.Unchecked;
            }
            checkBoxReinforcement.CheckedChanged += checkBoxReinforcement_CheckedChanged;
        }

        /// <summary>
        /// CheckBox.Checked is true for Indeterminate as well, so this collapses Indeterminate to
        /// Checked and leaves other states as they are.
        /// </summary>
        private void ChangeCheckBoxCheckState(CheckBox checkBox)
        {
            if (checkBox.Checked)
            {
                checkBox.CheckState = CheckState.Checked;
            }
            else
            {
                checkBox.CheckState = CheckState.Unchecked;
            }
        }

        private void ChangeToCustomReport()
        {
            SettingsCyveVik.ShowReportType2 = ReportType.Custom;
        }

        /// <summary>
        /// Rewrites every section control from SettingsCyveVik. Handlers are unhooked first so
        /// these assignments do not call ChangeToCustomReport and re-enter this method;
        /// AddCheckedEvents at the end hooks them back up.
        /// </summary>
        private void LoadCheckBoxVariables()
        {

            RemoveCheckedEvents();
            if (SettingsCyveVik.ShowReportType2 == ReportType.Short)
            {
                // Assigning Checked to a report radio that is not yet checked fires
                // radioButtonReportType_CheckedChanged, which stays hooked during this reload.
                this.radioButtonReportShort.Checked = true;
            }
            else if (SettingsCyveVik.ShowReportType2 == ReportType.Long)
            {
                this.radioButtonReportLong.Checked = true;
            }
            else if (SettingsCyveVik.ShowReportType2 == ReportType.Custom)
            {
                this.radioButtonReportCustom.Checked = true;
            }
            this.checkBoxInput.Checked = SettingsCyveVik.ShowInput;

            this.checkBoxElementNumbers.Checked = SettingsCyveVik.showElementNumbers;
            // CheckState is assigned after Checked so that the final display can be Indeterminate;
            // Checked alone can only give Checked or Unchecked.
            this.checkBoxElementNumbers.CheckState = SettingsCyveVik.showElementNumbersCheckState;
            this.checkBoxNodeNumbers.Checked = SettingsCyveVik.ShowNodeNumbers;
            this.checkBoxStringerNumbers.Checked = SettingsCyveVik.ShowStringerNumbers;
            this.checkBoxShearFieldNumbers.Checked = SettingsCyveVik.ShowShearFieldNumbers;

            this.checkBoxResults.Checked = SettingsCyveVik.showResults;
            this.checkBoxResults.CheckState = SettingsCyveVik.showResultsCheckState;
            // Two true flags map to the Both radio. Otherwise each single radio takes its own
            // flag.
            if (SettingsCyveVik.ShowLoadcombinations && SettingsCyveVik.ShowEnvelopes)
            {
                this.radioButtonResultsBoth.Checked = true;
            }
            else
            {
                this.radioButtonResultLoadCombinations.Checked = SettingsCyveVik.ShowLoadcombinations;
                this.radioButtonResultsEnvelopes.Checked = SettingsCyveVik.ShowEnvelopes;
            }
            this.checkBoxReactionsAndShear.Checked = SettingsCyveVik.ShowReactionsAndShear;
            this.checkBoxStringerForces.Checked = SettingsCyveVik.ShowStringerForces;
            this.checkBoxStringerForceSeparateView.Checked = SettingsCyveVik.ShowStringerForcesSeparete;

            this.checkBoxReinforcement.Checked = SettingsCyveVik.showReinforcement;
            // This value is computed from the table boxes' Enabled state, so
            // ChangeReinforcementEnabled must already have run.
            this.checkBoxReinforcement.CheckState = showReinforcementCheckState;
            this.checkBoxReinforcementGraphicalView.Checked = SettingsCyveVik.ShowReinforcementGraphicalView;
            this.checkBoxStringerReinforcementTable.Checked = SettingsCyveVik.ShowReinforcementStringerTable;
            this.checkBoxShearReinforcementTable.Checked = SettingsCyveVik.ShowReinforcementShearTable;

            // Runs while the handlers are still unhooked, since showResults may have just been
            // reloaded.
            ChangeResultLoadCombinationsEnabled();
            AddCheckedEvents();
        }

        /// <summary>
        /// Copies the controls back into SettingsCyveVik. "Both" maps to both flags true,
        /// matching LoadCheckBoxVariables.
        /// </summary>
        private void SaveVariables()
        {
            // If no report radio is checked, the stored report type is left as is.
            if (this.radioButtonReportShort.Checked)
            {
                SettingsCyveVik.ShowReportType2 = ReportType.Short;
            }
            else if (this.radioButtonReportLong.Checked)
            {
                SettingsCyveVik.ShowReportType2 = ReportType.Long;
            }
            else if (this.radioButtonReportCustom.Checked)
            {
                SettingsCyveVik.ShowReportType2 = ReportType.Custom;
            }
            SettingsCyveVik.ShowInput = this.checkBoxInput.Checked;

            // Only the child flags are written. The section-level values showElementNumbers,
            // showResults and showReinforcement are not assigned here.
            SettingsCyveVik.ShowNodeNumbers = this.checkBoxNodeNumbers.Checked;
            SettingsCyveVik.ShowStringerNumbers = this.checkBoxStringerNumbers.Checked;
            SettingsCyveVik.ShowShearFieldNumbers = this.checkBoxShearFieldNumbers.Checked;

            if (this.radioButtonResultsBoth.Checked)
            {
                SettingsCyveVik.ShowLoadcombinations = true;
                SettingsCyveVik.ShowEnvelopes = true;
            }
            else
            {
                SettingsCyveVik.ShowLoadcombinations = this.radioButtonResultLoadCombinations.Checked;
                SettingsCyveVik.ShowEnvelopes = this.radioButtonResultsEnvelopes.Checked;
            }
            SettingsCyveVik.ShowReactionsAndShear = this.checkBoxReactionsAndShear.Checked;
            SettingsCyveVik.ShowStringerForces = this.checkBoxStringerForces.Checked;
            SettingsCyveVik.ShowStringerForcesSeparete = this.checkBoxStringerForceSeparateView.Checked;

            SettingsCyveVik.ShowReinforcementGraphicalView = this.checkBoxReinforcementGraphicalView.Checked;
            SettingsCyveVik.ShowReinforcementStringerTable = this.checkBoxStringerReinforcementTable.Checked;
            SettingsCyveVik.ShowReinforcementShearTable = this.checkBoxShearReinforcementTable.Checked;
        }

        /// <summary>
        /// Hooked to both the Results and the Reinforcement tables. It draws a black line along the
        /// top of each cell in the 1-pixel row 0, forming a separator above the section.
        /// </summary>
        private void tableLayoutPanelResults_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                e.Graphics.DrawLine(Pens.Black, e.CellBounds.Location, new Point(e.CellBounds.Right, e.CellBounds.Top));
            }
        }

        /// <summary>
        /// In the Input table the 1-pixel separator row is row 1, between the Input header and the
        /// number options.
        /// </summary>
        private void tableLayoutPanelInput_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 1)
            {
                e.Graphics.DrawLine(Pens.Black, e.CellBounds.Location, new Point(e.CellBounds.Right, e.CellBounds.Top));
            }
        }


        /// <summary>
        /// Row 0 is the Print Setup header and gets a light gray fill; the 1-pixel row 1 gets the
        /// separator line.
        /// </summary>
        private void tableLayoutPanelPrintSetup_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), e.CellBounds);
            }
            if (e.Row == 1)
            {
                e.Graphics.DrawLine(Pens.Black, e.CellBounds.Location, new Point(e.CellBounds.Right, e.CellBounds.Top));
            }
        }

        /// <summary>
        /// Same painting as the print setup table, applied to the page setup column.
        /// </summary>
        private void tableLayoutPanel1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), e.CellBounds);
            }
            if (e.Row == 1)
            {
                e.Graphics.DrawLine(Pens.Black, e.CellBounds.Location, new Point(e.CellBounds.Right, e.CellBounds.Top));
            }
        }

        private void OnlyNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and other control characters pass through. Ctrl+V also arrives as a
            // control character, so pasted text is not filtered here; ValidateCanvasInput's
            // TryParse deals with it.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hooked to both the width and height boxes. Leaving either box revalidates both.
        /// </summary>
        private void textBoxCanvasWidth_Validated(object sender, EventArgs e)
        {
            ValidateCanvasInput();
        }

        private void ValidateCanvasInput()
        {

            // Removes separators in both styles before parsing. For example, "1,200" becomes
            // "1200" and is stored as 1200, and "1.5" becomes "15".
            string StringValue = textBoxCanvasWidth.Text.Replace(",", "");
            StringValue = StringValue.Replace(".", "");
            // On a failed parse (empty text, stray characters, or a value above int.MaxValue) the
            // stored width is left as is.
            if (int.TryParse(StringValue, out int intValue))
            {
                SettingsCyveVik.PrintImageWidth = intValue;
            }

            string StringValue2 = textBoxCanvasHeight.Text.Replace(",", "");
            StringValue2 = StringValue2.Replace(".", "");
            if (int.TryParse(StringValue2, out int intValue2))
            {
                SettingsCyveVik.PrintImageHeight = intValue2;
            }
            // Writes the stored values back in "N0" form, so rejected input is replaced by the
            // last accepted size.
            textBoxCanvasWidth.Text = SettingsCyveVik.PrintImageWidth.ToString("N0");
            textBoxCanvasHeight.Text = SettingsCyveVik.PrintImageHeight.ToString("N0");

        }

        /// <summary>
        /// Returns Unchecked when the reinforcement section is off. Otherwise it returns Checked
        /// only if the graphical view is on and each table is either on or disabled; every other
        /// mix gives Indeterminate.
        /// </summary>
        private CheckState showReinforcementCheckState
        {
            get
            {
                if (SettingsCyveVik.showReinforcement == false)
                {
                    return CheckState.Unchecked;
                }
                else
                {
                    if (SettingsCyveVik.ShowReinforcementGraphicalView && (SettingsCyveVik.ShowReinforcementStringerTable || checkBoxStringerReinforcementTable.Enabled == false) && (SettingsCyveVik.ShowReinforcementShearTable || checkBoxShearReinforcementTable.Enabled == false))
                    {
                        return CheckState.Checked;
                    }
                    else
                    {
                        return CheckState.Indeterminate;
                    }
                }
            }
        }

        /// <summary>
        /// Applies one Enabled value to all three load-combination radios so they never disagree.
        /// </summary>
        private void SetResultLoadCombinationsEnabled(bool Enabled)
        {
            radioButtonResultLoadCombinations.Enabled = Enabled;
            radioButtonResultsEnvelopes.Enabled = Enabled;
            radioButtonResultsBoth.Enabled = Enabled;
        }

        /// <summary>
        /// Applies one Visible value to the three radios. Their table layout panel stays visible.
        /// </summary>
        private void SetResultLoadCombinationsVisible(bool Visible)
        {
            radioButtonResultLoadCombinations.Visible = Visible;
            radioButtonResultsEnvelopes.Visible = Visible;
            radioButtonResultsBoth.Visible = Visible;
        }

        /// <summary>
        /// Applies one Enabled value to the parent box and all three children.
        /// ChangeReinforcementEnabled may then disable single tables.
        /// </summary>
        private void SetReinforcementEnabled(bool Enabled)
        {
            checkBoxReinforcement.Enabled = Enabled;
            checkBoxReinforcementGraphicalView.Enabled = Enabled;
            checkBoxStringerReinforcementTable.Enabled = Enabled;
            checkBoxShearReinforcementTable.Enabled = Enabled;
        }
    }
}
