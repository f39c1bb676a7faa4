using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using GeneralDrawings;
using GeneralDrawings.Loads;
using GeneralDrawings.Supports;
using Xunit;

namespace CyveVik.Tests.Charts
{
    public class GeneralDrawingsChartTests
    {
        private static readonly double[] TextSize = { 1.0, 0.5 };

        /// <summary>A 200 x 200 pixel chart showing 0 to 10 on both axes over the whole control, as the main form sets chart1.</summary>
        private static Chart ModelChart(params Series[][] drawings)
        {
            Chart chart = new Chart { Size = new Size(200, 200) };
            chart.ChartAreas.Add(new ChartArea());
            chart.ChartAreas[0].Position = new ElementPosition(0, 0, 100, 100);
            chart.ChartAreas[0].AxisX.Minimum = chart.ChartAreas[0].AxisY.Minimum = 0;
            chart.ChartAreas[0].AxisX.Maximum = chart.ChartAreas[0].AxisY.Maximum = 10;
            foreach (Series series in drawings.SelectMany(drawing => drawing))
                chart.Series.Add(series);
            return chart;
        }

        [Fact]
        public void SupportLoadAndReactionAreDrawnAtTheNode()
        {
            Functions.supportHeight = 1.0;
            Chart chart = ModelChart(new SimpleSupport().Plot(5, 5), new PointLoad().Plot(-1, 5, 5, "10 kN", TextSize),
                new Reaction().PlotSupportReactions(1, 5, 5, "12 kN", TextSize, 90));

            Assert.Equal(6, chart.Series.Count);
            Series triangle = chart.Series[0], load = chart.Series[2], loadLabel = chart.Series[3], reaction = chart.Series[4], reactionLabel = chart.Series[5];
            Assert.Equal(new[] { 5.0, 5.0 }, new[] { triangle.Points[0].XValue, triangle.Points[0].YValues[0] });
            // The load comes down onto the node, its label left of it and turned upright.
            Assert.Equal(Color.Red, load.Color);
            Assert.Equal(5.18, load.Points[1].YValues[0], 9);
            Assert.Equal(new object[] { "10 kN", Color.Red, -90, 4.75, 5.0 }, new object[] { loadLabel.Points[0].Label, loadLabel.Points[0].LabelForeColor, loadLabel.Points[0].LabelAngle, loadLabel.Points[0].XValue, loadLabel.Points[0].YValues[0] });
            // The horizontal reaction points at the node from the left.
            Assert.Equal(Color.Blue, reaction.Color);
            Assert.Equal(4.82, reaction.Points[1].XValue, 9);
            Assert.Equal(new object[] { "12 kN", Color.Blue, 4.5 }, new object[] { reactionLabel.Points[0].Label, reactionLabel.Points[0].LabelForeColor, reactionLabel.Points[0].XValue });

            // The node is the chart's centre pixel; there the support is hit.
            Assert.Equal(100, chart.ChartAreas[0].AxisY.ValueToPixelPosition(5), 9);
            Assert.Same(triangle, chart.HitTest(100, 100).Series);

            // The saved image shows the red load above the node and the blue reaction left of it.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            chart.SaveImage(file, ChartImageFormat.Png);
            using (Bitmap image = new Bitmap(file))
            {
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(100, 80).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(80, 100).ToArgb());
            }
            File.Delete(file);
        }

        [Theory]
        [InlineData(-1, 4.41)]
        [InlineData(1, 5.61)]
        public void StringerSupportLiesAlongTheStringerAndTheReactionTurnsWithItsSign(double intensity, double arrowTipX)
        {
            Functions.supportHeight = 1.0;
            Chart chart = ModelChart(new[] { new StringerSupport().Plot(0, 2, 10, 2) }, new Reaction().PlotStringerReactions(0, 2, 10, 2, intensity, "5 kN", TextSize));

            // A bar over 80 % of the stringer, nudged right by 0.1 % of its length.
            Series bar = chart.Series[0];
            Assert.Equal(SeriesChartType.StepLine, bar.ChartType);
            Assert.Equal(new[] { 1.01, 2, 9.01, 2 }, bar.Points.SelectMany(point => new[] { point.XValue, point.YValues[0] }).Select(value => System.Math.Round(value, 9)));
            Assert.Equal(arrowTipX, chart.Series[1].Points[4].XValue, 9);
            Assert.Equal(2, chart.Series[1].Points[4].YValues[0], 9);
        }

        [Fact]
        public void ZeroLoadOrReactionDrawsNothing()
        {
            Chart chart = ModelChart(new PointLoad().Plot(0, 5, 5, "0 kN", TextSize), new Reaction().PlotSupportReactions(0, 5, 5, "0 kN", TextSize));

            Assert.Equal(4, chart.Series.Count);
            Assert.All(chart.Series, series => Assert.Empty(series.Points));
        }
    }
}
