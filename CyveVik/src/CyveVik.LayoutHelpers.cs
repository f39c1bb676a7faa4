/*
 * Handles the side bar and data grids of the main form. Row handlers copy the indices of the
 * stringers or shear fields behind a clicked row into the Drawings selection sets. Editing-control
 * hooks attach or detach key-press filters. A set of layout routines turns the checked state of
 * ShowModelling, ShowReactionsAndShearForces and ShowReinforcement into panel visibility and
 * tableLayoutPanelSideBar row heights. updateLayoutButtons and
 * checkIfContentsVisibilityShouldChange set Visible, and updateSideBarLayout and EditButtons then
 * size rows by reading Visible, so the sizing must run after any visibility change.
 * Cell-formatting helpers pick hatch brushes, utilisation colours and the Auto display from the
 * groups held in LinearProgramming.StringerModel.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using CyveVik.Services;
using Variables = CyveVik.Library.Variables;

namespace CyveVik
{
    public partial class CyveVik : Form
    {
        /// <summary>
        /// Replaces the stringer selection with every stringer of the reinforcement group at the
        /// clicked row's position. A row index at or past the group count leaves the selection
        /// empty rather than throwing.
        /// </summary>
        private static void selectStringerReinforcementGroup(DataGridViewCellCancelEventArgs e)
        {
            Drawings.SelectedStringers.Clear();
            if (e.RowIndex < LinearProgramming.StringerModel.StringerReinforcementGroups.Count)
            {
                foreach (LinearProgramming.Stringer stringer in LinearProgramming.StringerModel.StringerReinforcementGroups[e.RowIndex].Stringers)
                {
                    Drawings.SelectedStringers.Add(stringer.Index);
                }
            }
        }

        /// <summary>
        /// Same as the stringer version, but fills the shear field selection from the shear
        /// reinforcement group at the row's position.
        /// </summary>
        private static void selectShearReinforcementGroup(DataGridViewCellCancelEventArgs e)
        {
            Drawings.SelectedShearFields.Clear();
            if (e.RowIndex < LinearProgramming.StringerModel.ShearReinforcementGroups.Count)
            {
                foreach (LinearProgramming.ShearField shearfield in LinearProgramming.StringerModel.ShearReinforcementGroups[e.RowIndex].ShearFields)
                {
                    Drawings.SelectedShearFields.Add(shearfield.Index);
                }
            }
        }

        /// <summary>
        /// Selects at most one stringer, the one attached to the load at this row in the currently
        /// selected load combination. A load with no stringer, or a row past the load list, leaves
        /// the selection empty.
        /// </summary>
        private static void selectStringerLoad(DataGridViewCellCancelEventArgs e)
        {
            Drawings.SelectedStringers.Clear();
            if (e.RowIndex < LinearProgramming.StringerModel.SelectedLoadCombination.StringerLoads.Count && LinearProgramming.StringerModel.SelectedLoadCombination.StringerLoads[e.RowIndex].Stringer != null)
            {
                Drawings.SelectedStringers.Add(LinearProgramming.StringerModel.SelectedLoadCombination.StringerLoads[e.RowIndex].Stringer.Index);
            }
        }

        /// <summary>
        /// Selects the stringer of the support at this row. A row past the list, or a support
        /// without a stringer, leaves the selection empty.
        /// </summary>
        private static void selectStringerSupport(DataGridViewCellCancelEventArgs e)
        {
            Drawings.SelectedStringers.Clear();
            if (e.RowIndex < LinearProgramming.StringerModel.StringerSupports.Count && LinearProgramming.StringerModel.StringerSupports[e.RowIndex].Stringer != null)
            {
                Drawings.SelectedStringers.Add(LinearProgramming.StringerModel.StringerSupports[e.RowIndex].Stringer.Index);
            }
        }

        /// <summary>
        /// Fills the shear field selection from the limit group at the row's position, or leaves it
        /// empty for rows past the group count.
        /// </summary>
        private static void selectShearFieldLimitGroup(DataGridViewCellCancelEventArgs e)
        {
            Drawings.SelectedShearFields.Clear();
            if (e.RowIndex < LinearProgramming.StringerModel.ShearFieldLimitGroups.Count)
            {
                foreach (LinearProgramming.ShearField shearfield in LinearProgramming.StringerModel.ShearFieldLimitGroups[e.RowIndex].ShearFields)
                {
                    Drawings.SelectedShearFields.Add(shearfield.Index);
                }
            }
        }
        
        /// <summary>
        /// Always removes the numeric filter first, because a grid can reuse one editing control
        /// for many cells. Removing a handler that was never added does nothing, so the control
        /// ends up with at most one copy. A cell that passes false also loses a filter left over
        /// from an earlier cell.
        /// </summary>
        private void OnlyAllowNumbers(bool OnlyAllowNumbers,DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(this.OnlyAllowNumbers_KeyPress);
            if (OnlyAllowNumbers)
            {
                // Only TextBox editors get the filter; any other kind of editing control is left
                // without it.
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.KeyPress += new KeyPressEventHandler(this.OnlyAllowNumbers_KeyPress);
                }
            }
        }
        
        /// <summary>
        /// Same remove-then-add pattern as OnlyAllowNumbers, for the handler that rewrites commas
        /// as you type. This keeps a reused editing control from running it twice or keeping it on
        /// cells that passed false.
        /// </summary>
        private void ChangeKommaToDot(bool ChangeKomma, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(this.ChangeKommaToDot_KeyPress);
            if (ChangeKomma)
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.KeyPress += new KeyPressEventHandler(this.ChangeKommaToDot_KeyPress);
                }
            }
        }

        /// <summary>
        /// Un-highlights the current cell when it sits in column 0, while leaving it as the current
        /// cell. The sender must be a DataGridView, or the cast throws.
        /// </summary>
        private static void deselectFirstColumnCell(object sender)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex == 0)
            {
                dataGridView.CurrentCell.Selected = false;
            }
        }
        
        /// <summary>
        /// Toggles the content panel paired with a header button. The panel is looked up by name in
        /// the button's grandparent: the part of the parent's name before the first underscore,
        /// plus "_Content". For example, a parent named tableLayoutPanelPointLoads_Button finds
        /// tableLayoutPanelPointLoads_Content. Image index 1 marks the panel as expanded and 0 as
        /// collapsed, and contentsVisibilityChange later reads that index back.
        /// </summary>
        internal static void EditButton(Button button1)
        {
            var tablelayoutpanel1Content = (TableLayoutPanel)button1.Parent.Parent.Controls[button1.Parent.Name.Split('_')[0] + "_Content"];
            if (tablelayoutpanel1Content.Visible)
            {
                tablelayoutpanel1Content.Visible = false;
                button1.ImageIndex = 0;
                
            }
            else
            {
                tablelayoutpanel1Content.Visible = true;
                button1.ImageIndex = 1;
            }
        }
        
        /// <summary>
        /// Resizes every content row after a toggle, using the clicked button's grandparent as the
        /// side bar. Content rows sit at the odd indices 3 to 17, each one below its header row.
        /// The reinforcement settings row gets a fixed 88 instead of a percentage share.
        /// </summary>
        private void EditButtons(Button button1)
        {
            var temp = (TableLayoutPanel)button1.Parent.Parent;
            updateHeightOfTableLayoutRow(tableLayoutPanelPointSupport_Content, 3, temp);
            updateHeightOfTableLayoutRow(tableLayoutPanelStringerSupports_Content, 5, temp);
            updateHeightOfTableLayoutRow(tableLayoutPanelPointLoads_Content, 7, temp);
            updateHeightOfTableLayoutRow(tableLayoutPanelStringerLoads_Content, 9, temp);
            updateHeightOfTableLayoutRow(tableLayoutPanelModifyShear_Content, 11, temp);
            updateHeightOfTableLayoutRow(tableLayoutPanelReinforcementSettings_Content, 13, 88, temp);
            updateHeightOfTableLayoutRow(tableLayoutPanelStringerReinforcement_Content, 15, temp);
            updateHeightOfTableLayoutRow(tableLayoutPanelShearReinforcement_Content, 17, temp);
        }
        
        /// <summary>
        /// A hidden panel collapses its row to 0 pixels. A visible one gets 100 percent, so visible
        /// content rows split the leftover height equally; two visible rows each take half.
        /// </summary>
        private static void updateHeightOfTableLayoutRow(TableLayoutPanel tablelayoutpanel1,int rowindex, TableLayoutPanel temp)
        {
            //Denne må tilpasses for hver rad i tableLayoutPanelSideBar
            if (!tablelayoutpanel1.Visible)
            {
                temp.RowStyles[rowindex].SizeType = SizeType.Absolute;
                temp.RowStyles[rowindex].Height = 0;
            }
            else
            {
                temp.RowStyles[rowindex].SizeType = SizeType.Percent;
                temp.RowStyles[rowindex].Height = 100;
            }
        }
        /// <summary>
        /// Like the percentage overload, but a visible panel gets the fixed pixel height rowHeight,
        /// for example 88 for the reinforcement settings row.
        /// </summary>
        private static void updateHeightOfTableLayoutRow(TableLayoutPanel tablelayoutpanel1, int rowindex,float rowHeight, TableLayoutPanel temp)
        {
            //Denne må tilpasses for hver rad i tableLayoutPanelSideBar
            if (!tablelayoutpanel1.Visible)
            {
                temp.RowStyles[rowindex].SizeType = SizeType.Absolute;
                temp.RowStyles[rowindex].Height = 0;
            }
            else
            {
                temp.RowStyles[rowindex].SizeType = SizeType.Absolute;
                temp.RowStyles[rowindex].Height = rowHeight;
            }
        }

        /// <summary>
        /// Removes the highlight and ends any edit in progress, then sets CurrentCell to null so no
        /// cell stays current.
        /// </summary>
        internal static void ClearDatagridSelection(DataGridView dgw1)
        {
            dgw1.ClearSelection();
            dgw1.EndEdit();
            dgw1.CurrentCell = null;
        }

        /// <summary>
        /// Sizes side bar rows 0 and 1 for the first checked mode, in the order Modelling,
        /// Reactions, Reinforcement. Only Modelling shows the load combination buttons. Row 1 is 28
        /// in Modelling, 48 for reactions and 72 when nothing is checked; both rows drop to 0 in
        /// Reinforcement. Only Height is written, so its unit is whatever SizeType these rows
        /// already have.
        /// </summary>
        private void updateLayoutModelling()
        {
            if (ShowModelling.Checked)
            {
                showloadcombinations(true);
                tableLayoutPanelSideBar.RowStyles[0].Height = 24;
                tableLayoutPanelSideBar.RowStyles[1].Height = 28;
            }
            else if (ShowReactionsAndShearForces.Checked)
            {
                showloadcombinations(false);
                tableLayoutPanelSideBar.RowStyles[0].Height = 24;
                tableLayoutPanelSideBar.RowStyles[1].Height = 48;
            }
            else if (ShowReinforcement.Checked)
            {
                showloadcombinations(false);
                tableLayoutPanelSideBar.RowStyles[0].Height = 0;
                tableLayoutPanelSideBar.RowStyles[1].Height = 0;
            }
            else
            {
                showloadcombinations(false);
                tableLayoutPanelSideBar.RowStyles[0].Height = 24;
                tableLayoutPanelSideBar.RowStyles[1].Height = 72;
            }
        }

        /// <summary>
        /// Rows 12 and 13 hold the reinforcement settings header and body. They are 24 and 88 in
        /// Reinforcement mode and 0 in every other mode, matching the 88 that EditButtons uses for
        /// row 13.
        /// </summary>
        private void updateLayoutReinforcement()
        {
            if (ShowReinforcement.Checked)
            {
                showreinforcementSettings(true);
                tableLayoutPanelSideBar.RowStyles[12].Height = 24;
                tableLayoutPanelSideBar.RowStyles[13].Height = 88;
            }
            else
            {
                showreinforcementSettings(false);
                tableLayoutPanelSideBar.RowStyles[12].Height = 0;
                tableLayoutPanelSideBar.RowStyles[13].Height = 0;
            }
        }

        private void showreinforcementSettings(bool show)
        {
            buttonReinforcementSettings.Visible = show;
            labelFyk.Visible = show;
            textBoxFyk.Visible = show;
            labelGammaS.Visible = show;
            textBoxGammaS.Visible = show;
            labelFyd.Visible = show;
            textBoxFyd.Visible = show;
        }

        /// <summary>
        /// Shows the header and content panels of the first checked mode's groups only, in the
        /// order Modelling, Reactions, Reinforcement, and hides all groups when none is checked.
        /// Content panels are shown together with their headers here;
        /// checkIfContentsVisibilityShouldChange then hides those whose buttons are collapsed.
        /// </summary>
        private void updateLayoutButtons()
        {
            if (ShowModelling.Checked)
            {
                showModelling(true);
                showReactionsShearForces(false);
                showReinforcement(false);
            }
            else if (ShowReactionsAndShearForces.Checked)
            {
                showModelling(false);
                showReactionsShearForces(true);
                showReinforcement(false);
            }
            else if (ShowReinforcement.Checked)
            {
                showModelling(false);
                showReactionsShearForces(false);
                showReinforcement(true);
            }
            else
            {
                showModelling(false);
                showReactionsShearForces(false);
                showReinforcement(false);
            }
        }

        /// <summary>
        /// Covers the four modelling groups: point supports, stringer supports, point loads and
        /// stringer loads.
        /// </summary>
        private void showModelling(bool show)
        {
            tableLayoutPanelPointSupport_Button.Visible = show;
            tableLayoutPanelStringerSupports_Button.Visible = show;
            tableLayoutPanelPointLoads_Button.Visible = show;
            tableLayoutPanelStringerLoads_Button.Visible = show;
            tableLayoutPanelPointSupport_Content.Visible = show;
            tableLayoutPanelStringerSupports_Content.Visible = show;
            tableLayoutPanelPointLoads_Content.Visible = show;
            tableLayoutPanelStringerLoads_Content.Visible = show;
        }

        private void showReactionsShearForces(bool show)
        {
            tableLayoutPanelModifyShear_Button.Visible = show;
            tableLayoutPanelModifyShear_Content.Visible = show;
        }

        /// <summary>
        /// Also toggles the reinforcement settings pair, which has no entry in
        /// checkIfContentsVisibilityShouldChange, so that content follows only this method and
        /// EditButton.
        /// </summary>
        private void showReinforcement(bool show)
        {
            tableLayoutPanelReinforcementSettings_Button.Visible = show;
            tableLayoutPanelReinforcementSettings_Content.Visible = show;

            tableLayoutPanelStringerReinforcement_Button.Visible = show;
            tableLayoutPanelStringerReinforcement_Content.Visible = show;
            tableLayoutPanelShearReinforcement_Button.Visible = show;
            tableLayoutPanelShearReinforcement_Content.Visible = show;

        }

        /// <summary>
        /// Re-applies each header button's expanded or collapsed image to its content panel,
        /// undoing the blanket show done by updateLayoutButtons for collapsed groups.
        /// </summary>
        private void checkIfContentsVisibilityShouldChange()
        {
            contentsVisibilityChange(buttonPointSupports, tableLayoutPanelPointSupport_Button, tableLayoutPanelPointSupport_Content);
            contentsVisibilityChange(buttonStringerSupports, tableLayoutPanelStringerSupports_Button, tableLayoutPanelStringerSupports_Content);
            contentsVisibilityChange(buttonPointLoads, tableLayoutPanelPointLoads_Button, tableLayoutPanelPointLoads_Content);
            contentsVisibilityChange(buttonStringerLoads, tableLayoutPanelStringerLoads_Button, tableLayoutPanelStringerLoads_Content);
            contentsVisibilityChange(buttonModifyShear, tableLayoutPanelModifyShear_Button, tableLayoutPanelModifyShear_Content);
            contentsVisibilityChange(buttonStringerReinforcement, tableLayoutPanelStringerReinforcement_Button, tableLayoutPanelStringerReinforcement_Content);
            contentsVisibilityChange(buttonShearReinforcement, tableLayoutPanelShearReinforcement_Button, tableLayoutPanelShearReinforcement_Content);
        }

        /// <summary>
        /// A content panel is visible only when its button shows image 1 and its header panel is
        /// visible. If the mode hides the header, the content is hidden too. Because the button
        /// keeps its image, returning to that mode shows the content again. Visible reads false
        /// whenever a parent control is hidden.
        /// </summary>
        internal static void contentsVisibilityChange(Button button1, TableLayoutPanel tablelayoutpanel1Button, TableLayoutPanel tablelayoutpanel1Content)
        {
            if (button1.ImageIndex==1 && tablelayoutpanel1Button.Visible)
            {
                tablelayoutpanel1Content.Visible = true;
            }
            else
            {
                tablelayoutpanel1Content.Visible = false;
            }
        }

        /// <summary>
        /// Sizes each header row (even index) and the content row below it from the panels' current
        /// visibility. Rows 12 and 13 of the reinforcement settings are left to
        /// updateLayoutReinforcement and EditButtons.
        /// </summary>
        private void updateSideBarLayout()
        {
            updateSideBarLayoutRow(tableLayoutPanelPointSupport_Button,2);
            updateSideBarLayoutColumn(tableLayoutPanelPointSupport_Button,tableLayoutPanelPointSupport_Content,3);
            updateSideBarLayoutRow(tableLayoutPanelStringerSupports_Button, 4);
            updateSideBarLayoutColumn(tableLayoutPanelStringerSupports_Button, tableLayoutPanelStringerSupports_Content, 5);
            updateSideBarLayoutRow(tableLayoutPanelPointLoads_Button, 6);
            updateSideBarLayoutColumn(tableLayoutPanelPointLoads_Button, tableLayoutPanelPointLoads_Content, 7);
            updateSideBarLayoutRow(tableLayoutPanelStringerLoads_Button, 8);
            updateSideBarLayoutColumn(tableLayoutPanelStringerLoads_Button, tableLayoutPanelStringerLoads_Content, 9);
            updateSideBarLayoutRow(tableLayoutPanelModifyShear_Button, 10);
            updateSideBarLayoutColumn(tableLayoutPanelModifyShear_Button, tableLayoutPanelModifyShear_Content, 11);
            updateSideBarLayoutRow(tableLayoutPanelStringerReinforcement_Button, 14);
            updateSideBarLayoutColumn(tableLayoutPanelStringerReinforcement_Button, tableLayoutPanelStringerReinforcement_Content, 15);
            updateSideBarLayoutRow(tableLayoutPanelShearReinforcement_Button, 16);
            updateSideBarLayoutColumn(tableLayoutPanelShearReinforcement_Button, tableLayoutPanelShearReinforcement_Content, 17);
        }

        /// <summary>
        /// A header row is a fixed 24 pixels when visible and 0 when hidden. SizeType is written
        /// each time so Height is always read as pixels.
        /// </summary>
        private void updateSideBarLayoutRow(TableLayoutPanel tablelayoutpanel1,int rowindex)
        {
            //Denne må tilpasses for hver rad i tableLayoutPanelSideBar
            if (!tablelayoutpanel1.Visible)
            {
                tableLayoutPanelSideBar.RowStyles[rowindex].SizeType = SizeType.Absolute;
                tableLayoutPanelSideBar.RowStyles[rowindex].Height = 0;
            }
            else
            {
                tableLayoutPanelSideBar.RowStyles[rowindex].SizeType = SizeType.Absolute;
                tableLayoutPanelSideBar.RowStyles[rowindex].Height = 24;
            }
        }

        /// <summary>
        /// The header's visibility is checked before the content's, so a content panel under a
        /// hidden header still gets 0. Only when both are visible does the row take a 100 percent
        /// share of the leftover height.
        /// </summary>
        private void updateSideBarLayoutColumn(TableLayoutPanel tablelayoutpanelButton, TableLayoutPanel tablelayoutpanelContent, int rowindex)
        {
            //Denne må tilpasses for hver kolonne med innhold i tableLayoutPanelSideBar.
            if (!tablelayoutpanelButton.Visible)
            {
                tableLayoutPanelSideBar.RowStyles[rowindex].SizeType = SizeType.Absolute;
                tableLayoutPanelSideBar.RowStyles[rowindex].Height = 0;
            }
            else
            {
                if (tablelayoutpanelContent.Visible)
                {
                    tableLayoutPanelSideBar.RowStyles[rowindex].SizeType = SizeType.Percent;
                    tableLayoutPanelSideBar.RowStyles[rowindex].Height = 100;
                }
                else
                {
                    tableLayoutPanelSideBar.RowStyles[rowindex].SizeType = SizeType.Absolute;
                    tableLayoutPanelSideBar.RowStyles[rowindex].Height = 0;
                }
            }
        }

        private void showloadcombinations(bool show)
        {
            buttonDeleteLoadcombination.Visible = show;
            buttonAddLoadcombination.Visible = show;
            buttonEditLoadcombination.Visible = show;
        }

        /// <summary>
        /// Marks row index white when active and red when inactive. The colour is written only when
        /// it differs, so an unchanged row's style is not reassigned. index must be a valid row.
        /// </summary>
        private static void setColorOfInactiveRows(int index, bool isActive, DataGridView dataGridView)
        {
            if (isActive && dataGridView.Rows[index].DefaultCellStyle.BackColor != Color.White)
            {
                dataGridView.Rows[index].DefaultCellStyle.BackColor = Color.White;
            }
            else if (!isActive && dataGridView.Rows[index].DefaultCellStyle.BackColor != Color.Red)
            {
                dataGridView.Rows[index].DefaultCellStyle.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Returns the first column, in Columns order, whose name ends in DeleteButton. The
        /// fallback -2 can't equal any column index, nor the -1 that cell events use for the row
        /// header, so comparisons with e.ColumnIndex never match when no such column exists.
        /// </summary>
        private static int getDeleteButtonColumnIndex(DataGridView datagridview1)
        {
            foreach(DataGridViewColumn column in datagridview1.Columns)
            {
                if (column.Name.EndsWith("DeleteButton"))
                {
                    return column.Index;
                }
            }
            return -2;//Hvis ikke den er med
        }

        /// <summary>
        /// Same search and -2 fallback as getDeleteButtonColumnIndex, for the column whose name
        /// ends in IDColor.
        /// </summary>
        private static int getColorColumnIndex(DataGridView datagridview1)
        {
            foreach (DataGridViewColumn column in datagridview1.Columns)
            {
                if (column.Name.EndsWith("IDColor"))
                {
                    return column.Index;
                }
            }
            return -2;//Hvis ikke den er med
        }

        /// <summary>
        /// Builds a new brush for each call from the grid's name and the cell value, read as a
        /// group Index; the caller must dispose it. HatchBrush takes the hatch-line colour second
        /// and the background third. The ModifyShear and ShearReinforcement grids draw
        /// group-coloured lines on dark grey. The StringerReinforcement grid uses the group colour
        /// for both, so the cell looks solid. Other grids, or a null value, give an all-white
        /// brush.
        /// </summary>
        private static HatchBrush getNewHatchBrush(DataGridView datagridview1, DataGridViewCellPaintingEventArgs e)
        {
            Color ForwardDiagonalColor = Color.White;
            Color BackwardDiagonalColor = Color.White;
            if (datagridview1.Name == "dataGridViewModifyShear")
            {
                if(e.Value != null)
                {
                    // The value must convert to Int16 and match an existing group's Index. Find
                    // returns null when no group matches, and then reading Color throws.
                    ForwardDiagonalColor = LinearProgramming.StringerModel.ShearFieldLimitGroups.ToList().Find(item => item.Index == Convert.ToInt16(e.Value)).Color;
                    BackwardDiagonalColor = Color.DarkGray;
                }                
            }
            else if (datagridview1.Name == "dataGridViewStringerReinforcement")
            {
                if (e.Value != null)
                {
                    ForwardDiagonalColor = LinearProgramming.StringerModel.StringerReinforcementGroups.ToList().Find(item => item.Index == Convert.ToInt16(e.Value)).Color;
                    BackwardDiagonalColor = ForwardDiagonalColor;
                }                
            }
            else if (datagridview1.Name == "dataGridViewShearReinforcement")
            {
                if (e.Value != null)
                {
                    ForwardDiagonalColor = LinearProgramming.StringerModel.ShearReinforcementGroups.ToList().Find(item => item.Index == Convert.ToInt16(e.Value)).Color;
                    BackwardDiagonalColor = Color.DarkGray;
                }                
            }
            return new HatchBrush(HatchStyle.BackwardDiagonal, ForwardDiagonalColor, BackwardDiagonalColor);


        }

        /// <summary>
        /// When showValueAsAuto is set, the cell displays "Auto" instead of its value. Setting
        /// FormattingApplied makes the grid use that text as is. Any exception from the assignment
        /// is ignored, and FormattingApplied is still set.
        /// </summary>
        private static void subPart(bool showValueAsAuto, DataGridViewCellFormattingEventArgs e)
        {
            if (showValueAsAuto)
            {
                try
                {
                    e.Value = "Auto";
                }
                catch { }
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Colours the utilisation cell of the row being formatted. A value that parses as at most
        /// 1.0 is green, above 1.0 is red, and an empty or non-numeric value is black. For example,
        /// 0.85 is green, 1.02 is red and "" is black. Parsing follows the current culture's
        /// decimal separator.
        /// </summary>
        private static void UtilisationColumnColor(int UtilizationColumnIndex, DataGridView datagridview1, DataGridViewCellFormattingEventArgs e)
        {
            if (double.TryParse(datagridview1.Rows[e.RowIndex].Cells[UtilizationColumnIndex].Value?.ToString(), out double value) && value <= 1.0)
            {
                datagridview1.Rows[e.RowIndex].Cells[UtilizationColumnIndex].Style.ForeColor = Color.Green;
            }
            else if (double.TryParse(datagridview1.Rows[e.RowIndex].Cells[UtilizationColumnIndex].Value?.ToString(), out double value2) && value2 > 1.0)
            {
                datagridview1.Rows[e.RowIndex].Cells[UtilizationColumnIndex].Style.ForeColor = Color.Red;
            }
            else
            {
                datagridview1.Rows[e.RowIndex].Cells[UtilizationColumnIndex].Style.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Returns true only for the cell being formatted when it is the current cell
        /// (CurrentrowIndex, CurrentColumnIndex) and its column is flagged Auto in its group. For
        /// stringer groups, AutoN covers column 2 and AutoØ column 3. For shear groups, AutoØX,
        /// AutoSpacingX, AutoØY and AutoSpacingY cover columns 3 to 6. For example, stringer row 0
        /// with AutoN set, formatting column 2, gives true when the current cell is (0,2) and false
        /// when it is (0,3).
        /// </summary>
        private static bool checkIfAutoAndChangeToParseString(bool stringer, DataGridViewCellFormattingEventArgs e, int CurrentrowIndex, int CurrentColumnIndex)
        {
            bool CurrentCell = false;
            if (stringer)
            {
                // Rows past the group count fall through and return false.
                if (e.RowIndex < LinearProgramming.StringerModel.StringerReinforcementGroups.Count)
                {
                    bool x = false, y = false;
                    if (e.ColumnIndex == 2 && LinearProgramming.StringerModel.StringerReinforcementGroups[e.RowIndex].AutoN)
                    {
                        x = true;
                    }
                    if (e.ColumnIndex == 3 && LinearProgramming.StringerModel.StringerReinforcementGroups[e.RowIndex].AutoØ)
                    {
                        y = true;
                    }

                    if ((x || y) && e.RowIndex == CurrentrowIndex && e.ColumnIndex == CurrentColumnIndex)
                    {
                        CurrentCell = true;
                    }
                }
            }
            else
            {
                if (e.RowIndex < LinearProgramming.StringerModel.ShearReinforcementGroups.Count)
                {
                    bool x = false, y = false, z = false, q = false;
                    if (e.ColumnIndex == 3 && LinearProgramming.StringerModel.ShearReinforcementGroups[e.RowIndex].AutoØX)
                    {
                        x = true;
                    }
                    if (e.ColumnIndex == 4 && LinearProgramming.StringerModel.ShearReinforcementGroups[e.RowIndex].AutoSpacingX)
                    {
                        y = true;
                    }
                    if (e.ColumnIndex == 5 && LinearProgramming.StringerModel.ShearReinforcementGroups[e.RowIndex].AutoØY)
                    {
                        z = true;
                    }
                    if (e.ColumnIndex == 6 && LinearProgramming.StringerModel.ShearReinforcementGroups[e.RowIndex].AutoSpacingY)
                    {
                        q = true;
                    }

                    if ((y || x || q || z) && e.RowIndex == CurrentrowIndex && e.ColumnIndex == CurrentColumnIndex)
                    {
                        CurrentCell = true;
                    }
                }
            }
            return CurrentCell;
        }
    }
}
