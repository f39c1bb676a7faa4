/*
 * Converts numbers between a base scale and a chosen display unit, then formats them. Each unit
 * string maps to a factor through a lookup chain. ConvertToUnit multiplies by that factor and
 * ConvertToSI divides by it, so for a known unit the two undo each other. ChangeUnit switches the
 * unit and the decimal count, while DefaultUnit and DefaultDecimals keep the constructor's values.
 */
using System;
using System.Windows.Forms;

namespace GalmeVo.Library.Models
{
    public class UnitModel
    {
        public string Unit { get; set; } = "";
        public int Decimals { get; set; }
        public string Description { get; set; } = "";

        public string DefaultUnit { get; set; } = "";
        public int DefaultDecimals { get; set; }

        /// <summary>
        /// Looked up again on every read, so it follows ChangeUnit at once; an unrecognised unit
        /// string gives 0.
        /// </summary>
        public double Value
        {
            get
            {
                return FindUnitValue(Unit);
            }
        }
        
        public UnitModel(string Unit, int Decimals, string Description)
        {
            this.Unit = Unit;
            this.Decimals = Decimals;
            this.Description = Description;

            // Keeps the starting unit and decimals; ChangeUnit leaves these alone, and the lookup
            // uses DefaultUnit to tell the two lb/ft cases apart.
            DefaultUnit = Unit;
            DefaultDecimals = Decimals;
        }

        public void ChangeUnit(string NewUnit, int NewDecimals)
        {
            Unit = NewUnit;
            Decimals = NewDecimals;
        }

        /// <summary>
        /// Scales by the unit factor, then rounds and drops trailing zero decimals; for example,
        /// unit kN with 2 decimals turns 1500 into 1.5, and WithUnits appends the unit with no
        /// space, giving 1.5kN.
        /// </summary>
        public string ConvertToUnit(double Number, bool WithUnits = false)
        {
            string result = ToCoolString(Number * Value);

            if (WithUnits)
            {
                result += Unit;
            }

            return result;
        }

        /// <summary>
        /// Divides by the factor; with an unrecognised unit the factor is 0, so the result is
        /// infinity, or NaN when Number is 0.
        /// </summary>
        public double ConvertToSI(double Number)
        {
            double result = Number / Value;
            return result;
        }

        /// <summary>
        /// Always uses the full decimal count, unlike the trimmed style that ToCoolString picks.
        /// </summary>
        public string GetDecimalStyle()
        {
            return "N" + Decimals;
        }

        #region Support Functions
        /// <summary>
        /// Exact, case-sensitive comparisons, so spelling and superscript characters must match;
        /// the result stays 0 when nothing matches.
        /// </summary>
        private double FindUnitValue(string unitString)
        {
            double result = 0;

            // The first matching branch wins. "lb/ft" is listed twice: a force per length, and a
            // mass per length for a unit based on kg/m.
            if (unitString == "GPa") result = 0.000000001;
            else if (unitString == "MPa" || unitString == "kN/mm" || unitString == "N/mm²") result = 0.000001;
            else if (unitString == "kN/cm") result = 0.00001;
            else if (unitString == "kN" || unitString == "kNm" || unitString == "kN/m" || unitString == "N/mm") result = 0.001;
            else if (unitString == "N/cm") result = 0.01;
            else if (unitString == "kNcm") result = 0.1;
            else if (unitString == "m" || unitString == "N" || unitString == "Nm" || unitString == "kNmm" || unitString == "N/m" || 
                unitString == "kg/m" || unitString == "Hz" || unitString == "°C") result = 1;
            else if (unitString == "cm" || unitString == "Ncm") result = 100;
            else if (unitString == "mm" || unitString == "Nmm" || unitString == "mm/m" || unitString == "mrad") result = 1000;
            else if (unitString == "cm²") result = 10000;
            else if (unitString == "mm²" || unitString == "cm³") result = 1000000;
            else if (unitString == "cm⁴") result = 100000000;
            else if (unitString == "mm³") result = 1000000000;
            else if (unitString == "mm⁴") result = 1000000000000;
            else if (unitString == "ksi") result = 0.00000014503773773021;
            else if (unitString == "kip/in") result = 0.00000571014715473265;
            else if (unitString == "kip/ft") result = 0.0000685217658567918;
            else if (unitString == "psi") result = 0.000145037737730209;
            else if (unitString == "kip") result = 0.00022480894309971;
            else if (unitString == "kipft") result = 0.000737562149277266;
            else if (unitString == "lb/in") result = 0.00571014715473265;
            else if (unitString == "kipin") result = 0.00885074579132724;
            else if (unitString == "lb/ft" && DefaultUnit != "kg/m") result = 0.0685217658567918;
            else if (unitString == "lb") result = 0.22480894309971;
            else if (unitString == "lb/ft") result = 0.6719689751395068;
            else if (unitString == "lbft") result = 0.737562149277266;
            else if (unitString == "ft") result = 3.28083989501312;
            else if (unitString == "lbin") result = 8.85074579132724;
            else if (unitString == "in/ft") result = 12;
            else if (unitString == "ft³") result = 35.31466672148859;
            else if (unitString == "in") result = 39.3700787401575;
            else if (unitString == "ft⁴") result = 115.861767458952;
            else if (unitString == "in²") result = 1550.0031000062;
            else if (unitString == "in³") result = 61023.7441;
            else if (unitString == "in⁴") result = 2402509.61002883;

            return result;
        }

        private string ToCoolString(double Value)
        {
            Value = Math.Round(Value, Decimals);

            string style = "N" + Decimals;
            // Walks from Decimals-1 down to 0 and ends on the smallest count that still shows the
            // rounded value exactly; with 3 decimals and 2.5, i=2 gives N2, i=1 gives N1, and i=0
            // fails because 2.5 is not whole, so the text is 2.5.
            for (int i = Decimals - 1; i >= 0; i--)
            {
                if ((Value*Math.Pow(10,i))%1 == 0)
                {
                    style = "N" + i;
                }
            }

            // The N format adds group separators and follows the current culture.
            return Value.ToString(style);
        }

        #endregion
    }
}
