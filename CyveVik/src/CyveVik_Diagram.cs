/*
 * Handles mouse, wheel, trackbar and context-menu events for three charts, turning them into edits
 * of StringerModel and redraws through DrawStringerModel. On chart1 a mouse move stretches a
 * translucent "Selection" rectangle from the stored selection start, and the wheel changes
 * Drawings.Zoom around the cursor. chart2 and chart3 carry marker-image buttons whose series names
 * hold an action and an optional index joined by '-', plus "AMV"/"AMH" annotations whose text sets
 * a spacing. The shared Hover field remembers the last hovered name so its highlighted image can
 * be put back on the next move. Menu handlers act on Drawings.SelectedStringers and
 * SelectedShearFields, clear both, then redraw with int.MaxValue as zoom and NaN cursor values.
 */
using LinearProgramming;
using LinearProgramming.LimitGroups;
using LinearProgramming.Reinforcement;
using LinearProgramming.Results;
using CyveVik.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Line = System.Windows.Forms.DataVisualization.Charting.Series;

namespace CyveVik
{
    public partial class CyveVik
    {
        /// <summary>
        /// A hand cursor set while hovering a button on chart2 or chart3 is turned back into an
        /// arrow as soon as the mouse moves here.
        /// </summary>
        void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Cursor == Cursors.Hand)
                this.Cursor = Cursors.Arrow;
            // A rectangle is drawn only while a selection start is stored, that is while
            // SelectionStartY is not NaN.
            if (!(double.IsNaN(SelectionStartY) || double.IsNaN(SelectionStartY)))
            {
                string selectName = "Selection";
                // The first move after the start creates the series. A Range point holds an X and
                // two Y values (low and high), so points at SelectionStartX and at the cursor X,
                // each spanning SelectionStartY to the cursor Y, fill a rectangle between them.
                // Alpha 20 keeps the fill see-through.
                if (chart1.Series.IsUniqueName(selectName))
                {
                    Line CoordinateSystem = new Line();
                    CoordinateSystem.Name = selectName;
                    CoordinateSystem.ChartType = SeriesChartType.Range;
                    CoordinateSystem.Color = Color.FromArgb(20, Color.Blue);
                    chart1.Series.Add(CoordinateSystem);
                    CoordinateSystem.Points.AddXY(SelectionStartX, SelectionStartY,
                        chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Y));
                    CoordinateSystem.Points.AddXY(
                        chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.X), SelectionStartY,
                        chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Y));
                }
                else
                {
                    // Later moves clamp the cursor pixel to the pixels of the axis minimum and
                    // maximum before converting it to a value. If the X minimum sits at pixel 50
                    // and the maximum at 650, an e.X of 700 becomes 650, which is the axis
                    // maximum. Pixel Y grows downward, so the Y axis Minimum maps to the larger
                    // pixel, and the Min/Max order is swapped for Y.
                    double x = chart1.ChartAreas[0].AxisX.PixelPositionToValue(
                        Math.Round(Math.Min(
                                Math.Max(e.X, chart1.ChartAreas[0].AxisX.ValueToPixelPosition(chart1.ChartAreas[0].AxisX.Minimum)),
                                chart1.ChartAreas[0].AxisX.ValueToPixelPosition(chart1.ChartAreas[0].AxisX.Maximum)),5));
                    double y = chart1.ChartAreas[0].AxisY.PixelPositionToValue(
                        Math.Round(Math.Max(
                            Math.Min(e.Y, chart1.ChartAreas[0].AxisY.ValueToPixelPosition(chart1.ChartAreas[0].AxisY.Minimum)),
                            chart1.ChartAreas[0].AxisY.ValueToPixelPosition(chart1.ChartAreas[0].AxisY.Maximum)),5));
                    // Index 1 is removed before index 0 so that the second removal still finds a
                    // point. The two corners are then added again with the clamped cursor values.
                    chart1.Series[selectName].Points.RemoveAt(1);
                    chart1.Series[selectName].Points.RemoveAt(0);
                    chart1.Series[selectName].Points.AddXY(SelectionStartX, SelectionStartY, y);
                    chart1.Series[selectName].Points.AddXY(x, SelectionStartY, y);
                }
            }
        }
        /// <summary>
        /// A click on chart1 only closes any pending input edit.
        /// </summary>
        void chart1_MouseClick(object sender, MouseEventArgs e)
        {
            EndInputEdit();
        }

        /// <summary>
        /// Zooms around the cursor. The cursor value is clamped to the scaled extent of the model's
        /// smallest and largest coordinates, so zooming outside the model centres on its nearest
        /// edge.
        /// </summary>
        void chart1_MouseWheel(object sender, MouseEventArgs e)
        {
            int zoom = Drawings.Zoom;
            double xPosCursor = Math.Max(Math.Min(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X), Drawings.ScaleX(StringerModel.XCoordinates.Max())), Drawings.ScaleX(StringerModel.XCoordinates.Min()));
            double yPosCursor = Math.Max(Math.Min(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y), Drawings.ScaleY(StringerModel.YCoordinates.Max())), Drawings.ScaleY(StringerModel.YCoordinates.Min()));
            double minX = chart1.ChartAreas[0].AxisX.Minimum;
            double maxX = chart1.ChartAreas[0].AxisX.Maximum;
            double minY = chart1.ChartAreas[0].AxisY.Minimum;
            double maxY = chart1.ChartAreas[0].AxisY.Maximum;
            // The expression (x - (max-min)/2 - min)/(max-min) + 0.5 reduces to (x -
            // min)/(max-min), the cursor's fraction across the visible range. For min 0, max 10
            // and x 2.5 it gives (2.5 - 5)/10 + 0.5 = 0.25. Both the absolute position and this
            // fraction are passed on.
            double newXPosCursor = (xPosCursor - (maxX - minX) / 2 - minX) / (maxX-minX) + 0.5;
            double newYPosCursor = (yPosCursor - (maxY - minY) / 2 - minY) / (maxY - minY) + 0.5;

            // Only the sign of Delta matters, so a Delta of 0 leaves zoom unchanged.
            if (e.Delta < 0) // Scrolled down.
            {
                zoom--;
            }
            else if (e.Delta > 0) // Scrolled up.
            {
                zoom++;
            }
            // Zoom is floored at 0, so scrolling down at zoom 0 gives no change.
            if (zoom < 0)
                zoom = 0;
            // The model is redrawn only when the zoom level actually changed.
            if (!(Drawings.Zoom == zoom))
                DrawStringerModel(zoom, xPosCursor, newXPosCursor, yPosCursor, newYPosCursor);
        }

        /// <summary>
        /// Sets Drawings.Scaled to the track position as a fraction of its maximum; Value 3 with
        /// Maximum 10 gives 0.3. Converting both to double avoids integer division, which would
        /// give 0. The model is then redrawn at zoom 0 with no cursor centre.
        /// </summary>
        void TrackScale_Scroll(object sender, EventArgs e)
        {
            Drawings.Scaled = Convert.ToDouble(TrackScaleX.Value) / Convert.ToDouble(TrackScaleX.Maximum);
            DrawStringerModel(0, Double.NaN, Double.NaN, Double.NaN, Double.NaN);
        }

        /// <summary>
        /// Highlights the button under the cursor on chart2 and puts the previous button's image
        /// back once the cursor leaves it.
        /// </summary>
        void chart2_MouseMove(object sender, MouseEventArgs e)
        {
            HitTestResult result = chart2.HitTest(e.X, e.Y);

            // Runs only when a name is remembered and the cursor is no longer over that same
            // series. In that case the old button gets its plain image back and Hover is cleared.
            if (!(Hover == null))
                if (result.Series == null || result.Series.Name != Hover)
                {
                    // Any exception from the series lookup or the image assignment is caught and
                    // dropped, so the move handling goes on.
                    try
                    {
                        // The text before the first '-' selects the action. The column-stringer
                        // buttons share the generic "AddStringer"/"RemoveStringer" images, while
                        // the shear-field buttons use images named after themselves.
                        switch (Hover.Split('-')[0])
                        {
                            case "AddColumnStringer":
                                chart2.Series[Hover].MarkerImage = "AddStringer";
                                Hover = null;
                                break;
                            case "RemoveColumnStringer":
                                chart2.Series[Hover].MarkerImage = "RemoveStringer";
                                Hover = null;
                                break;
                            case "AddFirstVerticalShearField":
                                chart2.Series[Hover].MarkerImage = "AddFirstVerticalShearField";
                                Hover = null;
                                break;
                            case "RemoveFirstVerticalShearField":
                                chart2.Series[Hover].MarkerImage = "RemoveFirstVerticalShearField";
                                Hover = null;
                                break;
                            case "AddLastVerticalShearField":
                                chart2.Series[Hover].MarkerImage = "AddLastVerticalShearField";
                                Hover = null;
                                break;
                            case "RemoveLastVerticalShearField":
                                chart2.Series[Hover].MarkerImage = "RemoveLastVerticalShearField";
                                Hover = null;
                                break;
                        }
                    }
                    catch { }
                }
            // The hit series name becomes Hover. Known button names get a hand cursor and the
            // "Selected" variant of their image; any other series name is still stored but changes
            // nothing visible.
            if (result.Series != null)
            {
                Hover = result.Series.Name;
                string[] selected = Hover.Split('-');
                try
                {
                    switch (selected[0])
                    {
                        case "AddColumnStringer":
                            Cursor = Cursors.Hand;
                            chart2.Series[Hover].MarkerImage = "AddStringerSelected";
                            break;
                        case "RemoveColumnStringer":
                            Cursor = Cursors.Hand;
                            chart2.Series[Hover].MarkerImage = "RemoveStringerSelected";
                            break;
                        case "AddFirstVerticalShearField":
                            Cursor = Cursors.Hand;
                            chart2.Series[Hover].MarkerImage = "AddFirstVerticalShearFieldSelected";
                            break;
                        case "RemoveFirstVerticalShearField":
                            Cursor = Cursors.Hand;
                            chart2.Series[Hover].MarkerImage = "RemoveFirstVerticalShearFieldSelected";
                            break;
                        case "AddLastVerticalShearField":
                            Cursor = Cursors.Hand;
                            chart2.Series[Hover].MarkerImage = "AddLastVerticalShearFieldSelected";
                            break;
                        case "RemoveLastVerticalShearField":
                            Cursor = Cursors.Hand;
                            chart2.Series[Hover].MarkerImage = "RemoveLastVerticalShearFieldSelected";
                            break;
                    }
                }
                catch { }
            }
            else if (result.Object is RectangleAnnotation)
            {
                Hover = ((RectangleAnnotation)result.Object).Name;
                if ((Hover.Split('-')[0] == "AMV" || Hover.Split('-')[0] == "AMH") && ShowModelling.Checked)
                {
                    Cursor = Cursors.Hand;
                }
            }
            else if (this.Cursor == Cursors.Hand)
                this.Cursor = Cursors.Arrow;
        }   
        /// <summary>
        /// Runs the action of the clicked chart2 button, or starts text editing on a clicked
        /// "AMV"/"AMH" annotation.
        /// </summary>
        void chart2_MouseClick(object sender, MouseEventArgs e)
        {
            HitTestResult result = chart2.HitTest(e.X, e.Y);
            if (!(result.Series == null))
            {
                string[] selected = result.Series.Name.Split('-');
                // The column edit runs between SetModellingDatabindingsToNull and
                // ResetModellingDatabindings, so the modelling bindings are detached while the
                // stringer columns change.
                SetModellingDatabindingsToNull();
                switch (selected[0])
                {
                    case "AddColumnStringer":
                        chart2.Series[result.Series.Name].MarkerImage = "AddStringer";
                        // selected[1] is the column index parsed by Convert.ToInt16, so
                        // "AddColumnStringer-3" adds at 3. A name with no '-' part would fail here
                        // before anything is added.
                        AddColumnStringer(Convert.ToInt16(selected[1]));
                        Hover = null;
                        break;
                    case "RemoveColumnStringer":
                        chart2.Series[result.Series.Name].MarkerImage = "RemoveStringer";
                        RemoveColumnStringer(Convert.ToInt16(selected[1]));
                        Hover = null;
                        break;
                    // The first-field buttons act at column 0. The last-field buttons add at
                    // XCoordinates.Length, after the final column, and remove at Length - 1, the
                    // final column itself.
                    case "AddFirstVerticalShearField":
                        chart2.Series[result.Series.Name].MarkerImage = "AddFirstVerticalShearField";
                        AddColumnStringer(0);
                        Hover = null;
                        break;
                    case "RemoveFirstVerticalShearField":
                        chart2.Series[result.Series.Name].MarkerImage = "RemoveFirstVerticalShearField";
                        RemoveColumnStringer(0);
                        Hover = null;
                        break;
                    case "AddLastVerticalShearField":
                        chart2.Series[result.Series.Name].MarkerImage = "AddLastVerticalShearField";
                        AddColumnStringer(StringerModel.XCoordinates.Length);
                        Hover = null;
                        break;
                    case "RemoveLastVerticalShearField":
                        chart2.Series[result.Series.Name].MarkerImage = "RemoveLastVerticalShearField";
                        RemoveColumnStringer(StringerModel.XCoordinates.Length - 1);
                        Hover = null;
                        break;
                }
                ResetModellingDatabindings();
            }
            else if (result.Object is RectangleAnnotation)
            {
                Hover = ((RectangleAnnotation)result.Object).Name;
                if (Hover.Split('-')[0] == "AMV" || Hover.Split('-')[0] == "AMH")
                {
                    if (this.SelectedAnnotation != null)
                    {
                        this.SelectedAnnotation.StopTextEditing();
                    }
                    this.SelectedAnnotation = (RectangleAnnotation)result.Object;
                    this.SelectedAnnotation.BeginTextEditing();
                }
            }
            // EndInputEdit runs after every click, whether or not something was hit.
            EndInputEdit();
        }
        /// <summary>
        /// Applies a typed spacing from an "AMV" or "AMH" annotation to the model coordinates, then
        /// redraws.
        /// </summary>
        void chart2_AnnotationTextChanged(object sender, EventArgs e)
        {
            SelectedAnnotation = null;
            RectangleAnnotation annotation = sender as RectangleAnnotation;
            try
            {
                annotation.Text = annotation.Text.Replace(',', '.');
                double newX = Convert.ToDouble(annotation.Text);
                double newXSI = global::CyveVik.Library.Variables.UnitX.ConvertToSI(newX);
                if (newXSI == 0)
                    throw new Exception();
                // The number after '-' names the gap between coordinate index and index + 1. An
                // index at the last coordinate makes index + 1 fall outside the array, and that
                // also ends in the catch.
                int index = Convert.ToInt16(annotation.Name.Split('-')[1]);
                // Both fields start as the model's current arrays, so the axis that is not edited
                // goes into UpdateCoordinates unchanged.
                XCoordinates = StringerModel.XCoordinates;
                YCoordinates = StringerModel.YCoordinates;
                if (annotation.Name.Split('-')[0] == "AMV")
                {
                    double[] newXCoordinates = new double[StringerModel.XCoordinates.Length];
                    // The offset is the new spacing minus the old one. Coordinates up to index
                    // keep their values and all later ones shift by the offset. For X = [0, 2, 5,
                    // 9], index 1 and a new value of 4, the old spacing is 3 and the offset is 1,
                    // giving [0, 2, 6, 10].
                    double offset = -(StringerModel.XCoordinates[(index + 1)] - StringerModel.XCoordinates[(index)]) + newXSI;
                    for (int i = 0; i < StringerModel.XCoordinates.Length; i++)
                    {

                        if (i <= index)
                        {
                            newXCoordinates[i] = StringerModel.XCoordinates[i];
                        }
                        else
                        {
                            newXCoordinates[i] = StringerModel.XCoordinates[i] + offset;
                        }
                    }
                    XCoordinates = newXCoordinates;
                }
                else if (annotation.Name.Split('-')[0] == "AMH")
                {
                    double[] newYCoordinates = new double[StringerModel.YCoordinates.Length];
                    // Same shift on the Y coordinates, for a horizontal spacing annotation.
                    double offset = -(StringerModel.YCoordinates[(index + 1)] - StringerModel.YCoordinates[(index)]) + newXSI;
                    for (int i = 0; i < StringerModel.YCoordinates.Length; i++)
                    {
                       
                            if (i <= index)
                            {
                                newYCoordinates[i] = StringerModel.YCoordinates[i];
                            }
                            else
                            {
                                newYCoordinates[i] = StringerModel.YCoordinates[i] + offset;
                            }
                    }
                    YCoordinates = newYCoordinates;
                }
                StringerModel.UpdateCoordinates(XCoordinates, YCoordinates);
            }
            catch
            { }
            // The redraw runs even when parsing or the update failed.
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// Mirrors the chart2 hover logic for the row-stringer and horizontal shear-field buttons
        /// of chart3, using the "Hoizontal" names exactly as they are spelled in the series names.
        /// </summary>
        void chart3_MouseMove(object sender, MouseEventArgs e)
        {
            HitTestResult result = chart3.HitTest(e.X, e.Y);

            if (!(Hover == null))
                if (result.Series == null || result.Series.Name != Hover)
                {
                    try
                    {
                        switch (Hover.Split('-')[0])
                        {
                            case "AddRowStringer":
                                chart3.Series[Hover].MarkerImage = "AddStringer";
                                Hover = null;
                                break;
                            case "RemoveRowStringer":
                                chart3.Series[Hover].MarkerImage = "RemoveStringer";
                                Hover = null;
                                break;
                            case "AddFirstHoizontalShearField":
                                chart3.Series[Hover].MarkerImage = "AddFirstHoizontalShearField";
                                Hover = null;
                                break;
                            case "RemoveFirstHoizontalShearField":
                                chart3.Series[Hover].MarkerImage = "RemoveFirstHoizontalShearField";
                                Hover = null;
                                break;
                            case "AddLastHoizontalShearField":
                                chart3.Series[Hover].MarkerImage = "AddLastHoizontalShearField";
                                Hover = null;
                                break;
                            case "RemoveLastHoizontalShearField":
                                chart3.Series[Hover].MarkerImage = "RemoveLastHoizontalShearField";
                                Hover = null;
                                break;
                        }
                    }
                    catch { }
                }
            if (result.Series != null)
            {
                Hover = result.Series.Name;
                string[] selected = Hover.Split('-');
                try
                {
                    switch (selected[0])
                    {
                        case "AddRowStringer":
                            Cursor = Cursors.Hand;
                            chart3.Series[Hover].MarkerImage = "AddStringerSelected";
                            break;
                        case "RemoveRowStringer":
                            Cursor = Cursors.Hand;
                            chart3.Series[Hover].MarkerImage = "RemoveStringerSelected";
                            break;
                        case "AddFirstHoizontalShearField":
                            Cursor = Cursors.Hand;
                            chart3.Series[Hover].MarkerImage = "AddFirstHoizontalShearFieldSelected";
                            break;
                        case "RemoveFirstHoizontalShearField":
                            Cursor = Cursors.Hand;
                            chart3.Series[Hover].MarkerImage = "RemoveFirstHoizontalShearFieldSelected";
                            break;
                        case "AddLastHoizontalShearField":
                            Cursor = Cursors.Hand;
                            chart3.Series[Hover].MarkerImage = "AddLastHoizontalShearFieldSelected";
                            break;
                        case "RemoveLastHoizontalShearField":
                            Cursor = Cursors.Hand;
                            chart3.Series[Hover].MarkerImage = "RemoveLastHoizontalShearFieldSelected";
                            break;
                    }
                }
                catch { }
            }
            else if (result.Object is RectangleAnnotation)
            {
                Hover = ((RectangleAnnotation)result.Object).Name;
                if ((Hover.Split('-')[0] == "AMV" || Hover.Split('-')[0] == "AMH") && ShowModelling.Checked)
                {
                    Cursor = Cursors.Hand;
                }
            }
            else if (this.Cursor == Cursors.Hand)
                this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Runs the action of the clicked chart3 button for rows, or starts text editing on a
        /// clicked "AMV"/"AMH" annotation.
        /// </summary>
        void chart3_MouseClick(object sender, MouseEventArgs e)
        {
            HitTestResult result = chart3.HitTest(e.X, e.Y);
            if (!(result.Series == null))
            {
                string[] selected = result.Series.Name.Split('-');
                SetModellingDatabindingsToNull();
                switch (selected[0])
                {
                    case "AddRowStringer":
                        chart3.Series[result.Series.Name].MarkerImage = "AddStringer";
                        AddRowStringer(Convert.ToInt16(selected[1]));
                        Hover = null;
                        break;
                    case "RemoveRowStringer":
                        chart3.Series[result.Series.Name].MarkerImage = "RemoveStringer";
                        RemoveRowStringer(Convert.ToInt16(selected[1]));
                        Hover = null;
                        break;
                    // The row ends are the reverse of chart2's columns. "First" adds at
                    // YCoordinates.Length and removes at Length - 1, while "Last" adds and removes
                    // at row 0.
                    case "AddFirstHoizontalShearField":
                        chart3.Series[Hover].MarkerImage = "AddFirstHoizontalShearField";
                        AddRowStringer(StringerModel.YCoordinates.Length);
                        Hover = null;
                        break;
                    case "RemoveFirstHoizontalShearField":
                        chart3.Series[Hover].MarkerImage = "RemoveFirstHoizontalShearField";
                        RemoveRowStringer(StringerModel.YCoordinates.Length - 1);
                        Hover = null;
                        break;
                    case "AddLastHoizontalShearField":
                        chart3.Series[Hover].MarkerImage = "AddLastHoizontalShearField";
                        AddRowStringer(0);
                        Hover = null;
                        break;
                    case "RemoveLastHoizontalShearField":
                        chart3.Series[Hover].MarkerImage = "RemoveLastHoizontalShearField";
                        RemoveRowStringer(0);
                        Hover = null;
                        break;
                }
                ResetModellingDatabindings();
            }
            else if (result.Object is RectangleAnnotation)
            {
                // The annotation's text colour is set to black before editing begins and to
                // transparent after BeginTextEditing is called.
                Hover = ((RectangleAnnotation)result.Object).Name;
                if (Hover.Split('-')[0] == "AMV" || Hover.Split('-')[0] == "AMH")
                {
                    ((RectangleAnnotation)result.Object).ForeColor = Color.Black;
                    if (this.SelectedAnnotation != null)
                    {
                        this.SelectedAnnotation.StopTextEditing();
                    }
                    this.SelectedAnnotation = (RectangleAnnotation)result.Object;
                    this.SelectedAnnotation.BeginTextEditing();
                    ((RectangleAnnotation)result.Object).ForeColor = Color.Transparent;
                }
            }
            EndInputEdit();
        }
        /// <summary>
        /// Marks every selected stringer Inactive. The selections are then cleared, so the next
        /// context-menu action starts with an empty selection.
        /// </summary>
        void removeStringersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var index in Drawings.SelectedStringers)
            {
                StringerModel.Stringers[index].Type = StringerType.Inactive;
            }
            Drawings.SelectedStringers.Clear();
            Drawings.SelectedShearFields.Clear();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// Walks the model's shear-field indices and deactivates those in the selection. A selected
        /// index beyond ShearFields.Count is never reached.
        /// </summary>
        void removeShearFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < StringerModel.ShearFields.Count; i++)
            {
                if (Drawings.SelectedShearFields.Contains(i))
                {
                    StringerModel.ShearFields[i].SetActive(false);
                }
            }
            Drawings.SelectedStringers.Clear();
            Drawings.SelectedShearFields.Clear();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// Combines both removals in one step: stringers become Inactive and the selected shear
        /// fields are deactivated.
        /// </summary>
        void removeStringerAndShearFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var index in Drawings.SelectedStringers)
            {
                StringerModel.Stringers[index].Type = StringerType.Inactive;
            }
            for (int i = 0; i < StringerModel.ShearFields.Count; i++)
            {
                if (Drawings.SelectedShearFields.Contains(i))
                {
                    StringerModel.ShearFields[i].SetActive(false);
                }
            }
            Drawings.SelectedStringers.Clear();
            Drawings.SelectedShearFields.Clear();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// Sets every selected stringer to Active, then clears both selections and redraws.
        /// </summary>
        void addStringersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var index in Drawings.SelectedStringers)
            {
                StringerModel.Stringers[index].Type = StringerType.Active;
            }
            Drawings.SelectedStringers.Clear();
            Drawings.SelectedShearFields.Clear();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// Reactivates the selected shear fields, using the same index walk as the removal.
        /// </summary>
        void addShearFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < StringerModel.ShearFields.Count; i++)
            {
                if (Drawings.SelectedShearFields.Contains(i))
                {
                    StringerModel.ShearFields[i].SetActive(true);
                }
            }
            Drawings.SelectedStringers.Clear();
            Drawings.SelectedShearFields.Clear();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// Combines both additions: stringers become Active and the selected shear fields are
        /// activated.
        /// </summary>
        void addStringersAndShearFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var index in Drawings.SelectedStringers)
            {
                StringerModel.Stringers[index].Type = StringerType.Active;
            }
            for (int i = 0; i < StringerModel.ShearFields.Count; i++)
            {
                if (Drawings.SelectedShearFields.Contains(i))
                {
                    StringerModel.ShearFields[i].SetActive(true);
                }
            }
            Drawings.SelectedStringers.Clear();
            Drawings.SelectedShearFields.Clear();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        
        /// <summary>
        /// Sets every selected stringer to CompressionOnly; selected shear fields are left as they
        /// are but are still deselected.
        /// </summary>
        void CompressionOnlyStringersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var index in Drawings.SelectedStringers)
            {
                StringerModel.Stringers[index].Type = StringerType.CompressionOnly;
            }

            Drawings.SelectedStringers.Clear();
            Drawings.SelectedShearFields.Clear();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }
        
        /// <summary>
        /// When the menu closes for any other reason, such as Escape or a click elsewhere, the
        /// selection is dropped and redrawn. An item click leaves the clearing to the item's own
        /// handler, and a change of application focus keeps the selection.
        /// </summary>
        void RemoveContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked && e.CloseReason != ToolStripDropDownCloseReason.AppFocusChange)
            {
                Drawings.SelectedStringers.Clear();
                Drawings.SelectedShearFields.Clear();
                DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
            }
        }

        /// <summary>
        /// A numeric item name is a 1-based group number. Under the first submenu (Items[0]) the
        /// selected shear fields are added to that group; under the second (Items[1]) they are
        /// removed from it. Any other name means "new group" under Items[0], or "all groups" under
        /// Items[1].
        /// </summary>
        void ShearGroupsContextMenuStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem item)
            {
                int index = -1;
                if (int.TryParse(item.Name, out index))
                {
                    List<ShearField> selectedShearFields = new List<ShearField>();
                    foreach (var shearField in Drawings.SelectedShearFields)
                    {
                        selectedShearFields.Add(StringerModel.ShearFields[shearField]);
                    }
                    // Converts to a 0-based index, so item "2" targets ShearFieldLimitGroups[1].
                    index -= 1;
                    if (item.OwnerItem == (ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0])
                    {
                        foreach (var shearField in selectedShearFields)
                        {
                            StringerModel.ShearFieldLimitGroups[index].ShearFields.Add(shearField);
                        }
                    }
                    else if (item.OwnerItem == (ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1])
                    {
                        foreach (var shearField in selectedShearFields)
                        {
                            StringerModel.ShearFieldLimitGroups[index].ShearFields.Remove(shearField);
                        }
                    }
                }
                else
                {
                    // A failed TryParse writes 0 to index, so -1 is set again here for the row
                    // choice further down.
                    index = -1;
                    List<ShearField> selectedShearFields = new List<ShearField>();
                    foreach (var shearField in Drawings.SelectedShearFields)
                    {
                        selectedShearFields.Add(StringerModel.ShearFields[shearField]);
                    }

                    if (item.OwnerItem == (ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[0])
                    {
                        ShearFieldLimitGroupModel g = new ShearFieldLimitGroupModel();
                        foreach (var shearField in selectedShearFields)
                        {
                            g.ShearFields.Add(shearField);
                        }
                        // The new group is appended, so it becomes the last group in the list.
                        StringerModel.ShearFieldLimitGroups.Add(g);
                    }
                    else if (item.OwnerItem == (ToolStripMenuItem)ShearGroupsContextMenuStrip.Items[1])
                    {
                        foreach (var group in StringerModel.ShearFieldLimitGroups)
                        {
                            foreach (var shearField in selectedShearFields)
                            {
                                group.ShearFields.Remove(shearField);
                            }
                        }
                    }
                }
                // After rebinding the grid, the current cell moves to column 2 of the affected
                // row. When no group number was given, that is the row at Rows.Count - 2; this
                // also happens when fields were removed from all groups.
                ModifyShearDatabindToDatagridview();
                if (index == -1)
                    dataGridViewModifyShear.CurrentCell = dataGridViewModifyShear.Rows[dataGridViewModifyShear.Rows.Count - 2].Cells[2];
                else
                    dataGridViewModifyShear.CurrentCell = dataGridViewModifyShear.Rows[index].Cells[2];
            }
            // Both selections are cleared even when the sender is not a ToolStripItem.
            Drawings.SelectedShearFields.Clear();
            Drawings.SelectedStringers.Clear();
            SetModifiedSolutionEnabled();
            CheckRadioButtonModifiedView();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// Same add, remove and new-group logic for stringer reinforcement groups, keyed by the
        /// items of ReinforcementcontextMenuStrip. The grid is only rebound here, with no current
        /// cell chosen.
        /// </summary>
        void StringerReinforcementContextMenuStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem item)
            {
                int index = -1;
                if (int.TryParse(item.Name, out index))
                {
                    List<Stringer> selectedStringer = new List<Stringer>();
                    foreach (var stringerNumber in Drawings.SelectedStringers)
                    {
                        selectedStringer.Add(StringerModel.Stringers[stringerNumber]);
                    }
                    // Converts the 1-based item number to the index of
                    // StringerReinforcementGroups.
                    index -= 1;
                    if (item.OwnerItem == (ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0])
                    {
                        foreach (var stringer in selectedStringer)
                        {
                            StringerModel.StringerReinforcementGroups[index].Stringers.Add(stringer);
                        }
                    }
                    else if (item.OwnerItem == (ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1])
                    {
                        foreach (var stringer in selectedStringer)
                        {
                            StringerModel.StringerReinforcementGroups[index].Stringers.Remove(stringer);
                        }
                    }
                }
                else
                {
                    List<Stringer> selectedStringer = new List<Stringer>();
                    foreach (var stringerNumber in Drawings.SelectedStringers)
                    {
                        selectedStringer.Add(StringerModel.Stringers[stringerNumber]);
                    }

                    if (item.OwnerItem == (ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[0])
                    {
                        StringerReinforcementGroupModel g = new StringerReinforcementGroupModel();
                        foreach (var stringer in selectedStringer)
                        {
                            g.Stringers.Add(stringer);
                        }
                        StringerModel.StringerReinforcementGroups.Add(g);
                    }
                    else if (item.OwnerItem == (ToolStripMenuItem)ReinforcementcontextMenuStrip.Items[1])
                    {
                        // With no group number, the selected stringers are removed from every
                        // reinforcement group.
                        foreach (var group in StringerModel.StringerReinforcementGroups)
                        {
                            foreach (var stringer in selectedStringer)
                            {
                                group.Stringers.Remove(stringer);
                            }
                        }
                    }
                }
                StringerReinforcementDatabindToDatagridview();
            }
            Drawings.SelectedShearFields.Clear();
            Drawings.SelectedStringers.Clear();
            DrawStringerModel(int.MaxValue, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// Hands the current row of one of the grids to its select helper (CyveVik.LayoutHelpers.cs). Without
        /// a current cell the row index is past the end, so the helper only clears the selection.
        /// </summary>
        internal static void SelectGridRow(DataGridView dataGridView)
        {
            // The column is always 0; only the row index tells the helper which entry to select.
            DataGridViewCellCancelEventArgs e = new DataGridViewCellCancelEventArgs(0, dataGridView.CurrentCell?.RowIndex ?? int.MaxValue);
            // The grid is chosen by its control Name. A grid with any other name is ignored.
            switch (dataGridView.Name)
            {
                case "InputStringerSupports":
                    selectStringerSupport(e);
                    break;
                case "InputStringerLoads":
                    selectStringerLoad(e);
                    break;
                case "dataGridViewStringerReinforcement":
                    selectStringerReinforcementGroup(e);
                    break;
                case "dataGridViewModifyShear":
                    selectShearFieldLimitGroup(e);
                    break;
                case "dataGridViewShearReinforcement":
                    selectShearReinforcementGroup(e);
                    break;
            }
        }
    }
}
