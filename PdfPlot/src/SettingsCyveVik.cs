/*
 * Holds the report settings as static state, which the static constructor fills through Reset.
 * Reset sets the Short preset via ShowReportType2, so the twelve section flags start defined. The
 * ShowReportType2 setter fans a preset out to the flags through SetSections. Afterwards the flags
 * are set independently, so they can drift from the stored type. The lowercase group properties
 * fold flag groups into a bool and, for two groups, into a three-state CheckState through
 * GroupState. Save and Load move all of it, with the header from Settings, to and from a
 * SavedSettings2 object.
 */
using System;
using System.Windows.Forms;

namespace PdfPlot
{
    /// <summary>
    /// The settings of the PDF report: title, description, paper, the size of the drawn images
    /// and which sections are printed. They are kept with the model in saved files.
    /// </summary>
    public static class SettingsCyveVik
    {
        public static string Title { get; set; }
        public static string Description { get; set; }
        /// <summary>0 to 4 = A4, A3, A2, A1, A0 (BuildPdf.PageFormatSize).</summary>
        public static int PageSize { get; set; }
        public static bool PageLandscape { get; set; }
        /// <summary>Size in pixels of the panel the report images are drawn on.</summary>
        public static int PrintImageWidth { get; set; }
        public static int PrintImageHeight { get; set; }

        public static bool ShowInput { get; set; }
        public static bool ShowNodeNumbers { get; set; }
        public static bool ShowStringerNumbers { get; set; }
        public static bool ShowShearFieldNumbers { get; set; }
        public static bool ShowLoadcombinations { get; set; }
        public static bool ShowEnvelopes { get; set; }
        public static bool ShowReactionsAndShear { get; set; }
        public static bool ShowStringerForces { get; set; }
        public static bool ShowStringerForcesSeparete { get; set; }
        public static bool ShowReinforcementGraphicalView { get; set; }
        public static bool ShowReinforcementStringerTable { get; set; }
        public static bool ShowReinforcementShearTable { get; set; }

        /// <summary>
        /// Backing field of ShowReportType2. Load writes it directly; every other write in this
        /// class goes through the setter and its preset.
        /// </summary>
        static ReportType reportType;

