/*
 * Keeps shear reinforcement groups in a list owned by the caller, keyed by group number. Each
 * group holds a layer count plus bar diameter and spacing in x and y. Shear field rectangles are
 * assigned only to groups that already exist. A missing value is stored as 0, while the returned
 * log line shows it as "auto".
 */
using CyveVikAPI.Models;
using CyveVikAPI.Models.Reinforcement;
using System;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Builds shear reinforcement groups, identified by their group number.
    /// </summary>
    public class ShearReinforcementGenerator
    {
        // Creates the group, or sets the values of an existing one. Null values are left to the program (auto).
        public string AddShearReinforcementGroup(List<APIShearReinforcementGroupModel> currentGroups, int n, double? øX, double? sX, double? øY, double? sY, int groupNo)
        {
            APIShearReinforcementGroupModel group = currentGroups.Find(item => item.GroupNo == groupNo);
            // The message starts as the change text and is replaced by the added text only when a
            // new group is made.
            string message = $"Shear reinforcement group = {groupNo} is changed -> ";
            if (group == null)
            {
                group = new APIShearReinforcementGroupModel() { GroupNo = groupNo };
                currentGroups.Add(group);
                message = $"Shear reinforcement group = {groupNo} is added: ";
            }
            // All five values are overwritten on every call. For example, øX = 0.01 followed by a
            // call with null stores 0.01 and then 0.
            group.nLayers = n;
            group.øX = øX ?? 0;
            group.SpacingX = sX ?? 0;
            group.øY = øY ?? 0;
            group.SpacingY = sY ?? 0;
            return message + $"n = {n}, øx = {text(øX)}, sx = {text(sX)}, øy = {text(øY)} and sy = {text(sY)}." + "\n";
        }

        public string AddShearFieldToReinforcementGroup(double x1, double x2, double y1, double y2, List<APIShearReinforcementGroupModel> currentGroups, int groupNo)
        {
            APIShearReinforcementGroupModel group = currentGroups.Find(item => item.GroupNo == groupNo);
            if (group == null)
            {
                // An unknown group number throws rather than creating the group.
                throw new Exception($"Shear reinforcement group = {groupNo} does not exist. Add it first.");
            }
            // The corners are sorted, so either order of the ends gives the same stored rectangle.
            // Adding it twice gives two entries.
            APIShearFieldModel shearField = new APIShearFieldModel() { X1 = Math.Min(x1, x2), X2 = Math.Max(x1, x2), Y1 = Math.Min(y1, y2), Y2 = Math.Max(y1, y2) };
            group.ShearFields.Add(shearField);
            return $"Shear fields at x1 = {shearField.X1}m, x2 = {shearField.X2}m, y1 = {shearField.Y1}m and y2 = {shearField.Y2}m are added to shear reinforcement group = {groupNo}." + "\n";
        }

        /// <summary>
        /// Formats a nullable length for the log: null gives "auto" and 0.012 gives "0.012m".
        /// </summary>
        private string text(double? value)
        {
            return value == null ? "auto" : value + "m";
        }
    }
}
