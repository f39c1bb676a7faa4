/*
 * Describes one candidate net built from a reinforcement type, a spacing S and a value Ø, deriving
 * its Name, As and touRd once in the constructor. The parameterless form is a "None" placeholder
 * with Ø 0 and an infinite S.
 */
using Concrete;
using System;
using System.CodeDom;

namespace CyveVik
{
    public class NetOption
    {
        public String Name { get; private set; }
        public bool Active { get; private set; }
        public ReinforcementType ReinforcementType { get; private set; }
        public double S { get; private set; }
        public double Ø { get; private set; }
        public double touRd { get; private set; }
        public double As { get; private set; }

        /// <summary>
        /// Active stays false and ReinforcementType stays null here.
        /// </summary>
        public NetOption()
        {
            Name = "None";
            touRd = 0;
            As = 0;
            Ø = 0;
            S = double.PositiveInfinity;
            touRd = 0;
        }

        public NetOption(ReinforcementType ReinforcementType, double S, double Ø)
        {
            this.ReinforcementType = ReinforcementType;
            this.S = S;
            this.Ø = Ø;

            Name = ReinforcementType.Name + (Ø * 1000).ToString() + "/" + (S * 1000).ToString();
            if (Ø == 0 || S == double.PositiveInfinity) { Name = "None"; }

            Active = true;

            As = Math.PI / 4 * Math.Pow(Ø, 2);

            // An infinite S makes touRd 0.
            touRd = As * ReinforcementType.fy / 1.2 / S;

        }

        public void SetActive(bool Active)
        {
            this.Active = Active;
        }
    }
}
