/*
 * Builds chart-label series for a structural drawing. Each public method returns a new Series of
 * transparent point markers whose data labels carry the text, so only the text shows. A label's
 * position is a given point moved by multiples of a caller-supplied text size on the chart, a
 * two-element array indexed [0] and [1]. The offset and text angle are chosen from a rotation in
 * degrees or from a per-item flag or string. The six fields below hold factors shared by several
 * methods, and two private helpers supply the common series setup and the black Arial 12 style;
 * list-based methods read parallel lists by the same index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GeneralDrawings
{
    public class AnnotationClass
    {
        /// <summary>
        /// Offset factors, each multiplied by one text-size component and read by
        /// StringerReactionLabel, LoadLabels, StringerNumbers, StringerReinforcementDescription or
        /// ShearReinforcementDescription, so a change moves labels in every method that reads that
        /// field.
        /// </summary>
        double addX0 = 0;
        double addY90 = -0.5;
        double addYLoad0 = -0.3;
        double addXLoad90 = -0.5;
        double addYReac0 = -1.6;
        double addXReac90 = +0.8;
        /// <summary>
        /// Places a blue label beside a stringer reaction arrow. Rotation 0 or 180 gives vertical
        /// text (−90°) moved by [0]·addY90 in y and [1]·addXReac90 in x; 90 or 270 gives horizontal
        /// text moved by [1]·addYReac0 in y. Example with size {2, 1} and rotation 0: the label
        /// lands at (xMid + 0.8, yMid − 1.0). The comparisons are exact, so any other rotation, −90
        /// included, leaves unrotated text on the point itself.
        /// </summary>
        public Series StringerReactionLabel(double xMid, double yMid, double rotation, string Labeltext, double[] textSizeOnChart)
        {
            double LabelRotation = 0.0;

            Font LabelFont = new Font("Arial", 12);

            // Same setup as LabelPointSeries, repeated inline.
            Series labels = new Series();

            labels.ChartType = SeriesChartType.Point;
            labels.Color = Color.Transparent;
            labels.SmartLabelStyle.Enabled = false;

            DataPointCustomProperties LabelPoint = new DataPointCustomProperties();

            double addYLocal = 0;
            double addXLocal = 0;
            if (rotation == 0 || rotation == 180.0)
            {
                LabelRotation = -90;
                addYLocal = textSizeOnChart[0] * addY90; addXLocal = textSizeOnChart[1] * addXReac90;
            }
            else if (rotation == 90.0 || rotation == 270.0)
            {
                LabelRotation = 0;
                addYLocal = textSizeOnChart[1] * addYReac0; addXLocal = textSizeOnChart[0] * addX0;
            }

            labels.Points.AddXY(xMid + addXLocal, yMid + addYLocal);
            // The series is new and holds only the point just added, so index 0 is that point; the
            // styling below is applied to it.
            LabelPoint = labels.Points[0];
            LabelPoint.LabelForeColor = Color.Blue;
            LabelPoint.Font = new Font("Arial", 12);
            LabelPoint.Label = Labeltext;
            LabelPoint.LabelAngle = (int)Convert.ToInt16(LabelRotation);

            return labels;
        }
        /// <summary>
        /// Places a black label rotated −90° at (x − [1]/1.5, y − [0]/2). Example with size {2,
        /// 1.5}: the offset is (−1.0, −1.0).
        /// </summary>
        public Series AxisLabels(double x, double y, string Labeltext, double[] textSizeOnChart)
        {
            Series labels = LabelPointSeries();

            DataPointCustomProperties LabelPoint = new DataPointCustomProperties();
            double x0 = -textSizeOnChart[1] / 1.5;
            double y0 = -textSizeOnChart[0] / 2.0;
            labels.Points.AddXY(x + x0, y + y0);
            LabelPoint = labels.Points[0];
            StandardLabelFont(LabelPoint);
            LabelPoint.Label = Labeltext;
            LabelPoint.LabelAngle = (int)Convert.ToInt16(-90);

            return labels;
        }
        /// <summary>
        /// Places a red load label. With StringerLabel false, rotation 0 or 180 gives vertical text
        /// shifted left by half of [1], and 90, 270, −90 or −270 gives horizontal text at
        /// (+0.5·[0], −0.3·[1]); with it true the shared fields give the offsets. Example: a point
        /// load at rotation 90 with size {2, 1} is offset by (+1.0, −0.3). Any other rotation
        /// leaves horizontal text on the point.
        /// </summary>
        public Series LoadLabels(double x, double y, double rotation, string Labeltext, double[] textSizeOnChart, bool StringerLabel = false)
        {
            double xLocal = x;
            double yLocal = y;
            double addX = 0;
            double addY = 0;

            double LabelRotation = 0;

            if (rotation == 0 || rotation == 180.0)
            {
                LabelRotation = -90;
                if (StringerLabel == false)
                {
                    { addY = textSizeOnChart[0] * 0.0; addX = -textSizeOnChart[1] * 0.5; }
                }
                else if (StringerLabel == true)
                {
                    { addY = textSizeOnChart[0] * addY90; addX = textSizeOnChart[1] * addXLoad90; }
                }
            }
            else if (rotation == 90.0 || rotation == 270.0 || rotation == -90.0 || rotation == -270.0)
            {
                LabelRotation = 0;
                if (StringerLabel == false)
                {
                    { addY = -textSizeOnChart[1] * 0.3; addX = textSizeOnChart[0] * 0.5; }
                }
                else if (StringerLabel == true)
                {
                    { addY = textSizeOnChart[1] * addYLoad0; addX = textSizeOnChart[0] * addX0; }
                }
            }

            Series labels = LabelPointSeries();

            DataPointCustomProperties LabelPoint = new DataPointCustomProperties();

            labels.Points.AddXY(xLocal + addX, yLocal + addY);
            LabelPoint = labels.Points[0];
            StandardLabelFont(LabelPoint);
            LabelPoint.LabelForeColor = Color.Red;
            LabelPoint.Label = Labeltext;
            LabelPoint.LabelAngle = (int)Convert.ToInt16(LabelRotation);

            return labels;
        }
        
        /// <summary>
        /// Places a blue reaction label. Rotation 0 or 180 gives vertical text at (+0.8·[1],
        /// −1.2·[0]); 90, 270, −90 or −270 gives horizontal text at (−0.5·[0], −1.6·[1]). Example:
        /// rotation 0 with size {1, 0.5} gives an offset of (+0.4, −1.2). Other rotations leave
        /// horizontal text on the point.
        /// </summary>
        public Series ReactionLabels(double x, double y, double rotation, string Labeltext, double[] textSizeOnChart)
        {
            double addX = 0; double addY = 0;

            double LabelRotation = 0.0;

            if (rotation == 0 || rotation == 180.0)
            {
                LabelRotation = -90;
                { addY = -textSizeOnChart[0] * 1.2; addX = textSizeOnChart[1] * 0.8; }
            }
            else if (rotation == 90.0 || rotation == 270.0 || rotation == -90.0 || rotation == -270.0)
            {
                LabelRotation = 0;
                { addY = -textSizeOnChart[1] * 1.6; addX = -textSizeOnChart[0] * 0.5; }
            }

            Series labels = LabelPointSeries();
            DataPointCustomProperties LabelPoint = new DataPointCustomProperties();
            labels.Points.AddXY(x + addX, y + addY);
            LabelPoint = labels.Points[0];
            StandardLabelFont(LabelPoint);
            LabelPoint.LabelForeColor = Color.Blue;
            LabelPoint.Label = Labeltext;
            LabelPoint.LabelAngle = (int)Convert.ToInt16(LabelRotation);

            return labels;
        }
        
        /// <summary>
        /// Adds one black label per node, each shifted by −0.5·[0] in x and −1.6·[1] in y, using
        /// that node's own size. The count comes from x; y, NodeNumber and textHeightOnChart must
        /// each hold at least as many items or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public Series NodeNumbers(List<double> x, List<double> y, List<int> NodeNumber, List<double[]> textHeightOnChart)
        {
            Series labels = LabelPointSeries();

            for (int i = 0; i < x.Count; i++)
            {
                double addX = -textHeightOnChart[i][0] * 0.5;
                double addY = -textHeightOnChart[i][1] * 1.6;
                DataPointCustomProperties LabelPoint = new DataPointCustomProperties();
                labels.Points.AddXY(x[i] + addX, y[i] + addY);
                // The series starts empty and gains exactly one point per pass, so Points[i] is
                // the point added in this iteration.
                LabelPoint = labels.Points[i];
                StandardLabelFont(LabelPoint);
                LabelPoint.Label = NodeNumber[i].ToString();
            }

            return labels;
        }
        /// <summary>
        /// Numbers stringers: vertical ones get −90° text and the others horizontal text, while
        /// isSupport moves the label to the opposite side. Lists are read in parallel by index,
        /// driven by x.Count.
        /// </summary>
        public Series StringerNumbers(List<double> x, List<double> y, List<int> StringerNumber, List<double[]> textHeightOnChart, List<bool> VerticalStringer, bool isSupport)
        {
            Series labels = LabelPointSeries();

            for (int i = 0; i < x.Count; i++)
            {
                int angle = 0;
                double addX = 0; double addY = 0;

                if (VerticalStringer[i] == true)
                {
                    angle = -90;
                    if (isSupport == false)
                    {
                        addY = textHeightOnChart[i][1] * 0.6;
                        addX = -textHeightOnChart[i][0] * 0.5;
                    }
                    else
                    {
                        addY = -textHeightOnChart[i][1] * 0.6;
                        addX = -textHeightOnChart[i][0] * 0.5;
                    }
                }
                else if (VerticalStringer[i] == false)
                {
                    angle = 0;
                    if (isSupport == false)
                    {
                        addY = -textHeightOnChart[i][0] * 0;
                        addX = -textHeightOnChart[i][1] * 1.6;
                    }
                    else
                    {
                        addY = -textHeightOnChart[i][0] * 0;
                        addX = textHeightOnChart[i][1] * addYLoad0;
                    }
                }
                DataPointCustomProperties LabelPoint = new DataPointCustomProperties();
                // Here addY is added to x and addX to y. For a vertical, non-support stringer with
                // size {1, 2}, the label sits at (x + 1.2, y − 0.5); a horizontal, non-support one
                // with the same size sits at (x, y − 3.2).
                labels.Points.AddXY(x[i] + addY, y[i] + addX);
                LabelPoint = labels.Points[i];
                StandardLabelFont(LabelPoint);
                LabelPoint.Label = StringerNumber[i].ToString();
                LabelPoint.LabelAngle = angle;
            }

            return labels;
        }
        /// <summary>
        /// Puts each shear-field number exactly on its point. Both offsets evaluate to zero, so
        /// textHeightOnChart is read but does not move the label.
        /// </summary>
        public Series ShearFieldNumbers(List<double> x, List<double> y, List<int> ShearFieldNumber, List<double[]> textHeightOnChart)
        {
            Series labels = LabelPointSeries();

            for (int i = 0; i < x.Count; i++)
            {
                double addX = 0; double addY = 0;
                addX = 0.0;
                addY = 0.0 * textHeightOnChart[i][1] * 1;
                DataPointCustomProperties LabelPoint = new DataPointCustomProperties();
                labels.Points.AddXY(x[i] + addX, y[i] + addY);
                LabelPoint = labels.Points[i];
                StandardLabelFont(LabelPoint);
                LabelPoint.Label = ShearFieldNumber[i].ToString();
            }

            return labels;
        }
        /// <summary>
        /// Adds bold black reinforcement text for each stringer. A vertical stringer gets −90° text
        /// at (+0.8·[1], −1.1·[0]); a horizontal one gets text at (−0.5·[0], −1.6·[1]).
        /// </summary>
        public Series StringerReinforcementDescription(List<double> x, List<double> y, List<string> Description, List<double[]> textHeightOnChart, List<bool> VerticalStringer)
        {
            Series labels = LabelPointSeries();

            for (int i = 0; i < x.Count; i++)
            {
                int angle = 0;
                double addX = 0; double addY = 0;

                if (VerticalStringer[i] == true)
                {
                    angle = -90;
                    addY = -textHeightOnChart[i][0] * 1.1; addX = textHeightOnChart[i][1] * addXReac90;
                }
                else if (VerticalStringer[i] == false)
                {
                    angle = 0;
                    addY = textHeightOnChart[i][1] * addYReac0; addX = -textHeightOnChart[i][0] * 0.5;
                }

                DataPointCustomProperties LabelPoint = new DataPointCustomProperties();

                labels.Points.AddXY(x[i] + addX, y[i] + addY);

                LabelPoint = labels.Points[i];
                LabelPoint.LabelForeColor = Color.Black;
                LabelPoint.Font = new Font("Arial", 12, FontStyle.Bold);
                LabelPoint.Label = Description[i];
                LabelPoint.LabelAngle = angle;
            }

            return labels;
        }
        /// <summary>
        /// Adds bold black text for each shear field. "XY" and "X" both give horizontal text moved
        /// right by half of text size [0] plus half of symbol size [0], and down by 0.3·[1]; "Y"
        /// gives −90° text at (+0.9·[1], +0.2·[0]). The match is exact and case-sensitive, so any
        /// other string leaves unrotated text on the point.
        /// </summary>
        public Series ShearReinforcementDescription(List<double> x, List<double> y, List<string> Description, List<double[]> textHeightOnChart, double[] SizeOfSymbolOnChart, List<string> ReinforcementDirection)
        {
            Series labels = LabelPointSeries();

            for (int i = 0; i < x.Count; i++)
            {
                int angle = 0;
                double addX = 0; double addY = 0;
                if (ReinforcementDirection[i] == "XY")
                {
                    angle = 0;
                    addY = textHeightOnChart[i][1] * addYLoad0; addX = textHeightOnChart[i][0] * 0.5 + SizeOfSymbolOnChart[0] * 0.5;
                }
                else if (ReinforcementDirection[i] == "X")
                {
                    angle = 0;
                    addY = textHeightOnChart[i][1] * addYLoad0; addX = textHeightOnChart[i][0] * 0.5 + SizeOfSymbolOnChart[0] * 0.5;
                }
                else if (ReinforcementDirection[i] == "Y")
                {
                    angle = -90;
                    addY = textHeightOnChart[i][0] * 0.2; addX = textHeightOnChart[i][1] * 0.9;
                }

                DataPointCustomProperties LabelPoint = new DataPointCustomProperties();

                labels.Points.AddXY(x[i] + addX, y[i] + addY);

                LabelPoint = labels.Points[i];
                LabelPoint.LabelForeColor = Color.Black;
                LabelPoint.Font = new Font("Arial", 12, FontStyle.Bold);
                LabelPoint.Label = Description[i];
                LabelPoint.LabelAngle = angle;
            }
            return labels;
        }
        /// <summary>
        /// Places a watermark label at −45°, shifted by (−0.2·[1], −0.7·[1]) and drawn in the font
        /// the caller supplies.
        /// </summary>
        public Series WaterMark(double x, double y, string WatermarkText, Font WaterMarkFont, double[] textHeightOnChart)
        {
            Series labels = LabelPointSeries();

            int rotation = -45;

            double addX = 0.0; double addY = 0.0;

            addY = -textHeightOnChart[1] * 0.7;
            addX = -textHeightOnChart[1] * 0.2;

            DataPointCustomProperties LabelPoint = new DataPointCustomProperties();

            labels.Points.AddXY(x + addX, y + addY);

            LabelPoint = labels.Points[0];
            Color col = Color.FromArgb(0, 0, 0);
            // Alpha 20 out of 255 makes the black text nearly transparent.
            LabelPoint.LabelForeColor = Color.FromArgb(20, col);
            LabelPoint.Font = WaterMarkFont;
            LabelPoint.Label = WatermarkText;
            LabelPoint.LabelAngle = rotation;

            return labels;
        }


        /// <summary>
        /// Shared style of black Arial 12; each call creates a new Font.
        /// </summary>
        private void StandardLabelFont(DataPointCustomProperties DataLabel)
        {
            DataLabel.LabelForeColor = Color.Black;
            DataLabel.Font = new Font("Arial", 12);
        }

        /// <summary>
        /// Transparent markers hide the points so only the labels show. Disabling smart labels
        /// stops the chart from moving labels away from their computed offsets to avoid overlaps.
        /// </summary>
        private Series LabelPointSeries()
        {
            Series labels = new Series();
            labels.ChartType = SeriesChartType.Point;
            labels.Color = Color.Transparent;
            labels.SmartLabelStyle.Enabled = false;

            return labels;
        }
    }
}
