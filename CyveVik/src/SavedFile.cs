/*
 * Defines three serializable shapes of saved model data, converts older shapes into newer ones,
 * and supplies a binder that limits which types a saved file may create.
 * ConvertFromSavedDataToSavedData2 rebuilds the model from the oldest shape: loads and supports
 * stored on each node and stringer become separate lists keyed by index, every load goes into one
 * new load combination, and settings the old shape lacks get fixed defaults.
 * ConvertFromSavedData2ToSavedData3 only swaps the units object for the newer units type. Each
 * converter's output type is the next one's input, so SavedData leads to SavedData2 and then to
 * SavedData3. SavedFileBinder, when set as a formatter's binder, checks each type name before it
 * is bound.
 */
using System;
using System.Linq;
using LinearProgramming;
using static LinearProgramming.StringerModel;

#region "For PDF-Print Settings"
using static PdfPlot.SettingsCyveVik;
#endregion

using static GenerelFunctions.VariablesCyveVik;
using static LinearProgramming.Reinforcement.Settings;
using static CyveVik.Library.Variables;
namespace CyveVik
{
    //Klasse der alle Informationen des Modells enthält
    [Serializable()]
    public class SavedData
    {
        //Klasse der alle Informationen der Stringer und Knoten räkumlich enthält
        public SavedStringerModel Model;

        /// <summary>
        /// Oldest units record; the converter reads only the decimals and unit strings for force,
        /// shear and x from it.
        /// </summary>
        public SavedGenerelFunctions SavedUnits;

        #region "For PDF-Print Settings"
            /// <summary>
            /// Written with its full name because the static imports above bring in two different
            /// types called SavedSettings, so the short name would be ambiguous. Its ShowShearForce
            /// flag becomes ShowReactionsAndShear in the newer settings.
            /// </summary>
            public PdfPlot.SettingsCyveVik.SavedSettings SavedPDFSettings;
        #endregion
    }
    /// <summary>
    /// Middle shape, where loads belong to load combinations and supports are separate lists that
    /// refer to nodes and stringers by index.
    /// </summary>
    [Serializable()]
    public class SavedData2    
    {
        //Klasse der alle Informationen der Stringer und Knoten räkumlich enthält
        public SavedStringerModel2 Model;

        /// <summary>
        /// Fully qualified because two imported classes each contain a type called
        /// SavedVariablesCyveVik.
        /// </summary>
        public GenerelFunctions.VariablesCyveVik.SavedVariablesCyveVik SavedUnits;

        public SavedSettings2 SavedPDFSettings;
    }
    /// <summary>
    /// Same as SavedData2 except for the type of the units object.
    /// </summary>
    [Serializable()]
    public class SavedData3
    {
        public SavedStringerModel2 Model;

        /// <summary>
        /// global:: starts the lookup at the root namespace so this names the CyveVik.Library type
        /// rather than the one from GenerelFunctions.
        /// </summary>
        public global::CyveVik.Library.Variables.SavedVariablesCyveVik SavedUnits;

        public SavedSettings2 SavedPDFSettings;
    }

    /// <summary>
    /// Each method builds one newer shape from the shape just before it.
    /// </summary>
    public static class ConvertSavedFile
    {
        /// <summary>
        /// Konvertiert die gespeicherten Modell daten der Version 3 auf die Verion 4.
        /// </summary>
        public static SavedData3 ConvertFromSavedData2ToSavedData3(SavedData2 oldSavedData)
        {

            SavedData3 newSavedData = new SavedData3();
            newSavedData.Model = new SavedStringerModel2();
            // The model reference is taken over from the input, so the old and new data share one
            // model object.
            newSavedData.Model = oldSavedData.Model;
            newSavedData.SavedPDFSettings = new SavedSettings2();
            // The PDF settings are shared with the input in the same way.
            newSavedData.SavedPDFSettings = oldSavedData.SavedPDFSettings;

            global::CyveVik.Library.Variables.SavedVariablesCyveVik savedVariablesCyveVik = new global::CyveVik.Library.Variables.SavedVariablesCyveVik();
            // The units object is attached before it is filled; because it is a reference, the
            // later assignments still reach newSavedData.
            newSavedData.SavedUnits = savedVariablesCyveVik;
            // All five decimals and five unit strings carry over one to one; only the owning type
            // changes.
            savedVariablesCyveVik.DecimalsF = oldSavedData.SavedUnits.DecimalsF;
            savedVariablesCyveVik.DecimalsShear = oldSavedData.SavedUnits.DecimalsShear;
            savedVariablesCyveVik.DecimalsX = oldSavedData.SavedUnits.DecimalsX;
            savedVariablesCyveVik.DecimalsReinforcement = oldSavedData.SavedUnits.DecimalsReinforcement;
            savedVariablesCyveVik.Decimalsfy = oldSavedData.SavedUnits.Decimalsfy;
            savedVariablesCyveVik.UnitF = oldSavedData.SavedUnits.UnitF;
            savedVariablesCyveVik.UnitShear = oldSavedData.SavedUnits.UnitShear;
            savedVariablesCyveVik.UnitX = oldSavedData.SavedUnits.UnitX;
            savedVariablesCyveVik.UnitReinforcement = oldSavedData.SavedUnits.UnitReinforcement;
            savedVariablesCyveVik.Unitfy = oldSavedData.SavedUnits.Unitfy;

            return newSavedData;
        }

