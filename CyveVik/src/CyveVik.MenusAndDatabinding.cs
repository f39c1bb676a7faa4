/*
 * Runs the main window's menu commands, view switches and grid bindings for a stringer model.
 * These cover new, open and save of files, help and tool launches, and adding selected shear
 * fields to reinforcement groups or removing them. The form's StringerModel holds the data, and
 * each grid here is bound to a BindingList that wraps one of the model's lists, so edits in a grid
 * land directly in the model. SetupDGWToDataBind detaches a grid before any rebind. Most handlers
 * change the model or its DisplayOptions and then call DrawStringerModel, which passes the
 * selected load combination and settings to Drawings. Saving unlocks the file through
 * _fileLockService before writing and locks it again afterwards.
 */
using CyveVik.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows.Forms;
using LinearProgramming;
using GeneralDrawings;
using LinearProgramming.Supports;
using LinearProgramming.Loads;
using LinearProgramming.Reinforcement;
using System.Windows.Forms.DataVisualization.Charting;
using CyveVik.Properties;
using System.Xml.Serialization;
using PdfPlot;
using System.Linq.Expressions;
using System.Diagnostics;
using System.Net.Http;
using Exceptionless;
using PolyLicense.WinFormsLibrary.WinFormControls;
using LicenseSystem;
using CyveVik.Enums;
using CyveVik.API;
using CyveVik.Tool.UniformLoad;
using System.Drawing.Imaging;
using LinearProgramming.LimitGroups;

namespace CyveVik
{
    public partial class CyveVik : Form
    {
        /// <summary>
        /// Adds the selected shear fields to a reinforcement group or removes them, depending on
        /// which submenu the clicked item belongs to. A numeric item name picks an existing group.
        /// Any other name means "new group" under add, or "every group" under remove. The selection
        /// and the drawing are reset whether or not the sender was a menu item.
        /// </summary>
        private void ShearReinforcementContextMenuStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem menuItem)
            {
                // Item names carry 1-based group numbers, so a name of "3" addresses
                // ShearReinforcementGroups[2] after the decrement below.
                if (int.TryParse(menuItem.Name, out int updatedShearReinforcementGroup))
                {
                    // Selection indices are resolved into ShearField objects first. The group
                    // lists store the objects themselves, so Add and Remove work on references
                    // rather than on indices.
                    List<ShearField> SelectedShearFieldCopy = new List<ShearField>();
                    foreach (int i in Drawings.SelectedShearFields)
                    {
                        SelectedShearFieldCopy.Add(StringerModel.ShearFields[i]);
                    }
                    updatedShearReinforcementGroup--;
                    // Submenus are told apart by their position in the context menu: item 2 owns
                    // the add entries and item 3 owns the remove entries. Reordering the context
                    // menu in the designer changes which action runs.
                    if (menuItem.OwnerItem == ReinforcementcontextMenuStrip.Items[2])//add
                    {
                        foreach (ShearField shearField in SelectedShearFieldCopy)
                        {
                            StringerModel.ShearReinforcementGroups[updatedShearReinforcementGroup].ShearFields.Add(shearField);
                        }
                    }
                    else if (menuItem.OwnerItem == ReinforcementcontextMenuStrip.Items[3])//remove
                    {
                        foreach (ShearField shearField in SelectedShearFieldCopy)
                        {
                            // Removing a field that the group does not hold leaves the list
                            // unchanged, so selecting fields outside the group is harmless.
                            StringerModel.ShearReinforcementGroups[updatedShearReinforcementGroup].ShearFields.Remove(shearField);
                        }
                    }
                }
                else
                {
                    List<ShearField> SelectedShearFieldCopy = new List<ShearField>();
                    foreach (int i in Drawings.SelectedShearFields)
                    {
                        SelectedShearFieldCopy.Add(StringerModel.ShearFields[i]);
                    }
                    if (menuItem.OwnerItem == ReinforcementcontextMenuStrip.Items[2])//add
                    {
                        // Non-numeric add entry: all selected fields go into one newly created
                        // group appended to the end of the list.
                        var ShearReinforcementGroup = new ShearReinforcementGroupModel();
                        foreach (ShearField shearField in SelectedShearFieldCopy)
                        {
                            ShearReinforcementGroup.ShearFields.Add(shearField);
                        }
                        StringerModel.ShearReinforcementGroups.Add(ShearReinforcementGroup);
                    }
                    else if (menuItem.OwnerItem == ReinforcementcontextMenuStrip.Items[3])//remove
                    {
                        // Non-numeric remove entry: the selected fields are taken out of every
                        // group, and groups that become empty stay in the list.
                        foreach (ShearReinforcementGroupModel shearReinforcementGroup in StringerModel.ShearReinforcementGroups)
                        {
                            foreach (ShearField shearField in SelectedShearFieldCopy)
                            {
                                shearReinforcementGroup.ShearFields.Remove(shearField);
                            }
                        }
                    }
                }
                // The grid is rebound rather than refreshed, so added groups and changed field
                // lists show up in it.
                ShearReinforcementDatabindToDatagridview();
            }

