/*
 * Options for a PDF report: its header, title and description, the size of the printed drawing,
 * the page format and orientation, and one flag for each report section to include.
 */
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models.Settings
{
    [Guid("769532F6-B245-4220-A0AF-0B535B73C83D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.Settings.APIPDFSettingsModel")]
    [System.Serializable]
    public class APIPDFSettingsModel
    {
        /// <summary>
        /// This has no initializer, so it is null until set. Check it before reading any header
        /// field.
        /// </summary>
        public APIHeaderSettingsModel HeaderSettings { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Height and width of the printed drawing, as whole numbers.
        /// </summary>
        public int PrintImageHeight { get; set; }
        public int PrintImageWidth { get; set; }
        /// <summary>
        /// 0-4 = A4..A0.
        /// </summary>
        public int PageSize { get; set; }
        public bool PageLandscape { get; set; }
        public bool ShowInput { get; set; }
        public bool ShowNodeNumbers { get; set; }
        public bool ShowStringerNumbers { get; set; }
        public bool ShowShearFieldNumbers { get; set; }
        public bool ShowLoadcombinations { get; set; }
        public bool ShowEnvelopes { get; set; }
        public bool ShowReactionsAndShear { get; set; }
        public bool ShowStringerForces { get; set; }
        public bool ShowStringerForcesSeparete { get; set; }
        public bool ShowReinforcementGraphicalView { get; set; }
        public bool ShowReinforcementStringerTable { get; set; }
        public bool ShowReinforcementShearTable { get; set; }
    }
}
