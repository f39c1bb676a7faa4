/*
 * Draws a stringer-and-shear-field model onto three WinForms charts that share static state: a
 * main drawing chart, a top strip with the horizontal dimension ticks, gap lengths and column
 * buttons, and a left strip with the same for rows. DrawStringerCharts is the entry point. It
 * stores the charts, load combination and settings in static fields, fits and pans the axes, finds
 * the largest force for arrow scaling, then calls the layer methods in an order set by the active
 * view. The layer methods look up their chart series and annotations by name and then update them
 * in place, rebuild them or remove them, so repeated redraws replace earlier objects instead of
 * adding more. ScaleX and ScaleY map model coordinates to drawing coordinates for every layer, and
 * ChartSizeofText turns measured text into axis units for label placement. ScaleX and ScaleY read
 * the stored panel and strip charts, and the public number methods return at once until
 * DrawStringerCharts has stored a main chart.
 */
using GeneralDrawings;
using GeneralDrawings.Loads;
using GeneralDrawings.Supports;
using LinearProgramming;
using CyveVik.Drawing.Helpers;
using CyveVik.Drawing.LabelGenerator;
using CyveVik.Drawing.Models;
using CyveVik.Library;
using CyveVik.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using LimitGroups = LinearProgramming.LimitGroups;
using Loads = LinearProgramming.Loads;
using Reinforcement = LinearProgramming.Reinforcement;
using Results = LinearProgramming.Results;
using Supports = LinearProgramming.Supports;

namespace CyveVik
{
    /// <summary>
    /// Keeps all drawing state in static fields, so there is one shared set of charts and settings
    /// at a time. Each DrawStringerCharts call replaces the stored charts and settings, and every
    /// other method acts on whatever was stored last.
    /// </summary>
    public class Drawings
    {
        /// <summary>
        /// License lookup that DrawStringerCharts uses to decide whether a watermark is wanted and
        /// DrawWaterMark uses to fetch its text.
        /// </summary>
        private static readonly LicenseService _licenseService = LicenseService.GetInstance();

        /// <summary>
        /// Blend factor used by ScaleX and ScaleY between evenly spaced grid lines and true model
        /// spacing. Each gap is drawn as base step + Scaled × (gap − base step), so 1 gives the
        /// real gap and 0 gives every gap the same base width. With gaps 2 and 4 and a base step of
        /// 3, Scaled 0.5 draws them as 2.5 and 3.5.
        /// </summary>
        public static double Scaled = 1;

        /// <summary>
        /// Main drawing chart whose axes DrawStringerCharts fits; most layers draw into it. It
        /// stays null until the first DrawStringerCharts call, which is what the public number
        /// methods test before doing anything.
        /// </summary>
        private static Chart chart1;
        /// <summary>
        /// Top strip chart. Its X range is copied from chart1 so ticks, gap labels and column
        /// buttons line up with the drawing, while its Y range is fixed so the tick heights of
        /// ±0.05 and the button row at 0.25 keep their place.
        /// </summary>
        private static Chart chart2;
        /// <summary>
        /// Left strip chart. Its Y range is copied from chart1 and its X range is fixed at -0.5 to
        /// 0.1, so row ticks around x 0 and row buttons at x -0.3 stay inside it.
        /// </summary>
        private static Chart chart3;

