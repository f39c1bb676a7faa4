/*
 * Compares two solver results to measure how far a modified solution departs from an initial one.
 * GetTensileStringerGroups chains tensile stringers into groups that share an orientation and meet
 * end to end. GetMaximumDeviation then compares, between the two results, each group's peak
 * tensile force and the force of each shear field at its limit, and returns the largest ratio.
 * IsStringerLocalMaxima uses the same grouping to tell whether one force end of a stringer carries
 * its group's peak. Ratios are taken larger over smaller, so 1 means no change.
 */
using LinearProgramming.LimitGroups;
using LinearProgramming.Results;
using System.Collections.Generic;
using System.Linq;
using System;

namespace LinearProgramming.Helpers
{
    public static class DeviationFromInitialSolutionHelper
    {
        /// <summary>
        /// A stringer with a positive force at either end joins the first group holding a stringer
        /// of the same orientation whose Node1 equals its Node2 or whose Node2 equals its Node1;
        /// otherwise it starts a new group. Groups are never merged later, so the grouping depends
        /// on the order of stringerResults.
        /// </summary>
        private static List<List<Stringer>> GetTensileStringerGroups(List<StringerResult> stringerResults)
        {
            List<List<Stringer>> stringerGroups = new List<List<Stringer>>();
            //only tensile stringers are in focus since they have constant force along the stringer
            foreach (StringerResult stringerResult in stringerResults)
            {
                if (stringerResult.StringerForce1 > 0 || stringerResult.StringerForce2 > 0)
                {
                    // Set true once the stringer has been added to a group, which ends both search
                    // loops.
                    bool notInGroup = false;
                    foreach (List<Stringer> stringerGroup in stringerGroups)
                    {
                        foreach (Stringer groupStringer in stringerGroup)
                        {
                            if (groupStringer.Orientation == stringerResult.stringer.Orientation && (groupStringer.Node1 == stringerResult.stringer.Node2 || groupStringer.Node2 == stringerResult.stringer.Node1))
                            {
                                stringerGroup.Add(stringerResult.stringer);
                                notInGroup = true;
                                break;
                            }
                        }

                        if (notInGroup)
                        {
                            break;
                        }
                    }

                    if (!notInGroup)
                    {
                        List<Stringer> newGroup = new List<Stringer> { stringerResult.stringer };
                        stringerGroups.Add(newGroup);
                    }
                }
            }

            return stringerGroups;
        }

