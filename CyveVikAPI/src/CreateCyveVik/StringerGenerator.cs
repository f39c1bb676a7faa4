/*
 * Records the type of each grid segment in a list owned by the caller, with one entry per segment
 * whatever the order of its ends. The returned log line tells whether the entry was added or
 * changed, and is empty when nothing changed. The opening code calls it to make inactive stringers
 * inside openings.
 */
using CyveVikAPI.Enums;
using CyveVikAPI.Models;
using System;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Marks grid segments as compression-only or inactive stringers.
    /// </summary>
    public class StringerGenerator
    {
        // A stringer at the same place keeps its entry and takes the new type.
        public string AddStringer(double x1, double x2, double y1, double y2, StringerType stringerType, List<APIStringerModel> currentStringers)
        {
            // A segment that is neither vertical nor horizontal throws here, before the list is
            // touched.
            Helpers.checkStringerCoordinates(x1, x2, y1, y2);
            APIStringerModel stringer = Helpers.findStringerModelAtSameLocation(x1, x2, y1, y2, currentStringers);
            if (stringer == null)
            {
                // The ends are stored lowest first, so a later lookup with swapped ends still
                // finds this entry.
                stringer = new APIStringerModel() { X1 = Math.Min(x1, x2), X2 = Math.Max(x1, x2), Y1 = Math.Min(y1, y2), Y2 = Math.Max(y1, y2), StringerType = stringerType };
                currentStringers.Add(stringer);
                return $"{stringerType} stringer at x1 = {stringer.X1}m, x2 = {stringer.X2}m, y1 = {stringer.Y1}m and y2 = {stringer.Y2}m is added." + "\n";
            }
            if (stringer.StringerType != stringerType)
            {
                // The message is built before the type is overwritten, so it names the old type.
                string message = $"{stringer.StringerType} stringer at x1 = {stringer.X1}m, x2 = {stringer.X2}m, y1 = {stringer.Y1}m and y2 = {stringer.Y2}m is changed -> {stringerType}." + "\n";
                stringer.StringerType = stringerType;
                return message;
            }
            // Same place and same type: nothing changes and the log line is empty.
            return "";
        }
    }
}
