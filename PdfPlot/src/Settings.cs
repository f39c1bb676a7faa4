using CyveVik.Library;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace PdfPlot
{
    /// <summary>
    /// The page header of the PDF report: nine texts (top, middle and bottom line; left, centre
    /// and right) and an optional logo. The texts may hold [title], [name], [initials], [page],
    /// [pages] and [date] (see BuildPdf.CreatePar).
    /// </summary>
    public static class Settings
    {
        public static Image LogoImage { get; set; }

        public static string HeaderTopLeft { get; set; }
        public static string HeaderTopCenter { get; set; }
        public static string HeaderTopRight { get; set; }
        public static string HeaderMiddleLeft { get; set; }
        public static string HeaderMiddleCenter { get; set; }
        public static string HeaderMiddleRight { get; set; }
        public static string HeaderBottomLeft { get; set; }
        public static string HeaderBottomCeter { get; set; }
        public static string HeaderBottomRight { get; set; }

        static Settings()
        {
            Reset();
        }

        /// <summary>
        /// The header as kept in saved files and in the default header file ExportSettings.pss.
        /// </summary>
        [Serializable()]
        public class SavedSettings
        {
            public Image LogoImage;

            public string HeaderTopLeft;
            public string HeaderTopCenter;
            public string HeaderTopRight;
            public string HeaderMiddleLeft;
            public string HeaderMiddleCenter;
            public string HeaderMiddleRight;
            public string HeaderBottomLeft;
            public string HeaderBottomCeter;
            public string HeaderBottomRight;
        }

        public static SavedSettings Save()
        {
            SavedSettings set = new SavedSettings();
            set.LogoImage = LogoImage;
            set.HeaderTopLeft = HeaderTopLeft;
            set.HeaderTopCenter = HeaderTopCenter;
            set.HeaderTopRight = HeaderTopRight;
            set.HeaderMiddleLeft = HeaderMiddleLeft;
            set.HeaderMiddleCenter = HeaderMiddleCenter;
            set.HeaderMiddleRight = HeaderMiddleRight;
            set.HeaderBottomLeft = HeaderBottomLeft;
            set.HeaderBottomCeter = HeaderBottomCeter;
            set.HeaderBottomRight = HeaderBottomRight;
            return set;
        }

        /// <summary>
        /// Takes the header from set. With saveAsDefault it is also written to ExportSettings.pss,
        /// which PdfSettings.SetDefaultHeader reads for every new file.
        /// </summary>
        public static void Load(SavedSettings set, bool saveAsDefault)
        {
            LogoImage = set.LogoImage;
            HeaderTopLeft = set.HeaderTopLeft;
            HeaderTopCenter = set.HeaderTopCenter;
            HeaderTopRight = set.HeaderTopRight;
            HeaderMiddleLeft = set.HeaderMiddleLeft;
            HeaderMiddleCenter = set.HeaderMiddleCenter;
            HeaderMiddleRight = set.HeaderMiddleRight;
            HeaderBottomLeft = set.HeaderBottomLeft;
            HeaderBottomCeter = set.HeaderBottomCeter;
            HeaderBottomRight = set.HeaderBottomRight;

            if (saveAsDefault)
            {
                Directory.CreateDirectory(Variables.AppDataFolder);
                BinaryFormatter formatter = new BinaryFormatter();
                using (FileStream stream = File.Create(Variables.AppDataFolder + "ExportSettings.pss"))
                {
                    formatter.Serialize(stream, set);
                }
            }
        }

        /// <summary>
        /// The header of a new file: title and date on the top line, no logo.
        /// </summary>
        public static void Reset()
        {
            LogoImage = null;
            HeaderTopLeft = "[title]";
            HeaderTopCenter = "";
            HeaderTopRight = "[date]";
            HeaderMiddleLeft = "";
            HeaderMiddleCenter = "";
            HeaderMiddleRight = "";
            HeaderBottomLeft = "";
            HeaderBottomCeter = "";
            HeaderBottomRight = "[name]";
        }
    }
}