        /// <summary>
        /// Konvertiert die gespeicherten Modell daten der Version 2 auf die Verion 3. Bei Version 3 wird die Last Kombination 
        /// eingeführt.
        /// </summary>
        public static SavedData2 ConvertFromSavedDataToSavedData2(SavedData OldsavedData)
        {
            SavedData2 newSavedData = new SavedData2();

            SavedStringerModel2 Model = new SavedStringerModel2();
            // Model is filled through this local after being attached, so the additions below
            // reach newSavedData.Model.
            newSavedData.Model = Model;

            // The only load combination the converter creates; all custom reactions below refer to
            // it as LoadCombinationIndex 0.
            LinearProgramming.LoadCombination.SavedLoadCombination loadCombination = new LinearProgramming.LoadCombination.SavedLoadCombination();
            loadCombination.Name = "Load Combination 1";
            Model.LoadCombinations.Add(loadCombination);

            // Nodes are appended in their old order, so index i still means the same node and can
            // serve as NodeIndex for loads and supports.
            for (int i = 0; i < OldsavedData.Model.Nodes.Count(); i++)
            {
                LinearProgramming.Node.SavedNode2 Node = new LinearProgramming.Node.SavedNode2();

                Node.xIndex = OldsavedData.Model.Nodes[i].xIndex;
                Node.yIndex = OldsavedData.Model.Nodes[i].yIndex;

                Model.Nodes.Add(Node);

                // Only a node with a non-zero force gets a load entry. For example, node 3 with Fx
                // = 0 and Fy = -10 gives one SavedNodeLoad with Fx = 0, Fy = -10, NodeIndex = 3; a
                // node with both forces at 0 gets none.
                if (OldsavedData.Model.Nodes[i].Fy != 0 || OldsavedData.Model.Nodes[i].Fx != 0)
                {
                    LinearProgramming.Loads.NodeLoad.SavedNodeLoad nodeLoad = new LinearProgramming.Loads.NodeLoad.SavedNodeLoad();
                    nodeLoad.Fx = OldsavedData.Model.Nodes[i].Fx;
                    nodeLoad.Fy = OldsavedData.Model.Nodes[i].Fy;
                    nodeLoad.NodeIndex = i;

                    loadCombination.NodeLoads.Add(nodeLoad);
                }

                // A support is created only if at least one direction is fixed. Custom reactions
                // are read only inside this branch, so a node with neither direction fixed brings
                // none across.
                if (OldsavedData.Model.Nodes[i].FxFixed || OldsavedData.Model.Nodes[i].FyFixed)
                {
                    LinearProgramming.Supports.NodeSupport.SavedNodeSupport savedNodeSupport = new LinearProgramming.Supports.NodeSupport.SavedNodeSupport();
                    // Added before its fields are set; that works because the list holds the same
                    // object.
                    Model.NodeSupports.Add(savedNodeSupport);

                    savedNodeSupport.NodeIndex = i;
                    savedNodeSupport.FxFixed = OldsavedData.Model.Nodes[i].FxFixed;
                    savedNodeSupport.FyFixed = OldsavedData.Model.Nodes[i].FyFixed;

                    if (OldsavedData.Model.Nodes[i].CustomFxReaction)
                    {
                        savedNodeSupport.CustomFxReactions.Add(new LinearProgramming.Supports.CustomReaction.SavedCustomReaction() { LoadCombinationIndex = 0, Reaction = OldsavedData.Model.Nodes[i].FxReaction });
                    }
                    if (OldsavedData.Model.Nodes[i].CustomFyReaction)
                    {
                        savedNodeSupport.CustomFyReactions.Add(new LinearProgramming.Supports.CustomReaction.SavedCustomReaction() { LoadCombinationIndex = 0, Reaction = OldsavedData.Model.Nodes[i].FyReaction });
                    }
                }
            }
            
            // Stringers also keep their old order, so index i becomes StringerIndex for loads and
            // supports.
            for (int i = 0; i < OldsavedData.Model.Stringers.Count(); i++)
            {
                LinearProgramming.Stringer.SavedStringer2 Stringer = new LinearProgramming.Stringer.SavedStringer2();

                //Die Knoten in Datei Speichern
                Stringer.Node1 = OldsavedData.Model.Stringers[i].Node1;
                Stringer.Node2 = OldsavedData.Model.Stringers[i].Node2;

                // The old true/false flag maps onto the two StringerType values Inactive and
                // Active.
                if (OldsavedData.Model.Stringers[i].Active == false)
                {
                    Stringer.Type = LinearProgramming.StringerType.Inactive;
                }
                else
                {
                    Stringer.Type = LinearProgramming.StringerType.Active;
                }


                Model.Stringers.Add(Stringer);

                // As with nodes, a load entry is written only when the old stringer load is
                // non-zero.
                if (OldsavedData.Model.Stringers[i].StringerLoad != 0)
                {
                    LinearProgramming.Loads.StringerLoad.SavedStringerLoad stringerLoad = new LinearProgramming.Loads.StringerLoad.SavedStringerLoad();
                    stringerLoad.F = (OldsavedData.Model.Stringers[i].StringerLoad);
                    stringerLoad.StringerIndex = i;

                    loadCombination.StringerLoads.Add(stringerLoad);
                }

                // A stringer support exists only for fixed stringers, so stringerSupport.Fixed is
                // always true at the assignment below.
                if (OldsavedData.Model.Stringers[i].Fixed == true)
                {
                    LinearProgramming.Supports.StringerSupport.SavedStringerSupport stringerSupport = new LinearProgramming.Supports.StringerSupport.SavedStringerSupport();
                    Model.StringerSupports.Add(stringerSupport);
                    
                    stringerSupport.Fixed = OldsavedData.Model.Stringers[i].Fixed;
                    stringerSupport.StringerIndex = i;

                    if (OldsavedData.Model.Stringers[i].CustomReaction)
                    {
                        stringerSupport.CustomReactions.Add(new LinearProgramming.Supports.CustomReaction.SavedCustomReaction() { LoadCombinationIndex = 0, Reaction = OldsavedData.Model.Stringers[i].Reaction });
                    }
                }
            }

            // Each shear field keeps its four bounding stringer references and its Active flag;
            // indices still match because the stringer order is kept.
            for (int i = 0; i < OldsavedData.Model.ShearFields.Count(); i++)
            {
                LinearProgramming.ShearField.SavedShearField2 newShearFeld = new LinearProgramming.ShearField.SavedShearField2();

                Model.ShearFields.Add(newShearFeld);
                //Die Scheibenseiten in Datei Speichern
                newShearFeld.StringerBottom = OldsavedData.Model.ShearFields[i].StringerBottom;
                newShearFeld.StringerLeft = OldsavedData.Model.ShearFields[i].StringerLeft;
                newShearFeld.StringerRight = OldsavedData.Model.ShearFields[i].StringerRight;
                newShearFeld.StringerTop = OldsavedData.Model.ShearFields[i].StringerTop;
                newShearFeld.Active = OldsavedData.Model.ShearFields[i].Active;
            }

            //Einstellungen
            Model.MaximumDeviationFromInitialSolution = 3;
            // The optimisation part and the three optimize flags carry over;
            // MaximumDeviationFromInitialSolution above is set to 3 rather than read from the old
            // model.
            Model.OptimixationParts = OldsavedData.Model.OptimixationParts;
            Model.OptimizeCompression = OldsavedData.Model.OptimizeCompression;
            Model.OptimizeShear = OldsavedData.Model.OptimizeShear;
            Model.OptimizeTension = OldsavedData.Model.OptimizeTension;

            Model.XCoordinates = OldsavedData.Model.XCoordinates;
            Model.YCoordinates = OldsavedData.Model.YCoordinates;

            // The old shape has no reinforcement settings, so fixed defaults are written. Fully
            // qualified for the same name clash with the PDF SavedSettings. fyk is given as 550 ·
            // 10^6 = 550 000 000.
            Model.ReinforcementSettings = new LinearProgramming.Reinforcement.Settings.SavedSettings()
            {
                fyk = 550 * Math.Pow(10, 6),
                SafetyFactor = 1.2,
                nMinRebars = 2,
                nRebarMeshes = 2,
                MinStringerRebarDiameter = 0.012,
                MinShearRebarDiameter = 0.006,
                MaxRebarSpacing = 0.4,
                MaxCotTheta = 2.5
            };

            //Variablen
            GenerelFunctions.VariablesCyveVik.SavedVariablesCyveVik savedVariablesCyveVik = new GenerelFunctions.VariablesCyveVik.SavedVariablesCyveVik();
            // Attached before filling, as in the other converter.
            newSavedData.SavedUnits = savedVariablesCyveVik;
            savedVariablesCyveVik.DecimalsF = OldsavedData.SavedUnits.DecimalsF;
            savedVariablesCyveVik.DecimalsShear = OldsavedData.SavedUnits.DecimalsShear;
            savedVariablesCyveVik.DecimalsX = OldsavedData.SavedUnits.DecimalsX;
            savedVariablesCyveVik.UnitF = OldsavedData.SavedUnits.UnitF;
            savedVariablesCyveVik.UnitShear = OldsavedData.SavedUnits.UnitShear;
            savedVariablesCyveVik.UnitX = OldsavedData.SavedUnits.UnitX;
            // The old units record has nothing for reinforcement or fy, so their unit strings are
            // set to "mm" and "MPa" and their decimals to 0.
            savedVariablesCyveVik.UnitReinforcement = "mm";
            savedVariablesCyveVik.Unitfy = "MPa";
            savedVariablesCyveVik.DecimalsReinforcement = 0;
            savedVariablesCyveVik.Decimalsfy = 0;

            //pdf-einstellungen
            newSavedData.SavedPDFSettings = new SavedSettings2();
            // Only description, header, orientation, page size and title are copied from the old
            // PDF settings.
            newSavedData.SavedPDFSettings.Description = OldsavedData.SavedPDFSettings.Description;
            newSavedData.SavedPDFSettings.HeaderSettings = OldsavedData.SavedPDFSettings.HeaderSettings;
            newSavedData.SavedPDFSettings.PageLandscape = OldsavedData.SavedPDFSettings.PageLandscape;
            newSavedData.SavedPDFSettings.PageSize = OldsavedData.SavedPDFSettings.PageSize;
            newSavedData.SavedPDFSettings.Title = OldsavedData.SavedPDFSettings.Title;

            // The remaining print options did not exist in the old settings and get fixed values.
            newSavedData.SavedPDFSettings.PrintImageHeight = 800;
            newSavedData.SavedPDFSettings.PrintImageWidth = 1000;
            newSavedData.SavedPDFSettings.ShowEnvelopes = true;
            newSavedData.SavedPDFSettings.ShowInput = true;
            newSavedData.SavedPDFSettings.ShowLoadcombinations = false;
            newSavedData.SavedPDFSettings.ShowNodeNumbers = false;
            // The old shear-force switch now controls reactions and shear together.
            newSavedData.SavedPDFSettings.ShowReactionsAndShear = OldsavedData.SavedPDFSettings.ShowShearForce;
            newSavedData.SavedPDFSettings.ShowReinforcementGraphicalView = true;
            newSavedData.SavedPDFSettings.ShowReinforcementShearTable = false;
            newSavedData.SavedPDFSettings.ShowReinforcementStringerTable = false;
            newSavedData.SavedPDFSettings.ShowShearFieldNumbers = false;
            newSavedData.SavedPDFSettings.ShowStringerForces = true;
            newSavedData.SavedPDFSettings.ShowStringerForcesSeparete = true;
            newSavedData.SavedPDFSettings.ShowStringerNumbers = false;

            return newSavedData;
        }
    }

