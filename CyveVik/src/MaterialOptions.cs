/*
 * Edits one MaterialOption through a WinForms dialog whose controls mirror its concrete type,
 * reinforcement type, twelve rebar sizes, bar spacings and minimum reinforcement. The constructor
 * stores the object and builds the controls. The Load handler then copies the object's values into
 * them, and each combo-box or check-box assignment that changes a control raises the same handler
 * a user edit would. Handlers for reinforcement type, sizes and spacing call a setter on the
 * object and then rebuild the minimum-reinforcement list and the shear-field table from its
 * NetOptions, in that order. Spacings are held in metres and shown in millimetres.
 */
using System;
using System.Windows.Forms;
using Concrete;

namespace CyveVik
{
    /// <summary>
    /// Dialog that edits a MaterialOption in place. Every handler writes straight to Material, so
    /// there is nothing to commit or roll back when the dialog closes.
    /// </summary>
    public class MaterialOptions : Form
    {
        #region Private

        #region Variables
        /// <summary>
        /// Assigned once in the constructor and never replaced. Each handler calls setters on it,
        /// and both rebuild methods read its NetOptions.
        /// </summary>
        MaterialOption Material;
        #endregion
        #region Functions
        #endregion
        #region Forms

        #endregion

        #endregion
        #region Public

