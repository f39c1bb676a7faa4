/*
 * Converts between a list of integer indexes and a compact text form such as "0-2,5,7,8", in which
 * commas separate entries and hyphens mark inclusive ranges.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace LinearProgramming.Helpers
{
    public static class DisplayString
    {
        /// <summary>
        /// Scans every value from 0 to the largest index and records runs of consecutive indexes;
        /// runs of one or two are written as separate numbers and longer runs as start-end. For
        /// example, [8, 0, 2, 1, 5, 7] gives "0-2,5,7,8". Order and duplicates don't matter,
        /// negative indexes are dropped because the scan starts at 0, and an empty list gives an
        /// empty string.
        /// </summary>
        public static string ConvertIndexListToDisplayString(List<int> indexes)
        {
            string displayString = string.Empty;
            if (indexes.Count > 0)
            {

                List<int> starts = new List<int>();
                List<int> ends = new List<int>();
                for (int i = 0; i < indexes.Max() + 1; i++)
                {
                    if (indexes.Contains(i))
                    {
                        if (starts.Count == 0 || ends[ends.Count - 1] < i - 1)
                        {
                            starts.Add(i);
                            ends.Add(i);
                        }
                        else
                        {
                            ends[ends.Count - 1] = i;
                        }
                    }
                }

                for (int i = 0; i < starts.Count; i++)
                {
                    if (starts[i] == ends[i])
                    {
                        displayString += string.Format(@"{0},", starts[i]);
                    }else if (starts[i] + 1 == ends[i])
                    {
                        displayString += string.Format(@"{0},", starts[i]);
                        displayString += string.Format(@"{0},", ends[i]);
                    }
                    else
                    {
                        displayString += string.Format(@"{0}-{1},", starts[i], ends[i]);
                    }
                }

                if (!string.IsNullOrEmpty(displayString))
                {
                    // Drops the trailing comma that each entry leaves.
                    displayString = displayString.Remove(displayString.Length - 1);
                }
            }
            return displayString;
        }

        /// <summary>
        /// Reads comma-separated tokens after removing spaces; each token is a single integer or a
        /// two-part range whose ends may come in either order, so "5-3" gives 3, 4, 5. Tokens that
        /// parse as neither are skipped, and duplicate indexes are removed.
        /// </summary>
        public static List<int> ConvertDisplayStringToIndexList(string displayString)
        {
            List<int> indexes = new List<int>();
            displayString = displayString.Replace(" ", "");
            string[] splittedDisplayStrings = displayString.Split(new char[] { ',' });
            foreach (string splittedDisplayString in splittedDisplayStrings)
            {
                int index;
                if (int.TryParse(splittedDisplayString, out index)) 
                {
                    indexes.Add(index);
                }
                else
                {
                    int endIndex;
                    string[] indexIntervall = splittedDisplayString.Split(new char[] { '-' });
                    if (indexIntervall.Length > 1 && int.TryParse(indexIntervall[0], out index) && int.TryParse(indexIntervall[1], out endIndex))
                    {
                        for (int i = Math.Min(index, endIndex); i <= Math.Max(index, endIndex); i++)
                        {
                            indexes.Add(i);
                        }
                    }
                }
            }

            indexes = indexes.Distinct().ToList();
            return indexes;
        }
    }
}
