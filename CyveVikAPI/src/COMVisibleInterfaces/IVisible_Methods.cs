/*
 * Declares the dual COM interface through which external clients drive the API. It has commands to
 * open a model or load a saved API model, and Add methods that build x and y coordinates, load
 * combinations with their node and stringer loads, special stringers, openings, supports, and
 * numbered limit and reinforcement groups. Clear methods empty each of those collections, and
 * get-only array properties read back the current input, messages and parsed results. The
 * interface itself imposes no call order. The fixed Guid is the identity COM clients bind to, so
 * changing it breaks clients built against it.
 */
using CyveVikAPI.Enums;
using CyveVikAPI.Models;
using System;
using System.Runtime.InteropServices;
using CyveVikAPI.Models.Reinforcement;

namespace CyveVikAPI.COMVisibleInterfaces
{
    [Guid("F3387CA7-2758-44A7-A636-ADC3E3398695")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVisible_Methods
    {
        // CyveVik Application Commands
        void OpenModel(string filePath = "");
        void LoadAPIModel(string savedFilePath = "");
        
        // ADD methods
        void AddXCoordinate(double xCoordinate);
        void AddYCoordinate(double yCoordinate);   
        void AddLoadCombination(string name);
        void AddNodeLoad(string loadCombinationName, double xCoordinate, double yCoordinate, double fx, double fy, bool replaceLoad = false);
        void AddStringerLoad(string loadCombinationName, double x1, double x2, double y1, double y2, double f);
        void AddCompressionOnlyStringer(double x1, double x2, double y1, double y2);
        void AddInactiveStringer(double x1, double x2, double y1, double y2);
        void AddOpening(bool removeInternalStringers, double x1, double x2, double y1, double y2);
        /// <summary>
        /// Reactions arrive as strings here, while SupportGenerator.AddNodeSupport takes doubles in
        /// which NaN means no reaction given. An implementation therefore has to convert them
        /// before calling it.
        /// </summary>
        void AddNodeSupport(bool fxFixed, bool fyFixed, double x, double y, string fxReaction = "", string fyReaction = "", string loadCombinationName = "");
        void AddStringerSupport(double x1, double x2, double y1, double y2, string reaction = "", string loadCombinationName = "");
        void AddShearFieldLimitGroup(string shearLimit = "", int groupNo = 1);
        /// <summary>
        /// Fields, stringers and both kinds of reinforcement are assigned to groups by groupNo, and
        /// every group method defaults it to 1. Calls that omit groupNo therefore all share group
        /// 1.
        /// </summary>
        void AddShearFieldToLimitGroup(double x1, double x2, double y1, double y2, int groupNo = 1);
        void AddShearReinforcementGroup(int n, string øx, string sx, string øy, string sy, int groupNo = 1);
        void AddShearFieldToReinforcementGroup(double x1, double x2, double y1, double y2, int groupNo = 1);
        void AddStringerReinforcementGroup(string n, string ø, int groupNo = 1);
        void AddStringerToReinforcementGroup(double x1, double x2, double y1, double y2, int groupNo = 1);

        // CLEAR methods
        void ClearXCoordinates();
        void ClearYCoordinates();
        void ClearLoadCombinations();
        void ClearCompressionOnlyStringers();
        void ClearInactiveStringers();
        void ClearOpenings();
        void ClearNodeSupports();
        void ClearStringerSupports();
        void ClearShearFieldLimitGroups();
        void ClearShearReinforcement();
        void ClearStringerReinforcement();

        // GET PROPERTIES
        double[] xCoordinatesArr { get; }
        /// <summary>
        /// Collections cross the COM boundary as arrays because COM cannot expose generic
        /// List&lt;T&gt;. These properties cannot be reassigned from COM.
        /// </summary>
        double[] yCoordinatesArr { get; }
        APILoadCombinationModel[] LoadCombinationsArr { get; }
        APIStringerModel[] StringersArr { get; }
        APIOpeningModel[] OpeningsArr { get; }
        APINodeSupportModel[] NodeSupportsArr { get; }
        APIStringerSupportModel[] StringerSupportsArr { get; }
        APIShearFieldLimitGroupModel[] ShearFieldLimitGroupsArr { get; }
        string APIMessages { get; }

        // PARSED RESULTS.
        APINodeReactionModel[] NodeReactionsArr { get; }
        APIStringerReactionModel[] StringerReactionsArr { get; }
        APIStringerForceModel[] StringerForcesArr { get; }
        APIShearFieldResultModel[] ShearFieldResultsArr { get; }

        // REINFORCEMENT
        // Prepare
        APIStringerReinforcementGroupModel[] StringerReinforcementGroupArr { get; }
        APIShearReinforcementGroupModel[] ShearReinforcementGroupArr { get; }

    }
}
