/*
 * Builds a PDF report of the solved stringer model by redrawing the shared chart controls in
 * different views, saving each chart as a PNG in a Temp folder, and placing those images into
 * report tables. PrintPDF is the entry point. It stores the charts and panel in fields that every
 * section method draws on, solves the model if needed, and sets up the document through
 * PdfPlot.BuildPdf. It then runs the sections in a fixed order, which is also their order in the
 * PDF. Each section is switched on by a flag in PdfPlot.SettingsCyveVik. The same chart controls
 * are redrawn for every image, so each drawing must be saved before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using CyveVik.Library;
using System.Windows.Forms;
using Color = MigraDocCore.DocumentObjectModel.Color;
using Colors = MigraDocCore.DocumentObjectModel.Colors;
using Image = MigraDocCore.DocumentObjectModel.Shapes.Image;
using Reinforcement = LinearProgramming.Reinforcement;
using LinearProgramming;
using System.Threading.Tasks;
using PolyLicense.WinFormsLibrary;
using CyveVik.Services;

namespace CyveVik
{
    public partial class PdfCreate
    {
        /// <summary>
        /// Set only by PrintPDF. Every Add* method reads them, so those methods work only after
        /// PrintPDF has assigned them. Each drawing overwrites what the previous one left on these
        /// controls.
        /// </summary>
        private Chart chart1;
        private Chart chartAxisX;
        private Chart chartAxisY;
        private Panel panel1;

        /// <summary>
        /// One static instance shared by all PdfCreate objects. It supplies the user name and
        /// license description shown in the document header.
        /// </summary>
        private static LicenseService _licenseService = LicenseService.GetInstance();
        // GDI+ opens the image files by path, outside Mono's path mapping, so the folder is given with this system's separator.
        static string DirectoryPath = Variables.AppDataFolder.Replace('\\', System.IO.Path.DirectorySeparatorChar);

        #region Init
        /// <summary>
        /// Section order is fixed by the calls below and becomes the page order of the PDF. File
        /// paths are built by plain string concatenation, so DirectoryPath has to end with a
        /// separator for "Temp/" and "ProgramLogo" to land inside it.
        /// </summary>
        public async Task PrintPDF(string title, string Description, string programName, string ProgramLogo, Chart chartAxisX, Chart chartAxisY, Chart chart1, Panel panel1, string fileName)
        {
            // Keeps the caller's controls for the section methods, which take no chart parameters.
            this.chart1 = chart1;
            this.chartAxisX = chartAxisX;
            this.chartAxisY = chartAxisY;
            this.panel1 = panel1;

            // Empties the static selection lists before any drawing, so the report images are
            // drawn with nothing selected.
            Drawings.SelectedShearFields.Clear();
            Drawings.SelectedStringers.Clear();
            // Writes the bundled icon to disk under the fixed name "ProgramLogo". The ProgramLogo
            // argument is joined to the same folder below, so passing "ProgramLogo" points the
            // header at this file.
            Properties.Resources.CyveVik___Ikon__Square_.Save(DirectoryPath + "ProgramLogo");

            // Every section reads solved results from StringerModel, so an unsolved model is
            // solved once here, before any drawing.
            if (!StringerModel.IsCalculated)
            {
                StringerModel.solve(null, null);
            }

            string ProgramLogoSti = DirectoryPath + ProgramLogo;
            // The license is awaited here, so the header is complete before any section is added
            // after it.
            PdfPlot.BuildPdf.SetupPDFDocument(title, Description, programName, ProgramLogoSti, _licenseService.GetUser().UserName, (await _licenseService.GetLicense()).GetLicenseDescription());

            // Removes images left from an earlier report. Any failure is swallowed, such as the
            // folder not existing on the first run, and the folder is recreated on the next step
            // either way.
            try
            {
                System.IO.Directory.Delete(DirectoryPath + "Temp/", true);
            }
            catch { }

            System.IO.Directory.CreateDirectory(DirectoryPath + "Temp");

            // Each call checks its own setting and may add nothing. The Temp folder must exist
            // before these run, because each of them saves PNGs into it.
            AddInputChartImage();
            AddNodeNumbersChartImage();
            AddStringerNumbersChartImage();
            AddShearFieldNumbersChartImage();
            AddResultsChartImage();
            AddReinforcementChartImage();
            AddReinforcementFydText();
            AddReinforcementStringerTable();
            AddReinforcementShearTable();

            // Runs only after every section has been added, so the saved file holds all of them.
            PdfPlot.BuildPdf.SaveDocumentAndOpen(fileName);
        }
        #endregion

        #region AddInputChartImage
        /// <summary>
        /// Adds one input drawing per load combination, then the shear-limit drawing once after the
        /// loop. With no load combinations, only the shear-limit part can appear.
        /// </summary>
        private void AddInputChartImage()
        {
            if (PdfPlot.SettingsCyveVik.ShowInput)
            {
                // The index i is part of every file name, so the drawings of different load
                // combinations do not overwrite each other within one report.
                for (int i = 0; i < StringerModel.LoadCombinations.Count; i++)
                {
                    DisplayOptions displayOptions = new DisplayOptions();
                    displayOptions.activeView = ActiveView.Modelling;
                    Drawings.DrawStringerCharts(StringerModel.LoadCombinations[i], StringerModel.ReinforcementSettings, displayOptions, true, chart1, chartAxisX, chartAxisY, panel1, 0, double.NaN, double.NaN, double.NaN, double.NaN, true);

                    // Three files per drawing: the model area plus the two axis charts.
                    // AddStringerModel reads all three back from disk.
                    string ImagePath = DirectoryPath + "Temp/StringerModelInput" + string.Format("{0}.png", i);
                    string AxisXImagePath = DirectoryPath + "Temp/AxisXInput" + string.Format("{0}.png", i);
                    string AxisYImagePath = DirectoryPath + "Temp/AxisYInput" + string.Format("{0}.png", i);
                    SaveChartImage(chart1, ImagePath);
                    SaveChartImage(chartAxisX, AxisXImagePath);
                    SaveChartImage(chartAxisY, AxisYImagePath);

                    // AddStringerModel opens the saved PNGs, so the three SaveChartImage calls
                    // must come first.
                    Table StringerModelTable = AddStringerModel(ImagePath, AxisXImagePath, AxisYImagePath);
                    string[] TextArray = new string[] { "Input - " + StringerModel.LoadCombinations[i].Name };
                    string[] StylesArray = new string[] { "Heading2", "Normal" };
                    int[] nColumnsSpannedPerRow = new int[] { 0, 3 };
                    int[] nRowSpannedPerRow = new int[] { 0, 1 };
                    ParagraphAlignment[] paragraphAlignments = new ParagraphAlignment[] { ParagraphAlignment.Left, ParagraphAlignment.Right };

                    PdfPlot.BuildPdf.Addtable(StringerModelTable, TextArray, StylesArray, nColumnsSpannedPerRow, nRowSpannedPerRow, paragraphAlignments);
                }

                // Placed after the per-combination input drawings and still inside the ShowInput
                // check, so shear limits are reported only together with the input.
                AddModifyShearChartImage();
            }
        }

        /// <summary>
        /// Does nothing unless the model has a modified solution. In that case it draws one
        /// ReactionsAndShearForces view and follows it with a color legend of the limit groups.
        /// </summary>
        private void AddModifyShearChartImage()
        {
            if (StringerModel.CalculatedModifiedSolution)
            {
                DisplayOptions displayOptions = new DisplayOptions();
                displayOptions.activeView = ActiveView.ReactionsAndShearForces;
                // Drawn with a newly constructed LoadCombination instead of one from the model,
                // and with false as the last argument where the input drawings pass true.
                Drawings.DrawStringerCharts(new LoadCombination(), StringerModel.ReinforcementSettings, displayOptions, true, chart1, chartAxisX, chartAxisY, panel1, 0, double.NaN, double.NaN, double.NaN, double.NaN, false);

                // Fixed file names, because this drawing is produced at most once per report.
                string ImagePath = DirectoryPath + "Temp/StringerModelModifyShear.png";
                string AxisXImagePath = DirectoryPath + "Temp/AxisXModifyShear.png";
                string AxisYImagePath = DirectoryPath + "Temp/AxisYModifyShear.png";
                SaveChartImage(chart1, ImagePath);
                SaveChartImage(chartAxisX, AxisXImagePath);
                SaveChartImage(chartAxisY, AxisYImagePath);

                Table StringerModelTable = AddStringerModel(ImagePath, AxisXImagePath, AxisYImagePath);
                string[] TextArray = new string[] { "Shear Field Limits" };
                string[] StylesArray = new string[] { "Heading2", "Normal" };
                int[] nColumnsSpannedPerRow = new int[] { 0, 3 };
                int[] nRowSpannedPerRow = new int[] { 0, 1 };
                ParagraphAlignment[] paragraphAlignments = new ParagraphAlignment[] { ParagraphAlignment.Left, ParagraphAlignment.Right };

                PdfPlot.BuildPdf.Addtable(StringerModelTable, TextArray, StylesArray, nColumnsSpannedPerRow, nRowSpannedPerRow, paragraphAlignments);
                // The legend goes straight after the drawing, so its colors sit next to the figure
                // they describe.
                AddShearLimitText();
            }
        }

        /// <summary>
        /// Lays out the limit groups four per row. Each group takes three columns: a 0.5-wide color
        /// swatch, a 3-wide label and a 0.2-wide gap.
        /// </summary>
        private void AddShearLimitText()
        {
            double pottomMargin = 0;
            ParagraphAlignment paragraphAlignmentCentered = ParagraphAlignment.Center;
            // CreateTable returns a table that already has row 0, because the loop writes to
            // Rows[0] before adding any row.
            Table ShearLimitTable = PdfPlot.BuildPdf.CreateTable(new double[] { 0.5, 3, 0.2, 0.5, 3, 0.2, 0.5, 3, 0.2, 0.5, 3, 0.2 }, pottomMargin,
                new ParagraphAlignment[] { paragraphAlignmentCentered, ParagraphAlignment.Left, paragraphAlignmentCentered, paragraphAlignmentCentered, ParagraphAlignment.Left, paragraphAlignmentCentered,
                paragraphAlignmentCentered, ParagraphAlignment.Left, paragraphAlignmentCentered, paragraphAlignmentCentered, ParagraphAlignment.Left, paragraphAlignmentCentered });

            // columnCount is the swatch cell of the current group and columnCount2 is its label
            // cell, always one column to the right.
            int rowCount = 0;
            int columnCount = 0;
            int columnCount2 = 1;

            // Example with five groups: groups 1–4 fill columns 0, 3, 6 and 9 of row 0. A new row
            // is added after column 9, so group 5 goes to row 1, column 0.
            foreach (var l in StringerModel.ShearFieldLimitGroups)
            {
                ShearLimitTable.Rows[rowCount].Cells[columnCount].Shading.Color = ConvertColor(l.Color);
                ShearLimitTable.Rows[rowCount].Cells[columnCount2].AddParagraph("Limit " + l.DisplayShearLimitString + Variables.UnitShear.Unit);

                // Column 9 is the last swatch of the 12 columns, so the row wraps here. When the
                // group count is a multiple of four, a trailing empty row is still added.
                if (columnCount == 9)
                {
                    ShearLimitTable.AddRow();
                    rowCount++;
                    columnCount = 0;
                    columnCount2 = 1;
                }
                else
                {
                    columnCount += 3;
                    columnCount2 += 3;
                }
            }
            PdfPlot.BuildPdf.AddTableToDocument(ShearLimitTable);
        }
        #endregion

        #region AddNodeNumbersChartImage
        /// <summary>
        /// Redraws the model in Modelling view for the envelope maximum and then adds node numbers,
        /// before the charts are saved.
        /// </summary>
        private void AddNodeNumbersChartImage()
        {
            if (PdfPlot.SettingsCyveVik.ShowNodeNumbers)
            {
                DisplayOptions displayOptions = new DisplayOptions();
                displayOptions.activeView = ActiveView.Modelling;
                // Uses the envelope maximum as a single representative combination, since only the
                // model geometry and labels matter in this view.
                Drawings.DrawStringerCharts(StringerModel.EnvelopeLoadCombinationMax, StringerModel.ReinforcementSettings, displayOptions, true, chart1, chartAxisX, chartAxisY, panel1, 0, double.NaN, double.NaN, double.NaN, double.NaN, true);
                // Drawn after the full redraw and before saving, so the numbers are in the saved
                // image.
                Drawings.DrawNodeNumbers(true);

                string ImagePath = DirectoryPath + "Temp/StringerModelNodes.png";
                string AxisXImagePath = DirectoryPath + "Temp/AxisXNodes.png";
                string AxisYImagePath = DirectoryPath + "Temp/AxisYNodes.png";
                SaveChartImage(chart1, ImagePath);
                SaveChartImage(chartAxisX, AxisXImagePath);
                SaveChartImage(chartAxisY, AxisYImagePath);

                Table StringerModelTable = AddStringerModel(ImagePath, AxisXImagePath, AxisYImagePath);
                string[] TextArray = new string[] { "Node Numbers" };
                string[] StylesArray = new string[] { "Heading2", "Normal" };
                int[] nColumnsSpannedPerRow = new int[] { 0, 3 };
                int[] nRowSpannedPerRow = new int[] { 0, 1 };
                ParagraphAlignment[] paragraphAlignments = new ParagraphAlignment[] { ParagraphAlignment.Left, ParagraphAlignment.Right };

                PdfPlot.BuildPdf.Addtable(StringerModelTable, TextArray, StylesArray, nColumnsSpannedPerRow, nRowSpannedPerRow, paragraphAlignments);
            }
        }
        #endregion

        #region AddStringerNumbersChartImage
        /// <summary>
        /// Same steps as the node-number section, but labels stringers. It writes its own file
        /// names so that it cannot overwrite the node images.
        /// </summary>
        private void AddStringerNumbersChartImage()
        {
            if (PdfPlot.SettingsCyveVik.ShowStringerNumbers)
            {
                DisplayOptions displayOptions = new DisplayOptions();
                displayOptions.activeView = ActiveView.Modelling;
                Drawings.DrawStringerCharts(StringerModel.EnvelopeLoadCombinationMax, StringerModel.ReinforcementSettings, displayOptions, true, chart1, chartAxisX, chartAxisY, panel1, 0, double.NaN, double.NaN, double.NaN, double.NaN, true);
                Drawings.DrawStringerNumbers(true, false);

                string ImagePath = DirectoryPath + "Temp/StringerModelStringers.png";
                string AxisXImagePath = DirectoryPath + "Temp/AxisXStringers.png";
                string AxisYImagePath = DirectoryPath + "Temp/AxisYStringers.png";
                SaveChartImage(chart1, ImagePath);
                SaveChartImage(chartAxisX, AxisXImagePath);
                SaveChartImage(chartAxisY, AxisYImagePath);

                Table StringerModelTable = AddStringerModel(ImagePath, AxisXImagePath, AxisYImagePath);
                string[] TextArray = new string[] { "Stringer Numbers" };
                string[] StylesArray = new string[] { "Heading2", "Normal" };
                int[] nColumnsSpannedPerRow = new int[] { 0, 3 };
                int[] nRowSpannedPerRow = new int[] { 0, 1 };
                ParagraphAlignment[] paragraphAlignments = new ParagraphAlignment[] { ParagraphAlignment.Left, ParagraphAlignment.Right };

                PdfPlot.BuildPdf.Addtable(StringerModelTable, TextArray, StylesArray, nColumnsSpannedPerRow, nRowSpannedPerRow, paragraphAlignments);
            }
        }
        #endregion

        #region AddShearFieldNumbersChartImage
        /// <summary>
        /// Same steps again, but labels shear fields. It uses the distinct "ShearFields" file
        /// names.
        /// </summary>
        private void AddShearFieldNumbersChartImage()
        {
            if (PdfPlot.SettingsCyveVik.ShowShearFieldNumbers)
            {
                DisplayOptions displayOptions = new DisplayOptions();
                displayOptions.activeView = ActiveView.Modelling;
                Drawings.DrawStringerCharts(StringerModel.EnvelopeLoadCombinationMax, StringerModel.ReinforcementSettings, displayOptions, true, chart1, chartAxisX, chartAxisY, panel1, 0, double.NaN, double.NaN, double.NaN, double.NaN, true);
                Drawings.DrawShearFieldNumbers(true);

                string ImagePath = DirectoryPath + "Temp/StringerModelShearFields.png";
                string AxisXImagePath = DirectoryPath + "Temp/AxisXShearFields.png";
                string AxisYImagePath = DirectoryPath + "Temp/AxisYShearFields.png";
                SaveChartImage(chart1, ImagePath);
                SaveChartImage(chartAxisX, AxisXImagePath);
                SaveChartImage(chartAxisY, AxisYImagePath);

                Table StringerModelTable = AddStringerModel(ImagePath, AxisXImagePath, AxisYImagePath);
                string[] TextArray = new string[] { "Shear Field Numbers" };
                string[] StylesArray = new string[] { "Heading2", "Normal" };
                int[] nColumnsSpannedPerRow = new int[] { 0, 3 };
                int[] nRowSpannedPerRow = new int[] { 0, 1 };
                ParagraphAlignment[] paragraphAlignments = new ParagraphAlignment[] { ParagraphAlignment.Left, ParagraphAlignment.Right };

                PdfPlot.BuildPdf.Addtable(StringerModelTable, TextArray, StylesArray, nColumnsSpannedPerRow, nRowSpannedPerRow, paragraphAlignments);
            }
        }
        #endregion

        #region AddResultsChartImage
        /// <summary>
        /// Picks the combinations to report from two flags. If neither flag is set, the list stays
        /// empty and no result drawings are added.
        /// </summary>
        private void AddResultsChartImage()
        {
            if (PdfPlot.SettingsCyveVik.showResults)
            {
                List<LoadCombination> loadCombinations = new List<LoadCombination>();

                // Both flags set: the model's combined list, which holds the load combinations
                // plus both envelopes.
                if (PdfPlot.SettingsCyveVik.ShowEnvelopes && PdfPlot.SettingsCyveVik.ShowLoadcombinations)
                {
                    loadCombinations = StringerModel.LoadCombinationWithEnvelopeMaxAndMin;
                }
                else if (PdfPlot.SettingsCyveVik.ShowEnvelopes)
                {
                    // Envelopes only: the maximum is added first, then the minimum, so both are
                    // indexed in that order.
                    loadCombinations.Add(StringerModel.EnvelopeLoadCombinationMax);
                    loadCombinations.Add(StringerModel.EnvelopeLoadCombinationMin);
                }
                else if (PdfPlot.SettingsCyveVik.ShowLoadcombinations)
                {
                    // Assigns the model's own list rather than a copy. The loop only reads it.
                    loadCombinations = StringerModel.LoadCombinations;
                }

                // For each combination, the reactions-and-shear drawing is added before the
                // stringer-force drawings, which fixes the order in the PDF.
                for (int i = 0; i < loadCombinations.Count; i++)
                {
                    AddReactionsAndShearChartImage(loadCombinations, i);
                    AddStringerForcesChartImage(loadCombinations, i);
                }
            }
        }

        /// <summary>
        /// Adds one reactions-and-shear drawing for the combination at index i, which is also used
        /// in the file names.
        /// </summary>
        private void AddReactionsAndShearChartImage(List<LoadCombination> loadCombinations, int i)
        {
            // The casts to object force a reference comparison, so only the exact envelope-minimum
            // instance is skipped. Its index is still used, so a gap can appear in the file
            // numbering.
            if (PdfPlot.SettingsCyveVik.ShowReactionsAndShear && (object)loadCombinations[i] != (object)StringerModel.EnvelopeLoadCombinationMin)
            {
                DisplayOptions displayOptions = new DisplayOptions();
                displayOptions.activeView = ActiveView.ReactionsAndShearForces;
                Drawings.DrawStringerCharts(loadCombinations[i], StringerModel.ReinforcementSettings, displayOptions, true, chart1, chartAxisX, chartAxisY, panel1, 0, double.NaN, double.NaN, double.NaN, double.NaN, true);

                string ImagePath = DirectoryPath + "Temp/StringerModelReactionsAndShear" + string.Format("{0}.png", i);
                string AxisXImagePath = DirectoryPath + "Temp/AxisXReactionsAndShear" + string.Format("{0}.png", i);
                string AxisYImagePath = DirectoryPath + "Temp/AxisYReactionsAndShear" + string.Format("{0}.png", i);
                SaveChartImage(chart1, ImagePath);
                SaveChartImage(chartAxisX, AxisXImagePath);
                SaveChartImage(chartAxisY, AxisYImagePath);

                Table StringerModelTable = AddStringerModel(ImagePath, AxisXImagePath, AxisYImagePath);
                string[] TextArray = new string[] { "Reactions and Shear Forces - " + loadCombinations[i].Name };
                string[] StylesArray = new string[] { "Heading2", "Normal" };
                int[] nColumnsSpannedPerRow = new int[] { 0, 3 };
                int[] nRowSpannedPerRow = new int[] { 0, 1 };
                ParagraphAlignment[] paragraphAlignments = new ParagraphAlignment[] { ParagraphAlignment.Left, ParagraphAlignment.Right };

                PdfPlot.BuildPdf.Addtable(StringerModelTable, TextArray, StylesArray, nColumnsSpannedPerRow, nRowSpannedPerRow, paragraphAlignments);
            }
        }

        /// <summary>
        /// Adds one or two stringer-force drawings for combination i, depending on whether vertical
        /// and horizontal forces are shown separately.
        /// </summary>
        private void AddStringerForcesChartImage(List<LoadCombination> loadCombinations, int i)
        {
            // A local function that captures loadCombinations and i, and is reused for each force
            // view below.
            void AddStringerForcesImage(DisplayOptions displayOptions, string PathName, string HeaderText)
            {
                Drawings.DrawStringerCharts(loadCombinations[i], StringerModel.ReinforcementSettings, displayOptions, true, chart1, chartAxisX, chartAxisY, panel1, 0, double.NaN, double.NaN, double.NaN, double.NaN, false);

                // PathName and i together keep the file names unique. For example,
                // "StringerModelVerticalStringerForces" with i = 2 gives
                // StringerModelVerticalStringerForces2.png, and
                // AxisXStringerModelVerticalStringerForces2.png for the x axis.
                string ImagePath = DirectoryPath + "Temp/" + string.Format("{0}{1}.png", PathName, i);
                string AxisXImagePath = DirectoryPath + "Temp/AxisX" + string.Format("{0}{1}.png", PathName, i);
                string AxisYImagePath = DirectoryPath + "Temp/AxisY" + string.Format("{0}{1}.png", PathName, i);
                SaveChartImage(chart1, ImagePath);
                SaveChartImage(chartAxisX, AxisXImagePath);
                SaveChartImage(chartAxisY, AxisYImagePath);

                Table StringerModelTable = AddStringerModel(ImagePath, AxisXImagePath, AxisYImagePath);
                string[] TextArray = new string[] { HeaderText + " - " + loadCombinations[i].Name };
                string[] StylesArray = new string[] { "Heading2", "Normal" };
                int[] nColumnsSpannedPerRow = new int[] { 0, 3 };
                int[] nRowSpannedPerRow = new int[] { 0, 1 };
                ParagraphAlignment[] paragraphAlignments = new ParagraphAlignment[] { ParagraphAlignment.Left, ParagraphAlignment.Right };

                PdfPlot.BuildPdf.Addtable(StringerModelTable, TextArray, StylesArray, nColumnsSpannedPerRow, nRowSpannedPerRow, paragraphAlignments);
            }

            if (PdfPlot.SettingsCyveVik.ShowStringerForces)
            {
                DisplayOptions displayOptions = new DisplayOptions();
                displayOptions.activeView = ActiveView.StringerForces;

                // One DisplayOptions object is reused. Each call draws before the flags are
                // changed again, so the vertical-only drawing is done before the options switch to
                // horizontal-only.
                if (PdfPlot.SettingsCyveVik.ShowStringerForcesSeparete)
                {
                    displayOptions.showHorizontalStringerForces = false;
                    displayOptions.showVerticalStringerForces = true;
                    AddStringerForcesImage(displayOptions, "StringerModelVerticalStringerForces", "Vertical Stringer Forces");

                    // Switches to horizontal forces only, for the second drawing.
                    displayOptions.showHorizontalStringerForces = true;
                    displayOptions.showVerticalStringerForces = false;
                    AddStringerForcesImage(displayOptions, "StringerModelHorizontalStringerForces", "Horizontal Stringer Forces");
                }
                else
                {
                    displayOptions.showHorizontalStringerForces = true;
                    displayOptions.showVerticalStringerForces = true;
                    AddStringerForcesImage(displayOptions, "StringerModelStringerForces", "Stringer Forces");
                }
            }
        }
        #endregion

        #region AddReinforcement
        /// <summary>
        /// Adds one drawing in Reinforcement view, using the envelope maximum and the model's
        /// reinforcement settings.
        /// </summary>
        private void AddReinforcementChartImage()
        {
            if (PdfPlot.SettingsCyveVik.ShowReinforcementGraphicalView)
            {
                DisplayOptions displayOptions = new DisplayOptions();
                displayOptions.activeView = ActiveView.Reinforcement;
                Reinforcement.Settings reinforcementSettings = new Reinforcement.Settings();
                reinforcementSettings.ShowHorizontalStringerDescription = true;
                reinforcementSettings.ShowVerticalStringerDescription = true;
                reinforcementSettings.ShowShearDescription = true;
                reinforcementSettings.ShowHorizontalStringerForces = false;
                reinforcementSettings.ShowVerticalStringerForces = false;
                reinforcementSettings.ShowShearForces = false;

                // The model's ReinforcementSettings are what reach the drawing.
                Drawings.DrawStringerCharts(StringerModel.EnvelopeLoadCombinationMax, StringerModel.ReinforcementSettings, displayOptions, true, chart1, chartAxisX, chartAxisY, panel1, 0, double.NaN, double.NaN, double.NaN, double.NaN, false);

                string ImagePath = DirectoryPath + "Temp/StringerModelReinforcement.png";
                string AxisXImagePath = DirectoryPath + "Temp/AxisXReinforcement.png";
                string AxisYImagePath = DirectoryPath + "Temp/AxisYReinforcement.png";
                SaveChartImage(chart1, ImagePath);
                SaveChartImage(chartAxisX, AxisXImagePath);
                SaveChartImage(chartAxisY, AxisYImagePath);

                Table StringerModelTable = AddStringerModel(ImagePath, AxisXImagePath, AxisYImagePath);
                string[] TextArray = new string[] { "Reinforcement" };
                string[] StylesArray = new string[] { "Heading2", "Normal" };
                int[] nColumnsSpannedPerRow = new int[] { 0, 3 };
                int[] nRowSpannedPerRow = new int[] { 0, 1 };
                ParagraphAlignment[] paragraphAlignments = new ParagraphAlignment[] { ParagraphAlignment.Left, ParagraphAlignment.Right };

                PdfPlot.BuildPdf.Addtable(StringerModelTable, TextArray, StylesArray, nColumnsSpannedPerRow, nRowSpannedPerRow, paragraphAlignments);
                // An empty Normal paragraph adds space between this table and the fyd line that
                // follows it.
                PdfPlot.BuildPdf.AddText("", "Normal");
            }
        }

        /// <summary>
        /// The fyd line is shared by all three reinforcement outputs, so it is written once if any
        /// of them is enabled. PrintPDF calls it after the reinforcement drawing and before the
        /// tables.
        /// </summary>
        private void AddReinforcementFydText()
        {
            if (PdfPlot.SettingsCyveVik.ShowReinforcementGraphicalView || PdfPlot.SettingsCyveVik.ShowReinforcementStringerTable || PdfPlot.SettingsCyveVik.ShowReinforcementShearTable)
            {
                // ConvertToUnit is given fyd from the model's reinforcement settings and formats
                // it in the current unit.
                PdfPlot.BuildPdf.AddText("fyd = " + Variables.Unitfy.ConvertToUnit(StringerModel.ReinforcementSettings.fyd, true), "Normal");
            }
        }

        /// <summary>
        /// Builds a table with one row per shear reinforcement group that has at least one shear
        /// field. It has nine columns, with the color swatch first and u last.
        /// </summary>
        private void AddReinforcementShearTable()
        {
            if (PdfPlot.SettingsCyveVik.ShowReinforcementShearTable)
            {
                double pottomMargin = 0.75;
                ParagraphAlignment paragraphAlignmentCentered = ParagraphAlignment.Center;
                // All cells start centered. The data cells below override the alignment per
                // paragraph: the field list is left-aligned and numbers are right-aligned.
                Table ShearReinforcementTable = PdfPlot.BuildPdf.CreateTable(new double[] { 0.5, 5, 1, 1.5, 1.5, 1.5, 1.5, 1.5, 1 }, pottomMargin,
                    new ParagraphAlignment[] { paragraphAlignmentCentered, paragraphAlignmentCentered, paragraphAlignmentCentered, paragraphAlignmentCentered,
                paragraphAlignmentCentered, paragraphAlignmentCentered, paragraphAlignmentCentered, paragraphAlignmentCentered, paragraphAlignmentCentered });

                // Row 0 comes from CreateTable and is used as the gray header. Group rows are
                // appended after it.
                ShearReinforcementTable.Rows[0].Shading.Color = Colors.LightGray;
                ShearReinforcementTable.Rows[0].Cells[0].AddParagraph("#");
                ShearReinforcementTable.Rows[0].Cells[1].AddParagraph("Shear fields");
                ShearReinforcementTable.Rows[0].Cells[2].AddParagraph("n");
                ShearReinforcementTable.Rows[0].Cells[3].AddParagraph(@"ϕₓ [" + Variables.UnitReinforcement.Unit + "]");
                ShearReinforcementTable.Rows[0].Cells[4].AddParagraph(@"sₓ [" + Variables.UnitReinforcement.Unit + "]");
                ShearReinforcementTable.Rows[0].Cells[5].AddParagraph(@"ϕᵧ [" + Variables.UnitReinforcement.Unit + "]");
                ShearReinforcementTable.Rows[0].Cells[6].AddParagraph(@"sᵧ [" + Variables.UnitReinforcement.Unit + "]");
                ShearReinforcementTable.Rows[0].Cells[7].AddParagraph(@"cot(θ)");
                ShearReinforcementTable.Rows[0].Cells[8].AddParagraph(@"u");

                // A group whose ShearFields list is empty gets no row.
                foreach (var l in StringerModel.ShearReinforcementGroups)
                {
                    if (l.ShearFields.Count > 0)
                    {
                        Row row = ShearReinforcementTable.AddRow();
                        row.Cells[0].AddParagraph(l.Index.ToString("N0"));
                        row.Cells[0].Shading.Color = ConvertColor(l.Color);
                        // Adds a space after each comma, so a long list of shear fields can break
                        // across lines inside the 5-wide column.
                        row.Cells[1].AddParagraph(l.DisplayShearFieldsString.Replace(",", ", ")).Format.Alignment = ParagraphAlignment.Left;
                        row.Cells[2].AddParagraph(l.DisplayNLayersString).Format.Alignment = ParagraphAlignment.Right;
                        row.Cells[3].AddParagraph(l.DisplayØXString).Format.Alignment = ParagraphAlignment.Right;
                        row.Cells[4].AddParagraph(l.DisplaySpacingXString).Format.Alignment = ParagraphAlignment.Right;
                        row.Cells[5].AddParagraph(l.DisplayØYString).Format.Alignment = ParagraphAlignment.Right;
                        row.Cells[6].AddParagraph(l.DisplaySpacingYString).Format.Alignment = ParagraphAlignment.Right;
                        // Written with two decimals, for example 2.5 becomes "2.50".
                        row.Cells[7].AddParagraph(l.CotTheta.ToString("N2")).Format.Alignment = ParagraphAlignment.Right;
                        row.Cells[8].AddParagraph(l.DisplayUString).Format.Alignment = ParagraphAlignment.Right;

                        // u at or below 1 is shown in green and above 1 in red, so 1.00 is green
                        // and 1.01 is red.
                        if (l.u <= 1)
                        {
                            row.Cells[8].Format.Font.Color = Colors.Green;
                        }
                        else
                        {
                            row.Cells[8].Format.Font.Color = Colors.Red;
                        }

                        // Vertically centers every cell, so short values line up with a wrapped
                        // shear-field list in the same row.
                        foreach (Cell c in row.Cells)
                        {
                            c.VerticalAlignment = VerticalAlignment.Center;
                        }
                    }
                }
                PdfPlot.BuildPdf.AddTableToDocument(ShearReinforcementTable);
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Turns an RGB color into CMYK percentages for MigraDoc. K is one minus the largest
        /// channel, and C, M and Y are scaled by (1 − K).
        /// </summary>
        private Color ConvertColor(System.Drawing.Color color)
        {
            double var_r = ((double)color.R / 255);
            double var_g = ((double)color.G / 255);
            double var_b = ((double)color.B / 255);

            // Worked example, (255, 0, 0): r = 1, g = 0, b = 0, so K = 0, C = 0, M = 1, Y = 1.
            // That gives CMYK(0, 100, 100, 0).
            double var_K = 1 - System.Math.Max(System.Math.Max(var_r, var_g), var_b);
            double c1 = (1 - var_r - var_K) / (1 - var_K);
            double m = (1 - var_g - var_K) / (1 - var_K);
            double y = (1 - var_b - var_K) / (1 - var_K);

            // Fractions from 0 to 1 are scaled to the 0–100 range that FromCmyk takes.
            return Color.FromCmyk(c1 * 100, m * 100, y * 100, var_K * 100);
        }

        /// <summary>
        /// Writes the chart's current drawing as a PNG, replacing any file with the same path.
        /// </summary>
        private void SaveChartImage(Chart chart1, string ImagePath)
        {
            chart1.SaveImage(ImagePath, ChartImageFormat.Png);
        }

        /// <summary>
        /// Places one drawing in a two-column table: the y axis on the left and the model on the
        /// right. Row 1 holds the x-axis image, row 2 holds the y axis and the model, and row 0 is
        /// left empty. The model is scaled to fit the usable page area.
        /// </summary>
        private Table AddStringerModel(string ImagePath, string AxisXImagePath, string AxisYImagePath)
        {
            // Add table.
            double BottomMargin = 0;
            // Usable width is the page width minus 4 and then 1 more. The height below uses 8 and
            // 1 the same way, and the Width strings are written in cm.
            double OffsetTableWidth = PdfPlot.BuildPdf.PageWidth - 4 - 1;

            Table ModelTable = PdfPlot.BuildPdf.CreateTable(new double[] { 1, OffsetTableWidth }, BottomMargin, new ParagraphAlignment[] { ParagraphAlignment.Center, ParagraphAlignment.Center });

            // Row 1
            ModelTable.AddRow();
            // Row 0 spans both columns and is given no content here.
            ModelTable.Rows[0].Cells[0].MergeRight = 1;


            // Row 2
            ModelTable.AddRow();
            // Opened with System.Drawing only to read the pixel size, then disposed straight away
            // so the file is released before MigraDoc reads it by path.
            System.Drawing.Image ImageStringerModel = System.Drawing.Image.FromFile(ImagePath);
            var ImageStringerModelRatio = System.Convert.ToDouble(ImageStringerModel.Height) / System.Convert.ToDouble(ImageStringerModel.Width);
            ImageStringerModel.Dispose();

            #region Add Image                
            // The model image goes in row 2, column 1. It exists only because the two AddRow calls
            // above created rows 1 and 2 after the row that CreateTable made.
            Image StringerModelImage = ModelTable.Rows[2].Cells[1].AddImage(ImageSource.FromFile(ImagePath));
            // Height-to-width ratio of the usable page area, compared below with the image's own
            // ratio.
            double DocumentRatio = (PdfPlot.BuildPdf.PageHeight - 8 - 1) / (PdfPlot.BuildPdf.PageWidth - 4 - 1);

            // Example on a 21 × 29.7 page: the usable area is 16 × 20.7, a ratio of about 1.29. An
            // 800 × 1200 image (ratio 1.5) is height-limited, giving a width of 20.7 / 1.5 = 13.8
            // cm. A 1000 × 600 image (ratio 0.6) takes the full 16 cm.
            if (ImageStringerModelRatio > DocumentRatio)
            {
                StringerModelImage.Width = ((PdfPlot.BuildPdf.PageHeight - 8 - 1 - 0) / ImageStringerModelRatio).ToString() + "cm";
            }
            else
            {
                StringerModelImage.Width = (PdfPlot.BuildPdf.PageWidth - 4 - 1).ToString() + "cm";
            }
            StringerModelImage.LockAspectRatio = true;
            #endregion

            // Row 3
            Image AxisXImage = ModelTable.Rows[1].Cells[1].AddImage(ImageSource.FromFile(AxisXImagePath));
            // The x axis gets the same width as the model, with its aspect ratio locked, so its
            // scale lines up with the model above it.
            AxisXImage.Width = StringerModelImage.Width;
            AxisXImage.LockAspectRatio = true;


            #region Add Y Axis and Image
            Image AxisYImage = ModelTable.Rows[2].Cells[0].AddImage(ImageSource.FromFile(AxisYImagePath));
            // The model's rendered height is its width times its ratio. The y axis is given that
            // height so it matches the model beside it.
            AxisYImage.Height = (double)StringerModelImage.Width * ImageStringerModelRatio;
            AxisYImage.LockAspectRatio = true;

            // Read only for its width-to-height ratio, then disposed so the file is released.
            System.Drawing.Image ImageAxisY = System.Drawing.Image.FromFile(AxisYImagePath);
            var ImageAxisYRatio = System.Convert.ToDouble(ImageAxisY.Width) / System.Convert.ToDouble(ImageAxisY.Height);
            ImageAxisY.Dispose();

            // Column 0 is as wide as the scaled y-axis image, and column 1 as wide as the model.
            // This replaces the initial widths passed to CreateTable.
            ModelTable.Columns[0].Width = (double)AxisYImage.Height * ImageAxisYRatio;
            ModelTable.Columns[1].Width = StringerModelImage.Width;
            // Row 0 is fixed at 17 points. KeepWith = 2 keeps it on the same page as the two image
            // rows, so the block is not split across a page break.
            ModelTable.Rows[0].HeightRule = RowHeightRule.Exactly;
            ModelTable.Rows[0].Height = 17f;
            ModelTable.Rows[0].KeepWith = 2;
            #endregion

            return ModelTable;
        }
        #endregion

    }
}
