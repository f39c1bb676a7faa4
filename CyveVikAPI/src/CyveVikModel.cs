/*
 * Builds a structural model through COM-callable Add and Clear methods, keeps it in private lists,
 * and writes it to or reads it from a .pstrAPI JSON file. Each Add method hands its arguments and
 * the target list to a generator object and appends the text that generator returns to
 * APIMessages, so callers read APIMessages to learn what happened. Grid coordinates are derived:
 * setLoadAndStringerCoordinates gathers every endpoint in the geometry and offers each to the
 * coordinate generator, and it runs on every read of xCoordinatesArr or yCoordinatesArr and at the
 * start of SaveFile. SaveFile first takes over the settings stored in any existing file at the
 * target path, then runs the opening and support generators over the lists before serializing.
 * OpenModel saves and then launches the file, unless a CyveVik window already shows a file of that
 * name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyveVikAPI.CreateCyveVik;
using System;
using System.Collections.Generic;
using System.Linq;
using CyveVikAPI.COMVisibleInterfaces;
using CyveVikAPI.Models;
using System.IO;
using CyveVikAPI.Enums;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace CyveVikAPI
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through IVisible_Methods,
    /// and the ProgId is the name COM clients use to create it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("79D9D4CE-6856-49C7-BAE0-6DD8C70B0217")]
    [ProgId("CyveVikAPI")]
    public class CyveVikModel : IVisible_Methods
    {
        #region CyveVik
        /// <summary>
        /// Passed to the coordinate generator with each new coordinate. It is User except while
        /// setLoadAndStringerCoordinates runs, which switches it to Programmatically and back.
        /// </summary>
        AddedBy addedBy = AddedBy.User;

        /// <summary>
        /// Accumulates the text returned by every Add, Clear and save step. Nothing in this class
        /// resets it, so a caller that wants only new messages must clear it through the public
        /// setter.
        /// </summary>
        public string APIMessages { get; set; } = "";
        /// <summary>
        /// Grid lines along x. They are filled by AddXCoordinate, topped up by the geometry scan,
        /// or replaced wholesale by LoadAPIModel.
        /// </summary>
        List<double> xCoordinates { get; set; } = new List<double>();
        List<double> yCoordinates { get; set; } = new List<double>();

        /// <summary>
        /// Reading this property has side effects: it first rescans all geometry, which can add
        /// coordinates and append messages, and only then returns an array copy.
        /// </summary>
        public double[] xCoordinatesArr
        {
            get
            {
                setLoadAndStringerCoordinates();
                return xCoordinates.ToArray();
            }
        }
        public double[] yCoordinatesArr
        {
            get
            {
                setLoadAndStringerCoordinates();
                return yCoordinates.ToArray();
            }
        }
        /// <summary>
        /// Model and result lists. The *Arr properties below return arrays built by ToArray, so
        /// resizing or reassigning a returned array does not change these lists.
        /// </summary>
        List<APILoadCombinationModel> LoadCombinations { get; set; } = new List<APILoadCombinationModel>();
        List<APIStringerModel> Stringers { get; set; } = new List<APIStringerModel>();
        List<APIOpeningModel> Openings { get; set; } = new List<APIOpeningModel>();
        List<APINodeSupportModel> NodeSupports { get; set; } = new List<APINodeSupportModel>();
        List<APIStringerSupportModel> StringerSupports { get; set; } = new List<APIStringerSupportModel>();
        List<APIShearFieldLimitGroupModel> ShearFieldLimitGroups { get; set; } = new List<APIShearFieldLimitGroupModel>();
        /// <summary>
        /// The four result lists (node and stringer reactions, stringer forces, shear field
        /// results) are filled only by LoadAPIModel. SaveFile does not write them.
        /// </summary>
        List<APINodeReactionModel> NodeReactions { get; set; } = new List<APINodeReactionModel>();
        List<APIStringerReactionModel> StringerReactions { get; set; } = new List<APIStringerReactionModel>();
        List<APIStringerForceModel> StringerForces { get; set; } = new List<APIStringerForceModel>();
        List<APIShearFieldResultModel> ShearFieldResults { get; set; } = new List<APIShearFieldResultModel>();
        List<Models.Reinforcement.APIStringerReinforcementGroupModel> StringerReinforcementGroups { get; set; } = new List<Models.Reinforcement.APIStringerReinforcementGroupModel>();
        List<Models.Reinforcement.APIShearReinforcementGroupModel> ShearReinforcementGroups { get; set; } = new List<Models.Reinforcement.APIShearReinforcementGroupModel>();

        /// <summary>
        /// Like the other *Arr properties except the coordinate ones, this only copies the list and
        /// never rescans geometry.
        /// </summary>
        public APILoadCombinationModel[] LoadCombinationsArr
        {
            get
            {
                return LoadCombinations.ToArray();
            }
        }

        public APIStringerModel[] StringersArr
        {
            get
            {
                return Stringers.ToArray();
            }
        }


        public APIOpeningModel[] OpeningsArr
        {
            get
            {
                return Openings.ToArray();
            }
        }

        public APINodeSupportModel[] NodeSupportsArr
        {
            get
            {
                return NodeSupports.ToArray();
            }
        }


        public APIStringerSupportModel[] StringerSupportsArr
        {
            get
            {
                return StringerSupports.ToArray();
            }
        }


        public APINodeReactionModel[] NodeReactionsArr
        {
            get
            {
                return NodeReactions.ToArray();
            }
        }


        public APIStringerReactionModel[] StringerReactionsArr
        {
            get
            {
                return StringerReactions.ToArray();
            }
        }


        public APIStringerForceModel[] StringerForcesArr
        {
            get
            {
                return StringerForces.ToArray();
            }
        }


        public APIShearFieldResultModel[] ShearFieldResultsArr
        {
            get
            {
                return ShearFieldResults.ToArray();
            }
        }


        public APIShearFieldLimitGroupModel[] ShearFieldLimitGroupsArr
        {
            get
            {
                return ShearFieldLimitGroups.ToArray();
            }
        }


        public Models.Reinforcement.APIStringerReinforcementGroupModel[] StringerReinforcementGroupArr
        {
            get
            {
                return StringerReinforcementGroups.ToArray();
            }
        }


        public Models.Reinforcement.APIShearReinforcementGroupModel[] ShearReinforcementGroupArr
        {
            get
            {
                return ShearReinforcementGroups.ToArray();
            }
        }



        public void OpenModel(string filePath = "")
        {
            // An empty path asks for a target with a save dialog. Cancelling it returns "", and
            // the method then does nothing.
            if (filePath == "")
            {
                filePath = saveFileWithDialog();
            }
            if (filePath != "")
            {
                FileInfo file = new FileInfo(filePath);
                // The check only compares window titles of running CyveVik processes with the
                // file name without its extension. Two files with the same name in different
                // folders therefore count as in use.
                bool inuse = checkFileNameInUse(file);
                if (!inuse)
                {
                    if (filePath != "")
                    {
                        SaveFile(filePath);
                        // Process.Start with a file path opens the file through the shell, that is
                        // with whatever program the .pstrAPI type is associated with.
                        Process.Start(filePath);
                    }
                }
                else
                {
                    MessageBox.Show("A file with the name: \"" + Path.GetFileNameWithoutExtension(file.Name) + "\" is already open in CyveVik. Please close this file or try renaming the file.");
                }
            }

        }

        public void SaveFile(string filePath)
        {
            // This must come before anything is written. When a file already exists at the path,
            // its PDF, reinforcement, variable and calculation settings replace the ones in memory
            // and are carried into the new file.
            LoadSettings(filePath);
            // Coordinates must be complete before the opening step, which receives both coordinate
            // lists together with the openings and stringers.
            setLoadAndStringerCoordinates();
            APIMessages += openingGenerator.RemoveInternalStringersInOpenings(Openings, Stringers, xCoordinates, yCoordinates);
            // Both support steps receive the load combinations alongside the support lists, so
            // they run after all combinations and supports have been added.
            APIMessages += supportGenerator.AddZerosCustomReactionsToStringerSupports(LoadCombinations, StringerSupports);
            APIMessages += supportGenerator.AddZerosToNodeSupports(LoadCombinations, NodeSupports);
            // Only model input and settings are copied into the saved data. The result lists are
            // left out.
            SavedAPIData savedAPIData = new SavedAPIData();
            savedAPIData.APICyveVik.xCoordinates = xCoordinates.ToArray();
            savedAPIData.APICyveVik.yCoordinates = yCoordinates.ToArray();
            savedAPIData.APICyveVik.LoadCombinations = LoadCombinations;
            savedAPIData.APICyveVik.Stringers = Stringers;
            savedAPIData.APICyveVik.Openings = Openings;
            savedAPIData.APICyveVik.NodeSupports = NodeSupports;
            savedAPIData.APICyveVik.StringerSupports = StringerSupports;
            savedAPIData.APICyveVik.shearFieldLimitGroups = ShearFieldLimitGroups;
            savedAPIData.APICyveVik.PdfSettings = PdfSettings;
            savedAPIData.APICyveVik.ReinforcementSettings = ReinforcementSettings;
            savedAPIData.APICyveVik.CalculationSettings = CalculationSettings;
            savedAPIData.APICyveVik.ShearReinforcementGroups = ShearReinforcementGroups;
            savedAPIData.APICyveVik.StringerReinforcementGroups = StringerReinforcementGroups;
            savedAPIData.APICyveVik.VariablesCyveVik = VariablesCyveVik;
            // SerializeAPIData trims zero loads, active stringers and supports fixed in no
            // direction before the JSON is written.
            SerializeAPIData(savedAPIData, filePath);
        }

        public void LoadAPIModel(string savedFilePath = "")
        {
            // A file that does not exist falls back to the open dialog, just like an empty path.
            // Cancelling the dialog leaves the model unchanged.
            if (savedFilePath == "" || !File.Exists(savedFilePath))
            {
                savedFilePath = getFilePathFromDialog();
            }
            if (savedFilePath != "")
            {
                // DeserializeObject yields null for an empty or literal-null file, so the type
                // check below fails and nothing is loaded. Malformed JSON throws instead.
                object msg = JsonConvert.DeserializeObject<SavedAPIData>(File.ReadAllText(savedFilePath));
                SavedAPIData savedAPIData = new SavedAPIData();
                if (msg is SavedAPIData)
                {
                    // Every list and setting is replaced, not merged, so anything added before
                    // loading is discarded. APIMessages is kept.
                    xCoordinates = ((SavedAPIData)msg).APICyveVik.xCoordinates.ToList();
                    yCoordinates = ((SavedAPIData)msg).APICyveVik.yCoordinates.ToList();
                    LoadCombinations = ((SavedAPIData)msg).APICyveVik.LoadCombinations;
                    Stringers = ((SavedAPIData)msg).APICyveVik.Stringers;
                    Openings = ((SavedAPIData)msg).APICyveVik.Openings;
                    NodeSupports = ((SavedAPIData)msg).APICyveVik.NodeSupports;
                    StringerSupports = ((SavedAPIData)msg).APICyveVik.StringerSupports;
                    ShearFieldLimitGroups = ((SavedAPIData)msg).APICyveVik.shearFieldLimitGroups;
                    PdfSettings = ((SavedAPIData)msg).APICyveVik.PdfSettings;
                    ReinforcementSettings = ((SavedAPIData)msg).APICyveVik.ReinforcementSettings;
                    CalculationSettings = ((SavedAPIData)msg).APICyveVik.CalculationSettings;
                    ShearReinforcementGroups = ((SavedAPIData)msg).APICyveVik.ShearReinforcementGroups;
                    StringerReinforcementGroups = ((SavedAPIData)msg).APICyveVik.StringerReinforcementGroups;
                    VariablesCyveVik = ((SavedAPIData)msg).APICyveVik.VariablesCyveVik;
                    NodeReactions = ((SavedAPIData)msg).APICyveVik.NodeReactions;
                    StringerReactions = ((SavedAPIData)msg).APICyveVik.StringerReactions;
                    StringerForces = ((SavedAPIData)msg).APICyveVik.StringeForces;
                    ShearFieldResults = ((SavedAPIData)msg).APICyveVik.ShearFieldResults;
                }
            }
        }

        void LoadSettings(string savedFilePath)
        {
            // Only the four settings are taken from the file. Its geometry, loads and results are
            // ignored, so a following save overwrites them with the in-memory model.
            if (File.Exists(savedFilePath))
            {
                if (savedFilePath != "")
                {
                    object msg = JsonConvert.DeserializeObject<SavedAPIData>(File.ReadAllText(savedFilePath));
                    SavedAPIData savedAPIData = new SavedAPIData();
                    if (msg is SavedAPIData)
                    {
                        // Each setting is read in its own try block, so a failure on one still
                        // lets the others be applied.
                        try
                        {
                            PdfSettings = ((SavedAPIData)msg).APICyveVik.PdfSettings;
                        }
                        catch
                        {
                        }
                        try
                        {
                            ReinforcementSettings = ((SavedAPIData)msg).APICyveVik.ReinforcementSettings;
                        }
                        catch
                        {
                        }
                        try
                        {
                            VariablesCyveVik = ((SavedAPIData)msg).APICyveVik.VariablesCyveVik;
                        }
                        catch
                        {
                        }
                        try
                        {
                            CalculationSettings = ((SavedAPIData)msg).APICyveVik.CalculationSettings;

                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        public static void SerializeAPIData(SavedAPIData savedAPIData, string filePath)
        {
            // Trimming happens here rather than in SaveFile, so every caller of this static method
            // gets the same trimmed output.
            savedAPIData.prepareDataForCom();
            string jsonString = JsonConvert.SerializeObject(savedAPIData, Formatting.Indented);
            File.WriteAllText(filePath, jsonString);
        }

        /// <summary>
        /// Returns the deserialized SavedAPIData, or null when the file holds no JSON value. The
        /// initial new object() is always replaced.
        /// </summary>
        public static object DeserializeAPIData(string filePath)
        {
            object msg = new object();
            msg = JsonConvert.DeserializeObject<SavedAPIData>(File.ReadAllText(filePath));
            return msg;
        }

        /// <summary>
        /// This matches titles of the form "&lt;name&gt; - CyveVik". It returns false when no
        /// such process is running.
        /// </summary>
        bool checkFileNameInUse(FileInfo file)
        {
            // The process name is matched without the .exe extension. An empty array means no
            // CyveVik process is running, and the method returns false.
            Process[] procs = Process.GetProcessesByName("CyveVik");

            if (procs.Length != 0)
            {
                foreach (Process proc in procs)
                {
                    if (proc.MainWindowTitle == Path.GetFileNameWithoutExtension(file.Name) + " - CyveVik")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
       
        #region Add Functions
        /// <summary>
        /// One generator serves both axes, and only the CoordinateType argument tells X from Y.
        /// </summary>
        CoordinatesGenerator coordinatesGenerator = new CoordinatesGenerator();
        public void AddXCoordinate(double xCoordinate)
        {
            APIMessages += coordinatesGenerator.AddCoordinate(xCoordinate, xCoordinates, Enums.CoordinateType.X, addedBy);
        }
        public void AddYCoordinate(double yCoordinate)
        {
            APIMessages += coordinatesGenerator.AddCoordinate(yCoordinate, yCoordinates, Enums.CoordinateType.Y, addedBy);
        }
        LoadsGenerator loadsGenerator = new LoadsGenerator();
        public void AddLoadCombination(string loadCombinationName)
        {
            APIMessages += loadsGenerator.AddLoadCombination(loadCombinationName, LoadCombinations);
        }
        /// <summary>
        /// replaceLoad selects AddLoadType.ReplaceLoad. Stringer loads below are always added with
        /// AddLoadType.AddLoad.
        /// </summary>
        public void AddNodeLoad(string loadCombinationName, double xCoordinate, double yCoordinate, double fx, double fy, bool replaceLoad = false)
        {
            if (!replaceLoad)
            {
                APIMessages += loadsGenerator.AddNodeLoad(loadCombinationName, xCoordinate, yCoordinate, fx, fy, LoadCombinations, AddLoadType.AddLoad);
            }
            else
            {
                APIMessages += loadsGenerator.AddNodeLoad(loadCombinationName, xCoordinate, yCoordinate, fx, fy, LoadCombinations, AddLoadType.ReplaceLoad);
            }
        }
        public void AddStringerLoad(string loadCombinationName, double x1, double x2, double y1, double y2, double f)
        {
            APIMessages += loadsGenerator.AddStringerLoad(loadCombinationName, x1, x2, y1, y2, f, LoadCombinations, AddLoadType.AddLoad);
        }
        StringerGenerator stringerGenerator = new StringerGenerator();
        /// <summary>
        /// Both stringer kinds go into the single Stringers list, told apart by StringerType. The
        /// two clear methods filter on that type.
        /// </summary>
        public void AddCompressionOnlyStringer(double x1, double x2, double y1, double y2)
        {
            APIMessages += stringerGenerator.AddStringer(x1, x2, y1, y2, StringerType.CompressionOnly, Stringers);
        }
        public void AddInactiveStringer(double x1, double x2, double y1, double y2)
        {
            APIMessages += stringerGenerator.AddStringer(x1, x2, y1, y2, StringerType.Inactive, Stringers);
        }
        OpeningGenerator openingGenerator = new OpeningGenerator();
        /// <summary>
        /// Here the opening only records its rectangle. SaveFile later passes the openings, with
        /// the stringers and coordinates, to RemoveInternalStringersInOpenings.
        /// </summary>
        public void AddOpening(bool removeInternalStringers, double x1, double x2, double y1, double y2)
        {
            APIMessages += openingGenerator.AddOpening(removeInternalStringers, x1, x2, y1, y2, Openings);
        }
        SupportGenerator supportGenerator = new SupportGenerator();
        public void AddNodeSupport(bool fxFixed, bool fyFixed, double x, double y, double fxReaction, double fyReaction, string loadCombinationName = "")
        {
            APIMessages += supportGenerator.AddNodeSupport(fxFixed, fyFixed, x, y, LoadCombinations, NodeSupports, fxReaction, fyReaction, loadCombinationName);
        }
        /// <summary>
        /// Text reactions go through getDoubleFromString. For example, "" gives NaN, "12.5" gives
        /// 12.5, and "abc" gives 0, because TryParse zeroes its output on failure.
        /// </summary>
        public void AddNodeSupport(bool fxFixed, bool fyFixed, double x, double y, string fxReaction="", string fyReaction = "", string loadCombinationName = "")
        {
            double fxReactionDouble = getDoubleFromString(fxReaction);
            double fyReactionDouble = getDoubleFromString(fyReaction);
            AddNodeSupport(fxFixed, fyFixed, x, y, fxReactionDouble, fyReactionDouble, loadCombinationName);
        }
        public void AddStringerSupport(double x1, double x2, double y1, double y2, double reaction, string loadCombinationName = "")
        {
            APIMessages += supportGenerator.AddStringerSupport(x1, x2, y1, y2, LoadCombinations, StringerSupports, reaction, loadCombinationName);
        }
        /// <summary>
        /// Uses the same conversion as the node overload: blank text becomes NaN before the double
        /// overload is called.
        /// </summary>
        public void AddStringerSupport(double x1, double x2, double y1, double y2, string reaction = "", string loadCombinationName = "")
        {
            double reactionDouble = getDoubleFromString(reaction);
            AddStringerSupport(x1, x2, y1, y2, reactionDouble, loadCombinationName);
        }

        ShearFieldLimitGroupGenerator shearFieldLimitGroupGenerator = new ShearFieldLimitGroupGenerator();
        /// <summary>
        /// Unlike the reinforcement helpers, this keeps any parseable limit, including 0 or
        /// negatives. Only text that fails to parse, such as "", becomes null.
        /// </summary>
        public void AddShearFieldLimitGroup(string shearLimit="", int groupNo = 1)
        {
            double? shearLimitDouble = null;
            double shearLimitValue = -1;
            bool alsoNumber = double.TryParse(shearLimit, out shearLimitValue);
            if (alsoNumber)
            {
                shearLimitDouble = shearLimitValue;
            }
            APIMessages += shearFieldLimitGroupGenerator.AddShearFieldLimitGroup(ShearFieldLimitGroups, shearLimitDouble, groupNo);
        }
        /// <summary>
        /// groupNo defaults to 1, the same default as AddShearFieldLimitGroup, so a model with one
        /// group can omit it on both calls.
        /// </summary>
        public void AddShearFieldToLimitGroup(double x1, double x2, double y1, double y2, int groupNo = 1)
        {
            APIMessages += shearFieldLimitGroupGenerator.AddShearFieldToLimitGroup(x1, x2, y1, y2, ShearFieldLimitGroups, groupNo);
        }
        #endregion

        /// <summary>
        /// Collects every endpoint from loads, stringers, openings, supports and the grouped shear
        /// fields and stringers, then offers each to the coordinate generator. For example, one
        /// stringer with x1=0, x2=5, y1=2, y2=2 offers x 0 and 5, and y 2 twice. Handling of
        /// repeated values is left to CoordinatesGenerator.
        /// </summary>
        private void setLoadAndStringerCoordinates()
        {
            // Marks the coordinates offered below as generated rather than given by a caller. The
            // flag is set back to User at the end.
            addedBy = AddedBy.Programmatically;
            // These locals shadow the xCoordinates and yCoordinates properties and only gather
            // candidates. The properties change only through AddXCoordinate and AddYCoordinate.
            List<double> xCoordinates = new List<double>();
            List<double> yCoordinates = new List<double>();
            for (int i = 0; i < LoadCombinations.Count; i++)
            {
                for (int j = 0; j < LoadCombinations[i].NodeLoads.Count; j++)
                {
                    xCoordinates.Add(LoadCombinations[i].NodeLoads[j].XCoordinate);
                    yCoordinates.Add(LoadCombinations[i].NodeLoads[j].YCoordinate);
                }
                for (int j = 0; j < LoadCombinations[i].StringerLoads.Count; j++)
                {
                    xCoordinates.Add(LoadCombinations[i].StringerLoads[j].X1);
                    xCoordinates.Add(LoadCombinations[i].StringerLoads[j].X2);
                    yCoordinates.Add(LoadCombinations[i].StringerLoads[j].Y1);
                    yCoordinates.Add(LoadCombinations[i].StringerLoads[j].Y2);
                }
            }
            for (int i = 0; i < Stringers.Count; i++)
            {
                xCoordinates.Add(Stringers[i].X1);
                xCoordinates.Add(Stringers[i].X2);
                yCoordinates.Add(Stringers[i].Y1);
                yCoordinates.Add(Stringers[i].Y2);
            }
            for (int i = 0; i < Openings.Count; i++)
            {
                xCoordinates.Add(Openings[i].X1);
                xCoordinates.Add(Openings[i].X2);
                yCoordinates.Add(Openings[i].Y1);
                yCoordinates.Add(Openings[i].Y2);
            }
            for (int i = 0; i < NodeSupports.Count; i++)
            {
                xCoordinates.Add(NodeSupports[i].X);
                yCoordinates.Add(NodeSupports[i].Y);
            }
            for (int i = 0; i < StringerSupports.Count; i++)
            {
                xCoordinates.Add(StringerSupports[i].X1);
                xCoordinates.Add(StringerSupports[i].X2);
                yCoordinates.Add(StringerSupports[i].Y1);
                yCoordinates.Add(StringerSupports[i].Y2);
            }
            for (int i = 0; i < ShearFieldLimitGroups.Count; i++)
            {
                foreach (APIShearFieldModel shearField in ShearFieldLimitGroups[i].ShearFields)
                {
                    xCoordinates.Add(shearField.X1);
                    xCoordinates.Add(shearField.X2);
                    yCoordinates.Add(shearField.Y1);
                    yCoordinates.Add(shearField.Y2);
                }
            }
            for (int i = 0; i < StringerReinforcementGroups.Count; i++)
            {
                foreach (APIStringerModel stringer in StringerReinforcementGroups[i].Stringers)
                {
                    xCoordinates.Add(stringer.X1);
                    xCoordinates.Add(stringer.X2);
                    yCoordinates.Add(stringer.Y1);
                    yCoordinates.Add(stringer.Y2);
                }
            }
            for (int i = 0; i < ShearReinforcementGroups.Count; i++)
            {
                foreach (APIShearFieldModel shearField in ShearReinforcementGroups[i].ShearFields)
                {
                    xCoordinates.Add(shearField.X1);
                    xCoordinates.Add(shearField.X2);
                    yCoordinates.Add(shearField.Y1);
                    yCoordinates.Add(shearField.Y2);
                }
            }
            // Each offer appends the generator's message to APIMessages, so a large model can add
            // many lines per scan.
            for (int i = 0; i < xCoordinates.Count; i++)
            {
                AddXCoordinate(xCoordinates[i]);
            }
            for (int i = 0; i < yCoordinates.Count; i++)
            {
                AddYCoordinate(yCoordinates[i]);
            }
            addedBy = AddedBy.User;
        }

        /// <summary>
        /// Returns "" when the dialog is closed without OK, which LoadAPIModel treats as "load
        /// nothing".
        /// </summary>
        string getFilePathFromDialog()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "CyveVik api compatible files (*.pstrAPI)|*.pstrAPI*";
            DialogResult result = openFileDialog1.ShowDialog();
            string filePath = "";
            if (result == DialogResult.OK)
            {
                filePath = openFileDialog1.FileName;
            }
            return filePath;
        }
        string saveFileWithDialog()
        {
            string modelPath = "";
            SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "CyveVik api compatible files (*.pstrAPI)| *.pstrAPI";
            saveFileDialog.FilterIndex = 1;
            // AddExtension appends .pstrAPI when the typed name has no extension. RestoreDirectory
            // puts the process's current directory back after the dialog closes.
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;

            if ((saveFileDialog.ShowDialog() == DialogResult.OK))
            {
                modelPath = saveFileDialog.FileName;
            }
            return modelPath;
        }

        #region clear functions
        /// <summary>
        /// This lasts only until the next rescan. The next read of xCoordinatesArr or the next
        /// SaveFile re-adds every endpoint that the geometry implies.
        /// </summary>
        public void ClearXCoordinates()
        {
            xCoordinates.Clear();
            APIMessages += "xCoordinates cleared\n";
        }

        public void ClearYCoordinates()
        {
            yCoordinates.Clear();
            APIMessages += "yCoordinates cleared\n";
        }

        /// <summary>
        /// Node and stringer loads are removed too, because they are stored inside their
        /// combinations.
        /// </summary>
        public void ClearLoadCombinations()
        {
            LoadCombinations.Clear();
            APIMessages += "Loadcombinations cleared\n";
        }

        /// <summary>
        /// Stringers of any other type stay in the shared list.
        /// </summary>
        public void ClearCompressionOnlyStringers()
        {
            Stringers.RemoveAll(item => item.StringerType == Enums.StringerType.CompressionOnly);
            APIMessages += "Compression only stringers cleared\n";
        }

        public void ClearInactiveStringers()
        {
            Stringers.RemoveAll(item => item.StringerType == Enums.StringerType.Inactive);
            APIMessages += "Inactive stringers cleared\n";
        }

        public void ClearOpenings()
        {
            Openings.Clear();
            APIMessages += "Openings cleared\n";
        }

        public void ClearNodeSupports()
        {
            NodeSupports.Clear();
            APIMessages += "Node Suppors cleared\n";
        }

        public void ClearStringerSupports()
        {
            StringerSupports.Clear();
            APIMessages += "Stringer Suppors cleared\n";
        }

        public void ClearShearFieldLimitGroups()
        {
            ShearFieldLimitGroups.Clear();
            APIMessages += "Shear Field Limit Groups cleared\n";
        }

        public void ClearShearReinforcement()
        {
            ShearReinforcementGroups.Clear();
            APIMessages += "Shear Reinforcement cleared\n";
        }

        public void ClearStringerReinforcement()
        {
            StringerReinforcementGroups.Clear();
            APIMessages += "Stringer Reinforcement cleared\n";
        }

        #endregion

        #region Settings
        /// <summary>
        /// There is no initializer, so these stay null until LoadSettings or LoadAPIModel reads
        /// them from a file. SaveFile writes them as they are.
        /// </summary>
        Models.Settings.APIPDFSettingsModel PdfSettings { get; set; }
        Models.Settings.APIVariablesCyveVikModel VariablesCyveVik { get; set; }
        Models.Settings.APICalulationSettingsModel CalculationSettings { get; set; }
        Models.Reinforcement.APIReinforcementSettingsModel ReinforcementSettings { get; set; }
        #endregion

        #endregion
        #region Reinforecement
        StringerReinforcementGenerator stringerReinforcementGenerator = new StringerReinforcementGenerator();
        /// <summary>
        /// n and ø arrive as text, and each becomes null unless it parses to a positive number. For
        /// example, n "4" gives 4, while "0" or "2.5" gives null, and ø "12" gives 12.0.
        /// </summary>
        public void AddStringerReinforcementGroup(string n, string ø, int groupNo = 1)
        {
            int? nInt = getReinforcementIntFromString(n);
            double? øDouble = getReinforcementDoubleFromString(ø);
            APIMessages += stringerReinforcementGenerator.AddStringerReinforcementGroup(StringerReinforcementGroups, nInt, øDouble, groupNo);
        }
        public void AddStringerToReinforcementGroup(double x1, double x2, double y1, double y2, int groupNo = 1)
        {
            APIMessages += stringerReinforcementGenerator.AddStringerToReinforcementGroup(x1, x2, y1, y2, StringerReinforcementGroups, groupNo);
        }

        ShearReinforcementGenerator shearReinforcementGenerator = new ShearReinforcementGenerator();
        /// <summary>
        /// n is passed on unchecked, while each diameter and spacing string is reduced to a
        /// positive double or null.
        /// </summary>
        public void AddShearReinforcementGroup(int n, string øx, string sx, string øy, string sy, int groupNo = 1)
        {
            double? øXDouble = getReinforcementDoubleFromString(øx);
            double? sXDouble = getReinforcementDoubleFromString(sx);
            double? øYDouble = getReinforcementDoubleFromString(øy);
            double? sYDouble = getReinforcementDoubleFromString(sy);

            APIMessages += shearReinforcementGenerator.AddShearReinforcementGroup(ShearReinforcementGroups, n, øXDouble, sXDouble, øYDouble, sYDouble, groupNo);
        }
        public void AddShearFieldToReinforcementGroup(double x1, double x2, double y1, double y2, int groupNo = 1)
        {
            APIMessages += shearReinforcementGenerator.AddShearFieldToReinforcementGroup(x1, x2, y1, y2, ShearReinforcementGroups, groupNo);
        }

        #endregion
        #region Helpers
        /// <summary>
        /// NaN marks "no value" only for null, empty or whitespace text. TryParse uses the current
        /// culture, so "1,5" may parse differently depending on the locale.
        /// </summary>
        double getDoubleFromString(string StringValue)
        {
            double DoubleValue = double.NaN;
            if (!string.IsNullOrWhiteSpace(StringValue))
            {
                double.TryParse(StringValue, out DoubleValue);
            }
            return DoubleValue;
        }
        /// <summary>
        /// Null means "not given": text that fails to parse, zero and negative values all map to
        /// null. For example, "-3" gives null and "8" gives 8.
        /// </summary>
        double? getReinforcementDoubleFromString(string valueString)
        {
            double value = -1;
            bool alsoNumber = double.TryParse(valueString, out value);
            double? dValue = null;
            if (alsoNumber)
            {
                if (value > 0)
                {
                    dValue = value;
                }
            }

            return dValue;
        }
        /// <summary>
        /// Same rule for whole numbers. Decimal text such as "2.5" fails int.TryParse and gives
        /// null.
        /// </summary>
        int? getReinforcementIntFromString(string valueString)
        {
            int value = -1;
            bool alsoNumber = int.TryParse(valueString, out value);
            int? iValue = null;
            if (alsoNumber)
            {
                if (value > 0)
                {
                    iValue = value;
                }
            }

            return iValue;
        }
        #endregion
    }
}
