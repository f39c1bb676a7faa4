/*
 * Connects this form's grids, load-combination list, charts and file handling to the shared model
 * in LinearProgramming.StringerModel, which every method here reads or changes. Grid edits, colour
 * choices and deletions change that model and then call DrawStringerModel so the drawing follows.
 * UpdateLoadCombinationsList, UpdateSelectedLoadCombination and UpdateLoadDatagridviews keep the
 * list box and the model's SelectedLoadCombination in step, and the grids and solution radio
 * buttons are then set from that selection. getSavedObjectFromFile reads a file into an object and
 * records SavePath and FileName, and LoadFromFile turns such an object into the model, units and
 * PDF settings. Both release _fileLockService's lock while they work and take it again afterwards.
 */
using Exceptionless;
using LinearProgramming;
using LinearProgramming.LimitGroups;
using LinearProgramming.Reinforcement;
using PdfPlot;
using CyveVik.API;
using CyveVik.Models;
using CyveVik.Services;
using CyveVik.Tool.UniformLoad;
using CyveVikAPI;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CyveVik
{
    public partial class CyveVik : Form
    {
        #region Datagridview_Function

        /// <summary>
        /// Passes the index straight to the model and redraws; like the two methods below, it
        /// changes the model first so that DrawStringerModel draws the new layout.
        /// </summary>
        private void AddRowStringer(int index)
        {
            LinearProgramming.StringerModel.AddRowStringer(index);
            DrawStringerModel();
        }

        /// <summary>
        /// Same model-then-redraw order as AddRowStringer, using the model's RemoveColumnStringer.
        /// </summary>
        private void RemoveColumnStringer(int index)
        {
            LinearProgramming.StringerModel.RemoveColumnStringer(index);
            DrawStringerModel();
        }

        /// <summary>
        /// Same model-then-redraw order, using the model's RemoveRowStringer.
        /// </summary>
        private void RemoveRowStringer(int index)
        {
            LinearProgramming.StringerModel.RemoveRowStringer(index);
            DrawStringerModel();
        }


        #endregion

        #region Functions for interface updates

        /// <summary>
        /// Shows the open file in the window title, for example "Deck - CyveVik" when FileName is
        /// "Deck", and plain "CyveVik" when FileName is null or empty. Both sides of the single
        /// &amp; are evaluated, which is harmless here because comparing a null string with "" does
        /// not throw.
        /// </summary>
        private void UpdateProcessLine()
        {
            if (FileName != null & FileName != "")
            {
                Text = FileName + " - CyveVik";
            }
            else
            {
                Text = "CyveVik";
            }
        }

        /// <summary>
        /// Chooses the list source from the checked view. Modelling lists the plain combinations as
        /// a new list from ToList. The reactions and shear view lists the combinations together
        /// with the max envelope. The stringer forces view and every other view list them with both
        /// the max and min envelopes.
        /// </summary>
        private void UpdateLoadCombinationsList()
        {
            // Clearing the binding first means the assignment below rebinds the items even when
            // the same list object is assigned again.
            LoadCombinationListBox.DataSource = null;

            if (ShowModelling.Checked)
            {
                LoadCombinationListBox.DataSource = LinearProgramming.StringerModel.LoadCombinations.ToList();
            }
            else if (ShowReactionsAndShearForces.Checked)
            {
                LoadCombinationListBox.DataSource = LinearProgramming.StringerModel.LoadCombinationWithEnvelopeMax;
            }
            else if (ShowStringerForces.Checked)
            {
                LoadCombinationListBox.DataSource = LinearProgramming.StringerModel.LoadCombinationWithEnvelopeMaxAndMin;
            }
            else
            {
                LoadCombinationListBox.DataSource = LinearProgramming.StringerModel.LoadCombinationWithEnvelopeMaxAndMin;
            }

            // Each item's Name property supplies its text in the list box.
            LoadCombinationListBox.DisplayMember = "Name";
            LoadCombinationListBox.ValueMember = "Self";

            // Keeps the stored index inside the new list. For example, if index 5 was stored and
            // only 3 items are now listed, the selection returns to the first item.
            if (SelectedLoadCombinationIndex >= LoadCombinationListBox.Items.Count || SelectedLoadCombinationIndex < 0)
            {
                SelectedLoadCombinationIndex = 0;
            }

            LoadCombinationListBox.SelectedIndex = SelectedLoadCombinationIndex;

        }

        /// <summary>
        /// In the reinforcement view the model always works on the max envelope, whatever the list
        /// shows. Otherwise the list box item is matched by Name against the max-and-min list, so
        /// the model points at that list's instance. If several items share a name, the first one
        /// found wins.
        /// </summary>
        private void UpdateSelectedLoadCombination()
        {
            if (ShowReinforcement.Checked)
            {
                LinearProgramming.StringerModel.SelectedLoadCombination = LinearProgramming.StringerModel.EnvelopeLoadCombinationMax;
            }
            else
            {
                // Nothing changes when the list has no selection or the model already holds that
                // same object.
                if (LinearProgramming.StringerModel.SelectedLoadCombination != (LoadCombination)this.LoadCombinationListBox.SelectedItem && (LoadCombination)this.LoadCombinationListBox.SelectedItem != null)
                {
                    LinearProgramming.StringerModel.SelectedLoadCombination = LinearProgramming.StringerModel.LoadCombinationWithEnvelopeMaxAndMin.Find(item => item.Name == ((LoadCombination)this.LoadCombinationListBox.SelectedItem).Name);
                }
            }

        }

        /// <summary>
        /// Stores the list index so UpdateLoadCombinationsList can restore it after a rebind.
        /// Unlike UpdateSelectedLoadCombination, this assigns the selected item itself with no
        /// lookup by Name. The two load grids are then rebound to that combination, and the two
        /// support grids are repainted.
        /// </summary>
        private void UpdateLoadDatagridviews()
        {
            // Update index for combination
            SelectedLoadCombinationIndex = LoadCombinationListBox.SelectedIndex;
            // The load grids below read from this selection, so it is set before they are rebound.
            LinearProgramming.StringerModel.SelectedLoadCombination = (LoadCombination)this.LoadCombinationListBox.SelectedItem;

            InputPointLoadsDatabindToDatagridview((LoadCombination)this.LoadCombinationListBox.SelectedItem);
            InputStringerLoadsDatabindToDatagridview((LoadCombination)this.LoadCombinationListBox.SelectedItem);

            this.InputPointSupports.Refresh();
            this.InputStringerSupports.Refresh();

        }

        /// <summary>
        /// Copies the model's display strings for the yield strength, safety factor and design
        /// strength into their text boxes.
        /// </summary>
        private void UpdateReinforcementSettingsTextBox()
        {
            textBoxFyk.Text = LinearProgramming.StringerModel.ReinforcementSettings.DisplayfykString;
            textBoxGammaS.Text = LinearProgramming.StringerModel.ReinforcementSettings.DisplaySafetyFactorString;
            textBoxFyd.Text = LinearProgramming.StringerModel.ReinforcementSettings.DisplayfydString;
        }

        /// <summary>
        /// Commits any cell still being edited in all seven grids first, so RemoveUntouchedNewItem
        /// works on committed values when it is called for each grid afterwards.
        /// </summary>
        private void EndInputEdit()
        {
            // Save all data in datagridviews
            this.InputPointSupports.EndEdit();
            this.InputStringerSupports.EndEdit();
            this.InputPointLoads.EndEdit();
            this.InputStringerLoads.EndEdit();
            this.dataGridViewModifyShear.EndEdit();
            this.dataGridViewStringerReinforcement.EndEdit();
            this.dataGridViewShearReinforcement.EndEdit();
            foreach (DataGridView datagridview in new[] { InputPointSupports, InputStringerSupports, InputPointLoads, InputStringerLoads, dataGridViewModifyShear, dataGridViewStringerReinforcement, dataGridViewShearReinforcement })
                RemoveUntouchedNewItem(datagridview);
        }

        /// <summary>
        /// Clears the selection in the same seven grids, so that no row starts highlighted, for
        /// example after SetupSidePanel binds the data.
        /// </summary>
        private void DatagridviewsClearSelection()
        {
            // Datagridview
            this.InputPointSupports.ClearSelection();
            this.InputStringerSupports.ClearSelection();
            this.InputPointLoads.ClearSelection();
            this.InputStringerLoads.ClearSelection();
            dataGridViewModifyShear.ClearSelection();
            dataGridViewStringerReinforcement.ClearSelection();
            dataGridViewShearReinforcement.ClearSelection();
        }

        /// <summary>
        /// The clicked cell holds a group Index, which is converted to a short and looked up in one
        /// of three group lists chosen by the grid's Name. The chosen colour is stored on that
        /// group. Cancelling the dialog changes nothing and skips the redraw. An OK in any other
        /// grid stores no colour but still redraws.
        /// </summary>
        private void OpenColorOptionsDialog(DataGridViewCell datagridviewcell1)
        {
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = false;
            colorDialog1.SolidColorOnly = false;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                if (datagridviewcell1.DataGridView.Name == "dataGridViewModifyShear")
                {
                    LinearProgramming.StringerModel.ShearFieldLimitGroups.ToList().Find(item => item.Index == Convert.ToInt16(datagridviewcell1.Value)).Color = colorDialog1.Color;
                }
                else if (datagridviewcell1.DataGridView.Name == "dataGridViewStringerReinforcement")
                {
                    LinearProgramming.StringerModel.StringerReinforcementGroups.ToList().Find(item => item.Index == Convert.ToInt16(datagridviewcell1.Value)).Color = colorDialog1.Color;
                }
                else if (datagridviewcell1.DataGridView.Name == "dataGridViewShearReinforcement")
                {
                    LinearProgramming.StringerModel.ShearReinforcementGroups.ToList().Find(item => item.Index == Convert.ToInt16(datagridviewcell1.Value)).Color = colorDialog1.Color;
                }
                DrawStringerModel();
            }
        }

        /// <summary>
        /// Binds the data before clearing the selection and updating the layouts, because binding
        /// can select rows again.
        /// </summary>
        private void SetupSidePanel()
        {
            DatabindDataToDatagridview();
            DatagridviewsClearSelection();
            updateLayoutButtons();
            checkIfContentsVisibilityShouldChange();
            updateLayoutModelling();
            updateLayoutReinforcement();
            updateSideBarLayout();
        }

        /// <summary>
        /// Acts only on clicks in the delete column, on a row at or above 0 (not the header at -1)
        /// and below the last row. For example, with 3 data rows plus the trailing row, Rows.Count
        /// is 4, so rowIndex 3 is ignored.
        /// </summary>
        private void DeleteButtonClick(int rowIndex, int columnIndex, int deleteButtonIndex, DataGridView datagridview1)
        {
            if (columnIndex == deleteButtonIndex && datagridview1.Rows.Count - 1 > rowIndex)
            {
                if (rowIndex >= 0)
                {
                    datagridview1.CurrentCell = null; // Mono moves a current cell off a removed row, onto the new row below the last one, whose added item left the grid holding a cell of no row
                    ((System.Collections.IList)datagridview1.DataSource).RemoveAt(rowIndex); // from the bound list: Mono takes out only the grid row
                    DrawStringerModel();
                    // These guards mean at least two rows existed before the removal, so Rows[0]
                    // still exists here. The three group grids place the current cell in column 1
                    // and the other grids place it in column 0.
                    if (datagridview1.Name == "dataGridViewStringerReinforcement" || datagridview1.Name == "dataGridViewShearReinforcement" || datagridview1.Name == "dataGridViewModifyShear")
                    {
                        datagridview1.CurrentCell = datagridview1.Rows[0].Cells[1];
                    }
                    else
                    {
                        datagridview1.CurrentCell = datagridview1.Rows[0].Cells[0];
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same row and column guards as DeleteButtonClick, then clears the selection so
        /// the clicked cell is not left highlighted over its colour.
        /// </summary>
        private void OpenColorDialogBox(int rowIndex, int columnIndex, int IDIndex, DataGridView datagridview1)
        {
            if (columnIndex == IDIndex && datagridview1.Rows.Count - 1 > rowIndex)
            {
                if (rowIndex >= 0)
                {
                    OpenColorOptionsDialog(datagridview1.Rows[rowIndex].Cells[columnIndex]);
                    datagridview1.ClearSelection();
                }
            }
        }

        /// <summary>
        /// The Calculate button is enabled only while the model is not calculated. ProcessCmdKey
        /// checks the same Enabled state before running a calculation on F5.
        /// </summary>
        private void SetCalculateButtonEnabled()
        {
            if (LinearProgramming.StringerModel.IsCalculated == true)
            {
                CalculateButton.Enabled = false;
            }
            else
            {
                CalculateButton.Enabled = true;
            }
        }



        /// <summary>
        /// Sets the modified solution enabled depending if it has been calculated.
        /// </summary>
        private void SetModifiedSolutionEnabled()
        {
            // Both radio buttons share the radioButtonShowInitialSolution_CheckedChanged handler,
            // and it is detached here so the Checked changes below do not fire it. Removing it
            // with a new delegate works because delegates compare equal by target and method. The
            // handler is attached again at the end, so it stays attached exactly once if it was
            // attached once before.
            this.radioButtonShowInitialSolution.CheckedChanged -= new System.EventHandler(this.radioButtonShowInitialSolution_CheckedChanged);
            this.radioButtonShowModifiedSolution.CheckedChanged -= new System.EventHandler(this.radioButtonShowInitialSolution_CheckedChanged);

            // Each button is enabled only when its solution has been calculated, and a disabled
            // button is also unchecked.
            if (LinearProgramming.StringerModel.SelectedLoadCombination.ModifiedSolution.Calculated)
            {
                radioButtonShowModifiedSolution.Enabled = true;
            }
            else
            {
                radioButtonShowModifiedSolution.Enabled = false;
                radioButtonShowModifiedSolution.Checked = false;
            }

            if (LinearProgramming.StringerModel.SelectedLoadCombination.InitialSolution.Calculated)
            {
                radioButtonShowInitialSolution.Enabled = true;
            }
            else
            {
                radioButtonShowInitialSolution.Enabled = false;
                radioButtonShowInitialSolution.Checked = false;
            }

            // When only the initial solution exists, it is checked. When both exist, the current
            // choice is kept.
            if (LinearProgramming.StringerModel.SelectedLoadCombination.InitialSolution.Calculated & !radioButtonShowModifiedSolution.Enabled)
            {
                radioButtonShowInitialSolution.Checked = true;
            }

            this.radioButtonShowInitialSolution.CheckedChanged += new System.EventHandler(this.radioButtonShowInitialSolution_CheckedChanged);
            this.radioButtonShowModifiedSolution.CheckedChanged += new System.EventHandler(this.radioButtonShowInitialSolution_CheckedChanged);

        }

        /// <summary>
        /// Check a radiobutton based on calculated solutions
        /// </summary>
        private void CheckRadioButtonModifiedView()
        {
            // The shared handler is detached for the same reason as in SetModifiedSolutionEnabled.
            this.radioButtonShowInitialSolution.CheckedChanged -= new System.EventHandler(this.radioButtonShowInitialSolution_CheckedChanged);
            this.radioButtonShowModifiedSolution.CheckedChanged -= new System.EventHandler(this.radioButtonShowInitialSolution_CheckedChanged);

            // Prefers the modified solution, then the initial one, and unchecks both when neither
            // has been calculated.
            if (LinearProgramming.StringerModel.SelectedLoadCombination.ModifiedSolution.Calculated)
            {
                radioButtonShowModifiedSolution.Checked = true;
            }
            else if (LinearProgramming.StringerModel.SelectedLoadCombination.InitialSolution.Calculated)
            {
                radioButtonShowInitialSolution.Checked = true;
            }
            else
            {
                radioButtonShowInitialSolution.Checked = false;
                radioButtonShowModifiedSolution.Checked = false;
            }

            this.radioButtonShowInitialSolution.CheckedChanged += new System.EventHandler(this.radioButtonShowInitialSolution_CheckedChanged);
            this.radioButtonShowModifiedSolution.CheckedChanged += new System.EventHandler(this.radioButtonShowInitialSolution_CheckedChanged);
        }

        /// <summary>
        /// Toggles the clicked cell's value, with null treated as unchecked so it becomes true. A
        /// non-null value must be a Boolean for the cast. Turning the value off also clears the
        /// cell in the next column to the right. Datagridview_RowValidated then runs as if the row
        /// had been validated, so the change is taken up at once.
        /// </summary>
        private void AllowCheckBoxClickOverWholeCell(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv[e.ColumnIndex, e.RowIndex].Value == null)
            {
                dgv[e.ColumnIndex, e.RowIndex].Value = true;
            }
            else
            {
                dgv[e.ColumnIndex, e.RowIndex].Value = !(Boolean)dgv[e.ColumnIndex, e.RowIndex].Value;
                if (Convert.ToBoolean(dgv[e.ColumnIndex, e.RowIndex].Value) == false)
                {
                    dgv[e.ColumnIndex + 1, e.RowIndex].Value = null;
                }
            }
            ((IDataGridViewEditingCell)dgv[e.ColumnIndex, e.RowIndex]).EditingCellFormattedValue = dgv[e.ColumnIndex, e.RowIndex].Value; // Mono's check box keeps the value it had when the edit began, which the edit's end writes back
            Datagridview_RowValidated(sender, e);
        }

        private void SetInactiveValuesRed(DataGridView dataGridView1)
        {
            // Skips the last grid row, the trailing row, and passes each remaining row's Active
            // flag to setColorOfInactiveRows.
            for (int newCounter2 = 0; newCounter2 < dataGridView1.RowCount - 1; newCounter2++)
            {
                switch (dataGridView1.Name)
                {
                    case "InputPointSupports":
                        // Supports come from the model and loads from the selected combination.
                        // The Count checks skip grid rows that have no matching item in the model.
                        // Any other grid name leaves the rows unchanged.
                        if (LinearProgramming.StringerModel.NodeSupports.Count > newCounter2)
                        {
                            setColorOfInactiveRows(newCounter2, LinearProgramming.StringerModel.NodeSupports[newCounter2].Active, dataGridView1);
                        }
                        break;
                    case "InputStringerSupports":
                        if (LinearProgramming.StringerModel.StringerSupports.Count > newCounter2)
                        {
                            setColorOfInactiveRows(newCounter2, LinearProgramming.StringerModel.StringerSupports[newCounter2].Active, dataGridView1);
                        }
                        break;
                    case "InputPointLoads":
                        if (LinearProgramming.StringerModel.SelectedLoadCombination.NodeLoads.Count > newCounter2)
                        {
                            setColorOfInactiveRows(newCounter2, LinearProgramming.StringerModel.SelectedLoadCombination.NodeLoads[newCounter2].Active, dataGridView1);
                        }
                        break;
                    case "InputStringerLoads":
                        if (LinearProgramming.StringerModel.SelectedLoadCombination.StringerLoads.Count > newCounter2)
                        {
                            setColorOfInactiveRows(newCounter2, LinearProgramming.StringerModel.SelectedLoadCombination.StringerLoads[newCounter2].Active, dataGridView1);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Collects the model, units and PDF settings into one SavedData3 and stamps LastSaved. It
        /// only builds the object and opens no stream.
        /// </summary>
        private SavedData3 SaveToFile()
        {
            SavedData3 tempFile = new SavedData3();

            // Save what is important to the new binary file
            tempFile.Model = LinearProgramming.StringerModel.Save();

            // Save units
            tempFile.SavedUnits = global::CyveVik.Library.Variables.Save();

            // Save PDF settings
            tempFile.SavedPDFSettings = PdfPlot.SettingsCyveVik.Save();

            LastSaved = DateTime.Now;

            return tempFile;

        }

        private void LoadFromFile(object StreamData, bool updateView)
        {
            // The lock is released while loading and taken again on SavePath at the end of the
            // method, after whichever catch ran.
            _fileLockService.UnlockFile();
            try
            {
                // Recieve file object and load inputs
                // Check object type, handle all previous versions of objects
                SavedData3 tempFile = new SavedData3();
                // Older formats are upgraded one step at a time: SavedData goes to SavedData2 and
                // then to SavedData3. SavedAPIData is converted by LoadAPIFile. Any other type
                // leaves the freshly created SavedData3.
                if (StreamData is SavedData3)
                {
                    tempFile = (SavedData3)StreamData;
                }
                else if (StreamData is SavedData2)
                {
                    tempFile = ConvertSavedFile.ConvertFromSavedData2ToSavedData3((SavedData2)StreamData);
                }
                else if (StreamData is SavedData)
                {
                    SavedData2 tempFile2 = ConvertSavedFile.ConvertFromSavedDataToSavedData2((SavedData)StreamData);
                    tempFile = ConvertSavedFile.ConvertFromSavedData2ToSavedData3(tempFile2);
                }
                else if (StreamData is CyveVikAPI.SavedAPIData)
                {
                    LoadAPIFile newAPILoad = new LoadAPIFile();
                    tempFile = newAPILoad.ConvertAPISaveToCyvevikSave((CyveVikAPI.SavedAPIData)StreamData);
                }

                // A failure inside this block only shows a message, and the code then goes on to
                // select a combination and refresh the view with whatever the model holds.
                try
                {
                    // Load saved data
                    LinearProgramming.StringerModel.Load(tempFile.Model);

                    //Load saved units
                    global::CyveVik.Library.Variables.Load(tempFile.SavedUnits);

                    //Load PDF settings
                    PdfPlot.SettingsCyveVik.Load(tempFile.SavedPDFSettings);

                    // After these assignments the form's coordinate fields refer to the same
                    // arrays as the model, so a change made through one shows through the other.
                    YCoordinates = new double[LinearProgramming.StringerModel.YCoordinates.Length];
                    YCoordinates = LinearProgramming.StringerModel.YCoordinates;

                    XCoordinates = new double[LinearProgramming.StringerModel.XCoordinates.Length];
                    XCoordinates = LinearProgramming.StringerModel.XCoordinates;

                    LastSaved = DateTime.Now;

                }
                catch
                {
                    MessageBox.Show("Unable to open file.");
                }


                // Set variables for program
                LinearProgramming.StringerModel.SelectedLoadCombination = LinearProgramming.StringerModel.LoadCombinations[0];

                //Update Model
                if (updateView == true)
                {
                    UpdateLoadCombinationsList();
                    DatabindDataToDatagridview();
                    UpdateProcessLine();
                    DrawStringerModel();
                }
            }
            catch (IOException ex) when ((ex.HResult & 0xFFFF) == 32) // ERROR_SHARING_VIOLATION
            {
                MessageBox.Show("File is already open in another program.");
            }
            catch (Exception ex)
            {
                // Other failures are sent to Exceptionless before the user sees a message.
                ex.ToExceptionless().Submit();
                MessageBox.Show("File could not be opened, make sure have have the latest version of PolyFrame installed.");
            }

            _fileLockService.LockFile(SavePath);

        }

        /// <summary>
        /// The row guard reads as RowIndex &lt; 0 or (RowIndex &gt;= RowCount - 1 and RowCount - 1
        /// &gt; 0), because &amp;&amp; binds tighter than ||. For example, with RowCount 4, rows 0
        /// to 2 get the image, and the header and row 3 do not.
        /// </summary>
        private void drawDeleteImage(DataGridView datagridview1, DataGridViewCellPaintingEventArgs e)
        {
            if (datagridview1.RowCount < 2)
            {
                return; //Dont draw when no data
            }
            else if (e.RowIndex < 0 || e.RowIndex >= datagridview1.RowCount - 1 && datagridview1.RowCount - 1 > 0)
            {
                return; //Dont draw on header
            }
            if (e.ColumnIndex == (getDeleteButtonColumnIndex(datagridview1)))
            {
                // The cell is painted normally first, so the image is drawn on top of its usual
                // background and borders.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                // Draw the image to a scale that will make all the lines sharp
                var img = global::CyveVik.Properties.Resources.DeleteButtonImage_small;

                // The image is drawn at its own size, centred in the cell. For example, a 16-pixel
                // image in a 40-pixel-wide cell starts 12 pixels in from the left.
                int w = img.Width;
                int h = img.Height;

                // Center of cell
                int x = e.CellBounds.Left + (e.CellBounds.Width - w) / 2;
                int y = e.CellBounds.Top + (e.CellBounds.Height - h) / 2;

                e.Graphics.DrawImage(global::CyveVik.Properties.Resources.DeleteButtonImage_small, new Rectangle(x, y, w, h));

                // Handled stops the grid painting over this cell again.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same row guard as drawDeleteImage but no RowCount check. The colour column is
        /// then filled with the brush from getNewHatchBrush.
        /// </summary>
        private void drawIDColor(DataGridView datagridview1, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= datagridview1.RowCount - 1 && datagridview1.RowCount - 1 > 0)
            {
                return; //Dont draw on header
            }
            else if (e.ColumnIndex == getColorColumnIndex(datagridview1))
            {
                // Get the cell bounds (use full rectangle so hatch covers full cell)
                Rectangle bounds = e.CellBounds;

                // Paint the cell background (keeps selection highlight if needed)
                e.PaintBackground(bounds, true);

                // Insets the hatch by one pixel on each side and one at the bottom. For example, a
                // 60 by 22 cell gives a 58 by 21 area starting at X + 1.
                bounds.X += 1;
                bounds.Y = bounds.Y;
                bounds.Width -= 2;
                bounds.Height -= 1;

                // Draw the hatch over the entire cell
                using (HatchBrush hatchBrush = getNewHatchBrush(datagridview1, e))
                {
                    e.Graphics.FillRectangle(hatchBrush, bounds);
                }

                // The cell text is painted over the hatch.
                e.PaintContent(bounds);
                e.Handled = true;
            }
        }

        /// <summary>
        /// While an annotation is selected and chart2 or chart3 has focus, Tab and Shift+Tab move
        /// to the next annotation. Names have the form "prefix-index", and only the index changes.
        /// Returning true uses up the key. Any other key, or a neighbour that is not found, falls
        /// through to the F5 check.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (SelectedAnnotation != null)
            {
                Chart graphicToUpdate = null;

                if (chart2.ContainsFocus)
                {
                    graphicToUpdate = chart2;
                }
                else if (chart3.ContainsFocus)
                {
                    graphicToUpdate = chart3;
                }

                if (graphicToUpdate != null)
                {
                    string[] splitString = SelectedAnnotation.Name.Split('-');
                    RectangleAnnotation nextselectedAnnotation = null;
                    if (keyData == (Keys.Tab | Keys.Shift))
                    {
                        // On chart3, Shift+Tab steps +1 and wraps from the last index,
                        // YCoordinates.Length - 2, back to 0. On chart2 it steps -1 and wraps from
                        // 0 to XCoordinates.Length - 2.
                        int NewIndex;
                        if (graphicToUpdate == chart3)
                        {
                            if (Convert.ToInt16(splitString[1]) == (LinearProgramming.StringerModel.YCoordinates.Length - 2))
                            {
                                NewIndex = -(LinearProgramming.StringerModel.YCoordinates.Length - 2);
                            }
                            else
                            {
                                NewIndex = +1;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt16(splitString[1]) == 0)
                            {
                                NewIndex = (LinearProgramming.StringerModel.XCoordinates.Length - 2);
                            }
                            else
                            {
                                NewIndex = -1;
                            }
                        }
                        nextselectedAnnotation = (RectangleAnnotation)graphicToUpdate.Annotations.FindByName(splitString[0] + "-" + (Convert.ToInt16(splitString[1]) + NewIndex).ToString());
                    }
                    else if (keyData == Keys.Tab)
                    {
                        // Tab is the reverse on each chart. For example, if XCoordinates has 5
                        // entries, chart2's indices run from 0 to 3, and Tab on 3 adds -3 to reach
                        // 0.
                        int NewIndex;
                        if (graphicToUpdate == chart3)
                        {
                            if (Convert.ToInt16(splitString[1]) == 0)
                            {
                                NewIndex = LinearProgramming.StringerModel.YCoordinates.Length - 2;
                            }
                            else
                            {
                                NewIndex = -1;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt16(splitString[1]) == LinearProgramming.StringerModel.XCoordinates.Length - 2)
                            {
                                NewIndex = -(LinearProgramming.StringerModel.XCoordinates.Length - 2);
                            }
                            else
                            {
                                NewIndex = +1;
                            }
                        }
                        nextselectedAnnotation = (RectangleAnnotation)graphicToUpdate.Annotations.FindByName(splitString[0] + "-" + (Convert.ToInt16(splitString[1]) + NewIndex).ToString());
                    }
                    if (nextselectedAnnotation != null)
                    {
                        // Editing of the old annotation stops before the new one starts. On chart3
                        // the text colour is black only while BeginTextEditing runs and
                        // transparent afterwards.
                        SelectedAnnotation.StopTextEditing();
                        SelectedAnnotation = nextselectedAnnotation;
                        if (graphicToUpdate == chart3)
                        {
                            SelectedAnnotation.ForeColor = Color.Black;
                        }
                        SelectedAnnotation.BeginTextEditing();
                        if (graphicToUpdate == chart3)
                        {
                            SelectedAnnotation.ForeColor = Color.Transparent;
                        }
                        return true; // Indicate the shortcut is handled
                    }
                }

            }

            // F5 starts a calculation only when the Calculate button is enabled, so it follows
            // SetCalculateButtonEnabled.
            if (keyData == Keys.F5 && CalculateButton.Enabled)
            {
                CalculateButton_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Files with the .pstrapi extension, in any letter case, are read as API data. All others
        /// go through BinaryFormatter, with SavedFileBinder resolving the stored types. SavePath
        /// and FileName change only after a successful read. If any caught error occurs, the method
        /// returns null and does not take the lock again.
        /// </summary>
        private object getSavedObjectFromFile(string filePath)
        {
            _fileLockService.UnlockFile();
            object objectData = null;
            try
            {
                string extension = Path.GetExtension(filePath);
                if (extension.ToLower() == ".pstrapi")
                {
                    objectData = CyveVikModel.DeserializeAPIData(filePath);
                }
                else
                {
                    BinaryFormatter deserializer = new BinaryFormatter();
                    deserializer.Binder = new SavedFileBinder();
                    // The using block closes the stream before LockFile opens the same path.
                    using (Stream openFileStream = File.Open(filePath, FileMode.Open))
                    {
                        objectData = deserializer.Deserialize(openFileStream);
                    }
                }
                SavePath = filePath;
                // Keeps only the bare name, for example "Deck" from "Deck.pstrapi", which
                // UpdateProcessLine shows in the title.
                FileName = System.IO.Path.GetFileNameWithoutExtension(filePath);

                _fileLockService.LockFile(SavePath);

            }
            catch (IOException ex) when ((ex.HResult & 0xFFFF) == 32) // ERROR_SHARING_VIOLATION = 32
            {
                MessageBox.Show("The file is currently open in another program.");
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("You don’t have permission to save to this file.");
            }
            catch (Exception ex)
            {
                ex.ToExceptionless().Submit();
                MessageBox.Show("Could not save the file: " + ex.Message);
            }
            return objectData;
        }
        #endregion

        /// <summary>
        /// When disposing, frees the designer's components container before the form's own disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