        #region Variables
        #endregion
        #region Functions
        /// <summary>
        /// Material is assigned before InitializeComponent, so the field is already set by the time
        /// any handler attached there can run.
        /// </summary>
        public MaterialOptions(MaterialOption Material)
        {
            this.Material = Material;
            InitializeComponent();
        }
        void MaterialOptions_Load(object sender, EventArgs e)
        {
            // Setting SelectedItem raises SelectedIndexChanged, which passes the same name back to
            // SetConcreteType. A name missing from the list leaves nothing selected.
            ConcreteInput.Items.AddRange(Overview.ConcreteTypes);
            ConcreteInput.SelectedItem = Material.ConcreteType.Name;

            ReinforcementInput.Items.AddRange(Overview.ReinforcementTypes);
            // This also raises ReinforcementInput_SelectedIndexChanged, which rebuilds both lists
            // before the calls below.
            ReinforcementInput.SelectedItem = Material.ReinforcementType.Name;

            // Each assignment that changes a box raises ØReinforcement_CheckedChanged. That
            // handler passes all twelve boxes to SetRebarSizes, including boxes not yet set from
            // Material.
            bool[] sizes = { Material.Ø6, Material.Ø8, Material.Ø10, Material.Ø12, Material.Ø14, Material.Ø16, Material.Ø20, Material.Ø25, Material.Ø28, Material.Ø32, Material.Ø40, Material.Ø50 };
            // The designer starts every box checked, so only sizes that are false raise
            // CheckedChanged. All twelve values are read into sizes before any box is set, so
            // later boxes take the values Material held on entry rather than whatever
            // SetRebarSizes leaves behind after an earlier box fires.
            Ø6Reinforcement.Checked = sizes[0];
            Ø8Reinforcement.Checked = sizes[1];
            Ø10Reinforcement.Checked = sizes[2];
            Ø12Reinforcement.Checked = sizes[3];
            Ø14Reinforcement.Checked = sizes[4];
            Ø16Reinforcement.Checked = sizes[5];
            Ø20Reinforcement.Checked = sizes[6];
            Ø25Reinforcement.Checked = sizes[7];
            Ø28Reinforcement.Checked = sizes[8];
            Ø32Reinforcement.Checked = sizes[9];
            Ø40Reinforcement.Checked = sizes[10];
            Ø50Reinforcement.Checked = sizes[11];

            // Metres are shown as millimetres, so 0.2 is shown as "200".
            SminInput.Text = (Material.Smin * 1000).ToString();
            SmaxInput.Text = (Material.Smax * 1000).ToString();
            // Replaces the designer text "Delta S [mm]".
            DeltaSLabel.Text = "ΔS [mm]";
            // Setting Text raises no Validated event, so SInput_Validated does not run during
            // Load.
            DeltaSInput.Text = (Material.DeltaS * 1000).ToString();

            // Both lists are built from Material.NetOptions. The minimum options come first
            // because they may reset Material's minimum reinforcement.
            UpdateMinimumReinforcementOptions();

            // Runs last so the grid shows NetOptions after every setter triggered above has run.
            SetupShearFieldOptionstable();
        }
        void OkButton_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, and Material already holds every change made in the dialog.
            Close();
        }
        void BasicPropertiesButton_Click(object sender, EventArgs e)
        {
            // Visibility and the arrow image flip independently. They stay in step only because
            // each pair starts matched in InitializeComponent.
            BasicPropertiesTable.Visible = !BasicPropertiesTable.Visible;

            // Image 0 is the expanded arrow and image 1 is the collapsed one.
            // ReinforcementSizesTable starts hidden with image 1.
            if (BasicPropertiesButton.ImageIndex == 0) BasicPropertiesButton.ImageIndex = 1;
            else BasicPropertiesButton.ImageIndex = 0;
        }
        /// <summary>
        /// This section starts hidden with image 1, so the first click shows it and switches to
        /// image 0.
        /// </summary>
        void ReinforcementSizesButton_Click(object sender, EventArgs e)
        {
            ReinforcementSizesTable.Visible = !ReinforcementSizesTable.Visible;

            if (ReinforcementSizesButton.ImageIndex == 0) ReinforcementSizesButton.ImageIndex = 1;
            else ReinforcementSizesButton.ImageIndex = 0;
        }
        /// <summary>
        /// This section starts visible with image 0, so the first click hides it and switches to
        /// image 1.
        /// </summary>
        void ReinforcementSpacingButton_Click(object sender, EventArgs e)
        {
            ReinforcementSpacingTable.Visible = !ReinforcementSpacingTable.Visible;

            if (ReinforcementSpacingButton.ImageIndex == 0) ReinforcementSpacingButton.ImageIndex = 1;
            else ReinforcementSpacingButton.ImageIndex = 0;
        }
        /// <summary>
        /// Shared by all twelve boxes. It ignores which box fired and sends the state of every box
        /// in order Ø6 to Ø50, so one click replaces the whole size set before both lists are
        /// rebuilt. During Load it can run up to twelve times, once for each box set to false.
        /// </summary>
        void ØReinforcement_CheckedChanged(object sender, EventArgs e)
        {
            Material.SetRebarSizes(Ø6Reinforcement.Checked,
                Ø8Reinforcement.Checked,
                Ø10Reinforcement.Checked,
                Ø12Reinforcement.Checked,
                Ø14Reinforcement.Checked,
                Ø16Reinforcement.Checked,
                Ø20Reinforcement.Checked,
                Ø25Reinforcement.Checked,
                Ø28Reinforcement.Checked,
                Ø32Reinforcement.Checked,
                Ø40Reinforcement.Checked,
                Ø50Reinforcement.Checked);
            UpdateMinimumReinforcementOptions();
            SetupShearFieldOptionstable();
        }
        void MinimumReinforcementInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is never -1 here, because UpdateMinimumReinforcementOptions detaches
            // this handler while the list has no selection.
            Material.SetMinimumReinforcement(MinimumReinforcementInput.Items[MinimumReinforcementInput.SelectedIndex].ToString());
        }
        void ReinforcementInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any name other than that of K selects Y.
            if (ReinforcementInput.Items[ReinforcementInput.SelectedIndex].ToString() == Overview.K.Name)
            {
                Material.SetReinforcementType(Overview.K);
            }
            else
            {
                Material.SetReinforcementType(Overview.Y);
            }
            // The rebuilds run after the type is set, so they list NetOptions for the new type. In
            // Load this fires before the rebar boxes are set.
            UpdateMinimumReinforcementOptions();
            SetupShearFieldOptionstable();
        }
        /// <summary>
        /// Shared Validated handler for the Smin, Smax and ΔS boxes. All three boxes are reparsed
        /// whenever any one of them loses focus. If any fails to parse, nothing is written and the
        /// typed text stays as it is. Millimetres become metres, so "150" gives 0.15.
        /// </summary>
        void SInput_Validated(object sender, EventArgs e)
        {
            if (!double.TryParse(SmaxInput.Text, out double smax) || !double.TryParse(SminInput.Text, out double smin)
                || !double.TryParse(DeltaSInput.Text, out double deltaS)) return;
            // Writing and rebuilding only when a value differs means that leaving a box unchanged
            // does no work.
            if (smax / 1000 != Material.Smax
                || smin / 1000 != Material.Smin
                || deltaS / 1000 != Material.DeltaS)
            {
                // The argument order is Smax, Smin, DeltaS, which is not the order used in the
                // test above.
                Material.SetSpacing(smax / 1000, smin / 1000, deltaS / 1000);
                UpdateMinimumReinforcementOptions();
                SetupShearFieldOptionstable();
            }
        }
        void Thickness_Validated(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Writes only the concrete type. Unlike the other selection handlers, it rebuilds neither
        /// list.
        /// </summary>
        void ConcreteInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            Material.SetConcreteType(ConcreteInput.Items[ConcreteInput.SelectedIndex].ToString());
        }
        /// <summary>
        /// Clears and refills the grid with one row per NetOption, in enumeration order. Cells[3],
        /// the tauRk column, is never written, so it stays blank.
        /// </summary>
        private void SetupShearFieldOptionstable()
        {
            ShearFieldOptionsTable.Rows.Clear();
            int RowNo = 0;
            // Cell indices follow the column order Name, Diameter, Spacing, tauRk, Active, not the
            // ColumnN names. Cells[4] is the Active checkbox.
            foreach (NetOption o in Material.NetOptions)
            {
                // RowNo matches the new row's index because the table was just cleared and
                // AllowUserToAddRows is off, so no placeholder row is present.
                ShearFieldOptionsTable.Rows.Add();
                ShearFieldOptionsTable.Rows[RowNo].Cells[0].Value = o.Name;
                // Metres become millimetres, so 0.012 becomes 12.
                ShearFieldOptionsTable.Rows[RowNo].Cells[1].Value = o.Ø * 1000;
                // Spacing converts the same way, so 0.15 becomes 150.
                ShearFieldOptionsTable.Rows[RowNo].Cells[2].Value = o.S * 1000;
                ShearFieldOptionsTable.Rows[RowNo].Cells[4].Value = o.Active;

                RowNo++;
            }
        }
        /// <summary>
        /// Rebuilds the As,min list as "None" followed by each NetOption name, and selects the
        /// stored minimum when its name is present.
        /// </summary>
        void UpdateMinimumReinforcementOptions()
        {
            // Detached while the list is rebuilt. Clear drops the selection to index -1, and the
            // handler would then read Items[-1] and throw. The SelectedItem assignments below
            // would also write back into Material through the handler.
            MinimumReinforcementInput.SelectedIndexChanged -= MinimumReinforcementInput_SelectedIndexChanged;
            MinimumReinforcementInput.Items.Clear();

            MinimumReinforcementInput.Items.Add("None");

            foreach (NetOption o in Material.NetOptions)
            {
                MinimumReinforcementInput.Items.Add(o.Name);

            }

            // Matching is by exact string, so a stored name that differs only in case counts as
            // missing and leads to the reset below.
            if (MinimumReinforcementInput.Items.Contains(Material.MinimumReinforcement.Name))
            {
                MinimumReinforcementInput.SelectedItem = Material.MinimumReinforcement.Name;
            }
            else
            {
                MinimumReinforcementInput.SelectedItem = "None";
                // The stored minimum is not among the current options, so it is reset by name. The
                // box shows "None" for this case.
                Material.SetMinimumReinforcement("Y0/200");
            }

            // Reattached last, so only later user picks reach SetMinimumReinforcement through the
            // handler.
            MinimumReinforcementInput.SelectedIndexChanged += MinimumReinforcementInput_SelectedIndexChanged;
        }
        #endregion
        #region Forms

        private System.Windows.Forms.DataGridView ShearFieldOptionsTable;
        private System.Windows.Forms.ComboBox ConcreteInput;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel ReinforcementSizesTable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Button ReinforcementSizesButton;
        private System.Windows.Forms.TableLayoutPanel BasicPropertiesTable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label ThicknessLabel;
        private System.Windows.Forms.TextBox Thickness;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button BasicPropertiesButton;
        private System.Windows.Forms.TableLayoutPanel ReinforcementSpacingTable;
        private System.Windows.Forms.TextBox DeltaSInput;
        private System.Windows.Forms.TextBox SminInput;
        private System.Windows.Forms.Label SminLabel;
        private System.Windows.Forms.Label SmaxLabel;
        private System.Windows.Forms.Label DeltaSLabel;
        private System.Windows.Forms.TextBox SmaxInput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button ReinforcementSpacingButton;
        private System.Windows.Forms.CheckBox Ø16Reinforcement;
        private System.Windows.Forms.CheckBox Ø50Reinforcement;
        private System.Windows.Forms.CheckBox Ø40Reinforcement;
        private System.Windows.Forms.CheckBox Ø14Reinforcement;
        private System.Windows.Forms.CheckBox Ø32Reinforcement;
        private System.Windows.Forms.CheckBox Ø12Reinforcement;
        private System.Windows.Forms.CheckBox Ø28Reinforcement;
        private System.Windows.Forms.CheckBox Ø10Reinforcement;
        private System.Windows.Forms.CheckBox Ø25Reinforcement;
        private System.Windows.Forms.CheckBox Ø8Reinforcement;
        private System.Windows.Forms.CheckBox Ø20Reinforcement;
        private System.Windows.Forms.CheckBox Ø6Reinforcement;
        private System.Windows.Forms.ComboBox MinimumReinforcementInput;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ReinforcementInput;
        private System.Windows.Forms.Label CumstomELabel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
        /// <summary>
        /// Container that owns imageList1, and Dispose releases it.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components, and with it imageList1, only when disposing is true. base.Dispose
        /// handles the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and attaches the handlers. Each rebar box is set to
        /// Checked before its CheckedChanged handler is attached, so construction raises no
        /// handler. The combo boxes start empty, so attaching their handlers raises nothing either.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::CyveVik.MaterialOptions));
            this.ShearFieldOptionsTable = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ConcreteInput = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ReinforcementSpacingTable = new System.Windows.Forms.TableLayoutPanel();
            this.DeltaSInput = new System.Windows.Forms.TextBox();
            this.SminInput = new System.Windows.Forms.TextBox();
            this.SminLabel = new System.Windows.Forms.Label();
            this.SmaxLabel = new System.Windows.Forms.Label();
            this.DeltaSLabel = new System.Windows.Forms.Label();
            this.SmaxInput = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ReinforcementSpacingButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ReinforcementSizesTable = new System.Windows.Forms.TableLayoutPanel();
            this.Ø16Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø50Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø40Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø14Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø32Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø12Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø28Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø10Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø25Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø8Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø20Reinforcement = new System.Windows.Forms.CheckBox();
            this.Ø6Reinforcement = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.ReinforcementSizesButton = new System.Windows.Forms.Button();
            this.BasicPropertiesTable = new System.Windows.Forms.TableLayoutPanel();
            this.MinimumReinforcementInput = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ReinforcementInput = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ThicknessLabel = new System.Windows.Forms.Label();
            this.CumstomELabel = new System.Windows.Forms.Label();
            this.Thickness = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.BasicPropertiesButton = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.Cancel = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ShearFieldOptionsTable)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ReinforcementSpacingTable.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ReinforcementSizesTable.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.BasicPropertiesTable.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // ShearFieldOptionsTable
            // 
            this.ShearFieldOptionsTable.AllowUserToAddRows = false;
            this.ShearFieldOptionsTable.AllowUserToDeleteRows = false;
            this.ShearFieldOptionsTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ShearFieldOptionsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ShearFieldOptionsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ShearFieldOptionsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column2,
            this.Column5,
            this.Column4});
            this.ShearFieldOptionsTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ShearFieldOptionsTable.Location = new System.Drawing.Point(168, 151);
            this.ShearFieldOptionsTable.Margin = new System.Windows.Forms.Padding(2);
            this.ShearFieldOptionsTable.Name = "ShearFieldOptionsTable";
            this.ShearFieldOptionsTable.RowHeadersVisible = false;
            this.ShearFieldOptionsTable.RowTemplate.Height = 24;
            this.ShearFieldOptionsTable.Size = new System.Drawing.Size(460, 232);
            this.ShearFieldOptionsTable.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "Name";
            this.Column1.Name = "Column1";
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "Diameter [mm]";
            this.Column3.Name = "Column3";
            this.Column3.Width = 99;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column2.HeaderText = "Spacing [mm]";
            this.Column2.Name = "Column2";
            this.Column2.Width = 96;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column5.HeaderText = "tauRk [MPa]";
            this.Column5.Name = "Column5";
            this.Column5.Width = 92;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column4.HeaderText = "Active";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column4.Width = 62;
            // 
            // ConcreteInput
            // 
            this.ConcreteInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConcreteInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConcreteInput.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ConcreteInput.FormattingEnabled = true;
            this.ConcreteInput.Location = new System.Drawing.Point(77, 2);
            this.ConcreteInput.Margin = new System.Windows.Forms.Padding(2);
            this.ConcreteInput.Name = "ConcreteInput";
            this.ConcreteInput.Size = new System.Drawing.Size(71, 21);
            this.ConcreteInput.TabIndex = 4;
            this.ConcreteInput.SelectedIndexChanged += new System.EventHandler(this.ConcreteInput_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(638, 411);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ShearFieldOptionsTable);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(630, 385);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Shear Field Options";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.ReinforcementSpacingTable);
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Controls.Add(this.ReinforcementSizesTable);
            this.panel2.Controls.Add(this.tableLayoutPanel9);
            this.panel2.Controls.Add(this.BasicPropertiesTable);
            this.panel2.Controls.Add(this.tableLayoutPanel6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(166, 381);
            this.panel2.TabIndex = 20;
            // 
            // ReinforcementSpacingTable
            // 
            this.ReinforcementSpacingTable.ColumnCount = 3;
            this.ReinforcementSpacingTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.ReinforcementSpacingTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.ReinforcementSpacingTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ReinforcementSpacingTable.Controls.Add(this.DeltaSInput, 1, 2);
            this.ReinforcementSpacingTable.Controls.Add(this.SminInput, 1, 0);
            this.ReinforcementSpacingTable.Controls.Add(this.SminLabel, 0, 0);
            this.ReinforcementSpacingTable.Controls.Add(this.SmaxLabel, 0, 1);
            this.ReinforcementSpacingTable.Controls.Add(this.DeltaSLabel, 0, 2);
            this.ReinforcementSpacingTable.Controls.Add(this.SmaxInput, 1, 1);
            this.ReinforcementSpacingTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.ReinforcementSpacingTable.Location = new System.Drawing.Point(0, 328);
            this.ReinforcementSpacingTable.Margin = new System.Windows.Forms.Padding(2);
            this.ReinforcementSpacingTable.Name = "ReinforcementSpacingTable";
            this.ReinforcementSpacingTable.RowCount = 3;
            this.ReinforcementSpacingTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSpacingTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSpacingTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSpacingTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.ReinforcementSpacingTable.Size = new System.Drawing.Size(149, 73);
            this.ReinforcementSpacingTable.TabIndex = 24;
            // 
            // DeltaSInput
            // 
            this.DeltaSInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeltaSInput.Location = new System.Drawing.Point(77, 50);
            this.DeltaSInput.Margin = new System.Windows.Forms.Padding(2);
            this.DeltaSInput.Name = "DeltaSInput";
            this.DeltaSInput.Size = new System.Drawing.Size(71, 20);
            this.DeltaSInput.TabIndex = 17;
            this.DeltaSInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DeltaSInput.Validated += new System.EventHandler(this.SInput_Validated);
            // 
            // SminInput
            // 
            this.SminInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SminInput.Location = new System.Drawing.Point(77, 2);
            this.SminInput.Margin = new System.Windows.Forms.Padding(2);
            this.SminInput.Name = "SminInput";
            this.SminInput.Size = new System.Drawing.Size(71, 20);
            this.SminInput.TabIndex = 16;
            this.SminInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SminInput.Validated += new System.EventHandler(this.SInput_Validated);
            // 
            // SminLabel
            // 
            this.SminLabel.AutoSize = true;
            this.SminLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SminLabel.Location = new System.Drawing.Point(2, 0);
            this.SminLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SminLabel.Name = "SminLabel";
            this.SminLabel.Size = new System.Drawing.Size(71, 24);
            this.SminLabel.TabIndex = 3;
            this.SminLabel.Text = "Smin [mm]";
            this.SminLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SmaxLabel
            // 
            this.SmaxLabel.AutoSize = true;
            this.SmaxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SmaxLabel.Location = new System.Drawing.Point(2, 24);
            this.SmaxLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SmaxLabel.Name = "SmaxLabel";
            this.SmaxLabel.Size = new System.Drawing.Size(71, 24);
            this.SmaxLabel.TabIndex = 4;
            this.SmaxLabel.Text = "Smax [mm]";
            this.SmaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DeltaSLabel
            // 
            this.DeltaSLabel.AutoSize = true;
            this.DeltaSLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeltaSLabel.Location = new System.Drawing.Point(2, 48);
            this.DeltaSLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DeltaSLabel.Name = "DeltaSLabel";
            this.DeltaSLabel.Size = new System.Drawing.Size(71, 25);
            this.DeltaSLabel.TabIndex = 5;
            this.DeltaSLabel.Text = "Delta S [mm]";
            this.DeltaSLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SmaxInput
            // 
            this.SmaxInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SmaxInput.Location = new System.Drawing.Point(77, 26);
            this.SmaxInput.Margin = new System.Windows.Forms.Padding(2);
            this.SmaxInput.Name = "SmaxInput";
            this.SmaxInput.Size = new System.Drawing.Size(71, 20);
            this.SmaxInput.TabIndex = 1;
            this.SmaxInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SmaxInput.Validated += new System.EventHandler(this.SInput_Validated);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ReinforcementSpacingButton, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 300);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(149, 28);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // ReinforcementSpacingButton
            // 
            this.ReinforcementSpacingButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReinforcementSpacingButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReinforcementSpacingButton.ImageIndex = 0;
            this.ReinforcementSpacingButton.ImageList = this.imageList1;
            this.ReinforcementSpacingButton.Location = new System.Drawing.Point(2, 2);
            this.ReinforcementSpacingButton.Margin = new System.Windows.Forms.Padding(2);
            this.ReinforcementSpacingButton.Name = "ReinforcementSpacingButton";
            this.ReinforcementSpacingButton.Size = new System.Drawing.Size(146, 24);
            this.ReinforcementSpacingButton.TabIndex = 0;
            this.ReinforcementSpacingButton.Text = "Reinforcement Spacing";
            this.ReinforcementSpacingButton.UseVisualStyleBackColor = true;
            this.ReinforcementSpacingButton.Click += new System.EventHandler(this.ReinforcementSpacingButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Expander_Expanded16.png");
            this.imageList1.Images.SetKeyName(1, "Expander_Collapsed16.png");
            // 
            // ReinforcementSizesTable
            // 
            this.ReinforcementSizesTable.ColumnCount = 3;
            this.ReinforcementSizesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.ReinforcementSizesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.ReinforcementSizesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ReinforcementSizesTable.Controls.Add(this.Ø16Reinforcement, 0, 5);
            this.ReinforcementSizesTable.Controls.Add(this.Ø50Reinforcement, 0, 5);
            this.ReinforcementSizesTable.Controls.Add(this.Ø40Reinforcement, 1, 4);
            this.ReinforcementSizesTable.Controls.Add(this.Ø14Reinforcement, 0, 4);
            this.ReinforcementSizesTable.Controls.Add(this.Ø32Reinforcement, 1, 3);
            this.ReinforcementSizesTable.Controls.Add(this.Ø12Reinforcement, 0, 3);
            this.ReinforcementSizesTable.Controls.Add(this.Ø28Reinforcement, 1, 2);
            this.ReinforcementSizesTable.Controls.Add(this.Ø10Reinforcement, 0, 2);
            this.ReinforcementSizesTable.Controls.Add(this.Ø25Reinforcement, 1, 1);
            this.ReinforcementSizesTable.Controls.Add(this.Ø8Reinforcement, 0, 1);
            this.ReinforcementSizesTable.Controls.Add(this.Ø20Reinforcement, 1, 0);
            this.ReinforcementSizesTable.Controls.Add(this.Ø6Reinforcement, 0, 0);
            this.ReinforcementSizesTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.ReinforcementSizesTable.Location = new System.Drawing.Point(0, 154);
            this.ReinforcementSizesTable.Margin = new System.Windows.Forms.Padding(2);
            this.ReinforcementSizesTable.Name = "ReinforcementSizesTable";
            this.ReinforcementSizesTable.RowCount = 6;
            this.ReinforcementSizesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSizesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSizesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSizesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSizesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSizesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ReinforcementSizesTable.Size = new System.Drawing.Size(149, 146);
            this.ReinforcementSizesTable.TabIndex = 22;
            this.ReinforcementSizesTable.Visible = false;
            // 
            // Ø16Reinforcement
            // 
            this.Ø16Reinforcement.AutoSize = true;
            this.Ø16Reinforcement.Checked = true;
            this.Ø16Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø16Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø16Reinforcement.Location = new System.Drawing.Point(2, 122);
            this.Ø16Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø16Reinforcement.Name = "Ø16Reinforcement";
            this.Ø16Reinforcement.Size = new System.Drawing.Size(71, 22);
            this.Ø16Reinforcement.TabIndex = 16;
            this.Ø16Reinforcement.Text = "Ø16";
            this.Ø16Reinforcement.UseVisualStyleBackColor = true;
            this.Ø16Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø50Reinforcement
            // 
            this.Ø50Reinforcement.AutoSize = true;
            this.Ø50Reinforcement.Checked = true;
            this.Ø50Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø50Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø50Reinforcement.Location = new System.Drawing.Point(77, 122);
            this.Ø50Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø50Reinforcement.Name = "Ø50Reinforcement";
            this.Ø50Reinforcement.Size = new System.Drawing.Size(71, 22);
            this.Ø50Reinforcement.TabIndex = 15;
            this.Ø50Reinforcement.Text = "Ø50";
            this.Ø50Reinforcement.UseVisualStyleBackColor = true;
            this.Ø50Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø40Reinforcement
            // 
            this.Ø40Reinforcement.AutoSize = true;
            this.Ø40Reinforcement.Checked = true;
            this.Ø40Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø40Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø40Reinforcement.Location = new System.Drawing.Point(77, 98);
            this.Ø40Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø40Reinforcement.Name = "Ø40Reinforcement";
            this.Ø40Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø40Reinforcement.TabIndex = 13;
            this.Ø40Reinforcement.Text = "Ø40";
            this.Ø40Reinforcement.UseVisualStyleBackColor = true;
            this.Ø40Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø14Reinforcement
            // 
            this.Ø14Reinforcement.AutoSize = true;
            this.Ø14Reinforcement.Checked = true;
            this.Ø14Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø14Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø14Reinforcement.Location = new System.Drawing.Point(2, 98);
            this.Ø14Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø14Reinforcement.Name = "Ø14Reinforcement";
            this.Ø14Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø14Reinforcement.TabIndex = 12;
            this.Ø14Reinforcement.Text = "Ø14";
            this.Ø14Reinforcement.UseVisualStyleBackColor = true;
            this.Ø14Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø32Reinforcement
            // 
            this.Ø32Reinforcement.AutoSize = true;
            this.Ø32Reinforcement.Checked = true;
            this.Ø32Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø32Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø32Reinforcement.Location = new System.Drawing.Point(77, 74);
            this.Ø32Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø32Reinforcement.Name = "Ø32Reinforcement";
            this.Ø32Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø32Reinforcement.TabIndex = 10;
            this.Ø32Reinforcement.Text = "Ø32";
            this.Ø32Reinforcement.UseVisualStyleBackColor = true;
            this.Ø32Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø12Reinforcement
            // 
            this.Ø12Reinforcement.AutoSize = true;
            this.Ø12Reinforcement.Checked = true;
            this.Ø12Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø12Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø12Reinforcement.Location = new System.Drawing.Point(2, 74);
            this.Ø12Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø12Reinforcement.Name = "Ø12Reinforcement";
            this.Ø12Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø12Reinforcement.TabIndex = 9;
            this.Ø12Reinforcement.Text = "Ø12";
            this.Ø12Reinforcement.UseVisualStyleBackColor = true;
            this.Ø12Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø28Reinforcement
            // 
            this.Ø28Reinforcement.AutoSize = true;
            this.Ø28Reinforcement.Checked = true;
            this.Ø28Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø28Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø28Reinforcement.Location = new System.Drawing.Point(77, 50);
            this.Ø28Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø28Reinforcement.Name = "Ø28Reinforcement";
            this.Ø28Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø28Reinforcement.TabIndex = 7;
            this.Ø28Reinforcement.Text = "Ø28";
            this.Ø28Reinforcement.UseVisualStyleBackColor = true;
            this.Ø28Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø10Reinforcement
            // 
            this.Ø10Reinforcement.AutoSize = true;
            this.Ø10Reinforcement.Checked = true;
            this.Ø10Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø10Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø10Reinforcement.Location = new System.Drawing.Point(2, 50);
            this.Ø10Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø10Reinforcement.Name = "Ø10Reinforcement";
            this.Ø10Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø10Reinforcement.TabIndex = 6;
            this.Ø10Reinforcement.Text = "Ø10";
            this.Ø10Reinforcement.UseVisualStyleBackColor = true;
            this.Ø10Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø25Reinforcement
            // 
            this.Ø25Reinforcement.AutoSize = true;
            this.Ø25Reinforcement.Checked = true;
            this.Ø25Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø25Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø25Reinforcement.Location = new System.Drawing.Point(77, 26);
            this.Ø25Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø25Reinforcement.Name = "Ø25Reinforcement";
            this.Ø25Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø25Reinforcement.TabIndex = 4;
            this.Ø25Reinforcement.Text = "Ø25";
            this.Ø25Reinforcement.UseVisualStyleBackColor = true;
            this.Ø25Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø8Reinforcement
            // 
            this.Ø8Reinforcement.AutoSize = true;
            this.Ø8Reinforcement.Checked = true;
            this.Ø8Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø8Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø8Reinforcement.Location = new System.Drawing.Point(2, 26);
            this.Ø8Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø8Reinforcement.Name = "Ø8Reinforcement";
            this.Ø8Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø8Reinforcement.TabIndex = 3;
            this.Ø8Reinforcement.Text = "Ø8";
            this.Ø8Reinforcement.UseVisualStyleBackColor = true;
            this.Ø8Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø20Reinforcement
            // 
            this.Ø20Reinforcement.AutoSize = true;
            this.Ø20Reinforcement.Checked = true;
            this.Ø20Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø20Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø20Reinforcement.Location = new System.Drawing.Point(77, 2);
            this.Ø20Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø20Reinforcement.Name = "Ø20Reinforcement";
            this.Ø20Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø20Reinforcement.TabIndex = 1;
            this.Ø20Reinforcement.Text = "Ø20";
            this.Ø20Reinforcement.UseVisualStyleBackColor = true;
            this.Ø20Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // Ø6Reinforcement
            // 
            this.Ø6Reinforcement.AutoSize = true;
            this.Ø6Reinforcement.Checked = true;
            this.Ø6Reinforcement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ø6Reinforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ø6Reinforcement.Location = new System.Drawing.Point(2, 2);
            this.Ø6Reinforcement.Margin = new System.Windows.Forms.Padding(2);
            this.Ø6Reinforcement.Name = "Ø6Reinforcement";
            this.Ø6Reinforcement.Size = new System.Drawing.Size(71, 20);
            this.Ø6Reinforcement.TabIndex = 0;
            this.Ø6Reinforcement.Text = "Ø6";
            this.Ø6Reinforcement.UseVisualStyleBackColor = true;
            this.Ø6Reinforcement.CheckedChanged += new System.EventHandler(this.ØReinforcement_CheckedChanged);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.Controls.Add(this.ReinforcementSizesButton, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 126);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(149, 28);
            this.tableLayoutPanel9.TabIndex = 21;
            // 
            // ReinforcementSizesButton
            // 
            this.ReinforcementSizesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReinforcementSizesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReinforcementSizesButton.ImageIndex = 1;
            this.ReinforcementSizesButton.ImageList = this.imageList1;
            this.ReinforcementSizesButton.Location = new System.Drawing.Point(2, 2);
            this.ReinforcementSizesButton.Margin = new System.Windows.Forms.Padding(2);
            this.ReinforcementSizesButton.Name = "ReinforcementSizesButton";
            this.ReinforcementSizesButton.Size = new System.Drawing.Size(146, 24);
            this.ReinforcementSizesButton.TabIndex = 0;
            this.ReinforcementSizesButton.Text = "Reinforcement Sizes";
            this.ReinforcementSizesButton.UseVisualStyleBackColor = true;
            this.ReinforcementSizesButton.Click += new System.EventHandler(this.ReinforcementSizesButton_Click);
            // 
            // BasicPropertiesTable
            // 
            this.BasicPropertiesTable.ColumnCount = 3;
            this.BasicPropertiesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.BasicPropertiesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.BasicPropertiesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BasicPropertiesTable.Controls.Add(this.MinimumReinforcementInput, 1, 3);
            this.BasicPropertiesTable.Controls.Add(this.label2, 0, 3);
            this.BasicPropertiesTable.Controls.Add(this.ReinforcementInput, 1, 2);
            this.BasicPropertiesTable.Controls.Add(this.label4, 0, 0);
            this.BasicPropertiesTable.Controls.Add(this.ThicknessLabel, 0, 1);
            this.BasicPropertiesTable.Controls.Add(this.CumstomELabel, 0, 2);
            this.BasicPropertiesTable.Controls.Add(this.Thickness, 1, 1);
            this.BasicPropertiesTable.Controls.Add(this.ConcreteInput, 1, 0);
            this.BasicPropertiesTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.BasicPropertiesTable.Location = new System.Drawing.Point(0, 28);
            this.BasicPropertiesTable.Margin = new System.Windows.Forms.Padding(2);
            this.BasicPropertiesTable.Name = "BasicPropertiesTable";
            this.BasicPropertiesTable.RowCount = 4;
            this.BasicPropertiesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.BasicPropertiesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.BasicPropertiesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.BasicPropertiesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.BasicPropertiesTable.Size = new System.Drawing.Size(149, 98);
            this.BasicPropertiesTable.TabIndex = 20;
            // 
            // MinimumReinforcementInput
            // 
            this.MinimumReinforcementInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MinimumReinforcementInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MinimumReinforcementInput.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.MinimumReinforcementInput.FormattingEnabled = true;
            this.MinimumReinforcementInput.Location = new System.Drawing.Point(77, 74);
            this.MinimumReinforcementInput.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumReinforcementInput.Name = "MinimumReinforcementInput";
            this.MinimumReinforcementInput.Size = new System.Drawing.Size(71, 21);
            this.MinimumReinforcementInput.TabIndex = 15;
            this.MinimumReinforcementInput.SelectedIndexChanged += new System.EventHandler(this.MinimumReinforcementInput_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(2, 72);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 26);
            this.label2.TabIndex = 14;
            this.label2.Text = "As,min";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReinforcementInput
            // 
            this.ReinforcementInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReinforcementInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReinforcementInput.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReinforcementInput.FormattingEnabled = true;
            this.ReinforcementInput.Location = new System.Drawing.Point(77, 50);
            this.ReinforcementInput.Margin = new System.Windows.Forms.Padding(2);
            this.ReinforcementInput.Name = "ReinforcementInput";
            this.ReinforcementInput.Size = new System.Drawing.Size(71, 21);
            this.ReinforcementInput.TabIndex = 6;
            this.ReinforcementInput.SelectedIndexChanged += new System.EventHandler(this.ReinforcementInput_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(2, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "Concrete";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ThicknessLabel
            // 
            this.ThicknessLabel.AutoSize = true;
            this.ThicknessLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThicknessLabel.Location = new System.Drawing.Point(2, 24);
            this.ThicknessLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ThicknessLabel.Name = "ThicknessLabel";
            this.ThicknessLabel.Size = new System.Drawing.Size(71, 24);
            this.ThicknessLabel.TabIndex = 4;
            this.ThicknessLabel.Text = "t [unit]";
            this.ThicknessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CumstomELabel
            // 
            this.CumstomELabel.AutoSize = true;
            this.CumstomELabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CumstomELabel.Location = new System.Drawing.Point(2, 48);
            this.CumstomELabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.CumstomELabel.Name = "CumstomELabel";
            this.CumstomELabel.Size = new System.Drawing.Size(71, 24);
            this.CumstomELabel.TabIndex = 5;
            this.CumstomELabel.Text = "Rebar Type";
            this.CumstomELabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Thickness
            // 
            this.Thickness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Thickness.Location = new System.Drawing.Point(77, 26);
            this.Thickness.Margin = new System.Windows.Forms.Padding(2);
            this.Thickness.Name = "Thickness";
            this.Thickness.Size = new System.Drawing.Size(71, 20);
            this.Thickness.TabIndex = 1;
            this.Thickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Thickness.Validated += new System.EventHandler(this.Thickness_Validated);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.Controls.Add(this.BasicPropertiesButton, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(149, 28);
            this.tableLayoutPanel6.TabIndex = 19;
            // 
            // BasicPropertiesButton
            // 
            this.BasicPropertiesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BasicPropertiesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BasicPropertiesButton.ImageIndex = 0;
            this.BasicPropertiesButton.ImageList = this.imageList1;
            this.BasicPropertiesButton.Location = new System.Drawing.Point(2, 2);
            this.BasicPropertiesButton.Margin = new System.Windows.Forms.Padding(2);
            this.BasicPropertiesButton.Name = "BasicPropertiesButton";
            this.BasicPropertiesButton.Size = new System.Drawing.Size(146, 24);
            this.BasicPropertiesButton.TabIndex = 0;
            this.BasicPropertiesButton.Text = "Basic Properties";
            this.BasicPropertiesButton.UseVisualStyleBackColor = true;
            this.BasicPropertiesButton.Click += new System.EventHandler(this.BasicPropertiesButton_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(630, 385);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Stringer Options";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.Cancel);
            this.panel6.Controls.Add(this.OkButton);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 411);
            this.panel6.Margin = new System.Windows.Forms.Padding(2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(638, 41);
            this.panel6.TabIndex = 21;
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(512, 12);
            this.Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(56, 19);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Visible = false;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(573, 12);
            this.OkButton.Margin = new System.Windows.Forms.Padding(2);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(56, 19);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // MaterialOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 452);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel6);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MaterialOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Material Options";
            this.Load += new System.EventHandler(this.MaterialOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ShearFieldOptionsTable)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ReinforcementSpacingTable.ResumeLayout(false);
            this.ReinforcementSpacingTable.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ReinforcementSizesTable.ResumeLayout(false);
            this.ReinforcementSizesTable.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.BasicPropertiesTable.ResumeLayout(false);
            this.BasicPropertiesTable.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #endregion


    }
}
