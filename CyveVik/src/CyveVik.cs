/*
 * Main window of a structural modelling tool built on WinForms charts and grids. The constructor
 * builds the controls, forces "." as the decimal separator for the UI thread, starts a new model,
 * optionally loads a file named by the first command-line argument, then shows the license
 * warning. When the Load event fires afterwards, CyveVik_Load registers the button images on
 * chart2 and chart3, stretches every plot to fill its chart, fits chart1's axes to the model
 * coordinates, draws the model and binds the input grids. IsLoaded turns true only at the end of
 * that sequence, and the binding lists and selection fields are shared by the form's handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Globalization;
using System.Drawing;
using CyveVik.Services;
using LinearProgramming;
using LinearProgramming.LimitGroups;
using LinearProgramming.Supports;
using LinearProgramming.Loads;
using LinearProgramming.Reinforcement;
using CyveVik.Enums;
using CyveVik.Properties;

namespace CyveVik
{
    public partial class CyveVik : Form
    {
        /// <summary>
        /// Starts false and is set to true only as the last statement of CyveVik_Load, so it stays
        /// false while the constructor and the awaits inside CyveVik_Load are still running.
        /// </summary>
        private bool IsLoaded { get; set; } = false;
        /// <summary>
        /// Each service field holds the instance returned by that service's static GetInstance
        /// call, taken once when the form is constructed.
        /// </summary>
        private readonly LicenseService _licenseService = LicenseService.GetInstance();
        private readonly FileLockService _fileLockService = FileLockService.GetInstance();
        /// <summary>
        /// The field name keeps its spelling; the only use shown is the session-start call at the
        /// end of CyveVik_Load.
        /// </summary>
        private readonly CyveVikTrackingService _trackingSerive = CyveVikTrackingService.GetInstance();

        /// <summary>
        /// Plain fields with no initializer, so they begin as null (or null and default(DateTime)
        /// for LastSaved) until other code assigns them; the axis setup in CyveVik_Load reads
        /// StringerModel.XCoordinates and StringerModel.YCoordinates, not these arrays.
        /// </summary>
        double[] XCoordinates;
        double[] YCoordinates;
        string Hover;
        string FileName;
        string SavePath;
        /// <summary>
        /// Created with default settings when the form is constructed, before any file is opened.
        /// </summary>
        MaterialOption Material = new MaterialOption();
        DateTime LastSaved;

        /// <summary>
        /// Each list is created empty together with the form, before InitializeComponent runs.
        /// DatabindDataToDatagridview is called near the end of CyveVik_Load, after the model has
        /// been drawn.
        /// </summary>
        private BindingList<ShearFieldLimitGroupModel> bindingListModifyShear = new BindingList<ShearFieldLimitGroupModel>();
        private BindingList<NodeSupport> bindingListInputPointSupports = new BindingList<NodeSupport>();
        private BindingList<StringerSupport> bindingListInputStringerSupports = new BindingList<StringerSupport>();
        private BindingList<NodeLoad> bindingListInputPointLoads = new BindingList<NodeLoad>();
        private BindingList<StringerLoad> bindingListInputStringerLoads = new BindingList<StringerLoad>();
        private BindingList<StringerReinforcementGroupModel> bindingListStringerReinforcement = new BindingList<StringerReinforcementGroupModel>();
        private BindingList<ShearReinforcementGroupModel> bindingListShearReinforcement = new BindingList<ShearReinforcementGroupModel>();

        /// <summary>
        /// Control fields assigned by InitializeComponent, which is the first call in the
        /// constructor; none of them may be used before that call returns.
        /// </summary>
        private IContainer components = null;
        private DataGridView InputPointLoads;
        private DataGridView InputPointSupports;
        private TableLayoutPanel tableLayoutPanel2;
        private RadioButton ShowStringerForces;
        private RadioButton ShowReactionsAndShearForces;
        private RadioButton ShowReinforcement;
        private ToolStripMenuItem fileToolStripMenuItem;
        private Button CalculateButton;
        private ToolStripMenuItem testToolStripMenuItem;
        private DataGridView InputStringerLoads;
        private ContextMenuStrip RemoveContextMenuStrip;
        private ToolStripMenuItem removeStringerAndShearFieldsToolStripMenuItem;
        private ToolStripMenuItem addStringersAndShearFieldsToolStripMenuItem;
        private Panel panel1;
        private Chart chart2;
        private Chart chart3;
        private DataGridView InputStringerSupports;
        private TrackBar TrackScaleX;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveasToolStripMenuItem;
        private ToolStripMenuItem exportPDFToolStripMenuItem;
        private Label label1;
        private RadioButton ShowModelling;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem unitsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem gettingStartedToolStripMenuItem;
        private ToolStripMenuItem onlineHelpToolStripMenuItem;
        private ToolStripMenuItem sendFeedbackToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem exportSettingsToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem1;
        private ToolStripMenuItem newToolStripMenuItem1;
        private ToolStripMenuItem openToolStripMenuItem2;
        private ToolStripMenuItem saveToolStripMenuItem1;
        private ToolStripMenuItem saveAsToolStripMenuItem1;
        private ToolStripMenuItem exportPDFToolStripMenuItem1;
        private ToolStripMenuItem settingsToolStripMenuItem1;
        private ToolStripMenuItem unitsToolStripMenuItem1;
        private ToolStripMenuItem exportSettingsToolStripMenuItem1;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem gettingStartedToolStripMenuItem1;
        private ToolStripMenuItem onlineHelpToolStripMenuItem1;
        private ToolStripMenuItem sendFeedbackToolStripMenuItem1;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private ToolStripMenuItem openToolStripMenuItem1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem2;
        private ToolStripMenuItem newToolStripMenuItem2;
        private ToolStripMenuItem openToolStripMenuItem3;
        private ToolStripMenuItem saveToolStripMenuItem2;
        private ToolStripMenuItem saveAsToolStripMenuItem2;
        private ToolStripMenuItem exportPDFToolStripMenuItem2;
        private ToolStripMenuItem settingsToolStripMenuItem2;
        private ToolStripMenuItem unitsToolStripMenuItem2;
        private ToolStripMenuItem exportPDFToolStripMenuItem3;
        private ToolStripMenuItem helpToolStripMenuItem2;
        private ToolStripMenuItem onlineHelpToolStripMenuItem2;
        private ToolStripMenuItem sendFeedbackToolStripMenuItem2;
        private ToolStripMenuItem aboutToolStripMenuItem2;
        private Label label5;
        private Chart chart1;
        private Button button1;
        private ToolStripMenuItem DocumentationToolStripMenuItem1;
        private ToolStripMenuItem solverSettingsToolStripMenuItem;
        private ComboBox LoadCombinationListBox;
        private Button buttonDeleteLoadcombination;
        private Button buttonAddLoadcombination;
        private TableLayoutPanel tableLayoutPanelPointSupport_Content;
        private TableLayoutPanel tableLayoutPanelPointSupport_Button;
        private Button buttonPointSupports;
        private ImageList imageList1;
        private TableLayoutPanel tableLayoutPanelSideBar;
        private TableLayoutPanel tableLayoutPanelStringerLoads_Button;
        private Button buttonStringerLoads;
        private TableLayoutPanel tableLayoutPanelPointLoads_Button;
        private Button buttonPointLoads;
        private TableLayoutPanel tableLayoutPanelStringerSupports_Button;
        private Button buttonStringerSupports;
        private TableLayoutPanel tableLayoutPanelStringerSupports_Content;
        private TableLayoutPanel tableLayoutPanelPointLoads_Content;
        private TableLayoutPanel tableLayoutPanelStringerLoads_Content;
        private TableLayoutPanel tableLayoutPanelLoadCombination_Content;
        private TableLayoutPanel tableLayoutPanelLoadCombination_Button;
        private Button buttonLoadCombination;
        private Button buttonEditLoadcombination;
        private Panel panel2;
        private Splitter splitter1;
        private Splitter splitter2;
        private TableLayoutPanel tableLayoutPanelModifyShear_Content;
        private DataGridView dataGridViewModifyShear;
        private TableLayoutPanel tableLayoutPanelModifyShear_Button;
        private Button buttonModifyShear;
        private ColorDialog colorDialog1;
        private TableLayoutPanel tableLayoutPanelStringerReinforcement_Content;
        private DataGridView dataGridViewStringerReinforcement;
        private TableLayoutPanel tableLayoutPanelStringerReinforcement_Button;
        private Button buttonStringerReinforcement;
        private Button buttonAutoReinforceStringers;
        private TableLayoutPanel tableLayoutPanelShearReinforcement_Content;
        private DataGridView dataGridViewShearReinforcement;
        private Button buttonAutoReinforceShearFields;
        private TableLayoutPanel tableLayoutPanelShearReinforcement_Button;
        private Button buttonShearReinforcement;
        private DataGridViewTextBoxColumn InputPointSupportsColumnNode;
        private DataGridViewCheckBoxColumn InputPointSupportsColumnFx;
        private DataGridViewTextBoxColumn InputPointSupportsColumnFxValue;
        private DataGridViewCheckBoxColumn InputPointSupportsColumnFy;
        private DataGridViewTextBoxColumn InputPointSupportsColumnFyValue;
        private DataGridViewButtonColumn InputPointSupportsDeleteButton;
        private DataGridViewTextBoxColumn InputStringerSupportsColumnStringers;
        private DataGridViewCheckBoxColumn InputStringerSupportsColumnFixed;
        private DataGridViewTextBoxColumn InputStringerSupportsColumnValue;
        private DataGridViewButtonColumn InputStringerSupportsColumnDeleteButton;
        private DataGridViewTextBoxColumn ModifyShearColumnIDColor;
        private DataGridViewTextBoxColumn ModifyShearColumnShearFields;
        private DataGridViewTextBoxColumn ModifyShearColumnLimit;
        private DataGridViewButtonColumn ModifyShearDeleteButton;
        private DataGridViewTextBoxColumn InputPointLoadsColumnNode;
        private DataGridViewTextBoxColumn InputPointLoadsColumnFx;
        private DataGridViewTextBoxColumn InputPointLoadsColumnFy;
        private DataGridViewButtonColumn InputPointLoadsColumnDeleteButton;
        private DataGridViewTextBoxColumn InputStringerLoadsColumnStringer;
        private DataGridViewTextBoxColumn InputStringerLoadsColumnF;
        private DataGridViewButtonColumn InputStringerLoadsColumnDeleteButton;
        private ContextMenuStrip ShearGroupsContextMenuStrip;
        private ToolStripMenuItem addToShearGroupToolStripMenuItem;
        private ToolStripMenuItem deleteFromShearGroupToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanelReinforcementSettings_Content;
        private TextBox textBoxFyd;
        private TextBox textBoxGammaS;
        private Label labelFyd;
        private Label labelGammaS;
        private Label labelFyk;
        private TextBox textBoxFyk;
        private TableLayoutPanel tableLayoutPanelReinforcementSettings_Button;
        private Button buttonReinforcementSettings;
        private ContextMenuStrip ReinforcementcontextMenuStrip;
        private ToolStripMenuItem addStringerReinforcementToolStripMenuItem;
        private ToolStripMenuItem deleteStringerReinforcementToolStripMenuItem;
        private ToolStripMenuItem addShearReinforcementToolStripMenuItem;
        private ToolStripMenuItem deleteShearReinforcementToolStripMenuItem;
        private DataGridViewTextBoxColumn StringerReinforcementColumnIDColor;
        private DataGridViewTextBoxColumn StringerReinforcementColumnStringers;
        private DataGridViewTextBoxColumn StringerReinforcementColumnN;
        private DataGridViewTextBoxColumn StringerReinforcementColumnDiameter;
        private DataGridViewTextBoxColumn StringerReinforcementColumnUtilization;
        private DataGridViewButtonColumn StringerReinforcementColumnDeleteButton;
        private ToolStripMenuItem compressionOnlyToolStripMenuItem;
        private ToolStripMenuItem addStringersToolStripMenuItem;
        private ToolStripMenuItem removeStringersToolStripMenuItem;
        private ToolStripMenuItem CompressionOnlyStringersToolStripMenuItem;
        private ToolStripMenuItem shearFieldsToolStripMenuItem;
        private ToolStripMenuItem addShearFieldsToolStripMenuItem;
        private ToolStripMenuItem removeShearFieldsToolStripMenuItem;
        private Label label2;
        private CheckBox checkBoxVerticalStringerForces;
        private CheckBox checkBoxHorizontalStringerForces;
        private CheckBox checkBoxShearDescription;
        private CheckBox checkBoxVerticalStringerDescription;
        private CheckBox checkBoxShearForces;
        private Label label4;
        private Label label3;
        private CheckBox checkBoxHorizontalStringerDescription;
        private TableLayoutPanel tableLayoutPanelSolutionGroup;
        private TableLayoutPanel tableLayoutPanelStringerForcesGroup;
        private RadioButton radioButtonShowBothStringerForces;
        private RadioButton radioButtonShowHorizontalStringerForces;
        private RadioButton radioButtonShowVerticalStringerForces;
        private Label label6;
        private RadioButton radioButtonShowInitialSolution;
        private RadioButton radioButtonShowModifiedSolution;
        private Label label7;
        private Button buttonAutoReinforceSettings;
        private Button buttonShearReinforcementSettings;
        private Button buttonDeleteStringerReinforcement;
        private Button buttonDeleteShearReinforcement;
        private DataGridViewTextBoxColumn ShearReinforcementColumnIDColor;
        private DataGridViewTextBoxColumn ShearReinforcementColumnShearFields;
        private DataGridViewTextBoxColumn ShearReinforcementColumnN;
        private DataGridViewTextBoxColumn ShearReinforcementColumnDiameterX;
        private DataGridViewTextBoxColumn ShearReinforcementColumnSpacingX;
        private DataGridViewTextBoxColumn ShearReinforcementColumnDiameterY;
        private DataGridViewTextBoxColumn ShearReinforcementColumnSpacingY;
        private DataGridViewTextBoxColumn ShearReinforcementColumnUtilization;
        private DataGridViewButtonColumn ShearReinforcementColumnDeleteButton;
        private ToolTip toolTip1;
        private ToolStripMenuItem cyveVikAPIHelpToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem uniformLoadToolStripMenuItem;
        private ToolStripMenuItem shearWallToolStripMenuItem;
        private ToolStripMenuItem gettingStartedToolStripMenuItem2;
        private ToolStripMenuItem materialOptionsToolStripMenuItem;

        /// <summary>
        /// Order matters here: controls must exist before the menu bar setup and event wiring, and
        /// the culture is changed before NewFile so that any numbers it formats or parses already
        /// use the "." separator.
        /// </summary>
        public CyveVik(string[] args)
        {
            InitializeComponent();
            SetUpSigninMenubar();

            // The current culture is read-only, so a clone is modified and then installed. Only
            // the UI thread is changed. With these separators, 1234.5 formats as "1,234.5" with
            // grouping and parses back the same way, whatever the machine's regional settings are.
            CultureInfo customCulture = (CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            customCulture.NumberFormat.NumberGroupSeparator = ",";
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;

            // Routes mouse-wheel events on chart1 to chart1_MouseWheel.
            chart1.MouseWheel += chart1_MouseWheel;

            // Blocks the UI thread for at most 1000 ms waiting on NewFile. The boolean result of
            // Wait is discarded, so construction goes on whether or not NewFile has finished by
            // then.
            NewFile().Wait(1000);

            // The first command-line argument is treated as the path of a saved file, and any
            // further arguments are ignored. If getSavedObjectFromFile returns null, nothing is
            // loaded and the model created by NewFile stays.
            if (args.Length > 0)
            {
                object savedObject = getSavedObjectFromFile(args[0]);
                if (savedObject != null)
                    LoadFromFile(savedObject, false);
            }
            // Runs last, so the warning is set up on a form whose model is already in place.
            _licenseService.ActivateLicenseWarningWindow(this);
        }

        /// <summary>
        /// Selection state for the chart. The start coordinates begin as NaN, and any comparison
        /// with NaN is false, so code reading them has to test with double.IsNaN rather than with
        /// == or &lt;.
        /// </summary>
        private RectangleAnnotation SelectedAnnotation { get; set; }
        private double SelectionStartX = Double.NaN;
        private double SelectionStartY = Double.NaN;

        /// <summary>
        /// Starts at 0, the first entry, and is not reset by anything in this constructor.
        /// </summary>
        int SelectedLoadCombinationIndex = 0;

        /// <summary>
        /// An async void event handler: the form does not wait for it, so the code after each await
        /// runs later on the UI thread. An exception thrown there cannot be caught by the caller
        /// that raised Load.
        /// </summary>
        private async void CyveVik_Load(object sender, EventArgs e)
        {
            // Each chart image is registered under a name in a normal and a "Selected" variant, so
            // chart elements can refer to it by that exact string. chart2 gets the vertical
            // shear-field images and chart3 the horizontal ones, so a name used on one chart is
            // not found on the other unless both register it.
            chart2.Images.Add(new NamedImage("AddStringer", Resources.Add_Stringer));
            chart2.Images.Add(new NamedImage("AddStringerSelected", Resources.Add_Stringer_Selected));
            chart2.Images.Add(new NamedImage("AddFirstVerticalShearField", Resources.Add_First_Vertical_ShearField));
            chart2.Images.Add(new NamedImage("AddFirstVerticalShearFieldSelected", Resources.Add_First_Vertical_ShearField_Selected));
            chart2.Images.Add(new NamedImage("AddLastVerticalShearField", Resources.Add_Last_Vertical_ShearField));
            chart2.Images.Add(new NamedImage("AddLastVerticalShearFieldSelected", Resources.Add_Last_Vertical_ShearField_Selected));
            chart2.Images.Add(new NamedImage("RemoveStringer", Resources.Remove_Stringer));
            chart2.Images.Add(new NamedImage("RemoveStringerSelected", Resources.Remove_Stringer_Selected));
            chart2.Images.Add(new NamedImage("RemoveFirstVerticalShearField", Resources.Remove_First_Vertical_ShearField));
            chart2.Images.Add(new NamedImage("RemoveFirstVerticalShearFieldSelected", Resources.Remove_First_Vertical_ShearField_Selected));
            chart2.Images.Add(new NamedImage("RemoveLastVerticalShearField", Resources.Remove_Last_Vertical_ShearField));
            chart2.Images.Add(new NamedImage("RemoveLastVerticalShearFieldSelected", Resources.Remove_Last_Vertical_ShearField_Selected));

            chart3.Images.Add(new NamedImage("AddStringer", Resources.Add_Stringer));
            chart3.Images.Add(new NamedImage("AddStringerSelected", Resources.Add_Stringer_Selected));
            // The names are spelled "Hoizontal" exactly as they appear here, and any lookup of
            // these images has to use that same spelling to match.
            chart3.Images.Add(new NamedImage("AddFirstHoizontalShearField", Resources.Add_First_Hoizontal_ShearField));
            chart3.Images.Add(new NamedImage("AddFirstHoizontalShearFieldSelected", Resources.Add_First_Hoizontal_ShearField_Selected));
            chart3.Images.Add(new NamedImage("AddLastHoizontalShearField", Resources.Add_Last_Hoizontal_ShearField));
            chart3.Images.Add(new NamedImage("AddLastHoizontalShearFieldSelected", Resources.Add_Last_Hoizontal_ShearField_Selected));
            chart3.Images.Add(new NamedImage("RemoveStringer", Resources.Remove_Stringer));
            chart3.Images.Add(new NamedImage("RemoveStringerSelected", Resources.Remove_Stringer_Selected));
            chart3.Images.Add(new NamedImage("RemoveFirstHoizontalShearField", Resources.Remove_First_Hoizontal_ShearField));
            chart3.Images.Add(new NamedImage("RemoveFirstHoizontalShearFieldSelected", Resources.Remove_First_Hoizontal_ShearField_Selected));
            chart3.Images.Add(new NamedImage("RemoveLastHoizontalShearField", Resources.Remove_Last_Hoizontal_ShearField));
            chart3.Images.Add(new NamedImage("RemoveLastHoizontalShearFieldSelected", Resources.Remove_Last_Hoizontal_ShearField_Selected));


            // Positions are percentages. The inner plot is set to cover all of the chart area, and
            // the chart area to cover all of the chart, so no space is kept for axis labels or
            // margins. The same three settings are repeated for chart2 and chart3.
            chart1.ChartAreas[0].InnerPlotPosition.X = 0;
            chart1.ChartAreas[0].InnerPlotPosition.Y = 0;
            chart1.ChartAreas[0].InnerPlotPosition.Height = 100;
            chart1.ChartAreas[0].InnerPlotPosition.Width = 100;
            chart1.ChartAreas[0].Position = new ElementPosition(0, 0, 100, 100);

            chart2.ChartAreas[0].InnerPlotPosition.X = 0;
            chart2.ChartAreas[0].InnerPlotPosition.Y = 0;
            chart2.ChartAreas[0].InnerPlotPosition.Height = 100;
            chart2.ChartAreas[0].InnerPlotPosition.Width = 100;
            chart2.ChartAreas[0].Position = new ElementPosition(0, 0, 100, 100);

            chart3.ChartAreas[0].InnerPlotPosition.X = 0;
            chart3.ChartAreas[0].InnerPlotPosition.Y = 0;
            chart3.ChartAreas[0].InnerPlotPosition.Height = 100;
            chart3.ChartAreas[0].InnerPlotPosition.Width = 100;
            chart3.ChartAreas[0].Position = new ElementPosition(0, 0, 100, 100);

            // Axis bounds are set to the extremes of the model's coordinates, e.g. X values {0,
            // 2.5, 5} give an X axis from 0 to 5. The LINQ Max and Min calls throw
            // InvalidOperationException on an empty sequence, so the coordinate arrays need at
            // least one value at this point. These bounds are fixed before DrawStringerModel runs.
            chart1.ChartAreas[0].AxisX.Maximum = StringerModel.XCoordinates.Max();
            chart1.ChartAreas[0].AxisX.Minimum = StringerModel.XCoordinates.Min();
            chart1.ChartAreas[0].AxisY.Maximum = StringerModel.YCoordinates.Max();
            chart1.ChartAreas[0].AxisY.Minimum = StringerModel.YCoordinates.Min();

            // Header, units and drawing are refreshed before the load-combination list is filled
            // and before the grids are bound further down.
            UpdateProcessLine();
            UpdateUnitsInHeader();
            DrawStringerModel();
            UpdateLoadCombinationsList();

            // A transparent WinForms label paints its parent's background. Making chart1 the
            // parent lets the chart show through the label instead of the form's background.
            label5.Parent = chart1;
            label5.BackColor = Color.Transparent;

            // If the awaited license is null, label5 keeps the text it had before. Otherwise
            // GetLicense is awaited a second time, and the description of that second result
            // becomes the label text.
            if (await _licenseService.GetLicense() != null)
            {
                label5.Text = (await _licenseService.GetLicense()).GetLicenseDescription();
            }

            // Both calls come after the awaits above, so they run in a later continuation on the
            // UI thread, not during the first synchronous part of Load.
            SetupSidePanel();
            DatabindDataToDatagridview();

            if (_licenseService.GetLicense() != null)
            {
                // Continue. 
            }
            else
            {
                Environment.Exit(Environment.ExitCode);
            }

            // The ?. operator skips the call when the field is null, so no exception is thrown in
            // that case.
            _trackingSerive?.TrackSessionStarted();

            // Set only after every step above has completed without throwing. If any step throws,
            // IsLoaded stays false.
            IsLoaded = true;
        }
    }
}
