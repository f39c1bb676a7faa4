/*
 * Holds the chosen concrete grade, reinforcement type, twelve on/off flags and a spacing range,
 * and derives from them the NetOptions list of candidate nets. The constructor sets defaults and
 * builds the list. FindNetOptions rebuilds the list from scratch when the type or spacing changes,
 * while SetRebarSizes only adds or removes entries for flags that flip. Each entry captures the
 * current ReinforcementType, one Ø value and one spacing step, so the list must be rebuilt after
 * anything it depends on changes.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using Concrete;

namespace CyveVik
{
    public class MaterialOption
    {
        public ConcreteType ConcreteType { get; private set; }

        public double t { get; private set; }

        /// <summary>
        /// Each flag records whether NetOptions holds entries for the matching value over 1000, for
        /// example Ø12 for 0.012; all start true, so the constructor's list covers every one.
        /// </summary>
        public bool Ø6 { get; private set; } = true;
        public bool Ø8 { get; private set; } = true;
        public bool Ø10 { get; private set; } = true;
        public bool Ø12 { get; private set; } = true;
        public bool Ø14 { get; private set; } = true;
        public bool Ø16 { get; private set; } = true;
        public bool Ø20 { get; private set; } = true;
        public bool Ø25 { get; private set; } = true;
        public bool Ø28 { get; private set; } = true;
        public bool Ø32 { get; private set; } = true;
        public bool Ø40 { get; private set; } = true;
        public bool Ø50 { get; private set; } = true;

        public ReinforcementType ReinforcementType { get; private set; }
        public NetOption MinimumReinforcement { get; private set; }

        public double Smax { get; private set; }
        public double Smin { get; private set; }
        public double DeltaS { get; private set; }

        /// <summary>
        /// FindNetOptions orders this list by flag, then by spacing, but entries added later by
        /// SetRebarSizes go to the end. FindNetOptions assigns a new list, so a reference taken
        /// earlier stops tracking changes.
        /// </summary>
        public List<NetOption> NetOptions { get; private set; }

        public MaterialOption()
        {
            ConcreteType = Overview.C30;

            t = 200.0 / 1000;

            ReinforcementType = Overview.Y;

            // With these three values each enabled flag yields four entries, so the default list
            // holds 48.
            Smax = 200.0 / 1000;
            Smin = 50.0 / 1000;
            DeltaS = 50.0 / 1000;

            // This placeholder is named "None", with Ø 0 and an infinite S; SetReinforcementType
            // carries those values over when it rebuilds it.
            MinimumReinforcement = new NetOption();

            // This must run last, because it reads the spacing fields and ReinforcementType set
            // above.
            FindNetOptions();
        }

        /// <summary>
        /// Only flags whose value differs from the stored one are acted on, so passing the current
        /// settings changes nothing and unchanged values keep their entries. Turning a flag on
        /// appends its entries at the end of NetOptions rather than in the position FindNetOptions
        /// would give them.
        /// </summary>
        public void SetRebarSizes(bool Ø6,
            bool Ø8, bool Ø10, bool Ø12, bool Ø14,
            bool Ø16, bool Ø20, bool Ø25, bool Ø28, bool Ø32, bool Ø40, bool Ø50)
        {
            if (this.Ø6 != Ø6)
            {
                this.Ø6 = Ø6;
                if (Ø6) { AddNetOptions(6 / 1000.0); }
                else { RemoveNetOptions(6 / 1000.0); }
            }
            if (this.Ø8 != Ø8)
            {
                this.Ø8 = Ø8;
                if (Ø8) { AddNetOptions(8 / 1000.0); }
                else { RemoveNetOptions(8 / 1000.0); }
            }
            if (this.Ø10 != Ø10)
            {
                this.Ø10 = Ø10;
                if (Ø10) { AddNetOptions(10 / 1000.0); }
                else { RemoveNetOptions(10 / 1000.0); }
            }
            if (this.Ø12 != Ø12)
            {
                this.Ø12 = Ø12;
                if (Ø12) { AddNetOptions(12 / 1000.0); }
                else { RemoveNetOptions(12 / 1000.0); }
            }
            if (this.Ø14 != Ø14)
            {
                this.Ø14 = Ø14;
                if (Ø14) { AddNetOptions(14 / 1000.0); }
                else { RemoveNetOptions(14 / 1000.0); }
            }
            if (this.Ø16 != Ø16)
            {
                this.Ø16 = Ø16;
                if (Ø16) { AddNetOptions(16 / 1000.0); }
                else { RemoveNetOptions(16 / 1000.0); }
            }
            if (this.Ø20 != Ø20)
            {
                this.Ø20 = Ø20;
                if (Ø20) { AddNetOptions(20 / 1000.0); }
                else { RemoveNetOptions(20 / 1000.0); }
            }
            if (this.Ø25 != Ø25)
            {
                this.Ø25 = Ø25;
                if (Ø25) { AddNetOptions(25 / 1000.0); }
                else { RemoveNetOptions(25 / 1000.0); }
            }
            if (this.Ø28 != Ø28)
            {
                this.Ø28 = Ø28;
                if (Ø28) { AddNetOptions(28 / 1000.0); }
                else { RemoveNetOptions(28 / 1000.0); }
            }
            if (this.Ø32 != Ø32)
            {
                this.Ø32 = Ø32;
                if (Ø32) { AddNetOptions(32 / 1000.0); }
                else { RemoveNetOptions(32 / 1000.0); }
            }
            if (this.Ø40 != Ø40)
            {
                this.Ø40 = Ø40;
                if (Ø40) { AddNetOptions(40 / 1000.0); }
                else { RemoveNetOptions(40 / 1000.0); }
            }
            if (this.Ø50 != Ø50)
            {
                this.Ø50 = Ø50;
                if (Ø50) { AddNetOptions(50 / 1000.0); }
                else { RemoveNetOptions(50 / 1000.0); }
            }
        }

        /// <summary>
        /// Discards the current list and adds entries for each true flag in ascending order of its
        /// value, using the same expressions SetRebarSizes uses so that RemoveNetOptions can match
        /// them exactly.
        /// </summary>
        private void FindNetOptions()
        {
            NetOptions = new List<NetOption>();

            if (Ø6)
            {
                AddNetOptions(6 / 1000.0);
            }
            if (Ø8)
            {
                AddNetOptions(8 / 1000.0);
            }
            if (Ø10)
            {
                AddNetOptions(10 / 1000.0);
            }
            if (Ø12)
            {
                AddNetOptions(12 / 1000.0);
            }
            if (Ø14)
            {
                AddNetOptions(14 / 1000.0);
            }
            if (Ø16)
            {
                AddNetOptions(16 / 1000.0);
            }
            if (Ø20)
            {
                AddNetOptions(20 / 1000.0);
            }
            if (Ø25)
            {
                AddNetOptions(25 / 1000.0);
            }
            if (Ø28)
            {
                AddNetOptions(28 / 1000.0);
            }
            if (Ø32)
            {
                AddNetOptions(32 / 1000.0);
            }
            if (Ø40)
            {
                AddNetOptions(40 / 1000.0);
            }
            if (Ø50)
            {
                AddNetOptions(50 / 1000.0);
            }
        }

        /// <summary>
        /// Appends one entry per spacing step without checking for entries already present, so
        /// calling it twice for the same value leaves duplicates.
        /// </summary>
        public void AddNetOptions(double Ø)
        {
            // The spacing is computed from the step index and compared with a small tolerance, so
            // rounding does not drop the last step at Smax. With Smin 0.05, DeltaS 0.05 and Smax 0.2 the
            // intended spacings are 0.05, 0.10, 0.15 and 0.20. A DeltaS of zero or less never ends
            // the loop.
            for (int i = 0; Smin + i * DeltaS <= Smax + DeltaS * 1e-9; i++)
            {
                double S = Smin + i * DeltaS;
                NetOptions.Add(new NetOption(ReinforcementType, S, Ø));
            }
        }

        /// <summary>
        /// Walks backward so RemoveAt does not shift entries still to be checked. Matching uses
        /// exact double equality, which holds because SetRebarSizes passes the same division
        /// expression FindNetOptions used.
        /// </summary>
        public void RemoveNetOptions(double Ø)
        {
            for (int i = NetOptions.Count - 1; i >= 0; i--)
            {
                if (NetOptions[i].Ø == Ø)
                {
                    NetOptions.RemoveAt(i);
                }
            }
        }

        public void SetMinimumReinforcement(string MinimumReinforcementName)
        {
            if (MinimumReinforcementName == "None")
            {
                MinimumReinforcement = new NetOption();
                return;
            }

            double Ø = Convert.ToDouble(MinimumReinforcementName.Split(Convert.ToChar(ReinforcementType.Name))[1].Split('/')[0]) / 1000;
            double S = Convert.ToDouble(MinimumReinforcementName.Split(Convert.ToChar(ReinforcementType.Name))[1].Split('/')[1]) / 1000;

            MinimumReinforcement = new NetOption(ReinforcementType, S, Ø);
        }

        /// <summary>
        /// The list is rebuilt because every entry stores the type it was built with. The minimum
        /// net keeps its old S and Ø, so a "None" placeholder stays named "None" but becomes Active
        /// with the new type.
        /// </summary>
        public void SetReinforcementType(ReinforcementType ReinforcementType)
        {
            this.ReinforcementType = ReinforcementType;

            FindNetOptions();
            MinimumReinforcement = new NetOption(ReinforcementType, MinimumReinforcement.S, MinimumReinforcement.Ø);
        }

        /// <summary>
        /// No range checks are made here; the new values go straight into the loop in
        /// AddNetOptions, and the rebuild keeps the current flags.
        /// </summary>
        public void SetSpacing(double Smax, double Smin, double DeltaS)
        {
            this.Smax = Smax;
            this.Smin = Smin;
            this.DeltaS = DeltaS;

            FindNetOptions();
        }

        public void SetThickness(double t)
        {
            this.t = t;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and an unlisted name leaves ConcreteType unchanged
        /// without throwing.
        /// </summary>
        public void SetConcreteType(string ConcreteName)
        {
            if (ConcreteName == "C12") { ConcreteType = Overview.C12; }
            else if (ConcreteName == "C16") { ConcreteType = Overview.C16; }
            else if (ConcreteName == "C20") { ConcreteType = Overview.C20; }
            else if (ConcreteName == "C25") { ConcreteType = Overview.C25; }
            else if (ConcreteName == "C30") { ConcreteType = Overview.C30; }
            else if (ConcreteName == "C35") { ConcreteType = Overview.C35; }
            else if (ConcreteName == "C40") { ConcreteType = Overview.C40; }
            else if (ConcreteName == "C45") { ConcreteType = Overview.C45; }
            else if (ConcreteName == "C50") { ConcreteType = Overview.C50; }
            else if (ConcreteName == "C55") { ConcreteType = Overview.C55; }
            else if (ConcreteName == "C60") { ConcreteType = Overview.C60; }
            else if (ConcreteName == "C70") { ConcreteType = Overview.C70; }
            else if (ConcreteName == "C80") { ConcreteType = Overview.C80; }
            else if (ConcreteName == "C90") { ConcreteType = Overview.C90; }
        }

    }
}
