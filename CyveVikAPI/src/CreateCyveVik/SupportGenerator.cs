/*
 * Builds and updates node and stringer supports inside lists the caller owns, and attaches custom
 * reactions to them per load combination. The public Add methods look for an existing support at
 * the same place, create or modify it, and then pass it to an insertCustomReactions overload. That
 * overload replaces any earlier reaction for the same combination by removing it before appending
 * the new one. The AddZeros methods sweep whole lists and pad every reaction list that has any
 * entry with F = 0 for each combination it lacks. Each public method returns a newline-separated
 * log of what it changed, and errors are raised as plain Exception.
 */
using CyveVikAPI.Models;
using System;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Holds no state of its own: every list it changes is passed in, so the caller decides which
    /// model is edited.
    /// </summary>
    public class SupportGenerator
    {
        // Add new node support.
        public string AddNodeSupport(bool fxFixed, bool fyFixed, double x, double y, List<APILoadCombinationModel> currentLoadCombinations, List<APINodeSupportModel> currentNodeSupports, double fxReaction = Double.NaN, double fyReaction = Double.NaN, string loadCombinationName = "")
        {
            // NaN in fxReaction or fyReaction means no reaction for that direction. A reaction is
            // stored only when loadCombinationName matches an existing combination.
            string addNodeSupportMessage = "";
            // A support fixed in neither direction is rejected before any list is touched.
            if (fxFixed || fyFixed)
            {
                // Matching uses exact double equality, so x = 2.0 and x = 2.0000001 give two
                // separate supports.
                APINodeSupportModel nodeSupport = currentNodeSupports.Find(item => item.X == x && item.Y == y);
                if (nodeSupport == null)
                {
                    APINodeSupportModel newNodeSupport = createNodeSupportModel(x, y, fxFixed, fyFixed);
                    // The support joins the list before reactions are inserted, so if
                    // insertCustomReactions throws, the support stays added and only the reaction
                    // is lost.
                    currentNodeSupports.Add(newNodeSupport);
                    addNodeSupportMessage += $"Node Support at x = {newNodeSupport.X}m and y = {newNodeSupport.Y} is added." + "\n";

                    // Add custom reaction
                    addNodeSupportMessage += insertCustomReactions(currentLoadCombinations, newNodeSupport, fxReaction, fyReaction, loadCombinationName);
                }
                else
                {
                    // Fixity is overwritten only when a flag differs, and reactions are processed
                    // in either case. Example: a stored support with FxFixed true and FyFixed
                    // false, called with true and true, gets FyFixed true and logs the change.
                    // Reactions already stored for a direction that is released stay in that
                    // direction's list.
                    if (nodeSupport.FxFixed != fxFixed || nodeSupport.FyFixed != fyFixed)
                    {
                        nodeSupport.FxFixed = fxFixed;
                        nodeSupport.FyFixed = fyFixed;
                        addNodeSupportMessage += $"Node Support at x = {nodeSupport.X}m and y = {nodeSupport.Y} is changed -> fxFixed = {fxFixed} and fyFixed = {fyFixed}." + "\n";
                    }

                    // Add custom reaction
                    addNodeSupportMessage += insertCustomReactions(currentLoadCombinations, nodeSupport, fxReaction, fyReaction, loadCombinationName);
                }
            }
            else
            {
                throw new Exception("At least one direction must be fixed.");
            }

            return addNodeSupportMessage;
        }

        // Add new stringer support.
        public string AddStringerSupport(double x1, double x2, double y1, double y2, List<APILoadCombinationModel> currentLoadCombinations, List<APIStringerSupportModel> currentStringerSupports, double reaction = Double.NaN, string loadCombinationName = "")
        {
            // reaction uses NaN for none given, as in AddNodeSupport. Whether a call updates a
            // support instead of adding one is decided by Helpers.findStringerModelAtSameLocation.
            string addSupportMessage = "";

            // Check if there exist a support at the same location!
            APIStringerSupportModel currentStringerSupport = Helpers.findStringerModelAtSameLocation(x1, x2, y1, y2, currentStringerSupports);

            if (currentStringerSupport == null)
            {
                APIStringerSupportModel newStringerSupport = createStringerSupportModel(x1, x2, y1, y2);
                currentStringerSupports.Add(newStringerSupport);
                addSupportMessage += $"Stringer Support at x1 = {newStringerSupport.X1}m, x2 = {newStringerSupport.X2}m, y1 = {newStringerSupport.Y1}m and y2 = {newStringerSupport.Y2}m is added." + "\n";

                // Add custom reaction.
                addSupportMessage += insertCustomReactions(currentLoadCombinations, newStringerSupport, reaction, loadCombinationName);
            }
            else
            {
                // isDifferent is false only when the match is already fixed and its four stored
                // coordinates equal the arguments exactly; anything else is overwritten with the
                // arguments. If the helper matches a support whose ends are stored in the other
                // order, the stored ends take the new order.
                bool isDifferent = !(currentStringerSupport.Fixed && currentStringerSupport.X1 == x1 && currentStringerSupport.X2 == x2 && currentStringerSupport.Y1 == y1 && currentStringerSupport.Y2 == y2);
                if (isDifferent) // Give feedback to user.
                {
                    // The first half of the log is built before the assignments below, so it
                    // reports the old coordinates; the second half reports the new ones.
                    addSupportMessage += $"Stringer Support at x1 = {currentStringerSupport.X1}m, x2 = {currentStringerSupport.X2}m, y1 = {currentStringerSupport.Y1}m and y2 = {currentStringerSupport.Y2}m is changed -> " + "\n";
                    currentStringerSupport.Fixed = true;
                    currentStringerSupport.X1 = x1;
                    currentStringerSupport.X2 = x2;
                    currentStringerSupport.Y1 = y1;
                    currentStringerSupport.Y2 = y2;
                    
                    addSupportMessage += $"x1 = {x1}m, x2 = {x2}m, y1 = {y1}m, y2 = {y2}m and fixed = {true}." + "\n";
                }

                // Add custom reaction.
                addSupportMessage += insertCustomReactions(currentLoadCombinations, currentStringerSupport, reaction, loadCombinationName);

            }

            return addSupportMessage;
        }
        /// <summary>
        /// Every stringer support created here starts fixed, which the stringer overload of
        /// insertCustomReactions requires before it stores a reaction.
        /// </summary>
        private APIStringerSupportModel createStringerSupportModel(double x1, double x2, double y1, double y2)
        {
            APIStringerSupportModel stringerSupportModel = new APIStringerSupportModel()
            {
                X1 = x1,
                X2 = x2,
                Y1 = y1,
                Y2 = y2,
                Fixed = true
            };

            return stringerSupportModel;
        }
        private APINodeSupportModel createNodeSupportModel(double x, double y, bool fxFixed, bool fyFixed)
        {
            APINodeSupportModel model = new APINodeSupportModel()
            {
                X = x,
                Y = y,
                FxFixed = fxFixed,
                FyFixed = fyFixed
            };

            return model;
        }
        /// <summary>
        /// Used for the Fx and Fy directions and for stringer supports alike, despite the parameter
        /// name; the value goes into F unchanged.
        /// </summary>
        private APICustomReactionModel createCustomReactionModel(string loadCombinationName, double fxReaction)
        {
            APICustomReactionModel customReactionModel = new APICustomReactionModel()
            {
                LoadCombinationName = loadCombinationName,
                F = fxReaction
            };

            return customReactionModel;
        }
        /// <summary>
        /// If no combination has the given name, the method returns an empty log, so a misspelled
        /// name stores nothing and raises no error. Fx is handled completely before Fy, so if Fy
        /// throws because the support is not fixed in y, the Fx reaction has already been replaced.
        /// </summary>
        private string insertCustomReactions(List<APILoadCombinationModel> currentLoadCombinations, APINodeSupportModel nodeSupport, double fxReaction, double fyReaction, string loadCombinationName)
        {
            string insertCustomReactionsMessage = "";

            APILoadCombinationModel loadCombination = currentLoadCombinations.Find(item => item.Name == loadCombinationName);
            if (loadCombination != null) // Insert custom reaction
            {
                if (!Double.IsNaN(fxReaction))
                {
                    if (nodeSupport.FxFixed) // Custom reaction in Fx direction to insert.
                    {
                        // Removing before adding keeps at most one reaction per combination in the
                        // list. Example: if the Fx list holds LC1 with F = 10, inserting 15 for
                        // LC1 logs "Old reaction for load combination = LC1 of F = 10 is removed -
                        // New Reaction for load combination = LC1 of F = 15N is added."
                        APICustomReactionModel newReaction = createCustomReactionModel(loadCombinationName, fxReaction);

                        // De-assign old custom reaction of same loadcombination.
                        insertCustomReactionsMessage += removeOldCustomReaction(nodeSupport.CustomFxReactions, loadCombinationName);
                        // Add new custom reaction.
                        insertCustomReactionsMessage += addNewCustomReaction(nodeSupport.CustomFxReactions, newReaction);
                    }
                    else
                    {
                        // Raised after the combination lookup succeeded; nothing has been removed
                        // from CustomFxReactions at this point.
                        throw new Exception("Node Support must be fixed in fx to insert reaction.");
                    }
                }

                if (!Double.IsNaN(fyReaction))
                {
                    if (nodeSupport.FyFixed) // Custom reaction in Fy direction to insert.
                    {
                        // Same remove-then-add sequence as for Fx, applied to the Fy list.
                        APICustomReactionModel newReaction = createCustomReactionModel(loadCombinationName, fyReaction);

                        // De-assign old custom reaction of same loadcombination.
                        insertCustomReactionsMessage += removeOldCustomReaction(nodeSupport.CustomFyReactions, loadCombinationName);
                        // Add new custom reaction.
                        insertCustomReactionsMessage += addNewCustomReaction(nodeSupport.CustomFyReactions, newReaction);
                    }
                    else
                    {
                        throw new Exception("Node Support must be fixed in fy to insert reaction.");
                    }
                }
            }

            return insertCustomReactionsMessage;
        }
        /// <summary>
        /// Mirrors the node overload, using a single reaction list and the Fixed flag in place of
        /// per-direction fixity.
        /// </summary>
        private string insertCustomReactions(List<APILoadCombinationModel> currentLoadCombinations, APIStringerSupportModel stringerSupport, double reaction, string loadCombinationName)
        {
            string insertCustomReactionsMessage = "";

            APILoadCombinationModel loadCombination = currentLoadCombinations.Find(item => item.Name == loadCombinationName);
            if (loadCombination != null) // Insert custom reaction
            {
                if (!Double.IsNaN(reaction))
                {
                    if (stringerSupport.Fixed) // Custom reaction in F direction to insert.
                    {
                        APICustomReactionModel newReaction = createCustomReactionModel(loadCombinationName, reaction);

                        // De-assign old custom reaction of same loadcombination.
                        insertCustomReactionsMessage += removeOldCustomReaction(stringerSupport.CustomReactions, loadCombinationName);
                        // Add new custom reaction.
                        insertCustomReactionsMessage += addNewCustomReaction(stringerSupport.CustomReactions, newReaction);
                    }
                    else
                    {
                        throw new Exception("Stringer Support must be fixed to insert reaction.");
                    }
                }
            }

            return insertCustomReactionsMessage;
        }

        // Add zeros to node supports.
        public string AddZerosToNodeSupports(List<APILoadCombinationModel> currentLoadCombinations, List<APINodeSupportModel> currentNodeSupports)
        {
            // Pads the reaction lists so that any direction with at least one custom reaction has
            // one for every load combination. Example: with combinations LC1, LC2 and LC3, a
            // support whose Fx list holds only LC2 gains Fx = 0 entries for LC1 and LC3, while its
            // empty Fy list is left alone.
            string fixMissingReactionsMessages = "";
            foreach (APINodeSupportModel nodeSupport in currentNodeSupports)
            {
                // The Count check keeps a direction with no custom reactions empty instead of
                // filling it with zeros.
                if (nodeSupport.CustomFxReactions.Count > 0)
                {
                    foreach (APILoadCombinationModel loadcombination in currentLoadCombinations)
                    {
                        var reaction = nodeSupport.CustomFxReactions.Find(item => item.LoadCombinationName == loadcombination.Name);
                        // Entries appended here are seen by later Find calls in the same loop, so
                        // two combinations that share a name get only one zero entry.
                        if (reaction == null)
                        {
                            nodeSupport.CustomFxReactions.Add(new APICustomReactionModel()
                            {
                                F = 0,
                                LoadCombinationName = loadcombination.Name
                            });

                            fixMissingReactionsMessages += $"Added custom reaction Fx = 0 for loadcombination = {loadcombination.Name} to Node support at x = {nodeSupport.X}m, y = {nodeSupport.Y}m" + "\n";
                        }
                    }
                }

                // Fy is checked independently of Fx, so a support can end with a full Fx list and
                // an empty Fy list.
                if (nodeSupport.CustomFyReactions.Count > 0)
                {
                    foreach (APILoadCombinationModel loadcombination in currentLoadCombinations)
                    {
                        var reaction = nodeSupport.CustomFyReactions.Find(item => item.LoadCombinationName == loadcombination.Name);
                        if (reaction == null)
                        {
                            nodeSupport.CustomFyReactions.Add(new APICustomReactionModel()
                            {
                                F = 0,
                                LoadCombinationName = loadcombination.Name
                            });

                            fixMissingReactionsMessages += $"Added custom reaction Fy = 0 for loadcombination = {loadcombination.Name} to Node support at x = {nodeSupport.X}m, y = {nodeSupport.Y}m" + "\n";
                        }
                    }
                }

            }

            return fixMissingReactionsMessages;
        }

        // Add zeros to stringer supports.
        public string AddZerosCustomReactionsToStringerSupports(List<APILoadCombinationModel> currentLoadCombinations, List<APIStringerSupportModel> currentStringerSupports)
        {
            // Same padding as AddZerosToNodeSupports, applied to each stringer support's single
            // reaction list.
            string fixMissingReactionsMessages = "";
            foreach (APIStringerSupportModel stringerSupport in currentStringerSupports)
            {
                if (stringerSupport.CustomReactions.Count > 0)
                {
                    foreach (APILoadCombinationModel loadcombination in currentLoadCombinations)
                    {
                        var reaction = stringerSupport.CustomReactions.Find(item => item.LoadCombinationName == loadcombination.Name);
                        if (reaction == null)
                        {
                            stringerSupport.CustomReactions.Add(new APICustomReactionModel()
                            {
                                F = 0,
                                LoadCombinationName = loadcombination.Name
                            });

                            fixMissingReactionsMessages += $"Added custom reaction F = 0 for loadcombination = {loadcombination.Name} to Stringer support at x1 = {stringerSupport.X1}m, x2 = {stringerSupport.X2}m, y1 = {stringerSupport.Y1}m, y2 = {stringerSupport.Y2}" + "\n";
                        }
                    }
                }
            }

            return fixMissingReactionsMessages;
        }

        private string removeOldCustomReaction(List<APICustomReactionModel> customReactions, string loadCombinationName)
        {
            string removeOldReactionMessage = "";

            // Find and Remove act only on the first entry with that name. Entries added through
            // this class never repeat a combination, so one removal is enough.
            var oldReaction = customReactions.Find(item => item.LoadCombinationName == loadCombinationName);
            if (oldReaction != null)
            {
                customReactions.Remove(oldReaction);
                // The text ends with "- New " so that the message from addNewCustomReaction, which
                // starts with "Reaction", completes the sentence.
                removeOldReactionMessage += $"Old reaction for load combination = {oldReaction.LoadCombinationName} of F = {oldReaction.F} is removed - New ";
            }

            return removeOldReactionMessage;
        }
        /// <summary>
        /// Appends without checking for duplicates; callers first remove any earlier entry for the
        /// same combination.
        /// </summary>
        private string addNewCustomReaction(List<APICustomReactionModel> customReactions, APICustomReactionModel customReaction)
        {
            string addNewReactionMessage = "";

            customReactions.Add(customReaction);
            addNewReactionMessage += $"Reaction for load combination = {customReaction.LoadCombinationName} of F = {customReaction.F}N is added." + "\n";

            return addNewReactionMessage;
        }
    }
}
