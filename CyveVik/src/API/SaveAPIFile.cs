/*
 * Converts the structural model held in the static StringerModel, Variables and PdfPlot state into
 * a SavedAPIData object, then either writes it to a file or returns it as JSON.
 * GetSavedAPIDataModel gathers the inputs: grid coordinates, load combinations, stringers,
 * openings, supports, limit and reinforcement groups, and settings. SaveFile also adds the
 * calculated results for every load combination, once for the initial solution and once for the
 * modified solution, while the JSON path leaves results out. Nodes, stringers and shear fields are
 * written as coordinates rather than as indices, using the two coordinate helpers near the end, so
 * a reader matches elements by position.
 */
using System;
using System.Collections.Generic;
using LinearProgramming;
using LinearProgramming.LimitGroups;
using LinearProgramming.Loads;
using System.Windows.Forms;
using CyveVikAPI;

using LinearProgramming.Reinforcement;

using LinearProgramming.Results;
using LinearProgramming.Supports;
using CyveVik.Library;
using System.Linq;
using CyveVikAPI.Enums;

namespace CyveVik.API
{
    /// <summary>
    /// Holds no state of its own; every method reads the shared static model when it runs, so the
    /// output reflects the model as it is at call time.
    /// </summary>
    public class SaveAPIFile
    {
        /// <summary>
        /// Builds the input model first and then fills the four result lists before serializing.
        /// The result readers dereference both InitialSolution and ModifiedSolution of every load
        /// combination, so both must exist or the save fails with a null reference. The file format
        /// is decided by CyveVikModel.SerializeAPIData.
        /// </summary>
        public void SaveFile(string filePath)
        {
            var model = GetSavedAPIDataModel();
            model.APICyveVik.NodeReactions = getAPINodeReactions();
            model.APICyveVik.StringerReactions = getAPIStringerReactions();
            model.APICyveVik.StringeForces = getAPIStringerForces();
            model.APICyveVik.ShearFieldResults = getAPIShearResults();

            CyveVikModel.SerializeAPIData(model, filePath);
        }

        /// <summary>
        /// Returns input data only: unlike SaveFile, it attaches no reactions, forces or shear
        /// results and never reads the calculated solutions. prepareDataForCom is applied to the
        /// model before Newtonsoft.Json serializes it with default settings.
        /// </summary>
        public string GetSavedAPIDataModelAsString()
        {
            var model = GetSavedAPIDataModel();
            model.prepareDataForCom();

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(model);
            return json;
        }

        public SavedAPIData GetSavedAPIDataModel()
        {
            // model.APICyveVik is written to without a null check, so the SavedAPIData constructor
            // must provide it; the result lists are left unset here and SaveFile fills them
            // afterwards.
            var model = new SavedAPIData();

            //APICyvevik
            model.APICyveVik.xCoordinates = StringerModel.XCoordinates;
            model.APICyveVik.yCoordinates = StringerModel.YCoordinates;

            // The order of these calls does not matter: each one only reads the static model and
            // fills its own field of APICyveVik.
            model.APICyveVik.LoadCombinations = getAPILoadCombinations();
            model.APICyveVik.Stringers = getAPIStringerModels();
            model.APICyveVik.Openings = getAPIOpenings();
            model.APICyveVik.NodeSupports = getAPINodeSupports();
            model.APICyveVik.StringerSupports = getAPIStringerSupports();
            model.APICyveVik.shearFieldLimitGroups = getAPIShearFieldLimitGroups();
            model.APICyveVik.ReinforcementSettings = getAPIReinforcementSettings();
            model.APICyveVik.StringerReinforcementGroups = getAPIStringerReinforcementGroups();
            model.APICyveVik.ShearReinforcementGroups = getAPIShearReinforcementGroups();
            model.APICyveVik.CalculationSettings = getAPICalulationSettings();
            model.APICyveVik.VariablesCyveVik = getAPIVariablesCyveVik();
            model.APICyveVik.PdfSettings = getAPIPDFSettings();

            return model;
        }