            Drawings.SelectedShearFields.Clear();
            Drawings.SelectedStringers.Clear();
            DrawStringerModel();
        }
        /// <summary>
        /// Starts a new model after asking to save unsaved work. Yes saves first, No discards, and
        /// Cancel keeps the current model. A model counts as unsaved when it was modified after
        /// LastSaved.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool continueNewfile = true;
            if (LastSaved < StringerModel.LastModified)
            {
                DialogResult dialogResult = MessageBox.Show("Do you want to save?", "Save?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // Saving goes through the normal save handler. If no path is set yet, that
                    // handler falls through to Save As.
                    saveToolStripMenuItem_Click(null, null);
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    continueNewfile = false;
                }
            }
            else
            {
                continueNewfile = true;
            }

            if (continueNewfile)
            {
                // NewFile is not awaited, so the steps after it run as soon as NewFile yields at
                // its license check.
                NewFile();
                StringerModel.CalculatedInitialSolution = false;
                DrawStringerModel(0);
                UpdateProcessLine();
            }
        }
        /// <summary>
        /// Opens a saved model file. If the current model has ever been modified (LastModified is
        /// not MinValue), the file opens in a new instance of the program so the current window is
        /// left alone. Otherwise the file is loaded into this window.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string filter = "All CyveVik files (*.pstr; *.pstrAPI)|*.pstr;*.pstrAPI";
            filter += "|CyveVik files (*.pstr)|*.pstr";
            filter += "|CyveVik api compatible files (*.pstrAPI)| *.pstrAPI";
            openFileDialog.Filter = filter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (StringerModel.LastModified != DateTime.MinValue)
                {
                    // The program itself is started with the file, as the shell's registration of the file type does.
                    System.Diagnostics.Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location, "\"" + openFileDialog.FileName + "\"");
                }
                else
                {
                    object newStringerModel = getSavedObjectFromFile(openFileDialog.FileName);
                    LoadFromFile(newStringerModel, updateView: true);
                }
            }
        }
        /// <summary>
        /// Saves to the current path in the format chosen by its extension. The extension check
        /// ignores case, so ".pstrAPI" and ".PSTRAPI" both use SaveAPIFile, and any other extension
        /// is written with BinaryFormatter. With no path yet, it delegates to Save As.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The lock this program holds on the open file is released first, so the program's own
            // lock does not block the write.
            _fileLockService.UnlockFile();
            // Pending grid or text edits are committed first, so the saved model includes the
            // value still being typed.
            EndInputEdit();
            if (!(SavePath is null))
            {
                var extension = Path.GetExtension(SavePath);
                if (extension.ToLower() == ".pstrapi")
                {
                    SaveAPIFile file = new SaveAPIFile();
                    file.SaveFile(SavePath);
                }
                else
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    using (FileStream FS = File.Create(SavePath))
                    {
                        bf.Serialize(FS, SaveToFile());
                    }
                }

            }
            else
            {
                saveasToolStripMenuItem_Click(null, null);
            }
            
            // The lock is taken again on the path, which Save As may just have set.
            _fileLockService.LockFile(SavePath);
        }
        /// <summary>
        /// Asks for a target file, then writes either the binary .pstr format (filter 1) or the API
        /// format (filter 2). FilterIndex is 1-based, matching the order of the two filter entries.
        /// On success, FileName and SavePath point to the new file and the header, units and
        /// drawing are refreshed.
        /// </summary>
        private void saveasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _fileLockService.UnlockFile();
            EndInputEdit();
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string filter = "CyveVik files(*.pstr)| *.pstr";
            filter += "|CyveVik api compatible files (*.pstrAPI)| *.pstrAPI";
            saveFileDialog.Filter = filter;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            // With SavePath still null, GetDirectoryName returns null and the dialog picks its own
            // start folder.
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(SavePath);

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                try
                {
                    if (saveFileDialog.FilterIndex == 1)
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        using (FileStream FS = File.Create(saveFileDialog.FileName))
                        {
                            // FileName and SavePath are set before serialization. SaveToFile may
                            // read them, and a later plain Save then writes to the same place.
                            FileName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                            SavePath = saveFileDialog.FileName;
                            bf.Serialize(FS, SaveToFile());
                        }
                    }


                    if (saveFileDialog.FilterIndex == 2)
                    {
                        SaveAPIFile file = new SaveAPIFile();
                        FileName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                        SavePath = saveFileDialog.FileName;
                        file.SaveFile(SavePath);
                    }
                    
                    // The process line, the column units and the drawing are refreshed so they
                    // show the new file name and state.
                    UpdateProcessLine();
                    UpdateUnitsInHeader();
                    DrawStringerModel();

                    _fileLockService.LockFile(SavePath);
                }
                catch (IOException ex) when ((ex.HResult & 0xFFFF) == 32) // File locked
                {
                    MessageBox.Show("The file is currently open in another program.");
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show("You don’t have permission to save to this file.");
                }
                catch (Exception ex)
                {
                    // Errors other than a lock or a permission problem are reported to
                    // Exceptionless before the message is shown.
                    ex.ToExceptionless().Submit();
                    MessageBox.Show("Could not save the file: " + ex.Message);
                }
        }
        /// <summary>
        /// Opens the PDF export dialog with the three charts and the drawing panel. The panel is
        /// hidden while the dialog is open, then shown again and redrawn, since the dialog works
        /// with the same chart and panel objects.
        /// </summary>
        private void exportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
            PdfSettings PdfSettings = new PdfSettings(chart2, chart3, chart1, panel1, FileName);
            PdfSettings.ShowDialog();
            panel1.Visible = true;
            DrawStringerModel();
        }
        /// <summary>
        /// Opens the units settings, then rewrites the column headers, the reinforcement text box
        /// and the drawing so they show the units now held in Variables.
        /// </summary>
        private void unitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUnitsSettings OpenUnitsSettings = new OpenUnitsSettings();
            UpdateUnitsInHeader();
            UpdateReinforcementSettingsTextBox();
            DrawStringerModel();
        }
        private void materialOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the material options dialog modally on the form's Material object, which it
            // edits in place.
            new MaterialOptions(Material).ShowDialog();
        }
        /// <summary>
        /// Async void is the form an event handler needs to await the license lookup. The about box
        /// gets the license description text.
        /// </summary>
        private async void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenAboutBox aboutbox = new OpenAboutBox((await _licenseService.GetLicense()).GetLicenseDescription());
        }
        /// <summary>
        /// Opens the API help in the shell. If that fails, the message shows the link so the user
        /// can open it by hand.
        /// </summary>
        private void cyveVikAPIHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Variables.CyveVikAPILink);
            }
            catch
            {
                MessageBox.Show("An Error occoured.\nTo get help Go to: " + Variables.CyveVikAPILink);
            }
        }
        private void gettingStartedToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            OpenGettingStarted openGettingStarted = new OpenGettingStarted();
        }
        /// <summary>
        /// Shell launch failures are swallowed here and in the next two handlers, so nothing
        /// happens if no handler is registered.
        /// </summary>
        private void onlineHelpToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Variables.HelpLink);
            }
            catch
            {
            }
        }
        private void sendFeedbackToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Variables.ContactLink);
            }
            catch
            {
            }
        }
        private void DocumentationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Variables.DocumentationLink);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the uniform load tool on the selected load combination. EndInputEdit runs first so
        /// pending grid input is committed before the tool changes the loads. Afterwards the
        /// point-load grid is rebound to show the loads the tool produced, values that no longer
        /// apply are marked red, and the model is redrawn.
        /// </summary>
        private void uniformLoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EndInputEdit();
            LinearProgramming.LoadCombination loadCombination = StringerModel.LoadCombinations[SelectedLoadCombinationIndex];
            var UniformForm = new UniformLoadForm(loadCombination);
            UniformForm.ShowDialog();
            InputPointLoadsDatabindToDatagridview(loadCombination);
            InputPointSupports.Refresh();
            SetInactiveValuesRed(InputPointLoads);
            DrawStringerModel();
        }
        /// <summary>
        /// Starts the companion shear wall application by writing the embedded template model to
        /// the app data folder and opening it in the shell. The shell then hands it to whichever
        /// program is registered for that file type. If no installed program lists the name, the
        /// user is offered the download page instead.
        /// </summary>
        private void shearWallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckAppIsInstalled("CyveVik ShearWall"))
            {
                var path = Variables.AppDataFolder + "New ShearWall model.pstrSW";
                // The template is written out on every click and replaces any earlier copy with
                // the same name.
                File.WriteAllBytes(path, Properties.Resources.New_ShearWall_model);
                System.Diagnostics.Process.Start(path);
            }
            else
            {
                var result = MessageBox.Show("CyveVik ShearWall is not installed. \nDownload CyveVik ShearWall from www.structural-apps.example/Download", "Download CyveVik ShearWall", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("https://www.structural-apps.example/download/");
                }
            }
        }

        #region InitializeLicense
        /// <summary>
        /// Looks for an installed program whose uninstall DisplayName contains c_name. Both the
        /// 64-bit uninstall key and the Wow6432Node key for 32-bit installs are searched. The match
        /// is a case-sensitive substring test, so "CyveVik ShearWall" also matches longer display
        /// names that contain it. Returns true at the first match and false if neither key has one.
        /// </summary>
        private bool CheckAppIsInstalled(string c_name)
        {
            string displayName;
            string registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registry_key);
            if (key != null)
            {
                foreach (Microsoft.Win32.RegistryKey subkey in key.GetSubKeyNames().Select(keyName => key.OpenSubKey(keyName)))
                {
                    // Uninstall entries without a DisplayName value give null here and are
                    // skipped.
                    displayName = subkey.GetValue("DisplayName") as string;
                    if (displayName != null && displayName.Contains(c_name) == true)
                    {
                        return true;
                    }
                }
                key.Close();
            }
            registry_key = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registry_key);
            if (key != null)
            {
                foreach (Microsoft.Win32.RegistryKey subkey in key.GetSubKeyNames().Select(keyName => key.OpenSubKey(keyName)))
                {
                    displayName = subkey.GetValue("DisplayName") as string;
                    if (displayName != null && displayName.Contains(c_name) == true)
                    {
                        return true;
                    }
                }
                key.Close();
            }
            return false;
        }
        /// <summary>
        /// Adds a user menu item on the right side of the main menu, with its content and actions
        /// set up by the license service.
        /// </summary>
        private void SetUpSigninMenubar()
        {
            UserMenuItem menuItem = new UserMenuItem();
            menuItem.Alignment = ToolStripItemAlignment.Right;
            _licenseService.ConfigureUserMenu(menuItem);
            menuStrip1.Items.Add(menuItem);
        }

        #endregion
        #region ModellingDatabinding
        /// <summary>
        /// Switches the active view when one of the four view radio buttons becomes checked.
        /// CheckedChanged fires for the button being unchecked as well, so the Checked test limits
        /// the work to one run per switch. The switch matches designer control names, so renaming a
        /// button in the designer leaves the view unchanged while the refresh steps still run.
        /// </summary>
        private void ShowRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton radioButton)
            {
                if (radioButton.Checked)
                {
                    switch (radioButton.Name)
                    {
                        case "ShowModelling":
                            StringerModel.DisplayOptions.activeView = ActiveView.Modelling;
                            break;
                        case "ShowReactionsAndShearForces":
                            StringerModel.DisplayOptions.activeView = ActiveView.ReactionsAndShearForces;
                            break;
                        case "ShowStringerForces":
                            StringerModel.DisplayOptions.activeView = ActiveView.StringerForces;
                            break;
                        case "ShowReinforcement":
                            StringerModel.DisplayOptions.activeView = ActiveView.Reinforcement;
                            break;
                    }
                    // Each view shows different side panels and lists. The load combination list
                    // and the load grids are rebuilt for the new view before the side panel is set
                    // up.
                    UpdateLoadCombinationsList();
                    UpdateSelectedLoadCombination();
                    InputPointLoadsDatabindToDatagridview((LinearProgramming.LoadCombination)LoadCombinationListBox.SelectedItem);
                    InputStringerLoadsDatabindToDatagridview((LinearProgramming.LoadCombination)LoadCombinationListBox.SelectedItem);
                    CheckRadioButtonModifiedView();
                    SetupSidePanel();
                    // Selections are cleared because a shear field or stringer picked in one view
                    // has no meaning in the next.
                    Drawings.SelectedShearFields.Clear();
                    Drawings.SelectedStringers.Clear();
                    EndInputEdit();
                    DrawStringerModel();
                }
            }
        }
        private void radioButtonShowInitialSolution_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton radioButton)
            {
                if (radioButton.Checked)
                {
                    DrawStringerModel();
                }
            }
        }
        /// <summary>
        /// Chooses which stringer force directions are drawn. Only the newly checked button acts,
        /// and each case sets both flags so no state from an earlier choice is kept.
        /// </summary>
        private void radioButtonShowStringerForces_checkedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton radioButton)
            {
                if (radioButton.Checked)
                {
                    switch (radioButton.Name)
                    {
                        case "radioButtonShowBothStringerForces":
                            StringerModel.DisplayOptions.showHorizontalStringerForces = true;
                            StringerModel.DisplayOptions.showVerticalStringerForces = true;
                            break;
                        case "radioButtonShowHorizontalStringerForces":
                            StringerModel.DisplayOptions.showHorizontalStringerForces = true;
                            StringerModel.DisplayOptions.showVerticalStringerForces = false;
                            break;
                        case "radioButtonShowVerticalStringerForces":
                            StringerModel.DisplayOptions.showHorizontalStringerForces = false;
                            StringerModel.DisplayOptions.showVerticalStringerForces = true;
                            break;
                    }
                    DrawStringerModel();
                }
            }
        }
        /// <summary>
        /// One handler shared by all six display checkboxes: every flag is copied from its checkbox
        /// on each change, so the settings always match the boxes, whichever one fired.
        /// </summary>
        private void checkBoxDisplayOptions_CheckedChanged(object sender, EventArgs e)
        {
            StringerModel.ReinforcementSettings.ShowShearForces = checkBoxShearForces.Checked;
            StringerModel.ReinforcementSettings.ShowVerticalStringerForces = checkBoxVerticalStringerForces.Checked;
            StringerModel.ReinforcementSettings.ShowHorizontalStringerForces = checkBoxHorizontalStringerForces.Checked;
            StringerModel.ReinforcementSettings.ShowShearDescription = checkBoxShearDescription.Checked;
            StringerModel.ReinforcementSettings.ShowVerticalStringerDescription = checkBoxVerticalStringerDescription.Checked;
            StringerModel.ReinforcementSettings.ShowHorizontalStringerDescription = checkBoxHorizontalStringerDescription.Checked;
            DrawStringerModel();
        }
        private void ExpandCollapseButton_Click(object sender, EventArgs e)
        {
            if (sender is Button button)
            {
                EditButton(button);
                EditButtons(button);
            }
        }
        /// <summary>
        /// Binds the point support grid to the model's NodeSupports. AutoGenerateColumns is off, so
        /// only the designer columns named here show data, each mapped to a property by nameof. The
        /// BindingList wraps the model's list, so rows added or edited in the grid change
        /// StringerModel.NodeSupports directly.
        /// </summary>
        private void InputPointSupportsDatabindToDatagridview()
        {
            SetupDGWToDataBind(InputPointSupports);

            InputPointSupportsColumnNode.DataPropertyName = nameof(NodeSupport.NodeNumber);
            InputPointSupportsColumnFx.DataPropertyName = nameof(NodeSupport.FxFixed);
            InputPointSupportsColumnFxValue.DataPropertyName = nameof(NodeSupport.CustomFxReactionString);
            InputPointSupportsColumnFy.DataPropertyName = nameof(NodeSupport.FyFixed);
            InputPointSupportsColumnFyValue.DataPropertyName = nameof(NodeSupport.CustomFyReactionString);

            bindingListInputPointSupports = new BindingList<NodeSupport>(StringerModel.NodeSupports);
            InputPointSupports.DataSource = bindingListInputPointSupports;
        }
        /// <summary>
        /// Binds the stringer support grid to the model's StringerSupports in the same way as the
        /// point supports.
        /// </summary>
        private void InputStringerSupportsDatabindToDatagridview()
        {
            SetupDGWToDataBind(InputStringerSupports);

            InputStringerSupportsColumnStringers.DataPropertyName = nameof(StringerSupport.StringerNumber);
            InputStringerSupportsColumnFixed.DataPropertyName = nameof(StringerSupport.Fixed);
            InputStringerSupportsColumnValue.DataPropertyName = nameof(StringerSupport.CustomReactionString);

            bindingListInputStringerSupports = new BindingList<StringerSupport>(StringerModel.StringerSupports);
            InputStringerSupports.DataSource = bindingListInputStringerSupports;
        }
        /// <summary>
        /// Binds the point load grid to the node loads of the given load combination. If the
        /// combination is null or not in the model, the grid keeps its current binding untouched.
        /// </summary>
        private void InputPointLoadsDatabindToDatagridview(LinearProgramming.LoadCombination selectedLoadCombination)
        {
            if (StringerModel.LoadCombinations.Contains(selectedLoadCombination))
            {
                SetupDGWToDataBind(InputPointLoads);

                InputPointLoadsColumnNode.DataPropertyName = nameof(NodeLoad.NodeNumber);
                InputPointLoadsColumnFx.DataPropertyName = nameof(NodeLoad.FxString);
                InputPointLoadsColumnFy.DataPropertyName = nameof(NodeLoad.FyString);

                // The combination is looked up in the model's own list, so the grid edits the
                // NodeLoads of the instance the model holds.
                bindingListInputPointLoads = new BindingList<NodeLoad>(StringerModel.LoadCombinations.Find(item => item == selectedLoadCombination).NodeLoads);
                InputPointLoads.DataSource = bindingListInputPointLoads;
            }
        }
        /// <summary>
        /// Binds the stringer load grid to the stringer loads of the given combination. As with
        /// point loads, nothing happens if the combination is not in the model.
        /// </summary>
        private void InputStringerLoadsDatabindToDatagridview(LinearProgramming.LoadCombination selectedLoadCombination)
        {
            if (StringerModel.LoadCombinations.Contains(selectedLoadCombination))
            {
                SetupDGWToDataBind(InputStringerLoads);

                InputStringerLoadsColumnStringer.DataPropertyName = nameof(StringerLoad.StringerNumber);
                InputStringerLoadsColumnF.DataPropertyName = nameof(StringerLoad.FString);
                bindingListInputStringerLoads = new BindingList<StringerLoad>(StringerModel.LoadCombinations.Find(item => item == selectedLoadCombination).StringerLoads);
                InputStringerLoads.DataSource = bindingListInputStringerLoads;
            }
        }
        /// <summary>
        /// Binds the shear limit grid to the model's shear field limit groups, showing each group's
        /// index, fields and limit as display strings.
        /// </summary>
        private void ModifyShearDatabindToDatagridview()
        {
            SetupDGWToDataBind(dataGridViewModifyShear);

            ModifyShearColumnIDColor.DataPropertyName = nameof(ShearFieldLimitGroupModel.Index);
            ModifyShearColumnShearFields.DataPropertyName = nameof(ShearFieldLimitGroupModel.DisplayShearFieldsString);
            ModifyShearColumnLimit.DataPropertyName = nameof(ShearFieldLimitGroupModel.DisplayShearLimitString);

            bindingListModifyShear = new BindingList<ShearFieldLimitGroupModel>(StringerModel.ShearFieldLimitGroups);
            dataGridViewModifyShear.DataSource = bindingListModifyShear;


        }
        /// <summary>
        /// Binds the fyk and safety factor text boxes to the reinforcement settings. The old
        /// bindings are cleared first, because WinForms throws when a second binding is added for
        /// the same Text property. fyd is only copied once, not bound, so it changes on screen only
        /// when this method runs again.
        /// </summary>
        private void ReinforcementSettingsDatabind()
        {
            textBoxFyk.DataBindings.Clear();
            textBoxGammaS.DataBindings.Clear();

            textBoxFyk.DataBindings.Add("Text", StringerModel.ReinforcementSettings, nameof(StringerModel.ReinforcementSettings.DisplayfykString));
            textBoxGammaS.DataBindings.Add("Text", StringerModel.ReinforcementSettings, nameof(StringerModel.ReinforcementSettings.DisplaySafetyFactorString));
            textBoxFyd.Text = StringerModel.ReinforcementSettings.DisplayfydString;
        }
        /// <summary>
        /// Binds the stringer reinforcement grid to the model's stringer reinforcement groups.
        /// </summary>
        private void StringerReinforcementDatabindToDatagridview()
        {
            SetupDGWToDataBind(dataGridViewStringerReinforcement);

            StringerReinforcementColumnIDColor.DataPropertyName = nameof(StringerReinforcementGroupModel.Index);
            StringerReinforcementColumnStringers.DataPropertyName = nameof(StringerReinforcementGroupModel.DisplayStringersString);
            StringerReinforcementColumnN.DataPropertyName = nameof(StringerReinforcementGroupModel.DisplayNString);
            StringerReinforcementColumnDiameter.DataPropertyName = nameof(StringerReinforcementGroupModel.DisplayØString);
            StringerReinforcementColumnUtilization.DataPropertyName = nameof(StringerReinforcementGroupModel.DisplayUString);

            bindingListStringerReinforcement = new BindingList<StringerReinforcementGroupModel>(StringerModel.StringerReinforcementGroups);
            dataGridViewStringerReinforcement.DataSource = bindingListStringerReinforcement;
        }
        /// <summary>
        /// Binds the shear reinforcement grid to the model's shear reinforcement groups. It is
        /// rebound after every add or remove done from the context menu.
        /// </summary>
        private void ShearReinforcementDatabindToDatagridview()
        {
            SetupDGWToDataBind(dataGridViewShearReinforcement);

            ShearReinforcementColumnIDColor.DataPropertyName = nameof(ShearReinforcementGroupModel.Index);
            ShearReinforcementColumnShearFields.DataPropertyName = nameof(ShearReinforcementGroupModel.DisplayShearFieldsString);
            ShearReinforcementColumnN.DataPropertyName = nameof(ShearReinforcementGroupModel.DisplayNLayersString);
            ShearReinforcementColumnDiameterX.DataPropertyName = nameof(ShearReinforcementGroupModel.DisplayØXString);
            ShearReinforcementColumnDiameterY.DataPropertyName = nameof(ShearReinforcementGroupModel.DisplayØYString);
            ShearReinforcementColumnSpacingX.DataPropertyName = nameof(ShearReinforcementGroupModel.DisplaySpacingXString);
            ShearReinforcementColumnSpacingY.DataPropertyName = nameof(ShearReinforcementGroupModel.DisplaySpacingYString);
            ShearReinforcementColumnUtilization.DataPropertyName = nameof(ShearReinforcementGroupModel.DisplayUString);

            bindingListShearReinforcement = new BindingList<ShearReinforcementGroupModel>(StringerModel.ShearReinforcementGroups);
            dataGridViewShearReinforcement.DataSource = bindingListShearReinforcement;
        }
        /// <summary>
        /// Detaches the four modelling grids from their lists without binding new ones.
        /// </summary>
        private void SetModellingDatabindingsToNull()
        {
            SetupDGWToDataBind(InputPointSupports);
            SetupDGWToDataBind(InputStringerSupports);
            SetupDGWToDataBind(InputPointLoads);
            SetupDGWToDataBind(InputStringerLoads);
        }
        /// <summary>
        /// Rebinds only the four modelling grids. The point and stringer loads follow the
        /// combination selected in the list box.
        /// </summary>
        private void ResetModellingDatabindings()
        {
            InputPointSupportsDatabindToDatagridview();
            InputStringerSupportsDatabindToDatagridview();
            InputPointLoadsDatabindToDatagridview((LinearProgramming.LoadCombination)LoadCombinationListBox.SelectedItem);
            InputStringerLoadsDatabindToDatagridview((LinearProgramming.LoadCombination)LoadCombinationListBox.SelectedItem);
        }
        /// <summary>
        /// Rebinds every grid and the reinforcement text boxes to the current model, as is needed
        /// after the model is replaced by a new or loaded one.
        /// </summary>
        private void DatabindDataToDatagridview()
        {
            InputPointSupportsDatabindToDatagridview();
            InputStringerSupportsDatabindToDatagridview();
            InputPointLoadsDatabindToDatagridview((LinearProgramming.LoadCombination)LoadCombinationListBox.SelectedItem);
            InputStringerLoadsDatabindToDatagridview((LinearProgramming.LoadCombination)LoadCombinationListBox.SelectedItem);
            ModifyShearDatabindToDatagridview();
            ReinforcementSettingsDatabind();
            StringerReinforcementDatabindToDatagridview();
            ShearReinforcementDatabindToDatagridview();
        }
        /// <summary>
        /// Detaches a grid before it is rebound. Any open cell edit is committed and an untouched
        /// new row is dropped first, so neither the blank row nor the half-typed value ends up in
        /// the list being released.
        /// </summary>
        private void SetupDGWToDataBind(DataGridView datagridview1)
        {
            datagridview1.AutoGenerateColumns = false;
            datagridview1.EndEdit();
            RemoveUntouchedNewItem(datagridview1);
            // MonoNewRowEditing can be null, and then this step is skipped.
            MonoNewRowEditing?.SetValue(datagridview1, false); // Mono keeps its new-row state across data sources: unbinding on the new row re-added rows to the old list, and the next list got no new row
            datagridview1.DataSource = null;
        }
        #endregion
        #region draw
        /// <summary>
        /// Redraws the charts and panel for the selected load combination. The calculate and
        /// modified-solution controls are updated first. Zoom defaults to int.MaxValue and the
        /// reference and offset values default to NaN, and all of them are passed to Drawings
        /// unchanged.
        /// </summary>
        private void DrawStringerModel(int Zoom = int.MaxValue, double RefX = double.NaN, double OfsetX = double.NaN, double RefY = double.NaN, double OfsetY = double.NaN)
        {
            SetCalculateButtonEnabled();
            SetModifiedSolutionEnabled();
            ActiveView currentView = StringerModel.DisplayOptions.activeView;

            // The flag passed to Drawings is taken from the modified-solution radio button.
            bool initialSolutionSelected = radioButtonShowModifiedSolution.Checked;
            Drawings.DrawStringerCharts(StringerModel.SelectedLoadCombination, StringerModel.ReinforcementSettings, StringerModel.DisplayOptions, initialSolutionSelected, chart1, chart2, chart3, panel1, Zoom, RefX, OfsetX, RefY, OfsetY, false);
        }
        #endregion
        #region Files
        /// <summary>
        /// Resets the form to a blank model: unlocks the old file, clears the name and path, resets
        /// the PDF and header settings and the zoom slider, then builds a default grid of
        /// coordinates. LastSaved is set to now, so the fresh model counts as saved until it is
        /// changed.
        /// </summary>
        async Task NewFile()
        {
            _fileLockService.UnlockFile();
            FileName = null;
            SavePath = null;
            LastSaved = DateTime.Now;
            PdfPlot.SettingsCyveVik.Reset();
            PdfPlot.Settings.Reset();
            TrackScaleX.Value = TrackScaleX.Maximum;
            PdfSettings.SetDefaultHeader();
            LoadUnitsSettings loadUnitsSettings = new LoadUnitsSettings();

            // X coordinates start at 0 and step by 1, giving {0,1,2,3,4}. The Starter license gets
            // four values, {0,1,2,3}.
            XCoordinates = new double[5];
            if (await _licenseService.GetLicense() == Enums.License.Starter)
            {
                XCoordinates = new double[4];
            }
            for (int i = 1; i < XCoordinates.Length; i++)
            {
                XCoordinates[i] = XCoordinates[i - 1] + 1;
            }
            // Y always gets four values: {0,1,2,3}.
            YCoordinates = new double[4];
            for (int i = 1; i < YCoordinates.Length; i++)
            {
                YCoordinates[i] = YCoordinates[i - 1] + 1;
            }
            StringerModel.SetupStringerModel(XCoordinates, YCoordinates);
            // The first load combination the setup created becomes the selected one, before the
            // list and grids are rebuilt from it.
            StringerModel.SelectedLoadCombination = StringerModel.LoadCombinations[0];
            UpdateLoadCombinationsList();
            DatabindDataToDatagridview();
            UpdateProcessLine();
        }
        #endregion
        #region UpdateUnitsInDB
        /// <summary>
        /// Writes the current unit symbols into the grid headers and labels. The input grids
        /// address columns by position, so changing the designer column order shifts which header
        /// gets which unit. The other grids address columns by name.
        /// </summary>
        private void UpdateUnitsInHeader()
        {
            InputPointSupports.Columns[2].HeaderText = $"Fx [{Variables.UnitF.Unit}]";
            InputPointSupports.Columns[4].HeaderText = $"Fy [{Variables.UnitF.Unit}]";
            InputStringerSupports.Columns[2].HeaderText = $"F [{Variables.UnitF.Unit}]";
            InputPointLoads.Columns[1].HeaderText = $"Fx [{Variables.UnitF.Unit}]";
            InputPointLoads.Columns[2].HeaderText = $"Fy [{Variables.UnitF.Unit}]";
            InputStringerLoads.Columns[1].HeaderText = $"F [{Variables.UnitF.Unit}]";
            dataGridViewModifyShear.Columns["ModifyShearColumnLimit"].HeaderText = "Limit [" + Variables.UnitShear.Unit + "]";

            labelFyk.Text = "fyk [" + Variables.Unitfy.Unit + "]";
            labelFyd.Text = "fyd [" + Variables.Unitfy.Unit + "]";

            dataGridViewShearReinforcement.Columns["ShearReinforcementColumnSpacingX"].HeaderText = "sₓ [" + Variables.UnitReinforcement.Unit + "]";
            dataGridViewShearReinforcement.Columns["ShearReinforcementColumnDiameterX"].HeaderText = "ϕₓ [" + Variables.UnitReinforcement.Unit + "]";
            dataGridViewShearReinforcement.Columns["ShearReinforcementColumnSpacingY"].HeaderText = "sᵧ [" + Variables.UnitReinforcement.Unit + "]";
            dataGridViewShearReinforcement.Columns["ShearReinforcementColumnDiameterY"].HeaderText = "ϕᵧ [" + Variables.UnitReinforcement.Unit + "]";

            dataGridViewStringerReinforcement.Columns["StringerReinforcementColumnDiameter"].HeaderText = "ϕ [" + Variables.UnitReinforcement.Unit + "]";
        }
        #endregion
        #region AddColumn
        /// <summary>
        /// Lets the model add a stringer column at the given index, then redraws.
        /// </summary>
        private void AddColumnStringer(int index)
        {
            StringerModel.AddColumnStringer(index);
            DrawStringerModel();
        }
        #endregion

    }
}
