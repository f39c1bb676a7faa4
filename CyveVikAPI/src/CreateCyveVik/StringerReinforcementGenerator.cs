/*
 * Keeps stringer reinforcement groups in a list owned by the caller, keyed by group number, each
 * with a bar count and diameter. Grid segments are assigned only to groups that already exist. A
 * missing count or diameter is stored as 0, while the returned log line shows it as "auto".
 */
using CyveVikAPI.Models;
using CyveVikAPI.Models.Reinforcement;
using System;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Builds stringer reinforcement groups, identified by their group number.
    /// </summary>
    public class StringerReinforcementGenerator
    {
        // Creates the group, or sets the values of an existing one. Null values are left to the program (auto).
        public string AddStringerReinforcementGroup(List<APIStringerReinforcementGroupModel> currentGroups, int? n, double? ø, int groupNo)
        {
            APIStringerReinforcementGroupModel group = currentGroups.Find(item => item.GroupNo == groupNo);
            // The message starts as the change text and is replaced by the added text only when a
            // new group is made.
            string message = $"Stringer reinforcement group = {groupNo} is changed -> ";
            if (group == null)
            {
                group = new APIStringerReinforcementGroupModel() { GroupNo = groupNo };
                currentGroups.Add(group);
                message = $"Stringer reinforcement group = {groupNo} is added: ";
            }
            // Both values are overwritten on every call. For example, n = null with ø = 0.016
            // stores n = 0 and ø = 0.016, and logs "n = auto and ø = 0.016m".
            group.n = n ?? 0;
            group.ø = ø ?? 0;
            return message + $"n = {(n == null ? "auto" : n.ToString())} and ø = {(ø == null ? "auto" : ø + "m")}." + "\n";
        }

        public string AddStringerToReinforcementGroup(double x1, double x2, double y1, double y2, List<APIStringerReinforcementGroupModel> currentGroups, int groupNo)
        {
            // A sloped segment throws from this check before the group is looked up.
            Helpers.checkStringerCoordinates(x1, x2, y1, y2);
            APIStringerReinforcementGroupModel group = currentGroups.Find(item => item.GroupNo == groupNo);
            if (group == null)
            {
                // An unknown group number throws rather than creating the group.
                throw new Exception($"Stringer reinforcement group = {groupNo} does not exist. Add it first.");
            }
            // StringerType is left unset here, because the entry only marks the segment for the
            // group. The same segment added twice gives two entries.
            APIStringerModel stringer = new APIStringerModel() { X1 = Math.Min(x1, x2), X2 = Math.Max(x1, x2), Y1 = Math.Min(y1, y2), Y2 = Math.Max(y1, y2) };
            group.Stringers.Add(stringer);
            return $"Stringers at x1 = {stringer.X1}m, x2 = {stringer.X2}m, y1 = {stringer.Y1}m and y2 = {stringer.Y2}m are added to stringer reinforcement group = {groupNo}." + "\n";
        }
    }
}