        /// <summary>
        /// Each LoadCombination becomes one API model that carries its name and its loads. Loads
        /// are described by position: a node load by its node's x and y, and a stringer load by the
        /// stringer's sorted end coordinates. Loads that are null, or that lack their node or
        /// stringer, are dropped silently, so the saved count can be lower than the model's. A
        /// combination with no loads is still written, with empty lists.
        /// </summary>
        private List<CyveVikAPI.Models.APILoadCombinationModel> getAPILoadCombinations()
        {
            var result = new List<CyveVikAPI.Models.APILoadCombinationModel>();
            foreach (LoadCombination l in StringerModel.LoadCombinations)
            {
                var APILoadCombination = new CyveVikAPI.Models.APILoadCombinationModel
                {
                    Name = l.Name,
                };

                foreach (NodeLoad nl in l.NodeLoads)
                {
                    // nl is tested before nl.Node is read; && stops at the first false, so a null
                    // load never reaches the Node access.
                    if (nl != null && nl.Node != null)
                    {
                        // The API model stores only numbers here, so the forces are converted to
                        // double and the node is written as its x() and y() values.
                        var ápiNodeLoadModel = new CyveVikAPI.Models.APINodeLoadModel()
                        {
                            Fx = (double)nl.Fx,
                            Fy = (double)nl.Fy,
                            XCoordinate = (double)nl.Node.x(),
                            YCoordinate = (double)nl.Node.y(),
                        };
                        APILoadCombination.NodeLoads.Add(ápiNodeLoadModel);
                    }
                }

                foreach (StringerLoad sl in l.StringerLoads)
                {
                    if (sl != null && sl.Stringer != null)
                    {
                        var ápiStringerLoadModel = new CyveVikAPI.Models.APIStringerLoadModel()
                        {
                            F = (double)sl.F,
                        };
                        // setStringerCoordinates writes the ends in sorted order, so the load's
                        // stringer runs from the smaller to the larger x and y whichever node is
                        // Node1.
                        setStringerCoordinates(sl.Stringer, ápiStringerLoadModel);
                        APILoadCombination.StringerLoads.Add(ápiStringerLoadModel);
                    }
                }
                result.Add(APILoadCombination);
            }
            return result;
        }

        /// <summary>
        /// Writes every entry of StringerModel.Stringers, with no null filter unlike the load and
        /// support readers, and maps each type through translateStringerType; an unmapped type
        /// throws and aborts the whole save.
        /// </summary>
        private List<CyveVikAPI.Models.APIStringerModel> getAPIStringerModels()
        {
            var result = new List<CyveVikAPI.Models.APIStringerModel>();

            foreach (Stringer s in StringerModel.Stringers)
            {
                var APIStringerModel = new CyveVikAPI.Models.APIStringerModel
                {
                    StringerType = translateStringerType(s.Type),
                };

                setStringerCoordinates(s, APIStringerModel);

                result.Add(APIStringerModel);
            }
            return result;
        }

        /// <summary>
        /// Only shear fields with Active false are written, each as an opening whose rectangle
        /// comes from setShearFieldCoordinates; active fields produce nothing here.
        /// RemoveInternalStringers is set to false for every opening.
        /// </summary>
        private List<CyveVikAPI.Models.APIOpeningModel> getAPIOpenings()
        {
            var result = new List<CyveVikAPI.Models.APIOpeningModel>();
            foreach (ShearField sf in StringerModel.ShearFields)
            {
                if (!sf.Active)
                {
                    var ápiOpeningModel = new CyveVikAPI.Models.APIOpeningModel
                    {
                        RemoveInternalStringers = false,
                    };

                    setShearFieldCoordinates(sf, ápiOpeningModel);

                    result.Add(ápiOpeningModel);
                }
            }
            return result;
        }

        /// <summary>
        /// Supports that are null or have no node are skipped; the others are written with their
        /// two fixed flags and their node's coordinates. For each load combination the custom Fx
        /// and Fy reactions are looked up separately, and setCustomReaction adds an entry only when
        /// a value is present. With combinations LC1 and LC2 where only LC2 has a custom Fx of 10,
        /// CustomFxReactions holds one entry {F = 10, LoadCombinationName = LC2} and
        /// CustomFyReactions stays empty.
        /// </summary>
        private List<CyveVikAPI.Models.APINodeSupportModel> getAPINodeSupports()
        {
            var result = new List<CyveVikAPI.Models.APINodeSupportModel>();

            foreach (NodeSupport ns in StringerModel.NodeSupports)
            {
                if (ns != null && ns.Node != null)
                {
                    var ápiNodeSupportModel = new CyveVikAPI.Models.APINodeSupportModel
                    {
                        FxFixed = ns.FxFixed,
                        FyFixed = ns.FyFixed,
                        X = ns.Node.x(),
                        Y = ns.Node.y(),
                    };

                    foreach (LoadCombination lc in StringerModel.LoadCombinations)
                    {
                        double? fx = ns.GetCustomFxReaction(lc);
                        double? fy = ns.GetCustomFyReaction(lc);

                        setCustomReaction(fx, lc, ápiNodeSupportModel.CustomFxReactions);
                        setCustomReaction(fy, lc, ápiNodeSupportModel.CustomFyReactions);
                    }

                    result.Add(ápiNodeSupportModel);
                }
            }
            return result;
        }

