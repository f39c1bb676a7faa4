/*
 * Rebuilds a stringer model and its settings from an API save object, then packs them into a
 * SavedData3. The work happens in the static LinearProgramming.StringerModel, the PdfPlot settings
 * and Library.Variables, and the Save methods of those objects give the returned parts. The API
 * data places loads, supports, groups and openings by coordinates. findStringersFromCoodinates and
 * findShearFieldsFromCoordinates turn those coordinate rectangles into model objects through the
 * grid indexes of the nodes inside them. Because all state is shared and static, the call order in
 * ConvertAPISaveToCyvevikSave matters: the grid must exist before anything is placed on it, and
 * load combinations must exist before supports look them up by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyveVik.API
{
    /// <summary>
    /// Has no fields of its own. Every result is written into the static StringerModel, PdfPlot
    /// settings and Library.Variables, so a conversion builds on whatever those already hold unless
    /// a step clears or replaces it.
    /// </summary>
    public class LoadAPIFile
    {
        /// <summary>
        /// Builds the model step by step and then takes snapshots of it. Settings objects that
        /// arrive as null leave the current static values in place, and those values also end up in
        /// the returned SavedData3. The selection of LoadCombinations[0] needs at least one load
        /// combination in the model after openLoadCombinations, which keeps the existing list when
        /// the API list is empty.
        /// </summary>
        public SavedData3 ConvertAPISaveToCyvevikSave(CyveVikAPI.SavedAPIData savedAPIData)
        {
            SavedData3 savedData3 = new SavedData3();

            // Create model
            double[] xCoordinates = savedAPIData.APICyveVik.xCoordinates;
            double[] yCoordinates = savedAPIData.APICyveVik.yCoordinates;
            // Every later step looks up nodes, stringers or shear fields in StringerModel,
            // matching by exact coordinate or by grid index, so this setup must run before all of
            // them.
            LinearProgramming.StringerModel.SetupStringerModel(xCoordinates, yCoordinates);
            // Load combination
            openLoadCombinations(savedAPIData.APICyveVik.LoadCombinations);
            // Set primary loadcombination to the first.
            LinearProgramming.StringerModel.SelectedLoadCombination = LinearProgramming.StringerModel.LoadCombinations[0];
            // Stringers
            openStringers(savedAPIData.APICyveVik.Stringers);
            // Openings
            openOpenings(savedAPIData.APICyveVik.Openings);
            // Supports
            openNodeSupports(savedAPIData.APICyveVik.NodeSupports);
            // Stringer supports split their custom reactions over stringer segments using the
            // stringer lengths. Both kinds of support resolve custom reactions by load-combination
            // name, which is why they come after openLoadCombinations.
            openStringerSupports(savedAPIData.APICyveVik.StringerSupports);
            // Shear field limits
            openShearFieldLimitGroups(savedAPIData.APICyveVik.shearFieldLimitGroups);
            // Reinforcement
            openReinforcementSettings(savedAPIData.APICyveVik.ReinforcementSettings);
            // Both reinforcement group kinds are cleared and rebuilt, and their members are
            // located by coordinates on the grid created above.
            openStringerReinforcementGroups(savedAPIData.APICyveVik.StringerReinforcementGroups);
            openShearReinforcementGroups(savedAPIData.APICyveVik.ShearReinforcementGroups);
            // Save settings
            openSettingsCyveVik(savedAPIData.APICyveVik.PdfSettings);
            // Open variables
            openVariablesCyveVik(savedAPIData.APICyveVik.VariablesCyveVik);
            // Load calculation settings
            openLoadCalculationSettings(savedAPIData.APICyveVik.CalculationSettings);

            // Save runs only after every step above, so the snapshot includes the load
            // combinations, supports, groups and calculation settings just written.
            savedData3.Model = LinearProgramming.StringerModel.Save();
            // Units changed by openVariablesCyveVik are captured here. If the API gave no unit
            // settings, the current global units are saved instead, and the same holds for the PDF
            // settings below.
            savedData3.SavedUnits = global::CyveVik.Library.Variables.Save();
            savedData3.SavedPDFSettings = PdfPlot.SettingsCyveVik.Save();

            return savedData3;
        }

        /// <summary>
        /// Replaces the model's load combinations only when the API supplies at least one; with an
        /// empty list the existing combinations stay. Each combination is added to the model before
        /// its loads are attached. Supports later find combinations by Name, so with duplicate
        /// names List.Find returns the first one.
        /// </summary>
        private void openLoadCombinations(List<CyveVikAPI.Models.APILoadCombinationModel> APIloadCombinations)
        {
            if (APIloadCombinations.Count > 0)
            {
                LinearProgramming.StringerModel.LoadCombinations.Clear();

                for (int i = 0; i < APIloadCombinations.Count; i++)
                {
                    LinearProgramming.LoadCombination loadCombination = new LinearProgramming.LoadCombination();
                    loadCombination.Name = APIloadCombinations[i].Name;
                    LinearProgramming.StringerModel.LoadCombinations.Add(loadCombination);

                    // Node loads and stringer loads both locate their targets on the grid, which
                    // SetupStringerModel has already built.
                    openLoadCombinationNodeLoads(APIloadCombinations[i].NodeLoads, loadCombination);

                    openLoadCombinationStringerLoads(APIloadCombinations[i].StringerLoads, loadCombination);
                }
            }
        }

        /// <summary>
        /// Each load is attached to the node whose x() and y() equal the API coordinates exactly.
        /// Doubles are compared with ==, so a coordinate that differs by rounding matches no node,
        /// and List.Find then yields null for Node.
        /// </summary>
        private void openLoadCombinationNodeLoads(List<CyveVikAPI.Models.APINodeLoadModel> APINodeLoads, LinearProgramming.LoadCombination loadCombination)
        {
            for (int i = 0; i < APINodeLoads.Count; i++)
            {
                LinearProgramming.Node node = LinearProgramming.StringerModel.Nodes.Find(item => item.x() == APINodeLoads[i].XCoordinate && item.y() == APINodeLoads[i].YCoordinate);
                LinearProgramming.Loads.NodeLoad nodeLoad = new LinearProgramming.Loads.NodeLoad
                {
                    Fx = APINodeLoads[i].Fx,
                    Fy = APINodeLoads[i].Fy
                };
                loadCombination.NodeLoads.Add(nodeLoad);
                nodeLoad.Node = node;
            }
        }

        /// <summary>
        /// A stringer load given over a straight run becomes one StringerLoad per grid stringer in
        /// that run, each with the share F / Length * stringer length. For example, F = 30 with
        /// Length = 6 across stringers of lengths 2, 1 and 3 gives 10, 5 and 15, which add back to
        /// 30 when Length equals the run length.
        /// </summary>
        private void openLoadCombinationStringerLoads(List<CyveVikAPI.Models.APIStringerLoadModel> APIStringerLoads, LinearProgramming.LoadCombination loadCombination)
        {
            for (int i = 0; i < APIStringerLoads.Count; i++)
            {
                List<LinearProgramming.Stringer> stringers = findStringersFromCoodinates(APIStringerLoads[i].X1, APIStringerLoads[i].X2, APIStringerLoads[i].Y1, APIStringerLoads[i].Y2);

                foreach (LinearProgramming.Stringer stringer in stringers)
                {
                    LinearProgramming.Loads.StringerLoad stringerLoad = new LinearProgramming.Loads.StringerLoad();
                    loadCombination.StringerLoads.Add(stringerLoad);
                    stringerLoad.Stringer = stringer;
                    stringerLoad.F = APIStringerLoads[i].F / APIStringerLoads[i].Length * stringer.Length();
                }
            }
        }

        /// <summary>
        /// Sets the type of every grid stringer in each API stringer's run. A later entry that
        /// covers the same stringer overwrites the type set by an earlier one.
        /// </summary>
        private void openStringers(List<CyveVikAPI.Models.APIStringerModel> APIStringers)
        {
            for (int i = 0; i < APIStringers.Count; i++)
            {
                List<LinearProgramming.Stringer> stringers = findStringersFromCoodinates(APIStringers[i].X1, APIStringers[i].X2, APIStringers[i].Y1, APIStringers[i].Y2);

                foreach (LinearProgramming.Stringer stringer in stringers)
                {
                    LinearProgramming.StringerModel.Stringers.Find(item => item == stringer).Type = translateStringerType(APIStringers[i].StringerType);
                }
            }
        }

        /// <summary>
        /// An opening is the inclusive rectangle x1..x2, y1..y2, with x1 &lt;= x2 and y1 &lt;= y2,
        /// and every shear field inside it is deactivated. Shear fields are identified by their top
        /// stringer, so the method collects the horizontal stringers inside the rectangle that can
        /// serve as the top of a cell.
        /// </summary>
        private void openOpenings(List<CyveVikAPI.Models.APIOpeningModel> APIOpenings)
        {
            for (int i = 0; i < APIOpenings.Count; i++)
            {
                double x1 = APIOpenings[i].X1;
                double x2 = APIOpenings[i].X2;
                double y1 = APIOpenings[i].Y1;
                double y2 = APIOpenings[i].Y2;

                // Nodes within the opening
                List<LinearProgramming.Node> nodes = LinearProgramming.StringerModel.Nodes.FindAll(item => item.y() >= y1 && item.y() <= y2 && item.x() >= x1 && item.x() <= x2);
                // Enumerable.Min and Max throw on an empty sequence, so the rectangle must contain
                // at least one node.
                int xIndexMin = nodes.Min(item => item.xIndex);
                int xIndexMax = nodes.Max(item => item.xIndex);
                int yIndexMin = nodes.Min(item => item.yIndex);
                int yIndexMax = nodes.Max(item => item.yIndex);

                List<int> stringerTopList = new List<int>();
                // Walks columns xIndexMin to xIndexMax - 1 and rows yIndexMax down to yIndexMin +
                // 1, taking the stringer from each column to the next; the lowest row is never
                // visited. Example: xIndex 2..4 and yIndex 1..3 give stringers on rows 3 and 2
                // between columns 2-3 and 3-4, four in all.
                for (int xIndex = 0; xIndex < xIndexMax - xIndexMin; xIndex++)
                {
                    for (int yIndex = 0; yIndex < yIndexMax - yIndexMin; yIndex++)
                    {
                        int nIndex1 = LinearProgramming.StringerModel.Nodes.FindIndex(item => item.xIndex == xIndexMin + xIndex && item.yIndex == yIndexMax - yIndex);
                        int nIndex2 = LinearProgramming.StringerModel.Nodes.FindIndex(item => item.xIndex == xIndexMin + xIndex + 1 && item.yIndex == yIndexMax - yIndex);
                        // Stringers store the lower node list index as Node1, so the pair is
                        // ordered before the lookup. The collected values are positions in the
                        // Stringers list, and ShearField.StringerTop is compared against those
                        // positions.
                        int nodeMin = Math.Min(nIndex1, nIndex2);
                        int nodeMax = Math.Max(nIndex1, nIndex2);
                        int stringerIndex = LinearProgramming.StringerModel.Stringers.FindIndex(item => item.Node1 == nodeMin && item.Node2 == nodeMax);
                        stringerTopList.Add(stringerIndex);
                    }
                }

                // Find all shearfields whose top stringer is among stringerTopList
                List<LinearProgramming.ShearField> openingShearFields = LinearProgramming.StringerModel.ShearFields.FindAll(item => stringerTopList.Contains(item.StringerTop));

                // Deactivate all shearFields in the opening
                for (int j = 0; j < openingShearFields.Count; j++)
                {
                    // The shear field is switched off in place, and nothing is removed from
                    // ShearFields.
                    LinearProgramming.StringerModel.ShearFields.Find(item => item == openingShearFields[j]).SetActive(false);
                }
            }
        }

        /// <summary>
        /// Each support is added to the model first and then filled in. Custom Fx and Fy reactions
        /// are stored per load combination, which is found by name; an unknown name makes Find
        /// return null, and that null is passed to the setter. The node is matched by exact
        /// coordinates, so a point off the grid leaves Node null.
        /// </summary>
        private void openNodeSupports(List<CyveVikAPI.Models.APINodeSupportModel> APINodeSupports)
        {
            for (int i = 0; i < APINodeSupports.Count; i++)
            {
                LinearProgramming.Supports.NodeSupport nodeSupport = new LinearProgramming.Supports.NodeSupport();
                LinearProgramming.StringerModel.NodeSupports.Add(nodeSupport);
                nodeSupport.FxFixed = APINodeSupports[i].FxFixed;
                nodeSupport.FyFixed = APINodeSupports[i].FyFixed;

                for (int j = 0; j < APINodeSupports[i].CustomFxReactions.Count; j++)
                {
                    LinearProgramming.LoadCombination loadCombination = LinearProgramming.StringerModel.LoadCombinations.Find(item => item.Name == APINodeSupports[i].CustomFxReactions[j].LoadCombinationName);
                    nodeSupport.SetCustomFxReaction(loadCombination, APINodeSupports[i].CustomFxReactions[j].F);
                }
                for (int j = 0; j < APINodeSupports[i].CustomFyReactions.Count; j++)
                {
                    LinearProgramming.LoadCombination loadCombination = LinearProgramming.StringerModel.LoadCombinations.Find(item => item.Name == APINodeSupports[i].CustomFyReactions[j].LoadCombinationName);
                    nodeSupport.SetCustomFyReaction(loadCombination, APINodeSupports[i].CustomFyReactions[j].F);
                }

                LinearProgramming.Node node = LinearProgramming.StringerModel.Nodes.Find(item => item.x() == APINodeSupports[i].X && item.y() == APINodeSupports[i].Y);
                nodeSupport.Node = node;
            }
        }

        /// <summary>
        /// Creates one StringerSupport for every grid stringer in the run, all sharing the same
        /// Fixed flag. Custom reactions are divided by length in the same way as stringer loads: a
        /// reaction of 12 over Length 4 becomes 3 on a stringer of length 1.
        /// </summary>
        private void openStringerSupports(List<CyveVikAPI.Models.APIStringerSupportModel> APIStringerSupports)
        {
            for (int i = 0; i < APIStringerSupports.Count; i++)
            {
                List<LinearProgramming.Stringer> stringers = findStringersFromCoodinates(APIStringerSupports[i].X1, APIStringerSupports[i].X2, APIStringerSupports[i].Y1, APIStringerSupports[i].Y2);

                foreach (LinearProgramming.Stringer stringer in stringers)
                {
                    LinearProgramming.Supports.StringerSupport stringerSupport = new LinearProgramming.Supports.StringerSupport();
                    LinearProgramming.StringerModel.StringerSupports.Add(stringerSupport);
                    stringerSupport.Fixed = APIStringerSupports[i].Fixed;
                    stringerSupport.Stringer = stringer;

                    for (int j = 0; j < APIStringerSupports[i].CustomReactions.Count; j++)
                    {
                        LinearProgramming.LoadCombination loadCombination = LinearProgramming.StringerModel.LoadCombinations.Find(item => item.Name == APIStringerSupports[i].CustomReactions[j].LoadCombinationName);
                        double F = APIStringerSupports[i].CustomReactions[j].F / APIStringerSupports[i].Length * stringer.Length();
                        stringerSupport.SetCustomReaction(loadCombination, F);
                    }

                }
            }
        }

        /// <summary>
        /// Appends one limit group per API group without clearing the existing groups, unlike the
        /// reinforcement groups. Each API shear field is a rectangle that may expand to several
        /// grid shear fields, and all of them join the same group with its ShearLimit.
        /// </summary>
        private void openShearFieldLimitGroups(List<CyveVikAPI.Models.APIShearFieldLimitGroupModel> APIShearFieldLimitGroups)
        {
            foreach (CyveVikAPI.Models.APIShearFieldLimitGroupModel APIShearFieldLimitGroup in APIShearFieldLimitGroups)
            {
                LinearProgramming.LimitGroups.ShearFieldLimitGroupModel shearFieldLimitGroup = new LinearProgramming.LimitGroups.ShearFieldLimitGroupModel
                {
                    ShearLimit = APIShearFieldLimitGroup.ShearLimit
                };
                LinearProgramming.StringerModel.ShearFieldLimitGroups.Add(shearFieldLimitGroup);

                foreach (CyveVikAPI.Models.APIShearFieldModel APIShearField in APIShearFieldLimitGroup.ShearFields)
                {
                    List<LinearProgramming.ShearField> shearFields = findShearFieldsFromCoordinates(APIShearField.X1, APIShearField.X2, APIShearField.Y1, APIShearField.Y2);
                    foreach (LinearProgramming.ShearField shearField in shearFields)
                    {
                        shearFieldLimitGroup.ShearFields.Add(shearField);
                    }
                }
            }
        }

        /// <summary>
        /// A null settings object leaves the current reinforcement settings in place. Otherwise
        /// each value is copied over unchanged.
        /// </summary>
        private void openReinforcementSettings(CyveVikAPI.Models.Reinforcement.APIReinforcementSettingsModel APIReinforcementSettings)
        {
            if (APIReinforcementSettings != null)
            {
                LinearProgramming.StringerModel.ReinforcementSettings.fyk = APIReinforcementSettings.fyk;
                LinearProgramming.StringerModel.ReinforcementSettings.SafetyFactor = APIReinforcementSettings.SafetyFactor;
                LinearProgramming.StringerModel.ReinforcementSettings.nMinRebars = APIReinforcementSettings.nMinRebars;
                LinearProgramming.StringerModel.ReinforcementSettings.nRebarMeshes = APIReinforcementSettings.nRebarMeshes;
                LinearProgramming.StringerModel.ReinforcementSettings.MinStringerRebarDiameter = APIReinforcementSettings.MinStringerRebarDiameter;
                LinearProgramming.StringerModel.ReinforcementSettings.MinShearRebarDiameter = APIReinforcementSettings.MinShearRebarDiameter;
                LinearProgramming.StringerModel.ReinforcementSettings.MaxRebarSpacing = APIReinforcementSettings.MaxRebarSpacing;
                LinearProgramming.StringerModel.ReinforcementSettings.MaxCotTheta = APIReinforcementSettings.MaxCotTheta;
                LinearProgramming.StringerModel.ReinforcementSettings.SafetyFactor = APIReinforcementSettings.SafetyFactor;
            }
        }
        /// <summary>
        /// The existing stringer reinforcement groups are cleared first. The bar count n and the
        /// diameter ø are copied only when their Auto flag is false; with Auto on, the API values
        /// are ignored and the group keeps its own.
        /// </summary>
        private void openStringerReinforcementGroups(List<CyveVikAPI.Models.Reinforcement.APIStringerReinforcementGroupModel> APIStringerReinforcementGroups)
        {
            LinearProgramming.StringerModel.StringerReinforcementGroups.Clear();
            foreach (CyveVikAPI.Models.Reinforcement.APIStringerReinforcementGroupModel APIStringerReinforcementGroup in APIStringerReinforcementGroups)
            {
                LinearProgramming.Reinforcement.StringerReinforcementGroupModel stringerReinforcementGroup = new LinearProgramming.Reinforcement.StringerReinforcementGroupModel();
                stringerReinforcementGroup.AutoN = APIStringerReinforcementGroup.AutoN;
                if (!stringerReinforcementGroup.AutoN)
                {
                    stringerReinforcementGroup.n = APIStringerReinforcementGroup.n;
                }
                stringerReinforcementGroup.AutoØ = APIStringerReinforcementGroup.AutoØ;
                if (!stringerReinforcementGroup.AutoØ)
                {
                    stringerReinforcementGroup.ø = APIStringerReinforcementGroup.ø;
                }
                // The new group's stringer list is emptied so that it ends up holding only the
                // stringers found from the API runs, in the order the runs list them.
                stringerReinforcementGroup.Stringers.Clear();
                foreach (CyveVikAPI.Models.APIStringerModel APIStringer in APIStringerReinforcementGroup.Stringers)
                {
                    List<LinearProgramming.Stringer> stringers = findStringersFromCoodinates(APIStringer.X1, APIStringer.X2, APIStringer.Y1, APIStringer.Y2);
                    foreach (LinearProgramming.Stringer stringer in stringers)
                    {
                        stringerReinforcementGroup.Stringers.Add(stringer);
                    }
                }

                LinearProgramming.StringerModel.StringerReinforcementGroups.Add(stringerReinforcementGroup);
            }
        }

        /// <summary>
        /// Works like openStringerReinforcementGroups: it clears the existing groups and always
        /// copies nLayers. Each diameter and spacing in X and Y is copied only when its own Auto
        /// flag is off.
        /// </summary>
        private void openShearReinforcementGroups(List<CyveVikAPI.Models.Reinforcement.APIShearReinforcementGroupModel> APIShearReinforcementGroups)
        {
            LinearProgramming.StringerModel.ShearReinforcementGroups.Clear();
            foreach (CyveVikAPI.Models.Reinforcement.APIShearReinforcementGroupModel APIShearReinforcementGroup in APIShearReinforcementGroups)
            {
                LinearProgramming.Reinforcement.ShearReinforcementGroupModel shearReinforcementGroup = new LinearProgramming.Reinforcement.ShearReinforcementGroupModel();
                shearReinforcementGroup.nLayers = APIShearReinforcementGroup.nLayers;
                shearReinforcementGroup.AutoØX = APIShearReinforcementGroup.AutoØX;
                if (!shearReinforcementGroup.AutoØX)
                {
                    shearReinforcementGroup.øX = APIShearReinforcementGroup.øX;
                }
                shearReinforcementGroup.AutoSpacingX = APIShearReinforcementGroup.AutoSpacingX;
                if (!shearReinforcementGroup.AutoSpacingX)
                {
                    shearReinforcementGroup.SpacingX = APIShearReinforcementGroup.SpacingX;
                }
                shearReinforcementGroup.AutoØY = APIShearReinforcementGroup.AutoØY;
                if (!shearReinforcementGroup.AutoØY)
                {
                    shearReinforcementGroup.øY = APIShearReinforcementGroup.øY;
                }
                shearReinforcementGroup.AutoSpacingY = APIShearReinforcementGroup.AutoSpacingY;
                if (!shearReinforcementGroup.AutoSpacingY)
                {
                    shearReinforcementGroup.SpacingY = APIShearReinforcementGroup.SpacingY;
                }
                // The shear fields are found by rectangle, so one API entry can add several grid
                // shear fields to the group.
                shearReinforcementGroup.ShearFields.Clear();
                foreach (CyveVikAPI.Models.APIShearFieldModel APIShearField in APIShearReinforcementGroup.ShearFields)
                {
                    List<LinearProgramming.ShearField> shearFields = findShearFieldsFromCoordinates(APIShearField.X1, APIShearField.X2, APIShearField.Y1, APIShearField.Y2);
                    foreach (LinearProgramming.ShearField shearField in shearFields)
                    {
                        shearReinforcementGroup.ShearFields.Add(shearField);
                    }
                }

                LinearProgramming.StringerModel.ShearReinforcementGroups.Add(shearReinforcementGroup);
            }
        }

        /// <summary>
        /// A null object leaves the current PDF settings unchanged. Header fields are written to
        /// PdfPlot.Settings, and everything else goes to PdfPlot.SettingsCyveVik, whose Save result
        /// is what ConvertAPISaveToCyvevikSave stores.
        /// </summary>
        private void openSettingsCyveVik(CyveVikAPI.Models.Settings.APIPDFSettingsModel APIPDFSettings)
        {
            if (APIPDFSettings != null)
            {
                openHeaderSettings(APIPDFSettings.HeaderSettings);
                PdfPlot.SettingsCyveVik.Title = APIPDFSettings.Title;
                PdfPlot.SettingsCyveVik.Description = APIPDFSettings.Description;

                PdfPlot.SettingsCyveVik.PrintImageHeight = APIPDFSettings.PrintImageHeight;
                PdfPlot.SettingsCyveVik.PrintImageWidth = APIPDFSettings.PrintImageWidth;

                PdfPlot.SettingsCyveVik.ShowInput = APIPDFSettings.ShowInput;
                PdfPlot.SettingsCyveVik.ShowNodeNumbers = APIPDFSettings.ShowNodeNumbers;
                PdfPlot.SettingsCyveVik.ShowStringerNumbers = APIPDFSettings.ShowStringerNumbers;
                PdfPlot.SettingsCyveVik.ShowShearFieldNumbers = APIPDFSettings.ShowShearFieldNumbers;
                PdfPlot.SettingsCyveVik.ShowLoadcombinations = APIPDFSettings.ShowLoadcombinations;
                PdfPlot.SettingsCyveVik.ShowEnvelopes = APIPDFSettings.ShowEnvelopes;
                PdfPlot.SettingsCyveVik.ShowReactionsAndShear = APIPDFSettings.ShowReactionsAndShear;

                PdfPlot.SettingsCyveVik.ShowStringerForces = APIPDFSettings.ShowStringerForces;
                PdfPlot.SettingsCyveVik.ShowStringerForcesSeparete = APIPDFSettings.ShowStringerForcesSeparete;

                PdfPlot.SettingsCyveVik.ShowReinforcementGraphicalView = APIPDFSettings.ShowReinforcementGraphicalView;
                PdfPlot.SettingsCyveVik.ShowReinforcementStringerTable = APIPDFSettings.ShowReinforcementStringerTable;
                PdfPlot.SettingsCyveVik.ShowReinforcementShearTable = APIPDFSettings.ShowReinforcementShearTable;

                PdfPlot.SettingsCyveVik.PageSize = APIPDFSettings.PageSize;
                PdfPlot.SettingsCyveVik.PageLandscape = APIPDFSettings.PageLandscape;
            }
        }

        /// <summary>
        /// Each header field is set in its own try block with an empty catch. An exception from one
        /// setter is therefore discarded, and the remaining fields are still written.
        /// </summary>
        private void openHeaderSettings(CyveVikAPI.Models.Settings.APIHeaderSettingsModel APIHeaderSettings)
        {
            if (APIHeaderSettings != null)
            {
                try
                {
                    PdfPlot.Settings.HeaderTopLeft = APIHeaderSettings.HeaderTopLeft;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.HeaderTopCenter = APIHeaderSettings.HeaderTopCenter;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.HeaderTopRight = APIHeaderSettings.HeaderTopRight;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.HeaderMiddleLeft = APIHeaderSettings.HeaderMiddleLeft;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.HeaderMiddleCenter = APIHeaderSettings.HeaderMiddleCenter;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.HeaderMiddleRight = APIHeaderSettings.HeaderMiddleRight;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.HeaderBottomLeft = APIHeaderSettings.HeaderBottomLeft;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.HeaderBottomCeter = APIHeaderSettings.HeaderBottomCeter;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.HeaderBottomRight = APIHeaderSettings.HeaderBottomRight;
                }
                catch { }

                try
                {
                    PdfPlot.Settings.LogoImage = APIHeaderSettings.LogoImage;
                }
                catch { }

            }
        }

        /// <summary>
        /// Sets the unit and the number of decimals for each of UnitX, UnitF, UnitShear,
        /// UnitReinforcement and Unitfy. A null object leaves the current units as they are.
        /// </summary>
        private void openVariablesCyveVik(CyveVikAPI.Models.Settings.APIVariablesCyveVikModel APIVariablesCyveVik)
        {
            if (APIVariablesCyveVik != null)
            {
                global::CyveVik.Library.Variables.UnitX.ChangeUnit(APIVariablesCyveVik.UnitX, APIVariablesCyveVik.DecimalsX);
                global::CyveVik.Library.Variables.UnitF.ChangeUnit(APIVariablesCyveVik.UnitF, APIVariablesCyveVik.DecimalsF);
                global::CyveVik.Library.Variables.UnitShear.ChangeUnit(APIVariablesCyveVik.UnitShear, APIVariablesCyveVik.DecimalsShear);
                global::CyveVik.Library.Variables.UnitReinforcement.ChangeUnit(APIVariablesCyveVik.UnitReinforcement, APIVariablesCyveVik.DecimalsReinforcement);
                global::CyveVik.Library.Variables.Unitfy.ChangeUnit(APIVariablesCyveVik.Unitfy, APIVariablesCyveVik.Decimalsfy);
            }
        }

        /// <summary>
        /// The optimization flags go through UpdateOptimizationParameters rather than plain
        /// assignment, while MaximumDeviationFromInitialSolution is set directly. A null object
        /// leaves both unchanged.
        /// </summary>
        private void openLoadCalculationSettings(CyveVikAPI.Models.Settings.APICalulationSettingsModel APICalulationSettings)
        {
            if (APICalulationSettings != null)
            {
                LinearProgramming.StringerModel.UpdateOptimizationParameters(APICalulationSettings.OptimixationParts, APICalulationSettings.OptimizeCompression, APICalulationSettings.OptimizeTension, APICalulationSettings.OptimizeShear);
                LinearProgramming.StringerModel.MaximumDeviationFromInitialSolution = APICalulationSettings.MaximumDeviationFromInitialSolution;
            }
        }

        /// <summary>
        /// Turns a straight run along one grid line into its stringers, listed in order along the
        /// run. The run is the inclusive rectangle x1..x2, y1..y2 with x1 &lt;= x2 and y1 &lt;= y2;
        /// reversed bounds match no node, and Min then throws. Example: x1 = x2 = 0 and y from 0 to
        /// 3, with nodes at y = 0, 1, 2, 3, covers yIndex 0..3 and yields three stringers.
        /// </summary>
        private List<LinearProgramming.Stringer> findStringersFromCoodinates(double x1, double x2, double y1, double y2)
        {
            // Coordinates are expected to be either on an X = same condition or Y = same condition
            List<LinearProgramming.Stringer> stringers = new List<LinearProgramming.Stringer>();

            // Nodes within the coordinates
            List<LinearProgramming.Node> nodes = LinearProgramming.StringerModel.Nodes.FindAll(item => item.y() >= y1 && item.y() <= y2 && item.x() >= x1 && item.x() <= x2);
            int nodeYIndexMin = nodes.Min(item => item.yIndex);
            int nodeYIndexMax = nodes.Max(item => item.yIndex);
            int nodeXIndexMin = nodes.Min(item => item.xIndex);
            int nodeXIndexMax = nodes.Max(item => item.xIndex);

            int nodeIndex1 = -1;
            int nodeIndex2 = -1;

            // If both x and y bounds are equal, the run is a single point. This branch then loops
            // zero times and returns an empty list.
            if (x1 == x2) // Vertical stringers, vary in y
            {
                for (int j = 0; j < nodeYIndexMax - nodeYIndexMin; j++)
                {
                    nodeIndex1 = LinearProgramming.StringerModel.Nodes.FindIndex(item => item.yIndex == nodeYIndexMin + j && item.xIndex == nodeXIndexMin);
                    nodeIndex2 = LinearProgramming.StringerModel.Nodes.FindIndex(item => item.yIndex == (nodeYIndexMin + j + 1) && item.xIndex == nodeXIndexMin);
                    // A node that is not found gives FindIndex -1. getStringerFromNodes returns
                    // null when no stringer joins the pair, and that value is added to the list
                    // unchanged.
                    stringers.Add(getStringerFromNodes(nodeIndex1, nodeIndex2));
                }
            }
            else if (y1 == y2) // Horizontal stringers, vary in x
            {
                for (int i = 0; i < nodeXIndexMax - nodeXIndexMin; i++)
                {
                    nodeIndex1 = LinearProgramming.StringerModel.Nodes.FindIndex(item => item.xIndex == (nodeXIndexMin + i) && item.yIndex == nodeYIndexMin);
                    nodeIndex2 = LinearProgramming.StringerModel.Nodes.FindIndex(item => item.xIndex == (nodeXIndexMin + i + 1) && item.yIndex == nodeYIndexMin);
                    stringers.Add(getStringerFromNodes(nodeIndex1, nodeIndex2));
                }
            }
            else
            {
                // Runs that change in both x and y are rejected, because stringers here only
                // follow grid lines.
                throw new Exception("Stringers must be vertical or horizontal.");
            }

            return stringers;
        }

        /// <summary>
        /// Stringers store the smaller node index as Node1 and the larger as Node2, so the
        /// arguments are ordered before the search. List.Find returns null if no stringer matches.
        /// </summary>
        private LinearProgramming.Stringer getStringerFromNodes(int nodeIndex1, int nodeIndex2)
        {
            int nodeIndexMin = Math.Min(nodeIndex1, nodeIndex2);
            int nodeIndexMax = Math.Max(nodeIndex1, nodeIndex2);

            LinearProgramming.Stringer stringer = LinearProgramming.StringerModel.Stringers.Find(item => item.Node1 == nodeIndexMin && item.Node2 == nodeIndexMax);
            return stringer;
        }

        /// <summary>
        /// Uses the same cell walk as openOpenings: the stringer from column to column on rows
        /// yIndexMax down to yIndexMin + 1 is collected by its list position. Each shear field
        /// whose StringerTop is among those positions is returned, in ShearFields order. A
        /// rectangle only one column wide or one row high makes a loop run zero times and returns
        /// no shear fields.
        /// </summary>
        private List<LinearProgramming.ShearField> findShearFieldsFromCoordinates(double x1, double x2, double y1, double y2)
        {
            List<LinearProgramming.ShearField> shearFields = new List<LinearProgramming.ShearField>();

            // Nodes within the coordinates
            List<LinearProgramming.Node> nodes = LinearProgramming.StringerModel.Nodes.FindAll(item => item.y() >= y1 && item.y() <= y2 && item.x() >= x1 && item.x() <= x2);
            int xIndexMin = nodes.Min(item => item.xIndex);
            int xIndexMax = nodes.Max(item => item.xIndex);
            int yIndexMin = nodes.Min(item => item.yIndex);
            int yIndexMax = nodes.Max(item => item.yIndex);

            List<int> stringerTopList = new List<int>();
            for (int xIndex = 0; xIndex < xIndexMax - xIndexMin; xIndex++)
            {
                for (int yIndex = 0; yIndex < yIndexMax - yIndexMin; yIndex++)
                {
                    int nIndex1 = LinearProgramming.StringerModel.Nodes.FindIndex(item => item.xIndex == xIndexMin + xIndex && item.yIndex == yIndexMax - yIndex);
                    int nIndex2 = LinearProgramming.StringerModel.Nodes.FindIndex(item => item.xIndex == xIndexMin + xIndex + 1 && item.yIndex == yIndexMax - yIndex);
                    int nodeMin = Math.Min(nIndex1, nIndex2);
                    int nodeMax = Math.Max(nIndex1, nIndex2);
                    int stringerIndex = LinearProgramming.StringerModel.Stringers.FindIndex(item => item.Node1 == nodeMin && item.Node2 == nodeMax);
                    stringerTopList.Add(stringerIndex);
                }
            }

            // Find all shearfields whose top stringer is among stringerTopList
            shearFields = LinearProgramming.StringerModel.ShearFields.FindAll(item => stringerTopList.Contains(item.StringerTop));
            return shearFields;
        }

        /// <summary>
        /// Maps the three API stringer types one to one onto the model enum, and any other value
        /// throws.
        /// </summary>
        private LinearProgramming.StringerType translateStringerType(CyveVikAPI.Enums.StringerType APIStringerType)
        {
            LinearProgramming.StringerType stringerType;
            switch (APIStringerType)
            {
                case CyveVikAPI.Enums.StringerType.Active:
                    stringerType = LinearProgramming.StringerType.Active;
                    break;
                case CyveVikAPI.Enums.StringerType.Inactive:
                    stringerType = LinearProgramming.StringerType.Inactive;
                    break;
                case CyveVikAPI.Enums.StringerType.CompressionOnly:
                    stringerType = LinearProgramming.StringerType.CompressionOnly;
                    break;
                default:
                    throw new Exception("StringerType not known.");
            }
            return stringerType;
        }
    }
}
