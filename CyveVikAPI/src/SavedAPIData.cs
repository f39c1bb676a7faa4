/*
 * Wraps the model data kept in .pstrAPI JSON files, and drops entries that carry no effect before
 * the data is written.
 */
using Newtonsoft.Json;
using CyveVikAPI.CreateCyveVik;
using CyveVikAPI.Enums;
using CyveVikAPI.Models;
using CyveVikAPI.Models.Reinforcement;
using System;

namespace CyveVikAPI
{
    [Serializable]
    public class SavedAPIData
    {
        public APICyveVikModel APICyveVik { get; set; } = new CyveVikAPI.Models.APICyveVikModel();
        /// <summary>
        /// SerializeAPIData calls this just before writing. The prepare steps run in a fixed order,
        /// and prepareOpenings does nothing.
        /// </summary>
        public void prepareDataForCom()
        {
            prepareNodeLoads();
            prepareStringerLoads();
            prepareStringers();
            prepareOpenings();
            prepareNodeSupports();
            prepareStringerSupports();
        }

        void prepareNodeLoads()
        {
            foreach (APILoadCombinationModel comb in APICyveVik.LoadCombinations)
            {
                // A node load is dropped only when both components are zero. For example, Fx=0,
                // Fy=3 stays.
                comb.NodeLoads.RemoveAll(item => item.Fx == 0 && item.Fy == 0);
            }
        }

        void prepareStringerLoads()
        {
            foreach(APILoadCombinationModel comb in APICyveVik.LoadCombinations)
            {
                comb.StringerLoads.RemoveAll(item => item.F == 0);
            }

        }

        void prepareStringers()
        {
            // Active stringers are removed, so only stringers of other types are written.
            APICyveVik.Stringers.RemoveAll(item => item.StringerType == StringerType.Active);
        }

        void prepareOpenings()
        {

        }

        void prepareNodeSupports()
        {
            // A node support stays if either direction is fixed. For example, FxFixed=true,
            // FyFixed=false is kept.
            APICyveVik.NodeSupports.RemoveAll(item => item.FxFixed == false && item.FyFixed == false);
        }

        void prepareStringerSupports()
        {
            APICyveVik.StringerSupports.RemoveAll(item => item.Fixed == false);
        }
    }

}
