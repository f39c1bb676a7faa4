/*
 * Event handlers for the main form that connect its input grids, load-combination list,
 * reinforcement buttons and chart to the shared static model in LinearProgramming.StringerModel
 * and to the Drawings helper. Most handlers change the model or open a settings dialog, then
 * rebind or refresh the affected grids and redraw through DrawStringerModel. Grid edits go through
 * CellBeginEdit, which highlights the related numbers in the drawing, then EditingControlShowing,
 * which limits keystrokes, then CellEndEdit, which removes the highlighting, keeps the new row's
 * item and calls RowValidated to redraw. Under Mono, CellEnter, CellEndEdit, Leave and
 * RemoveUntouchedNewItem share the grid's Tag and enteredColumn to manage the grid's new row.
 * Calculation runs only once the license service returns a license.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GeneralDrawings;
using LinearProgramming;
using CyveVik.Enums;
using CyveVik.Library;
using CyveVik.Services;

namespace CyveVik
{
    public partial class CyveVik : System.Windows.Forms.Form
    {
        /// <summary>
        /// A Starter license first shows the upgrade dialog and goes on only if that dialog reports
        /// TrialOK. Any other non-null license goes straight on. The wait box is shown modally, so
        /// the lines after it run only once it closes, and they read the model's result flags.
        /// </summary>
        private async void CalculateButton_Click(System.Object sender, System.EventArgs e)
        {
            EndInputEdit();
            // GetLicense is awaited once here and again below for the Starter check. A null
            // license ends the handler without any message.
            if (await this._licenseService.GetLicense() != null)
            {
                bool TrialOK = false;
                if (await this._licenseService.GetLicense() == Enums.License.Starter)
                {
                    UpgradeToFullVersion UpgradeToFull = new UpgradeToFullVersion(false);
                    UpgradeToFull.ShowDialog();
                    TrialOK = UpgradeToFull.TrialOK;
                }
                else
                {
                    TrialOK = true;
                }
                if (TrialOK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    CalculationWaitBoxUI calculationWaitBox = new CalculationWaitBoxUI();
                    calculationWaitBox.ShowDialog();
                    // The flags are read in this order. IsCalculated means success. Otherwise, no
                    // initial solution means nothing was solved. An initial solution without a
                    // modified one shows a hint and still switches to the results view. Both
                    // solutions present without IsCalculated gives the generic error.
                    if (LinearProgramming.StringerModel.IsCalculated)
                    {
                        if (ShowModelling.Checked)
                        {
                            // If the user was looking at the modelling view, this moves the
                            // display to reactions and shear forces so the new results are
                            // visible.
                            ShowReactionsAndShearForces.Checked = true;
                        }
                    }
                    else
                    {
                        if (!LinearProgramming.StringerModel.CalculatedInitialSolution)
                        {
                            System.Windows.Forms.MessageBox.Show("Model could not be calculated");
                        }
                        else
                        {
                            if (!LinearProgramming.StringerModel.CalculatedModifiedSolution)
                            {
                                System.Windows.Forms.MessageBox.Show("The modified solution could not be found.\nTry changing the shear field limits.");
                                if (ShowModelling.Checked)
                                {
                                    ShowReactionsAndShearForces.Checked = true;
                                }

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("An error occurred.");
                            }

                        }
                    }

                    // These steps run whatever the outcome, so the panels, lists, grids and
                    // drawing always match the model after a calculation attempt. The wait cursor
                    // is restored only at the end.
                    SetModifiedSolutionEnabled();
                    CheckRadioButtonModifiedView();
                    UpdateLoadCombinationsList();
                    SetupSidePanel();

                    dataGridViewStringerReinforcement.Refresh();
                    dataGridViewShearReinforcement.Refresh();

                    DrawStringerModel();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        private void buttonAutoReinforceSettings_Click(object sender, EventArgs e)
        {
            AutoReinforceSettings autoReinforceSettings = new AutoReinforceSettings();
            autoReinforceSettings.ShowDialog();

            dataGridViewStringerReinforcement.Refresh();
            DrawStringerModel();

        }

        private void buttonDeleteStringerReinforcement_Click(object sender, EventArgs e)
        {
            // Clearing the current cell ends any edit before the question is asked, so no cell of
            // a row that may be removed stays current.
            dataGridViewStringerReinforcement.CurrentCell = null;
            if (MessageBox.Show("Are you sure you want to delete all stringer reinforcement?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                LinearProgramming.StringerModel.StringerReinforcementGroups.Clear();
                // Clear empties the model's group list. The grid is then rebound to it and the
                // drawing redrawn, so neither shows the removed groups.
                StringerReinforcementDatabindToDatagridview();
                dataGridViewStringerReinforcement.Refresh();
                DrawStringerModel();
            }
        }

        private void buttonDeleteShearReinforcement_Click(object sender, EventArgs e)
        {
            // Same sequence as the stringer delete above, applied to the shear reinforcement list
            // and grid.
            dataGridViewShearReinforcement.CurrentCell = null;

            if (MessageBox.Show("Are you sure you want to delete all shear reinforcement?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                LinearProgramming.StringerModel.ShearReinforcementGroups.Clear();
                ShearReinforcementDatabindToDatagridview();
                dataGridViewShearReinforcement.Refresh();
                DrawStringerModel();
            }
        }

        private void buttonShearReinforcementSettings_Click(object sender, EventArgs e)
        {
            ShearReinforcementSettings shearReinforcementSettings = new ShearReinforcementSettings();
            shearReinforcementSettings.ShowDialog();

            dataGridViewShearReinforcement.Refresh();
            DrawStringerModel();
        }

        private void buttonAutoReinforceStringers_Click(object sender, EventArgs e)
        {
            // The model computes the groups itself. The grid is then rebound, refreshed and
            // redrawn in the same order as after the delete buttons.
            LinearProgramming.StringerModel.AutoReinforceStringers();
            StringerReinforcementDatabindToDatagridview();
            dataGridViewStringerReinforcement.Refresh();
            DrawStringerModel();
        }

        private void buttonAutoReinforceShearFields_Click(object sender, EventArgs e)
        {
            // Same sequence as automatic stringer reinforcement, applied to shear fields.
            LinearProgramming.StringerModel.AutoReinforceShearFields();
            ShearReinforcementDatabindToDatagridview();
            dataGridViewShearReinforcement.Refresh();
            DrawStringerModel();
        }

        private void CalculationSetting_Click(object sender, EventArgs e)
        {
            SolveSettings solveSettingsForm = new SolveSettings();
            solveSettingsForm.ShowDialog();
            DrawStringerModel();
        }

        private void CyveVik_Resize(object sender, EventArgs e)
        {
            // A zero panel size leaves no area to draw in, so the redraw waits until the form is
            // loaded and both panels have size. Any exception from the redraw is discarded so
            // resizing carries on.
            if (this.IsLoaded == true && this.panel1.Width != 0 && this.panel2.Height != 0)
            {
                try { DrawStringerModel();}catch { }
            }
        }

        private void CyveVik_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The prompt appears only when the model changed after the last save. Yes saves
            // through the menu handler, called with null arguments. Cancel sets e.Cancel and keeps
            // the form open. No closes without saving.
            if (LastSaved < LinearProgramming.StringerModel.LastModified)
            {
                DialogResult result1 = MessageBox.Show("Do you want to save?", "Save?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    saveToolStripMenuItem_Click(null, null);
                }
                else if (result1 == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private async void CyveVik_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Waits at most one second for the license release. Session-end tracking is then
            // awaited only if a tracking service exists; otherwise the completed task makes this
            // step do nothing.
            _licenseService.ReleaseLicense().Wait(1000);
            await (_trackingSerive?.TrackSessionEnded() ?? Task.CompletedTask);
        }

        private void OnlyAllowNumbers_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The comma is converted first, so a typed ',' reaches the check below as '.' and is
            // accepted as a decimal point. A letter such as 'a' gets Handled set to true and is
            // dropped. Digits, '.', '-' and control keys such as Backspace pass, and the minus
            // sign is accepted at any position.
            ChangeKommaToDot_KeyPress(sender, e);

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != "." && e.KeyChar.ToString() != "-")
            {
                e.Handled = true;
            }
        }

        private void ChangeKommaToDot_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == ",")
            {
                e.KeyChar = '.';
            }
        }

        private void ValidateWhenEnter_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter applies the reinforcement setting through its Validated handler, which is
            // called with null EventArgs. It then moves focus forward among tab-stop controls,
            // nested ones included, wrapping at the end, as Tab would.
            if (e.KeyCode == Keys.Return)
            {
                textBoxReinforcementSetting_Validated(sender, null);
                SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true; // eliminates the "ding" from this Keyevent
            }
        }

        private void Datagridview_CellEnter(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridView datagridview = sender as DataGridView;

            if (!datagridview.FindForm().ContainsFocus) // a click from another grid's edit leaves no control focused under Mono (it disposes the focused editing box), so typing went nowhere
                datagridview.Focus();
            if (e.RowIndex != datagridview.NewRowIndex) // Mono adds the new row's item after CellEnter; an edit begun here ends in an endless EndEdit loop
                datagridview.BeginEdit(true);
            // When the reflected field is absent, the handler ends here after starting the edit.
            // Everything below runs only with Mono's private field present.
            if (MonoNewRowEditing == null)
                return;
            object item = datagridview.Rows[e.RowIndex].DataBoundItem;
            // This branch runs only when the new row is entered, Mono has already attached an item
            // to it, and the grid is not in the middle of binding.
            if (e.RowIndex == datagridview.NewRowIndex && item != null && !(bool)MonoIsBinding.GetValue(datagridview))
            {
                // Mono's item for the new row becomes an ordinary row above an empty new row (Mono cancelled it on each
                // move within the row and added a second item); the grid's Tag holds it until a value is typed
                datagridview.Tag = item;
                // Turning off Mono's new-row flag and toggling AllowUserToAddRows off and on
                // rebuilds the rows, so the held item stands as its own row.
                MonoNewRowEditing.SetValue(datagridview, false);
                datagridview.AllowUserToAddRows = false;
                datagridview.AllowUserToAddRows = true;
                if (e.ColumnIndex != enteredColumn)
                    datagridview.CurrentCell = datagridview[enteredColumn, e.RowIndex]; // the first item of an empty grid came in the first column
            }
            else if (item != datagridview.Tag)
                RemoveUntouchedNewItem(datagridview);
            // This is stored after the checks above, so on the next CellEnter enteredColumn still
            // holds the previously entered column. That is the column the user clicked, even when
            // Mono moves the current cell while adding its item.
            enteredColumn = e.ColumnIndex;
        }

        /// <summary>Mono's private new-row and binding states (null on .NET).</summary>
        private static readonly System.Reflection.FieldInfo MonoNewRowEditing = typeof(DataGridView).GetField("new_row_editing", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            MonoIsBinding = typeof(DataGridView).GetField("is_binding", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// <summary>The column of the cell last entered, such as the one clicked in Mono's new row before Mono adds its item.</summary>
        private int enteredColumn;

        /// <summary>
        /// Takes out the item Mono added for a grid's new row when the user left it untouched, as .NET cancels it
        /// (Mono's own cancelling comes after the list has committed the item).
        /// </summary>
        private static void RemoveUntouchedNewItem(DataGridView datagridview)
        {
            // A null Tag means no untouched item is being held, so there is nothing to remove.
            if (datagridview.Tag == null)
                return;
            // If the current row is the item about to be removed, the current cell is cleared
            // first so the grid does not keep a current cell on a row that disappears.
            if (datagridview.CurrentRow?.DataBoundItem == datagridview.Tag)
                datagridview.CurrentCell = null;
            (datagridview.DataSource as System.Collections.IList)?.Remove(datagridview.Tag);
            // Clearing Tag means a later Leave or CellEnter will not try to remove the same item
            // again.
            datagridview.Tag = null;
        }

        private void Datagridview_CellBeginEdit(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {


            // Each grid highlights the numbers its rows refer to (nodes, stringers or shear
            // fields) while a cell is edited. CellEndEdit turns them off using the same
            // grid-to-drawing mapping. InputStringerSupports is the only case that passes a second
            // true to DrawStringerNumbers.
            switch ((sender as DataGridView).Name)
            {
                case "InputPointSupports":
                    Drawings.DrawNodeNumbers(true);

                    break;
                case "InputStringerSupports":
                    DataGridViewComboBoxColumn comboboxColumn = this.InputStringerSupports.Columns[2] as DataGridViewComboBoxColumn;

                    // The combobox list is rebuilt from DistributedBedingList every time an edit
                    // starts, so entries added since the last edit appear in the list. The designer's
                    // columns are text columns, which have no list.
                    if (comboboxColumn != null)
                        comboboxColumn.DataSource = LinearProgramming.StringerModel.DistributedBedingList.Keys.ToList();

                    Drawings.DrawStringerNumbers(true, true);
                    break;
                case "InputPointLoads":
                    Drawings.DrawNodeNumbers(true);
                    break;
                case "InputStringerLoads":
                    // Update combobox
                    DataGridViewComboBoxColumn comboboxColumn123 = this.InputStringerLoads.Columns[1] as DataGridViewComboBoxColumn;
                    if (comboboxColumn123 != null)
                    {
                        // The column is first detached from its old list and display member, then
                        // given a fresh list of the current stringer keys.
                        comboboxColumn123.DataSource = null;
                        comboboxColumn123.DisplayMember = null;

                        comboboxColumn123.DataSource = LinearProgramming.StringerModel.StringerList.Keys.ToList();
                    }

                    Drawings.DrawStringerNumbers(true);

                    break;
                case "dataGridViewModifyShear":
                    Drawings.DrawShearFieldNumbers(true);
                    break;
                case "dataGridViewStringerReinforcement":
                    Drawings.DrawStringerNumbers(true);
                    break;
                case "dataGridViewShearReinforcement":
                    Drawings.DrawShearFieldNumbers(true);
                    break;


            }


            // This runs after the highlighting for every grid, including grids not named in the
            // switch.
            DatagridviewsClearSelection();
        }

        private void Datagridview_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridView dv = sender as DataGridView;
            switch (dv.Name)
            {
                case "InputPointSupports":
                    Drawings.DrawNodeNumbers(false);
                    break;
                case "InputStringerSupports":
                    Drawings.DrawStringerNumbers(false);

                    break;
                case "InputPointLoads":
                    Drawings.DrawNodeNumbers(false);
                    break;
                case "InputStringerLoads":
                    Drawings.DrawStringerNumbers(false);
                    break;
                case "dataGridViewModifyShear":
                    Drawings.DrawShearFieldNumbers(false);
                    break;
                case "dataGridViewStringerReinforcement":
                    Drawings.DrawStringerNumbers(false);
                    break;
                case "dataGridViewShearReinforcement":
                    Drawings.DrawShearFieldNumbers(false);
                    break;
            }
            // Stringer and shear-field selections are emptied, so after an edit the drawing
            // highlights no elements until a selection changes again.
            Drawings.SelectedShearFields.Clear();
            Drawings.SelectedStringers.Clear();
            dv.Refresh();
            if (!string.IsNullOrEmpty(dv[e.ColumnIndex, e.RowIndex].FormattedValue?.ToString()))
                dv.Tag = null; // a typed value keeps the new row's item (RemoveUntouchedNewItem)
            (dv.DataSource as ICancelAddNew)?.EndNew(e.RowIndex); // keeps the new row's item: Mono cancels it (CancelNew) when the current cell next leaves the new row
            Datagridview_RowValidated(sender, e); // Mono never raises RowValidated, so the chart would not follow the typing
        }

        private void Datagridview_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dv = sender as DataGridView;
            switch (dv.Name)
            {
                case "InputPointSupports":
                    // Each grid builds the flag from its own column indices (here 0, 2 and 4),
                    // combined with a check on the editing control's type, and passes it with the
                    // event to OnlyAllowNumbers.
                    OnlyAllowNumbers((dv.CurrentCell.ColumnIndex == 0 || dv.CurrentCell.ColumnIndex == 2 || dv.CurrentCell.ColumnIndex == 4) && !((e.Control as ComboBox) == null), e);
                    break;
                case "InputStringerSupports":
                    OnlyAllowNumbers((dv.CurrentCell.ColumnIndex == 0 || dv.CurrentCell.ColumnIndex == 2) && !((e.Control as ComboBox) == null), e);
                    break;
                case "InputPointLoads":
                    OnlyAllowNumbers((dv.CurrentCell.ColumnIndex == 0 || dv.CurrentCell.ColumnIndex == 1 || dv.CurrentCell.ColumnIndex == 2) && !((e.Control as ComboBox) == null), e);
                    break;
                case "InputStringerLoads":
                    OnlyAllowNumbers((dv.CurrentCell.ColumnIndex == 0 || dv.CurrentCell.ColumnIndex == 1) && !((e.Control as ComboBox) == null), e);
                    break;
                case "dataGridViewModifyShear":
                    OnlyAllowNumbers(dv.CurrentCell.ColumnIndex == 2 && !((e.Control as ComboBox) == null), e);
                    break;
                case "dataGridViewStringerReinforcement":
                    OnlyAllowNumbers(((dv.CurrentCell.ColumnIndex == 2 || dv.CurrentCell.ColumnIndex == 3) && !((e.Control as ComboBox) == null)), e);
                    break;
                case "dataGridViewShearReinforcement":
                    // For shear reinforcement, columns 2 to 6 are the listed ones. This matches
                    // the columns that dataGridView_CellFormatting paints white.
                    OnlyAllowNumbers((dv.CurrentCell.ColumnIndex == 2 || dv.CurrentCell.ColumnIndex == 3 || dv.CurrentCell.ColumnIndex == 4 || dv.CurrentCell.ColumnIndex == 5 || dv.CurrentCell.ColumnIndex == 6) && !((e.Control as ComboBox) == null), e);
                    break;

            }
        }

        private void Datagridview_Leave(System.Object sender, System.EventArgs e)
        {
            // Leaving the grid drops the held untouched item in the same way that moving to
            // another row does in CellEnter.
            RemoveUntouchedNewItem(sender as DataGridView);
        }

        private void Datagridview_RowValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            DataGridView datagridview = sender as DataGridView;

            // Inactive values are coloured only in the modelling view. The drawing is redrawn in
            // every case.
            if (ShowModelling.Checked == true)
            {
                SetInactiveValuesRed(datagridview);
            }

            DrawStringerModel();
        }

        private void datagridview_CellPainting(System.Object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;

            // Every cell goes through both helpers, which decide for themselves whether the cell
            // is a delete or ID cell.
            drawDeleteImage(dataGridView, e);
            drawIDColor(dataGridView, e);
        }

        private void dataGridView_SelectionChanged(System.Object sender, System.EventArgs e)
        {
            DataGridView datagridview1 = sender as DataGridView;



            // Stringer-based grids select stringers and shear-based grids select shear fields in
            // the drawing. InputPointSupports and InputPointLoads change nothing and do not
            // redraw.
            switch (datagridview1.Name)
            {
                case "InputStringerSupports":
                    Drawings.SelectStringers(datagridview1);
                    DrawStringerModel();
                    break;
                case "InputStringerLoads":
                    Drawings.SelectStringers(datagridview1);
                    DrawStringerModel();
                    break;
                case "dataGridViewStringerReinforcement":
                    Drawings.SelectStringers(datagridview1);
                    DrawStringerModel();
                    break;
                case "dataGridViewModifyShear":
                    Drawings.SelectShearFields(datagridview1);
                    DrawStringerModel();
                    break;
                case "dataGridViewShearReinforcement":
                    Drawings.SelectShearFields(datagridview1);
                    DrawStringerModel();
                    break;


            }


        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView datagridview1 = sender as DataGridView;

            // Both indices stay -1 when there is no current cell, so no cell matches the check
            // below and every listed editable cell is painted white.
            int CurrentrowIndex = -1;
            int CurrentColumnIndex = -1;
            if (datagridview1.CurrentCell != null)
            {
                CurrentColumnIndex = datagridview1.CurrentCell.ColumnIndex;
                CurrentrowIndex = datagridview1.CurrentRow.Index;
            }

            bool isOk = false;
            // Index of the utilisation column: 4 for stringer reinforcement and 7 for shear
            // reinforcement.
            int drawingCommandColumn = 0;
            switch (datagridview1.Name)
            {
                case "dataGridViewStringerReinforcement":
                    isOk = (e.ColumnIndex == 2 || e.ColumnIndex == 3);
                    drawingCommandColumn = 4;
                    break;
                case "dataGridViewShearReinforcement":
                    isOk = (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6);
                    drawingCommandColumn = 7;
                    break;
            }

            if (isOk)
            {
                // The current cell keeps the grid's own current-cell style. Only the other cells
                // in the editable columns get a white background.
                if (e.RowIndex != CurrentrowIndex || e.ColumnIndex != CurrentColumnIndex)
                {
                    e.CellStyle.BackColor = Color.White;
                }
            }

            // The utilisation column is coloured by its value (green up to 1, red above, black
            // when empty). The handler serves only the two reinforcement grids.
            if (e.ColumnIndex == drawingCommandColumn)
            {
                UtilisationColumnColor(drawingCommandColumn, datagridview1, e);
                // After UtilisationColumnColor, the fore colour is read back from the cell's own
                // Style and put on e.CellStyle, which is the style used for this paint.
                e.CellStyle.ForeColor = datagridview1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor;
            }
        }

        private void LoadCombinationListBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The index and the model's selected combination are set together, and the delete
            // handler relies on them matching. Only the load grids are rebound to the new
            // combination; the support grids are just refreshed. The add and delete handlers also
            // call this handler with null arguments after updating the list.
            SelectedLoadCombinationIndex = LoadCombinationListBox.SelectedIndex;
            LinearProgramming.StringerModel.SelectedLoadCombination = (LoadCombination)LoadCombinationListBox.SelectedItem;
            InputPointLoadsDatabindToDatagridview((LoadCombination)LoadCombinationListBox.SelectedItem);
            InputStringerLoadsDatabindToDatagridview((LoadCombination)LoadCombinationListBox.SelectedItem);

            InputPointSupports.Refresh();
            InputStringerSupports.Refresh();

            UpdateLoadCombinationsList();
            SetModifiedSolutionEnabled();
            CheckRadioButtonModifiedView();

            SetInactiveValuesRed(InputPointLoads);
            SetInactiveValuesRed(InputStringerLoads);

            DrawStringerModel();
        }

        private void AddLoadCombinationButton_Click(object sender, EventArgs e)
        {
            AddLoadCombinationUI addLoadCombination = new AddLoadCombinationUI(null);
            addLoadCombination.ShowDialog();
            if (addLoadCombination.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // On OK, the new combination is taken to be last in the list. For example, three
                // combinations after adding gives index 2. The list update and the selection
                // handler run whatever the dialog result, so the list box is re-selected either
                // way.
                SelectedLoadCombinationIndex = LinearProgramming.StringerModel.LoadCombinations.Count - 1;
            }
            UpdateLoadCombinationsList();
            LoadCombinationListBox_SelectionChangeCommitted(null, null);
        }

        private void buttonEditLoadcombination_Click(object sender, EventArgs e)
        {

            // The combination at the list box's selected index is passed for editing. The list is
            // refreshed only when the dialog returns OK.
            AddLoadCombinationUI addLoadCombination = new AddLoadCombinationUI(LinearProgramming.StringerModel.LoadCombinations[LoadCombinationListBox.SelectedIndex]);
            addLoadCombination.ShowDialog();
            if (addLoadCombination.DialogResult == DialogResult.OK)
            {
                UpdateLoadCombinationsList();
            }
        }

        private void DeleteLoadCombinationButton_Click(object sender, EventArgs e)
        {
            // The name comes from SelectedLoadCombinationIndex, while removal uses the model's
            // SelectedLoadCombination. Both are set in the selection handler. With a Count of 1,
            // removal is refused, so at least one combination always remains.
            if (MessageBox.Show("Are you sure you want to delete \"" + LinearProgramming.StringerModel.LoadCombinations[SelectedLoadCombinationIndex].Name + "\"?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (LinearProgramming.StringerModel.LoadCombinations.Count > 1)
                {
                    LinearProgramming.StringerModel.LoadCombinations.Remove(LinearProgramming.StringerModel.SelectedLoadCombination);
                    UpdateLoadCombinationsList();
                    LoadCombinationListBox_SelectionChangeCommitted(null, null);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Load combination could not be deleted \nYou must have atleast one load combination");
                }
              
            }
        }

        private void InputSupports_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The third argument is the grid's delete column: 5 here, 3 for stringer supports,
            // point loads and shear modification, 2 for stringer loads, 5 for stringer
            // reinforcement and 8 for shear reinforcement.
            DeleteButtonClick(e.RowIndex, e.ColumnIndex, 5, InputPointSupports);
            // Checkbox columns are toggled when the user clicks anywhere in the cell. The header
            // row (-1) is excluded. The columns are read-only, so the grid's own toggle on a click
            // on the box does not undo this one.
            if ((e.ColumnIndex == 1 || e.ColumnIndex == 3) && e.RowIndex >= 0)
            {
                AllowCheckBoxClickOverWholeCell(sender, e);
            }
        }

        private void InputStringerSupports_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeleteButtonClick(e.RowIndex, e.ColumnIndex, 3, InputStringerSupports);
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                AllowCheckBoxClickOverWholeCell(sender, e);
            }
        }

        private void InputPointLoads_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeleteButtonClick(e.RowIndex, e.ColumnIndex, 3, InputPointLoads);
        }

        private void InputStringerLoads_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeleteButtonClick(e.RowIndex, e.ColumnIndex, 2, InputStringerLoads);
        }

        private void dataGridViewModifyShear_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeleteButtonClick(e.RowIndex, e.ColumnIndex, 3, dataGridViewModifyShear);
            // Column 0 of this grid, like the reinforcement grids, opens the colour dialog when
            // clicked.
            OpenColorDialogBox(e.RowIndex, e.ColumnIndex, 0, dataGridViewModifyShear);
        }

        private void textBoxReinforcementSetting_Validated(object sender, EventArgs e)
        {
            // The fyd text box is rewritten from the model's display string. The reinforcement
            // grids and drawing are refreshed because they depend on these settings.
            textBoxFyd.Text = LinearProgramming.StringerModel.ReinforcementSettings.DisplayfydString;

            dataGridViewStringerReinforcement.Refresh();
            dataGridViewShearReinforcement.Refresh();
            DrawStringerModel();
        }

        private void dataGridViewStringerReinforcement_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeleteButtonClick(e.RowIndex, e.ColumnIndex, 5, dataGridViewStringerReinforcement);
            OpenColorDialogBox(e.RowIndex, e.ColumnIndex, 0, dataGridViewStringerReinforcement);
        }

        private void dataGridViewShearReinforcement_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeleteButtonClick(e.RowIndex, e.ColumnIndex, 8, dataGridViewShearReinforcement);
            OpenColorDialogBox(e.RowIndex, e.ColumnIndex, 0, dataGridViewShearReinforcement);
        }

        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            // Any edit is ended and selections cleared before every chart click. The start point
            // is recorded in axis values, converted from the mouse pixel position, only when one
            // of the three views is checked.
            EndInputEdit();
            Drawings.SelectedStringers.Clear();
            Drawings.SelectedShearFields.Clear();
            if (ShowModelling.Checked || ShowReactionsAndShearForces.Checked || ShowReinforcement.Checked )
            {
                SelectionStartX = chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                SelectionStartY = chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);
            }
        }
    }
}
