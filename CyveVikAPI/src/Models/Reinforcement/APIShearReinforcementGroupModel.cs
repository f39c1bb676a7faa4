using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models.Reinforcement
{
    [Guid("A1F5F644-4918-4692-9AE8-A5F65CD9DE89")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.Reinforcement.APIShearReinforcementGroupModel")]
    [System.Serializable]
    public class APIShearReinforcementGroupModel : COMVisibleInterfaces.Reinforcement.IAPIShearReinforcementGroupModel
    {
        public List<APIShearFieldModel> ShearFields { get; set; } = new List<APIShearFieldModel>();
        public APIShearFieldModel[] ShearFieldsArr { get { return ShearFields.ToArray(); } }
        public int GroupNo { get; set; }
        public int nLayers { get; set; }
        /// <summary>
        /// Diameters and spacings of 0 (or less) mean "not given": the program chooses them.
        /// </summary>
        public double øX { get; set; }
        public bool AutoØX { get { return øX <= 0; } }
        public double øY { get; set; }
        public bool AutoØY { get { return øY <= 0; } }
        public double SpacingX { get; set; }
        public bool AutoSpacingX { get { return SpacingX <= 0; } }
        public double SpacingY { get; set; }
        public bool AutoSpacingY { get { return SpacingY <= 0; } }

        /// <summary>
        /// The value to store for a program value and its auto flag: 0 when auto.
        /// </summary>
        public double getDoubleValue(bool auto, double value)
        {
            return auto ? 0 : value;
        }
    }
}