        /// <summary>
        /// Container control whose size, minus chart2's height and chart3's width, sets chart1's
        /// size and the height-to-width ratio that the axis fit and ScaleX/ScaleY aim for.
        /// </summary>
        private static System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Largest absolute load or reaction found by FindMaxLoad. Loads and reactions are divided
        /// by it, so the values it covered become arrow sizes between -1 and 1.
        /// </summary>
        private static double MaxLoad = 0;
        /// <summary>
        /// Set from the latest DrawStringerCharts arguments; the layer methods read loads,
        /// supports' custom reactions and solutions from here instead of taking a parameter.
        /// </summary>
        private static LoadCombination LoadCombination { get; set; }
        /// <summary>
        /// Supplies the force and description toggles used by the Reinforcement view and by the
        /// label filters in DrawStringerReinforcement and DrawShearReinforcementGroups.
        /// </summary>
        private static Reinforcement.Settings ReinforcementSettings;
        /// <summary>
        /// Its activeView picks the layer set in DrawStringerCharts; the StringerForces view also
        /// reads its horizontal and vertical force toggles.
        /// </summary>
        private static DisplayOptions DisplayOptions;
        /// <summary>
        /// Zoom step kept between calls and clamped to 0..14. DrawStringerCharts turns it into
        /// ZoomFactor = Zoom / 30, so the deepest step trims 14/30 of the model extent from each
        /// end of the limiting axis.
        /// </summary>
        public static int Zoom { get; private set; } = 0;
        /// <summary>
        /// Public list of stringer indices to highlight; this class only reads it, in
        /// DrawSelectedStringers and through DrawStringerNumbers.
        /// </summary>
        public static List<int> SelectedStringers = new List<int>();
        /// <summary>
        /// Public list of shear field indices to highlight; this class only reads it, in
        /// DrawSelectedShearFields and through DrawShearFieldNumbers.
        /// </summary>
        public static List<int> SelectedShearFields = new List<int>();
        /// <summary>
        /// Pan reference in scaled X drawing units. NaN means no pan, so the zoomed window stays
        /// centred on the model. Later calls that pass NaN keep the stored value.
        /// </summary>
        private static double RefX = double.NaN;
        /// <summary>
        /// Pan reference in scaled Y drawing units, with the same NaN rule as RefX.
        /// </summary>
        private static double RefY = double.NaN;
        /// <summary>
        /// Fraction of the visible window width at which RefX is placed, measured from the left
        /// edge: 0 puts RefX at the left edge and 0.5 in the middle.
        /// </summary>
        private static double OfsetX = 0;
        /// <summary>
        /// Fraction of the visible window height at which RefY is placed, measured from the bottom,
        /// since the window's minimum is its lower edge.
        /// </summary>
        private static double OfsetY = 0;
        /// <summary>
        /// Redraws everything for one load combination. Charts and settings are stored first
        /// because every helper reads them from static fields. Pan and zoom inputs left at their
        /// NaN or int.MaxValue defaults keep the previous values, so a plain redraw after a model
        /// edit keeps the current view. The axes are fitted before FindMaxLoad and the layers,
        /// because ScaleX, ScaleY and ChartSizeofText read the panel sizes and fitted ranges.
        /// PDFPrintSpecialVersion changes two things: in Modelling the top labels become read-only
        /// and the buttons go, and in ReactionsAndShearForces limit groups are hidden.
        /// </summary>
        public static async System.Threading.Tasks.Task DrawStringerCharts(LoadCombination loadCombination, Reinforcement.Settings reinforcementSettings, DisplayOptions displayOptions, bool ShowModifiedSolution, Chart MainChart, Chart TopChart, Chart LeftChart, System.Windows.Forms.Panel MainPanel, int InputZoom = int.MaxValue, double InputRefX = double.NaN, double InputOfsetX = double.NaN, double InputRefY = double.NaN, double InputOfsetY = double.NaN, bool PDFPrintSpecialVersion = false)
        {
            // The stored references are overwritten on each call, so the public number methods
            // later act on the controls from the latest call.
            panel1 = MainPanel;
            chart1 = MainChart;
            chart2 = TopChart;
            chart3 = LeftChart;
            LoadCombination = loadCombination;
            ReinforcementSettings = reinforcementSettings;
            DisplayOptions = displayOptions;

            // Each pan input is applied on its own, so a caller can move the reference point
            // without resetting the offset, or the reverse.
            if (!double.IsNaN(InputRefX))
            {
                RefX = InputRefX;
            }
            if (!double.IsNaN(InputOfsetX))
            {
                OfsetX = InputOfsetX;
            }
            if (!double.IsNaN(InputRefY))
            {
                RefY = InputRefY;
            }
            if (!double.IsNaN(InputOfsetY))
            {
                OfsetY = InputOfsetY;
            }
            // int.MaxValue means no zoom was given. Any other value, negative or too large, is
            // clamped and stored: 20 becomes 14 and -3 becomes 0.
            if (InputZoom != int.MaxValue)
            {
                int MaxZoom = 14;
                Zoom = Math.Max(Math.Min(InputZoom, MaxZoom), 0);
            }
            // Fraction of the model span trimmed from each end of the limiting axis. Zoom 6 gives
            // 0.2, so on a 20-unit wide model 4 units come off each side.
            double ZoomFactor = Zoom / 30.0;

            // chart1 fills the panel minus the strips. A 1000×700 panel with a 100-pixel-high top
            // strip and an 80-pixel-wide left strip gives chart1 920 by 600 pixels.
            chart1.Height = panel1.Height - chart2.Height;
            chart1.Width = panel1.Width - chart3.Width;

            // Seeds the axes with the bare scaled model extents. The fitting loop derives its
            // margins from these ranges, so they must be set before it runs.
            chart1.ChartAreas[0].AxisY.Minimum = ScaleY(StringerModel.YCoordinates.Min());
            chart1.ChartAreas[0].AxisY.Maximum = ScaleY(StringerModel.YCoordinates.Max());
            chart1.ChartAreas[0].AxisX.Minimum = ScaleY(StringerModel.XCoordinates.Min());
            chart1.ChartAreas[0].AxisX.Maximum = ScaleY(StringerModel.XCoordinates.Max());

            // The fit runs twice. The margins DeltaX and DeltaY are derived from the current axis
            // ranges, so the second pass recomputes them from the ranges the first pass produced,
            // which brings the margins closer to the final view.
            for (int a = 0; a < 2; a++)
            {
                // Local axis maximum and minimum as scaled numbers.
                double DeltaY = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / (chart1.Height / 60 - 2); // 2 cm offset from focus
                // The chart size in pixels is divided by 60 in integer arithmetic and reduced by
                // 2, and the axis range is split into that many parts. A 600-pixel-high chart with
                // a 16-unit range gives 16 / (10 − 2) = 2 units of margin at each end.
                double DeltaX = (chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum) / (chart1.Width / 60 - 2); // 2 cm offset from focus

                // ratio1 is the height-to-width proportion of the model with margins, and ratio2
                // the same for the space chart1 gets. Comparing them decides which axis is fitted
                // to the model and which is widened so both axes keep the panel's proportions.
                double ratio1 = (ScaleY(StringerModel.YCoordinates.Max()) - ScaleY(StringerModel.YCoordinates.Min()) + 2 * DeltaY) / (ScaleX(StringerModel.XCoordinates.Max()) - ScaleX(StringerModel.XCoordinates.Min()) + 2 * DeltaX);
                double ratio2 = (panel1.Height - (double)chart2.Height) / (panel1.Width - (double)chart3.Width);

                // ratio2 ≥ ratio1 means the free space is relatively taller than the model, so
                // width is the limiting side. X is fitted with zoom and pan, and Y is widened by
                // Delta to match. A model ratio of 0.5 against a panel ratio of 0.8 takes this
                // branch.
                if (ratio2 >= ratio1)
                {
                    // XZoom is the amount trimmed from each end of the X range. The pan move is
                    // clamped to ±XZoom, so the window slides only over the trimmed part and never
                    // beyond the model plus margins.
                    double XZoom = ZoomFactor * (ScaleX(StringerModel.XCoordinates.Max()) - ScaleX(StringerModel.XCoordinates.Min()));

                    double Xmove = 0;
                    if (!double.IsNaN(RefX))
                    {
                        double max = ScaleX(StringerModel.XCoordinates.Max()) + DeltaX - XZoom;
                        double min = ScaleX(StringerModel.XCoordinates.Min()) - DeltaX + XZoom;

                        // Rearranged, the move is RefX − min − OfsetX·(max − min), the shift that
                        // puts RefX at fraction OfsetX of the window. With min 2, max 18, RefX 15
                        // and OfsetX 0.5 it is 5, and an XZoom of 4 clamps it to 4.
                        Xmove = Math.Min(Math.Max(RefX - OfsetX * max + OfsetX * min - min, -XZoom), XZoom);
                    }

                    chart1.ChartAreas[0].AxisX.Maximum = ScaleX(StringerModel.XCoordinates.Max()) + DeltaX - XZoom + Xmove;
                    chart1.ChartAreas[0].AxisX.Minimum = ScaleX(StringerModel.XCoordinates.Min()) - DeltaX + XZoom + Xmove;

                    // Delta is how much the Y range must grow beyond the model plus margins to
                    // match ratio2. A positive Delta pads half above and half below. A negative
                    // Delta means the zoomed X window leaves the model taller than the view.
                    double Delta = ratio2 * (chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum) - (ScaleY(StringerModel.YCoordinates.Max()) - ScaleY(StringerModel.YCoordinates.Min()) + 2 * DeltaX);
                    double Ymove = 0;
                    // Panning in Y happens only when Delta is negative, that is when the model
                    // overflows vertically. The move is then clamped between Delta/2 and −Delta/2,
                    // so the window stays over the model plus margins.
                    if (!double.IsNaN(RefY) && Delta < 0)
                    {
                        double max = ScaleY(StringerModel.YCoordinates.Max()) + DeltaY + Delta * 0.5;
                        double min = ScaleY(StringerModel.YCoordinates.Min()) - DeltaY - Delta * 0.5;

                        // Same fraction-of-window formula as for X. With an overflow of Delta = -6
                        // the move is held within -3..3.
                        Ymove = Math.Max(Math.Min(RefY - OfsetY * max + OfsetY * min - min, -Delta * 0.5), Delta * 0.5);
                    }

                    chart1.ChartAreas[0].AxisY.Maximum = ScaleY(StringerModel.YCoordinates.Max()) + DeltaY + Delta * 0.5 + Ymove;
                    chart1.ChartAreas[0].AxisY.Minimum = ScaleY(StringerModel.YCoordinates.Min()) - DeltaY - Delta * 0.5 + Ymove;
                }
                else
                {
                    // Height is the limiting side here. This branch mirrors the one above: Y is
                    // fitted, zoomed and panned, and X is widened by Delta. Delta divides by
                    // ratio2 because the matching X range is the Y range divided by the
                    // height-to-width ratio.
                    double YZoom = ZoomFactor * (ScaleY(StringerModel.YCoordinates.Max()) - ScaleY(StringerModel.YCoordinates.Min()));

                    double Ymove = 0;
                    if (!double.IsNaN(RefY))
                    {
                        double max = ScaleY(StringerModel.YCoordinates.Max()) + DeltaY - YZoom;
                        double min = ScaleY(StringerModel.YCoordinates.Min()) - DeltaY + YZoom;

                        Ymove = Math.Min(Math.Max(RefY - OfsetY * max + OfsetY * min - min, -YZoom), YZoom);
                    }

                    chart1.ChartAreas[0].AxisY.Maximum = ScaleY(StringerModel.YCoordinates.Max()) + DeltaY - YZoom + Ymove;
                    chart1.ChartAreas[0].AxisY.Minimum = ScaleY(StringerModel.YCoordinates.Min()) - DeltaY + YZoom + Ymove;

                    // A negative Delta means the zoomed Y window leaves the model wider than the
                    // view, which is the only case in which X panning applies below.
                    double Delta = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / ratio2 - (ScaleX(StringerModel.XCoordinates.Max()) - ScaleX(StringerModel.XCoordinates.Min()) + 2 * DeltaX);
                    double Xmove = 0;
                    if (!double.IsNaN(RefX) && Delta < 0)
                    {
                        double max = ScaleX(StringerModel.XCoordinates.Max()) + DeltaX + Delta * 0.5;
                        double min = ScaleX(StringerModel.XCoordinates.Min()) - DeltaX - Delta * 0.5;

                        Xmove = Math.Max(Math.Min(RefX - OfsetX * max + OfsetX * min - min, -Delta * 0.5), Delta * 0.5);
                    }

                    chart1.ChartAreas[0].AxisX.Maximum = ScaleX(StringerModel.XCoordinates.Max()) + DeltaX + Delta * 0.5 + Xmove;
                    chart1.ChartAreas[0].AxisX.Minimum = ScaleX(StringerModel.XCoordinates.Min()) - DeltaX - Delta * 0.5 + Xmove;
                }
            }

            // The strips copy chart1's range on their shared axis, so a tick drawn at ScaleX(x) in
            // chart2 sits above the same point in chart1. This has to run after the fit loop,
            // which sets the final ranges.
            chart2.Width = chart1.Width;
            chart2.ChartAreas[0].AxisX.Maximum = chart1.ChartAreas[0].AxisX.Maximum;
            chart2.ChartAreas[0].AxisX.Minimum = chart1.ChartAreas[0].AxisX.Minimum;
            chart2.ChartAreas[0].AxisY.Maximum = 0.5;
            chart2.ChartAreas[0].AxisY.Minimum = -0.1;

            // chart3 gets chart1's height and Y range so that row ticks and labels line up with
            // the drawing's grid lines.
            chart3.Height = chart1.Height;
            chart3.ChartAreas[0].AxisX.Maximum = 0.1;
            chart3.ChartAreas[0].AxisX.Minimum = -0.5;
            chart3.ChartAreas[0].AxisY.Maximum = chart1.ChartAreas[0].AxisY.Maximum;
            chart3.ChartAreas[0].AxisY.Minimum = chart1.ChartAreas[0].AxisY.Minimum;

            // Support symbol height in Y units for roughly 25 pixels of chart height. On a
            // 600-pixel chart with a 24-unit Y range this gives 24 / (600 / 25) = 1 unit.
            Functions.supportHeight = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / (chart1.Height / 25);

            // Find max load value
            FindMaxLoad(ShowModifiedSolution);

            // The load and reaction layers below divide by MaxLoad, so FindMaxLoad must run before
            // them. Shear fields are drawn in every view before the view-specific layers.
            DrawShearFields();

            // Each of the four views calls the same layer methods and passes hidden flags for the
            // layers it does not show instead of skipping them. A hidden layer empties or removes
            // its series, so the previous view's objects do not stay on the chart.
            if (displayOptions.activeView == ActiveView.Modelling)
            {
                // For the print version the top-strip gap labels are made read-only, which also
                // removes the add and remove buttons.
                if (PDFPrintSpecialVersion)
                {
                    DrawMeasurelines(false);
                }
                else
                {
                    DrawMeasurelines(true);
                }
                // Reactions and shear labels are off in this view; the call still runs so that
                // results from other views are cleared.
                DrawResults(false, false, false, false, ShowModifiedSolution);
                // False for both orientations hands the force-diagram helper an empty stringer
                // list.
                DrawStringerForces(false, false, ShowModifiedSolution);
                DrawShearReinforcementGroups(false);
                DrawStringerReinforcement(false);
                DrawStringers(true, true);
                DrawNodes(true);
                // DrawSupports clears every 'Reaction-' series before drawing reactions from the
                // supports' own values, so in this view those reactions are the ones that remain.
                DrawSupports(true);
                DrawLoads(true);
                DrawShearFieldLimitGroups(false);
                DrawSelectedStringers(true);
                DrawSelectedShearFields(true);
                DrawDiviationFromInitialSolution(false);
                DrawMaxReinforcementUtilization(false);
                // The unit legend lists the units of the labels this view shows: length, force and
                // shear force.
                DrawUnits(new List<GalmeVo.Library.Models.UnitModel> { Variables.UnitX, Variables.UnitF, Variables.UnitShear });
            }
            else if (displayOptions.activeView == ActiveView.ReactionsAndShearForces)
            {
                // Gap labels are read-only and buttons are removed outside Modelling.
                DrawMeasurelines(false);
                DrawStringers(true, true);
                DrawShearReinforcementGroups(false);
                DrawStringerReinforcement(false);
                DrawNodes(true);
                DrawSupports(true);
                if (PDFPrintSpecialVersion)
                {
                    DrawShearFieldLimitGroups(false);
                }
                else
                {
                    // Limit groups are outlined only in this view, and not in the print version.
                    DrawShearFieldLimitGroups(true);
                }
                // DrawResults runs after DrawSupports, clears the 'Reaction-' series that
                // DrawSupports drew and numbers its own from 0, so this view shows the calculated
                // solution's reactions.
                DrawResults(true, true, false, false, ShowModifiedSolution);
                DrawStringerForces(false, false, ShowModifiedSolution);
                DrawLoads(true);
                // Stringer selection is off in this view while shear field selection stays on.
                DrawSelectedStringers(false);
                DrawSelectedShearFields(true);
                DrawDiviationFromInitialSolution(true);
                DrawMaxReinforcementUtilization(false);
                DrawUnits(new List<GalmeVo.Library.Models.UnitModel> { Variables.UnitX, Variables.UnitF, Variables.UnitShear });
            }
            else if (displayOptions.activeView == ActiveView.StringerForces)
            {
                DrawMeasurelines(false);
                // Only the stringer-force-related flag is set; reactions and shear labels are
                // cleared.
                DrawResults(false, false, false, true, ShowModifiedSolution);
                // Stringers are drawn only in the orientations whose forces are shown, so each
                // force diagram has its stringers and nothing else.
                DrawStringerForces(DisplayOptions.showHorizontalStringerForces, DisplayOptions.showVerticalStringerForces, ShowModifiedSolution);
                DrawStringers(DisplayOptions.showHorizontalStringerForces, DisplayOptions.showVerticalStringerForces);
                DrawShearReinforcementGroups(false);
                DrawStringerReinforcement(false);
                DrawNodes(false);
                DrawSupports(false);
                DrawLoads(false);
                DrawShearFieldLimitGroups(false);
                DrawSelectedStringers(false);
                DrawSelectedShearFields(false);
                DrawDiviationFromInitialSolution(true);
                DrawMaxReinforcementUtilization(false);
                DrawUnits(new List<GalmeVo.Library.Models.UnitModel> { Variables.UnitX, Variables.UnitF });
            }
            else if (displayOptions.activeView == ActiveView.Reinforcement)
            {
                DrawMeasurelines(false);
                // Shear labels and stringer forces follow the reinforcement settings. Stringers
                // are drawn in both orientations only when shear forces are shown, otherwise both
                // orientations are switched off.
                DrawResults(false, ReinforcementSettings.ShowShearForces, false, false, ShowModifiedSolution);
                DrawStringerForces(ReinforcementSettings.ShowHorizontalStringerForces, ReinforcementSettings.ShowVerticalStringerForces, ShowModifiedSolution);
                if (ReinforcementSettings.ShowShearForces)
                {
                    DrawStringers(true, true);
                }
                else
                {
                    DrawStringers(false, false);
                }
                DrawShearReinforcementGroups(true);
                DrawStringerReinforcement(true);
                DrawNodes(false);
                DrawSupports(false);
                DrawLoads(false);
                DrawShearFieldLimitGroups(false);
                DrawSelectedStringers(true);
                DrawSelectedShearFields(true);
                DrawDiviationFromInitialSolution(false);
                DrawMaxReinforcementUtilization(true);
                // Units are added only for the label kinds switched on. With just shear forces and
                // shear descriptions on, the list is length, shear force and reinforcement.
                List<GalmeVo.Library.Models.UnitModel> units = new List<GalmeVo.Library.Models.UnitModel> { Variables.UnitX };
                if (reinforcementSettings.ShowVerticalStringerForces || reinforcementSettings.ShowHorizontalStringerForces)
                {
                    units.Add(Variables.UnitF);
                }
                if (reinforcementSettings.ShowShearForces)
                {
                    units.Add(Variables.UnitShear);
                }
                if ((reinforcementSettings.ShowHorizontalStringerDescription || reinforcementSettings.ShowVerticalStringerDescription) || reinforcementSettings.ShowShearDescription)
                {
                    units.Add(Variables.UnitReinforcement);
                }
                DrawUnits(units);
            }
            // Number overlays are switched off after every full redraw. The public number methods
            // can turn them back on afterwards.
            DrawStringerNumbers(false);
            DrawNodeNumbers(false);
            DrawShearFieldNumbers(false);
            // GetLicense is awaited once for the null test and again for ShowWatermark. The
            // watermark is drawn only when a license exists and asks for one.
            if (await _licenseService.GetLicense() != null && (await _licenseService.GetLicense()).ShowWatermark())
            {
                await DrawWaterMark();
            }
        }
        /// <summary>
        /// Keeps one point series of node markers in step with the nodes of every non-inactive
        /// stringer, reusing points. An existing point is moved only when its position changed,
        /// missing points are appended and surplus points are dropped from the end. With visible
        /// false the node list is empty, so every point is removed while the series itself stays.
        /// </summary>
        private static void DrawNodes(bool visible)
        {
            string NodeSeries = "Nodes";
            // The series is created on the first call and looked up by name on later calls.
            if (chart1.Series.IsUniqueName(NodeSeries))
            {
                Series node = new Series();
                node.Name = NodeSeries;
                node.ChartType = SeriesChartType.Point;
                node.MarkerStyle = MarkerStyle.Square;
                node.MarkerColor = System.Drawing.Color.Black;
                node.MarkerSize = 5;
                chart1.Series.Add(node);
            }

            // Stays empty when visible is false, which makes the sync below remove every marker.
            List<int> NodeList = new List<int>();

            if (visible)
            {
                for (int a = 0; a < StringerModel.Stringers.Count; a += 1)
                {
                    if (StringerModel.Stringers[a].Type != StringerType.Inactive)
                    {
                        NodeList.Add(StringerModel.Stringers[a].Node1);
                        NodeList.Add(StringerModel.Stringers[a].Node2);
                    }
                }
                // A node shared by several stringers is collected once per stringer; Distinct
                // leaves one marker per node.
                NodeList = NodeList.Distinct().ToList();
            }

            int node_counter = 0;
            for (int a = 0; a < NodeList.Count; a += 1)
            {
                // node_counter equals a at this point, so the i-th point of the series follows the
                // i-th node in the list. A changed list moves existing points instead of
                // recreating them.
                if (chart1.Series[NodeSeries].Points.Count > node_counter)
                {
                    if (chart1.Series[NodeSeries].Points[node_counter].XValue != ScaleX(StringerModel.Nodes[NodeList[a]].x()) || chart1.Series[NodeSeries].Points[node_counter].YValues[0] != ScaleY(StringerModel.Nodes[NodeList[a]].y()))
                    {
                        chart1.Series[NodeSeries].Points[node_counter].SetValueXY(ScaleX(StringerModel.Nodes[NodeList[a]].x()), ScaleY(StringerModel.Nodes[NodeList[a]].y()));
                    }
                    node_counter++;
                }
                else
                {
                    chart1.Series[NodeSeries].Points.AddXY(ScaleX(StringerModel.Nodes[NodeList[a]].x()), ScaleY(StringerModel.Nodes[NodeList[a]].y()));
                    node_counter++;
                }
            }
            // Trims from the end until the point count matches the node count; for example 12 old
            // points and 9 nodes remove the last 3.
            while (chart1.Series[NodeSeries].Points.Count > node_counter)
            {
                chart1.Series[NodeSeries].Points.RemoveAt(chart1.Series[NodeSeries].Points.Count - 1);
            }
        }
        /// <summary>
        /// Rebuilds the node-number label series from scratch. A null argument keeps the current
        /// state: it becomes true when a 'NodeNumbers' series already exists and false otherwise,
        /// so callers can refresh the labels after an edit without switching them on. The old
        /// series is removed first, so false hides the numbers.
        /// </summary>
        public static void DrawNodeNumbers(bool? Visible = null)
        {
            if (chart1 == null) return;
            if (Visible == null)
            {
                Visible = !chart1.Series.IsUniqueName("NodeNumbers");
            }
            if (!chart1.Series.IsUniqueName("NodeNumbers"))
            {
                chart1.Series.Remove(chart1.Series["NodeNumbers"]);
            }

            List<int> NodeList = new List<int>();

            if (Visible == true)
            {
                for (int a = 0; a < StringerModel.Stringers.Count; a += 1)
                {
                    if (StringerModel.Stringers[a].Type != StringerType.Inactive)
                    {
                        NodeList.Add(StringerModel.Stringers[a].Node1);
                        NodeList.Add(StringerModel.Stringers[a].Node2);
                    }
                }
                NodeList = NodeList.Distinct().ToList();
            }

            if (Visible == true)
            {
                List<double> x = new List<double>();
                List<double> y = new List<double>();
                List<double[]> textSize = new List<double[]>();
                for (int a = 0; a < NodeList.Count; a += 1)
                {
                    x.Add(ScaleX(StringerModel.Nodes[NodeList[a]].x()));
                    y.Add(ScaleY(StringerModel.Nodes[NodeList[a]].y()));
                    // Each number's text size is measured in chart1 axis units and passed with its
                    // position to the label helper.
                    textSize.Add(ChartSizeofText(NodeList[a].ToString(), chart1));
                }

                // The helper builds the whole label series from the parallel lists; x, y, numbers
                // and sizes stay aligned index by index.
                Series NodeNumberSeries = new AnnotationClass().NodeNumbers(x, y, NodeList, textSize);
                NodeNumberSeries.Name = "NodeNumbers";
                chart1.Series.Add(NodeNumberSeries);
            }
        }
        /// <summary>
        /// Collects non-inactive stringers of the requested orientations into two lists by type and
        /// hands each to the grouping helper. Active stringers are drawn as black solid lines and
        /// compression-only ones as dark gray dash-dot-dot lines; only these two types are
        /// collected. An orientation switched off leaves its stringers out of both lists, and the
        /// helper is still called under the names 'Stringer' and 'StringerCompressionOnly' with
        /// what remains.
        /// </summary>
        private static void DrawStringers(bool Hoizontal, bool vertical)
        {
            List<int> StringerList = new List<int>();
            List<int> StringerCompressionOnlyList = new List<int>();

            foreach (Stringer item in StringerModel.Stringers.Where(item => !(item.Type == StringerType.Inactive)))
            {
                if (item.Orientation == Orientation.Hoizontal && Hoizontal)
                {
                    if (item.Type == StringerType.Active)
                    {
                        StringerList.Add(item.Index);
                    }
                    else if (item.Type == StringerType.CompressionOnly)
                    {
                        StringerCompressionOnlyList.Add(item.Index);
                    }
                }
                else if (item.Orientation == Orientation.Vertical && vertical)
                {
                    if (item.Type == StringerType.Active)
                    {
                        StringerList.Add(item.Index);
                    }
                    else if (item.Type == StringerType.CompressionOnly)
                    {
                        StringerCompressionOnlyList.Add(item.Index);
                    }
                }
            }

            // Stringers
            List<StringerDrawingGroupModel> StringerGroups = DrawStringerHelper.GroupStringers(StringerList);
            // Regular stringers are drawn at width 1, the same width as compression-only ones;
            // line style and colour tell the two apart.
            DrawStringerHelper.DrawStringerGroups(StringerGroups, chart1, System.Drawing.Color.Black, "Stringer", 1, ChartDashStyle.Solid);

            // Stringers "Compression Only"
            List<StringerDrawingGroupModel> StringerCompressionOnlyGroups = DrawStringerHelper.GroupStringers(StringerCompressionOnlyList);
            System.Drawing.Color GrayColorCompressionOnly = System.Drawing.Color.FromArgb(64, 64, 64); //Dark gray
            DrawStringerHelper.DrawStringerGroups(StringerCompressionOnlyGroups, chart1, GrayColorCompressionOnly, "StringerCompressionOnly", 1, ChartDashStyle.DashDotDot);
        }
        /// <summary>
        /// Uses the same null-keeps-state rule as DrawNodeNumbers. When shown, it first redraws
        /// stringers in both orientations and the stringer selection, so every numbered stringer is
        /// drawn even in views that had hidden one orientation. Labels sit at each stringer's
        /// midpoint, and the numbers are positions in the Stringers list, not the stringers' Index
        /// values.
        /// </summary>
        public static void DrawStringerNumbers(bool? Visible = null, bool isSupport = false)
        {
            if (chart1 == null) return;
            if (Visible == null)
            {
                Visible = !chart1.Series.IsUniqueName("StringerNumbers");
            }
            if (!chart1.Series.IsUniqueName("StringerNumbers"))
            {
                chart1.Series.Remove(chart1.Series["StringerNumbers"]);
            }

            List<int> StingerList = new List<int>();

            if (Visible == true)
            {
                // These redraws change the stringer layer of the current view: a view that showed
                // one orientation shows both while numbers are on.
                DrawStringers(true, true);
                DrawSelectedStringers(true);

                for (int a = 0; a < StringerModel.Stringers.Count; a += 1)
                {
                    if (StringerModel.Stringers[a].Type != StringerType.Inactive)
                    {
                        StingerList.Add(a);
                    }
                }
                StingerList = StingerList.Distinct().ToList();
            }

            if (Visible == true)
            {
                List<double> x = new List<double>();
                List<double> y = new List<double>();
                List<double[]> textSize = new List<double[]>();
                List<bool> isLastRow = new List<bool>();
                for (int a = 0; a < StingerList.Count; a += 1)
                {
                    x.Add(ScaleX((StringerModel.Nodes[StringerModel.Stringers[StingerList[a]].Node1].x() + StringerModel.Nodes[StringerModel.Stringers[StingerList[a]].Node2].x()) * 0.5));
                    y.Add(ScaleY((StringerModel.Nodes[StringerModel.Stringers[StingerList[a]].Node1].y() + StringerModel.Nodes[StringerModel.Stringers[StingerList[a]].Node2].y()) * 0.5));
                    textSize.Add(ChartSizeofText(StingerList[a].ToString(), chart1));
                    // Positions at or beyond (XCoordinates.Length − 1) × YCoordinates.Length are
                    // flagged for the helper. With 4 x and 3 y coordinates, positions 0 to 8 get
                    // false and 9 onward true.
                    if (StingerList[a] < (StringerModel.XCoordinates.Length - 1) * StringerModel.YCoordinates.Length)
                    {
                        isLastRow.Add(false);
                    }
                    else
                    {
                        isLastRow.Add(true);
                    }
                }

                Series StringerNumberSeries = new AnnotationClass().StringerNumbers(x, y, StingerList, textSize, isLastRow, isSupport);
                StringerNumberSeries.Name = "StringerNumbers";
                chart1.Series.Add(StringerNumberSeries);
            }
        }
        /// <summary>
        /// Selects the stringers, or shear fields, of the current row of a grid, through the
        /// form's select helper for that grid.
        /// </summary>
        public static void SelectStringers(System.Windows.Forms.DataGridView dataGridView)
        {
            CyveVik.SelectGridRow(dataGridView);
        }
        /// <summary>
        /// Forwards to the same form helper as SelectStringers; which kind of item gets selected
        /// depends only on the grid passed in.
        /// </summary>
        public static void SelectShearFields(System.Windows.Forms.DataGridView dataGridView)
        {
            CyveVik.SelectGridRow(dataGridView);
        }
        /// <summary>
        /// Highlights the public selection list as width-5 red lines at alpha 200. When selection
        /// is not allowed, the helper is called with an empty group list under the same
        /// 'SelectedStringer' name instead of not being called, the same way the trailing loops in
        /// the reinforcement methods pass empty lists for stale names.
        /// </summary>
        private static void DrawSelectedStringers(bool AllowSelection)
        {
            List<StringerDrawingGroupModel> SelectedGroups = new List<StringerDrawingGroupModel>();
            if (AllowSelection)
            {
                SelectedGroups = DrawStringerHelper.GroupStringers(SelectedStringers);
            }
            DrawStringerHelper.DrawStringerGroups(SelectedGroups, chart1, System.Drawing.Color.FromArgb(200, System.Drawing.Color.Red), "SelectedStringer", 5, ChartDashStyle.Solid);
        }
        /// <summary>
        /// Draws three things on chart1: stringers in tension as width-2 black lines, each stringer
        /// reinforcement group in its own colour at width 5, and one text label per drawn group
        /// segment with the bar count and diameter. Group series are named
        /// 'StringerReinforcementGroup-{Index}', and the last loop passes empty lists for indices
        /// beyond the current group count. The text series is removed on every call and added again
        /// only when visible.
        /// </summary>
        private static void DrawStringerReinforcement(bool visible)
        {
            // The old description series is removed up front so that hiding the layer also hides
            // its text.
            if (!chart1.Series.IsUniqueName("ReinforcementText"))
            {
                chart1.Series.Remove(chart1.Series["ReinforcementText"]);
            }

            List<string> TextList = new List<string>();
            List<double> xCoor = new List<double>();
            List<double> yCoor = new List<double>();
            List<double[]> xCoorDep = new List<double[]>();
            List<bool> Orientations = new List<bool>();
            //Stringer Forces
            List<StringerDrawingGroupModel> TensionStringersGroup = new List<StringerDrawingGroupModel>();
            // With visible false, TensionStringersGroup stays empty and the helper is called with
            // nothing for 'TensionStringers'.
            if (visible)
            {
                List<int> tensionStringersList = new List<int>();
                List<Results.StringerResult> stringerResults;
                // Tension is read from the envelope maximum of the modified solution when one has
                // been calculated, otherwise from the initial one. When neither exists, no
                // stringer is marked.
                if (StringerModel.CalculatedModifiedSolution)
                {
                    stringerResults = StringerModel.EnvelopeLoadCombinationMax.ModifiedSolution.StringerResults;
                }
                else if (StringerModel.CalculatedInitialSolution)
                {
                    stringerResults = StringerModel.EnvelopeLoadCombinationMax.InitialSolution.StringerResults;
                }
                else
                {
                    stringerResults = new List<Results.StringerResult>();
                }
                foreach (Results.StringerResult result in stringerResults)
                {
                    // A stringer counts as in tension when either end force is positive, so end
                    // forces -3 and 2 mark it.
                    if (result.StringerForce1 > 0 || result.StringerForce2 > 0)
                    {
                        tensionStringersList.Add(result.stringer.Index);
                    }
                }
                TensionStringersGroup = DrawStringerHelper.GroupStringers(tensionStringersList);
            }
            DrawStringerHelper.DrawStringerGroups(TensionStringersGroup, chart1, System.Drawing.Color.Black, "TensionStringers", 2, ChartDashStyle.Solid);

            // ReinforcementGroups
            foreach (Reinforcement.StringerReinforcementGroupModel reinfGroup in StringerModel.StringerReinforcementGroups)
            {

                List<StringerDrawingGroupModel> ReinfGroup = new List<StringerDrawingGroupModel>();
                if (visible)
                {
                    List<int> ReinfStringerList = new List<int>();
                    foreach (Stringer stringer in reinfGroup.Stringers)
                    {
                        ReinfStringerList.Add(stringer.Index);
                    }
                    ReinfGroup = DrawStringerHelper.GroupStringers(ReinfStringerList);
                }
                // Each group's series name carries its Index, so a group keeps the same series
                // across redraws. Width 5 makes the group colour show around the thinner stringer
                // lines.
                DrawStringerHelper.DrawStringerGroups(ReinfGroup, chart1, reinfGroup.Color, string.Format("StringerReinforcementGroup-{0}", reinfGroup.Index), 5, ChartDashStyle.Solid);

                foreach (StringerDrawingGroupModel item in ReinfGroup)
                {
                    // Vertical segments (EndX equal to StartX_real) get no label when vertical
                    // descriptions are off, and horizontal ones (EndY equal to StartY) none when
                    // horizontal descriptions are off.
                    if ((item.EndX == item.StartX_real && !ReinforcementSettings.ShowVerticalStringerDescription) || (item.EndY == item.StartY && !ReinforcementSettings.ShowHorizontalStringerDescription))
                    {
                    }
                    else
                    {
                        // The text is the bar count n, then ϕ, then the converted diameter; n 4
                        // and a diameter converting to 12 give '4ϕ12'.
                        string text = string.Format("{0}ϕ{1}", reinfGroup.n, Variables.UnitReinforcement.ConvertToUnit(reinfGroup.ø, false));
                        TextList.Add(text);
                        xCoorDep.Add(ChartSizeofText(text, chart1));
                        // Horizontal segments anchor their label at the end point and vertical
                        // ones at the start point; the Orientations flag (false for horizontal)
                        // tells the helper which.
                        if (item.StartY == item.EndY)
                        {
                            xCoor.Add(ScaleX(item.EndX));
                            yCoor.Add(ScaleY(item.EndY));
                            Orientations.Add(false);
                        }
                        else
                        {
                            xCoor.Add(ScaleX(item.StartX));
                            yCoor.Add(ScaleY(item.StartY));
                            Orientations.Add(true);
                        }
                    }
                }
            }

            if (visible)
            {
                // Built after the loop because the helper takes all labels at once; TextList,
                // coordinates, sizes and flags stay aligned index by index.
                Series ReinforcementText = new AnnotationClass().StringerReinforcementDescription(xCoor, yCoor, TextList, xCoorDep, Orientations);
                ReinforcementText.Name = "ReinforcementText";
                chart1.Series.Add(ReinforcementText);
            }
            // Group Index values are taken as 1..Count, so the first stale number is Count + 1.
            // The loop keeps passing empty lists while a series named '…-{index}-0' exists; going
            // from 5 groups to 3 clears 4 and 5 and stops at 6.
            int index = StringerModel.StringerReinforcementGroups.Count + 1;
            while (!chart1.Series.IsUniqueName(string.Format("StringerReinforcementGroup-{0}-0", index)))
            {
                List<StringerDrawingGroupModel> empty = new List<StringerDrawingGroupModel>();

                DrawStringerHelper.DrawStringerGroups(empty, chart1, System.Drawing.Color.Blue, string.Format("StringerReinforcementGroup-{0}", index), 3, ChartDashStyle.Solid);

                index++;
            }
        }
        /// <summary>
        /// Picks which calculated solution to show and which stringers to pass to the force-diagram
        /// helper. The modified solution is used only when it is asked for and already calculated,
        /// otherwise the initial one. Without a matching calculation, or with both orientations
        /// off, the helper gets an empty stringer list. Vertical stringers are listed before
        /// horizontal ones.
        /// </summary>
        private static void DrawStringerForces(bool hoizontal, bool vertical, bool ShowModifiedSolution)
        {
            bool IsCalculated = StringerModel.IsCalculated;
            Results.CalculationResults LoadCombinationSolution = new Results.CalculationResults();
            List<Stringer> Stringers = new List<Stringer>();

            // When the initial solution is shown, only its own calculated flag counts;
            // StringerModel.IsCalculated is used for the modified view.
            if (!ShowModifiedSolution)
            {
                IsCalculated = StringerModel.CalculatedInitialSolution;
            }

            // Even when ShowModifiedSolution is true, the initial solution is used if the modified
            // one has not been calculated for this load combination.
            if (IsCalculated && ShowModifiedSolution == true && LoadCombination.ModifiedSolution.Calculated)
            {
                LoadCombinationSolution = LoadCombination.ModifiedSolution;
            }
            else
            {
                LoadCombinationSolution = LoadCombination.InitialSolution;
            }

            // Stringers of every type are passed, including inactive ones; filtering by type is
            // left to the helper.
            if (IsCalculated && (vertical || hoizontal))
            {
                if (vertical)
                {
                    Stringers.AddRange(StringerModel.Stringers.Where(item => item.Orientation == Orientation.Vertical));
                }
                if (hoizontal)
                {
                    Stringers.AddRange(StringerModel.Stringers.Where(item => item.Orientation == Orientation.Hoizontal));
                }
            }

            // The helper is called in every case, including with an empty list.
            DrawStringerForceHelper.DrawStringerForces(chart1, Stringers, LoadCombinationSolution);
        }
        /// <summary>
        /// Draws every active shear field with a non-negative index as filled groups. Groups the
        /// helper marks Inactive are drawn light gray under 'InactiveShearField', and the rest dark
        /// gray under 'ShearField'. Fields with a negative index are left out of the drawing.
        /// </summary>
        private static void DrawShearFields()
        {
            List<int> ActiveShearFieldList = new List<int>();
            foreach (ShearField ShearField in StringerModel.ShearFields.Where(item => item.Active))
            {
                if (ShearField.Index < 0)
                {
                    // L Closing ShearField to solve rocking problem
                }
                else
                {
                    ActiveShearFieldList.Add(ShearField.Index);
                }
            }
            // The true flag is the grouping option this layer uses; the selection, limit and
            // reinforcement layers pass false.
            List<ShearFieldDrawingGroupModel> ShearFieldGroups = DrawShearFieldHelper.GroupShearFields(ActiveShearFieldList, true);
            DrawShearFieldHelper.DrawShearGroups(ShearFieldGroups.Where(item => !item.Inactive).ToList(), chart1, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray, "ShearField", true);
            DrawShearFieldHelper.DrawShearGroups(ShearFieldGroups.Where(item => item.Inactive).ToList(), chart1, System.Drawing.Color.LightGray, System.Drawing.Color.LightGray, "InactiveShearField", true);
        }
        /// <summary>
        /// Uses the same null-keeps-state rule as DrawNodeNumbers. When shown, it first redraws
        /// stringers in both orientations and the shear field selection. Then each active field is
        /// labelled with its position in ShearFields, at the midpoint between the top stringer's
        /// first node and the bottom stringer's second node.
        /// </summary>
        public static void DrawShearFieldNumbers(bool? Visible = null)
        {
            if (chart1 == null) return;
            if (Visible == null)
            {
                Visible = !chart1.Series.IsUniqueName("ShearFieldNumbers");
            }
            if (!chart1.Series.IsUniqueName("ShearFieldNumbers"))
            {
                chart1.Series.Remove(chart1.Series["ShearFieldNumbers"]);
            }

            List<int> ShearFieldList = new List<int>();

            if (Visible == true)
            {
                DrawStringers(true, true);
                DrawSelectedShearFields(true);

                for (int a = 0; a < StringerModel.ShearFields.Count; a += 1)
                {
                    if (StringerModel.ShearFields[a].Active)
                    {
                        ShearFieldList.Add(a);
                    }
                }
                ShearFieldList = ShearFieldList.Distinct().ToList();
            }

            if (Visible == true)
            {
                List<double> x = new List<double>();
                List<double> y = new List<double>();
                List<double[]> textSize = new List<double[]>();
                for (int a = 0; a < ShearFieldList.Count; a += 1)
                {
                    // For a rectangular field in which those two nodes are opposite corners, this
                    // midpoint is the field centre.
                    x.Add(ScaleX((StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[ShearFieldList[a]].StringerTop].Node1].x() + StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[ShearFieldList[a]].StringerBottom].Node2].x()) * 0.5));
                    y.Add(ScaleY((StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[ShearFieldList[a]].StringerTop].Node1].y() + StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[ShearFieldList[a]].StringerBottom].Node2].y()) * 0.5));
                    textSize.Add(ChartSizeofText(ShearFieldList[a].ToString(), chart1));
                }

                Series ShearFieldNumbers = new AnnotationClass().ShearFieldNumbers(x, y, ShearFieldList, textSize);
                ShearFieldNumbers.Name = "ShearFieldNumbers";
                chart1.Series.Add(ShearFieldNumbers);
            }
        }
        /// <summary>
        /// Highlights the public shear field selection in red at alpha 90 for both colours, under
        /// the 'SelectedShearField' name.
        /// </summary>
        private static void DrawSelectedShearFields(bool AllowSelection)
        {
            List<ShearFieldDrawingGroupModel> SelectedGroups = DrawShearFieldHelper.GroupShearFields(SelectedShearFields, false);
            DrawShearFieldHelper.DrawShearGroups(SelectedGroups, chart1, System.Drawing.Color.FromArgb(90, System.Drawing.Color.Red), System.Drawing.Color.FromArgb(90, System.Drawing.Color.Red), "SelectedShearField", false);
        }
        /// <summary>
        /// Outlines each limit group's active fields with a non-negative index, using transparent
        /// as the first colour and the group colour as the second. With visible false, each group's
        /// series gets an empty list. Series for indices beyond the current group count get empty
        /// lists through the same index walk as in DrawStringerReinforcement.
        /// </summary>
        private static void DrawShearFieldLimitGroups(bool visible)
        {
            foreach (LimitGroups.ShearFieldLimitGroupModel ReinfGroup in StringerModel.ShearFieldLimitGroups)
            {
                List<ShearFieldDrawingGroupModel> ShearFieldLimitGroup = new List<ShearFieldDrawingGroupModel>();
                if (visible)
                {
                    List<int> shearFieldList = new List<int>();
                    foreach (ShearField shearField in ReinfGroup.ShearFields)
                    {
                        if (shearField.Active)
                        {
                            if (shearField.Index < 0)
                            {
                                // L Closing ShearField to solve rocking problem
                            }
                            else
                            {
                                shearFieldList.Add(shearField.Index);
                            }
                        }
                    }
                    ShearFieldLimitGroup = DrawShearFieldHelper.GroupShearFields(shearFieldList, false);
                }
                // Every group is passed to the helper in each call, with an empty list when
                // hidden, so its series name stays in step with the visible flag.
                DrawShearFieldHelper.DrawShearGroups(ShearFieldLimitGroup, chart1, System.Drawing.Color.Transparent, ReinfGroup.Color, string.Format("ShearFieldLimitGroup-{0}", ReinfGroup.Index), false);
            }

            // Group Index values are taken as 1..Count; the walk stops at the first index that has
            // no '-0' series.
            int index = StringerModel.ShearFieldLimitGroups.Count + 1;
            while (!chart1.Series.IsUniqueName(string.Format("ShearFieldLimitGroup-{0}-0", index)))
            {
                List<ShearFieldDrawingGroupModel> empty = new List<ShearFieldDrawingGroupModel>();

                DrawShearFieldHelper.DrawShearGroups(empty, chart1, System.Drawing.Color.Transparent, System.Drawing.Color.FromArgb(90, System.Drawing.Color.Red), string.Format("ShearFieldLimitGroup-{0}", index), false);

                index++;
            }
        }
        /// <summary>
        /// Draws each shear reinforcement group as coloured outlines and collects one or two text
        /// labels per drawn region. Labels anchor at the region's StartX and StartY1. A group with
        /// the same diameter and spacing in X and Y gets one 'XY' label. Otherwise it gets an 'X'
        /// label with the '#' marker and a 'Y' label without it, both at the same point. The text
        /// is added only when the layer is visible and shear descriptions are on.
        /// </summary>
        private static void DrawShearReinforcementGroups(bool visible)
        {
            if (!chart1.Series.IsUniqueName("ShearReinforcementText"))
            {
                chart1.Series.Remove(chart1.Series["ShearReinforcementText"]);
            }

            string hash = "#";

            // The size of '#' alone is measured and passed to the label helper next to the full
            // label sizes.
            double[] text2 = ChartSizeofText(hash, chart1);

            List<string> TextList = new List<string>();
            List<double> xCoor = new List<double>();
            List<double> yCoor = new List<double>();
            List<double[]> xCoorDep = new List<double[]>();
            List<string> Orientations = new List<string>();

            foreach (Reinforcement.ShearReinforcementGroupModel ReinfGroup in StringerModel.ShearReinforcementGroups)
            {
                List<ShearFieldDrawingGroupModel> shearReinforcementGroup = new List<ShearFieldDrawingGroupModel>();
                if (visible)
                {
                    List<int> ShearReinfFieldList = new List<int>();
                    foreach (ShearField ShearField in ReinfGroup.ShearFields)
                    {
                        // Inactive fields are dropped; unlike in the limit groups, negative
                        // indices are kept here.
                        if (ShearField.Active)
                        {
                            ShearReinfFieldList.Add(ShearField.Index);
                        }
                    }
                    shearReinforcementGroup = DrawShearFieldHelper.GroupShearFields(ShearReinfFieldList, false);
                }
                // Named by group Index like the limit groups, with a transparent first colour and
                // the group colour second.
                DrawShearFieldHelper.DrawShearGroups(shearReinforcementGroup, chart1, System.Drawing.Color.Transparent, ReinfGroup.Color, string.Format("ShearReinforcementGroup-{0}", ReinfGroup.Index), false);

                foreach (ShearFieldDrawingGroupModel item in shearReinforcementGroup)
                {
                    double xx = ScaleX(item.StartX);
                    double yy = ScaleY(item.StartY1);
                    // With nLayers 2 and equal bars both ways, the single label reads '# 2xϕ'
                    // followed by the converted diameter, a slash and the converted spacing.
                    if (ReinfGroup.øX == ReinfGroup.øY && ReinfGroup.SpacingX == ReinfGroup.SpacingY)
                    {
                        xCoor.Add(xx);
                        yCoor.Add(yy);

                        string text1 = string.Format("{0} {1}xϕ{2}/{3}", hash, ReinfGroup.nLayers, Variables.UnitReinforcement.ConvertToUnit(ReinfGroup.øX, false), Variables.UnitReinforcement.ConvertToUnit(ReinfGroup.SpacingX, false));
                        TextList.Add(text1);
                        xCoorDep.Add(ChartSizeofText(text1, chart1));
                        Orientations.Add("XY");
                    }
                    else
                    {
                        xCoor.Add(xx);
                        yCoor.Add(yy);

                        string text2text1 = string.Format("{0} {1}xϕ{2}/{3}", hash, ReinfGroup.nLayers, Variables.UnitReinforcement.ConvertToUnit(ReinfGroup.øX, false), Variables.UnitReinforcement.ConvertToUnit(ReinfGroup.SpacingX, false));
                        TextList.Add(text2text1);
                        xCoorDep.Add(ChartSizeofText(text2text1, chart1));
                        Orientations.Add("X");

                        xCoor.Add(xx);
                        yCoor.Add(yy);

                        text2text1 = string.Format("{0}xϕ{1}/{2}", ReinfGroup.nLayers, Variables.UnitReinforcement.ConvertToUnit(ReinfGroup.øY, false), Variables.UnitReinforcement.ConvertToUnit(ReinfGroup.SpacingY, false));
                        TextList.Add(text2text1);
                        xCoorDep.Add(ChartSizeofText(text2text1, chart1));
                        Orientations.Add("Y");
                    }
                }
            }

            // Labels are collected even when hidden, but the series is added only when both the
            // layer and shear descriptions are on.
            if (visible && ReinforcementSettings.ShowShearDescription)
            {
                Series ReinforcementText = new AnnotationClass().ShearReinforcementDescription(xCoor, yCoor, TextList, xCoorDep, text2, Orientations);
                ReinforcementText.Name = "ShearReinforcementText";
                chart1.Series.Add(ReinforcementText);
            }

            // Clears series for group numbers beyond Count, as in the other group layers.
            int index = StringerModel.ShearReinforcementGroups.Count + 1;
            while (!chart1.Series.IsUniqueName(string.Format("ShearReinforcementGroup-{0}-0", index)))
            {
                List<ShearFieldDrawingGroupModel> empty = new List<ShearFieldDrawingGroupModel>();

                DrawShearFieldHelper.DrawShearGroups(empty, chart1, System.Drawing.Color.FromArgb(90, System.Drawing.Color.Red), System.Drawing.Color.FromArgb(90, System.Drawing.Color.Red), string.Format("ShearReinforcementGroup-{0}", index), false);

                index++;
            }
        }
        /// <summary>
        /// Redraws node and stringer support symbols and their reaction arrows, taking each
        /// support's custom reaction for the current load combination. Every old 'Support-',
        /// 'Reaction-', 'StringerSupport-' and 'StringerReaction-' series is removed first and new
        /// ones are numbered from 0. Numbering without gaps matters because the removal loops stop
        /// at the first missing number. 'Reaction-' names are shared with DrawResults, so whichever
        /// of the two runs later in a view decides which reactions remain.
        /// </summary>
        private static void DrawSupports(bool Show)
        {
            // Clean
            int SupportSeriesCounter = 0;
            int ReactionSeriesCounter = 0;
            // Removes Support-0, Support-1 and so on until a number is missing; the counters then
            // restart at 0 for the new series.
            while (!chart1.Series.IsUniqueName("Support-" + SupportSeriesCounter.ToString()))
            {
                chart1.Series.Remove(chart1.Series["Support-" + SupportSeriesCounter.ToString()]);
                SupportSeriesCounter++;
            }
            while (!chart1.Series.IsUniqueName("Reaction-" + ReactionSeriesCounter.ToString()))
            {
                chart1.Series.Remove(chart1.Series["Reaction-" + ReactionSeriesCounter.ToString()]);
                ReactionSeriesCounter++;
            }
            SupportSeriesCounter = 0;
            ReactionSeriesCounter = 0;

            // Node
            if (Show)
            {
                // Only active supports attached to a node are drawn.
                foreach (Supports.NodeSupport item in StringerModel.NodeSupports.Where(Item => Item.Node != null && Item.Active))
                {
                    #region Supports
                    // Both directions fixed gives a SimpleSupport symbol at angle 0. Only Fy fixed
                    // gives a roller at angle 0, and only Fx fixed a roller turned to 270. With
                    // neither fixed no symbol is drawn, and the reaction checks below also skip
                    // the node.
                    if (item.FxFixed && item.FyFixed)
                    {
                        double SupportAngle = 0;
                        Series[] Support = new SimpleSupport().Plot(ScaleX(item.Node.x()), ScaleY(item.Node.y()), SupportAngle);
                        foreach (Series item1 in Support)
                        {
                            item1.Name = "Support-" + SupportSeriesCounter.ToString();
                            SupportSeriesCounter++;
                            chart1.Series.Add(item1);
                        }
                    }
                    else if (!item.FxFixed && item.FyFixed)
                    {
                        // Roller support
                        double SupportAngle = 0;
                        Series[] Support = new RollerSupport().Plot(ScaleX(item.Node.x()), ScaleY(item.Node.y()), SupportAngle);
                        foreach (Series item1 in Support)
                        {
                            item1.Name = "Support-" + SupportSeriesCounter.ToString();
                            SupportSeriesCounter++;
                            chart1.Series.Add(item1);
                        }
                    }
                    else if (item.FxFixed && !item.FyFixed)
                    {
                        // Roller support
                        double SupportAngle = 90 + 180;
                        Series[] Support = new RollerSupport().Plot(ScaleX(item.Node.x()), ScaleY(item.Node.y()), SupportAngle);
                        foreach (Series item1 in Support)
                        {
                            item1.Name = "Support-" + SupportSeriesCounter.ToString();
                            SupportSeriesCounter++;
                            chart1.Series.Add(item1);
                        }
                    }

                    #endregion

                    #region Reactions
                    {
                        // A reaction is drawn only for a fixed direction with a reported value.
                        // The arrow size is the signed reaction over MaxLoad and the label shows
                        // its absolute value, so -30 with a MaxLoad of 60 gives size -0.5 and
                        // label 30 in the force unit. Fx arrows use angle 90 and Fy arrows angle
                        // 0.
                        double? SupportReaction = item.GetCustomFxReaction(LoadCombination);
                        if (item.FxFixed && SupportReaction != null)
                        {
                            string Series2 = Variables.UnitF.ConvertToUnit(Math.Abs((double)SupportReaction), false);
                            Series[] Reaction = new GeneralDrawings.Supports.Reaction().PlotSupportReactions((double)SupportReaction / MaxLoad, ScaleX(item.Node.x()), ScaleY(item.Node.y()), Series2, ChartSizeofText(Series2, chart1), 90);
                            foreach (Series item1 in Reaction)
                            {
                                item1.Name = "Reaction-" + ReactionSeriesCounter.ToString();
                                ReactionSeriesCounter++;
                                chart1.Series.Add(item1);
                            }
                        }
                    }
                    {
                        double? SupportReaction = item.GetCustomFyReaction(LoadCombination);
                        if (item.FyFixed && SupportReaction != null)
                        {
                            string Series2 = Variables.UnitF.ConvertToUnit(Math.Abs((double)SupportReaction), false);
                            Series[] Reaction = new GeneralDrawings.Supports.Reaction().PlotSupportReactions((double)SupportReaction / MaxLoad, ScaleX(item.Node.x()), ScaleY(item.Node.y()), Series2, ChartSizeofText(Series2, chart1), 0);
                            foreach (Series item1 in Reaction)
                            {
                                item1.Name = "Reaction-" + ReactionSeriesCounter.ToString();
                                ReactionSeriesCounter++;
                                chart1.Series.Add(item1);
                            }
                        }
                    }
                    #endregion
                }
            }

            // Clean
            SupportSeriesCounter = 0;
            // Stringer supports use their own series prefixes and are cleared the same way before
            // redrawing.
            ReactionSeriesCounter = 0;
            while (!chart1.Series.IsUniqueName("StringerSupport-" + SupportSeriesCounter.ToString()))
            {
                chart1.Series.Remove(chart1.Series["StringerSupport-" + SupportSeriesCounter.ToString()]);
                SupportSeriesCounter++;
            }
            while (!chart1.Series.IsUniqueName("StringerReaction-" + ReactionSeriesCounter.ToString()))
            {
                chart1.Series.Remove(chart1.Series["StringerReaction-" + ReactionSeriesCounter.ToString()]);
                ReactionSeriesCounter++;
            }
            SupportSeriesCounter = 0;
            ReactionSeriesCounter = 0;

            // STringer
            if (Show)
            {
                // Only active supports attached to a stringer are drawn; a fixed one becomes one
                // series along the stringer between its two nodes.
                foreach (Supports.StringerSupport item in StringerModel.StringerSupports.Where(item => item.Stringer != null && item.Active))
                {
                    #region supports
                    if (item.Fixed)
                    {
                        // Plot stringer
                        double angle = 0;
                        string ForceReaction = "";
                        if (item.GetCustomReaction(LoadCombination) != null)
                        {
                            if (item.Stringer.Orientation == Orientation.Hoizontal)
                            {
                                ForceReaction = Variables.UnitF.ConvertToUnit((double)item.GetCustomReaction(LoadCombination), false);
                                angle = -(double)item.GetCustomReaction(LoadCombination) / MaxLoad;
                            }
                            else
                            {
                                ForceReaction = Variables.UnitF.ConvertToUnit(-(double)item.GetCustomReaction(LoadCombination), false);
                                angle = (double)item.GetCustomReaction(LoadCombination) / MaxLoad;
                            }
                        }
                        Series Support = new GeneralDrawings.Supports.StringerSupport().Plot(ScaleX(StringerModel.Nodes[item.Stringer.Node1].x()), ScaleY(StringerModel.Nodes[item.Stringer.Node1].y()), ScaleX(StringerModel.Nodes[item.Stringer.Node2].x()), ScaleY(StringerModel.Nodes[item.Stringer.Node2].y()));
                        Support.Name = "StringerSupport-" + SupportSeriesCounter.ToString();
                        chart1.Series.Add(Support);
                        SupportSeriesCounter++;
                    }
                    #endregion

                    #region Reactions
                    // The reaction arrow spans the stringer's two nodes and is sized like node
                    // reactions, the signed reaction over MaxLoad, with the absolute value as
                    // label.
                    if (item.Fixed && item.GetCustomReaction(LoadCombination) != null)
                    {
                        string SupportReaction = Variables.UnitF.ConvertToUnit(Math.Abs((double)item.GetCustomReaction(LoadCombination)), false);
                        Series[] Reaction = new GeneralDrawings.Supports.Reaction().PlotStringerReactions(ScaleX(StringerModel.Nodes[item.Stringer.Node1].x()), ScaleY(StringerModel.Nodes[item.Stringer.Node1].y()), ScaleX(StringerModel.Nodes[item.Stringer.Node2].x()), ScaleY(StringerModel.Nodes[item.Stringer.Node2].y()), (double)item.GetCustomReaction(LoadCombination) / MaxLoad, SupportReaction, ChartSizeofText(SupportReaction, chart1));
                        foreach (Series item1 in Reaction)
                        {
                            item1.Name = "StringerReaction-" + ReactionSeriesCounter.ToString();
                            ReactionSeriesCounter++;
                            chart1.Series.Add(item1);
                        }
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Draws reactions and shear force labels from the calculated solution of the current load
        /// combination. Reaction series reuse the 'Reaction-' names, which are cleared and
        /// renumbered from 0 on every call. Shear labels go into one 'ShearForcesResults' series,
        /// which is replaced when shown and removed otherwise.
        /// </summary>
        private static void DrawResults(bool Reactions, bool ShearForces, bool VerticalStringerForces, bool HoizontalStringerForces, bool ShowModifiedSolution)
        {
            // Clean
            int ReactionSeriesCounter = 0;
            while (!chart1.Series.IsUniqueName("Reaction-" + ReactionSeriesCounter.ToString()))
            {
                chart1.Series.Remove(chart1.Series["Reaction-" + ReactionSeriesCounter.ToString()]);
                ReactionSeriesCounter++;
            }
            ReactionSeriesCounter = 0;

            // Determine correct IsCalculated and LoadCombination.Solution
            bool IsCalculated = StringerModel.IsCalculated;
            // When the initial solution is shown, its own calculated flag decides whether anything
            // is drawn.
            if (!ShowModifiedSolution)
            {
                IsCalculated = StringerModel.CalculatedInitialSolution;
            }

            if (IsCalculated && Reactions)
            {
                Results.CalculationResults LoadCombinationSolution = new Results.CalculationResults();
                // Modified results are used only when asked for and already calculated, otherwise
                // the initial solution.
                if (ShowModifiedSolution && LoadCombination.ModifiedSolution.Calculated)
                {
                    LoadCombinationSolution = LoadCombination.ModifiedSolution;
                }
                else
                {
                    LoadCombinationSolution = LoadCombination.InitialSolution;
                }

                // Node Reactions
                for (int a = 0; a < LoadCombinationSolution.NodeReactions.Count; a += 1)
                {
                    // The test is on the value as formatted for display, so a reaction that
                    // converts to zero in the chosen unit gets no arrow. Fx arrows use angle 90
                    // and Fy arrows angle 0, as in DrawSupports.
                    if (Convert.ToDouble(Variables.UnitF.ConvertToUnit(LoadCombinationSolution.NodeReactions[a].FxReaction, false)) != 0)
                    {
                        string Reaction = Variables.UnitF.ConvertToUnit(Math.Abs((double)LoadCombinationSolution.NodeReactions[a].FxReaction), false);
                        Series[] ReactionSeries = new GeneralDrawings.Supports.Reaction().PlotSupportReactions(LoadCombinationSolution.NodeReactions[a].FxReaction / MaxLoad, ScaleX(LoadCombinationSolution.NodeReactions[a].Node.x()), ScaleY(LoadCombinationSolution.NodeReactions[a].Node.y()), Reaction, ChartSizeofText(Reaction, chart1), 90);
                        foreach (Series item1 in ReactionSeries)
                        {
                            item1.Name = "Reaction-" + ReactionSeriesCounter.ToString();
                            ReactionSeriesCounter++;
                            chart1.Series.Add(item1);
                        }
                    }
                    if (Convert.ToDouble(Variables.UnitF.ConvertToUnit(LoadCombinationSolution.NodeReactions[a].FyReaction, false)) != 0)
                    {
                        string Reaction = Variables.UnitF.ConvertToUnit(Math.Abs((double)LoadCombinationSolution.NodeReactions[a].FyReaction), false);
                        Series[] ReactionSeries = new GeneralDrawings.Supports.Reaction().PlotSupportReactions(LoadCombinationSolution.NodeReactions[a].FyReaction / MaxLoad, ScaleX(LoadCombinationSolution.NodeReactions[a].Node.x()), ScaleY(LoadCombinationSolution.NodeReactions[a].Node.y()), Reaction, ChartSizeofText(Reaction, chart1), 0);
                        foreach (Series item1 in ReactionSeries)
                        {
                            item1.Name = "Reaction-" + ReactionSeriesCounter.ToString();
                            ReactionSeriesCounter++;
                            chart1.Series.Add(item1);
                        }
                    }
                }

                // Stringer reactions
                for (int a = 0; a < LoadCombinationSolution.StringerReactions.Count; a += 1)
                {
                    // Stringer reactions span the stringer's two nodes, like the stringer support
                    // reactions in DrawSupports.
                    if (Convert.ToDouble(Variables.UnitF.ConvertToUnit(LoadCombinationSolution.StringerReactions[a].Reaction, false)) != 0)
                    {
                        string Reaction = Variables.UnitF.ConvertToUnit(Math.Abs((double)LoadCombinationSolution.StringerReactions[a].Reaction), false);
                        Series[] ReactionSeries = new GeneralDrawings.Supports.Reaction().PlotStringerReactions(ScaleX(StringerModel.Nodes[LoadCombinationSolution.StringerReactions[a].Stringer.Node1].x()), ScaleY(StringerModel.Nodes[LoadCombinationSolution.StringerReactions[a].Stringer.Node1].y()), ScaleX(StringerModel.Nodes[LoadCombinationSolution.StringerReactions[a].Stringer.Node2].x()), ScaleY(StringerModel.Nodes[LoadCombinationSolution.StringerReactions[a].Stringer.Node2].y()), LoadCombinationSolution.StringerReactions[a].Reaction / MaxLoad, Reaction, ChartSizeofText(Reaction, chart1));
                        foreach (Series item1 in ReactionSeries)
                        {
                            item1.Name = "Reaction-" + ReactionSeriesCounter.ToString();
                            ReactionSeriesCounter++;
                            chart1.Series.Add(item1);
                        }
                    }
                }

            }
            if (IsCalculated && ShearForces)
            {
                List<double> x = new List<double>();
                List<double> y = new List<double>();
                List<double> val = new List<double>();
                List<double> ShearFieldResult = new List<double>();
                // One label is made for each region of active fields joined by inactive stringers,
                // and only for fields whose force is non-zero once converted to the shear unit. A
                // missing result counts as 0.
                for (int a = 0; a < StringerModel.ShearFields.Count; a += 1)
                {
                    double Force = 0;
                    if (ShowModifiedSolution && LoadCombination.ModifiedSolution.Calculated)
                    {
                        Results.ShearFieldResult shearFieldResult = LoadCombination.ModifiedSolution.GetShearFieldResult(StringerModel.ShearFields[a]);
                        if (shearFieldResult != null)
                        {
                            Force = shearFieldResult.ShearForce;
                        }
                    }
                    else
                    {
                        Results.ShearFieldResult shearFieldResult = LoadCombination.InitialSolution.GetShearFieldResult(StringerModel.ShearFields[a]);
                        if (shearFieldResult != null)
                        {
                            Force = shearFieldResult.ShearForce;
                        }
                    }


                    // The walk below goes around the region reachable from field a through
                    // inactive stringers. State 0 tries the left stringer, 1 the top, 2 the right
                    // and 3 the bottom, and a stringer on the outer edge of the grid is not
                    // crossed. Crossing left changes the index by -1, top by -(XCoordinates.Length
                    // − 1), right by +1 and bottom by +(XCoordinates.Length − 1), so fields are
                    // taken to be numbered row by row with lower indices on the rows above.
                    if (StringerModel.ShearFields[a].Active && Convert.ToDouble(Variables.UnitShear.ConvertToUnit(Force, false)) != 0)
                    {
                        bool All = true;
                        int PrevLeftIndex = a;
                        int Iterations = 0;
                        int state = 0; // 0 = top
                        // Each pass tries the sides in turn; after a crossing the walk resumes at
                        // the side before the one it crossed, which keeps it along the region's
                        // edge. Iterations keeps the loop from ending before the first pass, when
                        // PrevLeftIndex still equals a.
                        while (!(PrevLeftIndex == a && Iterations != 0))
                        {
                            // Reaching a lower index means the region holds a lower-numbered
                            // field, which was already handled in an earlier iteration of the
                            // outer loop, so field a gets no label.
                            if (PrevLeftIndex < a)
                            {
                                All = false;
                                break;
                            }
                            else
                            {
                                if (state == 0)
                                {
                                    // top
                                    if (StringerModel.Stringers[StringerModel.ShearFields[PrevLeftIndex].StringerLeft].Type == StringerType.Inactive && StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[PrevLeftIndex].StringerLeft].Node1].x() > StringerModel.XCoordinates.Min())
                                    {
                                        PrevLeftIndex -= 1;
                                        // Stepping onto a field already in ShearFieldResult means
                                        // the region already has its label.
                                        if (ShearFieldResult.Contains(PrevLeftIndex))
                                        {
                                            All = false;
                                            break;
                                        }
                                        state = 3;
                                    }
                                    else
                                    {
                                        state += 1;
                                    }
                                }
                                if (PrevLeftIndex < a)
                                {
                                    All = false;
                                    break;
                                }
                                else
                                {
                                    if (state == 1)
                                    {
                                        // Right   
                                        if (StringerModel.Stringers[StringerModel.ShearFields[PrevLeftIndex].StringerTop].Type == StringerType.Inactive && StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[PrevLeftIndex].StringerTop].Node1].y() < StringerModel.YCoordinates.Max())
                                        {
                                            // Moving across the top stringer goes one row of
                                            // XCoordinates.Length − 1 fields back; with 5 x
                                            // coordinates, field 9 steps to field 5.
                                            PrevLeftIndex -= (StringerModel.XCoordinates.Length - 1);
                                            if (ShearFieldResult.Contains(PrevLeftIndex))
                                            {
                                                All = false;
                                                break;
                                            }
                                            state = 0;
                                        }
                                        else
                                        {
                                            state += 1;
                                        }
                                    }
                                    if (PrevLeftIndex < a)
                                    {
                                        All = false;
                                        break;
                                    }
                                    else
                                    {
                                        if (state == 2)
                                        {
                                            // Bottom
                                            if (StringerModel.Stringers[StringerModel.ShearFields[PrevLeftIndex].StringerRight].Type == StringerType.Inactive && StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[PrevLeftIndex].StringerTop].Node2].x() < StringerModel.XCoordinates.Max())
                                            {
                                                // Crossing the right stringer moves one field on and
                                                // resumes at the top side of the new field.
                                                PrevLeftIndex += 1;
                                                state = 1;
                                            }
                                            else
                                            {
                                                state += 1;
                                            }
                                        }
                                        if (PrevLeftIndex < a)
                                        {
                                            All = false;
                                            break;
                                        }
                                        else
                                        {
                                            if (state == 3)
                                            {
                                                // Left
                                                if (StringerModel.Stringers[StringerModel.ShearFields[PrevLeftIndex].StringerBottom].Type == StringerType.Inactive && StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[PrevLeftIndex].StringerBottom].Node2].y() > StringerModel.YCoordinates.Min())
                                                {
                                                    // Crossing the bottom stringer moves one row on and
                                                    // resumes at the right side of the new field.
                                                    PrevLeftIndex += (StringerModel.XCoordinates.Length - 1);
                                                    state = 2;
                                                }
                                                else
                                                {
                                                    state = 0;
                                                }
                                            }
                                            if (PrevLeftIndex < a)
                                            {
                                                All = false;
                                                break;
                                            }
                                            else
                                            {
                                                Iterations++;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // An isolated field runs through states 0 to 3 without moving, is back at
                        // a after one pass and gets a label. For fields 5 and 6 joined by an
                        // inactive stringer, field 5's walk steps right to 6, goes round it and
                        // returns left to 5, so 5 is labelled. Field 6's first step leads left to
                        // 5, a lower index, so 6 gets none.
                        if (All)
                        {
                            ShearFieldResult.Add(a);
                            // The label sits at field a's own midpoint and shows field a's own
                            // force, not a value for the whole region.
                            x.Add(ScaleX((StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[a].StringerTop].Node1].x() + StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[a].StringerBottom].Node2].x()) * 0.5));
                            y.Add(ScaleY((StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[a].StringerTop].Node1].y() + StringerModel.Nodes[StringerModel.Stringers[StringerModel.ShearFields[a].StringerBottom].Node2].y()) * 0.5));
                            val.Add(Force);
                        }
                    }
                }

                // The only text size passed to the label helper is that of the single character
                // '1'.
                Series ShearForcesResult = new ShearForceLabel().Plot(x, y, val, ChartSizeofText("1", chart1));
                ShearForcesResult.Name = "ShearForcesResults";

                // An existing series of that name is replaced instead of adding a second one,
                // which the collection would refuse because the name is taken.
                if (chart1.Series.IsUniqueName("ShearForcesResults"))
                {
                    chart1.Series.Add(ShearForcesResult);
                }
                else
                {
                    chart1.Series["ShearForcesResults"] = ShearForcesResult;
                }
            }
            else
            {
                // Hidden or not calculated: the shear label series is removed.
                if (!chart1.Series.IsUniqueName("ShearForcesResults"))
                {
                    chart1.Series.Remove(chart1.Series["ShearForcesResults"]);
                }
            }
        }
        /// <summary>
        /// Draws node loads and stringer loads as arrow series, each with its own label series,
        /// sized by MaxLoad. Series pairs are numbered from 0 in drawing order, one pair per
        /// non-zero component. When a pair with that number already exists, its points and label
        /// are updated in place; otherwise the pair is added. Pairs numbered past the last one
        /// drawn are removed afterwards, so with Show false every pair goes.
        /// </summary>
        private static void DrawLoads(bool Show)
        {
            // Clean
            int LoadSeriesCounter = 0;
            if (Show)
            {
                foreach (Loads.NodeLoad item in LoadCombination.NodeLoads.Where(item => item.Node != null && item.Active))
                {
                    // Fy and Fx of one node load each take their own number, Fy first. A load with
                    // Fx 5 and Fy -10 uses number k for Fy at angle 0 and k+1 for Fx at angle 90.
                    if (item.Fy != 0)
                    {
                        string Series = Variables.UnitF.ConvertToUnit(Math.Abs(item.Fy), false);
                        Series[] Loadseries = new PointLoad().Plot(item.Fy / MaxLoad, ScaleX(item.Node.x()), ScaleY(item.Node.y()), Series, ChartSizeofText(Series, chart1), 0);
                        Loadseries[0].Name = "Load-" + LoadSeriesCounter.ToString();
                        Loadseries[1].Name = "LoadLabel-" + LoadSeriesCounter.ToString();
                        if (chart1.Series.IsUniqueName("Load-" + LoadSeriesCounter.ToString()))
                        {
                            chart1.Series.Add(Loadseries[0]);
                            chart1.Series.Add(Loadseries[1]);
                        }
                        else
                        {
                            // Updates the first N points of the existing arrow, N being the new
                            // arrow's point count; a property is written only when its value
                            // differs.
                            for (int a = 0; a < Loadseries[0].Points.Count(); a++)
                            {
                                if (chart1.Series["Load-" + LoadSeriesCounter.ToString()].Points[a].XValue != Loadseries[0].Points[a].XValue)
                                {
                                    chart1.Series["Load-" + LoadSeriesCounter.ToString()].Points[a].XValue = Loadseries[0].Points[a].XValue;
                                }
                                if (chart1.Series["Load-" + LoadSeriesCounter.ToString()].Points[a].YValues[0] != Loadseries[0].Points[a].YValues[0])
                                {
                                    chart1.Series["Load-" + LoadSeriesCounter.ToString()].Points[a].YValues[0] = Loadseries[0].Points[a].YValues[0];
                                }
                            }
                            // The label series is read as a single point carrying the text, its
                            // angle and its position.
                            if (chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].Label != Loadseries[1].Points[0].Label)
                            {
                                chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].Label = Loadseries[1].Points[0].Label;
                            }
                            if (chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].LabelAngle != Loadseries[1].Points[0].LabelAngle)
                            {
                                chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].LabelAngle = Loadseries[1].Points[0].LabelAngle;
                            }
                            if (chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].XValue != Loadseries[1].Points[0].XValue)
                            {
                                chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].XValue = Loadseries[1].Points[0].XValue;
                            }
                            if (chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].YValues[0] != Loadseries[1].Points[0].YValues[0])
                            {
                                chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].YValues[0] = Loadseries[1].Points[0].YValues[0];
                            }
                        }
                        LoadSeriesCounter++;
                    }
                    if (item.Fx != 0)
                    {
                        string Series = Variables.UnitF.ConvertToUnit(Math.Abs(item.Fx), false);
                        Series[] Loadseries = new PointLoad().Plot(item.Fx / MaxLoad, ScaleX(item.Node.x()), ScaleY(item.Node.y()), Series, ChartSizeofText(Series, chart1), 90);
                        Loadseries[0].Name = "Load-" + LoadSeriesCounter.ToString();
                        Loadseries[1].Name = "LoadLabel-" + LoadSeriesCounter.ToString();
                        if (chart1.Series.IsUniqueName("Load-" + LoadSeriesCounter.ToString()))
                        {
                            chart1.Series.Add(Loadseries[0]);
                            chart1.Series.Add(Loadseries[1]);
                        }
                        else
                        {
                            for (int a = 0; a < Loadseries[0].Points.Count(); a++)
                            {
                                if (chart1.Series["Load-" + LoadSeriesCounter.ToString()].Points[a].XValue != Loadseries[0].Points[a].XValue)
                                {
                                    chart1.Series["Load-" + LoadSeriesCounter.ToString()].Points[a].XValue = Loadseries[0].Points[a].XValue;
                                }
                                if (chart1.Series["Load-" + LoadSeriesCounter.ToString()].Points[a].YValues[0] != Loadseries[0].Points[a].YValues[0])
                                {
                                    chart1.Series["Load-" + LoadSeriesCounter.ToString()].Points[a].YValues[0] = Loadseries[0].Points[a].YValues[0];
                                }
                            }
                            if (chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].Label != Loadseries[1].Points[0].Label)
                            {
                                chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].Label = Loadseries[1].Points[0].Label;
                            }
                            if (chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].LabelAngle != Loadseries[1].Points[0].LabelAngle)
                            {
                                chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].LabelAngle = Loadseries[1].Points[0].LabelAngle;
                            }
                            if (chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].XValue != Loadseries[1].Points[0].XValue)
                            {
                                chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].XValue = Loadseries[1].Points[0].XValue;
                            }
                            if (chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].YValues[0] != Loadseries[1].Points[0].YValues[0])
                            {
                                chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()].Points[0].YValues[0] = Loadseries[1].Points[0].YValues[0];
                            }
                        }
                        LoadSeriesCounter++;
                    }
                }
            }
            // Removal starts at the first unused number and stops at the first gap; arrow and
            // label series are removed together.
            while (!chart1.Series.IsUniqueName("Load-" + LoadSeriesCounter.ToString()))
            {
                chart1.Series.Remove(chart1.Series["Load-" + LoadSeriesCounter.ToString()]);
                chart1.Series.Remove(chart1.Series["LoadLabel-" + LoadSeriesCounter.ToString()]);
                LoadSeriesCounter++;
            }
            // Stringer loads number their pairs separately, again from 0.
            LoadSeriesCounter = 0;

            if (Show)
            {
                foreach (Loads.StringerLoad item in LoadCombination.StringerLoads.Where(item => item.Stringer != null && item.Active))
                {
                    if (item.F != 0)
                    {
                        double Angle = 0;
                        double Force = item.F / MaxLoad;
                        string Load = Variables.UnitF.ConvertToUnit(Math.Abs(item.F), false);
                        // Loads on horizontal stringers are drawn at 90 degrees and all others at
                        // 0, anchored at the stringer midpoint. The label shows the absolute load
                        // and the arrow the signed load over MaxLoad.
                        if (item.Stringer.Orientation == Orientation.Hoizontal)
                        {
                            Angle = 90;
                        }
                        Series[] Loadseries = new GeneralDrawings.Loads.StringerLoad().Plot(Force, ScaleX((StringerModel.Nodes[item.Stringer.Node1].x() + StringerModel.Nodes[item.Stringer.Node2].x()) * 0.5), ScaleY((StringerModel.Nodes[item.Stringer.Node1].y() + StringerModel.Nodes[item.Stringer.Node2].y()) * 0.5), Load, ChartSizeofText(Load, chart1), Angle);
                        Loadseries[0].Name = "StringerLoad-" + LoadSeriesCounter.ToString();
                        Loadseries[1].Name = "StringerLoadLabel-" + LoadSeriesCounter.ToString();
                        if (chart1.Series.IsUniqueName("StringerLoad-" + LoadSeriesCounter.ToString()))
                        {
                            chart1.Series.Add(Loadseries[0]);
                            chart1.Series.Add(Loadseries[1]);
                        }
                        else
                        {
                            for (int a = 0; a < Loadseries[0].Points.Count(); a++)
                            {
                                if (chart1.Series["StringerLoad-" + LoadSeriesCounter.ToString()].Points[a].XValue != Loadseries[0].Points[a].XValue)
                                {
                                    chart1.Series["StringerLoad-" + LoadSeriesCounter.ToString()].Points[a].XValue = Loadseries[0].Points[a].XValue;
                                }
                                if (chart1.Series["StringerLoad-" + LoadSeriesCounter.ToString()].Points[a].YValues[0] != Loadseries[0].Points[a].YValues[0])
                                {
                                    chart1.Series["StringerLoad-" + LoadSeriesCounter.ToString()].Points[a].YValues[0] = Loadseries[0].Points[a].YValues[0];
                                }
                            }
                            if (chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()].Points[0].Label != Loadseries[1].Points[0].Label)
                            {
                                chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()].Points[0].Label = Loadseries[1].Points[0].Label;
                            }
                            if (chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()].Points[0].LabelAngle != Loadseries[1].Points[0].LabelAngle)
                            {
                                chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()].Points[0].LabelAngle = Loadseries[1].Points[0].LabelAngle;
                            }
                            if (chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()].Points[0].XValue != Loadseries[1].Points[0].XValue)
                            {
                                chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()].Points[0].XValue = Loadseries[1].Points[0].XValue;
                            }
                            if (chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()].Points[0].YValues[0] != Loadseries[1].Points[0].YValues[0])
                            {
                                chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()].Points[0].YValues[0] = Loadseries[1].Points[0].YValues[0];
                            }
                        }
                        LoadSeriesCounter++;
                    }
                }
            }
            while (!chart1.Series.IsUniqueName("StringerLoad-" + LoadSeriesCounter.ToString()))
            {
                chart1.Series.Remove(chart1.Series["StringerLoad-" + LoadSeriesCounter.ToString()]);
                chart1.Series.Remove(chart1.Series["StringerLoadLabel-" + LoadSeriesCounter.ToString()]);
                LoadSeriesCounter++;
            }
        }
        /// <summary>
        /// Keeps the dimension strips in step with the grid. In chart2 it keeps a tick line across
        /// every x coordinate, one length label per gap and, when Editable, buttons to add or
        /// remove column stringers and the first or last vertical shear field. chart3 gets the same
        /// for y coordinates and rows. Series and annotations are found by name and updated, and
        /// surplus ones are removed by counting up from the first unused number. With Editable
        /// false the labels become read-only and every button is removed.
        /// </summary>
        private static void DrawMeasurelines(bool Editable)
        {
            //Measureline top
            string SeriesName = "MV-";
            // The line series is created once and its points reused on later calls.
            if (chart2.Series.IsUniqueName(SeriesName))
            {
                chart2.Series.Add(SeriesName);
                chart2.Series[SeriesName].ChartType = SeriesChartType.Line;
                chart2.Series[SeriesName].Color = System.Drawing.Color.Black;
            }

            // Each x coordinate adds four points (y 0, -0.05, 0.05, 0), so the line runs along y 0
            // and makes a short vertical tick at every coordinate.
            int PointCounter = 0;
            for (int a = 0; a < StringerModel.XCoordinates.Length; a += 1)
            {
                // Because the trim below sits inside the loop, any points after the current tick
                // are removed on each pass. Only the first tick can be updated in place; later
                // ticks are appended, and the series ends with exactly four points per coordinate.
                if (chart2.Series[SeriesName].Points.Count > PointCounter + 4)
                {
                    if (chart2.Series[SeriesName].Points[PointCounter].XValue != ScaleX(StringerModel.XCoordinates[a]))
                    {
                        chart2.Series[SeriesName].Points[PointCounter].SetValueXY(ScaleX(StringerModel.XCoordinates[a]), 0);
                        chart2.Series[SeriesName].Points[PointCounter + 1].SetValueXY(ScaleX(StringerModel.XCoordinates[a]), -0.05);
                        chart2.Series[SeriesName].Points[PointCounter + 2].SetValueXY(ScaleX(StringerModel.XCoordinates[a]), 0.05);
                        chart2.Series[SeriesName].Points[PointCounter + 3].SetValueXY(ScaleX(StringerModel.XCoordinates[a]), 0);
                    }
                }
                else
                {
                    chart2.Series[SeriesName].Points.AddXY(ScaleX(StringerModel.XCoordinates[a]), 0);
                    chart2.Series[SeriesName].Points.AddXY(ScaleX(StringerModel.XCoordinates[a]), -0.05);
                    chart2.Series[SeriesName].Points.AddXY(ScaleX(StringerModel.XCoordinates[a]), 0.05);
                    chart2.Series[SeriesName].Points.AddXY(ScaleX(StringerModel.XCoordinates[a]), 0);
                }
                PointCounter = PointCounter + 4;
                while (chart2.Series[SeriesName].Points.Count > PointCounter)
                {
                    chart2.Series[SeriesName].Points.RemoveAt(PointCounter);
                }
            }

            // One rectangle annotation per gap, named 'AMV-{gap}' and anchored at the gap midpoint
            // on chart2's axes. Its text is the converted gap length, so coordinates 0 and 4.5
            // give the text for 4.5 in the length unit.
            for (int a = 0; a < StringerModel.XCoordinates.Length - 1; a++)
            {
                //labels
                string SeriesName2 = "AMV-" + a.ToString();
                System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation label;
                // New labels get their fixed look once; later calls only adjust editing, text,
                // anchor and width.
                if (chart2.Annotations.IsUniqueName(SeriesName2))
                {
                    label = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
                    label.Name = SeriesName2;
                    label.ForeColor = System.Drawing.Color.Black;
                    label.BackColor = System.Drawing.Color.Transparent;
                    label.Font = new System.Drawing.Font("Arial", 12);
                    label.LineWidth = 0;
                    label.AnchorAlignment = System.Drawing.ContentAlignment.BottomCenter;
                    label.AxisX = chart2.ChartAreas[0].AxisX;
                    label.AxisY = chart2.ChartAreas[0].AxisY;
                    label.AnchorX = ScaleX((StringerModel.XCoordinates[a] + StringerModel.XCoordinates[a + 1]) * 0.5);
                    label.AnchorY = 0;
                    chart2.Annotations.Add(label);
                }
                else
                {
                    label = (System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation)chart2.Annotations[SeriesName2];
                }
                // Editing follows Editable and is written only when it differs.
                if (label.AllowTextEditing && !Editable)
                {
                    label.AllowTextEditing = false;
                }
                else if (!label.AllowTextEditing && Editable)
                {
                    label.AllowTextEditing = true;
                }
                if (label.Text != Variables.UnitX.ConvertToUnit(StringerModel.XCoordinates[a + 1] - StringerModel.XCoordinates[a], false))
                {
                    label.Text = Variables.UnitX.ConvertToUnit(StringerModel.XCoordinates[a + 1] - StringerModel.XCoordinates[a], false);
                }
                if (label.AnchorX != ScaleX((StringerModel.XCoordinates[a] + StringerModel.XCoordinates[a + 1]) * 0.5))
                {
                    label.AnchorX = ScaleX((StringerModel.XCoordinates[a] + StringerModel.XCoordinates[a + 1]) * 0.5);
                }

                // Resize
                double width;
                // ValueToPixelPosition can throw before the chart has been laid out; the catch
                // forces a layout with Update and repeats the same computation.
                try
                {
                    // margin is how far the gap reaches past chart2's X range, taken from
                    // whichever end sticks out more, and it shortens the span used for the width.
                    double margin = 0;
                    if (ScaleX(StringerModel.XCoordinates[a + 1]) > chart2.ChartAreas[0].AxisX.Maximum)
                    {
                        margin = ScaleX(StringerModel.XCoordinates[a + 1]) - chart2.ChartAreas[0].AxisX.Maximum;
                    }
                    if (ScaleX(StringerModel.XCoordinates[a]) < chart2.ChartAreas[0].AxisX.Minimum)
                    {
                        margin = Math.Max(margin, chart2.ChartAreas[0].AxisX.Minimum - ScaleX(StringerModel.XCoordinates[a]));
                    }
                    width = chart2.ChartAreas[0].AxisX.ValueToPixelPosition(ScaleX(StringerModel.XCoordinates[a + 1] - margin)) - chart2.ChartAreas[0].AxisX.ValueToPixelPosition(ScaleX(StringerModel.XCoordinates[a] + margin));
                }
                catch
                {
                    chart2.Update();
                    double margin = 0;
                    if (ScaleX(StringerModel.XCoordinates[a + 1]) > chart2.ChartAreas[0].AxisX.Maximum)
                    {
                        margin = ScaleX(StringerModel.XCoordinates[a + 1]) - chart2.ChartAreas[0].AxisX.Maximum;
                    }
                    if (ScaleX(StringerModel.XCoordinates[a]) < chart2.ChartAreas[0].AxisX.Minimum)
                    {
                        margin = Math.Max(margin, chart2.ChartAreas[0].AxisX.Minimum - ScaleX(StringerModel.XCoordinates[a]));
                    }
                    width = chart2.ChartAreas[0].AxisX.ValueToPixelPosition(ScaleX(StringerModel.XCoordinates[a + 1] - margin)) - chart2.ChartAreas[0].AxisX.ValueToPixelPosition(ScaleX(StringerModel.XCoordinates[a] + margin));
                }
                // Annotation width is a percentage of the chart width: a 150-pixel gap on a
                // 1000-pixel chart gives 0.98 × 150 / 1000 × 100 = 14.7.
                if (label.Width != 0.98 * width / chart2.Width * 100)
                {
                    label.Width = 0.98 * width / chart2.Width * 100;
                }
            }
            PointCounter = 0;
            // Labels for gaps that no longer exist are removed, starting at XCoordinates.Length −
            // 1, the first unused gap number.
            while (!chart2.Annotations.IsUniqueName("AMV-" + (StringerModel.XCoordinates.Length - 1 + PointCounter).ToString()))
            {
                chart2.Annotations.Remove(chart2.Annotations["AMV-" + (StringerModel.XCoordinates.Length - 1 + PointCounter).ToString()]);
                PointCounter++;
            }

            // Columnline
            if (Editable)
            {
                // Remove buttons sit on the inner coordinates only (1 to Length − 2), so the outer
                // grid lines have none.
                for (int a = 1; a < StringerModel.XCoordinates.Length - 1; a++)
                {
                    SeriesName = "RemoveColumnStringer-" + a.ToString();
                    if (chart2.Series.IsUniqueName(SeriesName))
                    {
                        Series Row = new Series();
                        Row.Name = SeriesName;
                        Row.ChartType = SeriesChartType.Point;
                        Row.Points.AddXY(ScaleX(StringerModel.XCoordinates[a]), 0.25);
                        Row.MarkerImage = "RemoveStringer";
                        Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                        chart2.Series.Add(Row);
                    }
                    else if (chart2.Series[SeriesName].Points[0].XValue != ScaleX(StringerModel.XCoordinates[a]))
                    {
                        chart2.Series[SeriesName].Points[0].SetValueXY(ScaleX(StringerModel.XCoordinates[a]), 0.25);
                    }
                }
                PointCounter = 0;
            }
            else
            {
                PointCounter = -StringerModel.XCoordinates.Length + 2;
            }
            // Removal starts at Length − 1 + PointCounter. When editable that is Length − 1, the
            // first number past the inner coordinates; when read-only it is 1, so every remove
            // button goes. With 5 coordinates that gives 4 or 1.
            while (!chart2.Series.IsUniqueName("RemoveColumnStringer-" + (StringerModel.XCoordinates.Length - 1 + PointCounter).ToString()))
            {
                chart2.Series.Remove(chart2.Series["RemoveColumnStringer-" + (StringerModel.XCoordinates.Length - 1 + PointCounter).ToString()]);
                PointCounter++;
            }
            if (Editable)
            {
                // Add buttons sit at the gap midpoints and are numbered 1 to Length − 1.
                for (int a = 0; a < StringerModel.XCoordinates.Length - 1; a++)
                {
                    SeriesName = "AddColumnStringer-" + (a + 1).ToString();
                    if (chart2.Series.IsUniqueName(SeriesName))
                    {
                        Series Row = new Series();
                        Row.Name = SeriesName;
                        Row.ChartType = SeriesChartType.Point;
                        Row.Points.AddXY(ScaleX((StringerModel.XCoordinates[a] + StringerModel.XCoordinates[a + 1]) / 2), 0.25);
                        Row.MarkerImage = "AddStringer";
                        Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                        chart2.Series.Add(Row);
                    }
                    else if (chart2.Series[SeriesName].Points[0].XValue != ScaleX((StringerModel.XCoordinates[a] + StringerModel.XCoordinates[a + 1]) / 2))
                    {
                        chart2.Series[SeriesName].Points[0].SetValueXY(ScaleX((StringerModel.XCoordinates[a] + StringerModel.XCoordinates[a + 1]) / 2), 0.25);
                    }
                }
                PointCounter = 0;
            }
            else
            {
                PointCounter = -StringerModel.XCoordinates.Length + 1;
            }
            // Removal starts at Length + PointCounter: Length when editable and 1 when read-only,
            // so 6 coordinates give 6 or 1.
            while (!chart2.Series.IsUniqueName("AddColumnStringer-" + (StringerModel.XCoordinates.Length + PointCounter).ToString()))
            {
                chart2.Series.Remove(chart2.Series["AddColumnStringer-" + (StringerModel.XCoordinates.Length + PointCounter).ToString()]);
                PointCounter++;
            }
            if (Editable)
            {
                // The button image width converted to X axis units as the difference of two pixel
                // positions. The four edge buttons sit half that width to either side of the first
                // and last coordinate, so each add/remove pair sits side by side across the edge
                // line.
                double OsetscaleVert = Drawings.chart2.ChartAreas[0].AxisX.PixelPositionToValue(Properties.Resources.Add_Last_Vertical_ShearField.Width) - Drawings.chart2.ChartAreas[0].AxisX.PixelPositionToValue(0);

                SeriesName = "AddFirstVerticalShearField";
                if (chart2.Series.IsUniqueName(SeriesName))
                {
                    Series Row = new Series();
                    Row.Name = SeriesName;
                    Row.ChartType = SeriesChartType.Point;
                    Row.MarkerImage = "AddFirstVerticalShearField";
                    Row.Points.AddXY(ScaleX(StringerModel.XCoordinates.Min()) - OsetscaleVert / 2, 0.25);
                    Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                    chart2.Series.Add(Row);
                }
                else if (chart2.Series[SeriesName].Points[0].XValue != ScaleX(StringerModel.XCoordinates.Min()) - OsetscaleVert / 2)
                {
                    chart2.Series[SeriesName].Points[0].SetValueXY(ScaleX(StringerModel.XCoordinates.Min()) - OsetscaleVert / 2, 0.25);
                }

                SeriesName = "RemoveFirstVerticalShearField";
                if (chart2.Series.IsUniqueName(SeriesName))
                {
                    Series Row = new Series();
                    Row.Name = SeriesName;
                    Row.ChartType = SeriesChartType.Point;
                    Row.MarkerImage = "RemoveFirstVerticalShearField";
                    Row.Points.AddXY(ScaleX(StringerModel.XCoordinates.Min()) + OsetscaleVert / 2, 0.25);
                    Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                    chart2.Series.Add(Row);
                }
                else if (chart2.Series[SeriesName].Points[0].XValue != ScaleX(StringerModel.XCoordinates.Min()) + OsetscaleVert / 2)
                {
                    chart2.Series[SeriesName].Points[0].SetValueXY(ScaleX(StringerModel.XCoordinates.Min()) + OsetscaleVert / 2, 0.25);
                }

                SeriesName = "RemoveLastVerticalShearField";
                if (chart2.Series.IsUniqueName(SeriesName))
                {
                    Series Row = new Series();
                    Row.Name = SeriesName;
                    Row.ChartType = SeriesChartType.Point;
                    Row.MarkerImage = "RemoveLastVerticalShearField";
                    Row.Points.AddXY(ScaleX(StringerModel.XCoordinates.Max()) - OsetscaleVert / 2, 0.25);
                    Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                    chart2.Series.Add(Row);
                }
                else if (chart2.Series[SeriesName].Points[0].XValue != ScaleX(StringerModel.XCoordinates.Max()) - OsetscaleVert / 2)
                {
                    chart2.Series[SeriesName].Points[0].SetValueXY(ScaleX(StringerModel.XCoordinates.Max()) - OsetscaleVert / 2, 0.25);
                }

                SeriesName = "AddLastVerticalShearField";
                if (chart2.Series.IsUniqueName(SeriesName))
                {
                    Series Row = new Series();
                    Row.Name = SeriesName;
                    Row.ChartType = SeriesChartType.Point;
                    Row.MarkerImage = "AddLastVerticalShearField";
                    Row.Points.AddXY(ScaleX(StringerModel.XCoordinates.Max()) + OsetscaleVert / 2, 0.25);
                    Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                    chart2.Series.Add(Row);
                }
                else if (chart2.Series[SeriesName].Points[0].XValue != ScaleX(StringerModel.XCoordinates.Max()) + OsetscaleVert / 2)
                {
                    chart2.Series[SeriesName].Points[0].SetValueXY(ScaleX(StringerModel.XCoordinates.Max()) + OsetscaleVert / 2, 0.25);
                }
            }
            else
            {
                // Read-only strips lose all four edge buttons.
                if (!chart2.Series.IsUniqueName("AddFirstVerticalShearField"))
                {
                    chart2.Series.Remove(chart2.Series["AddFirstVerticalShearField"]);
                }
                if (!chart2.Series.IsUniqueName("RemoveFirstVerticalShearField"))
                {
                    chart2.Series.Remove(chart2.Series["RemoveFirstVerticalShearField"]);
                }
                if (!chart2.Series.IsUniqueName("RemoveLastVerticalShearField"))
                {
                    chart2.Series.Remove(chart2.Series["RemoveLastVerticalShearField"]);
                }
                if (!chart2.Series.IsUniqueName("AddLastVerticalShearField"))
                {
                    chart2.Series.Remove(chart2.Series["AddLastVerticalShearField"]);
                }
            }

            //Measureline left
            SeriesName = "MH-";
            // Left strip: four points per y coordinate at x 0, 0.05, -0.05 and 0, trimmed inside
            // the loop the same way as the top strip.
            if (chart3.Series.IsUniqueName(SeriesName))
            {
                chart3.Series.Add(SeriesName);
                chart3.Series[SeriesName].ChartType = SeriesChartType.Line;
                chart3.Series[SeriesName].Color = System.Drawing.Color.Black;
            }

            PointCounter = 0;
            for (int a = 0; a < StringerModel.YCoordinates.Length; a += 1)
            {
                if (chart3.Series[SeriesName].Points.Count > PointCounter + 4)
                {
                    if (chart3.Series[SeriesName].Points[PointCounter].YValues[0] != StringerModel.YCoordinates[a])
                    {
                        chart3.Series[SeriesName].Points[PointCounter].SetValueXY(0, ScaleY(StringerModel.YCoordinates[a]));
                        chart3.Series[SeriesName].Points[PointCounter + 1].SetValueXY(0.05, ScaleY(StringerModel.YCoordinates[a]));
                        chart3.Series[SeriesName].Points[PointCounter + 2].SetValueXY(-0.05, ScaleY(StringerModel.YCoordinates[a]));
                        chart3.Series[SeriesName].Points[PointCounter + 3].SetValueXY(0.00, ScaleY(StringerModel.YCoordinates[a]));
                    }
                }
                else
                {
                    chart3.Series[SeriesName].Points.AddXY(0, ScaleY(StringerModel.YCoordinates[a]));
                    chart3.Series[SeriesName].Points.AddXY(0.05, ScaleY(StringerModel.YCoordinates[a]));
                    chart3.Series[SeriesName].Points.AddXY(-0.05, ScaleY(StringerModel.YCoordinates[a]));
                    chart3.Series[SeriesName].Points.AddXY(0.00, ScaleY(StringerModel.YCoordinates[a]));
                }
                PointCounter = PointCounter + 4;
                while (chart3.Series[SeriesName].Points.Count > PointCounter)
                {
                    chart3.Series[SeriesName].Points.RemoveAt(PointCounter);
                }
            }

            // The 'AMH2-' label series are removed completely and rebuilt on every call, unlike
            // the top strip's annotations.
            PointCounter = 0;
            while (!chart3.Series.IsUniqueName("AMH2-" + PointCounter.ToString()))
            {
                chart3.Series.Remove(chart3.Series["AMH2-" + PointCounter.ToString()]);
                PointCounter++;
            }
            for (int a = 0; a < StringerModel.YCoordinates.Length - 1; a++)
            {
                //labels
                string SeriesName2 = "AMH2-" + a.ToString();
                AnnotationClass insert = new AnnotationClass();
                // These series show the gap length text. The matching 'AMH-' annotation below has
                // a transparent foreground, so its own text does not show.
                Series ATH = insert.AxisLabels(0, ScaleY((StringerModel.YCoordinates[a] + StringerModel.YCoordinates[a + 1]) * 0.5), Variables.UnitX.ConvertToUnit(StringerModel.YCoordinates[a + 1] - StringerModel.YCoordinates[a], false), ChartSizeofText(Variables.UnitX.ConvertToUnit(StringerModel.YCoordinates[a + 1] - StringerModel.YCoordinates[a], false), chart3));
                ATH.Name = SeriesName2;
                chart3.Series.Add(ATH);

                string SeriesName1 = "AMH-" + a.ToString();
                System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation label;
                if (chart3.Annotations.IsUniqueName(SeriesName1))
                {
                    label = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
                    label.Name = SeriesName1;
                    label.ForeColor = System.Drawing.Color.Transparent;
                    label.BackColor = System.Drawing.Color.Transparent;
                    label.Font = new System.Drawing.Font("Arial", 12);
                    label.LineWidth = 0;
                    label.AllowTextEditing = true;
                    label.AnchorAlignment = System.Drawing.ContentAlignment.MiddleRight;
                    label.AxisX = chart3.ChartAreas[0].AxisX;
                    label.AxisY = chart3.ChartAreas[0].AxisY;
                    label.AnchorX = 0;
                    label.AnchorY = ScaleY((StringerModel.YCoordinates[a] + StringerModel.YCoordinates[a + 1]) * 0.5);
                    chart3.Annotations.Add(label);
                    // Width 40 is a percentage of chart3's width; it is set after adding and is
                    // not changed on later calls.
                    label.Width = 40;
                }
                else
                {
                    label = (System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation)chart3.Annotations[SeriesName1];
                }
                if (label.AllowTextEditing && !Editable)
                {
                    label.AllowTextEditing = false;
                }
                else if (!label.AllowTextEditing && Editable)
                {
                    label.AllowTextEditing = true;
                }
                if (label.Text != Variables.UnitX.ConvertToUnit(StringerModel.YCoordinates[a + 1] - StringerModel.YCoordinates[a], false))
                {
                    label.Text = Variables.UnitX.ConvertToUnit(StringerModel.YCoordinates[a + 1] - StringerModel.YCoordinates[a], false);
                }
                if (label.AnchorY != ScaleY((StringerModel.YCoordinates[a] + StringerModel.YCoordinates[a + 1]) * 0.5))
                {
                    label.AnchorY = ScaleY((StringerModel.YCoordinates[a] + StringerModel.YCoordinates[a + 1]) * 0.5);
                }

                // Resize
                double heigth;
                // Same layout retry as for the top labels.
                try
                {
                    heigth = chart3.ChartAreas[0].AxisY.ValueToPixelPosition(ScaleY(StringerModel.YCoordinates[a + 1])) - chart3.ChartAreas[0].AxisY.ValueToPixelPosition(ScaleY(StringerModel.YCoordinates[a]));
                }
                catch
                {
                    chart3.Update();
                    heigth = (chart3.ChartAreas[0].AxisY.ValueToPixelPosition(ScaleY(StringerModel.YCoordinates[a + 1])) - chart3.ChartAreas[0].AxisY.ValueToPixelPosition(ScaleY(StringerModel.YCoordinates[a])));
                }
                // Height as a percentage of chart3's height: 98 percent of the gap's pixel span.
                if (label.Height != 0.98 * heigth / chart3.Height * 100)
                {
                    label.Height = 0.98 * heigth / chart3.Height * 100;
                }
            }
            PointCounter = 0;
            // Annotations for row gaps that no longer exist are removed from YCoordinates.Length −
            // 1 upward.
            while (!chart3.Annotations.IsUniqueName("AMH-" + (StringerModel.YCoordinates.Length - 1 + PointCounter).ToString()))
            {
                chart3.Annotations.Remove(chart3.Annotations["AMH-" + (StringerModel.YCoordinates.Length - 1 + PointCounter).ToString()]);
                PointCounter++;
            }


            // Columnline
            if (Editable)
            {
                // Row buttons mirror the column buttons at x -0.3 in chart3, with the same
                // start-index arithmetic for removal.
                for (int a = 1; a < StringerModel.YCoordinates.Length - 1; a++)
                {
                    SeriesName = "RemoveRowStringer-" + a.ToString();
                    if (chart3.Series.IsUniqueName(SeriesName))
                    {
                        Series Row = new Series();
                        Row.Name = SeriesName;
                        Row.ChartType = SeriesChartType.Point;
                        Row.Points.AddXY(-0.3, ScaleY(StringerModel.YCoordinates[a]));
                        Row.MarkerImage = "RemoveStringer";
                        Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                        chart3.Series.Add(Row);
                    }
                    else if (chart3.Series[SeriesName].Points[0].YValues[0] != ScaleY(StringerModel.YCoordinates[a]))
                    {
                        chart3.Series[SeriesName].Points[0].SetValueXY(-0.3, ScaleY(StringerModel.YCoordinates[a]));
                    }
                }
                PointCounter = 0;
            }
            else
            {
                PointCounter = -StringerModel.YCoordinates.Length + 2;
            }
            while (!chart3.Series.IsUniqueName("RemoveRowStringer-" + (StringerModel.YCoordinates.Length - 1 + PointCounter).ToString()))
            {
                chart3.Series.Remove(chart3.Series["RemoveRowStringer-" + (StringerModel.YCoordinates.Length - 1 + PointCounter).ToString()]);
                PointCounter++;
            }
            if (Editable)
            {
                for (int a = 0; a < StringerModel.YCoordinates.Length - 1; a++)
                {
                    SeriesName = "AddRowStringer-" + (a + 1).ToString();
                    if (chart3.Series.IsUniqueName(SeriesName))
                    {
                        Series Row = new Series();
                        Row.Name = SeriesName;
                        Row.ChartType = SeriesChartType.Point;
                        Row.Points.AddXY(-0.3, ScaleY((StringerModel.YCoordinates[a] + StringerModel.YCoordinates[a + 1]) / 2));
                        Row.MarkerImage = "AddStringer";
                        Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                        chart3.Series.Add(Row);
                    }
                    else if (chart3.Series[SeriesName].Points[0].YValues[0] != ScaleY((StringerModel.YCoordinates[a] + StringerModel.YCoordinates[a + 1]) / 2))
                    {
                        chart3.Series[SeriesName].Points[0].SetValueXY(-0.3, ScaleY((StringerModel.YCoordinates[a] + StringerModel.YCoordinates[a + 1]) / 2));
                    }
                }
                PointCounter = 0;
            }
            else
            {
                PointCounter = -StringerModel.YCoordinates.Length + 1;
            }
            while (!chart3.Series.IsUniqueName("AddRowStringer-" + (StringerModel.YCoordinates.Length + PointCounter).ToString()))
            {
                chart3.Series.Remove(chart3.Series["AddRowStringer-" + (StringerModel.YCoordinates.Length + PointCounter).ToString()]);
                PointCounter++;
            }
            if (Editable)
            {
                // The button image height in Y axis units. Pixel 0 is the top edge, so
                // PixelPositionToValue(0) is the larger value and the difference is positive.
                // Add-first sits above the top coordinate and remove-first below it; remove-last
                // sits above the bottom coordinate and add-last below it.
                double OsetscaleHoriz = -Drawings.chart3.ChartAreas[0].AxisY.PixelPositionToValue(Properties.Resources.Add_Last_Hoizontal_ShearField.Height) + Drawings.chart3.ChartAreas[0].AxisY.PixelPositionToValue(0);

                SeriesName = "AddFirstHoizontalShearField";
                if (chart3.Series.IsUniqueName(SeriesName))
                {
                    Series Row = new Series();
                    Row.Name = SeriesName;
                    Row.ChartType = SeriesChartType.Point;
                    Row.MarkerImage = "AddFirstHoizontalShearField";
                    Row.Points.AddXY(-0.3, ScaleY(StringerModel.YCoordinates.Max()) + OsetscaleHoriz / 2);
                    Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                    chart3.Series.Add(Row);
                }
                else if (chart3.Series[SeriesName].Points[0].YValues[0] != ScaleY(StringerModel.YCoordinates.Max()) + OsetscaleHoriz / 2)
                {
                    chart3.Series[SeriesName].Points[0].SetValueXY(-0.3, ScaleY(StringerModel.YCoordinates.Max()) + OsetscaleHoriz / 2);
                }

                SeriesName = "RemoveFirstHoizontalShearField";
                if (chart3.Series.IsUniqueName(SeriesName))
                {
                    Series Row = new Series();
                    Row.Name = SeriesName;
                    Row.ChartType = SeriesChartType.Point;
                    Row.MarkerImage = "RemoveFirstHoizontalShearField";
                    Row.Points.AddXY(-0.3, ScaleY(StringerModel.YCoordinates.Max()) - OsetscaleHoriz / 2);
                    Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                    chart3.Series.Add(Row);
                }
                else if (chart3.Series[SeriesName].Points[0].YValues[0] != ScaleY(StringerModel.YCoordinates.Max()) - OsetscaleHoriz / 2)
                {
                    chart3.Series[SeriesName].Points[0].SetValueXY(-0.3, ScaleY(StringerModel.YCoordinates.Max()) - OsetscaleHoriz / 2);
                }

                SeriesName = "RemoveLastHoizontalShearField";
                if (chart3.Series.IsUniqueName(SeriesName))
                {
                    Series Row = new Series();
                    Row.Name = SeriesName;
                    Row.ChartType = SeriesChartType.Point;
                    Row.MarkerImage = "RemoveLastHoizontalShearField";
                    Row.Points.AddXY(-0.3, ScaleY(StringerModel.YCoordinates.Min()) + OsetscaleHoriz / 2);
                    Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                    chart3.Series.Add(Row);
                }
                else if (chart3.Series[SeriesName].Points[0].YValues[0] != ScaleY(StringerModel.YCoordinates.Min()) + OsetscaleHoriz / 2)
                {
                    chart3.Series[SeriesName].Points[0].SetValueXY(-0.3, ScaleY(StringerModel.YCoordinates.Min()) + OsetscaleHoriz / 2);
                }

                SeriesName = "AddLastHoizontalShearField";
                if (chart3.Series.IsUniqueName(SeriesName))
                {
                    Series Row = new Series();
                    Row.Name = SeriesName;
                    Row.ChartType = SeriesChartType.Point;
                    Row.MarkerImage = "AddLastHoizontalShearField";
                    Row.Points.AddXY(-0.3, ScaleY(StringerModel.YCoordinates.Min()) - OsetscaleHoriz / 2);
                    Row.BackImageAlignment = ChartImageAlignmentStyle.Center;
                    chart3.Series.Add(Row);
                }
                else if (chart3.Series[SeriesName].Points[0].XValue != ScaleY(StringerModel.YCoordinates.Min()) - OsetscaleHoriz / 2)
                {
                    chart3.Series[SeriesName].Points[0].SetValueXY(-0.3, ScaleY(StringerModel.YCoordinates.Min()) - OsetscaleHoriz / 2);
                }
            }
            else
            {
                // Read-only strips lose all four edge buttons on this side too.
                if (!chart3.Series.IsUniqueName("AddFirstHoizontalShearField"))
                {
                    chart3.Series.Remove(chart3.Series["AddFirstHoizontalShearField"]);
                }
                if (!chart3.Series.IsUniqueName("RemoveFirstHoizontalShearField"))
                {
                    chart3.Series.Remove(chart3.Series["RemoveFirstHoizontalShearField"]);
                }
                if (!chart3.Series.IsUniqueName("RemoveLastHoizontalShearField"))
                {
                    chart3.Series.Remove(chart3.Series["RemoveLastHoizontalShearField"]);
                }
                if (!chart3.Series.IsUniqueName("AddLastHoizontalShearField"))
                {
                    chart3.Series.Remove(chart3.Series["AddLastHoizontalShearField"]);
                }
            }
        }
        /// <summary>
        /// Replaces any earlier 'WaterMark' series with one showing the license's watermark text,
        /// centred on the scaled model extents. The font is resized so the text spans the sum of
        /// ScaleX at the largest and smallest coordinates, which is the drawn width when the
        /// smallest coordinate maps to 0.
        /// </summary>
        private static async System.Threading.Tasks.Task DrawWaterMark()
        {
            string SeriesName = "WaterMark";
            // The old series is removed first, so the check below always finds the name free and
            // the watermark is rebuilt at the current size.
            if (!chart1.Series.IsUniqueName(SeriesName))
            {
                chart1.Series.Remove(chart1.Series[SeriesName]);
            }

            if (chart1.Series.IsUniqueName(SeriesName))
            {
                string WaterMarkText = (await _licenseService.GetLicense()).WatermarkText();
                double CenterX = (ScaleX(StringerModel.XCoordinates.Max()) + ScaleX(StringerModel.XCoordinates.Min())) * 0.5;
                double CenterY = (ScaleY(StringerModel.YCoordinates.Max()) + ScaleY(StringerModel.YCoordinates.Min())) * 0.5;
                AnnotationClass WaterMark = new AnnotationClass();
                int size = 20;
                System.Drawing.Font WaterMarkFont = new System.Drawing.Font("Arial", size);
                // If that sum is 20 units and the text at 20 points is 5 units wide, Factor is 4
                // and the font becomes 80 points; Convert.ToInt16 rounds the product to a whole
                // size.
                double Factor = (ScaleX(StringerModel.XCoordinates.Max()) + ScaleX(StringerModel.XCoordinates.Min())) / ChartSizeofText(WaterMarkText, chart1, WaterMarkFont)[0];
                size = Convert.ToInt16(size * Factor);
                WaterMarkFont = new System.Drawing.Font("Arial", size);
                Series WaterMarkSeries = WaterMark.WaterMark(CenterX, CenterY, WaterMarkText, WaterMarkFont, ChartSizeofText(WaterMarkText, chart1, WaterMarkFont));
                WaterMarkSeries.Name = SeriesName;
                chart1.Series.Add(WaterMarkSeries);
            }
        }
        /// <summary>
        /// Shows a coloured result line in chart2 centred above the model while a modified solution
        /// exists. It is green when the deviation is at most the allowed maximum and red otherwise,
        /// with both values printed to two decimals. In every other case the annotation is removed.
        /// </summary>
        private static void DrawDiviationFromInitialSolution(bool visible)
        {
            string name = "DiviationFrominitialSolution";
            // Needs both the view flag and a calculated modified solution; without either, the
            // annotation is removed.
            if (visible && StringerModel.CalculatedModifiedSolution)
            {
                System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation label;
                if (chart2.Annotations.IsUniqueName(name))
                {
                    label = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
                    label.Name = name;
                    label.ForeColor = System.Drawing.Color.Black;
                    label.BackColor = System.Drawing.Color.Transparent;
                    label.Font = new System.Drawing.Font("Arial", 12);
                    label.LineWidth = 0;
                    label.AnchorAlignment = System.Drawing.ContentAlignment.BottomCenter;
                    label.AxisX = chart2.ChartAreas[0].AxisX;
                    label.AxisY = chart2.ChartAreas[0].AxisY;
                    label.AnchorX = ScaleX((StringerModel.XCoordinates.Min() + StringerModel.XCoordinates.Max()) * 0.5);
                    label.AnchorY = 0;
                    chart2.Annotations.Add(label);
                }
                else
                {
                    label = (System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation)chart2.Annotations[name];
                }

                System.Drawing.Color color;
                string text;
                // Compares the raw values, so a deviation just above the maximum can print the
                // same two-decimal number on both sides and still be red.
                if (StringerModel.DeviationFrominitialSolution <= StringerModel.MaximumDeviationFromInitialSolution)
                {
                    color = System.Drawing.Color.Green;
                    text = "Deviation from initial solution: " + StringerModel.DeviationFrominitialSolution.ToString("N2") + " ≤ " + StringerModel.MaximumDeviationFromInitialSolution.ToString("N2") + " ⇒ OK!";
                }
                else
                {
                    color = System.Drawing.Color.Red;
                    text = "Deviation from initial solution: " + StringerModel.DeviationFrominitialSolution.ToString("N2") + " > " + StringerModel.MaximumDeviationFromInitialSolution.ToString("N2") + " ⇒ Not OK!";
                }

                if (label.Text != text)
                {
                    label.Text = text;
                }
                if (label.ForeColor != color)
                {
                    label.ForeColor = color;
                }
            }
            else
            {
                if (!chart2.Annotations.IsUniqueName(name))
                {
                    chart2.Annotations.Remove(chart2.Annotations[name]);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern for the reinforcement utilization. It is shown only when
        /// visible, the value is a number and a calculation exists, and it is anchored at the same
        /// point as the deviation line but aligned middle-right.
        /// </summary>
        private static void DrawMaxReinforcementUtilization(bool visible)
        {
            string name = "ReinforcementUtilization";
            if (visible && !double.IsNaN(StringerModel.ReinforcementUtilization) && StringerModel.IsCalculated)
            {
                System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation label;
                if (chart2.Annotations.IsUniqueName(name))
                {
                    label = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
                    label.Name = name;
                    label.ForeColor = System.Drawing.Color.Black;
                    label.BackColor = System.Drawing.Color.Transparent;
                    label.Font = new System.Drawing.Font("Arial", 12);
                    label.LineWidth = 0;
                    label.AnchorAlignment = System.Drawing.ContentAlignment.MiddleRight;
                    label.AxisX = chart2.ChartAreas[0].AxisX;
                    label.AxisY = chart2.ChartAreas[0].AxisY;
                    label.AnchorX = ScaleX((StringerModel.XCoordinates.Min() + StringerModel.XCoordinates.Max()) * 0.5);
                    label.AnchorY = 0;
                    chart2.Annotations.Add(label);
                }
                else
                {
                    label = (System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation)chart2.Annotations[name];
                }

                System.Drawing.Color color;
                string text;
                // Rounding to two places before comparing matches the printed N2 value, so 1.004
                // shows as a green '1.00 ≤ 1.00' line rather than a red one reading 1.00.
                if (Math.Round(StringerModel.ReinforcementUtilization, 2) <= 1)
                {
                    color = System.Drawing.Color.Green;
                    text = "Reinforcement utilization: " + StringerModel.ReinforcementUtilization.ToString("N2") + " ≤ 1.00 ⇒ OK!";
                }
                else
                {
                    color = System.Drawing.Color.Red;
                    text = "Reinforcement utilization: " + StringerModel.ReinforcementUtilization.ToString("N2") + " > 1.00 ⇒ Not OK!";
                }

                if (label.Text != text)
                {
                    label.Text = text;
                }
                if (label.ForeColor != color)
                {
                    label.ForeColor = color;
                }
            }
            else
            {
                if (!chart2.Annotations.IsUniqueName(name))
                {
                    chart2.Annotations.Remove(chart2.Annotations[name]);
                }
            }
        }
        /// <summary>
        /// Places one legend annotation at the bottom centre of chart1's current axis range,
        /// listing each unit in brackets; units 'm' and 'kN' give ' [m] [kN]'. The position is
        /// recomputed on every call because zoom and pan change the axis range.
        /// </summary>
        private static void DrawUnits(List<GalmeVo.Library.Models.UnitModel> units)
        {
            string name = "Units";
            System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation label;
            if (chart1.Annotations.IsUniqueName(name))
            {
                label = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
                label.Name = name;
                label.ForeColor = System.Drawing.Color.Black;
                label.BackColor = System.Drawing.Color.Transparent;
                label.Font = new System.Drawing.Font("Arial", 12);
                label.LineWidth = 0;
                label.AnchorAlignment = System.Drawing.ContentAlignment.MiddleRight;
                label.AxisX = chart1.ChartAreas[0].AxisX;
                label.AxisY = chart1.ChartAreas[0].AxisY;
                // Width 30 is a percentage of chart1's width and is set only when the annotation
                // is created.
                label.Width = 30;
                chart1.Annotations.Add(label);
            }
            else
            {
                label = (System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation)chart1.Annotations[name];
            }

            string text = "";
            foreach (GalmeVo.Library.Models.UnitModel unit in units)
            {
                text += " [" + unit.Unit + "]";
            }

            if (label.Text != text)
            {
                label.Text = text;
            }

            // The anchor follows the fitted axes, so the legend stays at the bottom centre of the
            // visible window after zooming or panning.
            double XPos = (chart1.ChartAreas[0].AxisX.Minimum + chart1.ChartAreas[0].AxisX.Maximum) / 2;
            if (label.AnchorX != XPos)
            {
                label.AnchorX = XPos;
            }

            double YPos = chart1.ChartAreas[0].AxisY.Minimum;
            if (label.AnchorY != YPos)
            {
                label.AnchorY = YPos;
            }
        }
        /// <summary>
        /// Sets MaxLoad to the largest absolute value among the custom node and stringer support
        /// reactions, the active node and stringer loads, and the node and stringer reactions of
        /// the chosen solution. Starting from 0, a value replaces MaxLoad only when it is larger,
        /// so loads 10 and -25 with a reaction of 18 give 25.
        /// </summary>
        private static void FindMaxLoad(bool ShowModifiedSolution)
        {
            MaxLoad = 0;
            Results.CalculationResults ResultSolution;
            // The solution is picked by ShowModifiedSolution alone.
            if (ShowModifiedSolution)
            {
                ResultSolution = LoadCombination.ModifiedSolution;
            }
            else
            {
                ResultSolution = LoadCombination.InitialSolution;
            }

            // Supports
            foreach (Supports.NodeSupport nodeSupport in StringerModel.NodeSupports.Where(item => item.Node != null && item.Active))
            {
                // Custom reactions may be null; those are skipped by the null tests below.
                double? ForceX = nodeSupport.GetCustomFxReaction(LoadCombination);
                double? ForceY = nodeSupport.GetCustomFyReaction(LoadCombination);

                if (ForceX != null && Math.Abs((double)ForceX) > MaxLoad)
                {
                    MaxLoad = Math.Abs((double)ForceX);
                }
                if (ForceY != null && Math.Abs((double)ForceY) > MaxLoad)
                {
                    MaxLoad = Math.Abs((double)ForceY);
                }
            }

            // Loads
            foreach (Loads.NodeLoad nodeLoad in LoadCombination.NodeLoads.Where(item => item.Node != null && item.Active))
            {
                double ForceX = nodeLoad.Fx;
                double ForceY = nodeLoad.Fy;

                if (Math.Abs(ForceX) > MaxLoad)
                {
                    MaxLoad = Math.Abs(ForceX);
                }
                if (Math.Abs(ForceY) > MaxLoad)
                {
                    MaxLoad = Math.Abs(ForceY);
                }
            }

            // Reactions
            foreach (Results.NodeReaction Reaction in ResultSolution.NodeReactions)
            {
                // Reactions of the chosen solution are included, so arrows drawn from that
                // solution stay within -1..1.
                double ForceX = Reaction.FxReaction;
                double ForceY = Reaction.FyReaction;

                if (Math.Abs(ForceX) > MaxLoad)
                {
                    MaxLoad = Math.Abs(ForceX);
                }
                if (Math.Abs(ForceY) > MaxLoad)
                {
                    MaxLoad = Math.Abs(ForceY);
                }
            }

            // Supports
            foreach (Supports.StringerSupport stringerSupport in StringerModel.StringerSupports.Where(item => item.Stringer != null && item.Active))
            {
                double? Force = stringerSupport.GetCustomReaction(LoadCombination);

                if (Force != null && Math.Abs((double)Force) > MaxLoad)
                {
                    MaxLoad = Math.Abs((double)Force);
                }
            }

            // Loads
            foreach (Loads.StringerLoad stringerLoad in LoadCombination.StringerLoads.Where(item => item.Stringer != null && item.Active))
            {
                double Force = stringerLoad.F;

                if (Math.Abs(Force) > MaxLoad)
                {
                    MaxLoad = Math.Abs(Force);
                }
            }

            // Reactions
            foreach (Results.StringerReaction Reaction1 in ResultSolution.StringerReactions)
            {
                double Force = Reaction1.Reaction;

                if (Math.Abs(Force) > MaxLoad)
                {
                    MaxLoad = Math.Abs(Force);
                }
            }
        }

        /// <summary>
        /// Bruk til å oversette fra ekte x og y koordinater til kordinater i skjermen.
        /// </summary>
        /// <param name="x">x i modell (ikke scalert x)</param>
        /// <returns></returns>
        public static double ScaleX(double x)
        {
            // Make sure it dont exceed upper border
            x = Math.Min(x, StringerModel.XCoordinates[StringerModel.XCoordinates.Length - 1]);

            // The base step starts as the average gap, the full X extent over the number of gaps:
            // coordinates 0, 2 and 6 give 3.
            double UnitTangentX = (StringerModel.XCoordinates.Max() - StringerModel.XCoordinates.Min()) / (StringerModel.XCoordinates.Length - 1); // Forholdstall: Hvor langt 1 meter i modell er i teikning
            double UnitTangentY = (StringerModel.YCoordinates.Max() - StringerModel.YCoordinates.Min()) / (StringerModel.YCoordinates.Length - 1); // Forholdstall: Hvor langt 1 meter i modell er i teikning

            double ratio2 = (panel1.Height - chart2.Height) / (double)(panel1.Width - chart3.Width);
            // When the model is relatively taller than the free space, height is the limiting side
            // and the base X step is widened so the (Length − 1) steps add up to the Y extent
            // divided by ratio2. With Scaled 1 the base step cancels out, so this only affects
            // drawings with Scaled below 1.
            if (((UnitTangentX * (StringerModel.XCoordinates.Length - 1)) / (panel1.Width - chart3.Width)) < ((UnitTangentY * (StringerModel.YCoordinates.Length - 1)) / (panel1.Height - chart2.Height)))
            {
                UnitTangentX = UnitTangentY * (StringerModel.YCoordinates.Length - 1) / (StringerModel.XCoordinates.Length - 1) / ratio2;
            }

            // "Calculate where the x-coordinate is relative to the model"
            double Retur = 0; // Default; fallback
            int Intervall = 1; // Kordinaten i "XCoordinates" som er i forkant av x koordinaten podden
            // Finds the first coordinate at or above x; the clamp above keeps this search inside
            // the array.
            while (x > StringerModel.XCoordinates[Intervall])
            {
                Intervall++;
            }

            // Adds the drawn width of each whole gap before Intervall and the covered fraction of
            // gap Intervall. With X = {0, 2, 6} and Scaled 1, ScaleX(4) adds the full gap of 2 and
            // half of the gap of 4, giving 4. With Scaled 0 and base step 3 it gives 3 + 1.5 =
            // 4.5.
            for (int a = 1; a <= Intervall; a++)
            {
                double MultiplicationFactor = 1;
                if (x < StringerModel.XCoordinates[a])
                {
                    // Case: Part of length of a specific line. Used when interval between 2 nodes.
                    MultiplicationFactor = (x - StringerModel.XCoordinates[a - 1]) / (StringerModel.XCoordinates[a] - StringerModel.XCoordinates[a - 1]);
                }

                // Legg inn ein grunnstandard om 4.20.
                Retur += MultiplicationFactor * UnitTangentX;

                // Legg inn ekstra forholdstalL (X og Y)
                Retur += MultiplicationFactor * Scaled * (StringerModel.XCoordinates[a] - StringerModel.XCoordinates[a - 1] - UnitTangentX);
            }
            // The first coordinate maps to 0, so drawn X is measured from the model's first grid
            // line.
            return Retur;
        }

        /// <summary>
        /// Bruk til å oversette fra ekte y koordinater til kordinater i skjermen.
        /// </summary>
        /// <param name="y">y i modell (ikke scalert y)</param>
        /// <returns></returns>
        public static double ScaleY(double y)
        {
            // Make sure it dont exceed upper border
            y = Math.Min(y, StringerModel.YCoordinates[StringerModel.YCoordinates.Length - 1]);

            // Same average-gap base steps as in ScaleX.
            double UnitTangentX = (StringerModel.XCoordinates.Max() - StringerModel.XCoordinates.Min()) / (StringerModel.XCoordinates.Length - 1); // Forholdstall: Hvor langt 1 meter i modell er i teikning
            double UnitTangentY = (StringerModel.YCoordinates.Max() - StringerModel.YCoordinates.Min()) / (StringerModel.YCoordinates.Length - 1); // Forholdstall: Hvor langt 1 meter i modell er i teikning

            double ratio2 = (panel1.Height - chart2.Height) / (double)(panel1.Width - chart3.Width);
            // Mirror of ScaleX: when width is the limiting side, the base Y step grows so the
            // (Length − 1) steps add up to the X extent times ratio2.
            if (((UnitTangentX * (StringerModel.XCoordinates.Length - 1)) / (panel1.Width - chart3.Width)) > ((UnitTangentY * (StringerModel.YCoordinates.Length - 1)) / (panel1.Height - chart2.Height)))
            {
                UnitTangentY = UnitTangentX * (StringerModel.XCoordinates.Length - 1) / (StringerModel.YCoordinates.Length - 1) * ratio2;
            }

            // "Calculate where the y-coordinate is relative to the model"
            double Retur = 0; // Default; fallback
            int Intervall = 1; // Kordinaten i "YCoordinates" som er i forkant av y koordinaten podden
            // Finds the first coordinate at or above y, kept inside the array by the clamp above.
            while (y > StringerModel.YCoordinates[Intervall])
            {
                Intervall++;
            }

            // Sums whole gaps and the covered fraction of the last one, exactly as ScaleX does for
            // X.
            for (int a = 1; a <= Intervall; a++)
            {
                double MultiplicationFactor = 1;
                if (y < StringerModel.YCoordinates[a])
                {
                    // Case: Part of length of a specific line. Used when interval between 2 nodes.
                    MultiplicationFactor = (y - StringerModel.YCoordinates[a - 1]) / (StringerModel.YCoordinates[a] - StringerModel.YCoordinates[a - 1]);
                }

                // Legg inn ein grunnstandard om 4.20.
                Retur += MultiplicationFactor * UnitTangentY;

                // Legg inn ekstra forholdstalL (X og Y)
                Retur += MultiplicationFactor * Scaled * (StringerModel.YCoordinates[a] - StringerModel.YCoordinates[a - 1] - UnitTangentY);
            }
            // The first y coordinate maps to 0, so drawn Y is measured from the lowest grid line
            // upward.
            return Retur;
        }
        /// <summary>
        /// Measures text in pixels with TextRenderer at the given font, Arial 12 by default, and
        /// converts it to the passed chart's axis units. The width is multiplied by Y units per
        /// pixel of control height and the height by X units per pixel of control width, using the
        /// whole control size rather than the plot area. A 60×20-pixel text on a 600×400 chart with
        /// a Y range of 12 and an X range of 20 gives 60 × 12/400 = 1.8 and 20 × 20/600 ≈ 0.67.
        /// </summary>
        public static double[] ChartSizeofText(string text, Chart chart1, System.Drawing.Font StandardFont = null)
        {
            if (StandardFont == null)
            {
                StandardFont = new System.Drawing.Font("Arial", 12);
            }

            double x = 0;
            double y = 0;
            // MeasureText returns whole pixels, which become the starting width and height.
            System.Drawing.SizeF s = System.Windows.Forms.TextRenderer.MeasureText(text, StandardFont);
            x = s.Width;
            y = s.Height;

            System.Drawing.SizeF TextBoxSize = chart1.Size;
            // Both factors read the axis ranges, so sizes measured before the axes are fitted
            // follow the older ranges.
            double WidthSeriesPerPixel = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / Convert.ToDouble(TextBoxSize.Height);
            double HeigthSeriesPerPixel = (chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum) / Convert.ToDouble(TextBoxSize.Width);

            x *= WidthSeriesPerPixel;
            y *= HeigthSeriesPerPixel;

            double[] ret = new double[2];
            ret[0] = x;
            ret[1] = y;
            return ret;
        }
    }
}
