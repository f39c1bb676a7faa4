/*
 * Builds a chart series of shear force labels. Each position gets an invisible marker placed one
 * text height below it and labelled with the force in the current shear unit; the largest
 * magnitude is shown in bold.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CyveVik.Drawing.Helpers;
using CyveVik.Library;
using CyveVik.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using LinearProgramming;
using LinearProgramming.Results;
using CyveVik.Drawing.Models;

namespace CyveVik.Drawing.LabelGenerator
{
    public class ShearForceLabel
    {
        public Series Plot(List<double> x, List<double> y, List<double> ShearNumbers, Double[] textHeightOnChart)
        {
            Series MarkerDataLabel = StandardLabel.SeriesType();
            List<double> ShearNumbersAbs = new List<double>();
            for (int i = 0; i < ShearNumbers.Count; i++)
            {
                ShearNumbersAbs.Add(Math.Abs(ShearNumbers[i]));
            }
            int maxIndex = 0;
            if(ShearNumbers.Count> 0)
            {
                // maxIndex is the first position of the largest absolute value, so sign is
                // ignored: for -5 and 3 the -5 label is bold. With no numbers it stays 0.
                maxIndex = ShearNumbersAbs.IndexOf(ShearNumbersAbs.Max());
            }
            for (int i = 0; i < x.Count; i++)
            {
                double textOffSetX = 0;
                // Shifts each label down by textHeightOnChart[1], so the array needs at least two
                // entries. y and ShearNumbers must be at least as long as x.
                double textOffSetY = -textHeightOnChart[1] * 1;
                DataPointCustomProperties DataLabel = new DataPointCustomProperties();

                MarkerDataLabel.Points.AddXY(x[i] + textOffSetX, y[i] + textOffSetY);
                // The series starts empty, so Points[i] is the point just added.
                DataLabel = MarkerDataLabel.Points[i];

                StandardLabel.Font(DataLabel);
                // Set after StandardLabel.Font, which would otherwise leave the text black.
                DataLabel.LabelForeColor = System.Drawing.Color.Maroon;
                DataLabel.Label = Variables.UnitShear.ConvertToUnit(ShearNumbers[i], false);
                if (i == maxIndex)
                {
                    DataLabel.Font = new Font("Arial", 12F, FontStyle.Bold);
                }
            }

            return MarkerDataLabel;
        }
    }
}