        /// <summary>
        /// Every stringer support that has a stringer is written with Fixed set to true and located
        /// by the stringer's coordinates. Custom reactions are collected per load combination as
        /// for node supports, but into a single list.
        /// </summary>
        private List<CyveVikAPI.Models.APIStringerSupportModel> getAPIStringerSupports()
        {
            var result = new List<CyveVikAPI.Models.APIStringerSupportModel>();

            foreach (StringerSupport ss in StringerModel.StringerSupports)
            {
                if (ss != null && ss.Stringer != null)
                {
                    var ápiStringerSupportMode = new CyveVikAPI.Models.APIStringerSupportModel
                    {
                        Fixed = true,
                    };
                    setStringerCoordinates(ss.Stringer, ápiStringerSupportMode);

                    foreach (LoadCombination lc in StringerModel.LoadCombinations)
                    {
                        double? cr = ss.GetCustomReaction(lc);
                        setCustomReaction(cr, lc, ápiStringerSupportMode.CustomReactions);
                    }

                    result.Add(ápiStringerSupportMode);
                }
            }
            return result;
        }

        /// <summary>
        /// Group numbers are counted here and not read from the model; each member shear field is
        /// written as a rectangle through setShearFieldCoordinates.
        /// </summary>
        private List<CyveVikAPI.Models.APIShearFieldLimitGroupModel> getAPIShearFieldLimitGroups()
        {
            var result = new List<CyveVikAPI.Models.APIShearFieldLimitGroupModel>();

            int groupNo = 1;
            foreach (ShearFieldLimitGroupModel sg in StringerModel.ShearFieldLimitGroups)
            {
                if (sg != null && sg.ShearFields != null)
                {
                    //create group
                    var APIShearFieldLimitGroupModel = new CyveVikAPI.Models.APIShearFieldLimitGroupModel
                    {
                        GroupNo = groupNo,
                        ShearLimit = sg.ShearLimit,
                    };
                    result.Add(APIShearFieldLimitGroupModel);

                    //add Shearfields
                    foreach (ShearField sf in sg.ShearFields)
                    {
                        var APIShearFieldModel = new CyveVikAPI.Models.APIShearFieldModel();
                        setShearFieldCoordinates(sf, APIShearFieldModel);

                        APIShearFieldLimitGroupModel.ShearFields.Add(APIShearFieldModel);
                    }
                    // The increment sits inside the null check, so skipped groups leave no gap:
                    // for groups [A, null, B], A gets 1 and B gets 2.
                    groupNo++;
                }
            }
            return result;
        }

        /// <summary>
        /// Results are flattened into one list ordered by load combination, with the initial
        /// solution's entries before the modified solution's. With LC1 and LC2 the order is LC1
        /// initial, LC1 modified, LC2 initial, LC2 modified. Each entry carries the combination
        /// name and the result type, so a reader can split the list again.
        /// </summary>
        private List<CyveVikAPI.Models.APINodeReactionModel> getAPINodeReactions()
        {
            var result = new List<CyveVikAPI.Models.APINodeReactionModel>();
            foreach (LoadCombination lc in StringerModel.LoadCombinations)
            {
                result.AddRange(getLoadCombinationNodeReactions(lc, CalculationResultType.InitialSolution));
                result.AddRange(getLoadCombinationNodeReactions(lc, CalculationResultType.ModifiedSolution));
            }
            return result;
        }

        /// <summary>
        /// Stringer reactions are collected in the same order as getAPINodeReactions: per
        /// combination, the initial solution first, then the modified solution.
        /// </summary>
        private List<CyveVikAPI.Models.APIStringerReactionModel> getAPIStringerReactions()
        {
            var result = new List<CyveVikAPI.Models.APIStringerReactionModel>();
            foreach (LoadCombination lc in StringerModel.LoadCombinations)
            {
                result.AddRange(getLoadCombinationStringerReactions(lc, CalculationResultType.InitialSolution));
                result.AddRange(getLoadCombinationStringerReactions(lc, CalculationResultType.ModifiedSolution));
            }
            return result;
        }

