/*
 * The program's display units and decimal counts for lengths, forces, shear, reinforcement and
 * yield stress, plus the program version. Its property names match the fields of
 * Variables.SavedVariablesCyveVik one for one.
 */
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models.Settings
{
    [Guid("C80073A0-5A73-4912-A9E7-18C4C7C9985B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.Settings.APIVariablesCyveVikModel")]
    [System.Serializable]
    public class APIVariablesCyveVikModel
    {
        // Display unit and number of decimals of each quantity.
        public string UnitX { get; set; }
        public int DecimalsX { get; set; }
        public string UnitF { get; set; }
        public int DecimalsF { get; set; }
        public string UnitShear { get; set; }
        public int DecimalsShear { get; set; }
        public string UnitReinforcement { get; set; }
        public int DecimalsReinforcement { get; set; }
        public string Unitfy { get; set; }
        public int Decimalsfy { get; set; }
        public string CyveVikVersion { get; set; }
    }
}
