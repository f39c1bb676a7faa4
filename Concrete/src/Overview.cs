/*
 * Provides a fixed catalogue of material grades as static properties: fourteen ConcreteType
 * instances and two ReinforcementType instances, plus string arrays that list their names. Each
 * strength is written as a whole number times Math.Pow(10, 6), so C30 stores 30000000 and Y stores
 * 550000000. Callers read these shared instances, and the private setters keep code outside the
 * class from replacing them.
 */
using System;

namespace Concrete
{
    /// <summary>
    /// Static, so it has no instances; the property initializers run once, in declaration order,
    /// when the class is first used, and all callers share the resulting objects.
    /// </summary>
    public static class Overview
    {

        #region Concrete

        /// <summary>
        /// Lists the grade names in the same order as the properties below, but nothing here ties
        /// an entry to its property, so adding or renaming a grade means editing both the array and
        /// the matching property.
        /// </summary>
        public static String[] ConcreteTypes { get; private set; } = { "C12", "C16", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C70", "C80", "C90" };

        /// <summary>
        /// C8/10
        /// </summary>
        public static ConcreteType C12 { get; private set; } = new ConcreteType("C12", 12 * Math.Pow(10, 6));

        /// <summary>
        /// C12/15
        /// </summary>
        public static ConcreteType C16 { get; private set; } = new ConcreteType("C16", 16 * Math.Pow(10, 6));

        /// <summary>
        /// C16/20
        /// </summary>
        public static ConcreteType C20 { get; private set; } = new ConcreteType("C20", 20 * Math.Pow(10, 6));

        /// <summary>
        /// C20/25
        /// </summary>
        public static ConcreteType C25 { get; private set; } = new ConcreteType("C25", 25 * Math.Pow(10, 6));

        /// <summary>
        /// C25/30
        /// </summary>
        public static ConcreteType C30 { get; private set; } = new ConcreteType("C30", 30 * Math.Pow(10, 6));

        /// <summary>
        /// C30/37
        /// </summary>
        public static ConcreteType C35 { get; private set; } = new ConcreteType("C35", 35 * Math.Pow(10, 6));

        /// <summary>
        /// C35/45
        /// </summary>
        public static ConcreteType C40 { get; private set; } = new ConcreteType("C40", 40 * Math.Pow(10, 6));

        /// <summary>
        /// C40/50
        /// </summary>
        public static ConcreteType C45 { get; private set; } = new ConcreteType("C45", 45 * Math.Pow(10, 6));

        /// <summary>
        /// C45/55
        /// </summary>
        public static ConcreteType C50 { get; private set; } = new ConcreteType("C50", 50 * Math.Pow(10, 6));

        /// <summary>
        /// C50/60
        /// </summary>
        public static ConcreteType C55 { get; private set; } = new ConcreteType("C55", 55 * Math.Pow(10, 6));

        /// <summary>
        /// C55/67
        /// </summary>
        public static ConcreteType C60 { get; private set; } = new ConcreteType("C60", 60 * Math.Pow(10, 6));

        /// <summary>
        /// C60/75
        /// </summary>
        public static ConcreteType C70 { get; private set; } = new ConcreteType("C70", 70 * Math.Pow(10, 6));

        /// <summary>
        /// C70/85
        /// </summary>
        public static ConcreteType C80 { get; private set; } = new ConcreteType("C80", 80 * Math.Pow(10, 6));

        /// <summary>
        /// C80/95
        /// </summary>
        public static ConcreteType C90 { get; private set; } = new ConcreteType("C90", 90 * Math.Pow(10, 6));

        #endregion

        #region Reinforcement

        /// <summary>
        /// Names the two reinforcement types that match the Y and K properties; both carry the same
        /// fy of 550000000, so only the name tells them apart.
        /// </summary>
        public static String[] ReinforcementTypes { get; private set; } = { "Y", "K" };

        /// <summary>
        /// B500A – B500C, B500A+C99
        /// </summary>
        public static ReinforcementType Y { get; private set; } = new ReinforcementType("Y", 550 * Math.Pow(10, 6));

        /// <summary>
        /// B500KD – B500KR
        /// </summary>
        public static ReinforcementType K { get; private set; } = new ReinforcementType("K", 550 * Math.Pow(10, 6));

        #endregion

    }
}
