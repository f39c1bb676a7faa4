/*
 * A named load combination, holding the point loads on nodes and the loads on stringer segments.
 * Each list can also be read as an array.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyveVikAPI.Models
{
    [Guid("31056438-82A3-44BD-AAD8-6F4F7AFD8BF8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CyveVikAPI.Models.APILoadCombinationModel")]
    [System.Serializable]
    public class APILoadCombinationModel : COMVisibleInterfaces.IAPILoadCombinationModel
    {
        /// <summary>
        /// The name identifies the combination; supports and the program find it by name.
        /// </summary>
        public string Name { get; set; }

        public List<APINodeLoadModel> NodeLoads { get; set; } = new List<APINodeLoadModel>();
        public List<APIStringerLoadModel> StringerLoads { get; set; } = new List<APIStringerLoadModel>();

        /// <summary>
        /// ToArray copies the list on every read, so editing the returned array leaves NodeLoads
        /// unchanged. Add or remove loads through the list itself.
        /// </summary>
        public APINodeLoadModel[] NodeLoadsArr { get { return NodeLoads.ToArray(); } }
        public APIStringerLoadModel[] StringerLoadsArr { get { return StringerLoads.ToArray(); } }
    }
}
