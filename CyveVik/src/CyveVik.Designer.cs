using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace CyveVik
{
    public partial class CyveVik : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout; edit through the designer, since manual changes here are
        /// regenerated on save.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyveVik));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
            this.InputStringerSupports = new System.Windows.Forms.DataGridView();
            this.InputStringerSupportsColumnStringers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputStringerSupportsColumnFixed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InputStringerSupportsColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputStringerSupportsColumnDeleteButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.InputStringerLoads = new System.Windows.Forms.DataGridView();
            this.InputStringerLoadsColumnStringer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputStringerLoadsColumnF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputStringerLoadsColumnDeleteButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.InputPointLoads = new System.Windows.Forms.DataGridView();
            this.InputPointLoadsColumnNode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputPointLoadsColumnFx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputPointLoadsColumnFy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputPointLoadsColumnDeleteButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.InputPointSupports = new System.Windows.Forms.DataGridView();
            this.InputPointSupportsColumnNode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputPointSupportsColumnFx = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InputPointSupportsColumnFxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputPointSupportsColumnFy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InputPointSupportsColumnFyValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputPointSupportsDeleteButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ShowModelling = new System.Windows.Forms.RadioButton();
            this.ShowStringerForces = new System.Windows.Forms.RadioButton();
            this.ShowReactionsAndShearForces = new System.Windows.Forms.RadioButton();
            this.ShowReinforcement = new System.Windows.Forms.RadioButton();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gettingStartedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CalculateButton = new System.Windows.Forms.Button();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addStringersAndShearFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeStringerAndShearFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compressionOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addStringersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeStringersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CompressionOnlyStringersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shearFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addShearFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeShearFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TrackScaleX = new System.Windows.Forms.TrackBar();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tableLayoutPanelSideBar = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelReinforcementSettings_Content = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxHorizontalStringerDescription = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxShearDescription = new System.Windows.Forms.CheckBox();
            this.checkBoxVerticalStringerDescription = new System.Windows.Forms.CheckBox();
            this.checkBoxShearForces = new System.Windows.Forms.CheckBox();
            this.checkBoxHorizontalStringerForces = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxFyd = new System.Windows.Forms.TextBox();
            this.textBoxGammaS = new System.Windows.Forms.TextBox();
            this.labelFyd = new System.Windows.Forms.Label();
            this.labelGammaS = new System.Windows.Forms.Label();
            this.labelFyk = new System.Windows.Forms.Label();
            this.textBoxFyk = new System.Windows.Forms.TextBox();
            this.checkBoxVerticalStringerForces = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelReinforcementSettings_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonReinforcementSettings = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanelShearReinforcement_Content = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDeleteShearReinforcement = new System.Windows.Forms.Button();
            this.dataGridViewShearReinforcement = new System.Windows.Forms.DataGridView();
            this.ShearReinforcementColumnIDColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShearReinforcementColumnShearFields = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShearReinforcementColumnN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShearReinforcementColumnDiameterX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShearReinforcementColumnSpacingX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShearReinforcementColumnDiameterY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShearReinforcementColumnSpacingY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShearReinforcementColumnUtilization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShearReinforcementColumnDeleteButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.buttonAutoReinforceShearFields = new System.Windows.Forms.Button();
            this.buttonShearReinforcementSettings = new System.Windows.Forms.Button();
            this.tableLayoutPanelShearReinforcement_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonShearReinforcement = new System.Windows.Forms.Button();
            this.tableLayoutPanelStringerReinforcement_Content = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDeleteStringerReinforcement = new System.Windows.Forms.Button();
            this.buttonAutoReinforceSettings = new System.Windows.Forms.Button();
            this.dataGridViewStringerReinforcement = new System.Windows.Forms.DataGridView();
            this.StringerReinforcementColumnIDColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StringerReinforcementColumnStringers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StringerReinforcementColumnN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StringerReinforcementColumnDiameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StringerReinforcementColumnUtilization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StringerReinforcementColumnDeleteButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.buttonAutoReinforceStringers = new System.Windows.Forms.Button();
            this.tableLayoutPanelStringerReinforcement_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonStringerReinforcement = new System.Windows.Forms.Button();
            this.tableLayoutPanelModifyShear_Content = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewModifyShear = new System.Windows.Forms.DataGridView();
            this.ModifyShearColumnIDColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModifyShearColumnShearFields = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModifyShearColumnLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModifyShearDeleteButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanelModifyShear_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonModifyShear = new System.Windows.Forms.Button();
            this.tableLayoutPanelLoadCombination_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonLoadCombination = new System.Windows.Forms.Button();
            this.tableLayoutPanelStringerLoads_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonStringerLoads = new System.Windows.Forms.Button();
            this.tableLayoutPanelPointLoads_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPointLoads = new System.Windows.Forms.Button();
            this.tableLayoutPanelStringerSupports_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonStringerSupports = new System.Windows.Forms.Button();
            this.tableLayoutPanelPointSupport_Button = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPointSupports = new System.Windows.Forms.Button();
            this.tableLayoutPanelPointSupport_Content = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelStringerSupports_Content = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelPointLoads_Content = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelStringerLoads_Content = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelLoadCombination_Content = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelStringerForcesGroup = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonShowBothStringerForces = new System.Windows.Forms.RadioButton();
            this.radioButtonShowHorizontalStringerForces = new System.Windows.Forms.RadioButton();
            this.radioButtonShowVerticalStringerForces = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanelSolutionGroup = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonShowInitialSolution = new System.Windows.Forms.RadioButton();
            this.radioButtonShowModifiedSolution = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonEditLoadcombination = new System.Windows.Forms.Button();
            this.buttonDeleteLoadcombination = new System.Windows.Forms.Button();
            this.LoadCombinationListBox = new System.Windows.Forms.ComboBox();
            this.buttonAddLoadcombination = new System.Windows.Forms.Button();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPDFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.unitsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gettingStartedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sendFeedbackToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPDFToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.unitsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.materialOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solverSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPDFToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uniformLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shearWallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.gettingStartedToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sendFeedbackToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cyveVikAPIHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DocumentationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.ShearGroupsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToShearGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFromShearGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReinforcementcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addStringerReinforcementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteStringerReinforcementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addShearReinforcementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteShearReinforcementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.InputStringerSupports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputStringerLoads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputPointLoads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputPointSupports)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.RemoveContextMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackScaleX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.tableLayoutPanelSideBar.SuspendLayout();
            this.tableLayoutPanelReinforcementSettings_Content.SuspendLayout();
            this.tableLayoutPanelReinforcementSettings_Button.SuspendLayout();
            this.tableLayoutPanelShearReinforcement_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewShearReinforcement)).BeginInit();
            this.tableLayoutPanelShearReinforcement_Button.SuspendLayout();
            this.tableLayoutPanelStringerReinforcement_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStringerReinforcement)).BeginInit();
            this.tableLayoutPanelStringerReinforcement_Button.SuspendLayout();
            this.tableLayoutPanelModifyShear_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewModifyShear)).BeginInit();
            this.tableLayoutPanelModifyShear_Button.SuspendLayout();
            this.tableLayoutPanelLoadCombination_Button.SuspendLayout();
            this.tableLayoutPanelStringerLoads_Button.SuspendLayout();
            this.tableLayoutPanelPointLoads_Button.SuspendLayout();
            this.tableLayoutPanelStringerSupports_Button.SuspendLayout();
            this.tableLayoutPanelPointSupport_Button.SuspendLayout();
            this.tableLayoutPanelPointSupport_Content.SuspendLayout();
            this.tableLayoutPanelStringerSupports_Content.SuspendLayout();
            this.tableLayoutPanelPointLoads_Content.SuspendLayout();
            this.tableLayoutPanelStringerLoads_Content.SuspendLayout();
            this.tableLayoutPanelLoadCombination_Content.SuspendLayout();
            this.tableLayoutPanelStringerForcesGroup.SuspendLayout();
            this.tableLayoutPanelSolutionGroup.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ShearGroupsContextMenuStrip.SuspendLayout();
            this.ReinforcementcontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // InputStringerSupports
            // 
            this.InputStringerSupports.AllowUserToResizeColumns = false;
            this.InputStringerSupports.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InputStringerSupports.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.InputStringerSupports.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InputStringerSupports.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputStringerSupportsColumnStringers,
            this.InputStringerSupportsColumnFixed,
            this.InputStringerSupportsColumnValue,
            this.InputStringerSupportsColumnDeleteButton});
            this.InputStringerSupports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputStringerSupports.Location = new System.Drawing.Point(0, 0);
            this.InputStringerSupports.Margin = new System.Windows.Forms.Padding(0);
            this.InputStringerSupports.Name = "InputStringerSupports";
            this.InputStringerSupports.RowHeadersVisible = false;
            this.InputStringerSupports.RowHeadersWidth = 51;
            this.InputStringerSupports.RowTemplate.Height = 24;
            this.InputStringerSupports.Size = new System.Drawing.Size(368, 19);
            this.InputStringerSupports.TabIndex = 13;
            this.InputStringerSupports.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Datagridview_CellBeginEdit);
            this.InputStringerSupports.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InputStringerSupports_CellClick);
            this.InputStringerSupports.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEndEdit);
            this.InputStringerSupports.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEnter);
            this.InputStringerSupports.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datagridview_CellPainting);
            this.InputStringerSupports.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Datagridview_EditingControlShowing);
            this.InputStringerSupports.Leave += new System.EventHandler(this.Datagridview_Leave);
            this.InputStringerSupports.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_RowValidated);
            // 
            // InputStringerSupportsColumnStringers
            // 
            this.InputStringerSupportsColumnStringers.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InputStringerSupportsColumnStringers.DefaultCellStyle = dataGridViewCellStyle10;
            this.InputStringerSupportsColumnStringers.HeaderText = "Stringer";
            this.InputStringerSupportsColumnStringers.MinimumWidth = 6;
            this.InputStringerSupportsColumnStringers.Name = "InputStringerSupportsColumnStringers";
            this.InputStringerSupportsColumnStringers.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InputStringerSupportsColumnFixed
            // 
            this.InputStringerSupportsColumnFixed.HeaderText = "Fixed";
            this.InputStringerSupportsColumnFixed.MinimumWidth = 6;
            this.InputStringerSupportsColumnFixed.Name = "InputStringerSupportsColumnFixed";
            this.InputStringerSupportsColumnFixed.ReadOnly = true;
            this.InputStringerSupportsColumnFixed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputStringerSupportsColumnFixed.Width = 50;
            // 
            // InputStringerSupportsColumnValue
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InputStringerSupportsColumnValue.DefaultCellStyle = dataGridViewCellStyle11;
            this.InputStringerSupportsColumnValue.HeaderText = "F [N]";
            this.InputStringerSupportsColumnValue.MinimumWidth = 6;
            this.InputStringerSupportsColumnValue.Name = "InputStringerSupportsColumnValue";
            this.InputStringerSupportsColumnValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InputStringerSupportsColumnValue.Width = 75;
            // 
            // InputStringerSupportsColumnDeleteButton
            // 
            this.InputStringerSupportsColumnDeleteButton.HeaderText = "";
            this.InputStringerSupportsColumnDeleteButton.MinimumWidth = 6;
            this.InputStringerSupportsColumnDeleteButton.Name = "InputStringerSupportsColumnDeleteButton";
            this.InputStringerSupportsColumnDeleteButton.Text = "";
            this.InputStringerSupportsColumnDeleteButton.UseColumnTextForButtonValue = true;
            this.InputStringerSupportsColumnDeleteButton.Width = 25;
            // 
            // InputStringerLoads
            // 
            this.InputStringerLoads.AllowUserToResizeColumns = false;
            this.InputStringerLoads.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InputStringerLoads.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.InputStringerLoads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InputStringerLoads.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputStringerLoadsColumnStringer,
            this.InputStringerLoadsColumnF,
            this.InputStringerLoadsColumnDeleteButton});
            this.InputStringerLoads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputStringerLoads.Location = new System.Drawing.Point(2, 2);
            this.InputStringerLoads.Margin = new System.Windows.Forms.Padding(2);
            this.InputStringerLoads.Name = "InputStringerLoads";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InputStringerLoads.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.InputStringerLoads.RowHeadersVisible = false;
            this.InputStringerLoads.RowHeadersWidth = 51;
            this.InputStringerLoads.RowTemplate.Height = 24;
            this.InputStringerLoads.Size = new System.Drawing.Size(364, 15);
            this.InputStringerLoads.TabIndex = 11;
            this.InputStringerLoads.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Datagridview_CellBeginEdit);
            this.InputStringerLoads.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InputStringerLoads_CellClick);
            this.InputStringerLoads.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEndEdit);
            this.InputStringerLoads.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEnter);
            this.InputStringerLoads.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datagridview_CellPainting);
            this.InputStringerLoads.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Datagridview_EditingControlShowing);
            this.InputStringerLoads.Leave += new System.EventHandler(this.Datagridview_Leave);
            this.InputStringerLoads.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_RowValidated);
            // 
            // InputStringerLoadsColumnStringer
            // 
            this.InputStringerLoadsColumnStringer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.NullValue = null;
            this.InputStringerLoadsColumnStringer.DefaultCellStyle = dataGridViewCellStyle19;
            this.InputStringerLoadsColumnStringer.HeaderText = "Stringer";
            this.InputStringerLoadsColumnStringer.MinimumWidth = 6;
            this.InputStringerLoadsColumnStringer.Name = "InputStringerLoadsColumnStringer";
            this.InputStringerLoadsColumnStringer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // InputStringerLoadsColumnF
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            this.InputStringerLoadsColumnF.DefaultCellStyle = dataGridViewCellStyle20;
            this.InputStringerLoadsColumnF.HeaderText = "F [N]";
            this.InputStringerLoadsColumnF.MinimumWidth = 6;
            this.InputStringerLoadsColumnF.Name = "InputStringerLoadsColumnF";
            this.InputStringerLoadsColumnF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InputStringerLoadsColumnF.Width = 75;
            // 
            // InputStringerLoadsColumnDeleteButton
            // 
            this.InputStringerLoadsColumnDeleteButton.HeaderText = "";
            this.InputStringerLoadsColumnDeleteButton.MinimumWidth = 6;
            this.InputStringerLoadsColumnDeleteButton.Name = "InputStringerLoadsColumnDeleteButton";
            this.InputStringerLoadsColumnDeleteButton.Text = "";
            this.InputStringerLoadsColumnDeleteButton.UseColumnTextForButtonValue = true;
            this.InputStringerLoadsColumnDeleteButton.Width = 25;
            // 
            // InputPointLoads
            // 
            this.InputPointLoads.AllowUserToResizeColumns = false;
            this.InputPointLoads.AllowUserToResizeRows = false;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InputPointLoads.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.InputPointLoads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InputPointLoads.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputPointLoadsColumnNode,
            this.InputPointLoadsColumnFx,
            this.InputPointLoadsColumnFy,
            this.InputPointLoadsColumnDeleteButton});
            this.InputPointLoads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputPointLoads.Location = new System.Drawing.Point(2, 2);
            this.InputPointLoads.Margin = new System.Windows.Forms.Padding(2);
            this.InputPointLoads.Name = "InputPointLoads";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InputPointLoads.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.InputPointLoads.RowHeadersVisible = false;
            this.InputPointLoads.RowHeadersWidth = 51;
            this.InputPointLoads.RowTemplate.Height = 24;
            this.InputPointLoads.Size = new System.Drawing.Size(364, 15);
            this.InputPointLoads.TabIndex = 9;
            this.InputPointLoads.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Datagridview_CellBeginEdit);
            this.InputPointLoads.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InputPointLoads_CellClick);
            this.InputPointLoads.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEndEdit);
            this.InputPointLoads.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEnter);
            this.InputPointLoads.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datagridview_CellPainting);
            this.InputPointLoads.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Datagridview_EditingControlShowing);
            this.InputPointLoads.Leave += new System.EventHandler(this.Datagridview_Leave);
            this.InputPointLoads.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_RowValidated);
            // 
            // InputPointLoadsColumnNode
            // 
            this.InputPointLoadsColumnNode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.NullValue = null;
            this.InputPointLoadsColumnNode.DefaultCellStyle = dataGridViewCellStyle26;
            this.InputPointLoadsColumnNode.HeaderText = "Node";
            this.InputPointLoadsColumnNode.MinimumWidth = 6;
            this.InputPointLoadsColumnNode.Name = "InputPointLoadsColumnNode";
            this.InputPointLoadsColumnNode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // InputPointLoadsColumnFx
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "N2";
            this.InputPointLoadsColumnFx.DefaultCellStyle = dataGridViewCellStyle27;
            this.InputPointLoadsColumnFx.HeaderText = "Fx [N]";
            this.InputPointLoadsColumnFx.MinimumWidth = 6;
            this.InputPointLoadsColumnFx.Name = "InputPointLoadsColumnFx";
            this.InputPointLoadsColumnFx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InputPointLoadsColumnFx.Width = 75;
            // 
            // InputPointLoadsColumnFy
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Format = "N2";
            this.InputPointLoadsColumnFy.DefaultCellStyle = dataGridViewCellStyle30;
            this.InputPointLoadsColumnFy.HeaderText = "Fy [N]";
            this.InputPointLoadsColumnFy.MinimumWidth = 6;
            this.InputPointLoadsColumnFy.Name = "InputPointLoadsColumnFy";
            this.InputPointLoadsColumnFy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InputPointLoadsColumnFy.Width = 75;
            // 
            // InputPointLoadsColumnDeleteButton
            // 
            this.InputPointLoadsColumnDeleteButton.HeaderText = "";
            this.InputPointLoadsColumnDeleteButton.MinimumWidth = 6;
            this.InputPointLoadsColumnDeleteButton.Name = "InputPointLoadsColumnDeleteButton";
            this.InputPointLoadsColumnDeleteButton.Text = "";
            this.InputPointLoadsColumnDeleteButton.UseColumnTextForButtonValue = true;
            this.InputPointLoadsColumnDeleteButton.Width = 25;
            // 
            // InputPointSupports
            // 
            this.InputPointSupports.AllowUserToResizeColumns = false;
            this.InputPointSupports.AllowUserToResizeRows = false;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InputPointSupports.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.InputPointSupports.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InputPointSupports.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputPointSupportsColumnNode,
            this.InputPointSupportsColumnFx,
            this.InputPointSupportsColumnFxValue,
            this.InputPointSupportsColumnFy,
            this.InputPointSupportsColumnFyValue,
            this.InputPointSupportsDeleteButton});
            this.InputPointSupports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputPointSupports.Location = new System.Drawing.Point(0, 0);
            this.InputPointSupports.Margin = new System.Windows.Forms.Padding(0);
            this.InputPointSupports.Name = "InputPointSupports";
            this.InputPointSupports.RowHeadersVisible = false;
            this.InputPointSupports.RowHeadersWidth = 51;
            this.InputPointSupports.RowTemplate.Height = 24;
            this.InputPointSupports.Size = new System.Drawing.Size(368, 19);
            this.InputPointSupports.TabIndex = 6;
            this.InputPointSupports.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Datagridview_CellBeginEdit);
            this.InputPointSupports.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InputSupports_CellClick);
            this.InputPointSupports.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEndEdit);
            this.InputPointSupports.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEnter);
            this.InputPointSupports.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datagridview_CellPainting);
            this.InputPointSupports.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Datagridview_EditingControlShowing);
            this.InputPointSupports.Leave += new System.EventHandler(this.Datagridview_Leave);
            this.InputPointSupports.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_RowValidated);
            // 
            // InputPointSupportsColumnNode
            // 
            this.InputPointSupportsColumnNode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InputPointSupportsColumnNode.DefaultCellStyle = dataGridViewCellStyle45;
            this.InputPointSupportsColumnNode.HeaderText = "Node";
            this.InputPointSupportsColumnNode.MinimumWidth = 6;
            this.InputPointSupportsColumnNode.Name = "InputPointSupportsColumnNode";
            this.InputPointSupportsColumnNode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InputPointSupportsColumnFx
            // 
            this.InputPointSupportsColumnFx.HeaderText = "Fx";
            this.InputPointSupportsColumnFx.MinimumWidth = 6;
            this.InputPointSupportsColumnFx.Name = "InputPointSupportsColumnFx";
            this.InputPointSupportsColumnFx.ReadOnly = true;
            this.InputPointSupportsColumnFx.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputPointSupportsColumnFx.Width = 50;
            // 
            // InputPointSupportsColumnFxValue
            // 
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InputPointSupportsColumnFxValue.DefaultCellStyle = dataGridViewCellStyle46;
            this.InputPointSupportsColumnFxValue.HeaderText = "Fx [N]";
            this.InputPointSupportsColumnFxValue.MinimumWidth = 6;
            this.InputPointSupportsColumnFxValue.Name = "InputPointSupportsColumnFxValue";
            this.InputPointSupportsColumnFxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InputPointSupportsColumnFxValue.Width = 75;
            // 
            // InputPointSupportsColumnFy
            // 
            this.InputPointSupportsColumnFy.HeaderText = "Fy";
            this.InputPointSupportsColumnFy.MinimumWidth = 6;
            this.InputPointSupportsColumnFy.Name = "InputPointSupportsColumnFy";
            this.InputPointSupportsColumnFy.ReadOnly = true;
            this.InputPointSupportsColumnFy.Width = 50;
            // 
            // InputPointSupportsColumnFyValue
            // 
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InputPointSupportsColumnFyValue.DefaultCellStyle = dataGridViewCellStyle47;
            this.InputPointSupportsColumnFyValue.HeaderText = "Fy [N]";
            this.InputPointSupportsColumnFyValue.MinimumWidth = 6;
            this.InputPointSupportsColumnFyValue.Name = "InputPointSupportsColumnFyValue";
            this.InputPointSupportsColumnFyValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InputPointSupportsColumnFyValue.Width = 75;
            // 
            // InputPointSupportsDeleteButton
            // 
            this.InputPointSupportsDeleteButton.HeaderText = "";
            this.InputPointSupportsDeleteButton.MinimumWidth = 6;
            this.InputPointSupportsDeleteButton.Name = "InputPointSupportsDeleteButton";
            this.InputPointSupportsDeleteButton.Text = "";
            this.InputPointSupportsDeleteButton.UseColumnTextForButtonValue = true;
            this.InputPointSupportsDeleteButton.Width = 25;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel2.Controls.Add(this.ShowModelling, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ShowStringerForces, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.ShowReactionsAndShearForces, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.ShowReinforcement, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(375, 24);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(511, 28);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // ShowModelling
            // 
            this.ShowModelling.AutoSize = true;
            this.ShowModelling.Checked = true;
            this.ShowModelling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowModelling.Location = new System.Drawing.Point(17, 2);
            this.ShowModelling.Margin = new System.Windows.Forms.Padding(2);
            this.ShowModelling.Name = "ShowModelling";
            this.ShowModelling.Size = new System.Drawing.Size(120, 24);
            this.ShowModelling.TabIndex = 6;
            this.ShowModelling.TabStop = true;
            this.ShowModelling.Text = "Modelling";
            this.ShowModelling.UseVisualStyleBackColor = true;
            this.ShowModelling.CheckedChanged += new System.EventHandler(this.ShowRadioButtons_CheckedChanged);
            // 
            // ShowStringerForces
            // 
            this.ShowStringerForces.AutoSize = true;
            this.ShowStringerForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowStringerForces.Location = new System.Drawing.Point(265, 2);
            this.ShowStringerForces.Margin = new System.Windows.Forms.Padding(2);
            this.ShowStringerForces.Name = "ShowStringerForces";
            this.ShowStringerForces.Size = new System.Drawing.Size(120, 24);
            this.ShowStringerForces.TabIndex = 8;
            this.ShowStringerForces.Text = "Stringer Forces";
            this.ShowStringerForces.UseVisualStyleBackColor = true;
            this.ShowStringerForces.CheckedChanged += new System.EventHandler(this.ShowRadioButtons_CheckedChanged);
            // 
            // ShowReactionsAndShearForces
            // 
            this.ShowReactionsAndShearForces.AutoSize = true;
            this.ShowReactionsAndShearForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowReactionsAndShearForces.Location = new System.Drawing.Point(141, 2);
            this.ShowReactionsAndShearForces.Margin = new System.Windows.Forms.Padding(2);
            this.ShowReactionsAndShearForces.Name = "ShowReactionsAndShearForces";
            this.ShowReactionsAndShearForces.Size = new System.Drawing.Size(120, 24);
            this.ShowReactionsAndShearForces.TabIndex = 7;
            this.ShowReactionsAndShearForces.Text = "Reactions and Shear Forces";
            this.ShowReactionsAndShearForces.UseVisualStyleBackColor = true;
            this.ShowReactionsAndShearForces.CheckedChanged += new System.EventHandler(this.ShowRadioButtons_CheckedChanged);
            // 
            // ShowReinforcement
            // 
            this.ShowReinforcement.AutoSize = true;
            this.ShowReinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowReinforcement.Location = new System.Drawing.Point(389, 2);
            this.ShowReinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.ShowReinforcement.Name = "ShowReinforcement";
            this.ShowReinforcement.Size = new System.Drawing.Size(120, 24);
            this.ShowReinforcement.TabIndex = 10;
            this.ShowReinforcement.Text = "Reinforcement";
            this.ShowReinforcement.UseVisualStyleBackColor = true;
            this.ShowReinforcement.CheckedChanged += new System.EventHandler(this.ShowRadioButtons_CheckedChanged);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveasToolStripMenuItem,
            this.exportPDFToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveasToolStripMenuItem
            // 
            this.saveasToolStripMenuItem.Name = "saveasToolStripMenuItem";
            this.saveasToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.S)));
            this.saveasToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveasToolStripMenuItem.Text = "Save As...";
            this.saveasToolStripMenuItem.Click += new System.EventHandler(this.saveasToolStripMenuItem_Click);
            // 
            // exportPDFToolStripMenuItem
            // 
            this.exportPDFToolStripMenuItem.Name = "exportPDFToolStripMenuItem";
            this.exportPDFToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.exportPDFToolStripMenuItem.Text = "Export PDF...";
            this.exportPDFToolStripMenuItem.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unitsToolStripMenuItem,
            this.exportSettingsToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(74, 24);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // unitsToolStripMenuItem
            // 
            this.unitsToolStripMenuItem.Name = "unitsToolStripMenuItem";
            this.unitsToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.unitsToolStripMenuItem.Text = "Units...";
            this.unitsToolStripMenuItem.Click += new System.EventHandler(this.unitsToolStripMenuItem_Click);
            // 
            // exportSettingsToolStripMenuItem
            // 
            this.exportSettingsToolStripMenuItem.Name = "exportSettingsToolStripMenuItem";
            this.exportSettingsToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.exportSettingsToolStripMenuItem.Text = "Export Settings...";
            this.exportSettingsToolStripMenuItem.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gettingStartedToolStripMenuItem,
            this.onlineHelpToolStripMenuItem,
            this.sendFeedbackToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // gettingStartedToolStripMenuItem
            // 
            this.gettingStartedToolStripMenuItem.Name = "gettingStartedToolStripMenuItem";
            this.gettingStartedToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.gettingStartedToolStripMenuItem.Text = "Getting Started...";
            // 
            // onlineHelpToolStripMenuItem
            // 
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            this.onlineHelpToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.onlineHelpToolStripMenuItem.Text = "Online Help";
            // 
            // sendFeedbackToolStripMenuItem
            // 
            this.sendFeedbackToolStripMenuItem.Name = "sendFeedbackToolStripMenuItem";
            this.sendFeedbackToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.sendFeedbackToolStripMenuItem.Text = "Send Feedback";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // CalculateButton
            // 
            this.CalculateButton.Location = new System.Drawing.Point(4, 57);
            this.CalculateButton.Margin = new System.Windows.Forms.Padding(2);
            this.CalculateButton.Name = "CalculateButton";
            this.CalculateButton.Size = new System.Drawing.Size(82, 24);
            this.CalculateButton.TabIndex = 9;
            this.CalculateButton.Text = "Calculate [F5]";
            this.CalculateButton.UseVisualStyleBackColor = true;
            this.CalculateButton.Click += new System.EventHandler(this.CalculateButton_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.testToolStripMenuItem.Text = "test";
            // 
            // RemoveContextMenuStrip
            // 
            this.RemoveContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.RemoveContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStringersAndShearFieldsToolStripMenuItem,
            this.removeStringerAndShearFieldsToolStripMenuItem,
            this.compressionOnlyToolStripMenuItem,
            this.shearFieldsToolStripMenuItem});
            this.RemoveContextMenuStrip.Name = "RemoveContextMenuStrip";
            this.RemoveContextMenuStrip.Size = new System.Drawing.Size(135, 92);
            this.RemoveContextMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.RemoveContextMenuStrip_Closed);
            // 
            // addStringersAndShearFieldsToolStripMenuItem
            // 
            this.addStringersAndShearFieldsToolStripMenuItem.Name = "addStringersAndShearFieldsToolStripMenuItem";
            this.addStringersAndShearFieldsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.addStringersAndShearFieldsToolStripMenuItem.Text = "Add";
            this.addStringersAndShearFieldsToolStripMenuItem.Click += new System.EventHandler(this.addStringersAndShearFieldsToolStripMenuItem_Click);
            // 
            // removeStringerAndShearFieldsToolStripMenuItem
            // 
            this.removeStringerAndShearFieldsToolStripMenuItem.Name = "removeStringerAndShearFieldsToolStripMenuItem";
            this.removeStringerAndShearFieldsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.removeStringerAndShearFieldsToolStripMenuItem.ShowShortcutKeys = false;
            this.removeStringerAndShearFieldsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.removeStringerAndShearFieldsToolStripMenuItem.Text = "Delete";
            this.removeStringerAndShearFieldsToolStripMenuItem.Click += new System.EventHandler(this.removeStringerAndShearFieldsToolStripMenuItem_Click);
            // 
            // compressionOnlyToolStripMenuItem
            // 
            this.compressionOnlyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStringersToolStripMenuItem,
            this.removeStringersToolStripMenuItem,
            this.CompressionOnlyStringersToolStripMenuItem});
            this.compressionOnlyToolStripMenuItem.Name = "compressionOnlyToolStripMenuItem";
            this.compressionOnlyToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.compressionOnlyToolStripMenuItem.Text = "Stringers";
            // 
            // addStringersToolStripMenuItem
            // 
            this.addStringersToolStripMenuItem.Name = "addStringersToolStripMenuItem";
            this.addStringersToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.addStringersToolStripMenuItem.Text = "Add";
            this.addStringersToolStripMenuItem.Click += new System.EventHandler(this.addStringersToolStripMenuItem_Click);
            // 
            // removeStringersToolStripMenuItem
            // 
            this.removeStringersToolStripMenuItem.Name = "removeStringersToolStripMenuItem";
            this.removeStringersToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.removeStringersToolStripMenuItem.Text = "Delete";
            this.removeStringersToolStripMenuItem.Click += new System.EventHandler(this.removeStringersToolStripMenuItem_Click);
            // 
            // CompressionOnlyStringersToolStripMenuItem
            // 
            this.CompressionOnlyStringersToolStripMenuItem.Name = "CompressionOnlyStringersToolStripMenuItem";
            this.CompressionOnlyStringersToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.CompressionOnlyStringersToolStripMenuItem.Text = "Compression only";
            this.CompressionOnlyStringersToolStripMenuItem.Click += new System.EventHandler(this.CompressionOnlyStringersToolStripMenuItem_Click);
            // 
            // shearFieldsToolStripMenuItem
            // 
            this.shearFieldsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addShearFieldsToolStripMenuItem,
            this.removeShearFieldsToolStripMenuItem});
            this.shearFieldsToolStripMenuItem.Name = "shearFieldsToolStripMenuItem";
            this.shearFieldsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.shearFieldsToolStripMenuItem.Text = "Shear fields";
            // 
            // addShearFieldsToolStripMenuItem
            // 
            this.addShearFieldsToolStripMenuItem.Name = "addShearFieldsToolStripMenuItem";
            this.addShearFieldsToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.addShearFieldsToolStripMenuItem.Text = "Add";
            this.addShearFieldsToolStripMenuItem.Click += new System.EventHandler(this.addShearFieldsToolStripMenuItem_Click);
            // 
            // removeShearFieldsToolStripMenuItem
            // 
            this.removeShearFieldsToolStripMenuItem.Name = "removeShearFieldsToolStripMenuItem";
            this.removeShearFieldsToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.removeShearFieldsToolStripMenuItem.Text = "Delete";
            this.removeShearFieldsToolStripMenuItem.Click += new System.EventHandler(this.removeShearFieldsToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.CalculateButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.TrackScaleX);
            this.panel1.Controls.Add(this.chart3);
            this.panel1.Controls.Add(this.chart2);
            this.panel1.Controls.Add(this.chart1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(375, 52);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(511, 560);
            this.panel1.TabIndex = 10;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(91, 57);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(26, 24);
            this.button1.TabIndex = 24;
            this.button1.Text = "...";
            this.toolTip1.SetToolTip(this.button1, "Calculation settings");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.CalculationSetting_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(264, 452);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(165, 20);
            this.label5.TabIndex = 22;
            this.label5.Text = "License";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Scale";
            // 
            // TrackScaleX
            // 
            this.TrackScaleX.Location = new System.Drawing.Point(39, 15);
            this.TrackScaleX.Margin = new System.Windows.Forms.Padding(2);
            this.TrackScaleX.Maximum = 100;
            this.TrackScaleX.Name = "TrackScaleX";
            this.TrackScaleX.Size = new System.Drawing.Size(78, 45);
            this.TrackScaleX.TabIndex = 20;
            this.TrackScaleX.TickFrequency = 10;
            this.TrackScaleX.Value = 100;
            this.TrackScaleX.Scroll += new System.EventHandler(this.TrackScale_Scroll);
            // 
            // chart3
            // 
            this.chart3.BorderlineWidth = 0;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LineWidth = 0;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.MaximumAutoSize = 0F;
            chartArea1.AxisX2.MajorGrid.Enabled = false;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea1);
            this.chart3.Location = new System.Drawing.Point(0, 81);
            this.chart3.Margin = new System.Windows.Forms.Padding(0);
            this.chart3.Name = "chart3";
            this.chart3.Size = new System.Drawing.Size(75, 203);
            this.chart3.TabIndex = 11;
            this.chart3.Text = "chart3";
            this.chart3.AnnotationTextChanged += new System.EventHandler(this.chart2_AnnotationTextChanged);
            this.chart3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart3_MouseClick);
            this.chart3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart3_MouseMove);
            // 
            // chart2
            // 
            this.chart2.BorderlineWidth = 0;
            chartArea2.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.LineWidth = 0;
            chartArea2.AxisX.MajorGrid.Enabled = false;
            chartArea2.AxisX.MajorTickMark.Enabled = false;
            chartArea2.AxisX.MaximumAutoSize = 0F;
            chartArea2.AxisX2.MajorGrid.Enabled = false;
            chartArea2.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisY.MajorGrid.Enabled = false;
            chartArea2.AxisY2.MajorGrid.Enabled = false;
            chartArea2.BorderWidth = 0;
            chartArea2.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.Location = new System.Drawing.Point(75, 0);
            this.chart2.Margin = new System.Windows.Forms.Padding(0);
            this.chart2.Name = "chart2";
            this.chart2.Size = new System.Drawing.Size(188, 81);
            this.chart2.TabIndex = 10;
            this.chart2.Text = "chart2";
            this.chart2.AnnotationTextChanged += new System.EventHandler(this.chart2_AnnotationTextChanged);
            this.chart2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart2_MouseClick);
            this.chart2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart2_MouseMove);
            // 
            // chart1
            // 
            this.chart1.BorderlineWidth = 0;
            chartArea3.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea3.AxisX.IsLabelAutoFit = false;
            chartArea3.AxisX.LineWidth = 0;
            chartArea3.AxisX.MajorGrid.Enabled = false;
            chartArea3.AxisX.MajorTickMark.Enabled = false;
            chartArea3.AxisX.MaximumAutoSize = 0F;
            chartArea3.AxisX2.MajorGrid.Enabled = false;
            chartArea3.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea3.AxisY.MajorGrid.Enabled = false;
            chartArea3.AxisY2.MajorGrid.Enabled = false;
            chartArea3.BorderWidth = 0;
            chartArea3.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea3);
            this.chart1.Location = new System.Drawing.Point(75, 81);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(188, 203);
            this.chart1.TabIndex = 6;
            this.chart1.Text = "chart1";
            this.chart1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseClick);
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            this.chart1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseUp);
            // 
            // tableLayoutPanelSideBar
            // 
            this.tableLayoutPanelSideBar.ColumnCount = 1;
            this.tableLayoutPanelSideBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelReinforcementSettings_Content, 0, 13);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelReinforcementSettings_Button, 0, 12);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelShearReinforcement_Content, 0, 17);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelShearReinforcement_Button, 0, 16);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelStringerReinforcement_Content, 0, 15);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelStringerReinforcement_Button, 0, 14);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelModifyShear_Content, 0, 11);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelModifyShear_Button, 0, 10);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelLoadCombination_Button, 0, 0);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelStringerLoads_Button, 0, 8);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelPointLoads_Button, 0, 6);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelStringerSupports_Button, 0, 4);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelPointSupport_Button, 0, 2);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelPointSupport_Content, 0, 3);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelStringerSupports_Content, 0, 5);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelPointLoads_Content, 0, 7);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelStringerLoads_Content, 0, 9);
            this.tableLayoutPanelSideBar.Controls.Add(this.tableLayoutPanelLoadCombination_Content, 0, 1);
            this.tableLayoutPanelSideBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSideBar.Location = new System.Drawing.Point(0, 3);
            this.tableLayoutPanelSideBar.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSideBar.Name = "tableLayoutPanelSideBar";
            this.tableLayoutPanelSideBar.RowCount = 19;
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.21062F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.21062F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.21062F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.21062F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.21062F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.97344F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.97345F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanelSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanelSideBar.Size = new System.Drawing.Size(372, 585);
            this.tableLayoutPanelSideBar.TabIndex = 2;
            // 
            // tableLayoutPanelReinforcementSettings_Content
            // 
            this.tableLayoutPanelReinforcementSettings_Content.ColumnCount = 7;
            this.tableLayoutPanelReinforcementSettings_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanelReinforcementSettings_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelReinforcementSettings_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelReinforcementSettings_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelReinforcementSettings_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelReinforcementSettings_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelReinforcementSettings_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.checkBoxHorizontalStringerDescription, 4, 3);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.checkBoxShearDescription, 1, 3);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.checkBoxVerticalStringerDescription, 2, 3);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.checkBoxShearForces, 1, 2);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.checkBoxHorizontalStringerForces, 4, 2);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.textBoxFyd, 4, 0);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.textBoxGammaS, 3, 0);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.labelFyd, 4, 0);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.labelGammaS, 2, 0);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.labelFyk, 0, 0);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.textBoxFyk, 1, 0);
            this.tableLayoutPanelReinforcementSettings_Content.Controls.Add(this.checkBoxVerticalStringerForces, 2, 2);
            this.tableLayoutPanelReinforcementSettings_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelReinforcementSettings_Content.Location = new System.Drawing.Point(2, 358);
            this.tableLayoutPanelReinforcementSettings_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelReinforcementSettings_Content.Name = "tableLayoutPanelReinforcementSettings_Content";
            this.tableLayoutPanelReinforcementSettings_Content.RowCount = 5;
            this.tableLayoutPanelReinforcementSettings_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelReinforcementSettings_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanelReinforcementSettings_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelReinforcementSettings_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelReinforcementSettings_Content.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReinforcementSettings_Content.Size = new System.Drawing.Size(368, 85);
            this.tableLayoutPanelReinforcementSettings_Content.TabIndex = 18;
            // 
            // checkBoxHorizontalStringerDescription
            // 
            this.checkBoxHorizontalStringerDescription.AutoSize = true;
            this.checkBoxHorizontalStringerDescription.Checked = true;
            this.checkBoxHorizontalStringerDescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelReinforcementSettings_Content.SetColumnSpan(this.checkBoxHorizontalStringerDescription, 2);
            this.checkBoxHorizontalStringerDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxHorizontalStringerDescription.Location = new System.Drawing.Point(250, 66);
            this.checkBoxHorizontalStringerDescription.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxHorizontalStringerDescription.Name = "checkBoxHorizontalStringerDescription";
            this.checkBoxHorizontalStringerDescription.Size = new System.Drawing.Size(116, 20);
            this.checkBoxHorizontalStringerDescription.TabIndex = 14;
            this.checkBoxHorizontalStringerDescription.Text = "Horizontal Stringer";
            this.checkBoxHorizontalStringerDescription.UseVisualStyleBackColor = true;
            this.checkBoxHorizontalStringerDescription.CheckedChanged += new System.EventHandler(this.checkBoxDisplayOptions_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(2, 64);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 24);
            this.label4.TabIndex = 13;
            this.label4.Text = "Description";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(2, 40);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 24);
            this.label3.TabIndex = 12;
            this.label3.Text = "Forces";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxShearDescription
            // 
            this.checkBoxShearDescription.AutoSize = true;
            this.checkBoxShearDescription.Checked = true;
            this.checkBoxShearDescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShearDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShearDescription.Location = new System.Drawing.Point(70, 66);
            this.checkBoxShearDescription.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShearDescription.Name = "checkBoxShearDescription";
            this.checkBoxShearDescription.Size = new System.Drawing.Size(56, 20);
            this.checkBoxShearDescription.TabIndex = 11;
            this.checkBoxShearDescription.Text = "Shear";
            this.checkBoxShearDescription.UseVisualStyleBackColor = true;
            this.checkBoxShearDescription.CheckedChanged += new System.EventHandler(this.checkBoxDisplayOptions_CheckedChanged);
            // 
            // checkBoxVerticalStringerDescription
            // 
            this.checkBoxVerticalStringerDescription.AutoSize = true;
            this.checkBoxVerticalStringerDescription.Checked = true;
            this.checkBoxVerticalStringerDescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelReinforcementSettings_Content.SetColumnSpan(this.checkBoxVerticalStringerDescription, 2);
            this.checkBoxVerticalStringerDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxVerticalStringerDescription.Location = new System.Drawing.Point(130, 66);
            this.checkBoxVerticalStringerDescription.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxVerticalStringerDescription.Name = "checkBoxVerticalStringerDescription";
            this.checkBoxVerticalStringerDescription.Size = new System.Drawing.Size(116, 20);
            this.checkBoxVerticalStringerDescription.TabIndex = 10;
            this.checkBoxVerticalStringerDescription.Text = "Vertical Stringer";
            this.checkBoxVerticalStringerDescription.UseVisualStyleBackColor = true;
            this.checkBoxVerticalStringerDescription.CheckedChanged += new System.EventHandler(this.checkBoxDisplayOptions_CheckedChanged);
            // 
            // checkBoxShearForces
            // 
            this.checkBoxShearForces.AutoSize = true;
            this.checkBoxShearForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShearForces.Location = new System.Drawing.Point(70, 42);
            this.checkBoxShearForces.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShearForces.Name = "checkBoxShearForces";
            this.checkBoxShearForces.Size = new System.Drawing.Size(56, 20);
            this.checkBoxShearForces.TabIndex = 9;
            this.checkBoxShearForces.Text = "Shear";
            this.checkBoxShearForces.UseVisualStyleBackColor = true;
            this.checkBoxShearForces.CheckedChanged += new System.EventHandler(this.checkBoxDisplayOptions_CheckedChanged);
            // 
            // checkBoxHorizontalStringerForces
            // 
            this.checkBoxHorizontalStringerForces.AutoSize = true;
            this.tableLayoutPanelReinforcementSettings_Content.SetColumnSpan(this.checkBoxHorizontalStringerForces, 2);
            this.checkBoxHorizontalStringerForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxHorizontalStringerForces.Location = new System.Drawing.Point(250, 42);
            this.checkBoxHorizontalStringerForces.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxHorizontalStringerForces.Name = "checkBoxHorizontalStringerForces";
            this.checkBoxHorizontalStringerForces.Size = new System.Drawing.Size(116, 20);
            this.checkBoxHorizontalStringerForces.TabIndex = 8;
            this.checkBoxHorizontalStringerForces.Text = "Horizontal Stringer";
            this.checkBoxHorizontalStringerForces.UseVisualStyleBackColor = true;
            this.checkBoxHorizontalStringerForces.CheckedChanged += new System.EventHandler(this.checkBoxDisplayOptions_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.tableLayoutPanelReinforcementSettings_Content.SetColumnSpan(this.label2, 6);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(2, 24);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(364, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Display Options";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFyd
            // 
            this.textBoxFyd.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxFyd.Location = new System.Drawing.Point(325, 2);
            this.textBoxFyd.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxFyd.Name = "textBoxFyd";
            this.textBoxFyd.ReadOnly = true;
            this.textBoxFyd.Size = new System.Drawing.Size(41, 20);
            this.textBoxFyd.TabIndex = 5;
            this.textBoxFyd.Text = "458.33";
            this.textBoxFyd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxGammaS
            // 
            this.textBoxGammaS.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxGammaS.Location = new System.Drawing.Point(208, 2);
            this.textBoxGammaS.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxGammaS.Name = "textBoxGammaS";
            this.textBoxGammaS.Size = new System.Drawing.Size(38, 20);
            this.textBoxGammaS.TabIndex = 4;
            this.textBoxGammaS.Text = "1.2";
            this.textBoxGammaS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxGammaS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidateWhenEnter_KeyDown);
            this.textBoxGammaS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyAllowNumbers_KeyPress);
            this.textBoxGammaS.Validated += new System.EventHandler(this.textBoxReinforcementSetting_Validated);
            // 
            // labelFyd
            // 
            this.labelFyd.AutoSize = true;
            this.labelFyd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFyd.Location = new System.Drawing.Point(250, 0);
            this.labelFyd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFyd.Name = "labelFyd";
            this.labelFyd.Size = new System.Drawing.Size(71, 24);
            this.labelFyd.TabIndex = 2;
            this.labelFyd.Text = "fyd [MPa]";
            this.labelFyd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGammaS
            // 
            this.labelGammaS.AutoSize = true;
            this.labelGammaS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGammaS.Location = new System.Drawing.Point(130, 0);
            this.labelGammaS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelGammaS.Name = "labelGammaS";
            this.labelGammaS.Size = new System.Drawing.Size(71, 24);
            this.labelGammaS.TabIndex = 1;
            this.labelGammaS.Text = "Safety Factor";
            this.labelGammaS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFyk
            // 
            this.labelFyk.AutoSize = true;
            this.labelFyk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFyk.Location = new System.Drawing.Point(2, 0);
            this.labelFyk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFyk.Name = "labelFyk";
            this.labelFyk.Size = new System.Drawing.Size(64, 24);
            this.labelFyk.TabIndex = 0;
            this.labelFyk.Text = "fyk [MPa]";
            this.labelFyk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFyk
            // 
            this.textBoxFyk.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxFyk.Location = new System.Drawing.Point(72, 2);
            this.textBoxFyk.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxFyk.Name = "textBoxFyk";
            this.textBoxFyk.Size = new System.Drawing.Size(54, 20);
            this.textBoxFyk.TabIndex = 3;
            this.textBoxFyk.Text = "550";
            this.textBoxFyk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFyk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidateWhenEnter_KeyDown);
            this.textBoxFyk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyAllowNumbers_KeyPress);
            this.textBoxFyk.Validated += new System.EventHandler(this.textBoxReinforcementSetting_Validated);
            // 
            // checkBoxVerticalStringerForces
            // 
            this.checkBoxVerticalStringerForces.AutoSize = true;
            this.tableLayoutPanelReinforcementSettings_Content.SetColumnSpan(this.checkBoxVerticalStringerForces, 2);
            this.checkBoxVerticalStringerForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxVerticalStringerForces.Location = new System.Drawing.Point(130, 42);
            this.checkBoxVerticalStringerForces.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxVerticalStringerForces.Name = "checkBoxVerticalStringerForces";
            this.checkBoxVerticalStringerForces.Size = new System.Drawing.Size(116, 20);
            this.checkBoxVerticalStringerForces.TabIndex = 6;
            this.checkBoxVerticalStringerForces.Text = "Vertical Stringer";
            this.checkBoxVerticalStringerForces.UseVisualStyleBackColor = true;
            this.checkBoxVerticalStringerForces.CheckedChanged += new System.EventHandler(this.checkBoxDisplayOptions_CheckedChanged);
            // 
            // tableLayoutPanelReinforcementSettings_Button
            // 
            this.tableLayoutPanelReinforcementSettings_Button.ColumnCount = 1;
            this.tableLayoutPanelReinforcementSettings_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelReinforcementSettings_Button.Controls.Add(this.buttonReinforcementSettings, 0, 0);
            this.tableLayoutPanelReinforcementSettings_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelReinforcementSettings_Button.Location = new System.Drawing.Point(2, 332);
            this.tableLayoutPanelReinforcementSettings_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelReinforcementSettings_Button.Name = "tableLayoutPanelReinforcementSettings_Button";
            this.tableLayoutPanelReinforcementSettings_Button.RowCount = 1;
            this.tableLayoutPanelReinforcementSettings_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelReinforcementSettings_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelReinforcementSettings_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelReinforcementSettings_Button.TabIndex = 17;
            // 
            // buttonReinforcementSettings
            // 
            this.buttonReinforcementSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonReinforcementSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReinforcementSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonReinforcementSettings.ImageIndex = 1;
            this.buttonReinforcementSettings.ImageList = this.imageList1;
            this.buttonReinforcementSettings.Location = new System.Drawing.Point(0, 0);
            this.buttonReinforcementSettings.Margin = new System.Windows.Forms.Padding(0);
            this.buttonReinforcementSettings.Name = "buttonReinforcementSettings";
            this.buttonReinforcementSettings.Size = new System.Drawing.Size(368, 24);
            this.buttonReinforcementSettings.TabIndex = 0;
            this.buttonReinforcementSettings.Text = "Settings";
            this.buttonReinforcementSettings.UseVisualStyleBackColor = true;
            this.buttonReinforcementSettings.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Expander_Collapsed16.png");
            this.imageList1.Images.SetKeyName(1, "Expander_Expanded16.png");
            // 
            // tableLayoutPanelShearReinforcement_Content
            // 
            this.tableLayoutPanelShearReinforcement_Content.ColumnCount = 4;
            this.tableLayoutPanelShearReinforcement_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelShearReinforcement_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelShearReinforcement_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelShearReinforcement_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelShearReinforcement_Content.Controls.Add(this.buttonDeleteShearReinforcement, 3, 0);
            this.tableLayoutPanelShearReinforcement_Content.Controls.Add(this.dataGridViewShearReinforcement, 0, 1);
            this.tableLayoutPanelShearReinforcement_Content.Controls.Add(this.buttonAutoReinforceShearFields, 1, 0);
            this.tableLayoutPanelShearReinforcement_Content.Controls.Add(this.buttonShearReinforcementSettings, 2, 0);
            this.tableLayoutPanelShearReinforcement_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelShearReinforcement_Content.Location = new System.Drawing.Point(2, 540);
            this.tableLayoutPanelShearReinforcement_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelShearReinforcement_Content.Name = "tableLayoutPanelShearReinforcement_Content";
            this.tableLayoutPanelShearReinforcement_Content.RowCount = 2;
            this.tableLayoutPanelShearReinforcement_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelShearReinforcement_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelShearReinforcement_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanelShearReinforcement_Content.Size = new System.Drawing.Size(368, 41);
            this.tableLayoutPanelShearReinforcement_Content.TabIndex = 16;
            // 
            // buttonDeleteShearReinforcement
            // 
            this.buttonDeleteShearReinforcement.BackgroundImage = global::CyveVik.Properties.Resources.DeleteButtonImage_small;
            this.buttonDeleteShearReinforcement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDeleteShearReinforcement.Location = new System.Drawing.Point(342, 1);
            this.buttonDeleteShearReinforcement.Margin = new System.Windows.Forms.Padding(1);
            this.buttonDeleteShearReinforcement.Name = "buttonDeleteShearReinforcement";
            this.buttonDeleteShearReinforcement.Size = new System.Drawing.Size(21, 22);
            this.buttonDeleteShearReinforcement.TabIndex = 30;
            this.toolTip1.SetToolTip(this.buttonDeleteShearReinforcement, "Delete all shear reinforcement");
            this.buttonDeleteShearReinforcement.UseVisualStyleBackColor = true;
            this.buttonDeleteShearReinforcement.Click += new System.EventHandler(this.buttonDeleteShearReinforcement_Click);
            // 
            // dataGridViewShearReinforcement
            // 
            this.dataGridViewShearReinforcement.AllowUserToResizeColumns = false;
            this.dataGridViewShearReinforcement.AllowUserToResizeRows = false;
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle48.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle48.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle48.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle48.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle48.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle48.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewShearReinforcement.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle48;
            this.dataGridViewShearReinforcement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewShearReinforcement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ShearReinforcementColumnIDColor,
            this.ShearReinforcementColumnShearFields,
            this.ShearReinforcementColumnN,
            this.ShearReinforcementColumnDiameterX,
            this.ShearReinforcementColumnSpacingX,
            this.ShearReinforcementColumnDiameterY,
            this.ShearReinforcementColumnSpacingY,
            this.ShearReinforcementColumnUtilization,
            this.ShearReinforcementColumnDeleteButton});
            this.tableLayoutPanelShearReinforcement_Content.SetColumnSpan(this.dataGridViewShearReinforcement, 4);
            this.dataGridViewShearReinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewShearReinforcement.Location = new System.Drawing.Point(2, 26);
            this.dataGridViewShearReinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewShearReinforcement.Name = "dataGridViewShearReinforcement";
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle49.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle49.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle49.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle49.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle49.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle49.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewShearReinforcement.RowHeadersDefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridViewShearReinforcement.RowHeadersVisible = false;
            this.dataGridViewShearReinforcement.RowHeadersWidth = 51;
            this.dataGridViewShearReinforcement.RowTemplate.Height = 24;
            this.dataGridViewShearReinforcement.Size = new System.Drawing.Size(364, 13);
            this.dataGridViewShearReinforcement.TabIndex = 11;
            this.dataGridViewShearReinforcement.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Datagridview_CellBeginEdit);
            this.dataGridViewShearReinforcement.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewShearReinforcement_CellClick);
            this.dataGridViewShearReinforcement.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEndEdit);
            this.dataGridViewShearReinforcement.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEnter);
            this.dataGridViewShearReinforcement.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridViewShearReinforcement.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datagridview_CellPainting);
            this.dataGridViewShearReinforcement.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Datagridview_EditingControlShowing);
            this.dataGridViewShearReinforcement.Leave += new System.EventHandler(this.Datagridview_Leave);
            this.dataGridViewShearReinforcement.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_RowValidated);
            this.dataGridViewShearReinforcement.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            // 
            // ShearReinforcementColumnIDColor
            // 
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ShearReinforcementColumnIDColor.DefaultCellStyle = dataGridViewCellStyle50;
            this.ShearReinforcementColumnIDColor.HeaderText = "#";
            this.ShearReinforcementColumnIDColor.MinimumWidth = 6;
            this.ShearReinforcementColumnIDColor.Name = "ShearReinforcementColumnIDColor";
            this.ShearReinforcementColumnIDColor.ReadOnly = true;
            this.ShearReinforcementColumnIDColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShearReinforcementColumnIDColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShearReinforcementColumnIDColor.Width = 20;
            // 
            // ShearReinforcementColumnShearFields
            // 
            this.ShearReinforcementColumnShearFields.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ShearReinforcementColumnShearFields.DefaultCellStyle = dataGridViewCellStyle51;
            this.ShearReinforcementColumnShearFields.HeaderText = "Shear fields";
            this.ShearReinforcementColumnShearFields.MinimumWidth = 6;
            this.ShearReinforcementColumnShearFields.Name = "ShearReinforcementColumnShearFields";
            this.ShearReinforcementColumnShearFields.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShearReinforcementColumnShearFields.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ShearReinforcementColumnN
            // 
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ShearReinforcementColumnN.DefaultCellStyle = dataGridViewCellStyle52;
            this.ShearReinforcementColumnN.HeaderText = "n";
            this.ShearReinforcementColumnN.MinimumWidth = 6;
            this.ShearReinforcementColumnN.Name = "ShearReinforcementColumnN";
            this.ShearReinforcementColumnN.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShearReinforcementColumnN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShearReinforcementColumnN.ToolTipText = "Amount of reinforcement meshes";
            this.ShearReinforcementColumnN.Width = 20;
            // 
            // ShearReinforcementColumnDiameterX
            // 
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ShearReinforcementColumnDiameterX.DefaultCellStyle = dataGridViewCellStyle53;
            this.ShearReinforcementColumnDiameterX.HeaderText = "ϕₓ [mm]";
            this.ShearReinforcementColumnDiameterX.MinimumWidth = 6;
            this.ShearReinforcementColumnDiameterX.Name = "ShearReinforcementColumnDiameterX";
            this.ShearReinforcementColumnDiameterX.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShearReinforcementColumnDiameterX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShearReinforcementColumnDiameterX.Width = 40;
            // 
            // ShearReinforcementColumnSpacingX
            // 
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ShearReinforcementColumnSpacingX.DefaultCellStyle = dataGridViewCellStyle54;
            this.ShearReinforcementColumnSpacingX.HeaderText = "sₓ [mm]";
            this.ShearReinforcementColumnSpacingX.MinimumWidth = 6;
            this.ShearReinforcementColumnSpacingX.Name = "ShearReinforcementColumnSpacingX";
            this.ShearReinforcementColumnSpacingX.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShearReinforcementColumnSpacingX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShearReinforcementColumnSpacingX.Width = 40;
            // 
            // ShearReinforcementColumnDiameterY
            // 
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ShearReinforcementColumnDiameterY.DefaultCellStyle = dataGridViewCellStyle55;
            this.ShearReinforcementColumnDiameterY.HeaderText = "ϕᵧ [mm]";
            this.ShearReinforcementColumnDiameterY.MinimumWidth = 6;
            this.ShearReinforcementColumnDiameterY.Name = "ShearReinforcementColumnDiameterY";
            this.ShearReinforcementColumnDiameterY.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShearReinforcementColumnDiameterY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShearReinforcementColumnDiameterY.Width = 40;
            // 
            // ShearReinforcementColumnSpacingY
            // 
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ShearReinforcementColumnSpacingY.DefaultCellStyle = dataGridViewCellStyle56;
            this.ShearReinforcementColumnSpacingY.HeaderText = "sᵧ [mm]";
            this.ShearReinforcementColumnSpacingY.MinimumWidth = 6;
            this.ShearReinforcementColumnSpacingY.Name = "ShearReinforcementColumnSpacingY";
            this.ShearReinforcementColumnSpacingY.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShearReinforcementColumnSpacingY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShearReinforcementColumnSpacingY.Width = 40;
            // 
            // ShearReinforcementColumnUtilization
            // 
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle57.NullValue = null;
            this.ShearReinforcementColumnUtilization.DefaultCellStyle = dataGridViewCellStyle57;
            this.ShearReinforcementColumnUtilization.HeaderText = "u";
            this.ShearReinforcementColumnUtilization.MinimumWidth = 6;
            this.ShearReinforcementColumnUtilization.Name = "ShearReinforcementColumnUtilization";
            this.ShearReinforcementColumnUtilization.ReadOnly = true;
            this.ShearReinforcementColumnUtilization.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShearReinforcementColumnUtilization.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShearReinforcementColumnUtilization.Width = 35;
            // 
            // ShearReinforcementColumnDeleteButton
            // 
            this.ShearReinforcementColumnDeleteButton.HeaderText = "";
            this.ShearReinforcementColumnDeleteButton.MinimumWidth = 6;
            this.ShearReinforcementColumnDeleteButton.Name = "ShearReinforcementColumnDeleteButton";
            this.ShearReinforcementColumnDeleteButton.Text = "";
            this.ShearReinforcementColumnDeleteButton.UseColumnTextForButtonValue = true;
            this.ShearReinforcementColumnDeleteButton.Width = 25;
            // 
            // buttonAutoReinforceShearFields
            // 
            this.buttonAutoReinforceShearFields.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonAutoReinforceShearFields.Location = new System.Drawing.Point(214, 2);
            this.buttonAutoReinforceShearFields.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAutoReinforceShearFields.Name = "buttonAutoReinforceShearFields";
            this.buttonAutoReinforceShearFields.Size = new System.Drawing.Size(94, 20);
            this.buttonAutoReinforceShearFields.TabIndex = 12;
            this.buttonAutoReinforceShearFields.Text = "Auto Reinforce";
            this.buttonAutoReinforceShearFields.UseVisualStyleBackColor = true;
            this.buttonAutoReinforceShearFields.Click += new System.EventHandler(this.buttonAutoReinforceShearFields_Click);
            // 
            // buttonShearReinforcementSettings
            // 
            this.buttonShearReinforcementSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonShearReinforcementSettings.Location = new System.Drawing.Point(313, 2);
            this.buttonShearReinforcementSettings.Margin = new System.Windows.Forms.Padding(2);
            this.buttonShearReinforcementSettings.Name = "buttonShearReinforcementSettings";
            this.buttonShearReinforcementSettings.Size = new System.Drawing.Size(26, 20);
            this.buttonShearReinforcementSettings.TabIndex = 13;
            this.buttonShearReinforcementSettings.Text = "...";
            this.toolTip1.SetToolTip(this.buttonShearReinforcementSettings, "Shear reinforcement settings");
            this.buttonShearReinforcementSettings.UseVisualStyleBackColor = true;
            this.buttonShearReinforcementSettings.Click += new System.EventHandler(this.buttonShearReinforcementSettings_Click);
            // 
            // tableLayoutPanelShearReinforcement_Button
            // 
            this.tableLayoutPanelShearReinforcement_Button.ColumnCount = 1;
            this.tableLayoutPanelShearReinforcement_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelShearReinforcement_Button.Controls.Add(this.buttonShearReinforcement, 0, 0);
            this.tableLayoutPanelShearReinforcement_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelShearReinforcement_Button.Location = new System.Drawing.Point(2, 514);
            this.tableLayoutPanelShearReinforcement_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelShearReinforcement_Button.Name = "tableLayoutPanelShearReinforcement_Button";
            this.tableLayoutPanelShearReinforcement_Button.RowCount = 1;
            this.tableLayoutPanelShearReinforcement_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelShearReinforcement_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelShearReinforcement_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelShearReinforcement_Button.TabIndex = 15;
            // 
            // buttonShearReinforcement
            // 
            this.buttonShearReinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShearReinforcement.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShearReinforcement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonShearReinforcement.ImageIndex = 1;
            this.buttonShearReinforcement.ImageList = this.imageList1;
            this.buttonShearReinforcement.Location = new System.Drawing.Point(0, 0);
            this.buttonShearReinforcement.Margin = new System.Windows.Forms.Padding(0);
            this.buttonShearReinforcement.Name = "buttonShearReinforcement";
            this.buttonShearReinforcement.Size = new System.Drawing.Size(368, 24);
            this.buttonShearReinforcement.TabIndex = 0;
            this.buttonShearReinforcement.Text = "Shear Reinforcement";
            this.buttonShearReinforcement.UseVisualStyleBackColor = true;
            this.buttonShearReinforcement.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // tableLayoutPanelStringerReinforcement_Content
            // 
            this.tableLayoutPanelStringerReinforcement_Content.ColumnCount = 4;
            this.tableLayoutPanelStringerReinforcement_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerReinforcement_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerReinforcement_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelStringerReinforcement_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelStringerReinforcement_Content.Controls.Add(this.buttonDeleteStringerReinforcement, 3, 0);
            this.tableLayoutPanelStringerReinforcement_Content.Controls.Add(this.buttonAutoReinforceSettings, 2, 0);
            this.tableLayoutPanelStringerReinforcement_Content.Controls.Add(this.dataGridViewStringerReinforcement, 0, 1);
            this.tableLayoutPanelStringerReinforcement_Content.Controls.Add(this.buttonAutoReinforceStringers, 1, 0);
            this.tableLayoutPanelStringerReinforcement_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStringerReinforcement_Content.Location = new System.Drawing.Point(2, 471);
            this.tableLayoutPanelStringerReinforcement_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelStringerReinforcement_Content.Name = "tableLayoutPanelStringerReinforcement_Content";
            this.tableLayoutPanelStringerReinforcement_Content.RowCount = 2;
            this.tableLayoutPanelStringerReinforcement_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelStringerReinforcement_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStringerReinforcement_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanelStringerReinforcement_Content.Size = new System.Drawing.Size(368, 41);
            this.tableLayoutPanelStringerReinforcement_Content.TabIndex = 14;
            // 
            // buttonDeleteStringerReinforcement
            // 
            this.buttonDeleteStringerReinforcement.BackgroundImage = global::CyveVik.Properties.Resources.DeleteButtonImage_small;
            this.buttonDeleteStringerReinforcement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDeleteStringerReinforcement.Location = new System.Drawing.Point(342, 1);
            this.buttonDeleteStringerReinforcement.Margin = new System.Windows.Forms.Padding(1);
            this.buttonDeleteStringerReinforcement.Name = "buttonDeleteStringerReinforcement";
            this.buttonDeleteStringerReinforcement.Size = new System.Drawing.Size(21, 22);
            this.buttonDeleteStringerReinforcement.TabIndex = 29;
            this.toolTip1.SetToolTip(this.buttonDeleteStringerReinforcement, "Delete all stringer reinforcement");
            this.buttonDeleteStringerReinforcement.UseVisualStyleBackColor = true;
            this.buttonDeleteStringerReinforcement.Click += new System.EventHandler(this.buttonDeleteStringerReinforcement_Click);
            // 
            // buttonAutoReinforceSettings
            // 
            this.buttonAutoReinforceSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonAutoReinforceSettings.Location = new System.Drawing.Point(313, 2);
            this.buttonAutoReinforceSettings.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAutoReinforceSettings.Name = "buttonAutoReinforceSettings";
            this.buttonAutoReinforceSettings.Size = new System.Drawing.Size(26, 20);
            this.buttonAutoReinforceSettings.TabIndex = 14;
            this.buttonAutoReinforceSettings.Text = "...";
            this.toolTip1.SetToolTip(this.buttonAutoReinforceSettings, "Stringer reinforcement settings");
            this.buttonAutoReinforceSettings.UseVisualStyleBackColor = true;
            this.buttonAutoReinforceSettings.Click += new System.EventHandler(this.buttonAutoReinforceSettings_Click);
            // 
            // dataGridViewStringerReinforcement
            // 
            this.dataGridViewStringerReinforcement.AllowUserToResizeColumns = false;
            this.dataGridViewStringerReinforcement.AllowUserToResizeRows = false;
            dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle58.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle58.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle58.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle58.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle58.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle58.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStringerReinforcement.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle58;
            this.dataGridViewStringerReinforcement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStringerReinforcement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StringerReinforcementColumnIDColor,
            this.StringerReinforcementColumnStringers,
            this.StringerReinforcementColumnN,
            this.StringerReinforcementColumnDiameter,
            this.StringerReinforcementColumnUtilization,
            this.StringerReinforcementColumnDeleteButton});
            this.tableLayoutPanelStringerReinforcement_Content.SetColumnSpan(this.dataGridViewStringerReinforcement, 4);
            this.dataGridViewStringerReinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStringerReinforcement.Location = new System.Drawing.Point(2, 26);
            this.dataGridViewStringerReinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewStringerReinforcement.Name = "dataGridViewStringerReinforcement";
            dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle59.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle59.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle59.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle59.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle59.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle59.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStringerReinforcement.RowHeadersDefaultCellStyle = dataGridViewCellStyle59;
            this.dataGridViewStringerReinforcement.RowHeadersVisible = false;
            this.dataGridViewStringerReinforcement.RowHeadersWidth = 51;
            this.dataGridViewStringerReinforcement.RowTemplate.Height = 24;
            this.dataGridViewStringerReinforcement.Size = new System.Drawing.Size(364, 13);
            this.dataGridViewStringerReinforcement.TabIndex = 11;
            this.dataGridViewStringerReinforcement.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Datagridview_CellBeginEdit);
            this.dataGridViewStringerReinforcement.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStringerReinforcement_CellClick);
            this.dataGridViewStringerReinforcement.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEndEdit);
            this.dataGridViewStringerReinforcement.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEnter);
            this.dataGridViewStringerReinforcement.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridViewStringerReinforcement.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datagridview_CellPainting);
            this.dataGridViewStringerReinforcement.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Datagridview_EditingControlShowing);
            this.dataGridViewStringerReinforcement.Leave += new System.EventHandler(this.Datagridview_Leave);
            this.dataGridViewStringerReinforcement.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_RowValidated);
            this.dataGridViewStringerReinforcement.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            // 
            // StringerReinforcementColumnIDColor
            // 
            dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.StringerReinforcementColumnIDColor.DefaultCellStyle = dataGridViewCellStyle61;
            this.StringerReinforcementColumnIDColor.HeaderText = "#";
            this.StringerReinforcementColumnIDColor.MinimumWidth = 6;
            this.StringerReinforcementColumnIDColor.Name = "StringerReinforcementColumnIDColor";
            this.StringerReinforcementColumnIDColor.ReadOnly = true;
            this.StringerReinforcementColumnIDColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StringerReinforcementColumnIDColor.Width = 20;
            // 
            // StringerReinforcementColumnStringers
            // 
            this.StringerReinforcementColumnStringers.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.StringerReinforcementColumnStringers.DefaultCellStyle = dataGridViewCellStyle62;
            this.StringerReinforcementColumnStringers.HeaderText = "Stringers";
            this.StringerReinforcementColumnStringers.MinimumWidth = 6;
            this.StringerReinforcementColumnStringers.Name = "StringerReinforcementColumnStringers";
            this.StringerReinforcementColumnStringers.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // StringerReinforcementColumnN
            // 
            dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.StringerReinforcementColumnN.DefaultCellStyle = dataGridViewCellStyle63;
            this.StringerReinforcementColumnN.HeaderText = "n";
            this.StringerReinforcementColumnN.MinimumWidth = 6;
            this.StringerReinforcementColumnN.Name = "StringerReinforcementColumnN";
            this.StringerReinforcementColumnN.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StringerReinforcementColumnN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StringerReinforcementColumnN.Width = 30;
            // 
            // StringerReinforcementColumnDiameter
            // 
            dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.StringerReinforcementColumnDiameter.DefaultCellStyle = dataGridViewCellStyle64;
            this.StringerReinforcementColumnDiameter.HeaderText = "ϕ [mm]";
            this.StringerReinforcementColumnDiameter.MinimumWidth = 6;
            this.StringerReinforcementColumnDiameter.Name = "StringerReinforcementColumnDiameter";
            this.StringerReinforcementColumnDiameter.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StringerReinforcementColumnDiameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StringerReinforcementColumnDiameter.Width = 40;
            // 
            // StringerReinforcementColumnUtilization
            // 
            dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle65.ForeColor = System.Drawing.Color.Green;
            dataGridViewCellStyle65.NullValue = null;
            this.StringerReinforcementColumnUtilization.DefaultCellStyle = dataGridViewCellStyle65;
            this.StringerReinforcementColumnUtilization.HeaderText = "u";
            this.StringerReinforcementColumnUtilization.MinimumWidth = 6;
            this.StringerReinforcementColumnUtilization.Name = "StringerReinforcementColumnUtilization";
            this.StringerReinforcementColumnUtilization.ReadOnly = true;
            this.StringerReinforcementColumnUtilization.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StringerReinforcementColumnUtilization.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StringerReinforcementColumnUtilization.Width = 35;
            // 
            // StringerReinforcementColumnDeleteButton
            // 
            this.StringerReinforcementColumnDeleteButton.HeaderText = "";
            this.StringerReinforcementColumnDeleteButton.MinimumWidth = 6;
            this.StringerReinforcementColumnDeleteButton.Name = "StringerReinforcementColumnDeleteButton";
            this.StringerReinforcementColumnDeleteButton.Text = "";
            this.StringerReinforcementColumnDeleteButton.UseColumnTextForButtonValue = true;
            this.StringerReinforcementColumnDeleteButton.Width = 25;
            // 
            // buttonAutoReinforceStringers
            // 
            this.buttonAutoReinforceStringers.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonAutoReinforceStringers.Location = new System.Drawing.Point(214, 2);
            this.buttonAutoReinforceStringers.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAutoReinforceStringers.Name = "buttonAutoReinforceStringers";
            this.buttonAutoReinforceStringers.Size = new System.Drawing.Size(94, 20);
            this.buttonAutoReinforceStringers.TabIndex = 12;
            this.buttonAutoReinforceStringers.Text = "Auto Reinforce";
            this.buttonAutoReinforceStringers.UseVisualStyleBackColor = true;
            this.buttonAutoReinforceStringers.Click += new System.EventHandler(this.buttonAutoReinforceStringers_Click);
            // 
            // tableLayoutPanelStringerReinforcement_Button
            // 
            this.tableLayoutPanelStringerReinforcement_Button.ColumnCount = 1;
            this.tableLayoutPanelStringerReinforcement_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerReinforcement_Button.Controls.Add(this.buttonStringerReinforcement, 0, 0);
            this.tableLayoutPanelStringerReinforcement_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStringerReinforcement_Button.Location = new System.Drawing.Point(2, 445);
            this.tableLayoutPanelStringerReinforcement_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelStringerReinforcement_Button.Name = "tableLayoutPanelStringerReinforcement_Button";
            this.tableLayoutPanelStringerReinforcement_Button.RowCount = 1;
            this.tableLayoutPanelStringerReinforcement_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerReinforcement_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelStringerReinforcement_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelStringerReinforcement_Button.TabIndex = 13;
            // 
            // buttonStringerReinforcement
            // 
            this.buttonStringerReinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStringerReinforcement.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStringerReinforcement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStringerReinforcement.ImageIndex = 1;
            this.buttonStringerReinforcement.ImageList = this.imageList1;
            this.buttonStringerReinforcement.Location = new System.Drawing.Point(0, 0);
            this.buttonStringerReinforcement.Margin = new System.Windows.Forms.Padding(0);
            this.buttonStringerReinforcement.Name = "buttonStringerReinforcement";
            this.buttonStringerReinforcement.Size = new System.Drawing.Size(368, 24);
            this.buttonStringerReinforcement.TabIndex = 0;
            this.buttonStringerReinforcement.Text = "Stringer Reinforcement";
            this.buttonStringerReinforcement.UseVisualStyleBackColor = true;
            this.buttonStringerReinforcement.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // tableLayoutPanelModifyShear_Content
            // 
            this.tableLayoutPanelModifyShear_Content.ColumnCount = 1;
            this.tableLayoutPanelModifyShear_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelModifyShear_Content.Controls.Add(this.dataGridViewModifyShear, 0, 0);
            this.tableLayoutPanelModifyShear_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelModifyShear_Content.Location = new System.Drawing.Point(2, 311);
            this.tableLayoutPanelModifyShear_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelModifyShear_Content.Name = "tableLayoutPanelModifyShear_Content";
            this.tableLayoutPanelModifyShear_Content.RowCount = 1;
            this.tableLayoutPanelModifyShear_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelModifyShear_Content.Size = new System.Drawing.Size(368, 19);
            this.tableLayoutPanelModifyShear_Content.TabIndex = 12;
            // 
            // dataGridViewModifyShear
            // 
            this.dataGridViewModifyShear.AllowUserToResizeColumns = false;
            this.dataGridViewModifyShear.AllowUserToResizeRows = false;
            dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle60.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle60.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle60.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle60.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle60.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle60.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewModifyShear.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle60;
            this.dataGridViewModifyShear.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewModifyShear.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ModifyShearColumnIDColor,
            this.ModifyShearColumnShearFields,
            this.ModifyShearColumnLimit,
            this.ModifyShearDeleteButton});
            this.dataGridViewModifyShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewModifyShear.Location = new System.Drawing.Point(2, 2);
            this.dataGridViewModifyShear.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewModifyShear.Name = "dataGridViewModifyShear";
            dataGridViewCellStyle66.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle66.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle66.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle66.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle66.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle66.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle66.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewModifyShear.RowHeadersDefaultCellStyle = dataGridViewCellStyle66;
            this.dataGridViewModifyShear.RowHeadersVisible = false;
            this.dataGridViewModifyShear.RowHeadersWidth = 51;
            this.dataGridViewModifyShear.RowTemplate.Height = 24;
            this.dataGridViewModifyShear.Size = new System.Drawing.Size(364, 15);
            this.dataGridViewModifyShear.TabIndex = 11;
            this.dataGridViewModifyShear.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Datagridview_CellBeginEdit);
            this.dataGridViewModifyShear.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewModifyShear_CellClick);
            this.dataGridViewModifyShear.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEndEdit);
            this.dataGridViewModifyShear.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_CellEnter);
            this.dataGridViewModifyShear.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datagridview_CellPainting);
            this.dataGridViewModifyShear.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Datagridview_EditingControlShowing);
            this.dataGridViewModifyShear.Leave += new System.EventHandler(this.Datagridview_Leave);
            this.dataGridViewModifyShear.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.Datagridview_RowValidated);
            this.dataGridViewModifyShear.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            // 
            // ModifyShearColumnIDColor
            // 
            dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ModifyShearColumnIDColor.DefaultCellStyle = dataGridViewCellStyle67;
            this.ModifyShearColumnIDColor.HeaderText = "#";
            this.ModifyShearColumnIDColor.MinimumWidth = 6;
            this.ModifyShearColumnIDColor.Name = "ModifyShearColumnIDColor";
            this.ModifyShearColumnIDColor.ReadOnly = true;
            this.ModifyShearColumnIDColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ModifyShearColumnIDColor.Width = 20;
            // 
            // ModifyShearColumnShearFields
            // 
            this.ModifyShearColumnShearFields.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ModifyShearColumnShearFields.DefaultCellStyle = dataGridViewCellStyle68;
            this.ModifyShearColumnShearFields.HeaderText = "Shear Fields";
            this.ModifyShearColumnShearFields.MinimumWidth = 6;
            this.ModifyShearColumnShearFields.Name = "ModifyShearColumnShearFields";
            // 
            // ModifyShearColumnLimit
            // 
            dataGridViewCellStyle69.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ModifyShearColumnLimit.DefaultCellStyle = dataGridViewCellStyle69;
            this.ModifyShearColumnLimit.HeaderText = "Limit [kN/m]";
            this.ModifyShearColumnLimit.MinimumWidth = 6;
            this.ModifyShearColumnLimit.Name = "ModifyShearColumnLimit";
            this.ModifyShearColumnLimit.Width = 110;
            // 
            // ModifyShearDeleteButton
            // 
            this.ModifyShearDeleteButton.HeaderText = "";
            this.ModifyShearDeleteButton.MinimumWidth = 6;
            this.ModifyShearDeleteButton.Name = "ModifyShearDeleteButton";
            this.ModifyShearDeleteButton.Text = "";
            this.ModifyShearDeleteButton.UseColumnTextForButtonValue = true;
            this.ModifyShearDeleteButton.Width = 25;
            // 
            // tableLayoutPanelModifyShear_Button
            // 
            this.tableLayoutPanelModifyShear_Button.ColumnCount = 1;
            this.tableLayoutPanelModifyShear_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelModifyShear_Button.Controls.Add(this.buttonModifyShear, 0, 0);
            this.tableLayoutPanelModifyShear_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelModifyShear_Button.Location = new System.Drawing.Point(2, 285);
            this.tableLayoutPanelModifyShear_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelModifyShear_Button.Name = "tableLayoutPanelModifyShear_Button";
            this.tableLayoutPanelModifyShear_Button.RowCount = 1;
            this.tableLayoutPanelModifyShear_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelModifyShear_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelModifyShear_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelModifyShear_Button.TabIndex = 11;
            // 
            // buttonModifyShear
            // 
            this.buttonModifyShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonModifyShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonModifyShear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyShear.ImageIndex = 1;
            this.buttonModifyShear.ImageList = this.imageList1;
            this.buttonModifyShear.Location = new System.Drawing.Point(0, 0);
            this.buttonModifyShear.Margin = new System.Windows.Forms.Padding(0);
            this.buttonModifyShear.Name = "buttonModifyShear";
            this.buttonModifyShear.Size = new System.Drawing.Size(368, 24);
            this.buttonModifyShear.TabIndex = 0;
            this.buttonModifyShear.Text = "Shear Field Limits";
            this.buttonModifyShear.UseVisualStyleBackColor = true;
            this.buttonModifyShear.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // tableLayoutPanelLoadCombination_Button
            // 
            this.tableLayoutPanelLoadCombination_Button.ColumnCount = 1;
            this.tableLayoutPanelLoadCombination_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLoadCombination_Button.Controls.Add(this.buttonLoadCombination, 0, 0);
            this.tableLayoutPanelLoadCombination_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLoadCombination_Button.Location = new System.Drawing.Point(2, 0);
            this.tableLayoutPanelLoadCombination_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelLoadCombination_Button.Name = "tableLayoutPanelLoadCombination_Button";
            this.tableLayoutPanelLoadCombination_Button.RowCount = 1;
            this.tableLayoutPanelLoadCombination_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLoadCombination_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelLoadCombination_Button.TabIndex = 10;
            // 
            // buttonLoadCombination
            // 
            this.buttonLoadCombination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonLoadCombination.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonLoadCombination.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonLoadCombination.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadCombination.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLoadCombination.ImageList = this.imageList1;
            this.buttonLoadCombination.Location = new System.Drawing.Point(0, 0);
            this.buttonLoadCombination.Margin = new System.Windows.Forms.Padding(0);
            this.buttonLoadCombination.Name = "buttonLoadCombination";
            this.buttonLoadCombination.Size = new System.Drawing.Size(368, 24);
            this.buttonLoadCombination.TabIndex = 0;
            this.buttonLoadCombination.Text = "Load Combinations";
            this.buttonLoadCombination.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelStringerLoads_Button
            // 
            this.tableLayoutPanelStringerLoads_Button.ColumnCount = 1;
            this.tableLayoutPanelStringerLoads_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerLoads_Button.Controls.Add(this.buttonStringerLoads, 0, 0);
            this.tableLayoutPanelStringerLoads_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStringerLoads_Button.Location = new System.Drawing.Point(2, 238);
            this.tableLayoutPanelStringerLoads_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelStringerLoads_Button.Name = "tableLayoutPanelStringerLoads_Button";
            this.tableLayoutPanelStringerLoads_Button.RowCount = 1;
            this.tableLayoutPanelStringerLoads_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerLoads_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelStringerLoads_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelStringerLoads_Button.TabIndex = 6;
            // 
            // buttonStringerLoads
            // 
            this.buttonStringerLoads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStringerLoads.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStringerLoads.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStringerLoads.ImageIndex = 1;
            this.buttonStringerLoads.ImageList = this.imageList1;
            this.buttonStringerLoads.Location = new System.Drawing.Point(0, 0);
            this.buttonStringerLoads.Margin = new System.Windows.Forms.Padding(0);
            this.buttonStringerLoads.Name = "buttonStringerLoads";
            this.buttonStringerLoads.Size = new System.Drawing.Size(368, 24);
            this.buttonStringerLoads.TabIndex = 0;
            this.buttonStringerLoads.Text = "Stringer Loads";
            this.buttonStringerLoads.UseVisualStyleBackColor = true;
            this.buttonStringerLoads.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // tableLayoutPanelPointLoads_Button
            // 
            this.tableLayoutPanelPointLoads_Button.ColumnCount = 1;
            this.tableLayoutPanelPointLoads_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPointLoads_Button.Controls.Add(this.buttonPointLoads, 0, 0);
            this.tableLayoutPanelPointLoads_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPointLoads_Button.Location = new System.Drawing.Point(2, 191);
            this.tableLayoutPanelPointLoads_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelPointLoads_Button.Name = "tableLayoutPanelPointLoads_Button";
            this.tableLayoutPanelPointLoads_Button.RowCount = 1;
            this.tableLayoutPanelPointLoads_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPointLoads_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelPointLoads_Button.TabIndex = 4;
            // 
            // buttonPointLoads
            // 
            this.buttonPointLoads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPointLoads.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPointLoads.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPointLoads.ImageIndex = 1;
            this.buttonPointLoads.ImageList = this.imageList1;
            this.buttonPointLoads.Location = new System.Drawing.Point(0, 0);
            this.buttonPointLoads.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPointLoads.Name = "buttonPointLoads";
            this.buttonPointLoads.Size = new System.Drawing.Size(368, 24);
            this.buttonPointLoads.TabIndex = 0;
            this.buttonPointLoads.Text = "Point Loads";
            this.buttonPointLoads.UseVisualStyleBackColor = true;
            this.buttonPointLoads.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // tableLayoutPanelStringerSupports_Button
            // 
            this.tableLayoutPanelStringerSupports_Button.ColumnCount = 1;
            this.tableLayoutPanelStringerSupports_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerSupports_Button.Controls.Add(this.buttonStringerSupports, 0, 0);
            this.tableLayoutPanelStringerSupports_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStringerSupports_Button.Location = new System.Drawing.Point(2, 144);
            this.tableLayoutPanelStringerSupports_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelStringerSupports_Button.Name = "tableLayoutPanelStringerSupports_Button";
            this.tableLayoutPanelStringerSupports_Button.RowCount = 1;
            this.tableLayoutPanelStringerSupports_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerSupports_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelStringerSupports_Button.TabIndex = 2;
            // 
            // buttonStringerSupports
            // 
            this.buttonStringerSupports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStringerSupports.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStringerSupports.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStringerSupports.ImageIndex = 1;
            this.buttonStringerSupports.ImageList = this.imageList1;
            this.buttonStringerSupports.Location = new System.Drawing.Point(0, 0);
            this.buttonStringerSupports.Margin = new System.Windows.Forms.Padding(0);
            this.buttonStringerSupports.Name = "buttonStringerSupports";
            this.buttonStringerSupports.Size = new System.Drawing.Size(368, 24);
            this.buttonStringerSupports.TabIndex = 0;
            this.buttonStringerSupports.Text = "Stringer Supports";
            this.buttonStringerSupports.UseVisualStyleBackColor = true;
            this.buttonStringerSupports.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // tableLayoutPanelPointSupport_Button
            // 
            this.tableLayoutPanelPointSupport_Button.ColumnCount = 1;
            this.tableLayoutPanelPointSupport_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPointSupport_Button.Controls.Add(this.buttonPointSupports, 0, 0);
            this.tableLayoutPanelPointSupport_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPointSupport_Button.Location = new System.Drawing.Point(2, 97);
            this.tableLayoutPanelPointSupport_Button.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanelPointSupport_Button.Name = "tableLayoutPanelPointSupport_Button";
            this.tableLayoutPanelPointSupport_Button.RowCount = 1;
            this.tableLayoutPanelPointSupport_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPointSupport_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelPointSupport_Button.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelPointSupport_Button.TabIndex = 0;
            // 
            // buttonPointSupports
            // 
            this.buttonPointSupports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPointSupports.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPointSupports.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPointSupports.ImageIndex = 1;
            this.buttonPointSupports.ImageList = this.imageList1;
            this.buttonPointSupports.Location = new System.Drawing.Point(0, 0);
            this.buttonPointSupports.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPointSupports.Name = "buttonPointSupports";
            this.buttonPointSupports.Size = new System.Drawing.Size(368, 24);
            this.buttonPointSupports.TabIndex = 0;
            this.buttonPointSupports.Text = "Point Supports";
            this.buttonPointSupports.UseVisualStyleBackColor = true;
            this.buttonPointSupports.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // tableLayoutPanelPointSupport_Content
            // 
            this.tableLayoutPanelPointSupport_Content.ColumnCount = 1;
            this.tableLayoutPanelPointSupport_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPointSupport_Content.Controls.Add(this.InputPointSupports, 0, 0);
            this.tableLayoutPanelPointSupport_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPointSupport_Content.Location = new System.Drawing.Point(2, 123);
            this.tableLayoutPanelPointSupport_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelPointSupport_Content.Name = "tableLayoutPanelPointSupport_Content";
            this.tableLayoutPanelPointSupport_Content.RowCount = 1;
            this.tableLayoutPanelPointSupport_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPointSupport_Content.Size = new System.Drawing.Size(368, 19);
            this.tableLayoutPanelPointSupport_Content.TabIndex = 1;
            // 
            // tableLayoutPanelStringerSupports_Content
            // 
            this.tableLayoutPanelStringerSupports_Content.ColumnCount = 1;
            this.tableLayoutPanelStringerSupports_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerSupports_Content.Controls.Add(this.InputStringerSupports, 0, 0);
            this.tableLayoutPanelStringerSupports_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStringerSupports_Content.Location = new System.Drawing.Point(2, 170);
            this.tableLayoutPanelStringerSupports_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelStringerSupports_Content.Name = "tableLayoutPanelStringerSupports_Content";
            this.tableLayoutPanelStringerSupports_Content.RowCount = 1;
            this.tableLayoutPanelStringerSupports_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerSupports_Content.Size = new System.Drawing.Size(368, 19);
            this.tableLayoutPanelStringerSupports_Content.TabIndex = 3;
            // 
            // tableLayoutPanelPointLoads_Content
            // 
            this.tableLayoutPanelPointLoads_Content.ColumnCount = 1;
            this.tableLayoutPanelPointLoads_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPointLoads_Content.Controls.Add(this.InputPointLoads, 0, 0);
            this.tableLayoutPanelPointLoads_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPointLoads_Content.Location = new System.Drawing.Point(2, 217);
            this.tableLayoutPanelPointLoads_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelPointLoads_Content.Name = "tableLayoutPanelPointLoads_Content";
            this.tableLayoutPanelPointLoads_Content.RowCount = 1;
            this.tableLayoutPanelPointLoads_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPointLoads_Content.Size = new System.Drawing.Size(368, 19);
            this.tableLayoutPanelPointLoads_Content.TabIndex = 5;
            // 
            // tableLayoutPanelStringerLoads_Content
            // 
            this.tableLayoutPanelStringerLoads_Content.ColumnCount = 1;
            this.tableLayoutPanelStringerLoads_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerLoads_Content.Controls.Add(this.InputStringerLoads, 0, 0);
            this.tableLayoutPanelStringerLoads_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStringerLoads_Content.Location = new System.Drawing.Point(2, 264);
            this.tableLayoutPanelStringerLoads_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelStringerLoads_Content.Name = "tableLayoutPanelStringerLoads_Content";
            this.tableLayoutPanelStringerLoads_Content.RowCount = 1;
            this.tableLayoutPanelStringerLoads_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelStringerLoads_Content.Size = new System.Drawing.Size(368, 19);
            this.tableLayoutPanelStringerLoads_Content.TabIndex = 7;
            // 
            // tableLayoutPanelLoadCombination_Content
            // 
            this.tableLayoutPanelLoadCombination_Content.ColumnCount = 5;
            this.tableLayoutPanelLoadCombination_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLoadCombination_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLoadCombination_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelLoadCombination_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelLoadCombination_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelLoadCombination_Content.Controls.Add(this.tableLayoutPanelStringerForcesGroup, 0, 2);
            this.tableLayoutPanelLoadCombination_Content.Controls.Add(this.tableLayoutPanelSolutionGroup, 0, 1);
            this.tableLayoutPanelLoadCombination_Content.Controls.Add(this.buttonEditLoadcombination, 2, 0);
            this.tableLayoutPanelLoadCombination_Content.Controls.Add(this.buttonDeleteLoadcombination, 4, 0);
            this.tableLayoutPanelLoadCombination_Content.Controls.Add(this.LoadCombinationListBox, 0, 0);
            this.tableLayoutPanelLoadCombination_Content.Controls.Add(this.buttonAddLoadcombination, 3, 0);
            this.tableLayoutPanelLoadCombination_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLoadCombination_Content.Location = new System.Drawing.Point(2, 26);
            this.tableLayoutPanelLoadCombination_Content.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelLoadCombination_Content.Name = "tableLayoutPanelLoadCombination_Content";
            this.tableLayoutPanelLoadCombination_Content.RowCount = 4;
            this.tableLayoutPanelLoadCombination_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelLoadCombination_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelLoadCombination_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelLoadCombination_Content.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLoadCombination_Content.Size = new System.Drawing.Size(368, 69);
            this.tableLayoutPanelLoadCombination_Content.TabIndex = 9;
            // 
            // tableLayoutPanelStringerForcesGroup
            // 
            this.tableLayoutPanelStringerForcesGroup.ColumnCount = 4;
            this.tableLayoutPanelLoadCombination_Content.SetColumnSpan(this.tableLayoutPanelStringerForcesGroup, 5);
            this.tableLayoutPanelStringerForcesGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelStringerForcesGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanelStringerForcesGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelStringerForcesGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanelStringerForcesGroup.Controls.Add(this.radioButtonShowBothStringerForces, 3, 0);
            this.tableLayoutPanelStringerForcesGroup.Controls.Add(this.radioButtonShowHorizontalStringerForces, 2, 0);
            this.tableLayoutPanelStringerForcesGroup.Controls.Add(this.radioButtonShowVerticalStringerForces, 1, 0);
            this.tableLayoutPanelStringerForcesGroup.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanelStringerForcesGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStringerForcesGroup.Location = new System.Drawing.Point(0, 48);
            this.tableLayoutPanelStringerForcesGroup.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelStringerForcesGroup.Name = "tableLayoutPanelStringerForcesGroup";
            this.tableLayoutPanelStringerForcesGroup.RowCount = 1;
            this.tableLayoutPanelStringerForcesGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStringerForcesGroup.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelStringerForcesGroup.TabIndex = 26;
            // 
            // radioButtonShowBothStringerForces
            // 
            this.radioButtonShowBothStringerForces.AutoSize = true;
            this.radioButtonShowBothStringerForces.Checked = true;
            this.radioButtonShowBothStringerForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonShowBothStringerForces.Location = new System.Drawing.Point(295, 0);
            this.radioButtonShowBothStringerForces.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonShowBothStringerForces.Name = "radioButtonShowBothStringerForces";
            this.radioButtonShowBothStringerForces.Size = new System.Drawing.Size(73, 24);
            this.radioButtonShowBothStringerForces.TabIndex = 22;
            this.radioButtonShowBothStringerForces.TabStop = true;
            this.radioButtonShowBothStringerForces.Text = "Both";
            this.radioButtonShowBothStringerForces.UseVisualStyleBackColor = true;
            this.radioButtonShowBothStringerForces.CheckedChanged += new System.EventHandler(this.radioButtonShowStringerForces_checkedChanged);
            // 
            // radioButtonShowHorizontalStringerForces
            // 
            this.radioButtonShowHorizontalStringerForces.AutoSize = true;
            this.radioButtonShowHorizontalStringerForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonShowHorizontalStringerForces.Location = new System.Drawing.Point(186, 2);
            this.radioButtonShowHorizontalStringerForces.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonShowHorizontalStringerForces.Name = "radioButtonShowHorizontalStringerForces";
            this.radioButtonShowHorizontalStringerForces.Size = new System.Drawing.Size(107, 20);
            this.radioButtonShowHorizontalStringerForces.TabIndex = 21;
            this.radioButtonShowHorizontalStringerForces.Text = "Horizontal";
            this.radioButtonShowHorizontalStringerForces.UseVisualStyleBackColor = true;
            this.radioButtonShowHorizontalStringerForces.CheckedChanged += new System.EventHandler(this.radioButtonShowStringerForces_checkedChanged);
            // 
            // radioButtonShowVerticalStringerForces
            // 
            this.radioButtonShowVerticalStringerForces.AutoSize = true;
            this.radioButtonShowVerticalStringerForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonShowVerticalStringerForces.Location = new System.Drawing.Point(92, 2);
            this.radioButtonShowVerticalStringerForces.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonShowVerticalStringerForces.Name = "radioButtonShowVerticalStringerForces";
            this.radioButtonShowVerticalStringerForces.Size = new System.Drawing.Size(90, 20);
            this.radioButtonShowVerticalStringerForces.TabIndex = 20;
            this.radioButtonShowVerticalStringerForces.Text = "Vertical";
            this.radioButtonShowVerticalStringerForces.UseVisualStyleBackColor = true;
            this.radioButtonShowVerticalStringerForces.CheckedChanged += new System.EventHandler(this.radioButtonShowStringerForces_checkedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(2, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 24);
            this.label6.TabIndex = 19;
            this.label6.Text = "Stringer Forces";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelSolutionGroup
            // 
            this.tableLayoutPanelSolutionGroup.ColumnCount = 4;
            this.tableLayoutPanelLoadCombination_Content.SetColumnSpan(this.tableLayoutPanelSolutionGroup, 5);
            this.tableLayoutPanelSolutionGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelSolutionGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanelSolutionGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelSolutionGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanelSolutionGroup.Controls.Add(this.radioButtonShowInitialSolution, 1, 0);
            this.tableLayoutPanelSolutionGroup.Controls.Add(this.radioButtonShowModifiedSolution, 2, 0);
            this.tableLayoutPanelSolutionGroup.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanelSolutionGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSolutionGroup.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanelSolutionGroup.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSolutionGroup.Name = "tableLayoutPanelSolutionGroup";
            this.tableLayoutPanelSolutionGroup.RowCount = 1;
            this.tableLayoutPanelSolutionGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSolutionGroup.Size = new System.Drawing.Size(368, 24);
            this.tableLayoutPanelSolutionGroup.TabIndex = 26;
            // 
            // radioButtonShowInitialSolution
            // 
            this.radioButtonShowInitialSolution.AutoSize = true;
            this.radioButtonShowInitialSolution.Checked = true;
            this.radioButtonShowInitialSolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonShowInitialSolution.Location = new System.Drawing.Point(92, 2);
            this.radioButtonShowInitialSolution.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonShowInitialSolution.Name = "radioButtonShowInitialSolution";
            this.radioButtonShowInitialSolution.Size = new System.Drawing.Size(90, 20);
            this.radioButtonShowInitialSolution.TabIndex = 25;
            this.radioButtonShowInitialSolution.TabStop = true;
            this.radioButtonShowInitialSolution.Text = "Initial Solution";
            this.radioButtonShowInitialSolution.UseVisualStyleBackColor = true;
            // 
            // radioButtonShowModifiedSolution
            // 
            this.radioButtonShowModifiedSolution.AutoSize = true;
            this.radioButtonShowModifiedSolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonShowModifiedSolution.Location = new System.Drawing.Point(186, 2);
            this.radioButtonShowModifiedSolution.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonShowModifiedSolution.Name = "radioButtonShowModifiedSolution";
            this.radioButtonShowModifiedSolution.Size = new System.Drawing.Size(107, 20);
            this.radioButtonShowModifiedSolution.TabIndex = 24;
            this.radioButtonShowModifiedSolution.Text = "Modified Solution";
            this.radioButtonShowModifiedSolution.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(2, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 24);
            this.label7.TabIndex = 23;
            this.label7.Text = "Solution";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonEditLoadcombination
            // 
            this.buttonEditLoadcombination.BackgroundImage = global::CyveVik.Properties.Resources.Icon_Edit;
            this.buttonEditLoadcombination.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEditLoadcombination.Location = new System.Drawing.Point(299, 1);
            this.buttonEditLoadcombination.Margin = new System.Windows.Forms.Padding(1);
            this.buttonEditLoadcombination.Name = "buttonEditLoadcombination";
            this.buttonEditLoadcombination.Size = new System.Drawing.Size(20, 22);
            this.buttonEditLoadcombination.TabIndex = 29;
            this.toolTip1.SetToolTip(this.buttonEditLoadcombination, "Edit load combination");
            this.buttonEditLoadcombination.UseVisualStyleBackColor = true;
            this.buttonEditLoadcombination.Click += new System.EventHandler(this.buttonEditLoadcombination_Click);
            // 
            // buttonDeleteLoadcombination
            // 
            this.buttonDeleteLoadcombination.BackgroundImage = global::CyveVik.Properties.Resources.DeleteButtonImage_small;
            this.buttonDeleteLoadcombination.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDeleteLoadcombination.Location = new System.Drawing.Point(343, 1);
            this.buttonDeleteLoadcombination.Margin = new System.Windows.Forms.Padding(1);
            this.buttonDeleteLoadcombination.Name = "buttonDeleteLoadcombination";
            this.buttonDeleteLoadcombination.Size = new System.Drawing.Size(21, 22);
            this.buttonDeleteLoadcombination.TabIndex = 28;
            this.toolTip1.SetToolTip(this.buttonDeleteLoadcombination, "Delete load combination");
            this.buttonDeleteLoadcombination.UseVisualStyleBackColor = true;
            this.buttonDeleteLoadcombination.Click += new System.EventHandler(this.DeleteLoadCombinationButton_Click);
            // 
            // LoadCombinationListBox
            // 
            this.tableLayoutPanelLoadCombination_Content.SetColumnSpan(this.LoadCombinationListBox, 2);
            this.LoadCombinationListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadCombinationListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LoadCombinationListBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LoadCombinationListBox.FormattingEnabled = true;
            this.LoadCombinationListBox.Location = new System.Drawing.Point(2, 2);
            this.LoadCombinationListBox.Margin = new System.Windows.Forms.Padding(2);
            this.LoadCombinationListBox.Name = "LoadCombinationListBox";
            this.LoadCombinationListBox.Size = new System.Drawing.Size(294, 21);
            this.LoadCombinationListBox.TabIndex = 11;
            this.LoadCombinationListBox.SelectionChangeCommitted += new System.EventHandler(this.LoadCombinationListBox_SelectionChangeCommitted);
            // 
            // buttonAddLoadcombination
            // 
            this.buttonAddLoadcombination.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddLoadcombination.BackgroundImage")));
            this.buttonAddLoadcombination.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddLoadcombination.Location = new System.Drawing.Point(321, 1);
            this.buttonAddLoadcombination.Margin = new System.Windows.Forms.Padding(1);
            this.buttonAddLoadcombination.Name = "buttonAddLoadcombination";
            this.buttonAddLoadcombination.Size = new System.Drawing.Size(20, 22);
            this.buttonAddLoadcombination.TabIndex = 27;
            this.toolTip1.SetToolTip(this.buttonAddLoadcombination, "Add new load combination");
            this.buttonAddLoadcombination.UseVisualStyleBackColor = true;
            this.buttonAddLoadcombination.Click += new System.EventHandler(this.AddLoadCombinationButton_Click);
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(44, 24);
            this.fileToolStripMenuItem1.Text = "File";
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(181, 26);
            this.openToolStripMenuItem1.Text = "Open...";
            // 
            // newToolStripMenuItem1
            // 
            this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
            this.newToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem1.Size = new System.Drawing.Size(223, 26);
            this.newToolStripMenuItem1.Text = "New";
            this.newToolStripMenuItem1.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem2
            // 
            this.openToolStripMenuItem2.Name = "openToolStripMenuItem2";
            this.openToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem2.Size = new System.Drawing.Size(223, 26);
            this.openToolStripMenuItem2.Text = "Open...";
            this.openToolStripMenuItem2.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(223, 26);
            this.saveToolStripMenuItem1.Text = "Save";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem1
            // 
            this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
            this.saveAsToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(223, 26);
            this.saveAsToolStripMenuItem1.Text = "Save As...";
            this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveasToolStripMenuItem_Click);
            // 
            // exportPDFToolStripMenuItem1
            // 
            this.exportPDFToolStripMenuItem1.Name = "exportPDFToolStripMenuItem1";
            this.exportPDFToolStripMenuItem1.Size = new System.Drawing.Size(223, 26);
            this.exportPDFToolStripMenuItem1.Text = "Export PDF...";
            this.exportPDFToolStripMenuItem1.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(74, 24);
            this.settingsToolStripMenuItem1.Text = "Settings";
            // 
            // unitsToolStripMenuItem1
            // 
            this.unitsToolStripMenuItem1.Name = "unitsToolStripMenuItem1";
            this.unitsToolStripMenuItem1.Size = new System.Drawing.Size(193, 26);
            this.unitsToolStripMenuItem1.Text = "Units...";
            this.unitsToolStripMenuItem1.Click += new System.EventHandler(this.unitsToolStripMenuItem_Click);
            // 
            // exportSettingsToolStripMenuItem1
            // 
            this.exportSettingsToolStripMenuItem1.Name = "exportSettingsToolStripMenuItem1";
            this.exportSettingsToolStripMenuItem1.Size = new System.Drawing.Size(193, 26);
            this.exportSettingsToolStripMenuItem1.Text = "Export Settings...";
            this.exportSettingsToolStripMenuItem1.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(53, 24);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // gettingStartedToolStripMenuItem1
            // 
            this.gettingStartedToolStripMenuItem1.Name = "gettingStartedToolStripMenuItem1";
            this.gettingStartedToolStripMenuItem1.Size = new System.Drawing.Size(194, 26);
            this.gettingStartedToolStripMenuItem1.Text = "Getting Started...";
            // 
            // onlineHelpToolStripMenuItem1
            // 
            this.onlineHelpToolStripMenuItem1.Name = "onlineHelpToolStripMenuItem1";
            this.onlineHelpToolStripMenuItem1.Size = new System.Drawing.Size(194, 26);
            this.onlineHelpToolStripMenuItem1.Text = "Online Help";
            // 
            // sendFeedbackToolStripMenuItem1
            // 
            this.sendFeedbackToolStripMenuItem1.Name = "sendFeedbackToolStripMenuItem1";
            this.sendFeedbackToolStripMenuItem1.Size = new System.Drawing.Size(194, 26);
            this.sendFeedbackToolStripMenuItem1.Text = "Send Feedback";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(194, 26);
            this.aboutToolStripMenuItem1.Text = "About...";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem2,
            this.settingsToolStripMenuItem2,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem2});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(886, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem2
            // 
            this.fileToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem2,
            this.openToolStripMenuItem3,
            this.saveToolStripMenuItem2,
            this.saveAsToolStripMenuItem2,
            this.exportPDFToolStripMenuItem2});
            this.fileToolStripMenuItem2.Name = "fileToolStripMenuItem2";
            this.fileToolStripMenuItem2.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem2.Text = "File";
            // 
            // newToolStripMenuItem2
            // 
            this.newToolStripMenuItem2.Name = "newToolStripMenuItem2";
            this.newToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem2.Size = new System.Drawing.Size(186, 22);
            this.newToolStripMenuItem2.Text = "New";
            this.newToolStripMenuItem2.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem3
            // 
            this.openToolStripMenuItem3.Name = "openToolStripMenuItem3";
            this.openToolStripMenuItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem3.Size = new System.Drawing.Size(186, 22);
            this.openToolStripMenuItem3.Text = "Open...";
            this.openToolStripMenuItem3.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem2
            // 
            this.saveToolStripMenuItem2.Name = "saveToolStripMenuItem2";
            this.saveToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem2.Size = new System.Drawing.Size(186, 22);
            this.saveToolStripMenuItem2.Text = "Save";
            this.saveToolStripMenuItem2.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem2
            // 
            this.saveAsToolStripMenuItem2.Name = "saveAsToolStripMenuItem2";
            this.saveAsToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem2.Size = new System.Drawing.Size(186, 22);
            this.saveAsToolStripMenuItem2.Text = "Save As...";
            this.saveAsToolStripMenuItem2.Click += new System.EventHandler(this.saveasToolStripMenuItem_Click);
            // 
            // exportPDFToolStripMenuItem2
            // 
            this.exportPDFToolStripMenuItem2.Name = "exportPDFToolStripMenuItem2";
            this.exportPDFToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.exportPDFToolStripMenuItem2.Size = new System.Drawing.Size(186, 22);
            this.exportPDFToolStripMenuItem2.Text = "Export PDF...";
            this.exportPDFToolStripMenuItem2.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem2
            // 
            this.settingsToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unitsToolStripMenuItem2,
            this.materialOptionsToolStripMenuItem,
            this.solverSettingsToolStripMenuItem,
            this.exportPDFToolStripMenuItem3});
            this.settingsToolStripMenuItem2.Name = "settingsToolStripMenuItem2";
            this.settingsToolStripMenuItem2.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem2.Text = "Settings";
            // 
            // unitsToolStripMenuItem2
            // 
            this.unitsToolStripMenuItem2.Name = "unitsToolStripMenuItem2";
            this.unitsToolStripMenuItem2.Size = new System.Drawing.Size(188, 22);
            this.unitsToolStripMenuItem2.Text = "Units...";
            this.unitsToolStripMenuItem2.Click += new System.EventHandler(this.unitsToolStripMenuItem_Click);
            this.materialOptionsToolStripMenuItem.Text = "Material Options...";
            this.materialOptionsToolStripMenuItem.Click += new System.EventHandler(this.materialOptionsToolStripMenuItem_Click);
            // 
            // solverSettingsToolStripMenuItem
            // 
            this.solverSettingsToolStripMenuItem.Name = "solverSettingsToolStripMenuItem";
            this.solverSettingsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.solverSettingsToolStripMenuItem.Text = "Calculation Settings...";
            this.solverSettingsToolStripMenuItem.Click += new System.EventHandler(this.CalculationSetting_Click);
            // 
            // exportPDFToolStripMenuItem3
            // 
            this.exportPDFToolStripMenuItem3.Name = "exportPDFToolStripMenuItem3";
            this.exportPDFToolStripMenuItem3.Size = new System.Drawing.Size(188, 22);
            this.exportPDFToolStripMenuItem3.Text = "Export Settings...";
            this.exportPDFToolStripMenuItem3.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uniformLoadToolStripMenuItem,
            this.shearWallToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // uniformLoadToolStripMenuItem
            // 
            this.uniformLoadToolStripMenuItem.Name = "uniformLoadToolStripMenuItem";
            this.uniformLoadToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.uniformLoadToolStripMenuItem.Text = "Uniform Load";
            this.uniformLoadToolStripMenuItem.Click += new System.EventHandler(this.uniformLoadToolStripMenuItem_Click);
            // 
            // shearWallToolStripMenuItem
            // 
            this.shearWallToolStripMenuItem.Name = "shearWallToolStripMenuItem";
            this.shearWallToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.shearWallToolStripMenuItem.Text = "Shear Wall";
            this.shearWallToolStripMenuItem.Click += new System.EventHandler(this.shearWallToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem2
            // 
            this.helpToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gettingStartedToolStripMenuItem2,
            this.onlineHelpToolStripMenuItem2,
            this.sendFeedbackToolStripMenuItem2,
            this.cyveVikAPIHelpToolStripMenuItem,
            this.DocumentationToolStripMenuItem1,
            this.aboutToolStripMenuItem2});
            this.helpToolStripMenuItem2.Name = "helpToolStripMenuItem2";
            this.helpToolStripMenuItem2.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem2.Text = "Help";
            // 
            // onlineHelpToolStripMenuItem2
            // 
            this.onlineHelpToolStripMenuItem2.Name = "onlineHelpToolStripMenuItem2";
            this.onlineHelpToolStripMenuItem2.Size = new System.Drawing.Size(187, 22);
            this.onlineHelpToolStripMenuItem2.Text = "Online Help";
            this.onlineHelpToolStripMenuItem2.Click += new System.EventHandler(this.onlineHelpToolStripMenuItem2_Click);
            this.gettingStartedToolStripMenuItem2.Text = "Getting Started...";
            this.gettingStartedToolStripMenuItem2.Click += new System.EventHandler(this.gettingStartedToolStripMenuItem2_Click);
            // 
            // sendFeedbackToolStripMenuItem2
            // 
            this.sendFeedbackToolStripMenuItem2.Name = "sendFeedbackToolStripMenuItem2";
            this.sendFeedbackToolStripMenuItem2.Size = new System.Drawing.Size(187, 22);
            this.sendFeedbackToolStripMenuItem2.Text = "Send Feedback";
            this.sendFeedbackToolStripMenuItem2.Click += new System.EventHandler(this.sendFeedbackToolStripMenuItem2_Click);
            // 
            // cyveVikAPIHelpToolStripMenuItem
            // 
            this.cyveVikAPIHelpToolStripMenuItem.Name = "cyveVikAPIHelpToolStripMenuItem";
            this.cyveVikAPIHelpToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.cyveVikAPIHelpToolStripMenuItem.Text = "CyveVik API Help";
            this.cyveVikAPIHelpToolStripMenuItem.Click += new System.EventHandler(this.cyveVikAPIHelpToolStripMenuItem_Click);
            // 
            // DocumentationToolStripMenuItem1
            // 
            this.DocumentationToolStripMenuItem1.Name = "DocumentationToolStripMenuItem1";
            this.DocumentationToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.DocumentationToolStripMenuItem1.Text = "Documentation";
            this.DocumentationToolStripMenuItem1.Click += new System.EventHandler(this.DocumentationToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem2
            // 
            this.aboutToolStripMenuItem2.Name = "aboutToolStripMenuItem2";
            this.aboutToolStripMenuItem2.Size = new System.Drawing.Size(187, 22);
            this.aboutToolStripMenuItem2.Text = "About...";
            this.aboutToolStripMenuItem2.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanelSideBar);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.splitter2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(375, 588);
            this.panel2.TabIndex = 26;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(2);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(372, 3);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(372, 0);
            this.splitter2.Margin = new System.Windows.Forms.Padding(2);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 588);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // ShearGroupsContextMenuStrip
            // 
            this.ShearGroupsContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ShearGroupsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToShearGroupToolStripMenuItem,
            this.deleteFromShearGroupToolStripMenuItem});
            this.ShearGroupsContextMenuStrip.Name = "ShearGroupsContextMenuStrip";
            this.ShearGroupsContextMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // addToShearGroupToolStripMenuItem
            // 
            this.addToShearGroupToolStripMenuItem.Name = "addToShearGroupToolStripMenuItem";
            this.addToShearGroupToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.addToShearGroupToolStripMenuItem.Text = "Add to group";
            // 
            // deleteFromShearGroupToolStripMenuItem
            // 
            this.deleteFromShearGroupToolStripMenuItem.Name = "deleteFromShearGroupToolStripMenuItem";
            this.deleteFromShearGroupToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.deleteFromShearGroupToolStripMenuItem.Text = "Delete from group";
            // 
            // ReinforcementcontextMenuStrip
            // 
            this.ReinforcementcontextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ReinforcementcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStringerReinforcementToolStripMenuItem,
            this.deleteStringerReinforcementToolStripMenuItem,
            this.addShearReinforcementToolStripMenuItem,
            this.deleteShearReinforcementToolStripMenuItem});
            this.ReinforcementcontextMenuStrip.Name = "ReinforcementcontextMenuStrip";
            this.ReinforcementcontextMenuStrip.Size = new System.Drawing.Size(229, 92);
            // 
            // addStringerReinforcementToolStripMenuItem
            // 
            this.addStringerReinforcementToolStripMenuItem.Name = "addStringerReinforcementToolStripMenuItem";
            this.addStringerReinforcementToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.addStringerReinforcementToolStripMenuItem.Text = "Add stringer reinforcement";
            // 
            // deleteStringerReinforcementToolStripMenuItem
            // 
            this.deleteStringerReinforcementToolStripMenuItem.Name = "deleteStringerReinforcementToolStripMenuItem";
            this.deleteStringerReinforcementToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.deleteStringerReinforcementToolStripMenuItem.Text = "Delete stringer reinforcement";
            // 
            // addShearReinforcementToolStripMenuItem
            // 
            this.addShearReinforcementToolStripMenuItem.Name = "addShearReinforcementToolStripMenuItem";
            this.addShearReinforcementToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.addShearReinforcementToolStripMenuItem.Text = "Add shear reinforcement";
            // 
            // deleteShearReinforcementToolStripMenuItem
            // 
            this.deleteShearReinforcementToolStripMenuItem.Name = "deleteShearReinforcementToolStripMenuItem";
            this.deleteShearReinforcementToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.deleteShearReinforcementToolStripMenuItem.Text = "Delete shear reinforcement";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // CyveVik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(886, 612);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(753, 493);
            this.Name = "CyveVik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CyveVik";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CyveVik_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CyveVik_FormClosed);
            this.Load += new System.EventHandler(this.CyveVik_Load);
            this.Resize += new System.EventHandler(this.CyveVik_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.InputStringerSupports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputStringerLoads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputPointLoads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputPointSupports)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.RemoveContextMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackScaleX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tableLayoutPanelSideBar.ResumeLayout(false);
            this.tableLayoutPanelReinforcementSettings_Content.ResumeLayout(false);
            this.tableLayoutPanelReinforcementSettings_Content.PerformLayout();
            this.tableLayoutPanelReinforcementSettings_Button.ResumeLayout(false);
            this.tableLayoutPanelShearReinforcement_Content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewShearReinforcement)).EndInit();
            this.tableLayoutPanelShearReinforcement_Button.ResumeLayout(false);
            this.tableLayoutPanelStringerReinforcement_Content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStringerReinforcement)).EndInit();
            this.tableLayoutPanelStringerReinforcement_Button.ResumeLayout(false);
            this.tableLayoutPanelModifyShear_Content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewModifyShear)).EndInit();
            this.tableLayoutPanelModifyShear_Button.ResumeLayout(false);
            this.tableLayoutPanelLoadCombination_Button.ResumeLayout(false);
            this.tableLayoutPanelStringerLoads_Button.ResumeLayout(false);
            this.tableLayoutPanelPointLoads_Button.ResumeLayout(false);
            this.tableLayoutPanelStringerSupports_Button.ResumeLayout(false);
            this.tableLayoutPanelPointSupport_Button.ResumeLayout(false);
            this.tableLayoutPanelPointSupport_Content.ResumeLayout(false);
            this.tableLayoutPanelStringerSupports_Content.ResumeLayout(false);
            this.tableLayoutPanelPointLoads_Content.ResumeLayout(false);
            this.tableLayoutPanelStringerLoads_Content.ResumeLayout(false);
            this.tableLayoutPanelLoadCombination_Content.ResumeLayout(false);
            this.tableLayoutPanelStringerForcesGroup.ResumeLayout(false);
            this.tableLayoutPanelStringerForcesGroup.PerformLayout();
            this.tableLayoutPanelSolutionGroup.ResumeLayout(false);
            this.tableLayoutPanelSolutionGroup.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ShearGroupsContextMenuStrip.ResumeLayout(false);
            this.ReinforcementcontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
