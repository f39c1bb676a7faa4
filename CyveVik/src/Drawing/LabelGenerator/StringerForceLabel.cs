/*
 * Turns a list of stringer force values into one chart series of text labels. Each item becomes a
 * point shifted away from its stringer position by an offset based on its orientation, the sign of
 * its force and its text size. The point is then styled as a label showing the force in the
 * current unit. Force values above zero are red and all others blue. The largest positive force
 * and the most negative force are set in bold.
 */
using LinearProgramming;
using CyveVik.Drawing.Models;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;


namespace CyveVik.Drawing.LabelGenerator
{
    public class StringerForceLabel
    {

        public Series Plot(List<StringerForceTextModel> stringerForceTextModels)
        {
            Series DataFont = StandardLabel.SeriesType();
            // Find returns the first item that matches, or null. The maximum is only kept if it is
            // above zero, and the minimum only if it is below zero, so an all-negative list has no
            // bold maximum.
            var MaxStringerForceText = stringerForceTextModels.Find(item => (item.StringerForce == stringerForceTextModels.Max(item2 => item2.StringerForce)) && (item.StringerForce > 0));
            var MinStringerForceText = stringerForceTextModels.Find(item => (item.StringerForce == stringerForceTextModels.Min(item2 => item2.StringerForce)) && (item.StringerForce < 0));
            int i = 0;


            foreach (var item in stringerForceTextModels)
            {
                int angle = 0;
                double deltaX = 0;
                double deltaY = 0;

                if(item.Orientation == Orientation.Vertical)
                {
                    angle = -90;

                    // Example: with TextSize {40, 10} and a positive force, the point moves 8 in X
                    // and -20 in Y.
                    deltaY = -item.TextSize[0] * 0.5;
                    if (item.StringerForce >= 0) deltaX = item.TextSize[1] * 0.8;
                    else deltaX = -item.TextSize[1] * 0.5;
                }
                else if(item.Orientation == Orientation.Hoizontal)
                {
                    angle = 0;
                    deltaX = 0;
                    if (item.StringerForce < 0) deltaY = -item.TextSize[1] * 1.6;
                    else deltaY = -item.TextSize[1] * 0.3;
                }


                DataPointCustomProperties DataLabel = new DataPointCustomProperties();
                DataFont.Points.AddXY(item.StringerX + deltaX, item.StringerY + deltaY);

                // i counts the points added in this loop. Points[i] is the point just added only
                // if the series starts with no points.
                DataLabel = DataFont.Points[i];

                StandardLabel.Font(DataLabel);
                DataLabel.LabelForeColor = GetLabelForeColor(item.StringerForce);

                DataLabel.Label = global::CyveVik.Library.Variables.UnitF.ConvertToUnit(item.StringerForce, false);

                SetMaxMinFontBold(DataLabel, item, MaxStringerForceText, MinStringerForceText);

                DataLabel.LabelAngle = angle;
                i++;
            }

            return DataFont;
        }

        private void SetMaxMinFontBold(DataPointCustomProperties DataLabel, StringerForceTextModel currentStringerForce, StringerForceTextModel MaxStringerForce, StringerForceTextModel MinStringerForce)
        {
            if (currentStringerForce == MaxStringerForce || currentStringerForce == MinStringerForce)
            {
                DataLabel.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            }
        }

        private Color GetLabelForeColor(double forceValue)
        {
            // A force of exactly zero falls through to blue.
            if (forceValue > 0)
            {
                return Color.Red;
            }
            else
            {
                return Color.Blue;
            }
        }

    }
}
