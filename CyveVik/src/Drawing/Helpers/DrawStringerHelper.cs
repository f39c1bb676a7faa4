/*
 * Merges stringers from the shared StringerModel into straight runs and keeps one line series per
 * run on a chart. GroupStringers appends each stringer to a run that ends at the stringer's first
 * node and shares an x or y with its second node; otherwise it starts a new run.
 * DrawStringerGroups then creates, updates or removes series named prefix-index, so repeated calls
 * reuse the same series.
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
	public static class DrawStringerHelper
	{
        public static List<StringerDrawingGroupModel> GroupStringers(List<int> stringerIndexes)
        {
            // Sorts the caller's list in place; because a stringer can extend a run only at its
            // end, runs grow in index order.
            stringerIndexes.Sort();
            List<StringerDrawingGroupModel> stringerGroups = new List<StringerDrawingGroupModel>();

            foreach (var index in stringerIndexes)
            {
                bool addToList = true;
                for (int i = 0; i < stringerGroups.Count; i++)
                {
                    // A run is extended when its end is this stringer's first node and its start
                    // shares the x or the y of the stringer's second node. StartX_real is compared
                    // because StartX reports 0.0001 for a stored 0. Example: run (0,0)-(1,0) and
                    // stringer (1,0)-(2,0) match on y 0 and become (0,0)-(2,0).
                    if ((stringerGroups[i].StartX_real == StringerModel.Nodes[StringerModel.Stringers[index].Node2].x() || stringerGroups[i].StartY == StringerModel.Nodes[StringerModel.Stringers[index].Node2].y())
                        && stringerGroups[i].EndX == StringerModel.Nodes[StringerModel.Stringers[index].Node1].x()
                        && stringerGroups[i].EndY == StringerModel.Nodes[StringerModel.Stringers[index].Node1].y())
                    {
                        stringerGroups[i].EndX = StringerModel.Nodes[StringerModel.Stringers[index].Node2].x();
                        stringerGroups[i].EndY = StringerModel.Nodes[StringerModel.Stringers[index].Node2].y();
                        addToList = false;
                        break;
                    }
                }
                if (addToList)
                {
                    // An unmatched stringer starts a new run from its first node to its second.
                    StringerDrawingGroupModel stringerGroupModel = new StringerDrawingGroupModel();
                    stringerGroupModel.StartX = StringerModel.Nodes[StringerModel.Stringers[index].Node1].x();
                    stringerGroupModel.StartY = StringerModel.Nodes[StringerModel.Stringers[index].Node1].y();
                    stringerGroupModel.EndX = StringerModel.Nodes[StringerModel.Stringers[index].Node2].x();
                    stringerGroupModel.EndY = StringerModel.Nodes[StringerModel.Stringers[index].Node2].y();
                    stringerGroups.Add(stringerGroupModel);
                }
            }
            return stringerGroups;
        }
        /// <summary>
        /// Line width and dash style (solid unless given) are set only when a series is created.
        /// For an existing series, only the two points and the colour are rewritten, and only when
        /// they differ. Series left from a longer earlier list are removed at the end, up to the
        /// first unused number.
        /// </summary>
        public static void DrawStringerGroups(List<StringerDrawingGroupModel> stringerGroups, Chart chart, Color color, string name, int borderWidth, ChartDashStyle dashStyle = ChartDashStyle.Solid)
        {
            for (int stringerIndex = 0; stringerIndex < stringerGroups.Count; stringerIndex++)
            {
                string seriesName = String.Format("{0}-{1}", name, stringerIndex);
                if (chart.Series.IsUniqueName(seriesName))
                {
                    Series stringer = new Series();
                    stringer.Name = seriesName;
                    stringer.ChartType = SeriesChartType.Line;
                    stringer.BorderWidth = borderWidth;
                    stringer.Color = color;
                    stringer.BorderDashStyle = dashStyle;

                    // Both ends are scaled through Drawings.ScaleX and ScaleY, and the points are
                    // added before the series joins the chart.
                    stringer.Points.AddXY(Drawings.ScaleX(stringerGroups[stringerIndex].StartX), Drawings.ScaleY(stringerGroups[stringerIndex].StartY));
                    stringer.Points.AddXY(Drawings.ScaleX(stringerGroups[stringerIndex].EndX), Drawings.ScaleY(stringerGroups[stringerIndex].EndY));
                    chart.Series.Add(stringer);
                }
                else
                {
                    // An existing series is expected to hold the two points made at creation.
                    if (chart.Series[seriesName].Points[0].XValue != Drawings.ScaleX(stringerGroups[stringerIndex].StartX) || chart.Series[seriesName].Points[0].YValues[0] != Drawings.ScaleY(stringerGroups[stringerIndex].StartY))
                    {
                        chart.Series[seriesName].Points[0].SetValueXY(Drawings.ScaleX(stringerGroups[stringerIndex].StartX), Drawings.ScaleY(stringerGroups[stringerIndex].StartY));
                    }
                    if (chart.Series[seriesName].Points[1].XValue != Drawings.ScaleX(stringerGroups[stringerIndex].EndX) || chart.Series[seriesName].Points[1].YValues[0] != Drawings.ScaleY(stringerGroups[stringerIndex].EndY))
                    {
                        chart.Series[seriesName].Points[1].SetValueXY(Drawings.ScaleX(stringerGroups[stringerIndex].EndX), Drawings.ScaleY(stringerGroups[stringerIndex].EndY));
                    }
                    if (chart.Series[seriesName].Color != color)
                    {
                        chart.Series[seriesName].Color = color;
                    }
                }
            }
            int i = stringerGroups.Count();
            while (!chart.Series.IsUniqueName(String.Format("{0}-{1}", name, i)))
            {
                chart.Series.Remove(chart.Series[String.Format("{0}-{1}", name, i)]);
                i++;
            }
        }
	}
}
