/*
 * Drives the main form's File menu jobs (New, Open, Save, Save As and closing) through
 * MainFormHost, answering each file dialog and message box the way a user would through User.
 * After each job the tests check the model held in the static StringerModel, the form's title and
 * the written file. A .pstr file is read back with BinaryFormatter through Read, and a .pstrAPI
 * file is parsed as JSON. AssertHeld checks that the program still keeps the file open. The tests
 * share static model state, so they belong to the "StringerModel" collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CyveVik.Library;
using CyveVik.Tests.MainForm;
using LinearProgramming;
using LinearProgramming.Loads;
using LinearProgramming.Supports;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CyveVik.Tests.Files
{
    /// <summary>
    /// The File menu's jobs, clicked on the main form with the file dialogs and questions answered as a
    /// user answers them.
    /// </summary>
    [Collection("StringerModel")]
    public class FileJobTests
    {
        /// <summary>
        /// Each call makes a new folder named by a GUID, so the chosen file name (which later shows
        /// in the form's title) can stay fixed without clashing between tests. The file itself is
        /// not created.
        /// </summary>
        static string Temp(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Looks up the menu item by its field name and clicks it, so its handler runs just as a
        /// user's click would.
        /// </summary>
        static void Menu(MainFormHost host, string item) => host.Field<ToolStripMenuItem>(item).PerformClick();

        /// <summary>
        /// Answers as a user: in a file dialog the path is typed into the file name box, the file type
        /// (0 = first) picked and Save or Open pressed; a message box is read into messages and gets reply.
        /// </summary>
        static IDisposable User(string path, int fileType = 0, string reply = "OK", List<string> messages = null) =>
            MainFormHost.Answer(form =>
            {
                // Only controls of exactly the ComboBox type count. A form with none of them is
                // taken to be a message box.
                var boxes = MainFormHost.AllControls(form).Where(c => c.GetType() == typeof(ComboBox)).Cast<ComboBox>().ToList();
                if (boxes.Count == 0)
                {
                    // The shown text comes from the message box form's private field msgbox_text.
                    // It is read only when a list was passed in.
                    messages?.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    MainFormHost.Press(form, reply);
                    return;
                }
                // The file type box is the one whose first item holds a filter pattern with "(*.".
                // The index is clamped to the last item, so fileType 5 with two types picks index
                // 1.
                ComboBox type = boxes.First(c => c.Items.Count > 0 && c.Items[0].ToString().Contains("(*."));
                type.SelectedIndex = Math.Min(fileType, type.Items.Count - 1);
                // The other combo box is the file name box, where the path is typed.
                boxes.First(c => c != type).Text = path;
                // A dialog showing an "Open" control is an open dialog; any other file dialog is
                // answered with Save.
                MainFormHost.Press(form, MainFormHost.AllControls(form).Any(c => c.Text == "Open") ? "Open" : "Save");
            });

        /// <summary>
        /// Opens the file for reading only, while the program may still keep it open.
        /// </summary>
        static object Read(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                object data = new BinaryFormatter().Deserialize(stream);
                // Nothing is left behind the saved object (no old bytes of a longer file).
                Assert.Equal(stream.Length, stream.Position);
                return data;
            }
        }

        /// <summary>
        /// Opening for writing must fail with an IOException whose low 16 bits are 32, the Windows
        /// sharing violation code. This shows another handle still holds the file.
        /// </summary>
        static void AssertHeld(string path) =>
            Assert.Equal(32, Assert.Throws<IOException>(() => File.OpenWrite(path).Dispose()).HResult & 0xFFFF);

        [Fact]
        public void NewAsksToSaveTheModifiedModelThenShowsTheDefaultModel()
        {
            string path = Temp("Wall N1.pstr");
            var asked = new List<string>();
            using (var host = new MainFormHost())
            {
                // The default model has x coordinates 0 to 4, so adding one at 5 gives the 6 that
                // the saved file is checked for.
                host.Call("AddColumnStringer", 5);
                using (User(path, reply: "Yes", messages: asked))
                    Menu(host, "newToolStripMenuItem2");

                Assert.Equal(new[] { "Do you want to save?" }, asked);
                Assert.Equal(6, ((SavedData3)Read(path)).Model.XCoordinates.Length);
                Assert.Equal(new double[] { 0, 1, 2, 3, 4 }, StringerModel.XCoordinates);
                Assert.Equal("CyveVik", host.Form.Text);
                // The new model lets the saved file go.
                File.OpenWrite(path).Dispose();
            }
        }

        [Fact]
        public void SaveAsWritesThePstrFileAndHoldsItThenSaveRewritesIt()
        {
            string path = Temp("Wall S1.pstr");
            using (var host = new MainFormHost())
            {
                host.Call("AddColumnStringer", 5);
                using (User(path))
                    Menu(host, "saveAsToolStripMenuItem2");

                Assert.Equal("Wall S1 - CyveVik", host.Form.Text);
                AssertHeld(path);
                Assert.Equal(6, ((SavedData3)Read(path)).Model.XCoordinates.Length);

                // A smaller model is saved over the file without a dialog.
                host.Call("RemoveColumnStringer", 5);
                host.Call("RemoveColumnStringer", 4);
                Menu(host, "saveToolStripMenuItem2");
                AssertHeld(path);
                Assert.Equal(4, ((SavedData3)Read(path)).Model.XCoordinates.Length);
            }
        }

        [Fact]
        public void SaveAsWritesTheApiFilePrunedAndItOpensWithTheStringerTypesItHeld()
        {
            // With fileType 1 the second file type is picked, which writes the JSON .pstrAPI file.
            string path = Temp("Wall A1.pstrAPI");
            using (var host = new MainFormHost())
            {
                // Stringer 0 is made compression only and stringer 1 removed on the chart's menu.
                Drawings.SelectedStringers.Add(0);
                Menu(host, "CompressionOnlyStringersToolStripMenuItem");
                Drawings.SelectedStringers.Add(1);
                Menu(host, "removeStringersToolStripMenuItem");
                // The support at node 15 is fixed both ways; the one at node 16 has neither fixed,
                // and that free one is expected to be pruned.
                StringerModel.NodeSupports.Add(new NodeSupport { Node = StringerModel.Nodes[15], FxFixed = true, FyFixed = true });
                StringerModel.NodeSupports.Add(new NodeSupport { Node = StringerModel.Nodes[16] });
                // Adds two loads: -50000 at node 2 and 0 at node 1. The zero load is expected to
                // be left out of the file.
                foreach (double fy in new[] { -50000.0, 0 })
                {
                    var load = new NodeLoad();
                    StringerModel.LoadCombinations[0].NodeLoads.Add(load);
                    load.Node = StringerModel.Nodes[fy == 0 ? 1 : 2];
                    load.Fy = fy;
                }
                using (User(path, fileType: 1))
                    Menu(host, "saveAsToolStripMenuItem2");
                Assert.Equal("Wall A1 - CyveVik", host.Form.Text);
                AssertHeld(path);
            }

            // Active stringers, free supports and zero loads are left out.
            JObject saved = (JObject)JObject.Parse(File.ReadAllText(path))["APICyveVik"];
            // Only the two stringers changed from active are written, in order: compression only
            // first, then inactive.
            Assert.Equal(new[] { (int)CyveVikAPI.Enums.StringerType.CompressionOnly, (int)CyveVikAPI.Enums.StringerType.Inactive },
                saved["Stringers"].Select(s => (int)s["StringerType"]));
            Assert.Single(saved["NodeSupports"]);
            Assert.Equal(-50000, (double)saved["LoadCombinations"].Single()["NodeLoads"].Single()["Fy"]);

            // Reopening the file must restore both stringer types and leave every other stringer
            // active.
            using (var host = new MainFormHost(path))
            {
                Assert.Equal(StringerType.CompressionOnly, StringerModel.Stringers[0].Type);
                Assert.Equal(StringerType.Inactive, StringerModel.Stringers[1].Type);
                Assert.All(StringerModel.Stringers.Skip(2), s => Assert.Equal(StringerType.Active, s.Type));
                Assert.Single(StringerModel.NodeSupports);
            }
        }

        [Fact]
        public void OpenBringsBackTheModelUnitsAndPdfSettingsOfAPstrFile()
        {
            string path = Temp("Wall O1.pstr");
            using (var host = new MainFormHost())
            {
                host.Call("AddColumnStringer", 5);
                // Both the force unit and the PDF title are changed before saving, so the second
                // host can check that opening the file brings them back.
                Variables.UnitF.ChangeUnit("MN", 2);
                PdfPlot.SettingsCyveVik.Title = "East wall";
                using (User(path))
                    Menu(host, "saveAsToolStripMenuItem2");
            }
            using (var host = new MainFormHost())
            {
                // A fresh host starts from the default model of 5 x coordinates.
                Assert.Equal(5, StringerModel.XCoordinates.Length);
                using (User(path))
                    Menu(host, "openToolStripMenuItem3");

                Assert.Equal(new double[] { 0, 1, 2, 3, 4, 5 }, StringerModel.XCoordinates);
                Assert.Equal(("MN", 2), (Variables.UnitF.Unit, Variables.UnitF.Decimals));
                Assert.Equal("East wall", PdfPlot.SettingsCyveVik.Title);
                Assert.Equal("Wall O1 - CyveVik", host.Form.Text);
                AssertHeld(path);
            }
        }

        [Fact]
        public void OpenInAProgramThatHoldsAModelStartsTheProgramWithTheFileAndKeepsItsOwnModel()
        {
            string path = Temp("Wall H1.pstr");
            using (var host = new MainFormHost())
            {
                host.Call("AddColumnStringer", 5);
                using (User(path))
                    Menu(host, "saveAsToolStripMenuItem2");
                Menu(host, "newToolStripMenuItem2");
                using (User(path))
                    Menu(host, "openToolStripMenuItem3");

                // Reads the Linux process command line, whose arguments are separated by NUL
                // bytes. A process that has ended gives an IOException, which is read as an empty
                // line.
                string CommandLine(int id) { try { return File.ReadAllText("/proc/" + id + "/cmdline"); } catch (IOException) { return ""; } }
                // The second program is found by its command line once it runs.
                System.Diagnostics.Process second = null;
                // Polls up to 100 times with 100 ms between checks, so the second program gets
                // about 10 seconds to appear.
                for (int i = 0; i < 100 && second == null; i++, System.Threading.Thread.Sleep(100))
                    second = System.Diagnostics.Process.GetProcesses().SingleOrDefault(p => CommandLine(p.Id).Contains("CyveVik.exe\0" + path));
                Assert.NotNull(second);
                // The second program is only needed as proof that it started, so it is ended at
                // once. The first program must still show the default model.
                second.Kill();
                Assert.Equal(new double[] { 0, 1, 2, 3, 4 }, StringerModel.XCoordinates);
                Assert.Equal("CyveVik", host.Form.Text);
            }
        }

        /// <summary>A type that no saved file of the program holds; it notes being created from a file.</summary>
        [Serializable]
        public class ForeignRecord
        {
            /// <summary>
            /// Set by OnDeserialized, so a test can see whether reading a file ever built this
            /// type.
            /// </summary>
            public static bool Created;

            [System.Runtime.Serialization.OnDeserialized]
            private void OnDeserialized(System.Runtime.Serialization.StreamingContext context) => Created = true;

            public static void WriteTo(string path)
            {
                // Reset before writing, so only a later read can set it.
                Created = false;
                using (var stream = File.Create(path))
                    new BinaryFormatter().Serialize(stream, new ForeignRecord());
            }
        }

        [Fact]
        public void AFileThatCannotBeReadIsAnsweredWithTheProgramsMessageAndTheModelKept()
        {
            string broken = Temp("Broken.pstr"), foreign = Temp("Foreign.pstr");
            File.WriteAllText(broken, "not a model");
            // A file holding a type that no saved file holds is refused before that type is created.
            ForeignRecord.WriteTo(foreign);
            using (var host = new MainFormHost())
            {
                foreach (string path in new[] { broken, foreign })
                {
                    var said = new List<string>();
                    using (User(path, messages: said))
                        Menu(host, "openToolStripMenuItem3");

                    // Both the unreadable text file and the foreign type file must produce the
                    // same two messages. The model and title must stay as they were.
                    Assert.Equal(2, said.Count);
                    Assert.StartsWith("Could not save the file: ", said[0]);
                    Assert.Equal("Unable to open file.", said[1]);
                    Assert.Equal(new double[] { 0, 1, 2, 3, 4 }, StringerModel.XCoordinates);
                    Assert.Equal("CyveVik", host.Form.Text);
                }
                // Stays false only if the foreign object was never built while opening.
                Assert.False(ForeignRecord.Created);
            }
        }

        [Fact]
        public void ClosingAsksToSaveTheModifiedModel()
        {
            string path = Temp("Wall C1.pstr");
            var asked = new List<string>();
            using (var host = new MainFormHost())
            {
                host.Call("AddColumnStringer", 5);
                // Cancel on the save question must keep the form open and write nothing. Yes then
                // saves and lets the form close.
                using (User(path, reply: "Cancel", messages: asked))
                    host.Form.Close();
                Assert.True(host.Form.Visible);
                Assert.False(File.Exists(path));

                using (User(path, reply: "Yes", messages: asked))
                    host.Form.Close();
                Assert.True(host.Form.IsDisposed);
                Assert.Equal(new[] { "Do you want to save?", "Do you want to save?" }, asked);
                Assert.Equal(6, ((SavedData3)Read(path)).Model.XCoordinates.Length);
            }
        }

        [Fact]
        public void TheExamplesFileOpensAndIsSavedWithResultsThatTheExampleReadsBack()
        {
            string path = Temp("Example wall.pstrAPI");
            // Runs the example program's Main with the path as its only argument and expects exit
            // code 0 after it writes the model.
            Assert.Equal(0, Assembly.Load("CyveVikAPIExample").GetType("CyveVikAPIExample.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { path } }));

            using (var host = new MainFormHost(path))
            {
                Assert.Equal("Example wall - CyveVik", host.Form.Text);
                Assert.Equal(new double[] { 0, 2, 4, 6 }, StringerModel.XCoordinates);
                Assert.Equal(new double[] { 0, 1.5, 3 }, StringerModel.YCoordinates);
                Assert.Equal(-100000, StringerModel.LoadCombinations.Single(lc => lc.Name == "LC1").NodeLoads.Single().Fy);
                Assert.Equal(2, StringerModel.NodeSupports.Count);
                // What the Calculate button runs once the licence check has passed.
                new CalculationWaitBoxUI().ShowDialog();
                Assert.True(StringerModel.IsCalculated);
                Menu(host, "saveToolStripMenuItem2");
                AssertHeld(path);
            }

            var model = new CyveVikAPI.CyveVikModel();
            model.LoadAPIModel(path);
            var reactions = model.NodeReactionsArr;
            // The initial solution keeps to the limits: no modified solution is written.
            Assert.All(reactions, r => Assert.Equal("InitialSolution", r.CalculationResultTypeString));
            Assert.All(reactions, r => Assert.Equal("LC1", r.LoadCombinationName));
            // The vertical reactions must together balance the single -100000 load of LC1, to 3
            // decimals.
            Assert.Equal(100000, reactions.Sum(r => r.FyReaction), 3);
            Assert.NotEmpty(model.StringerForcesArr);
            Assert.NotEmpty(model.ShearFieldResultsArr);
            // The stringers come back with the types the example gave them.
            Assert.Equal(new[] { "CompressionOnly 0,0 0,1.5", "CompressionOnly 0,1.5 0,3", "Inactive 2,1.5 4,1.5" },
                model.StringersArr.Select(s => $"{s.StringerType} {s.X1},{s.Y1} {s.X2},{s.Y2}").OrderBy(s => s));
        }
    }
}
