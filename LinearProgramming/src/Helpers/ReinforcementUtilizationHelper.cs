/*
 * Computes the highest utilization u among the reinforcement groups that carry load in a set of
 * stringer and shear field results.
 */
using System.Collections.Generic;
using System.Linq;
using LinearProgramming.Reinforcement;
using LinearProgramming.Results;

namespace LinearProgramming.Helpers
{
    public class ReinforcementUtilizationHelper
    {
        /// <summary>
        /// Tensile stringers (a positive force at either end) and shear fields with nonzero force
        /// each look up the first group that contains them and raise the maximum to that group's u.
        /// Each side is only checked when its own group list is non-empty, so with no stringer
        /// groups the tensile stringers are ignored. The result starts from 0, so it is at least 0
        /// even when nothing is loaded.
        /// </summary>
        public double CalculateMaxReinforcementUtilization(List<StringerReinforcementGroupModel> stringerReinforcementGroups, List<ShearReinforcementGroupModel> shearReinforcementGroups, List<StringerResult> stringerResults, List<ShearFieldResult> shearFieldResults)
        {
            double maxReinforcementUtilization = 0;
            if (stringerReinforcementGroups.Count > 0)
            {
                foreach (StringerResult stringerResult in stringerResults)
                {
                    //Compression only stringers shold not affect max reinforcement utilization
                    if (stringerResult.StringerForce1 > 0 || stringerResult.StringerForce2 > 0)
                    {
                        //Maximum reinforcement utilization happens in tensile stringers
                        int index = stringerReinforcementGroups.FindIndex(item => item.Stringers.Contains(stringerResult.stringer));
                        if (index >= 0)
                        {
                            if (stringerReinforcementGroups[index].u > maxReinforcementUtilization)
                            {
                                maxReinforcementUtilization = stringerReinforcementGroups[index].u;
                            }
                        }
                        //If a tension stringer is not in a reinforcement group the strinercapcity is undefined
                        else
                        {
                            // A single tensile stringer outside every group makes the whole result
                            // infinite, whatever the other groups' u values are.
                            maxReinforcementUtilization = double.PositiveInfinity;
                            return maxReinforcementUtilization;
                        }
                    }
                }
            }

            if (shearReinforcementGroups.Count() > 0)
            {
                foreach (ShearFieldResult shearFieldResult in shearFieldResults)
                {
                    //Shear fields with no shear load should not affect max reinforcement utilization
                    if (shearFieldResult.ShearForce > 0 || shearFieldResult.ShearForce < 0)
                    {
                        int index = shearReinforcementGroups.FindIndex(item => item.ShearFields.Contains(shearFieldResult.ShearField));
                        if (index >= 0)
                        {
                            if (shearReinforcementGroups[index].u > maxReinforcementUtilization)
                            {
                                maxReinforcementUtilization = shearReinforcementGroups[index].u;
                            }
                        }
                        //If a shear field with shear load is not in a reinforcement group the strinercapcity is undefined
                        else
                        {
                            maxReinforcementUtilization = double.PositiveInfinity;
                            return maxReinforcementUtilization;
                        }
                    }
                }
            }

            // With no groups at all both loops were skipped, and NaN replaces the starting 0.
            if (stringerReinforcementGroups.Count == 0 && shearReinforcementGroups.Count() == 0)
            {
                maxReinforcementUtilization = double.NaN;
            }
            return maxReinforcementUtilization;
        }
    }
}
