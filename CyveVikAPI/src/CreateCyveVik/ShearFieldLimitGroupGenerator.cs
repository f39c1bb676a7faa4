/*
 * Keeps shear field limit groups in a list owned by the caller, keyed by group number, and assigns
 * shear field rectangles to groups that already exist. Each call returns one log line. A group
 * must be created with AddShearFieldLimitGroup before fields can be added to it.
 */
using CyveVikAPI.Models;
using System;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Builds shear field limit groups, identified by their group number.
    /// </summary>
    public class ShearFieldLimitGroupGenerator
    {
        // Creates the group, or sets the limit of an existing one. A null limit means no limit.
        public string AddShearFieldLimitGroup(List<APIShearFieldLimitGroupModel> currentGroups, double? shearLimit, int groupNo)
        {
            // Find returns the first match, so only the first of any groups that share a number is
            // seen.
            APIShearFieldLimitGroupModel group = currentGroups.Find(item => item.GroupNo == groupNo);
            if (group == null)
            {
                currentGroups.Add(new APIShearFieldLimitGroupModel() { GroupNo = groupNo, ShearLimit = shearLimit });
                return $"Shear field limit group = {groupNo} with shear limit = {shearLimit}N/m is added." + "\n";
            }
            // An existing group gets a change message even when the new limit equals the old one.
            group.ShearLimit = shearLimit;
            return $"Shear field limit group = {groupNo} is changed -> shear limit = {shearLimit}N/m." + "\n";
        }

        public string AddShearFieldToLimitGroup(double x1, double x2, double y1, double y2, List<APIShearFieldLimitGroupModel> currentGroups, int groupNo)
        {
            APIShearFieldLimitGroupModel group = currentGroups.Find(item => item.GroupNo == groupNo);
            if (group == null)
            {
                // An unknown group number throws rather than creating the group.
                throw new Exception($"Shear field limit group = {groupNo} does not exist. Add it first.");
            }
            // The corners are sorted, so x1 = 4, x2 = 0 is stored as X1 = 0, X2 = 4. The same
            // rectangle added twice gives two entries.
            APIShearFieldModel shearField = new APIShearFieldModel() { X1 = Math.Min(x1, x2), X2 = Math.Max(x1, x2), Y1 = Math.Min(y1, y2), Y2 = Math.Max(y1, y2) };
            group.ShearFields.Add(shearField);
            return $"Shear fields at x1 = {shearField.X1}m, x2 = {shearField.X2}m, y1 = {shearField.Y1}m and y2 = {shearField.Y2}m are added to shear field limit group = {groupNo}." + "\n";
        }
    }
}
