/*
 * Converts numbers between SI values and a chosen display unit, and formats them as text. The
 * constructor and ChangeUnit both set Unit and Decimals and then call FindUnitValue, which looks
 * up the factor stored in Value. ConvertToUnit multiplies by Value and formats with ToCoolString,
 * and ConvertToSI divides by it. The unit given to the constructor is kept in DefaultUnit, which
 * changes the factor chosen for lb/ft.
 */
using System;
using System.Linq;

namespace GenerelFunctions
{
    public class Units
    {
        public string Unit { get; private set; } = "";
        public int Decimals { get; private set; }

        public double Value { get; private set; } = 0;
        public string Description { get; private set; } = "";

        public int DefaultDecimals { get; private set; }
        public string DefaultUnit { get; private set; } = "";

        public Units(string Unit, int Decimals, string Description)
        {
            this.Unit = Unit;
            this.Decimals = Decimals;
            this.Description = Description;

            // The defaults are recorded before FindUnitValue runs, because the lb/ft branch reads
            // DefaultUnit.
            DefaultUnit = Unit;
            DefaultDecimals = Decimals;

            FindUnitValue();
        }

        /// <summary>
        /// DefaultUnit is not touched here, so the lb/ft factor still follows the unit the object
        /// was constructed with.
        /// </summary>
        public void ChangeUnit(string NewUnit, int NewDecimals)
        {
            Unit = NewUnit;
            Decimals = NewDecimals;

            FindUnitValue();
        }

        public string ConvertToUnit(double Number, bool WithUnits)
        {
            // Example: Unit "kN" gives Value 1E-3, so 2500 becomes 2.5, which is shown as "2.5"
            // with Decimals 3.
            var UserNumber = Number * Value;
            string S = ToCoolString(UserNumber);
            // The unit is appended with no space between, so the result reads like "2.5kN".
            if (WithUnits) { S += Unit; }
            return S;
        }

        public double ConvertToSI(double Number)
        {
            // This is the inverse of ConvertToUnit, so 2.5 with "kN" returns 2500.
            var SINumber = Number / Value;
            return SINumber;
        }

        public string GetDecimalStyle()
        {
            // Always gives a fixed number of places, for example "N2" for Decimals 2, unlike the
            // trimmed output of ToCoolString.
            return "N" + Decimals.ToString();
        }

        /// <summary>
        /// If Unit matches no branch, Value keeps its previous factor, which is 0 when this runs
        /// from the constructor.
        /// </summary>
        private void FindUnitValue()
        {
            //'GPa' 'MPa' 'kN/mm' 'kN/cm' 'kN' 'kNmm' 'kN/m' 'kg/m' 'kNm' 'm' 'cm' 'mm' 'N' 'Nmm' 'N/mm²' 'N/mm' 'N/cm' 'kNcm' 'N/m' 'mrad' 'mm/m' 'cm²' 'mm²' 'cm³' 'cm⁴' 'mm³' 'mm⁴' 'Nm' 'Ncm' '°C' 'Hz' %'ksi' 'kip/in' 'kip/ft' 'psi' 'kip' 'kipft' 'lb/in' 'kipin' 'lb' 'lb/ft' 'lbft' 'ft' 'lbin' 'in/ft' 'ft³' 'in' 'ft⁴' 'in²' 'in³' 'in⁴'
            //Value - from SI to user unit

            if (Unit == "GPa") { Value = 1E-9; }
            else if (Unit == "MPa" | Unit == "kN/mm" | Unit == "N/mm²") { Value = 1E-6; }
            else if (Unit == "kN/cm") { Value = 1E-5; }
            else if (Unit == "kN" | Unit == "kNm" | Unit == "kN/m" | Unit == "N/mm") { Value = 1E-3; }
            else if (Unit == "N/cm") { Value = 1E-2; }
            else if (Unit == "kNcm") { Value = 1E-1; }
            else if (Unit == "m" | Unit == "N" | Unit == "Nm" | Unit == "kNmm" | Unit == "N/m" | Unit == "kg/m" | Unit == "Hz" | Unit == "°C") { Value = 1; }
            else if (Unit == "cm" | Unit == "Ncm") { Value = 1E2; }
            else if (Unit == "mm" | Unit == "Nmm" | Unit == "mm/m" | Unit == "mrad") { Value = 1E3; }
            else if (Unit == "cm²") { Value = 1E4; }
            else if (Unit == "mm²" | Unit == "cm³") { Value = 1E6; }
            else if (Unit == "cm⁴") { Value = 1E8; }
            else if (Unit == "mm³") { Value = 1E9; }
            else if (Unit == "mm⁴") { Value = 1E12; }

            //'ksi' 'kip/in' 'kip/ft' 'psi' 'kip' 'kipft' 'lb/in' 'kipin' 'lb' 'lb/ft' 'lbft' 'ft' 'lbin' 'in/ft' 'ft³' 'in' 'ft⁴' 'in²' 'in³' 'in⁴'

            else if (Unit == "ksi") { Value = 1.4503773773021E-7; }
            else if (Unit == "kip/in") { Value = 5.71014715473265E-6; }
            else if (Unit == "kip/ft") { Value = 6.85217658567918E-5; }
            else if (Unit == "psi") { Value = 1.45037737730209E-4; }

            else if (Unit == "kip") { Value = 2.2480894309971E-4; }
            else if (Unit == "kipft") { Value = 7.37562149277266E-4; }
            else if (Unit == "lb/in") { Value = 5.71014715473265E-3; }
            else if (Unit == "kipin") { Value = 8.85074579132724E-3; }

            else if (Unit == "lb/ft" & DefaultUnit != "kg/m") { Value = 6.85217658567918E-2; }
            else if (Unit == "lb") { Value = 2.2480894309971E-1; }
            else if (Unit == "lb/ft") { Value = 6.719689751395068E-1; }
            else if (Unit == "lbft") { Value = 7.37562149277266E-1; }
            else if (Unit == "ft") { Value = 3.28083989501312E0; }
            else if (Unit == "lbin") { Value = 8.85074579132724E0; }

            else if (Unit == "in/ft") { Value = 12; }

            else if (Unit == "ft³") { Value = 3.531466672148859E1; }
            else if (Unit == "in") { Value = 3.93700787401575E1; }

            else if (Unit == "ft⁴") { Value = 1.15861767458952E2; }
            else if (Unit == "in²") { Value = 1.5500031000062E3; }

            else if (Unit == "in³") { Value = 6.10237441E4; }

            else if (Unit == "in⁴") { Value = 2.40250961002883E6; }
        }

        /// <summary>
        /// The parameter hides the Value property, so inside this method Value is the number being
        /// formatted.
        /// </summary>
        private string ToCoolString(double Value)
        {
            Value = Math.Round(Value, Decimals);
            string BestDecimalFormat = "N" + Decimals.ToString();
            // The loop counts down and keeps the smallest i at which the rounded value is whole.
            // With Decimals 3 and 2.5, i=2 gives 250 (N2), i=1 gives 25 (N1) and i=0 gives 2.5,
            // which is not whole, so N1 stays. With Decimals 0 the loop does not run and N0 is
            // used.
            for (int i = Decimals - 1; i >= 0; i--)
            {
                if (Value * Math.Pow(10, i) % 1 == 0) //Whole number
                {
                    BestDecimalFormat = "N" + i.ToString();
                }
            }
            return Value.ToString(BestDecimalFormat);
        }
    }
}