        /// <summary>
        /// Setting Short or Long sets every section flag to that preset; Custom leaves them.
        /// </summary>
        public static ReportType ShowReportType2
        {
            get { return reportType; }
            set
            {
                // The type is stored even for Custom. Later changes to single flags don't touch
                // it, so the type can read Short while the flags no longer match the Short preset.
                reportType = value;
                if (value == ReportType.Short)
                {
                    // Input, envelope results and the reinforcement drawing.
                    SetSections(true, false, false, true, true, true, false, true, false, false);
                }
                else if (value == ReportType.Long)
                {
                    // Every section, each load combination and the envelopes.
                    SetSections(true, true, true, true, true, true, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// Ten arguments set twelve flags, because elementNumbers drives node, stringer and shear
        /// field numbers together. Traced for Short: input, envelopes, reactions and shear,
        /// stringer forces and the reinforcement view are on. Numbers, load combinations, separate
        /// stringer forces and both tables are off.
        /// </summary>
        static void SetSections(bool input, bool elementNumbers, bool loadcombinations, bool envelopes, bool reactionsAndShear, bool stringerForces, bool stringerForcesSeparete, bool reinforcementView, bool stringerTable, bool shearTable)
        {
            ShowInput = input;
            ShowNodeNumbers = elementNumbers;
            ShowStringerNumbers = elementNumbers;
            ShowShearFieldNumbers = elementNumbers;
            ShowLoadcombinations = loadcombinations;
            ShowEnvelopes = envelopes;
            ShowReactionsAndShear = reactionsAndShear;
            ShowStringerForces = stringerForces;
            ShowStringerForcesSeparete = stringerForcesSeparete;
            ShowReinforcementGraphicalView = reinforcementView;
            ShowReinforcementStringerTable = stringerTable;
            ShowReinforcementShearTable = shearTable;
        }

        #region Derived flags of the section groups
        public static bool showElementNumbers
        {
            get { return ShowNodeNumbers || ShowStringerNumbers || ShowShearFieldNumbers; }
        }

        /// <summary>
        /// Checked when all three number flags are on, Indeterminate when one or two are, and
        /// Unchecked when none are. For example, only ShowNodeNumbers on gives Indeterminate.
        /// </summary>
        public static CheckState showElementNumbersCheckState
        {
            get { return GroupState(ShowNodeNumbers && ShowStringerNumbers && ShowShearFieldNumbers, showElementNumbers); }
        }

        public static bool showResults
        {
            // ShowStringerForcesSeparete is not part of this group, so with only that flag on,
            // showResults is false.
            get { return ShowReactionsAndShear || ShowStringerForces; }
        }

        public static CheckState showResultsCheckState
        {
            get { return GroupState(ShowReactionsAndShear && ShowStringerForces, showResults); }
        }

        public static bool showReinforcement
        {
            get { return ShowReinforcementGraphicalView || ShowReinforcementStringerTable || ShowReinforcementShearTable; }
        }

        /// <summary>
        /// all is tested first, so callers must pass an AND and an OR of the same flags. Then all
        /// implies any, and the three results mean all, some and none. If all were true and any
        /// false, the result would still be Checked.
        /// </summary>
        static CheckState GroupState(bool all, bool any)
        {
            if (all)
                return CheckState.Checked;
            else if (any)
                return CheckState.Indeterminate;
            return CheckState.Unchecked;
        }
        #endregion

        /// <summary>
        /// Runs once, before the first use of the class, so a fresh start reads the Reset values
        /// and the Short flags.
        /// </summary>
        static SettingsCyveVik()
        {
            Reset();
        }

        /// <summary>
        /// The settings of the first saved file format.
        /// </summary>
        [Serializable()]
        public class SavedSettings
        {
            public string Title;
            public string Description;
            public Settings.SavedSettings HeaderSettings;
            public int PageSize;
            public bool PageLandscape;
            public bool ShowShearForce;
        }

        /// <summary>
        /// As a Serializable class, its field names and types make up its serialized form, so
        /// renaming or retyping a field changes that form.
        /// </summary>
        [Serializable()]
        public class SavedSettings2
        {
            public string Title;
            public string Description;
            public Settings.SavedSettings HeaderSettings;
            public int PageSize;
            public bool PageLandscape;
            public int PrintImageWidth;
            public int PrintImageHeight;
            // Files converted from older formats carry their own section flags.
            public ReportType ShowReportType2 = ReportType.Custom;

            public bool ShowInput;
            public bool ShowNodeNumbers;
            public bool ShowStringerNumbers;
            public bool ShowShearFieldNumbers;
            public bool ShowLoadcombinations;
            public bool ShowEnvelopes;
            public bool ShowReactionsAndShear;
            public bool ShowStringerForces;
            public bool ShowStringerForcesSeparete;
            public bool ShowReinforcementGraphicalView;
            public bool ShowReinforcementStringerTable;
            public bool ShowReinforcementShearTable;
        }

        /// <summary>
        /// The report settings with the page header (Settings).
        /// </summary>
        public static SavedSettings2 Save()
        {
            SavedSettings2 set = new SavedSettings2();
            set.Title = Title;
            set.Description = Description;
            // Settings.Save builds a new SavedSettings from the current header. Its texts and logo
            // are the same references, so the Image is shared, not copied.
            set.HeaderSettings = Settings.Save();
            set.PageSize = PageSize;
            set.PageLandscape = PageLandscape;
            set.PrintImageWidth = PrintImageWidth;
            set.PrintImageHeight = PrintImageHeight;
            // Reading the property returns only the field. The flags below are saved one by one as
            // they currently are.
            set.ShowReportType2 = ShowReportType2;

            set.ShowInput = ShowInput;
            set.ShowNodeNumbers = ShowNodeNumbers;
            set.ShowStringerNumbers = ShowStringerNumbers;
            set.ShowShearFieldNumbers = ShowShearFieldNumbers;
            set.ShowLoadcombinations = ShowLoadcombinations;
            set.ShowEnvelopes = ShowEnvelopes;
            set.ShowReactionsAndShear = ShowReactionsAndShear;
            set.ShowStringerForces = ShowStringerForces;
            set.ShowStringerForcesSeparete = ShowStringerForcesSeparete;
            set.ShowReinforcementGraphicalView = ShowReinforcementGraphicalView;
            set.ShowReinforcementStringerTable = ShowReinforcementStringerTable;
            set.ShowReinforcementShearTable = ShowReinforcementShearTable;
            return set;
        }

        /// <summary>
        /// The type is taken without its preset, so the saved section flags stay as saved. A file
        /// without header settings keeps the current header.
        /// </summary>
        public static void Load(SavedSettings2 set)
        {
            Title = set.Title;
            Description = set.Description;
            if (set.HeaderSettings != null)
                Settings.Load(set.HeaderSettings, false);
            PageSize = set.PageSize;
            PageLandscape = set.PageLandscape;
            PrintImageWidth = set.PrintImageWidth;
            PrintImageHeight = set.PrintImageHeight;
            // Every flag is assigned after this line, so all of them end as saved. Going through
            // the setter would only rerun SetSections for Short or Long, and the lines below would
            // then overwrite its result.
            reportType = set.ShowReportType2;

            ShowInput = set.ShowInput;
            ShowNodeNumbers = set.ShowNodeNumbers;
            ShowStringerNumbers = set.ShowStringerNumbers;
            ShowShearFieldNumbers = set.ShowShearFieldNumbers;
            ShowLoadcombinations = set.ShowLoadcombinations;
            ShowEnvelopes = set.ShowEnvelopes;
            ShowReactionsAndShear = set.ShowReactionsAndShear;
            ShowStringerForces = set.ShowStringerForces;
            ShowStringerForcesSeparete = set.ShowStringerForcesSeparete;
            ShowReinforcementGraphicalView = set.ShowReinforcementGraphicalView;
            ShowReinforcementStringerTable = set.ShowReinforcementStringerTable;
            ShowReinforcementShearTable = set.ShowReinforcementShearTable;
        }

        /// <summary>
        /// The settings of a new file: no title, A4 portrait, 1000 x 800 images, a Short report.
        /// </summary>
        public static void Reset()
        {
            Title = "";
            Description = "";
            PageSize = 0;
            PageLandscape = false;
            PrintImageWidth = 1000;
            PrintImageHeight = 800;
            // This goes through the property, so Short also sets all twelve flags. The other lines
            // of Reset leave the flags alone; without this line a reset would keep the previous
            // flags.
            ShowReportType2 = ReportType.Short;
        }
    }
}
