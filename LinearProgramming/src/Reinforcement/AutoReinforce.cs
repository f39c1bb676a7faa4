/*
 * Sorts loaded stringers and shear fields into reinforcement groups, changing the group list it is
 * given and returning that same list. For stringers, each result with a positive force at either
 * end stays in its existing group. Otherwise it joins the group of the nearest grouped stringer
 * reached by walking along the same-orientation chain, first backwards and then forwards, or it
 * starts a new group. For shear fields, each field with non-zero shear grows into a set of
 * neighbours that share a stringer and carry shear. That set then joins the first group in which
 * one of its members is found, or it becomes a new group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LinearProgramming.Reinforcement
{
    public class AutoReinforce
    {
        /// <summary>
        /// Results are handled in list order, so a stringer only joins a group made by an earlier
        /// result; the walks through neighbours carry that group along the chain. Example: take
        /// three horizontal stringers A (n1 to n2), B (n2 to n3) and C (n3 to n4), all with
        /// positive force and no groups. A finds no stringer before it, walks forward through B and
        /// C without finding a group, and starts a new group. B then finds A's group behind it and
        /// joins it, and C joins through B.
        /// </summary>
        public List<StringerReinforcementGroupModel> AutoReinforceStringer(List<Stringer> stringers, List<Results.StringerResult> stringerResults, List<StringerReinforcementGroupModel> stringerReinforcementGroups)
        {
            foreach (Results.StringerResult stringerResult in stringerResults)
            {
                // Only results with a positive force at either end are grouped; a result with both
                // forces at zero or below is left out.
                if (stringerResult.StringerForce1 > 0 || stringerResult.StringerForce2 > 0)
                {
                    bool Found = false;
                    // Cursor for the walks below; the lambdas capture this variable, so each
                    // FindIndex matches against whichever stringer the cursor currently holds.
                    var currentStringerResult = stringerResult;

                    // Stringer already in list
                    int stringerReinforcementGroupIndexCurrent = stringerReinforcementGroups.FindIndex(item => item.Stringers.Contains(currentStringerResult.stringer));
                    // A stringer already held by a group is left where it is, and both walks are
                    // skipped.
                    if (stringerReinforcementGroupIndexCurrent >= 0)
                    {
                        Found = true;
                    }

                    // Stringer before
                    while (!Found && (currentStringerResult.StringerForce1 > 0 || currentStringerResult.StringerForce2 > 0))
                    {
                        int stringerIndexBefore = stringers.FindIndex(item => item.Orientation == currentStringerResult.stringer.Orientation && 
                                                                              item.Node2 == currentStringerResult.stringer.Node1);
                        int stringerReinforcementGroupIndexBefore = -1;

                        if (stringerIndexBefore >= 0)
                        {
                            stringerReinforcementGroupIndexBefore = stringerReinforcementGroups.FindIndex(item => item.Stringers.Contains(stringers[stringerIndexBefore]));

                            int StringerResultIndexBefore = stringerResults.FindIndex(item => item.stringer == stringers[stringerIndexBefore]);
                            // The cursor moves to the neighbour's result, matched by stringer
                            // reference.
                            currentStringerResult = stringerResults[StringerResultIndexBefore];
                        }
                        else
                        {
                            // No stringer continues the chain in this direction, so this walk ends
                            // without a group.
                            break;
                        }

                        if (stringerReinforcementGroupIndexBefore >= 0)
                        {
                            // Only the stringer being processed joins; the stringers passed over
                            // are grouped when the outer loop reaches them.
                            stringerReinforcementGroups[stringerReinforcementGroupIndexBefore].Stringers.Add(stringerResult.stringer);
                            Found = true;
                        }
                    }

                    // Stringer after
                    currentStringerResult = stringerResult;
                    // Walks forwards the same way: the next stringer starts (Node1) where the
                    // cursor ends (Node2). It runs only if the backward walk found no group.
                    while (!Found && (currentStringerResult.StringerForce1 > 0 || currentStringerResult.StringerForce2 > 0))
                    {
                        int stringerIndexAfter = stringers.FindIndex(item => item.Orientation == currentStringerResult.stringer.Orientation &&
                                                                             item.Node1 == currentStringerResult.stringer.Node2);
                        // Holds the group index of the following stringer, or -1 when it has no
                        // group.
                        int stringerReinforcementGroupIndexBefore = -1;

                        if (stringerIndexAfter >= 0)
                        {
                            stringerReinforcementGroupIndexBefore = stringerReinforcementGroups.FindIndex(item => item.Stringers.Contains(stringers[stringerIndexAfter]));

                            int StringerResultIndexafter = stringerResults.FindIndex(item => item.stringer == stringers[stringerIndexAfter]);
                            currentStringerResult = stringerResults[StringerResultIndexafter];
                        }
                        else
                        {
                            break;
                        }

                        if (stringerReinforcementGroupIndexBefore >= 0)
                        {
                            stringerReinforcementGroups[stringerReinforcementGroupIndexBefore].Stringers.Add(stringerResult.stringer);
                            Found = true;
                        }
                    }

                    // new
                    if (!Found)
                    {
                        // Neither walk reached a grouped stringer, so this stringer starts its own
                        // group; the existing list is handed to the constructor before the new
                        // group is added to it.
                        StringerReinforcementGroupModel stringerReinforcementGroupModel = new StringerReinforcementGroupModel(stringerReinforcementGroups);
                        stringerReinforcementGroupModel.Stringers.Add(stringerResult.stringer);
                        stringerReinforcementGroups.Add(stringerReinforcementGroupModel);
                    }
                }
            }

            return stringerReinforcementGroups;
        }

        /// <summary>
        /// Shear results are taken in list order, and the connected set is built by repeated
        /// passes. A pass stops as soon as a neighbour is added, because adding to a List during
        /// its foreach would throw. The while loop then starts a fresh pass, and passes repeat
        /// until one adds nothing. Example: fields F1 and F2 have F1.StringerRight equal to
        /// F2.StringerLeft, both carry shear and neither is grouped. Processing F1 adds F2 in the
        /// first pass, the second pass adds nothing, and a new group {F1, F2} is made. Processing
        /// F2 then finds it already grouped.
        /// </summary>
        public List<ShearReinforcementGroupModel> AutoReinforceShearFields(List<ShearField> shearFields, List<Results.ShearFieldResult> shearFieldResults, List<ShearReinforcementGroupModel> shearReinforcementGroups)
        {
            foreach (Results.ShearFieldResult shearFieldResult in shearFieldResults)
            {
                // Either sign of shear counts; only fields with exactly zero shear are skipped.
                if (Math.Abs(shearFieldResult.ShearForce) > 0)
                {
                    List<ShearField> ConnectedShearFields = new List<ShearField> { shearFieldResult.ShearField};
                    // Starting at zero makes the first pass always run.
                    int nCountOld = 0;
                    bool Found = false;
                    while (nCountOld < ConnectedShearFields.Count())
                    {
                        nCountOld = ConnectedShearFields.Count();
                        foreach (ShearField ConnectedShearField in ConnectedShearFields)
                        {
                            // Size before this field's neighbours are looked up, used to detect
                            // growth within this iteration.
                            int nCount = ConnectedShearFields.Count();

                            //ConnectedShearFields
                            int ConnectedShearFieldsIndex = shearReinforcementGroups.FindIndex(item => item.ShearFields.Contains(ConnectedShearField));
                            // As soon as any member of the connected set is found in a group, the
                            // rest of the set is added to that group and the search stops; the
                            // group's Add handler collapses repeats, so members it already held
                            // stay single.
                            if (ConnectedShearFieldsIndex >= 0)
                            {
                                foreach (ShearField shearFielditem in ConnectedShearFields.Where(item => item != ConnectedShearField))
                                {
                                    shearReinforcementGroups[ConnectedShearFieldsIndex].ShearFields.Add(shearFielditem);
                                }
                                Found = true;
                                break;
                            }

                            //Right
                            int ShearFieldIndex = shearFields.FindIndex(item => item.StringerRight == ConnectedShearField.StringerLeft);
                            // Each neighbour lookup here and below finds the first field that
                            // shares one of this field's edge stringers on the opposite side, here
                            // a field whose right stringer is this field's left one; FindIndex
                            // returns only the first match.
                            AddConnectedShearFieldToList(ShearFieldIndex, ConnectedShearFields);

                            //Left
                            ShearFieldIndex = shearFields.FindIndex(item => item.StringerLeft == ConnectedShearField.StringerRight);
                            AddConnectedShearFieldToList(ShearFieldIndex, ConnectedShearFields);

                            //Bottom
                            ShearFieldIndex = shearFields.FindIndex(item => item.StringerBottom == ConnectedShearField.StringerTop);
                            AddConnectedShearFieldToList(ShearFieldIndex, ConnectedShearFields);

                            //Top
                            ShearFieldIndex = shearFields.FindIndex(item => item.StringerTop == ConnectedShearField.StringerBottom);
                            AddConnectedShearFieldToList(ShearFieldIndex, ConnectedShearFields);

                            // nCountOld still holds the size from the start of the pass, so a
                            // grown list makes the while condition true again.
                            if (ConnectedShearFields.Count() > nCount)
                            {
                                break;
                            }
                        }
                    }

                    //new
                    if (!Found)
                    {
                        // No member was grouped, so the whole connected set becomes one new group.
                        ShearReinforcementGroupModel shearReinforcementGroupModel = new ShearReinforcementGroupModel(shearReinforcementGroups);
                        foreach (ShearField ConnectedShearField in ConnectedShearFields)
                        {
                            shearReinforcementGroupModel.ShearFields.Add(ConnectedShearField);
                        }
                        shearReinforcementGroups.Add(shearReinforcementGroupModel);
                    }
                }
            }

            // Returns the same list object that was passed in, now changed.
            return shearReinforcementGroups;

            // Adds the field at the given index only if the index is valid, the field has a result
            // with non-zero shear and it is not already in the set; fields with no result or zero
            // shear therefore stop the spread.
            void AddConnectedShearFieldToList(int ShearFieldIndex, List<ShearField> connectedShearFields)
            {
                if (ShearFieldIndex >= 0)
                {
                    int shearFieldResultIndex = shearFieldResults.FindIndex(item => item.ShearField == shearFields[ShearFieldIndex]);
                    if (shearFieldResultIndex >= 0 && shearFieldResults[shearFieldResultIndex].ShearForce != 0)
                    {
                        if (!connectedShearFields.Contains(shearFields[ShearFieldIndex]))
                        {
                            connectedShearFields.Add(shearFields[ShearFieldIndex]);
                        }
                    }
                }
            }
        }
    }
}
