/*
 * Checks the static report settings in two ways. The first test covers the Long and Short presets,
 * the tri-state group check states and the Custom type that keeps section flags as they are. The
 * second test round-trips a settings snapshot through BinaryFormatter after a reset. That snapshot
 * is expected to bring back the SettingsCyveVik values and the shared header and logo values in
 * Settings.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using PdfPlot;
using Xunit;

namespace CyveVik.Tests.Pdf
{
    [Collection("PdfSettings")]
    public class SettingsCyveVikTests
    {
        [Fact]
        public void PresetsSetTheSectionFlagsAndCustomKeepsThem()
        {
            // Setting a preset is expected to rewrite every section flag it covers.
            SettingsCyveVik.ShowReportType2 = ReportType.Long;
            Assert.True(SettingsCyveVik.ShowLoadcombinations && SettingsCyveVik.ShowEnvelopes && SettingsCyveVik.ShowStringerForcesSeparete && SettingsCyveVik.ShowReinforcementShearTable);
            Assert.Equal(CheckState.Checked, SettingsCyveVik.showElementNumbersCheckState);
            Assert.Equal(CheckState.Checked, SettingsCyveVik.showResultsCheckState);

            SettingsCyveVik.ShowReportType2 = ReportType.Short;
            Assert.True(SettingsCyveVik.ShowInput && SettingsCyveVik.ShowEnvelopes && SettingsCyveVik.ShowReinforcementGraphicalView);
            Assert.False(SettingsCyveVik.ShowLoadcombinations || SettingsCyveVik.ShowReinforcementStringerTable);
            Assert.False(SettingsCyveVik.showElementNumbers);
            Assert.Equal(CheckState.Unchecked, SettingsCyveVik.showElementNumbersCheckState);

            // A changed section makes the report Custom, which keeps every flag as it is.
            SettingsCyveVik.ShowStringerNumbers = true;
            SettingsCyveVik.ShowStringerForces = false;
            // ShowInput still comes from the Short preset, which shows that Custom rewrites
            // nothing.
            SettingsCyveVik.ShowReportType2 = ReportType.Custom;
            Assert.True(SettingsCyveVik.ShowStringerNumbers && SettingsCyveVik.ShowInput);
            // Stringer numbers are now on while other element numbers are off, and stringer forces
            // are off while other results are on, so both groups are expected to read as mixed.
            Assert.Equal(CheckState.Indeterminate, SettingsCyveVik.showElementNumbersCheckState);
            Assert.Equal(CheckState.Indeterminate, SettingsCyveVik.showResultsCheckState);
            // The plain group flags stay true even while their check states are Indeterminate.
            Assert.True(SettingsCyveVik.showResults && SettingsCyveVik.showReinforcement);
        }

        [Fact]
        public void SavedSettingsComeBackThroughASavedFile()
        {
            SettingsCyveVik.Title = "Wall W2";
            SettingsCyveVik.PageSize = 1;
            SettingsCyveVik.PageLandscape = true;
            SettingsCyveVik.PrintImageWidth = 1500;
            // Long fills the flags and ShowInput is then cleared, so the snapshot has to keep both
            // the preset values and a changed one.
            SettingsCyveVik.ShowReportType2 = ReportType.Long;
            SettingsCyveVik.ShowInput = false;
            SettingsCyveVik.ShowReportType2 = ReportType.Custom;
            Settings.HeaderMiddleCenter = "Client";
            Settings.LogoImage = new Bitmap(20, 10);

            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, SettingsCyveVik.Save());
            // The reset to defaults (empty title, width 1000, ShowInput on) shows that the values
            // checked later come from the stream and are not left over from before.
            SettingsCyveVik.Reset();
            Settings.Reset();
            Assert.Equal("", SettingsCyveVik.Title);
            Assert.Equal(1000, SettingsCyveVik.PrintImageWidth);
            Assert.True(SettingsCyveVik.ShowInput);

            // The stream is rewound because Serialize left its position at the end.
            stream.Position = 0;
            SettingsCyveVik.Load((SettingsCyveVik.SavedSettings2)new BinaryFormatter().Deserialize(stream));
            Assert.Equal("Wall W2", SettingsCyveVik.Title);
            Assert.Equal(1, SettingsCyveVik.PageSize);
            Assert.True(SettingsCyveVik.PageLandscape);
            Assert.Equal(1500, SettingsCyveVik.PrintImageWidth);
            Assert.Equal(ReportType.Custom, SettingsCyveVik.ShowReportType2);
            Assert.False(SettingsCyveVik.ShowInput);
            // This flag was never set directly: it comes from the Long preset and survives through
            // Custom.
            Assert.True(SettingsCyveVik.ShowReinforcementShearTable);
            // Only SettingsCyveVik.Load runs after Settings.Reset, so the header text and the
            // 20-pixel-wide logo must travel inside the same snapshot.
            Assert.Equal("Client", Settings.HeaderMiddleCenter);
            Assert.Equal(20, Settings.LogoImage.Width);
        }
    }
}
