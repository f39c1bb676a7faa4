/*
 * Checks the CyveVik API model from both ends: building a model through its Add methods and saving
 * it, and loading a saved file back into its array properties. Saved files are parsed as JSON and
 * read under their "APICyveVik" object. Other tests check the rules the Add methods keep:
 * coordinates, node loads, supports and stringers. The last test checks the opening generator on
 * plain lists.
 */
using CyveVikAPI;
using CyveVikAPI.CreateCyveVik;
using CyveVikAPI.Enums;
using CyveVikAPI.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace CyveVik.Tests.Api
{
    public class CyveVikModelTests
    {
        /// <summary>
        /// A Guid name in the temp folder keeps runs apart, so tests never share a file.
        /// </summary>
        static string tempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pstrAPI");
        }

        /// <summary>
        /// The zero load at (0,3) is left out of the saved file. The load at x 2 and the stringer
        /// at x 4 add their x values, so xCoordinates is saved as 0, 2, 4.
        /// </summary>
        [Fact]
        public void SavesTheBuiltModelPruned()
        {
            var model = new CyveVikModel();
            model.AddXCoordinate(0);
            model.AddYCoordinate(0);
            model.AddYCoordinate(3);
            model.AddLoadCombination("LC1");
            // By the assertions below, the arguments are combination, X, Y, Fx and Fy.
            model.AddNodeLoad("LC1", 2, 3, 0, -10);
            model.AddNodeLoad("LC1", 0, 3, 0, 0);
            // The second flag is saved as FyFixed false, and the text "5" becomes a custom Fx
            // reaction with F = 5.
            model.AddNodeSupport(true, false, 0, 0, "5", "", "LC1");
            // Taken as X1, X2, Y1, Y2: a vertical stringer at x 4 from y 0 to 3.
            model.AddCompressionOnlyStringer(4, 4, 0, 3);
            string path = tempFile();
            model.SaveFile(path);

            JObject saved = (JObject)JObject.Parse(File.ReadAllText(path))["APICyveVik"];
            // The file is deleted before any assertion, so a failing one leaves no file behind.
            File.Delete(path);
            Assert.Equal(new[] { 0.0, 2, 4 }, saved["xCoordinates"].ToObject<double[]>());
            Assert.Equal(new[] { 0.0, 3 }, saved["yCoordinates"].ToObject<double[]>());
            JToken load = saved["LoadCombinations"].Single()["NodeLoads"].Single();
            Assert.Equal(new[] { 2.0, 3, 0, -10 }, new[] { "XCoordinate", "YCoordinate", "Fx", "Fy" }.Select(k => (double)load[k]));
            JToken support = saved["NodeSupports"].Single();
            Assert.Equal(5.0, (double)support["CustomFxReactions"].Single()["F"]);
            Assert.False((bool)support["FyFixed"]);
            Assert.Equal((int)StringerType.CompressionOnly, (int)saved["Stringers"].Single()["StringerType"]);
        }

        /// <summary>
        /// Builds the saved data directly, writes it with the static SerializeAPIData and reads it
        /// back through LoadAPIModel. Each list then shows up in its matching Arr property.
        /// </summary>
        [Fact]
        public void LoadsTheListsAndResultsOfAFile()
        {
            var data = new SavedAPIData();
            data.APICyveVik.xCoordinates = new[] { 0.0, 2 };
            data.APICyveVik.yCoordinates = new[] { 0.0, 1 };
            data.APICyveVik.LoadCombinations.Add(new APILoadCombinationModel { Name = "LC1" });
            data.APICyveVik.NodeSupports.Add(new APINodeSupportModel { X = 0, Y = 0, FyFixed = true });
            // The CalculationResultType enum is read back as the text "ModifiedSolution".
            data.APICyveVik.NodeReactions.Add(new APINodeReactionModel { LoadCombinationName = "LC1", FyReaction = 7, CalculationResultType = CalculationResultType.ModifiedSolution });
            data.APICyveVik.StringerReactions.Add(new APIStringerReactionModel { X2 = 2, Reaction = 3 });
            data.APICyveVik.StringeForces.Add(new APIStringerForceModel { X2 = 2, StringerForce1 = 1, StringerForce2 = -1 });
            data.APICyveVik.ShearFieldResults.Add(new APIShearFieldResultModel { X2 = 2, Y2 = 1, ShearFieldForce = 4 });
            string path = tempFile();
            CyveVikModel.SerializeAPIData(data, path);

            var model = new CyveVikModel();
            model.LoadAPIModel(path);
            File.Delete(path);
            Assert.Equal(new[] { 0.0, 2 }, model.xCoordinatesArr);
            Assert.Equal("LC1", model.LoadCombinationsArr.Single().Name);
            Assert.True(model.NodeSupportsArr.Single().FyFixed);
            Assert.Equal("ModifiedSolution", model.NodeReactionsArr.Single().CalculationResultTypeString);
            Assert.Equal(7, model.NodeReactionsArr.Single().FyReaction);
            Assert.Equal(3, model.StringerReactionsArr.Single().Reaction);
            Assert.Equal(-1, model.StringerForcesArr.Single().StringerForce2);
            Assert.Equal(4, model.ShearFieldResultsArr.Single().ShearFieldForce);
        }

        /// <summary>
        /// Four calls with one duplicate give three coordinates, sorted, and three messages that
        /// start with "X-coordinate".
        /// </summary>
        [Fact]
        public void CoordinatesStayDistinctAndAscending()
        {
            var model = new CyveVikModel();
            foreach (double x in new[] { 2.0, 0, 2, 1 }) model.AddXCoordinate(x);
            Assert.Equal(new[] { 0.0, 1, 2 }, model.xCoordinatesArr);
            Assert.Equal(3, model.APIMessages.Split('\n').Count(m => m.StartsWith("X-coordinate")));
        }

        /// <summary>
        /// Two loads at one node are summed into one entry: Fx 1 + 3 = 4 and Fy 2 + 4 = 6. The flag
        /// `true` replaces them with 5 and 0. The entry is changed in place, since `load` was read
        /// earlier. An unknown combination throws.
        /// </summary>
        [Fact]
        public void NodeLoadsAreSummedOrReplaced()
        {
            var model = new CyveVikModel();
            model.AddLoadCombination("LC1");
            model.AddNodeLoad("LC1", 0, 0, 1, 2);
            model.AddNodeLoad("LC1", 0, 0, 3, 4);
            APINodeLoadModel load = model.LoadCombinationsArr[0].NodeLoadsArr.Single();
            Assert.Equal(new[] { 4.0, 6 }, new[] { load.Fx, load.Fy });
            model.AddNodeLoad("LC1", 0, 0, 5, 0, true);
            Assert.Equal(new[] { 5.0, 0 }, new[] { load.Fx, load.Fy });
            Assert.Throws<Exception>(() => model.AddNodeLoad("LC2", 0, 0, 1, 1));
        }

        /// <summary>
        /// A support fixed in neither direction throws, and nothing is added.
        /// </summary>
        [Fact]
        public void SupportFreeInBothDirectionsIsRefused()
        {
            var model = new CyveVikModel();
            Assert.Throws<Exception>(() => model.AddNodeSupport(false, false, 0, 0));
            Assert.Empty(model.NodeSupportsArr);
        }

        /// <summary>
        /// Ends given in reverse order still match the stringer, so only its type changes. A
        /// stringer from (0,0) to (2,1), off both axes, throws.
        /// </summary>
        [Fact]
        public void StringerAtTheSamePlaceChangesType()
        {
            var model = new CyveVikModel();
            model.AddCompressionOnlyStringer(0, 2, 0, 0);
            model.AddInactiveStringer(2, 0, 0, 0);
            Assert.Equal(StringerType.Inactive, model.StringersArr.Single().StringerType);
            Assert.Throws<Exception>(() => model.AddInactiveStringer(0, 2, 0, 1));
        }

        /// <summary>
        /// On a 0-3 grid, the existing stringer inside the openings turns inactive. Two more
        /// stringers, 2,2,0,2 and 0,3,1,1, are appended, and they are inactive too.
        /// </summary>
        [Fact]
        public void InternalStringersOfAnOpeningBecomeInactive()
        {
            var openings = new List<APIOpeningModel>();
            var generator = new OpeningGenerator();
            generator.AddOpening(true, 3, 0, 0, 2, openings);
            generator.AddOpening(false, 0, 1, 2, 3, openings);
            var stringers = new List<APIStringerModel> { new APIStringerModel { X1 = 1, X2 = 1, Y1 = 0, Y2 = 2, StringerType = StringerType.CompressionOnly } };
            generator.RemoveInternalStringersInOpenings(openings, stringers, new List<double> { 0, 1, 2, 3 }, new List<double> { 0, 1, 2, 3 });
            Assert.Equal(new[] { "1,1,0,2", "2,2,0,2", "0,3,1,1" }, stringers.Select(s => $"{s.X1},{s.X2},{s.Y1},{s.Y2}"));
            Assert.All(stringers, s => Assert.Equal(StringerType.Inactive, s.StringerType));
        }
    }
}
