/*
 * Turns shear field indexes from the shared StringerModel grid into merged rectangles and keeps
 * one hatched range series per rectangle on a chart. GroupShearFields can first flag each field as
 * inactive by walking around it along inactive stringers. It then stacks each field onto a group
 * whose lower edge meets the field's upper edge. Finally it joins groups that touch side by side
 * and have matching heights and flags. DrawShearGroups takes that list and creates, updates or
 * deletes the series named after the given prefix, so repeated calls reuse the same chart series.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using CyveVik.Library;
using System.Linq;
using CyveVik.Drawing.Models;
using System.Drawing;
using LinearProgramming;

namespace CyveVik.Drawing.Helpers
{
	public static class DrawShearFieldHelper
    {
        /// <summary>
        /// Reads StringerModel.ShearFields, Stringers, Nodes and the X and Y coordinate arrays, so
        /// these must be filled before the call; an empty input gives an empty list. In every group
        /// StartY1 and EndY1 come from the bottom stringer and StartY2 and EndY2 from the top
        /// stringer.
        /// </summary>
        public static List<ShearFieldDrawingGroupModel> GroupShearFields(List<int>shearFieldindexes, bool distinguishInactive)
        {
            // Sorts the caller's list in place. The field above has the smaller index, so it is
            // visited first and its group already exists when the field below is stacked onto it.
            shearFieldindexes.Sort();
            List<ShearFieldDrawingGroupModel> shearFieldGroups = new List<ShearFieldDrawingGroupModel>();

			foreach (var shearfieldindex in shearFieldindexes)
            {
                // Cleared when the field is merged into an existing group, so no new group is made
                // for it.
                bool addToList = true;
                // Get if it is active or not
                bool inactive = false;
                // index is the field the walk is currently examining; it starts at the field
                // itself and moves to neighbours across inactive stringers.
                int index = shearfieldindex;
                int counter = 0;
                // counter2 counts side checks that finish on the starting field; the walk stops
                // after four such checks and leaves the field active.
                int counter2 = 0;
                // Selects the side to check next: 0 left, 1 top, 2 right, 3 bottom.
                int activeleft = 0;

                // Follows the walls around the field. An active side moves on to the next side of
                // the same field. An inactive side that is not on the grid border crosses into the
                // neighbour and resumes at the side that continues the turn there. The start field
                // is marked inactive if an inactive stringer reaches the outer border or the walk
                // enters a field with Active false. The sides are separate ifs, so one pass can
                // check several. Example: with four active stringers, one pass raises counter2 on
                // every side and the loop ends at 4, still active.
                while (distinguishInactive && counter2 < 4)
                {
                    if (activeleft == 0)
                    {
                        if (StringerModel.Stringers[StringerModel.ShearFields[index].StringerLeft].Type == StringerType.Inactive)
                        {
                            // An inactive left stringer at the smallest x opens the region to the
                            // outside of the grid.
                            if (StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[index].StringerLeft].Node1].x() <= StringerModel.XCoordinates.Min())
                            {
                                inactive = true;
                                break;
                            }
                            else
                            {
                                // The left neighbour is the previous index in the row; the walk
                                // continues with its bottom side (3).
                                index--;
                                if (StringerModel.ShearFields[index].Active == false)
                                {
                                    inactive = true;
                                    break;
                                }
                                activeleft = 3;
                            }
                        }
                        else
                        {
                            activeleft++;
                        }
                        if (index == shearfieldindex)
                        {
                            counter2++;
                        }
                    }
                    if (activeleft == 1)
                    {
                        if (StringerModel.Stringers[StringerModel.ShearFields[index].StringerTop].Type == StringerType.Inactive)
                        {
                            // An inactive top stringer at the largest y opens the region to the
                            // outside of the grid.
                            if (StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[index].StringerTop].Node1].y() >= StringerModel.YCoordinates.Max())
                            {
                                inactive = true;
                                break;
                            }
                            else
                            {
                                // Fields are numbered row by row with XCoordinates.Length - 1
                                // fields per row, so subtracting that gives the field above, where
                                // the walk continues with the left side. Example: with 5 x
                                // coordinates, field 9 moves to field 5.
                                index -= StringerModel.XCoordinates.Length - 1;
                                if (StringerModel.ShearFields[index].Active == false)
                                {
                                    inactive = true;
                                    break;
                                }
                                activeleft = 0;
                            }
                        }
                        else
                        {
                            activeleft++;
                        }
                        if (index == shearfieldindex)
                        {
                            counter2++;
                        }
                    }
                    if (activeleft == 2)
                    {
                        if (StringerModel.Stringers[StringerModel.ShearFields[index].StringerRight].Type == StringerType.Inactive)
                        {
                            // The right border is judged by the x of the top stringer's second
                            // node compared with the largest x.
                            if (StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[index].StringerTop].Node2].x() >= StringerModel.XCoordinates.Max())
                            {
                                inactive = true;
                                break;
                            }
                            else
                            {
                                // Moves to the next field in the row and resumes at its top side
                                // (1).
                                index++;
                                if (StringerModel.ShearFields[index].Active == false)
                                {
                                    inactive = true;
                                    break;
                                }
                                activeleft = 1;
                            }
                        }
                        else
                        {
                            activeleft++;
                        }
                        if (index == shearfieldindex)
                        {
                            counter2++;
                        }
                    }
                    if (activeleft == 3)
                    {
                        if (StringerModel.Stringers[StringerModel.ShearFields[index].StringerBottom].Type == StringerType.Inactive)
                        {
                            // An inactive bottom stringer at the smallest y opens the region to
                            // the outside of the grid.
                            if (StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[index].StringerBottom].Node2].y() <= StringerModel.YCoordinates.Min())
                            {
                                inactive = true;
                                break;
                            }
                            else
                            {
                                // Moves one row down and resumes at the neighbour's right side
                                // (2).
                                index += StringerModel.XCoordinates.Length - 1;
                                if (StringerModel.ShearFields[index].Active == false)
                                {
                                    inactive = true;
                                    break;
                                }
                                activeleft = 2;
                            }
                        }
                        else
                        {
                            // Wraps from the bottom side back to the left side, keeping activeleft
                            // within 0 to 3.
                            activeleft = 0;
                        }
                        if (index == shearfieldindex)
                        {
                            counter2++;
                        }
                    }
                    counter++;
                }

                // Looks for a group with the same flag whose lower edge, stored in StartY1 and
                // EndY1, lies exactly on this field's top stringer. Such a group sits directly
                // above, so it is stretched down to this field's bottom stringer and keeps its
                // StartY2 and EndY2 top edge.
                for (int i = 0; i < shearFieldGroups.Count; i++)
                {
                    if (shearFieldGroups[i].StartX == StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerTop].Node1].x()
                        && shearFieldGroups[i].StartY1 == StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerTop].Node1].y()
                        && shearFieldGroups[i].EndX == StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerTop].Node2].x()
                        && shearFieldGroups[i].EndY1 == StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerTop].Node2].y()
                        && shearFieldGroups[i].Inactive == inactive)
                    {
                        shearFieldGroups[i].StartY1 = StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerBottom].Node1].y();
                        shearFieldGroups[i].EndY1 = StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerBottom].Node2].y();
                        addToList = false;
                        break;
                    }
                }
                if (addToList)
                {
                    ShearFieldDrawingGroupModel shearFieldgroupModel = new ShearFieldDrawingGroupModel();
                    shearFieldgroupModel.StartX = StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerBottom].Node1].x();
                    shearFieldgroupModel.StartY1 = StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerBottom].Node1].y();
                    shearFieldgroupModel.StartY2 = StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerTop].Node1].y();
                    shearFieldgroupModel.EndX = StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerBottom].Node2].x();
                    shearFieldgroupModel.EndY1 = StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerBottom].Node2].y();
                    shearFieldgroupModel.EndY2 = StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[shearfieldindex].StringerTop].Node2].y();
                    shearFieldgroupModel.Inactive = inactive;

                    shearFieldGroups.Add(shearFieldgroupModel);
                }
            }
            
            // Joins groups side by side. When group i ends where group j starts, i's start heights
            // equal j's end heights and the flags agree, i takes j's EndX and j is removed. The
            // break with i-- makes the outer loop look at position i again, so a chain of
            // neighbours merges one at a time. Example: spans 0–1 and 1–2 with equal heights
            // become one span 0–2.
            for (int i = 0; i < shearFieldGroups.Count; i++)
            {
                for (int j = 0; j < shearFieldGroups.Count; j++)
                {
                    if (shearFieldGroups[i].EndX == shearFieldGroups[j].StartX
                        && shearFieldGroups[i].StartY1 == shearFieldGroups[j].EndY1
                        && shearFieldGroups[i].StartY2 == shearFieldGroups[j].EndY2
                        && i != j
                        && shearFieldGroups[i].Inactive == shearFieldGroups[j].Inactive)
                    {
                        shearFieldGroups[i].EndX = shearFieldGroups[j].EndX;
                        shearFieldGroups.RemoveAt(j);
                        i--;
                        break;
                    }
                }
            }

            return shearFieldGroups;
        }

        /// <summary>
        /// Keeps one series per group, named prefix-index. Existing series are updated in place,
        /// with values and colours written only when they differ. Series left over from a longer
        /// earlier list are removed at the end. Chart type, hatch style and the sendToBack position
        /// are applied only when a series is created.
        /// </summary>
        public static void DrawShearGroups(List<ShearFieldDrawingGroupModel> shearFieldGroups, Chart chart, Color color, Color BackSecondaryColor, string name, bool sendToBack)
        {
            // Draw shear fields
            for (int stringerIndex = 0; stringerIndex < shearFieldGroups.Count; stringerIndex++)
            {
                string seriesName = String.Format("{0}-{1}", name, stringerIndex);
                if (chart.Series.IsUniqueName(seriesName))
                {
                    Series Shearfield = new Series();
                    Shearfield.Name = seriesName;
                    Shearfield.ChartType = SeriesChartType.Range;
                    Shearfield.Color = color;
                    Shearfield.BackSecondaryColor = BackSecondaryColor;
                    if (sendToBack)
                    {
                        // Position 0 makes the series first in the collection, so it is drawn
                        // beneath the others.
                        chart.Series.Insert(0,Shearfield); 
                    }
                    else
                    {
                        chart.Series.Add(Shearfield);
                    }

                    // Three range points outline the area. The first is a zero-height point at
                    // StartX, the second has the full start height at the same x, and the third
                    // has the end heights at EndX, so the fill runs between the two Y values
                    // across the span. All coordinates pass through Drawings.ScaleX and ScaleY.
                    Shearfield.Points.AddXY(Drawings.ScaleX(shearFieldGroups[stringerIndex].StartX), Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1), Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1));
                    Shearfield.Points.AddXY(Drawings.ScaleX(shearFieldGroups[stringerIndex].StartX), Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1), Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY2));
                    Shearfield.Points.AddXY(Drawings.ScaleX(shearFieldGroups[stringerIndex].EndX), Drawings.ScaleY(shearFieldGroups[stringerIndex].EndY1), Drawings.ScaleY(shearFieldGroups[stringerIndex].EndY2));
                    Shearfield.BackHatchStyle = ChartHatchStyle.BackwardDiagonal;
                }
                else
                {
                    // An existing series is expected to hold the three points made at creation;
                    // each point is rewritten only when its scaled values differ.
                    if (!(chart.Series[seriesName].Points[0].XValue == Drawings.ScaleX(shearFieldGroups[stringerIndex].StartX) && chart.Series[seriesName].Points[0].YValues[0] == Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1) && chart.Series[seriesName].Points[0].YValues[1] == Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1)))
                        chart.Series[seriesName].Points[0].SetValueXY(Drawings.ScaleX(shearFieldGroups[stringerIndex].StartX), Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1), Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1));
                    if (!(chart.Series[seriesName].Points[1].XValue == Drawings.ScaleX(shearFieldGroups[stringerIndex].StartX) && chart.Series[seriesName].Points[1].YValues[0] == Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1) && chart.Series[seriesName].Points[1].YValues[1] == Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY2)))
                        chart.Series[seriesName].Points[1].SetValueXY(Drawings.ScaleX(shearFieldGroups[stringerIndex].StartX), Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY1), Drawings.ScaleY(shearFieldGroups[stringerIndex].StartY2));
                    if (!(chart.Series[seriesName].Points[2].XValue == Drawings.ScaleX(shearFieldGroups[stringerIndex].EndX) && chart.Series[seriesName].Points[2].YValues[0] == Drawings.ScaleY(shearFieldGroups[stringerIndex].EndY1) && chart.Series[seriesName].Points[2].YValues[1] == Drawings.ScaleY(shearFieldGroups[stringerIndex].EndY2)))
                        chart.Series[seriesName].Points[2].SetValueXY(Drawings.ScaleX(shearFieldGroups[stringerIndex].EndX), Drawings.ScaleY(shearFieldGroups[stringerIndex].EndY1), Drawings.ScaleY(shearFieldGroups[stringerIndex].EndY2));

                    if (chart.Series[seriesName].Color != color)
                    {
                        chart.Series[seriesName].Color = color;
                    }
                    if (chart.Series[seriesName].BackSecondaryColor != BackSecondaryColor)
                    {
                        chart.Series[seriesName].BackSecondaryColor = BackSecondaryColor;
                    }
                }
            }
            // Removes prefix-Count, prefix-Count+1 and so on until a name is free, dropping series
            // for groups that no longer exist; the sweep stops at the first gap in the numbering.
            int i = shearFieldGroups.Count;
            while (!chart.Series.IsUniqueName(String.Format("{0}-{1}", name, i)))
            {
                chart.Series.Remove(chart.Series[String.Format("{0}-{1}", name, i)]);
                i++;
            }
        }
    }
}
