using CyveVikAPI.Enums;
using CyveVikAPI.Models;
using System;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Builds load combinations and their loads in lists owned by the caller, and returns a
    /// newline-separated log of every change made.
    /// </summary>
    public class LoadsGenerator
    {
        // Load combinations are identified by their name, so a name is added only once.
        public string AddLoadCombination(string loadCombinationName, List<APILoadCombinationModel> currentLoadCombinations)
        {
            if (currentLoadCombinations.Find(item => item.Name == loadCombinationName) != null)
            {
                return "";
            }
            currentLoadCombinations.Add(new APILoadCombinationModel() { Name = loadCombinationName });
            return $"Load combination = {loadCombinationName} is added." + "\n";
        }

        // Add node load: AddLoad sums it with a load at the same node, ReplaceLoad overwrites it.
        public string AddNodeLoad(string loadCombinationName, double x, double y, double fx, double fy, List<APILoadCombinationModel> currentLoadCombinations, AddLoadType addLoadType)
        {
            APILoadCombinationModel loadCombination = findLoadCombination(loadCombinationName, currentLoadCombinations);
            APINodeLoadModel nodeLoad = loadCombination.NodeLoads.Find(item => item.XCoordinate == x && item.YCoordinate == y);
            if (nodeLoad == null)
            {
                loadCombination.NodeLoads.Add(new APINodeLoadModel() { XCoordinate = x, YCoordinate = y, Fx = fx, Fy = fy });
                return $"Node load at x = {x}m and y = {y}m of Fx = {fx}N and Fy = {fy}N in load combination = {loadCombinationName} is added." + "\n";
            }
            nodeLoad.Fx = addLoadType == AddLoadType.AddLoad ? nodeLoad.Fx + fx : fx;
            nodeLoad.Fy = addLoadType == AddLoadType.AddLoad ? nodeLoad.Fy + fy : fy;
            return $"Node load at x = {x}m and y = {y}m in load combination = {loadCombinationName} is changed -> Fx = {nodeLoad.Fx}N and Fy = {nodeLoad.Fy}N." + "\n";
        }

        // Add stringer load: f is the total force on the segment.
        public string AddStringerLoad(string loadCombinationName, double x1, double x2, double y1, double y2, double f, List<APILoadCombinationModel> currentLoadCombinations, AddLoadType addLoadType)
        {
            Helpers.checkStringerCoordinates(x1, x2, y1, y2);
            APILoadCombinationModel loadCombination = findLoadCombination(loadCombinationName, currentLoadCombinations);
            APIStringerLoadModel stringerLoad = Helpers.findStringerModelAtSameLocation(x1, x2, y1, y2, loadCombination.StringerLoads);
            if (stringerLoad == null)
            {
                // Stored lowest first, as the program looks the grid stringers up from x1 <= x2, y1 <= y2.
                stringerLoad = new APIStringerLoadModel() { X1 = Math.Min(x1, x2), X2 = Math.Max(x1, x2), Y1 = Math.Min(y1, y2), Y2 = Math.Max(y1, y2), F = f };
                loadCombination.StringerLoads.Add(stringerLoad);
                return $"Stringer load at x1 = {stringerLoad.X1}m, x2 = {stringerLoad.X2}m, y1 = {stringerLoad.Y1}m and y2 = {stringerLoad.Y2}m of F = {f}N in load combination = {loadCombinationName} is added." + "\n";
            }
            stringerLoad.F = addLoadType == AddLoadType.AddLoad ? stringerLoad.F + f : f;
            return $"Stringer load at x1 = {stringerLoad.X1}m, x2 = {stringerLoad.X2}m, y1 = {stringerLoad.Y1}m and y2 = {stringerLoad.Y2}m in load combination = {loadCombinationName} is changed -> F = {stringerLoad.F}N." + "\n";
        }

        private APILoadCombinationModel findLoadCombination(string loadCombinationName, List<APILoadCombinationModel> currentLoadCombinations)
        {
            APILoadCombinationModel loadCombination = currentLoadCombinations.Find(item => item.Name == loadCombinationName);
            if (loadCombination == null)
            {
                throw new Exception($"Load combination = {loadCombinationName} does not exist. Add it first.");
            }
            return loadCombination;
        }
    }
}
