namespace CyveVik
{
    partial class PdfSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfSettings));
            this.buttonBuild = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonPageHeader = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelOuterBorder = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPrintSetup = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelReinforcement = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxShearReinforcementTable = new System.Windows.Forms.CheckBox();
            this.checkBoxStringerReinforcementTable = new System.Windows.Forms.CheckBox();
            this.checkBoxReinforcementGraphicalView = new System.Windows.Forms.CheckBox();
            this.checkBoxReinforcement = new System.Windows.Forms.CheckBox();
            this.radioButtonReportCustom = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanelResults = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelLoadCombinationsOptions = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonResultLoadCombinations = new System.Windows.Forms.RadioButton();
            this.radioButtonResultsEnvelopes = new System.Windows.Forms.RadioButton();
            this.radioButtonResultsBoth = new System.Windows.Forms.RadioButton();
            this.checkBoxStringerForces = new System.Windows.Forms.CheckBox();
            this.checkBoxReactionsAndShear = new System.Windows.Forms.CheckBox();
            this.checkBoxResults = new System.Windows.Forms.CheckBox();
            this.checkBoxStringerForceSeparateView = new System.Windows.Forms.CheckBox();
            this.radioButtonReportLong = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanelInput = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxElementNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxStringerNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxShearFieldNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxNodeNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxInput = new System.Windows.Forms.CheckBox();
            this.radioButtonReportShort = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelCanvas = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxCanvasHeight = new System.Windows.Forms.TextBox();
            this.textBoxCanvasWidth = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
            this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
            this.pictureBoxPageOrientation = new System.Windows.Forms.PictureBox();
            this.comboBoxPageSize = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.richTextBoxDescription = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelOuterBorderPageSetup = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panelOuterBorder.SuspendLayout();
            this.tableLayoutPanelPrintSetup.SuspendLayout();
            this.tableLayoutPanelReinforcement.SuspendLayout();
            this.tableLayoutPanelResults.SuspendLayout();
            this.tableLayoutPanelLoadCombinationsOptions.SuspendLayout();
            this.tableLayoutPanelInput.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelCanvas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPageOrientation)).BeginInit();
            this.panelOuterBorderPageSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonBuild
            // 
            this.buttonBuild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBuild.Location = new System.Drawing.Point(584, 12);
            this.buttonBuild.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonBuild.Name = "buttonBuild";
            this.buttonBuild.Size = new System.Drawing.Size(68, 19);
            this.buttonBuild.TabIndex = 1;
            this.buttonBuild.Text = "Build PDF";
            this.buttonBuild.UseVisualStyleBackColor = true;
            this.buttonBuild.Click += new System.EventHandler(this.buttonBuild_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.buttonPageHeader);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonSave);
            this.panel1.Controls.Add(this.buttonBuild);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 307);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(662, 41);
            this.panel1.TabIndex = 2;
            // 
            // buttonPageHeader
            // 
            this.buttonPageHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPageHeader.Location = new System.Drawing.Point(14, 11);
            this.buttonPageHeader.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonPageHeader.Name = "buttonPageHeader";
            this.buttonPageHeader.Size = new System.Drawing.Size(94, 20);
            this.buttonPageHeader.TabIndex = 20;
            this.buttonPageHeader.Text = "Page Header";
            this.buttonPageHeader.UseVisualStyleBackColor = true;
            this.buttonPageHeader.Click += new System.EventHandler(this.buttonPageHeader_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(463, 12);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(56, 19);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(524, 12);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(56, 19);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Blank DocumentHorizontal.png");
            this.imageList1.Images.SetKeyName(1, "Blank DocumentVertical.png");
            this.imageList1.Images.SetKeyName(2, "HorizontalPage.png");
            this.imageList1.Images.SetKeyName(3, "Vertical.png");
            // 
            // panelOuterBorder
            // 
            this.panelOuterBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuterBorder.Controls.Add(this.tableLayoutPanelPrintSetup);
            this.panelOuterBorder.Location = new System.Drawing.Point(244, 14);
            this.panelOuterBorder.Margin = new System.Windows.Forms.Padding(0);
            this.panelOuterBorder.Name = "panelOuterBorder";
            this.panelOuterBorder.Size = new System.Drawing.Size(398, 223);
            this.panelOuterBorder.TabIndex = 16;
            // 
            // tableLayoutPanelPrintSetup
            // 
            this.tableLayoutPanelPrintSetup.ColumnCount = 4;
            this.tableLayoutPanelPrintSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanelPrintSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelPrintSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelPrintSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelPrintSetup.Controls.Add(this.tableLayoutPanelReinforcement, 0, 4);
            this.tableLayoutPanelPrintSetup.Controls.Add(this.radioButtonReportCustom, 3, 0);
            this.tableLayoutPanelPrintSetup.Controls.Add(this.tableLayoutPanelResults, 0, 3);
            this.tableLayoutPanelPrintSetup.Controls.Add(this.radioButtonReportLong, 2, 0);
            this.tableLayoutPanelPrintSetup.Controls.Add(this.tableLayoutPanelInput, 0, 2);
            this.tableLayoutPanelPrintSetup.Controls.Add(this.radioButtonReportShort, 1, 0);
            this.tableLayoutPanelPrintSetup.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanelPrintSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPrintSetup.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPrintSetup.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelPrintSetup.Name = "tableLayoutPanelPrintSetup";
            this.tableLayoutPanelPrintSetup.RowCount = 6;
            this.tableLayoutPanelPrintSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelPrintSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanelPrintSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanelPrintSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanelPrintSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelPrintSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPrintSetup.Size = new System.Drawing.Size(396, 221);
            this.tableLayoutPanelPrintSetup.TabIndex = 17;
            this.tableLayoutPanelPrintSetup.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanelPrintSetup_CellPaint);
            // 
            // tableLayoutPanelReinforcement
            // 
            this.tableLayoutPanelReinforcement.ColumnCount = 6;
            this.tableLayoutPanelPrintSetup.SetColumnSpan(this.tableLayoutPanelReinforcement, 4);
            this.tableLayoutPanelReinforcement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanelReinforcement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelReinforcement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelReinforcement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelReinforcement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelReinforcement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelReinforcement.Controls.Add(this.checkBoxShearReinforcementTable, 4, 2);
            this.tableLayoutPanelReinforcement.Controls.Add(this.checkBoxStringerReinforcementTable, 3, 2);
            this.tableLayoutPanelReinforcement.Controls.Add(this.checkBoxReinforcementGraphicalView, 2, 2);
            this.tableLayoutPanelReinforcement.Controls.Add(this.checkBoxReinforcement, 1, 1);
            this.tableLayoutPanelReinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelReinforcement.Location = new System.Drawing.Point(0, 173);
            this.tableLayoutPanelReinforcement.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelReinforcement.Name = "tableLayoutPanelReinforcement";
            this.tableLayoutPanelReinforcement.RowCount = 4;
            this.tableLayoutPanelReinforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanelReinforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelReinforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelReinforcement.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReinforcement.Size = new System.Drawing.Size(396, 50);
            this.tableLayoutPanelReinforcement.TabIndex = 17;
            this.tableLayoutPanelReinforcement.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanelResults_CellPaint);
            // 
            // checkBoxShearReinforcementTable
            // 
            this.checkBoxShearReinforcementTable.AutoSize = true;
            this.checkBoxShearReinforcementTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShearReinforcementTable.Location = new System.Drawing.Point(271, 27);
            this.checkBoxShearReinforcementTable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxShearReinforcementTable.Name = "checkBoxShearReinforcementTable";
            this.checkBoxShearReinforcementTable.Size = new System.Drawing.Size(121, 20);
            this.checkBoxShearReinforcementTable.TabIndex = 25;
            this.checkBoxShearReinforcementTable.Text = "Shear table";
            this.checkBoxShearReinforcementTable.UseVisualStyleBackColor = true;
            this.checkBoxShearReinforcementTable.CheckedChanged += new System.EventHandler(this.checkBoxesReinforcementMenu_CheckedChanged);
            // 
            // checkBoxStringerReinforcementTable
            // 
            this.checkBoxStringerReinforcementTable.AutoSize = true;
            this.checkBoxStringerReinforcementTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxStringerReinforcementTable.Location = new System.Drawing.Point(146, 27);
            this.checkBoxStringerReinforcementTable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxStringerReinforcementTable.Name = "checkBoxStringerReinforcementTable";
            this.checkBoxStringerReinforcementTable.Size = new System.Drawing.Size(121, 20);
            this.checkBoxStringerReinforcementTable.TabIndex = 24;
            this.checkBoxStringerReinforcementTable.Text = "Stringer table";
            this.checkBoxStringerReinforcementTable.UseVisualStyleBackColor = true;
            this.checkBoxStringerReinforcementTable.CheckedChanged += new System.EventHandler(this.checkBoxesReinforcementMenu_CheckedChanged);
            // 
            // checkBoxReinforcementGraphicalView
            // 
            this.checkBoxReinforcementGraphicalView.AutoSize = true;
            this.checkBoxReinforcementGraphicalView.Checked = true;
            this.checkBoxReinforcementGraphicalView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxReinforcementGraphicalView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxReinforcementGraphicalView.Location = new System.Drawing.Point(21, 27);
            this.checkBoxReinforcementGraphicalView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxReinforcementGraphicalView.Name = "checkBoxReinforcementGraphicalView";
            this.checkBoxReinforcementGraphicalView.Size = new System.Drawing.Size(121, 20);
            this.checkBoxReinforcementGraphicalView.TabIndex = 23;
            this.checkBoxReinforcementGraphicalView.Text = "Graphical view";
            this.checkBoxReinforcementGraphicalView.UseVisualStyleBackColor = true;
            this.checkBoxReinforcementGraphicalView.CheckedChanged += new System.EventHandler(this.checkBoxesReinforcementMenu_CheckedChanged);
            // 
            // checkBoxReinforcement
            // 
            this.checkBoxReinforcement.AutoSize = true;
            this.checkBoxReinforcement.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxReinforcement.Checked = true;
            this.checkBoxReinforcement.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.tableLayoutPanelReinforcement.SetColumnSpan(this.checkBoxReinforcement, 3);
            this.checkBoxReinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxReinforcement.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxReinforcement.Location = new System.Drawing.Point(6, 3);
            this.checkBoxReinforcement.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxReinforcement.Name = "checkBoxReinforcement";
            this.checkBoxReinforcement.Size = new System.Drawing.Size(261, 20);
            this.checkBoxReinforcement.TabIndex = 17;
            this.checkBoxReinforcement.Text = "Reinforcement";
            this.checkBoxReinforcement.UseVisualStyleBackColor = false;
            this.checkBoxReinforcement.CheckedChanged += new System.EventHandler(this.checkBoxReinforcement_CheckedChanged);
            // 
            // radioButtonReportCustom
            // 
            this.radioButtonReportCustom.AutoSize = true;
            this.radioButtonReportCustom.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonReportCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonReportCustom.Location = new System.Drawing.Point(298, 2);
            this.radioButtonReportCustom.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButtonReportCustom.Name = "radioButtonReportCustom";
            this.radioButtonReportCustom.Size = new System.Drawing.Size(96, 20);
            this.radioButtonReportCustom.TabIndex = 22;
            this.radioButtonReportCustom.Text = "Custom";
            this.radioButtonReportCustom.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanelResults
            // 
            this.tableLayoutPanelResults.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tableLayoutPanelResults.ColumnCount = 6;
            this.tableLayoutPanelPrintSetup.SetColumnSpan(this.tableLayoutPanelResults, 4);
            this.tableLayoutPanelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 257F));
            this.tableLayoutPanelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelResults.Controls.Add(this.tableLayoutPanelLoadCombinationsOptions, 3, 1);
            this.tableLayoutPanelResults.Controls.Add(this.checkBoxStringerForces, 2, 3);
            this.tableLayoutPanelResults.Controls.Add(this.checkBoxReactionsAndShear, 2, 2);
            this.tableLayoutPanelResults.Controls.Add(this.checkBoxResults, 1, 1);
            this.tableLayoutPanelResults.Controls.Add(this.checkBoxStringerForceSeparateView, 4, 3);
            this.tableLayoutPanelResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelResults.Location = new System.Drawing.Point(0, 99);
            this.tableLayoutPanelResults.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelResults.Name = "tableLayoutPanelResults";
            this.tableLayoutPanelResults.RowCount = 5;
            this.tableLayoutPanelResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanelResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelResults.Size = new System.Drawing.Size(396, 74);
            this.tableLayoutPanelResults.TabIndex = 15;
            this.tableLayoutPanelResults.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanelResults_CellPaint);
            // 
            // tableLayoutPanelLoadCombinationsOptions
            // 
            this.tableLayoutPanelLoadCombinationsOptions.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelLoadCombinationsOptions.ColumnCount = 3;
            this.tableLayoutPanelResults.SetColumnSpan(this.tableLayoutPanelLoadCombinationsOptions, 2);
            this.tableLayoutPanelLoadCombinationsOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelLoadCombinationsOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelLoadCombinationsOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelLoadCombinationsOptions.Controls.Add(this.radioButtonResultLoadCombinations, 0, 0);
            this.tableLayoutPanelLoadCombinationsOptions.Controls.Add(this.radioButtonResultsEnvelopes, 1, 0);
            this.tableLayoutPanelLoadCombinationsOptions.Controls.Add(this.radioButtonResultsBoth, 2, 0);
            this.tableLayoutPanelLoadCombinationsOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLoadCombinationsOptions.Location = new System.Drawing.Point(94, 1);
            this.tableLayoutPanelLoadCombinationsOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelLoadCombinationsOptions.Name = "tableLayoutPanelLoadCombinationsOptions";
            this.tableLayoutPanelLoadCombinationsOptions.RowCount = 1;
            this.tableLayoutPanelLoadCombinationsOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLoadCombinationsOptions.Size = new System.Drawing.Size(307, 24);
            this.tableLayoutPanelLoadCombinationsOptions.TabIndex = 16;
            // 
            // radioButtonResultLoadCombinations
            // 
            this.radioButtonResultLoadCombinations.AutoSize = true;
            this.radioButtonResultLoadCombinations.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonResultLoadCombinations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonResultLoadCombinations.Location = new System.Drawing.Point(2, 2);
            this.radioButtonResultLoadCombinations.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButtonResultLoadCombinations.Name = "radioButtonResultLoadCombinations";
            this.radioButtonResultLoadCombinations.Size = new System.Drawing.Size(118, 20);
            this.radioButtonResultLoadCombinations.TabIndex = 0;
            this.radioButtonResultLoadCombinations.Text = "Load combinations";
            this.radioButtonResultLoadCombinations.UseVisualStyleBackColor = false;
            this.radioButtonResultLoadCombinations.CheckedChanged += new System.EventHandler(this.radioButtonResultsLoadcombinationOptions_CheckedChanged);
            // 
            // radioButtonResultsEnvelopes
            // 
            this.radioButtonResultsEnvelopes.AutoSize = true;
            this.radioButtonResultsEnvelopes.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonResultsEnvelopes.Checked = true;
            this.radioButtonResultsEnvelopes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonResultsEnvelopes.Location = new System.Drawing.Point(124, 2);
            this.radioButtonResultsEnvelopes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButtonResultsEnvelopes.Name = "radioButtonResultsEnvelopes";
            this.radioButtonResultsEnvelopes.Size = new System.Drawing.Size(88, 20);
            this.radioButtonResultsEnvelopes.TabIndex = 1;
            this.radioButtonResultsEnvelopes.TabStop = true;
            this.radioButtonResultsEnvelopes.Text = "Envelopes";
            this.radioButtonResultsEnvelopes.UseVisualStyleBackColor = false;
            this.radioButtonResultsEnvelopes.CheckedChanged += new System.EventHandler(this.radioButtonResultsLoadcombinationOptions_CheckedChanged);
            // 
            // radioButtonResultsBoth
            // 
            this.radioButtonResultsBoth.AutoSize = true;
            this.radioButtonResultsBoth.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonResultsBoth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonResultsBoth.Location = new System.Drawing.Point(216, 2);
            this.radioButtonResultsBoth.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButtonResultsBoth.Name = "radioButtonResultsBoth";
            this.radioButtonResultsBoth.Size = new System.Drawing.Size(89, 20);
            this.radioButtonResultsBoth.TabIndex = 2;
            this.radioButtonResultsBoth.Text = "Both";
            this.radioButtonResultsBoth.UseVisualStyleBackColor = false;
            this.radioButtonResultsBoth.CheckedChanged += new System.EventHandler(this.radioButtonResultsLoadcombinationOptions_CheckedChanged);
            // 
            // checkBoxStringerForces
            // 
            this.checkBoxStringerForces.AutoSize = true;
            this.checkBoxStringerForces.Checked = true;
            this.checkBoxStringerForces.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelResults.SetColumnSpan(this.checkBoxStringerForces, 2);
            this.checkBoxStringerForces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxStringerForces.Location = new System.Drawing.Point(21, 51);
            this.checkBoxStringerForces.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxStringerForces.Name = "checkBoxStringerForces";
            this.checkBoxStringerForces.Size = new System.Drawing.Size(121, 20);
            this.checkBoxStringerForces.TabIndex = 31;
            this.checkBoxStringerForces.Text = "Stringer forces";
            this.checkBoxStringerForces.UseVisualStyleBackColor = true;
            this.checkBoxStringerForces.CheckedChanged += new System.EventHandler(this.checkBoxesResultsMenu_CheckedChanged);
            // 
            // checkBoxReactionsAndShear
            // 
            this.checkBoxReactionsAndShear.AutoSize = true;
            this.checkBoxReactionsAndShear.Checked = true;
            this.checkBoxReactionsAndShear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelResults.SetColumnSpan(this.checkBoxReactionsAndShear, 3);
            this.checkBoxReactionsAndShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxReactionsAndShear.Location = new System.Drawing.Point(21, 27);
            this.checkBoxReactionsAndShear.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxReactionsAndShear.Name = "checkBoxReactionsAndShear";
            this.checkBoxReactionsAndShear.Size = new System.Drawing.Size(378, 20);
            this.checkBoxReactionsAndShear.TabIndex = 30;
            this.checkBoxReactionsAndShear.Text = "Reactions and shear forces";
            this.checkBoxReactionsAndShear.UseVisualStyleBackColor = true;
            this.checkBoxReactionsAndShear.CheckedChanged += new System.EventHandler(this.checkBoxesResultsMenu_CheckedChanged);
            // 
            // checkBoxResults
            // 
            this.checkBoxResults.AutoSize = true;
            this.checkBoxResults.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxResults.Checked = true;
            this.checkBoxResults.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelResults.SetColumnSpan(this.checkBoxResults, 2);
            this.checkBoxResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxResults.Location = new System.Drawing.Point(6, 3);
            this.checkBoxResults.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxResults.Name = "checkBoxResults";
            this.checkBoxResults.Size = new System.Drawing.Size(86, 20);
            this.checkBoxResults.TabIndex = 14;
            this.checkBoxResults.Text = "Results";
            this.checkBoxResults.UseVisualStyleBackColor = false;
            this.checkBoxResults.CheckedChanged += new System.EventHandler(this.checkBoxResults_CheckedChanged);
            // 
            // checkBoxStringerForceSeparateView
            // 
            this.checkBoxStringerForceSeparateView.AutoSize = true;
            this.checkBoxStringerForceSeparateView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxStringerForceSeparateView.Location = new System.Drawing.Point(146, 51);
            this.checkBoxStringerForceSeparateView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxStringerForceSeparateView.Name = "checkBoxStringerForceSeparateView";
            this.checkBoxStringerForceSeparateView.Size = new System.Drawing.Size(253, 20);
            this.checkBoxStringerForceSeparateView.TabIndex = 32;
            this.checkBoxStringerForceSeparateView.Text = "Show horizontal and vertical in separate views";
            this.checkBoxStringerForceSeparateView.UseVisualStyleBackColor = true;
            this.checkBoxStringerForceSeparateView.CheckedChanged += new System.EventHandler(this.checkBoxStringerForceSeparateView_CheckedChanged);
            // 
            // radioButtonReportLong
            // 
            this.radioButtonReportLong.AutoSize = true;
            this.radioButtonReportLong.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonReportLong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonReportLong.Location = new System.Drawing.Point(199, 2);
            this.radioButtonReportLong.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButtonReportLong.Name = "radioButtonReportLong";
            this.radioButtonReportLong.Size = new System.Drawing.Size(95, 20);
            this.radioButtonReportLong.TabIndex = 21;
            this.radioButtonReportLong.Text = "Long";
            this.radioButtonReportLong.UseVisualStyleBackColor = false;
            this.radioButtonReportLong.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
            // 
            // tableLayoutPanelInput
            // 
            this.tableLayoutPanelInput.ColumnCount = 6;
            this.tableLayoutPanelPrintSetup.SetColumnSpan(this.tableLayoutPanelInput, 4);
            this.tableLayoutPanelInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanelInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInput.Controls.Add(this.checkBoxElementNumbers, 1, 2);
            this.tableLayoutPanelInput.Controls.Add(this.checkBoxStringerNumbers, 3, 3);
            this.tableLayoutPanelInput.Controls.Add(this.checkBoxShearFieldNumbers, 4, 3);
            this.tableLayoutPanelInput.Controls.Add(this.checkBoxNodeNumbers, 2, 3);
            this.tableLayoutPanelInput.Controls.Add(this.checkBoxInput, 1, 0);
            this.tableLayoutPanelInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelInput.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanelInput.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelInput.Name = "tableLayoutPanelInput";
            this.tableLayoutPanelInput.RowCount = 4;
            this.tableLayoutPanelInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanelInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelInput.Size = new System.Drawing.Size(396, 74);
            this.tableLayoutPanelInput.TabIndex = 16;
            this.tableLayoutPanelInput.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanelInput_CellPaint);
            // 
            // checkBoxElementNumbers
            // 
            this.checkBoxElementNumbers.AutoSize = true;
            this.checkBoxElementNumbers.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelInput.SetColumnSpan(this.checkBoxElementNumbers, 2);
            this.checkBoxElementNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxElementNumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxElementNumbers.Location = new System.Drawing.Point(6, 27);
            this.checkBoxElementNumbers.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxElementNumbers.Name = "checkBoxElementNumbers";
            this.checkBoxElementNumbers.Size = new System.Drawing.Size(136, 20);
            this.checkBoxElementNumbers.TabIndex = 36;
            this.checkBoxElementNumbers.Text = "Element Numbers";
            this.checkBoxElementNumbers.UseVisualStyleBackColor = false;
            this.checkBoxElementNumbers.CheckedChanged += new System.EventHandler(this.checkBoxElementNumbers_CheckedChanged);
            // 
            // checkBoxStringerNumbers
            // 
            this.checkBoxStringerNumbers.AutoSize = true;
            this.checkBoxStringerNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxStringerNumbers.Location = new System.Drawing.Point(146, 51);
            this.checkBoxStringerNumbers.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxStringerNumbers.Name = "checkBoxStringerNumbers";
            this.checkBoxStringerNumbers.Size = new System.Drawing.Size(121, 21);
            this.checkBoxStringerNumbers.TabIndex = 35;
            this.checkBoxStringerNumbers.Text = "Stringer numbers";
            this.checkBoxStringerNumbers.UseVisualStyleBackColor = true;
            this.checkBoxStringerNumbers.CheckedChanged += new System.EventHandler(this.checkBoxesElementNumbersMenu_CheckedChanged);
            // 
            // checkBoxShearFieldNumbers
            // 
            this.checkBoxShearFieldNumbers.AutoSize = true;
            this.checkBoxShearFieldNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShearFieldNumbers.Location = new System.Drawing.Point(271, 51);
            this.checkBoxShearFieldNumbers.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxShearFieldNumbers.Name = "checkBoxShearFieldNumbers";
            this.checkBoxShearFieldNumbers.Size = new System.Drawing.Size(121, 21);
            this.checkBoxShearFieldNumbers.TabIndex = 34;
            this.checkBoxShearFieldNumbers.Text = "Shear field numbers";
            this.checkBoxShearFieldNumbers.UseVisualStyleBackColor = true;
            this.checkBoxShearFieldNumbers.CheckedChanged += new System.EventHandler(this.checkBoxesElementNumbersMenu_CheckedChanged);
            // 
            // checkBoxNodeNumbers
            // 
            this.checkBoxNodeNumbers.AutoSize = true;
            this.checkBoxNodeNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxNodeNumbers.Location = new System.Drawing.Point(21, 51);
            this.checkBoxNodeNumbers.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxNodeNumbers.Name = "checkBoxNodeNumbers";
            this.checkBoxNodeNumbers.Size = new System.Drawing.Size(121, 21);
            this.checkBoxNodeNumbers.TabIndex = 33;
            this.checkBoxNodeNumbers.Text = "Node numbers";
            this.checkBoxNodeNumbers.UseVisualStyleBackColor = true;
            this.checkBoxNodeNumbers.CheckedChanged += new System.EventHandler(this.checkBoxesElementNumbersMenu_CheckedChanged);
            // 
            // checkBoxInput
            // 
            this.checkBoxInput.AutoSize = true;
            this.checkBoxInput.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxInput.Checked = true;
            this.checkBoxInput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelInput.SetColumnSpan(this.checkBoxInput, 2);
            this.checkBoxInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxInput.Location = new System.Drawing.Point(6, 2);
            this.checkBoxInput.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxInput.Name = "checkBoxInput";
            this.checkBoxInput.Size = new System.Drawing.Size(136, 20);
            this.checkBoxInput.TabIndex = 14;
            this.checkBoxInput.Text = "Input";
            this.checkBoxInput.UseVisualStyleBackColor = false;
            this.checkBoxInput.CheckedChanged += new System.EventHandler(this.checkBoxInput_CheckedChanged);
            // 
            // radioButtonReportShort
            // 
            this.radioButtonReportShort.AutoSize = true;
            this.radioButtonReportShort.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonReportShort.Checked = true;
            this.radioButtonReportShort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonReportShort.Location = new System.Drawing.Point(100, 2);
            this.radioButtonReportShort.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButtonReportShort.Name = "radioButtonReportShort";
            this.radioButtonReportShort.Size = new System.Drawing.Size(95, 20);
            this.radioButtonReportShort.TabIndex = 20;
            this.radioButtonReportShort.TabStop = true;
            this.radioButtonReportShort.Text = "Short";
            this.radioButtonReportShort.UseVisualStyleBackColor = false;
            this.radioButtonReportShort.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(2, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 24);
            this.label6.TabIndex = 10;
            this.label6.Text = "Print Setup";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelCanvas, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonLandscape, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonPortrait, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPageOrientation, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxPageSize, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.richTextBoxDescription, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTitle, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(212, 277);
            this.tableLayoutPanel1.TabIndex = 17;
            this.tableLayoutPanel1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel1_CellPaint);
            // 
            // tableLayoutPanelCanvas
            // 
            this.tableLayoutPanelCanvas.ColumnCount = 5;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanelCanvas, 4);
            this.tableLayoutPanelCanvas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanelCanvas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanelCanvas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelCanvas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelCanvas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCanvas.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanelCanvas.Controls.Add(this.textBoxCanvasHeight, 2, 0);
            this.tableLayoutPanelCanvas.Controls.Add(this.textBoxCanvasWidth, 1, 0);
            this.tableLayoutPanelCanvas.Controls.Add(this.label7, 3, 0);
            this.tableLayoutPanelCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCanvas.Location = new System.Drawing.Point(4, 204);
            this.tableLayoutPanelCanvas.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCanvas.Name = "tableLayoutPanelCanvas";
            this.tableLayoutPanelCanvas.RowCount = 2;
            this.tableLayoutPanelCanvas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelCanvas.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCanvas.Size = new System.Drawing.Size(210, 24);
            this.tableLayoutPanelCanvas.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(2, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 24);
            this.label5.TabIndex = 21;
            this.label5.Text = "Image size (W x H)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCanvasHeight
            // 
            this.textBoxCanvasHeight.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxCanvasHeight.Location = new System.Drawing.Point(148, 2);
            this.textBoxCanvasHeight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxCanvasHeight.Name = "textBoxCanvasHeight";
            this.textBoxCanvasHeight.Size = new System.Drawing.Size(30, 20);
            this.textBoxCanvasHeight.TabIndex = 20;
            this.textBoxCanvasHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCanvasHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumeric_KeyPress);
            this.textBoxCanvasHeight.Validated += new System.EventHandler(this.textBoxCanvasWidth_Validated);
            // 
            // textBoxCanvasWidth
            // 
            this.textBoxCanvasWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxCanvasWidth.Location = new System.Drawing.Point(107, 2);
            this.textBoxCanvasWidth.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxCanvasWidth.Name = "textBoxCanvasWidth";
            this.textBoxCanvasWidth.Size = new System.Drawing.Size(34, 20);
            this.textBoxCanvasWidth.TabIndex = 19;
            this.textBoxCanvasWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCanvasWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumeric_KeyPress);
            this.textBoxCanvasWidth.Validated += new System.EventHandler(this.textBoxCanvasWidth_Validated);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(182, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 24);
            this.label7.TabIndex = 22;
            this.label7.Text = "px";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 5);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(2, 180);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 24);
            this.label2.TabIndex = 19;
            this.label2.Text = "Settings";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButtonLandscape
            // 
            this.radioButtonLandscape.AutoSize = true;
            this.radioButtonLandscape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonLandscape.Location = new System.Drawing.Point(51, 254);
            this.radioButtonLandscape.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButtonLandscape.Name = "radioButtonLandscape";
            this.radioButtonLandscape.Size = new System.Drawing.Size(78, 20);
            this.radioButtonLandscape.TabIndex = 18;
            this.radioButtonLandscape.Text = "Landscape";
            this.radioButtonLandscape.UseVisualStyleBackColor = true;
            this.radioButtonLandscape.CheckedChanged += new System.EventHandler(this.radioButtonPortrait_CheckedChanged);
            // 
            // radioButtonPortrait
            // 
            this.radioButtonPortrait.AutoSize = true;
            this.radioButtonPortrait.Checked = true;
            this.radioButtonPortrait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonPortrait.Location = new System.Drawing.Point(51, 230);
            this.radioButtonPortrait.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButtonPortrait.Name = "radioButtonPortrait";
            this.radioButtonPortrait.Size = new System.Drawing.Size(78, 20);
            this.radioButtonPortrait.TabIndex = 17;
            this.radioButtonPortrait.TabStop = true;
            this.radioButtonPortrait.Text = "Portrait";
            this.radioButtonPortrait.UseVisualStyleBackColor = true;
            this.radioButtonPortrait.CheckedChanged += new System.EventHandler(this.radioButtonPortrait_CheckedChanged);
            // 
            // pictureBoxPageOrientation
            // 
            this.pictureBoxPageOrientation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPageOrientation.Image = global::CyveVik.Properties.Resources.IconPortrait;
            this.pictureBoxPageOrientation.Location = new System.Drawing.Point(6, 230);
            this.pictureBoxPageOrientation.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxPageOrientation.Name = "pictureBoxPageOrientation";
            this.tableLayoutPanel1.SetRowSpan(this.pictureBoxPageOrientation, 2);
            this.pictureBoxPageOrientation.Size = new System.Drawing.Size(41, 44);
            this.pictureBoxPageOrientation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPageOrientation.TabIndex = 16;
            this.pictureBoxPageOrientation.TabStop = false;
            // 
            // comboBoxPageSize
            // 
            this.comboBoxPageSize.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPageSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxPageSize.FormattingEnabled = true;
            this.comboBoxPageSize.Items.AddRange(new object[] {
            "A4",
            "A3"});
            this.comboBoxPageSize.Location = new System.Drawing.Point(148, 254);
            this.comboBoxPageSize.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxPageSize.Name = "comboBoxPageSize";
            this.comboBoxPageSize.Size = new System.Drawing.Size(60, 21);
            this.comboBoxPageSize.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(148, 228);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 24);
            this.label4.TabIndex = 14;
            this.label4.Text = "Paper Size:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richTextBoxDescription
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.richTextBoxDescription, 4);
            this.richTextBoxDescription.Dock = System.Windows.Forms.DockStyle.Left;
            this.richTextBoxDescription.Location = new System.Drawing.Point(6, 100);
            this.richTextBoxDescription.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.richTextBoxDescription.Name = "richTextBoxDescription";
            this.richTextBoxDescription.Size = new System.Drawing.Size(200, 77);
            this.richTextBoxDescription.TabIndex = 13;
            this.richTextBoxDescription.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 5);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 74);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 24);
            this.label1.TabIndex = 12;
            this.label1.Text = "Description";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTitle
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxTitle, 4);
            this.textBoxTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxTitle.Location = new System.Drawing.Point(6, 51);
            this.textBoxTitle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(200, 20);
            this.textBoxTitle.TabIndex = 11;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelTitle, 5);
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(2, 25);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(210, 24);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Title";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 5);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(2, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(210, 24);
            this.label3.TabIndex = 9;
            this.label3.Text = "Page Setup";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOuterBorderPageSetup
            // 
            this.panelOuterBorderPageSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuterBorderPageSetup.Controls.Add(this.tableLayoutPanel1);
            this.panelOuterBorderPageSetup.Location = new System.Drawing.Point(14, 13);
            this.panelOuterBorderPageSetup.Margin = new System.Windows.Forms.Padding(0);
            this.panelOuterBorderPageSetup.Name = "panelOuterBorderPageSetup";
            this.panelOuterBorderPageSetup.Size = new System.Drawing.Size(214, 279);
            this.panelOuterBorderPageSetup.TabIndex = 18;
            // 
            // PdfSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(662, 348);
            this.Controls.Add(this.panelOuterBorderPageSetup);
            this.Controls.Add(this.panelOuterBorder);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PdfSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Settings";
            this.Load += new System.EventHandler(this.PdfSettings_Load);
            this.panel1.ResumeLayout(false);
            this.panelOuterBorder.ResumeLayout(false);
            this.tableLayoutPanelPrintSetup.ResumeLayout(false);
            this.tableLayoutPanelPrintSetup.PerformLayout();
            this.tableLayoutPanelReinforcement.ResumeLayout(false);
            this.tableLayoutPanelReinforcement.PerformLayout();
            this.tableLayoutPanelResults.ResumeLayout(false);
            this.tableLayoutPanelResults.PerformLayout();
            this.tableLayoutPanelLoadCombinationsOptions.ResumeLayout(false);
            this.tableLayoutPanelLoadCombinationsOptions.PerformLayout();
            this.tableLayoutPanelInput.ResumeLayout(false);
            this.tableLayoutPanelInput.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelCanvas.ResumeLayout(false);
            this.tableLayoutPanelCanvas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPageOrientation)).EndInit();
            this.panelOuterBorderPageSetup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonBuild;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox checkBoxResults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelResults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelReinforcement;
        private System.Windows.Forms.CheckBox checkBoxReinforcement;
        private System.Windows.Forms.CheckBox checkBoxStringerForces;
        private System.Windows.Forms.CheckBox checkBoxReactionsAndShear;
        private System.Windows.Forms.Panel panelOuterBorder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPrintSetup;
        private System.Windows.Forms.RadioButton radioButtonReportCustom;
        private System.Windows.Forms.RadioButton radioButtonReportLong;
        private System.Windows.Forms.RadioButton radioButtonReportShort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInput;
        private System.Windows.Forms.CheckBox checkBoxStringerNumbers;
        private System.Windows.Forms.CheckBox checkBoxShearFieldNumbers;
        private System.Windows.Forms.CheckBox checkBoxNodeNumbers;
        private System.Windows.Forms.CheckBox checkBoxInput;
        private System.Windows.Forms.CheckBox checkBoxElementNumbers;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLoadCombinationsOptions;
        private System.Windows.Forms.RadioButton radioButtonResultLoadCombinations;
        private System.Windows.Forms.RadioButton radioButtonResultsEnvelopes;
        private System.Windows.Forms.RadioButton radioButtonResultsBoth;
        private System.Windows.Forms.CheckBox checkBoxShearReinforcementTable;
        private System.Windows.Forms.CheckBox checkBoxStringerReinforcementTable;
        private System.Windows.Forms.CheckBox checkBoxReinforcementGraphicalView;
        private System.Windows.Forms.Button buttonPageHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonLandscape;
        private System.Windows.Forms.RadioButton radioButtonPortrait;
        private System.Windows.Forms.PictureBox pictureBoxPageOrientation;
        private System.Windows.Forms.ComboBox comboBoxPageSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox richTextBoxDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelOuterBorderPageSetup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxStringerForceSeparateView;
        private System.Windows.Forms.TextBox textBoxCanvasHeight;
        private System.Windows.Forms.TextBox textBoxCanvasWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCanvas;
        private System.Windows.Forms.Label label7;
    }
}