    /// <summary>
    /// Lets a saved model file or the saved page header create only the program's own types and
    /// the framework types they hold (lists, colours, the logo bitmap); any other type name
    /// throws, so a file cannot have other types created.
    /// </summary>
    public sealed class SavedFileBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Compared against the simple assembly name, so version and key parts of the name in the
        /// file do not affect the check.
        /// </summary>
        private static readonly string[] ProgramAssemblies = { "CyveVik", "LinearProgramming", "GenerelFunctions", "PdfPlot" };

        /// <summary>
        /// Type.GetType returns null when the name cannot be resolved, so an unknown type ends in
        /// the same exception as a refused one.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Builds an assembly-qualified name, e.g. "LinearProgramming.Node+SavedNode2,
            // LinearProgramming, Version=…".
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type != null && IsPermitted(type))
            {
                return type;
            }
            throw new System.Runtime.Serialization.SerializationException("Unexpected type in saved file.");
        }

        /// <summary>
        /// Checks generic types recursively through their arguments. For example,
        /// List&lt;SavedNode2&gt; passes because its definition is List&lt;&gt; and SavedNode2
        /// comes from LinearProgramming, while any other generic definition, such as a dictionary,
        /// is refused.
        /// </summary>
        private static bool IsPermitted(Type type)
        {
            if (type.IsGenericType)
            {
                return type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>) && type.GetGenericArguments().All(IsPermitted);
            }
            // A non-generic type passes if it is a primitive, Color, Bitmap, or comes from one of
            // the four program assemblies.
            return type.IsPrimitive || type == typeof(System.Drawing.Color) || type == typeof(System.Drawing.Bitmap) || ProgramAssemblies.Contains(type.Assembly.GetName().Name);
        }
    }
}
