using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models.Reinforcement
{
    [Guid("D1229A16-5850-4F28-981F-CFCA33C29682")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.Reinforcement.APIStringerReinforcementGroupModel")]
    [System.Serializable]
    public class APIStringerReinforcementGroupModel : COMVisibleInterfaces.Reinforcement.IAPIStringerReinforcementGroupModel
    {
        public int GroupNo { get; set; }
        /// <summary>
        /// A value of 0 (or less) means "not given": the program chooses it.
        /// </summary>
        public int n { get; set; }
        public bool AutoN { get { return n <= 0; } }
        public double ø { get; set; }
        public bool AutoØ { get { return ø <= 0; } }
        public List<APIStringerModel> Stringers { get; set; } = new List<APIStringerModel>();
        public APIStringerModel[] StringersArr { get { return Stringers.ToArray(); } }

        /// <summary>
        /// The value to store for a program value and its auto flag: 0 when auto.
        /// </summary>
        public int getIntValue(bool auto, int value)
        {
            return auto ? 0 : value;
        }
        public double getDoubleValue(bool auto, double value)
        {
            return auto ? 0 : value;
        }
    }
}
