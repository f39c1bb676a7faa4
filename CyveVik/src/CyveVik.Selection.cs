/*
 * Turns a finished mouse drag on the chart into a selection of stringers and shear fields, then
 * opens the context menu that fits the active view. The release point is clamped to the plot area
 * and compared with the stored drag anchor: a rightward drag keeps only elements lying wholly
 * inside the rectangle, while a leftward drag keeps elements whose inset extent overlaps it. The
 * Index values of the picked elements replace the contents of Drawings.SelectedStringers and
 * Drawings.SelectedShearFields, and the shear-group branch later reads that list back. Depending
 * on which view check box is on, the handler either enables items of RemoveContextMenuStrip or
 * rebuilds the group submenus of the shear-group or reinforcement menu from the model's group
 * lists. At the end the anchor is reset, the temporary Selection series is dropped and the model
 * is redrawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LinearProgramming;
using LinearProgramming.LimitGroups;
using LinearProgramming.Reinforcement;

namespace CyveVik
{
    public partial class CyveVik : Form
    {
        
        /// <summary>
        /// Reads SelectionStartX and SelectionStartY as the drag anchor, in the same axis units as
        /// the converted release point. It writes the element indices it picks into the Drawings
        /// selection lists, which DrawStringerModel is called on afterwards.
        /// </summary>
        private void chart1_MouseUp(object sender, MouseEventArgs e)
        {
            // The three view boxes are tested in this order again further down, so when more than
            // one is checked the modelling branch wins. With none checked the release is ignored
            // entirely: no selection change, no anchor reset and no redraw.
            if (ShowModelling.Checked || ShowReactionsAndShearForces.Checked || ShowReinforcement.Checked)
        {
            // Clamps the pixel X between the pixel positions of the axis minimum and maximum
            // before converting back to an axis value, so a release outside the plot area counts
            // as one on its nearest edge. For example, with the axis spanning pixels 50 to 650, a
            // release at pixel 700 maps to AxisX.Maximum.
            var x = chart1.ChartAreas[0].AxisX.PixelPositionToValue(Math.Round(Math.Min(Math.Max(e.X, chart1.ChartAreas[0].AxisX.ValueToPixelPosition(chart1.ChartAreas[0].AxisX.Minimum)), chart1.ChartAreas[0].AxisX.ValueToPixelPosition(chart1.ChartAreas[0].AxisX.Maximum)), 5));
            // Y pixels grow downwards, so the axis minimum sits at the larger pixel value. The
            // clamp is therefore Min with the minimum's pixel and Max with the maximum's, the
            // mirror of the X clamp, and it keeps y between AxisY.Minimum and AxisY.Maximum.
            var y = chart1.ChartAreas[0].AxisY.PixelPositionToValue(Math.Round(Math.Max(Math.Min(e.Y, chart1.ChartAreas[0].AxisY.ValueToPixelPosition(chart1.ChartAreas[0].AxisY.Minimum)), chart1.ChartAreas[0].AxisY.ValueToPixelPosition(chart1.ChartAreas[0].AxisY.Maximum)), 5));
            // These lists collect every element the rectangle catches, whatever its active state.
            // Filtering by state happens only when indices are copied into Drawings and, in some
            // branches, when menus are built.
            var shearFields = new List<ShearField>();
            var stringers = new List<Stringer>();
            
            // A drag counts only if it moved more than 1% of an axis span on either axis; on an X
            // axis from 0 to 20 that is 0.2 units. A shorter move leaves both lists empty and the
            // Drawings selection as it was, so no menu opens below. When both anchors are NaN, as
            // this handler sets them at the end, every comparison with NaN is false and the drag
            // is ignored the same way.
            if (Math.Abs(x - SelectionStartX) > 0.01 *(chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum) || Math.Abs(y - SelectionStartY) > 0.01 * (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum))
            {
                for (int sf = 0; sf < StringerModel.ShearFields.Count; sf++)
                {
                    // Rightward drag, window mode: a shear field qualifies only when all four end
                    // nodes of its top and bottom stringers lie inside the rectangle after being
                    // mapped into axis units by Drawings.ScaleX and ScaleY. X can use the anchor
                    // and x directly because their order is known here. Y uses Min and Max because
                    // the drag may have gone up or down.
                    if (SelectionStartX < x)
                    {
                        if (
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                    StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node1].x()) <= x &&
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                    StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node1].x()) >=
                            SelectionStartX &&
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                    StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node2].x()) <=
                            x &&
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                    StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node2].x()) >=
                            SelectionStartX &&
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                    StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node1]
                                    .x()) <= x &&
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                    StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node1]
                                    .x()) >= SelectionStartX &&
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                    StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node2]
                                    .x()) <= x &&
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                    StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node2]
                                    .x()) >= SelectionStartX &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node1]
                                    .y()) <= Math.Max(SelectionStartY, y) &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node1]
                                    .y()) >= Math.Min(SelectionStartY, y) &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node2]
                                    .y()) <= Math.Max(SelectionStartY, y) &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node2]
                                    .y()) >= Math.Min(SelectionStartY, y) &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node1]
                                    .y()) <= Math.Max(SelectionStartY, y) &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node1]
                                    .y()) >= Math.Min(SelectionStartY, y) &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node2]
                                    .y()) <= Math.Max(SelectionStartY, y) &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node2]
                                    .y()) >= Math.Min(SelectionStartY, y))
                        {
                            shearFields.Add(StringerModel.ShearFields[sf]);
                        }
                    }
                    else
                    {
                        // Leftward drag selects by overlap instead. dx and dy are 20% of the
                        // offset from the bottom stringer's Node1 to the top stringer's Node2,
                        // computed in model units before scaling. When that offset is positive
                        // they pull the tested corners inward, so the rectangle must reach past
                        // the outer fifth of the field. Example: with those nodes at x 0 and 5, dx
                        // is 1.
                        var dx =
                            0.2 * (StringerModel.Nodes[
                                       StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node2]
                                       .x() -
                                   StringerModel.Nodes[
                                       StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node1]
                                       .x());
                        var dy =
                            0.2 * (StringerModel.Nodes[
                                       StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node2]
                                       .y() -
                                   StringerModel.Nodes[
                                       StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node1]
                                       .y());

                        // The rectangle spans x to SelectionStartX in this branch. The field's
                        // inset left point must not lie right of SelectionStartX, and its inset
                        // right point must not lie left of x; the Y pair checks the same on the
                        // vertical span. Continuing the example, with top Node1 at x 0 and bottom
                        // Node2 at x 5, the tested points are 1 and 4 in model units. A rectangle
                        // from 3 to 8 then catches the field, and one from 4.5 to 8 does not.
                        if (Drawings.ScaleX(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node1]
                                    .x() + dx) <= SelectionStartX &&
                            Drawings.ScaleX(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node2]
                                    .x() - dx) >= x &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerTop].Node1]
                                    .y() - dy) >= Math.Min(SelectionStartY, y) &&
                            Drawings.ScaleY(
                                StringerModel.Nodes[
                                        StringerModel.Stringers[StringerModel.ShearFields[sf].StringerBottom].Node2]
                                    .y() + dy) <= Math.Max(SelectionStartY, y))
                        {
                            shearFields.Add(StringerModel.ShearFields[sf]);
                        }
                    }
                }

                // Stringers use the same two modes as shear fields: a rightward drag selects by
                // containment, a leftward drag by overlap of an inset span.
                for (int st = 0; st < StringerModel.Stringers.Count; st++)
                {
                    if (SelectionStartX < x)
                    {
                        // Window mode for a stringer: both end nodes, after scaling, must fall
                        // inside the rectangle on both axes.
                        if (
                            Drawings.ScaleX(StringerModel.Nodes[StringerModel.Stringers[st].Node1].x()) >=
                            SelectionStartX &&
                            Drawings.ScaleX(StringerModel.Nodes[StringerModel.Stringers[st].Node1].x()) <= x &&
                            Drawings.ScaleX(StringerModel.Nodes[StringerModel.Stringers[st].Node2].x()) >=
                            SelectionStartX &&
                            Drawings.ScaleX(StringerModel.Nodes[StringerModel.Stringers[st].Node2].x()) <= x &&
                            Drawings.ScaleY(StringerModel.Nodes[StringerModel.Stringers[st].Node1].y()) >=
                            Math.Min(SelectionStartY, y) &&
                            Drawings.ScaleY(StringerModel.Nodes[StringerModel.Stringers[st].Node1].y()) <=
                            Math.Max(SelectionStartY, y) &&
                            Drawings.ScaleY(StringerModel.Nodes[StringerModel.Stringers[st].Node2].y()) >=
                            Math.Min(SelectionStartY, y) &&
                            Drawings.ScaleY(StringerModel.Nodes[StringerModel.Stringers[st].Node2].y()) <=
                            Math.Max(SelectionStartY, y))
                        {
                            stringers.Add(StringerModel.Stringers[st]);
                        }
                    }
                    else
                    {
                        // Here dx and dy are 20% of the stringer's own Node1-to-Node2 offset. Ends
                        // at x 0 and 10 give dx 2, so the tested span is 2 to 8. A horizontal
                        // stringer has dy 0, so its y is tested as is.
                        var dx = 0.2 * (StringerModel.Nodes[StringerModel.Stringers[st].Node2].x() -
                                        StringerModel.Nodes[StringerModel.Stringers[st].Node1].x());
                        var dy = 0.2 * (StringerModel.Nodes[StringerModel.Stringers[st].Node2].y() -
                                        StringerModel.Nodes[StringerModel.Stringers[st].Node1].y());

                        // The stringer is picked when its inset span overlaps the rectangle: the
                        // point near Node1 must be at or left of SelectionStartX, and the point
                        // near Node2 at or right of x. If the scaled tested points are 2 and 8, a
                        // rectangle from 7 to 12 catches it, and one from 9 to 12 does not.
                        if (Drawings.ScaleX(StringerModel.Nodes[StringerModel.Stringers[st].Node1].x() + dx) <=
                            SelectionStartX &&
                            Drawings.ScaleX(StringerModel.Nodes[StringerModel.Stringers[st].Node2].x() - dx) >= x &&
                            Drawings.ScaleY(StringerModel.Nodes[StringerModel.Stringers[st].Node1].y() + dy) >=
                            Math.Min(SelectionStartY, y) &&
                            Drawings.ScaleY(StringerModel.Nodes[StringerModel.Stringers[st].Node2].y() - dy) <=
                            Math.Max(SelectionStartY, y))
                        {
                            stringers.Add(StringerModel.Stringers[st]);
                        }
                    }
                }
                
                // The Drawings selection is replaced, not extended, on every drag that passes the
                // 1% test, even when the rectangle caught nothing.
                Drawings.SelectedStringers.Clear();
                Drawings.SelectedShearFields.Clear();
                foreach (var item in stringers)
                {
                    // In modelling view inactive stringers can be selected too. In the other two
                    // views only stringers whose Type is not Inactive have their Index stored, so
                    // they are the only ones highlighted.
                    if (ShowModelling.Checked || item.Type != StringerType.Inactive)
                    {
                        Drawings.SelectedStringers.Add(item.Index);
                    }
                }
                foreach (var item in shearFields)
                {
                    // Same rule for shear fields: outside modelling view only fields with Active
                    // set enter the Drawings selection.
                    if (ShowModelling.Checked || item.Active)
                    {
                        Drawings.SelectedShearFields.Add(item.Index);
                    }
                }
            }

            // Setting the anchor to NaN makes any later numeric comparison against it false until
            // a new value is stored in it.
            SelectionStartX = double.NaN;
            SelectionStartY = double.NaN;
            var name = "Selection";
            // IsUniqueName is true when no series carries the name, so the Selection series is
            // removed only when it exists.
            if (!chart1.Series.IsUniqueName(name))
            {
                chart1.Series.Remove(chart1.Series[name]);
            }

            
            // The menu logic from here on works on the local lists. These still hold inactive
            // elements caught by the rectangle, unlike the filtered Drawings lists.
            if (ShowModelling.Checked)
            {
                // No menu opens when the rectangle caught nothing.
                if (shearFields.Count() > 0 || stringers.Count() > 0)
                {
                    // Item 0 is enabled when at least one caught stringer has a Type other than
                    // the enum default, or at least one caught shear field is inactive.
                    if (stringers.Where(item => item.Type != default(StringerType)).Count() > 0 || shearFields.Where(item => !item.Active).Count() > 0)
                    {
                        RemoveContextMenuStrip.Items[0].Enabled = true;
                    }
                    else
                    {
                        RemoveContextMenuStrip.Items[0].Enabled = false;
                    }

                    // Item 1 needs at least one caught stringer that is not Inactive, or one
                    // active shear field. A mixed selection can leave items 0 and 1 both enabled.
                    if (stringers.Where(item => item.Type != StringerType.Inactive).Count() > 0 || shearFields.Where(item => item.Active).Count() > 0)
                    {
                        RemoveContextMenuStrip.Items[1].Enabled = true;
                    }
                    else
                    {
                        RemoveContextMenuStrip.Items[1].Enabled = false;
                    }

                    // Item 2 is the stringer submenu and is enabled only if stringers were caught.
                    // Each of its three entries is enabled when at least one caught stringer
                    // differs from one state: the default type, Inactive and CompressionOnly,
                    // respectively.
                    if (stringers.Count() > 0)
                    {
                        RemoveContextMenuStrip.Items[2].Enabled = true;
                        // For example, if every caught stringer already has the default type,
                        // entry 0 is disabled while entries 1 and 2 depend on the other two
                        // checks.
                        if (stringers.Where(item => item.Type != default(StringerType)).Count() > 0)
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[2]).DropDownItems[0].Enabled = true;
                        }
                        else
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[2]).DropDownItems[0].Enabled = false;
                        }

                        if (stringers.Where(item => item.Type != StringerType.Inactive).Count() > 0)
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[2]).DropDownItems[1].Enabled = true;
                        }
                        else
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[2]).DropDownItems[1].Enabled = false;
                        }

                        if (stringers.Where(item => item.Type != StringerType.CompressionOnly).Count() > 0)
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[2]).DropDownItems[2].Enabled = true;
                        }
                        else
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[2]).DropDownItems[2].Enabled = false;
                        }
                    }
                    else
                    {
                        RemoveContextMenuStrip.Items[2].Enabled = false;
                    }

                    // Item 3 applies the same idea to shear fields with two entries: entry 0 needs
                    // an inactive caught field, entry 1 an active one.
                    if (shearFields.Count() > 0)
                    {
                        RemoveContextMenuStrip.Items[3].Enabled = true;
                        if (shearFields.Where(item => !item.Active).Count() > 0)
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[3]).DropDownItems[0].Enabled = true;
                        }
                        else
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[3]).DropDownItems[0].Enabled = false;
                        }

                        if (shearFields.Where(item => item.Active).Count() > 0)
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[3]).DropDownItems[1].Enabled = true;
                        }
                        else
                        {
                            ((ToolStripMenuItem)RemoveContextMenuStrip.Items[3]).DropDownItems[1].Enabled = false;
                        }
                    }
                    else
                    {
                        RemoveContextMenuStrip.Items[3].Enabled = false;
                    }

                    // The menu opens at the screen position of the cursor, not at the
                    // chart-relative e coordinates used for the selection.
                    RemoveContextMenuStrip.Show(new Point(Cursor.Position.X,
                        Convert.ToInt16(Cursor.Position.Y)));
                }
            }
            else if (ShowReactionsAndShearForces.Checked)
            {
                // The shear-group menu opens only when something active was caught; a selection of
                // inactive elements alone shows nothing.
                if (shearFields.Where(item => item.Active).Count() > 0 ||
                    stringers.Where(item => item.Type != StringerType.Inactive).Count() > 0)
                {
                    // Both submenus are rebuilt on every drag, so they are emptied first. Without
                    // this, entries and their Click subscriptions from earlier drags would pile
                    // up.
                    for (int i = 0; i <= 1; i++)
                    {
                        while (((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[i]).DropDownItems.Count > 0)
                        {
                            ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[i]).DropDownItems.RemoveAt(0);
                        }
                    }

                    // Every shear-field limit group gets an entry in submenu 0, while submenu 1
                    // lists only the groups that contain at least one selected field. Each entry
                    // takes the group's Color as its background and carries the group index as
                    // text in its Name.
                    foreach (var shearFieldLimitGroup in StringerModel.ShearFieldLimitGroups)
                    {
                        // Membership is checked against the indices in
                        // Drawings.SelectedShearFields. In this view they hold active fields only,
                        // so a group touched only by inactive fields does not appear in submenu 1.
                        var alreadySelected = false;
                        foreach (var shearField in shearFieldLimitGroup.ShearFields)
                        {
                            if (Drawings.SelectedShearFields.Contains(shearField.Index))
                            {
                                alreadySelected = true;
                                break;
                            }
                        }


                        ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems.Add(
                            $"Group #{shearFieldLimitGroup.Index}");
                        ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems[
                            ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems.Count -
                            1].Click += ShearGroupsContextMenuStripMenuItem_Click;
                        ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems[
                            ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems.Count -
                            1].BackColor = shearFieldLimitGroup.Color;
                        ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems[
                                ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems.Count - 1]
                            .Name = shearFieldLimitGroup.Index.ToString();

                        // Submenu 1 entries get the same colour, handler and Name as their submenu
                        // 0 twins, so a handler reading Name sees the same group index from either
                        // list.
                        if (alreadySelected)
                        {
                            ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Add(
                                $"Group #{shearFieldLimitGroup.Index}");
                            ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems[
                                    ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Count - 1]
                                .BackColor = shearFieldLimitGroup.Color;
                            ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems[
                                ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Count -
                                1].Click += ShearGroupsContextMenuStripMenuItem_Click;
                            ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems[
                                    ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Count - 1]
                                .Name = shearFieldLimitGroup.Index.ToString();
                        }
                    }

                    ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems.Add("New group");
                    ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems[
                        ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0]).DropDownItems.Count -
                        1].Click += ShearGroupsContextMenuStripMenuItem_Click;
                    // "All groups" is appended only when at least two groups are listed. Two
                    // touched groups give Group #a, Group #b and All groups; a single touched
                    // group gives just its own entry.
                    if (((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Count > 1)
                    {
                        ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Add("All groups");
                    }

                    // The handler is attached to the last entry of submenu 1 only when that entry
                    // is "All groups"; group entries already have theirs. The submenu stays
                    // disabled when no touched group exists.
                    if (((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Count > 0)
                    {
                        ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).Enabled = true;
                        if (((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Count > 1)
                        {
                            ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1])
                                .DropDownItems[((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).DropDownItems.Count - 1]
                                .Click += ShearGroupsContextMenuStripMenuItem_Click;
                        }
                    }
                    else
                    {
                        ((ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1]).Enabled = false;
                    }

                    // Opened at the cursor as in the modelling branch.
                    ShearGroupsContextMenuStrip.Show(new Point(Cursor.Position.X,
                        Convert.ToInt16(Cursor.Position.Y)));
                }
            }
            else if (ShowReinforcement.Checked)
            {
                // The reinforcement menu needs at least one non-Inactive caught stringer or one
                // active caught shear field.
                if (stringers.Where(item => item.Type != StringerType.Inactive).Count() > 0 ||
                    shearFields.Where(item => item.Active).Count() > 0)
                {
                    // All four submenus are emptied before rebuilding: 0 and 1 hold stringer
                    // reinforcement groups, 2 and 3 shear reinforcement groups.
                    for (int i = 0; i <= 3; i++)
                    {
                        while (((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[i]).DropDownItems.Count > 0)
                        {
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[i]).DropDownItems.RemoveAt(0);
                        }
                    }

                    // Submenus 0 and 1 are enabled only when a non-Inactive stringer was caught.
                    // Otherwise both are disabled and stay empty after the clearing above.
                    if (stringers.Where(item => item.Type != StringerType.Inactive).Count() > 0)
                    {
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).Enabled = true;
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).Enabled = true;
                        foreach (var stringerReinforcementGroup in StringerModel
                            .StringerReinforcementGroups)
                        {
                            // Membership here is tested against the local stringers list, not the
                            // Drawings selection, so Inactive stringers caught by the rectangle
                            // also count. List.Contains compares with the type's default equality.
                            var containsStringers = false;
                            foreach (var stringer1 in stringerReinforcementGroup.Stringers)
                            {
                                if (stringers.Contains(stringer1))
                                {
                                    containsStringers = true;
                                    break;
                                }
                            }

                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems.Add(
                                $"Group #{stringerReinforcementGroup.Index}");
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems[
                                    ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems.Count -
                                    1]
                                .Click += StringerReinforcementContextMenuStripMenuItem_Click;
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems[
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems.Count -
                                1].BackColor = stringerReinforcementGroup.Color;
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems[
                                    ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems.Count -
                                    1]
                                .Name = stringerReinforcementGroup.Index.ToString();

                            // Only groups sharing at least one caught stringer reach submenu 1;
                            // submenu 0 lists every group, followed by "New group".
                            if (containsStringers)
                            {
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems.Add(
                                    $"Group #{stringerReinforcementGroup.Index}");
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems[
                                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems
                                        .Count -
                                        1]
                                    .BackColor = stringerReinforcementGroup.Color;
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems[
                                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems
                                        .Count -
                                        1]
                                    .Click += StringerReinforcementContextMenuStripMenuItem_Click;
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems[
                                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems
                                        .Count -
                                        1]
                                    .Name = stringerReinforcementGroup.Index.ToString();
                            }
                        }

                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems.Add("New group");
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems[
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).DropDownItems.Count - 1]
                            .Click += StringerReinforcementContextMenuStripMenuItem_Click;
                        // As in the shear-group menu, "All groups" appears only when two or more
                        // groups share caught stringers.
                        if (((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems.Count > 1)
                        {
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems.Add("All groups");
                        }

                        // The handler goes on the last entry of submenu 1 only when that entry is
                        // "All groups"; group entries already have theirs.
                        if (((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems.Count > 0)
                        {
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).Enabled = true;
                            if (((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems.Count > 1)
                            {
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1])
                                    .DropDownItems[
                                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).DropDownItems.Count -
                                        1].Click += StringerReinforcementContextMenuStripMenuItem_Click;
                            }
                        }
                        else
                        {
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).Enabled = false;
                        }
                    }
                    else
                    {
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0]).Enabled = false;
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1]).Enabled = false;
                    }

                    // Submenus 2 and 3 repeat the stringer pattern for shear reinforcement groups
                    // and are enabled only when at least one caught shear field is active.
                    if (shearFields.Where(item => item.Active).Count() > 0)
                    {
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).Enabled = true;
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).Enabled = true;
                        foreach (var shearReinforcementGroup in StringerModel.ShearReinforcementGroups)
                        {
                            var containsShearFields = false;
                            foreach (var shearField in shearReinforcementGroup.ShearFields)
                            {
                                // Again the unfiltered local list decides membership, so an
                                // inactive caught field also marks its group.
                                if (shearFields.Contains(shearField))
                                {
                                    containsShearFields = true;
                                    break;
                                }
                            }

                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems.Add(
                                $"Group #{shearReinforcementGroup.Index}");
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems[
                                    ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems.Count - 1]
                                .Click += ShearReinforcementContextMenuStripMenuItem_Click;
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems[
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems.Count - 1]
                                .BackColor = shearReinforcementGroup.Color;
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems[
                                    ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems.Count -
                                    1]
                                .Name = shearReinforcementGroup.Index.ToString();

                            // Only groups holding a caught field go into submenu 3, with the same
                            // colour, handler and Name as in submenu 2.
                            if (containsShearFields)
                            {
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Add(
                                    $"Group #{shearReinforcementGroup.Index}");
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems[
                                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Count -
                                        1]
                                    .BackColor = shearReinforcementGroup.Color;
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems[
                                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Count -
                                        1]
                                    .Click += ShearReinforcementContextMenuStripMenuItem_Click;
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems[
                                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Count -
                                        1]
                                    .Name = shearReinforcementGroup.Index.ToString();
                            }
                        }

                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems.Add("New group");
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems[
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).DropDownItems.Count - 1]
                            .Click += ShearReinforcementContextMenuStripMenuItem_Click;
                        // Submenu 3 gains "All groups" only when it lists at least two groups.
                        if (((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Count > 1)
                        {
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Add("All groups");
                        }

                        // The handler again goes on "All groups" only. Submenu 3 stays disabled
                        // when no group holds a selected field.
                        if (((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Count > 0)
                        {
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).Enabled = true;
                            if (((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Count > 1)
                            {
                                ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3])
                                    .DropDownItems[
                                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).DropDownItems.Count -
                                        1].Click += ShearReinforcementContextMenuStripMenuItem_Click;
                            }
                        }
                        else
                        {
                            ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).Enabled = false;
                        }
                    }
                    else
                    {
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[2]).Enabled = false;
                        ((ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[3]).Enabled = false;
                    }

                    // The reinforcement menu opens at the cursor with submenus whose enabled state
                    // was set above.
                    ReinforcementcontextMenuStrip.Show(new Point(Cursor.Position.X,
                        Convert.ToInt16(Cursor.Position.Y)));
                }
            }

            // The redraw runs on every release in the three views, including drags too short to
            // select, so the removed Selection series disappears at once. It runs right after the
            // menu is shown, because ContextMenuStrip.Show returns without waiting for a choice.
            DrawStringerModel(int.MaxValue);
        }
        }
    }
}
