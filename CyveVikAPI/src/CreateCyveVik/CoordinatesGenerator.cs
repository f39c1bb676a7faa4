using CyveVikAPI.Enums;
using System.Collections.Generic;

namespace CyveVikAPI.CreateCyveVik
{
    /// <summary>
    /// Keeps a grid axis as an ascending list of distinct coordinates.
    /// </summary>
    public class CoordinatesGenerator
    {
        /// <summary>
        /// A coordinate already on the axis (exact equality) is skipped without a message, because
        /// every save adds all coordinates in use again.
        /// </summary>
        public string AddCoordinate(double coordinate, List<double> currentCoordinates, CoordinateType coordinateType, AddedBy addedBy)
        {
            if (currentCoordinates.Contains(coordinate))
            {
                return "";
            }
            int index = currentCoordinates.FindIndex(item => item > coordinate);
            currentCoordinates.Insert(index < 0 ? currentCoordinates.Count : index, coordinate);
            return $"{coordinateType}-coordinate = {coordinate}m is added ({addedBy})." + "\n";
        }
    }
}
