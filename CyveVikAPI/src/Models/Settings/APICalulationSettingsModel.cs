/*
 * Settings for optimising the calculation. Each property except OptimizeCompression starts with an
 * initial value when the object is created.
 */
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models.Settings
{
    [Guid("6F0B5C7E-3D2A-4B8E-9C41-2A7E5D9B0C13")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.Settings.APICalulationSettingsModel")]
    [System.Serializable]
    public class APICalulationSettingsModel
    {
        public double MaximumDeviationFromInitialSolution { get; set; } = 3;

        public int OptimixationParts { get; set; } = 4;

        /// <summary>
        /// This has no initializer, so it starts at 0.
        /// </summary>
        public double OptimizeCompression { get; set; }

        public double OptimizeTension { get; set; } = 1;

        public double OptimizeShear { get; set; } = 2;
    }
}
