using CyveVikAPI;
using CyveVikAPI.Models;
using System;

namespace CyveVikAPIExample
{
    /// <summary>
    /// Builds a small wall through CyveVikModel as a script would, saves it as a .pstrAPI file and
    /// reads the file back. Usage: CyveVikAPIExample.exe out.pstrAPI
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: CyveVikAPIExample.exe <file.pstrAPI>");
                return 1;
            }
            string filePath = args[0];

            // A wall 6m long and 3m high: grid, one load combination, supports, a stringer and an opening.
            CyveVikModel model = new CyveVikModel();
            foreach (double x in new[] { 0.0, 2.0, 4.0, 6.0 }) model.AddXCoordinate(x);
            foreach (double y in new[] { 0.0, 1.5, 3.0 }) model.AddYCoordinate(y);
            model.AddLoadCombination("LC1");
            model.AddNodeLoad("LC1", 6, 3, 0, -100000);
            model.AddNodeSupport(true, true, 0, 0);
            model.AddNodeSupport(false, true, 6, 0);
            model.AddCompressionOnlyStringer(0, 0, 0, 3);
            model.AddOpening(true, 2, 4, 0, 3);

            model.SaveFile(filePath);
            Console.WriteLine("APIMessages:");
            Console.Write(model.APIMessages);

            // Read the file back, as a script does after the program has saved its results into it.
            CyveVikModel loaded = new CyveVikModel();
            loaded.LoadAPIModel(filePath);
            Console.WriteLine($"Read back from {filePath}:");
            Console.WriteLine("x = " + string.Join(", ", loaded.xCoordinatesArr) + "; y = " + string.Join(", ", loaded.yCoordinatesArr));
            foreach (APILoadCombinationModel lc in loaded.LoadCombinationsArr)
                foreach (APINodeLoadModel load in lc.NodeLoadsArr)
                    Console.WriteLine($"{lc.Name}: node load at ({load.XCoordinate}, {load.YCoordinate}) Fx = {load.Fx}N, Fy = {load.Fy}N");
            foreach (APINodeSupportModel support in loaded.NodeSupportsArr)
                Console.WriteLine($"Node support at ({support.X}, {support.Y}) FxFixed = {support.FxFixed}, FyFixed = {support.FyFixed}");
            foreach (APIStringerModel stringer in loaded.StringersArr)
                Console.WriteLine($"{stringer.StringerType} stringer from ({stringer.X1}, {stringer.Y1}) to ({stringer.X2}, {stringer.Y2})");
            foreach (APIOpeningModel opening in loaded.OpeningsArr)
                Console.WriteLine($"Opening x = {opening.X1}..{opening.X2}, y = {opening.Y1}..{opening.Y2}");
            Console.WriteLine($"Results: {loaded.NodeReactionsArr.Length} node reactions, {loaded.StringerReactionsArr.Length} stringer reactions, {loaded.StringerForcesArr.Length} stringer forces, {loaded.ShearFieldResultsArr.Length} shear field results");
            foreach (APINodeReactionModel reaction in loaded.NodeReactionsArr)
                Console.WriteLine($"{reaction.LoadCombinationName} ({reaction.CalculationResultTypeString}): reaction at ({reaction.X}, {reaction.Y}) Fx = {reaction.FxReaction}N, Fy = {reaction.FyReaction}N");
            return 0;
        }
    }
}