        /// <summary>
        /// Stringer forces are collected in the same per-combination order, the initial solution
        /// before the modified solution.
        /// </summary>
        private List<CyveVikAPI.Models.APIStringerForceModel> getAPIStringerForces()
        {
            var result = new List<CyveVikAPI.Models.APIStringerForceModel>();

            foreach (LoadCombination lc in StringerModel.LoadCombinations)
            {
                result.AddRange(getLoadCombinationStringerForces(lc, CalculationResultType.InitialSolution));
                result.AddRange(getLoadCombinationStringerForces(lc, CalculationResultType.ModifiedSolution));
            }
            return result;
        }

        /// <summary>
        /// Shear field results are collected in the same per-combination order, the initial
        /// solution before the modified solution.
        /// </summary>
        private List<CyveVikAPI.Models.APIShearFieldResultModel> getAPIShearResults()
        {
            var result = new List<CyveVikAPI.Models.APIShearFieldResultModel>();

            foreach (LoadCombination lc in StringerModel.LoadCombinations)
            {
                result.AddRange(getLoadCombinationShearResults(lc, CalculationResultType.InitialSolution));
                result.AddRange(getLoadCombinationShearResults(lc, CalculationResultType.ModifiedSolution));
            }
            return result;
        }

        /// <summary>
        /// Copies the eight reinforcement settings one field at a time. A field added to
        /// ReinforcementSettings is not saved unless it is also copied here.
        /// </summary>
        private CyveVikAPI.Models.Reinforcement.APIReinforcementSettingsModel getAPIReinforcementSettings()
        {
            var apiReinforcementSettingsModel = new CyveVikAPI.Models.Reinforcement.APIReinforcementSettingsModel();
            apiReinforcementSettingsModel.fyk = StringerModel.ReinforcementSettings.fyk;
            apiReinforcementSettingsModel.SafetyFactor = StringerModel.ReinforcementSettings.SafetyFactor;
            apiReinforcementSettingsModel.nMinRebars = StringerModel.ReinforcementSettings.nMinRebars;
            apiReinforcementSettingsModel.nRebarMeshes = StringerModel.ReinforcementSettings.nRebarMeshes;
            apiReinforcementSettingsModel.MinShearRebarDiameter = StringerModel.ReinforcementSettings.MinShearRebarDiameter;
            apiReinforcementSettingsModel.MinStringerRebarDiameter = StringerModel.ReinforcementSettings.MinStringerRebarDiameter;
            apiReinforcementSettingsModel.MaxRebarSpacing = StringerModel.ReinforcementSettings.MaxRebarSpacing;
            apiReinforcementSettingsModel.MaxCotTheta = StringerModel.ReinforcementSettings.MaxCotTheta;

            return apiReinforcementSettingsModel;
        }

        /// <summary>
        /// Unlike the other group readers, this loop has no null check and numbers every group, so
        /// GroupNo equals the group's position in StringerReinforcementGroups, counting from 1.
        /// </summary>
        private List<CyveVikAPI.Models.Reinforcement.APIStringerReinforcementGroupModel> getAPIStringerReinforcementGroups()
        {
            var result = new List<CyveVikAPI.Models.Reinforcement.APIStringerReinforcementGroupModel>();
            int groupNo = 1;
            foreach (StringerReinforcementGroupModel sg in StringerModel.StringerReinforcementGroups)
            {
                var APIStringerReinforcementGroupModel = new CyveVikAPI.Models.Reinforcement.APIStringerReinforcementGroupModel();
                APIStringerReinforcementGroupModel.GroupNo = groupNo;
                // Each value is passed together with its Auto flag to getIntValue or
                // getDoubleValue on the API model, which decide what is stored; this method sets
                // no separate Auto field.
                APIStringerReinforcementGroupModel.n = APIStringerReinforcementGroupModel.getIntValue(sg.AutoN, sg.n);
                APIStringerReinforcementGroupModel.ø = APIStringerReinforcementGroupModel.getDoubleValue(sg.AutoØ, sg.ø);

                // Member stringers are written with coordinates only; StringerType is not set
                // here, unlike in getAPIStringerModels.
                foreach (Stringer s in sg.Stringers)
                {
                    var APIStringerModel = new CyveVikAPI.Models.APIStringerModel();
                    setStringerCoordinates(s, APIStringerModel);

                    APIStringerReinforcementGroupModel.Stringers.Add(APIStringerModel);
                }

                result.Add(APIStringerReinforcementGroupModel);
                groupNo++;
            }

            return result;
        }

