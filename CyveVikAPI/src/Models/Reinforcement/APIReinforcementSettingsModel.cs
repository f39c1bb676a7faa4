/*
 * Global settings for the reinforcement design: steel strength, safety factor, rebar counts,
 * minimum diameters, maximum spacing and a cot θ limit.
 */
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models.Reinforcement
{
    [Guid("3BA399D4-C564-4CDB-A87A-3CDE1AD56E78")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.Reinforcement.APIReinforcementSettingsModel")]
    [System.Serializable]
    public class APIReinforcementSettingsModel
    {
        // SI units (N/m², m), as the program stores them.
        public double fyk { get; set; }
        /// <summary>
        /// None of these has an initial value, so a new instance holds 0 in every property until
        /// each one is set.
        /// </summary>
        public double SafetyFactor { get; set; }
        public int nMinRebars { get; set; }
        public int nRebarMeshes { get; set; }
        public double MinStringerRebarDiameter { get; set; }
        public double MinShearRebarDiameter { get; set; }
        public double MaxRebarSpacing { get; set; }
        public double MaxCotTheta { get; set; }
    }
}
