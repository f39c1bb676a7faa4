/*
 * The page header for printed output, with nine text slots in a three-by-three grid and a logo
 * image. The rows are top, middle and bottom, each with a left, center and right slot.
 */
using Newtonsoft.Json;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models.Settings
{
    [Guid("0357B463-579D-4909-BDAE-97F298A901CD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.Settings.APIHeaderSettingsModel")]
    [System.Serializable]
    public class APIHeaderSettingsModel
    {
        public string HeaderTopLeft { get; set; }
        public string HeaderTopCenter { get; set; }
        public string HeaderTopRight { get; set; }
        public string HeaderMiddleLeft { get; set; }
        public string HeaderMiddleCenter { get; set; }
        public string HeaderMiddleRight { get; set; }
        public string HeaderBottomLeft { get; set; }
        /// <summary>
        /// This is the bottom-center slot. Its spelling is part of the property name, so renaming
        /// it also changes its key in the JSON.
        /// </summary>
        public string HeaderBottomCeter { get; set; }
        public string HeaderBottomRight { get; set; }
        /// <summary>
        /// Written as base64 in the JSON file.
        /// </summary>
        [JsonConverter(typeof(ImageConverter))]
        public Image LogoImage { get; set; }
    }
}
