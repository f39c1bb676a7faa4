/*
 * A numbered group of shear fields that share one shear limit. The fields can also be read as a
 * copied array.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("5733783B-176B-4558-97A2-6CCE97B20FCC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APIShearFieldLimitGroupModel")]
    [System.Serializable]
    public class APIShearFieldLimitGroupModel : COMVisibleInterfaces.IAPIShearFieldLimitGroupModel
    {
        public List<APIShearFieldModel> ShearFields { get; set; } = new List<APIShearFieldModel>();
        public APIShearFieldModel[] ShearFieldsArr { get { return ShearFields.ToArray(); } }
        public int GroupNo { get; set; }
        /// <summary>
        /// Null means no limit.
        /// </summary>
        public double? ShearLimit { get; set; }
        /// <summary>
        /// Turns the limit into text. Null gives an empty string, and 12.5 gives "12.5", or "12,5"
        /// under a culture with a decimal comma, since ToString uses the current culture.
        /// </summary>
        public string ShearLimitString { get { return ShearLimit == null ? "" : ShearLimit.ToString(); } }
    }
}
