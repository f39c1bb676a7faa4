using CyveVikAPI.Enums;
using CyveVikAPI.Models;
using System;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Builds openings (inactive shear fields) and, on save, makes the stringers inside them
    /// inactive where asked.
    /// </summary>
    public class OpeningGenerator
    {
        StringerGenerator stringerGenerator = new StringerGenerator();

        // An opening at the same place only takes the new removeInternalStringers.
        public string AddOpening(bool removeInternalStringers, double x1, double x2, double y1, double y2, List<APIOpeningModel> currentOpenings)
        {
            double xMin = Math.Min(x1, x2), xMax = Math.Max(x1, x2), yMin = Math.Min(y1, y2), yMax = Math.Max(y1, y2);
            APIOpeningModel opening = currentOpenings.Find(item => item.X1 == xMin && item.X2 == xMax && item.Y1 == yMin && item.Y2 == yMax);
            if (opening == null)
            {
                currentOpenings.Add(new APIOpeningModel() { X1 = xMin, X2 = xMax, Y1 = yMin, Y2 = yMax, RemoveInternalStringers = removeInternalStringers });
                return $"Opening at x1 = {xMin}m, x2 = {xMax}m, y1 = {yMin}m and y2 = {yMax}m with removeInternalStringers = {removeInternalStringers} is added." + "\n";
            }
            if (opening.RemoveInternalStringers != removeInternalStringers)
            {
                opening.RemoveInternalStringers = removeInternalStringers;
                return $"Opening at x1 = {xMin}m, x2 = {xMax}m, y1 = {yMin}m and y2 = {yMax}m is changed -> removeInternalStringers = {removeInternalStringers}." + "\n";
            }
            return "";
        }

        /// <summary>
        /// Every grid line strictly inside an opening that removes its internal stringers becomes
        /// one inactive stringer from edge to edge of the opening. Needs the full grid.
        /// </summary>
        public string RemoveInternalStringersInOpenings(List<APIOpeningModel> currentOpenings, List<APIStringerModel> currentStringers, List<double> xCoordinates, List<double> yCoordinates)
        {
            string message = "";
            foreach (APIOpeningModel opening in currentOpenings.FindAll(item => item.RemoveInternalStringers))
            {
                foreach (double x in xCoordinates.FindAll(item => item > opening.X1 && item < opening.X2))
                {
                    message += stringerGenerator.AddStringer(x, x, opening.Y1, opening.Y2, StringerType.Inactive, currentStringers);
                }
                foreach (double y in yCoordinates.FindAll(item => item > opening.Y1 && item < opening.Y2))
                {
                    message += stringerGenerator.AddStringer(opening.X1, opening.X2, y, y, StringerType.Inactive, currentStringers);
                }
            }
            return message;
        }
    }
}
