/*
 * Draws the stringer normal-force diagram on a chart. A stringer is drawn only if it is not
 * Inactive and its two end forces do not both display as zero; each one drawn gets its own Line
 * series, set off to the side of the stringer by an amount proportional to its force.
 * GetMaximumStringerForces supplies the largest absolute end force, and every offset is divided by
 * it, so the biggest force reaches the full offset. DrawStringerForces first removes the series
 * and annotation left from an earlier draw. It then builds one numbered series per drawn stringer,
 * coloured by tension or compression, and finally adds one label series for every end force that
 * displays as nonzero. Node positions come from StringerModel, forces from calculationResults, and
 * chart positions from Drawings.ScaleX and ScaleY.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using CyveVik.Library;
using System.Linq;
using CyveVik.Drawing.Models;
using System.Drawing;
using CyveVik.Drawing.LabelGenerator;
using LinearProgramming.Results;
using LinearProgramming;

namespace CyveVik.Drawing.Helpers
{
	/// <summary>
	/// Holds no fields of its own; results depend on StringerModel and Variables.UnitF as they are
	/// at call time.
	/// </summary>
	public static class DrawStringerForceHelper
	{
        /// <summary>
        /// Largest absolute end force over all stringers. It returns 1 when every force is zero, so
        /// callers can divide by it safely.
        /// </summary>
        public static double GetMaximumStringerForces(List<Stringer> stringers, CalculationResults calculationResults)
        {
            // Starting at zero means any nonzero force replaces it, because every compared value
            // is an absolute value.
            double maximumForce = 0;
              
            foreach (var stringer in stringers)
            {
                // Both ends are checked because a stringer's force can differ between its two
                // nodes; the sign is dropped so that tension and compression are scaled alike.
                var force1 = Math.Abs(calculationResults.GetStringerResult(stringer).StringerForce1);
                var force2 = Math.Abs(calculationResults.GetStringerResult(stringer).StringerForce2);
                if (force1 > maximumForce)
                {
                    maximumForce = force1;
                }
                if(force2 > maximumForce)
                {
                    maximumForce = force2;
                }
              }
            // An empty list or all-zero forces leave the maximum at 0. Returning 1 keeps later
            // force / maximum ratios finite, and they then come out as zero.
            if (maximumForce == 0)
            {
                maximumForce = 1;
            }
            return maximumForce;
        }
        public static void DrawStringerForces(Chart chart, List<Stringer> stringers, CalculationResults calculationResults)
        {
            // Remove older stringer arrow
            int i = 0;
            // Deletes all StringerForce-0, 1, 2, ... series before redrawing, so the IsUniqueName
            // check below always creates a new series.
            while (!chart.Series.IsUniqueName("StringerForce-" + i.ToString()))
            {
                // Removal stops at the first missing index, so it finds every old series only if
                // names run from 0 without gaps; the numbering below keeps them that way.
                chart.Series.Remove(chart.Series["StringerForce-" + i.ToString()]);
                i++;
            }

            // The name is checked first, so only an annotation that exists is looked up and
            // removed.
            if (!chart.Annotations.IsUniqueName("StringerForceText"))
            {
                chart.Annotations.Remove(chart.Annotations["StringerForceText"]);
            }

            // This is the common divisor of every offset below, and it is never zero because of
            // the fallback in GetMaximumStringerForces.
            double StringerFText = GetMaximumStringerForces(stringers, calculationResults);


            // The diagram offset is the scaled model width divided by a twentieth of the chart
            // width in pixels. The largest force is drawn at this full offset and smaller forces
            // in proportion, e.g. 50 of a 100 maximum gives half the offset.
            double OffsetX = (Drawings.ScaleX(StringerModel.XCoordinates.Max()) - Drawings.ScaleX(StringerModel.XCoordinates.Min())) / ((chart.Width / 20));
            // Same rule vertically. Both chart sizes are divided by 20 in integer arithmetic, so
            // an 810-pixel width divides by 40. Vertical stringers use OffsetX and horizontal ones
            // OffsetY, because the diagram is drawn across the stringer.
            double OffsetY = (Drawings.ScaleY(StringerModel.YCoordinates.Max()) - Drawings.ScaleY(StringerModel.YCoordinates.Min())) / (chart.Height / 20);

            // Collects one label per displayed end force across all stringers; they are plotted
            // together in one series after the loop.
            List<StringerForceTextModel> StringerForceText = new List<StringerForceTextModel>();

            i = 0;

            // Stringers are handled in list order, which decides the StringerForce-N name each
            // drawn stringer receives.
            foreach (Stringer stringer in stringers)
            {
                Double ForceNode1 = calculationResults.GetStringerResult(stringer).StringerForce1;
                Double ForceNode2 = calculationResults.GetStringerResult(stringer).StringerForce2;

                // External stringers are skipped. A stringer is also skipped when both forces
                // display as zero in the current unit, so values that round to zero draw nothing
                // and use no index.
                if (stringer.Type != StringerType.Inactive && (Math.Abs(Convert.ToDouble(Variables.UnitF.ConvertToUnit(ForceNode1, false))) != 0 || Math.Abs(Convert.ToDouble(Variables.UnitF.ConvertToUnit(ForceNode2, false))) != 0))
                {
                    // i advances only for stringers that are drawn, so the names stay contiguous
                    // from 0, as the removal loop at the top needs.
                    string seriesName = "StringerForce-" + i.ToString();
                    if (chart.Series.IsUniqueName(seriesName))
                    {
                        Series StringerArrow = new Series();
                        StringerArrow.Name = seriesName;
                        StringerArrow.ChartType = SeriesChartType.Line;
                        StringerArrow.BorderWidth = 2;
                     

                        // Add point for StringerForce text 
                        if (Convert.ToDouble(Variables.UnitF.ConvertToUnit(ForceNode1, false)) != 0)
                        {
                            StringerForceTextModel stringerForceText = new StringerForceTextModel();
                            stringerForceText.Orientation = stringer.Orientation;
                            stringerForceText.StringerX = Drawings.ScaleX(StringerModel.Nodes[stringer.Node1].x());
                            stringerForceText.StringerY = Drawings.ScaleY(StringerModel.Nodes[stringer.Node1].y());
                            stringerForceText.StringerForce = ForceNode1;
                            stringerForceText.TextSize = Drawings.ChartSizeofText(Variables.UnitF.ConvertToUnit(ForceNode1, false), chart);
                            if (stringer.Orientation == Orientation.Vertical)
                            {
                                // The label moves by the same scaled offset as the diagram end, so
                                // it sits at the tip of the force line.
                                stringerForceText.StringerX += OffsetX * ForceNode1 / StringerFText;
                            }
                            else
                            {
                                // A horizontal stringer has its diagram above or below it, so its
                                // label moves in y by the same scaled offset as the diagram tip.
                                stringerForceText.StringerY += OffsetY * ForceNode1 / StringerFText; ;
                            }

                            StringerForceText.Add(stringerForceText);
                        }

                        if (Convert.ToDouble(Variables.UnitF.ConvertToUnit(ForceNode2, false)) != 0)
                        {
                            StringerForceTextModel stringerForceText = new StringerForceTextModel();
                            stringerForceText.Orientation = stringer.Orientation;
                            stringerForceText.StringerX = Drawings.ScaleX(StringerModel.Nodes[stringer.Node2].x());
                            stringerForceText.StringerY = Drawings.ScaleY(StringerModel.Nodes[stringer.Node2].y());
                            stringerForceText.StringerForce = ForceNode2;
                            stringerForceText.TextSize = Drawings.ChartSizeofText(Variables.UnitF.ConvertToUnit(ForceNode2, false), chart);

                            if (stringer.Orientation == Orientation.Vertical)
                            {
                                stringerForceText.StringerX += OffsetX * ForceNode2 / StringerFText;
                            }
                            else
                            {
                                stringerForceText.StringerY += OffsetY * ForceNode2 / StringerFText; ;
                            }
                            StringerForceText.Add(stringerForceText);
                        }

                        // The series starts on the stringer at Node1 and steps out to the Node1
                        // tip. A positive force moves toward increasing scaled x or y and a
                        // negative force toward decreasing values.
                        if (stringer.Orientation == Orientation.Vertical)
                        {
                            StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node1].x()), Drawings.ScaleY(StringerModel.Nodes[stringer.Node1].y()));
                            StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node1].x()) + OffsetX * ForceNode1 / StringerFText,
                                Drawings.ScaleY(StringerModel.Nodes[stringer.Node1].y()));
                        }
                        else
                        {
                            StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node1].x()), Drawings.ScaleY(StringerModel.Nodes[stringer.Node1].y()));
                            StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node1].x()),
                                Drawings.ScaleY(StringerModel.Nodes[stringer.Node1].y()) + OffsetY * ForceNode1 / StringerFText);
                        }


                        // The first segment is coloured by the sign of ForceNode1, falling back to
                        // ForceNode2 when ForceNode1 is zero.
                        if (ForceNode1 < 0 || (ForceNode1 == 0 && ForceNode2 < 0))
                        {
                            // At this point Count - 1 is the Node1 tip and Count - 2 is Node1
                            // itself.
                            StringerArrow.Points[StringerArrow.Points.Count - 1].Color = DrawingSettings.CompressionColor;
                            StringerArrow.Points[StringerArrow.Points.Count - 2].Color = DrawingSettings.CompressionColor;
                        }
                        else
                        {
                            StringerArrow.Points[StringerArrow.Points.Count - 1].Color = DrawingSettings.TensionColor;
                            StringerArrow.Points[StringerArrow.Points.Count - 2].Color = DrawingSettings.TensionColor;
                        }

                        if (stringer.Orientation == Orientation.Vertical)
                        {
                            if (Convert.ToDouble(Variables.UnitF.ConvertToUnit(ForceNode1, false)) != 0 && Convert.ToDouble(Variables.UnitF.ConvertToUnit(ForceNode2, false)) != 0)
                            {
                                // When the end forces have opposite signs, the diagram crosses the
                                // stringer axis. The zero point is found by linear interpolation,
                                // e.g. forces 30 and -10 over length 4 cross at 30/(40/4) = 3 from
                                // Node1.
                                if (ForceNode1 / Math.Abs(ForceNode1) != ForceNode2 / Math.Abs(ForceNode2))
                                {
                                    double y = StringerModel.Nodes[stringer.Node1].y() - ForceNode1 / ((ForceNode1 - ForceNode2) / stringer.Length());
                                    StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node2].x()), Drawings.ScaleY(y));
                                    StringerArrow.Points[StringerArrow.Points.Count - 1].Color = StringerArrow.Points[StringerArrow.Points.Count - 2].Color;
                                }
                            }
                        }
                        else
                        {
                            // Both raw forces must be nonzero so that F / |F| gives +1 or -1.
                            // Otherwise 0 / 0 gives NaN, which compares unequal and would add a
                            // crossing point.
                            if (ForceNode1 != 0 && ForceNode2 != 0)
                            {
                                if (ForceNode1 / Math.Abs(ForceNode1) != ForceNode2 / Math.Abs(ForceNode2))
                                {
                                    // The horizontal crossing is measured rightward from Node1's
                                    // x. For example, F1 = -6 and F2 = 2 over length 8 give a
                                    // slope of -8/8 = -1, so the zero lies -6 / -1 = 6 past Node1.
                                    double x = StringerModel.Nodes[stringer.Node1].x() + ForceNode1 / ((ForceNode1 - ForceNode2) / stringer.Length());
                                    StringerArrow.Points.AddXY(Drawings.ScaleX(x), Drawings.ScaleY(StringerModel.Nodes[stringer.Node2].y()));
                                    // The crossing point copies the colour of the Node1 tip before
                                    // it.
                                    StringerArrow.Points[StringerArrow.Points.Count - 1].Color = StringerArrow.Points[StringerArrow.Points.Count - 2].Color;
                                }
                            }
                        }

                        // The series then runs out to the Node2 tip and back to Node2 on the
                        // stringer, which closes the diagram outline.
                        if (stringer.Orientation == Orientation.Vertical)
                        {
                            StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node2].x()) + OffsetX * ForceNode2 / StringerFText,
                                Drawings.ScaleY(StringerModel.Nodes[stringer.Node2].y()));
                            StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node2].x()), Drawings.ScaleY(StringerModel.Nodes[stringer.Node2].y()));
                            // When no zero crossing was added, the point three back is the Node1
                            // diagram tip. In that case the closing segment is coloured by the
                            // sign of ForceNode2; zero counts as compression. Otherwise the
                            // segment continues the crossing colour.
                            if (StringerArrow.Points[StringerArrow.Points.Count - 3].XValue == Drawings.ScaleX(StringerModel.Nodes[stringer.Node2].x()))
                            {
                                if (ForceNode2 <= 0)
                                {
                                    StringerArrow.Points[StringerArrow.Points.Count - 1].Color = DrawingSettings.CompressionColor;
                                    StringerArrow.Points[StringerArrow.Points.Count - 2].Color = DrawingSettings.CompressionColor;
                                }
                                else if (ForceNode2 > 0)
                                {
                                    StringerArrow.Points[StringerArrow.Points.Count - 1].Color = DrawingSettings.TensionColor;
                                    StringerArrow.Points[StringerArrow.Points.Count - 2].Color = DrawingSettings.TensionColor;
                                }
                            }
                            else
                            {
                                // Here the point three back is the Node1 tip, and both closing
                                // points take its colour.
                                StringerArrow.Points[StringerArrow.Points.Count - 1].Color = StringerArrow.Points[StringerArrow.Points.Count - 3].Color;
                                StringerArrow.Points[StringerArrow.Points.Count - 2].Color = StringerArrow.Points[StringerArrow.Points.Count - 3].Color;
                            }
                        }
                        else
                        {
                            StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node2].x()),
                                Drawings.ScaleY(StringerModel.Nodes[stringer.Node2].y()) + OffsetY * ForceNode2 / StringerFText);
                            StringerArrow.Points.AddXY(Drawings.ScaleX(StringerModel.Nodes[stringer.Node2].x()), Drawings.ScaleY(StringerModel.Nodes[stringer.Node2].y()));
                            // This is true when the point three back lies on the Node2 line: the
                            // crossing point if one was added, or the Node1 tip if its offset is
                            // zero. The closing points then take ForceNode2's colour, with zero
                            // counted as compression; otherwise they copy the Node1 tip's colour.
                            if (StringerArrow.Points[StringerArrow.Points.Count - 3].YValues[0] == Drawings.ScaleY(StringerModel.Nodes[stringer.Node2].y()))
                            {
                                if (ForceNode2 <= 0)
                                {
                                    StringerArrow.Points[StringerArrow.Points.Count - 1].Color = DrawingSettings.CompressionColor;
                                    StringerArrow.Points[StringerArrow.Points.Count - 2].Color = DrawingSettings.CompressionColor;
                                }
                                else if (ForceNode2 > 0)
                                {
                                    StringerArrow.Points[StringerArrow.Points.Count - 1].Color = DrawingSettings.TensionColor;
                                    StringerArrow.Points[StringerArrow.Points.Count - 2].Color = DrawingSettings.TensionColor;
                                }
                            }
                            else
                            {
                                StringerArrow.Points[StringerArrow.Points.Count - 1].Color = StringerArrow.Points[StringerArrow.Points.Count - 3].Color;
                                StringerArrow.Points[StringerArrow.Points.Count - 2].Color = StringerArrow.Points[StringerArrow.Points.Count - 3].Color;
                            }
                        }
                        chart.Series.Add(StringerArrow);
                    }
                    i++;
                }
            }
            // Labels for every end force collected above go into one point series.
            Series X = new StringerForceLabel().Plot(StringerForceText);
            // The label series has its own fixed name, apart from the numbered StringerForce-N
            // series, and replaces any earlier series of that name.
            X.Name = "StringerForcesText";
            if (!chart.Series.IsUniqueName(X.Name))
            {
                chart.Series.Remove(chart.Series[X.Name]);
            }
            // Added last, so it comes after every force-line series in the collection.
            chart.Series.Add(X);
        }
	}
}