        /// <summary>
        /// Returns the largest deviation ratio when both results are calculated, 0 when only the
        /// initial one is, and NaN whenever the initial one is not calculated, whatever the state
        /// of the modified one.
        /// </summary>
        public static double GetMaximumDeviation(CalculationResults initialSolution, CalculationResults modifiedSolution, List<ShearFieldLimitGroupModel> shearFieldLimitGroups)
        {
            double maxDev;
            if (initialSolution.Calculated && modifiedSolution.Calculated)
            {
                List<List<Stringer>> groupedStringersList = GetTensileStringerGroups(initialSolution.StringerResults);
                List<double> deviations = new List<double>();
                //Stringers
                //Goes through all stringer groups to calculate maximum deviation between initial solution and new solution
                foreach (List<Stringer> group in groupedStringersList)
                {
                    // Peaks start at 0, so only positive (tensile) forces count; the initial peak
                    // is always above 0 because every grouped stringer has a positive force.
                    double initialGroupmaxForce = 0;
                    double newGroupMaxForce = 0;
                    foreach (Stringer tensileStringer in group)
                    {
                        StringerResult initialStringerResults = initialSolution.StringerResults.Find(item => item.stringer == tensileStringer);
                        StringerResult modifiedStringerResult = modifiedSolution.StringerResults.Find(item => item.stringer == tensileStringer);
                        if (initialStringerResults.StringerForce1 > initialGroupmaxForce)
                        {
                            initialGroupmaxForce = initialStringerResults.StringerForce1;
                        }

                        if (initialStringerResults.StringerForce2 > initialGroupmaxForce)
                        {
                            initialGroupmaxForce = initialStringerResults.StringerForce2;
                        }

                        if (modifiedStringerResult.StringerForce1 > newGroupMaxForce)
                        {
                            newGroupMaxForce = modifiedStringerResult.StringerForce1;
                        }

                        if (modifiedStringerResult.StringerForce2 > newGroupMaxForce)
                        {
                            newGroupMaxForce = modifiedStringerResult.StringerForce2;
                        }
                    }

                    // Larger over smaller: an initial peak of 100 and a modified peak of 80 give
                    // max(1.25, 0.8) = 1.25, and a modified peak of 0 gives an infinite deviation.
                    double groupDev = Math.Max(initialGroupmaxForce / newGroupMaxForce, newGroupMaxForce / initialGroupmaxForce);
                    deviations.Add(groupDev);
                }

                //Shear Fields
                foreach (ShearFieldLimitGroupModel shearFieldLimitGroup in shearFieldLimitGroups)
                {
                    // Only shear fields of this limit group whose initial force magnitude reaches
                    // ShearLimit are compared; with a limit of 10, forces of 12 and -10 are kept
                    // and 9 is skipped.
                    List<ShearFieldResult> initialSolutionResults = initialSolution.ShearFieldResults.Where(item => shearFieldLimitGroup.ShearFields.Contains(item.ShearField)).ToList();
                    List<ShearFieldResult> nonZeroResults = new List<ShearFieldResult>();
                    nonZeroResults.AddRange(initialSolutionResults.Where(item => item.ShearForce >= shearFieldLimitGroup.ShearLimit || item.ShearForce <= -shearFieldLimitGroup.ShearLimit));
                    List<ShearFieldResult> newSolutionNonZeroResults = new List<ShearFieldResult>();
                    foreach (ShearFieldResult initialShearFieldResult in nonZeroResults)
                    {
                        // Takes the modified result for the same shear field; First requires the
                        // modified solution to contain one.
                        ShearFieldResult modifiedShearFieldResult = modifiedSolution.ShearFieldResults.Where(item => item.ShearField == initialShearFieldResult.ShearField).First();
                        newSolutionNonZeroResults.Add(modifiedShearFieldResult);
                        // Magnitudes are compared, and zero modified shear gives an infinite
                        // ratio.
                        double groupDev = Math.Max(Math.Abs(initialShearFieldResult.ShearForce / modifiedShearFieldResult.ShearForce), Math.Abs(modifiedShearFieldResult.ShearForce / initialShearFieldResult.ShearForce));
                        deviations.Add(groupDev);
                    }
                }

                // With no tension groups and no shear fields at their limits nothing is compared,
                // which is no deviation (1).
                maxDev = deviations.DefaultIfEmpty(1).Max();
            }
            else if (initialSolution.Calculated)
            {
                maxDev = 0;
            }
            else
            {
                maxDev = double.NaN;
            }

            return maxDev;
        }

        /// <summary>
        /// Returns true when the chosen force end (1 or 2) of a tensile stringer equals the highest
        /// force in its tension group, so ties make several ends maxima: group forces (30, 50) and
        /// (50, 40) make both the second end of the first stringer and the first end of the second
        /// true. Non-tensile stringers belong to no group, and any stringerForceNumber other than 1
        /// or 2 gives false.
        /// </summary>
        public static bool IsStringerLocalMaxima(Stringer stringer, int stringerForceNumber, List<StringerResult> stringerResults)
        {
            List<List<Stringer>> groupedStringersList = GetTensileStringerGroups(stringerResults);
            List<Stringer> group = groupedStringersList.Find(item => item.Contains(stringer));
            if (group != null)
            {
                double maxForce = 0;
                foreach (Stringer str in group)
                {
                    StringerResult result = stringerResults.Find(item => item.stringer == str);
                    if (result.StringerForce1 >= maxForce)
                    {
                        maxForce = result.StringerForce1;
                    }

                    if (result.StringerForce2 >= maxForce)
                    {
                        maxForce = result.StringerForce2;
                    }
                }

                StringerResult stringerResult = stringerResults.Find(item => item.stringer == stringer);

                if ((stringerForceNumber == 1 && stringerResult.StringerForce1 == maxForce) || (stringerForceNumber == 2 && stringerResult.StringerForce2 == maxForce))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