        /// <summary>
        /// Follows the same pattern as the limit groups: groups that are null or have no
        /// ShearFields are skipped and use up no group number. øX, SpacingX, øY and SpacingY each
        /// go through getDoubleValue with their own Auto flag, while nLayers is copied as it is.
        /// </summary>
        private List<CyveVikAPI.Models.Reinforcement.APIShearReinforcementGroupModel> getAPIShearReinforcementGroups()
        {
            var result = new List<CyveVikAPI.Models.Reinforcement.APIShearReinforcementGroupModel>();

            int groupNo = 1;
            foreach (ShearReinforcementGroupModel sg in StringerModel.ShearReinforcementGroups)
            {
                if (sg != null && sg.ShearFields != null)
                {
                    //create group
                    var apiShearReinforcementGroupModel = new CyveVikAPI.Models.Reinforcement.APIShearReinforcementGroupModel
                    {
                        GroupNo = groupNo,
                        nLayers = sg.nLayers,                        
                    };

                    apiShearReinforcementGroupModel.øX = apiShearReinforcementGroupModel.getDoubleValue(sg.AutoØX, sg.øX);
                    apiShearReinforcementGroupModel.SpacingX = apiShearReinforcementGroupModel.getDoubleValue(sg.AutoSpacingX, sg.SpacingX);
                    apiShearReinforcementGroupModel.øY = apiShearReinforcementGroupModel.getDoubleValue(sg.AutoØY, sg.øY);
                    apiShearReinforcementGroupModel.SpacingY = apiShearReinforcementGroupModel.getDoubleValue(sg.AutoSpacingY, sg.SpacingY);
                    result.Add(apiShearReinforcementGroupModel);

                    //add Shearfields
                    foreach (ShearField sf in sg.ShearFields)
                    {
                        var APIShearFieldModel = new CyveVikAPI.Models.APIShearFieldModel();
                        setShearFieldCoordinates(sf, APIShearFieldModel);

                        apiShearReinforcementGroupModel.ShearFields.Add(APIShearFieldModel);
                    }

                    groupNo++;
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the five optimization settings from StringerModel, including the allowed
        /// deviation from the initial solution and the three optimize flags.
        /// </summary>
        private CyveVikAPI.Models.Settings.APICalulationSettingsModel getAPICalulationSettings()
        {
            var apiCalulationSettingsModel = new CyveVikAPI.Models.Settings.APICalulationSettingsModel
            {
                MaximumDeviationFromInitialSolution = StringerModel.MaximumDeviationFromInitialSolution,
                OptimixationParts = StringerModel.OptimixationParts,
                OptimizeCompression = StringerModel.OptimizeCompression,
                OptimizeShear = StringerModel.OptimizeShear,
                OptimizeTension = StringerModel.OptimizeTension
            };

            return apiCalulationSettingsModel;
        }

        /// <summary>
        /// Stores the unit label and decimal count for each of the five display units in Variables,
        /// together with the program version.
        /// </summary>
        private CyveVikAPI.Models.Settings.APIVariablesCyveVikModel getAPIVariablesCyveVik()
        {
            var apiVariablesCyveVikModel = new CyveVikAPI.Models.Settings.APIVariablesCyveVikModel
            {
                UnitX = Variables.UnitX.Unit,
                DecimalsX = Variables.UnitX.Decimals,
                UnitF = Variables.UnitF.Unit,
                DecimalsF = Variables.UnitF.Decimals,
                UnitShear = Variables.UnitShear.Unit,
                DecimalsShear = Variables.UnitShear.Decimals,
                UnitReinforcement = Variables.UnitReinforcement.Unit,
                DecimalsReinforcement = Variables.UnitReinforcement.Decimals,
                Unitfy = Variables.Unitfy.Unit,
                Decimalsfy = Variables.Unitfy.Decimals,
                CyveVikVersion = Variables.CyveVikVersion,
            };
            return apiVariablesCyveVikModel;
        }

        /// <summary>
        /// Combines the nine header texts and the logo from PdfPlot.Settings with the report
        /// options from PdfPlot.SettingsCyveVik. The header model is built and attached first, then
        /// the remaining fields are set one by one.
        /// </summary>
        private CyveVikAPI.Models.Settings.APIPDFSettingsModel getAPIPDFSettings()
        {
            var apiHeaderSettingsModel = new CyveVikAPI.Models.Settings.APIHeaderSettingsModel
            {
                HeaderTopLeft = PdfPlot.Settings.HeaderTopLeft,
                HeaderTopCenter = PdfPlot.Settings.HeaderTopCenter,
                HeaderTopRight = PdfPlot.Settings.HeaderTopRight,
                HeaderMiddleLeft = PdfPlot.Settings.HeaderMiddleLeft,
                HeaderMiddleCenter = PdfPlot.Settings.HeaderMiddleCenter,
                HeaderMiddleRight = PdfPlot.Settings.HeaderMiddleRight,
                HeaderBottomLeft = PdfPlot.Settings.HeaderBottomLeft,
                HeaderBottomCeter = PdfPlot.Settings.HeaderBottomCeter,
                HeaderBottomRight = PdfPlot.Settings.HeaderBottomRight,
                LogoImage = PdfPlot.Settings.LogoImage,
            };

            var apiPDFSettingsModel = new CyveVikAPI.Models.Settings.APIPDFSettingsModel();
            apiPDFSettingsModel.HeaderSettings = apiHeaderSettingsModel;

            apiPDFSettingsModel.Title = PdfPlot.SettingsCyveVik.Title;
            apiPDFSettingsModel.Description = PdfPlot.SettingsCyveVik.Description;
            // If the source sizes are floating point, the (int) cast truncates toward zero, so
            // 297.8 is stored as 297.
            apiPDFSettingsModel.PrintImageHeight = (int)PdfPlot.SettingsCyveVik.PrintImageHeight;
            apiPDFSettingsModel.PrintImageWidth = (int)PdfPlot.SettingsCyveVik.PrintImageWidth;
            apiPDFSettingsModel.ShowInput = PdfPlot.SettingsCyveVik.ShowInput;
            apiPDFSettingsModel.ShowNodeNumbers = PdfPlot.SettingsCyveVik.ShowNodeNumbers;
            apiPDFSettingsModel.ShowStringerNumbers = PdfPlot.SettingsCyveVik.ShowStringerNumbers;
            apiPDFSettingsModel.ShowShearFieldNumbers = PdfPlot.SettingsCyveVik.ShowShearFieldNumbers;
            apiPDFSettingsModel.ShowLoadcombinations = PdfPlot.SettingsCyveVik.ShowLoadcombinations;
            apiPDFSettingsModel.ShowEnvelopes = PdfPlot.SettingsCyveVik.ShowEnvelopes;
            apiPDFSettingsModel.ShowReactionsAndShear = PdfPlot.SettingsCyveVik.ShowReactionsAndShear;
            apiPDFSettingsModel.ShowStringerForces = PdfPlot.SettingsCyveVik.ShowStringerForces;
            apiPDFSettingsModel.ShowStringerForcesSeparete = PdfPlot.SettingsCyveVik.ShowStringerForcesSeparete;
            apiPDFSettingsModel.ShowReinforcementGraphicalView = PdfPlot.SettingsCyveVik.ShowReinforcementGraphicalView;
            apiPDFSettingsModel.ShowReinforcementStringerTable = PdfPlot.SettingsCyveVik.ShowReinforcementStringerTable;
            apiPDFSettingsModel.ShowReinforcementShearTable = PdfPlot.SettingsCyveVik.ShowReinforcementShearTable;
            apiPDFSettingsModel.PageSize = PdfPlot.SettingsCyveVik.PageSize;
            apiPDFSettingsModel.PageLandscape = PdfPlot.SettingsCyveVik.PageLandscape;

            return apiPDFSettingsModel;
        }

        /// <summary>
        /// Picks the initial or modified node reactions through getLoadCombinationObjectList and
        /// casts the result back to a List of NodeReaction. Both solutions are read before the
        /// choice is made, so both must be non-null even though only one is used. Each reaction is
        /// written with its node's coordinates, the combination name and the result type.
        /// </summary>
        private List<CyveVikAPI.Models.APINodeReactionModel> getLoadCombinationNodeReactions(LoadCombination loadCombination, CalculationResultType calculationResultType)
        {
            var result = new List<CyveVikAPI.Models.APINodeReactionModel>();

            List<LinearProgramming.Results.NodeReaction> NodeReactions = new List<LinearProgramming.Results.NodeReaction>();
            // The cast succeeds only if the chosen collection really is a List<NodeReaction>; any
            // other collection type throws InvalidCastException here.
            NodeReactions = (List<LinearProgramming.Results.NodeReaction>)getLoadCombinationObjectList(loadCombination.InitialSolution.NodeReactions, loadCombination.ModifiedSolution.NodeReactions, calculationResultType);
            foreach (NodeReaction nodeReaction in NodeReactions)
            {
                var ápiNodeReactionModel = new CyveVikAPI.Models.APINodeReactionModel
                {
                    CalculationResultType = calculationResultType,
                    FxReaction = (double)nodeReaction.FxReaction,
                    FyReaction = (double)nodeReaction.FyReaction,
                    LoadCombinationName = loadCombination.Name,
                    X = nodeReaction.Node.x(),
                    Y = nodeReaction.Node.y(),
                };
                result.Add(ápiNodeReactionModel);
            }
            return result;
        }

        /// <summary>
        /// Follows the same steps as the node reactions, but locates each reaction's stringer
        /// through setStringerCoordinates.
        /// </summary>
        private List<CyveVikAPI.Models.APIStringerReactionModel> getLoadCombinationStringerReactions(LoadCombination loadCombination, CalculationResultType calculationResultType)
        {
            var result = new List<CyveVikAPI.Models.APIStringerReactionModel>();

            List<LinearProgramming.Results.StringerReaction> StringerReactions = new List<LinearProgramming.Results.StringerReaction>();
            StringerReactions = (List<LinearProgramming.Results.StringerReaction>)getLoadCombinationObjectList(loadCombination.InitialSolution.StringerReactions, loadCombination.ModifiedSolution.StringerReactions, calculationResultType);
            foreach (StringerReaction stringerReaction in StringerReactions)
            {
                var ápiStringerReactionModel = new CyveVikAPI.Models.APIStringerReactionModel
                {
                    Reaction = (double)stringerReaction.Reaction,
                    CalculationResultType = calculationResultType,
                    LoadCombinationName = loadCombination.Name,
                };
                setStringerCoordinates(stringerReaction.Stringer, ápiStringerReactionModel);
                result.Add(ápiStringerReactionModel);
            }
            return result;
        }

        /// <summary>
        /// Follows the same steps for stringer results, copying StringerForce1 and StringerForce2
        /// unchanged and taking the stringer from the result's stringer member.
        /// </summary>
        private List<CyveVikAPI.Models.APIStringerForceModel> getLoadCombinationStringerForces(LoadCombination loadCombination, CalculationResultType calculationResultType)
        {
            var result = new List<CyveVikAPI.Models.APIStringerForceModel>();

            List<LinearProgramming.Results.StringerResult> StringerResults = new List<LinearProgramming.Results.StringerResult>();
            StringerResults = (List<LinearProgramming.Results.StringerResult>)getLoadCombinationObjectList(loadCombination.InitialSolution.StringerResults, loadCombination.ModifiedSolution.StringerResults, calculationResultType);
            foreach (StringerResult stringerResult in StringerResults)
            {
                var ápiStringerForceModel = new CyveVikAPI.Models.APIStringerForceModel
                {
                    StringerForce1 = (double)stringerResult.StringerForce1,
                    StringerForce2 = (double)stringerResult.StringerForce2,
                    CalculationResultType = calculationResultType,
                    LoadCombinationName = loadCombination.Name,
                };
                setStringerCoordinates(stringerResult.stringer, ápiStringerForceModel);
                result.Add(ápiStringerForceModel);
            }
            return result;
        }

        /// <summary>
        /// Follows the same steps for shear field results; ShearForce is saved as ShearFieldForce,
        /// and the field is located as a rectangle.
        /// </summary>
        private List<CyveVikAPI.Models.APIShearFieldResultModel> getLoadCombinationShearResults(LoadCombination loadCombination, CalculationResultType calculationResultType)
        {
            var result = new List<CyveVikAPI.Models.APIShearFieldResultModel>();

            List<LinearProgramming.Results.ShearFieldResult> ShearFieldResults = new List<LinearProgramming.Results.ShearFieldResult>();
            ShearFieldResults = (List<LinearProgramming.Results.ShearFieldResult>)getLoadCombinationObjectList(loadCombination.InitialSolution.ShearFieldResults, loadCombination.ModifiedSolution.ShearFieldResults, calculationResultType);
            foreach (ShearFieldResult shearFieldResult in ShearFieldResults)
            {
                var ápiShearForceModel = new CyveVikAPI.Models.APIShearFieldResultModel
                {
                    ShearFieldForce = (double)shearFieldResult.ShearForce,
                    CalculationResultType = calculationResultType,
                    LoadCombinationName = loadCombination.Name,
                };
                setShearFieldCoordinates(shearFieldResult.ShearField, ápiShearForceModel);
                result.Add(ápiShearForceModel);
            }
            return result;
        }

        /// <summary>
        /// Shared selector for the four result readers. It returns the initial or the modified
        /// object unchanged, typed as object so that one method serves every list type, and the
        /// callers cast it back. Any other CalculationResultType value throws
        /// NotImplementedException.
        /// </summary>
        private object getLoadCombinationObjectList(Object initialObject, Object modifiedObject, CalculationResultType calculationResultType)
        {
            switch (calculationResultType)
            {
                case CalculationResultType.InitialSolution:
                    return initialObject;
                case CalculationResultType.ModifiedSolution:
                    return modifiedObject;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Maps the three solver stringer types one to one onto the API enum; any other value
        /// throws and aborts the save. The starting value Active is overwritten on every path that
        /// returns.
        /// </summary>
        private CyveVikAPI.Enums.StringerType translateStringerType(LinearProgramming.StringerType stringerType)
        {
            CyveVikAPI.Enums.StringerType resultStringerType = CyveVikAPI.Enums.StringerType.Active;
            switch (stringerType)
            {
                case LinearProgramming.StringerType.Active:
                    resultStringerType = CyveVikAPI.Enums.StringerType.Active;
                    break;
                case LinearProgramming.StringerType.Inactive:
                    resultStringerType = CyveVikAPI.Enums.StringerType.Inactive;
                    break;
                case LinearProgramming.StringerType.CompressionOnly:
                    resultStringerType = CyveVikAPI.Enums.StringerType.CompressionOnly;
                    break;
                default:
                    throw new Exception("StringerType not implemented.");
            }

            return resultStringerType;
        }

        /// <summary>
        /// Node1 and Node2 are used as keys into StringerModel.Nodes. The ends are sorted per axis
        /// rather than kept as points: for nodes at (5, 0) and (2, 0) the result is X1 = 2, X2 = 5,
        /// Y1 = Y2 = 0, so the stored stringer is the same whichever node comes first.
        /// </summary>
        private void setStringerCoordinates(Stringer stringer, CyveVikAPI.Models.IAPIStringer APIStringer)
        {
            var x1 = StringerModel.Nodes[stringer.Node1].x();
            var x2 = StringerModel.Nodes[stringer.Node2].x();
            var y1 = StringerModel.Nodes[stringer.Node1].y();
            var y2 = StringerModel.Nodes[stringer.Node2].y();

            APIStringer.X1 = Math.Min(x1, x2);
            APIStringer.X2 = Math.Max(x1, x2);
            APIStringer.Y1 = Math.Min(y1, y2);
            APIStringer.Y2 = Math.Max(y1, y2);
        }

        /// <summary>
        /// StringerTop and StringerBottom index StringerModel.Stringers. The rectangle takes x1 and
        /// x2 from both nodes of the top stringer, y1 from the top stringer's Node1, and y2 from
        /// the bottom stringer's Node1. With a top stringer from (0, 4) to (3, 4) and a bottom
        /// stringer starting at (0, 1), the result is X1 = 0, X2 = 3, Y1 = 1, Y2 = 4.
        /// </summary>
        private void setShearFieldCoordinates(ShearField shearField, CyveVikAPI.Models.IAPIShearField APIShearField)
        {
            var x1 = StringerModel.Nodes[StringerModel.Stringers[shearField.StringerTop].Node1].x();
            var x2 = StringerModel.Nodes[StringerModel.Stringers[shearField.StringerTop].Node2].x();
            var y1 = StringerModel.Nodes[StringerModel.Stringers[shearField.StringerTop].Node1].y();
            var y2 = StringerModel.Nodes[StringerModel.Stringers[shearField.StringerBottom].Node1].y();

            APIShearField.X1 = Math.Min(x1, x2);
            APIShearField.X2 = Math.Max(x1, x2);
            APIShearField.Y1 = Math.Min(y1, y2);
            APIShearField.Y2 = Math.Max(y1, y2);
        }

        /// <summary>
        /// Adds an entry only when a custom reaction exists; a null value leaves the list
        /// unchanged. The list is changed in place, so callers pass the support model's own list.
        /// </summary>
        private void setCustomReaction(double? customReaction, LoadCombination loadCombination, List<CyveVikAPI.Models.APICustomReactionModel> APICustomReactions)
        {
            if (customReaction != null)
            {
                var ápiCustomReactionModel = new CyveVikAPI.Models.APICustomReactionModel
                {
                    F = (double)customReaction,
                    LoadCombinationName = loadCombination.Name,
                };
                APICustomReactions.Add(ápiCustomReactionModel);
            }
        }
    }
}
