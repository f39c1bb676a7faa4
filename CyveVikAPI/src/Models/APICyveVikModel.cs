/*
 * Holds the whole content of an API file: the grid axes, load combinations, stringers, openings,
 * supports, limit and reinforcement groups, settings, and result lists. The collections start
 * empty, so the generators can add to them at once. The settings objects start unset.
 */
using CyveVikAPI.Models.Reinforcement;
using CyveVikAPI.Models.Settings;
using System.Collections.Generic;

namespace CyveVikAPI.Models
{
    /// <summary>
    /// The content of a .pstrAPI file. The property names are the JSON names, so they stay as
    /// they are (StringeForces and shearFieldLimitGroups included).
    /// </summary>
    [System.Serializable]
    public class APICyveVikModel
    {
        /// <summary>
        /// Empty arrays rather than null, so a model with no grid can still be enumerated and
        /// saved.
        /// </summary>
        public double[] xCoordinates { get; set; } = new double[0];
        public double[] yCoordinates { get; set; } = new double[0];
        /// <summary>
        /// Load combinations are matched by name, and each one holds its own node and stringer load
        /// lists.
        /// </summary>
        public List<APILoadCombinationModel> LoadCombinations { get; set; } = new List<APILoadCombinationModel>();
        /// <summary>
        /// One entry per segment, stored lowest end first by the stringer generator.
        /// </summary>
        public List<APIStringerModel> Stringers { get; set; } = new List<APIStringerModel>();
        /// <summary>
        /// Openings are stored lowest corner first, and one at the same place only updates its
        /// RemoveInternalStringers.
        /// </summary>
        public List<APIOpeningModel> Openings { get; set; } = new List<APIOpeningModel>();
        public List<APINodeSupportModel> NodeSupports { get; set; } = new List<APINodeSupportModel>();
        public List<APIStringerSupportModel> StringerSupports { get; set; } = new List<APIStringerSupportModel>();
        public List<APIShearFieldLimitGroupModel> shearFieldLimitGroups { get; set; } = new List<APIShearFieldLimitGroupModel>();
        // Settings stay null until given; readers keep their own values then.
        public APIPDFSettingsModel PdfSettings { get; set; }
        public APIReinforcementSettingsModel ReinforcementSettings { get; set; }
        public APICalulationSettingsModel CalculationSettings { get; set; }
        public APIVariablesCyveVikModel VariablesCyveVik { get; set; }
        /// <summary>
        /// Each group holds its own list of shear fields, filled by the reinforcement generators.
        /// </summary>
        public List<APIShearReinforcementGroupModel> ShearReinforcementGroups { get; set; } = new List<APIShearReinforcementGroupModel>();
        /// <summary>
        /// Each group holds its own list of stringer segments.
        /// </summary>
        public List<APIStringerReinforcementGroupModel> StringerReinforcementGroups { get; set; } = new List<APIStringerReinforcementGroupModel>();

        // Results, written by the program.
        public List<APINodeReactionModel> NodeReactions { get; set; } = new List<APINodeReactionModel>();
        public List<APIStringerReactionModel> StringerReactions { get; set; } = new List<APIStringerReactionModel>();
        public List<APIStringerForceModel> StringeForces { get; set; } = new List<APIStringerForceModel>();
        public List<APIShearFieldResultModel> ShearFieldResults { get; set; } = new List<APIShearFieldResultModel>();
    }
}
