/*
 * Checks the four charts of the window: a click on any one of them sets the time window of all
 * four at once, and each reset button empties only its own chart.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace CalleTec.Tests
{
    public class ChartTests
    {
        private static readonly string[] Charts = { "OxygenChart", "CarbogenFLowChart", "PerfusionSolutionFlowChart", "ExtraChart" };

        [Fact]
        public void AClickOnAnyChartCyclesEveryChartsTimeWindow()
        {
            using (var app = new App())
            {
                // The expected window width in minutes after each click in turn, with 0 standing
                // for an automatic minimum: the windows run 15, 60, automatic, then back to 15.
                int[] minutes = { 15, 60, 0, 15 };
                for (int i = 0; i < Charts.Length; i++)
                {
                    double before = DateTime.Now.ToOADate();
                    app.Invoke(() => App.Click(app.Get<Chart>(Charts[i])));
                    double after = DateTime.Now.ToOADate();
                    foreach (Axis axis in Charts.Select(name => app.Get<Chart>(name).ChartAreas[0].AxisX))
                    {
                        Assert.InRange(axis.Maximum, before, after);
                        // OLE Automation dates count days, so 15 minutes is 15 / 1440 ≈ 0.0104167
                        // of Maximum minus Minimum, checked to five places.
                        if (minutes[i] == 0) { Assert.True(double.IsNaN(axis.Minimum), "not automatic"); }
                        else { Assert.Equal(minutes[i] / 1440.0, axis.Maximum - axis.Minimum, 5); }
                    }
                }
            }
        }

        [Fact]
        public void EachResetButtonClearsOnlyItsOwnChart()
        {
            using (var controller = StandIn.Controller())
            using (var app = new App())
            {
                app.Connect();
                controller.Send("1;2;3;4;5;6;7;8;");
                Func<int[]> points = () => app.Invoke(() => Charts.Select(name => app.Get<Chart>(name).Series.Sum(s => s.Points.Count)).ToArray());
                Assert.True(app.WaitFor(() => points().Sum() == 5), "the record was not charted");
                string[] buttons = { "ResetOxygenChartButton", "ResetCarbogenFlowChartButton", "ResetPerfusionSolutionChartButton", "ResetExtraChartButton" };
                // One record puts two points on the oxygen chart and one on each of the others.
                // After button i, charts 0 to i hold none, so after the second press the counts
                // are 0, 0, 1, 1.
                int[] charted = { 2, 1, 1, 1 };
                for (int i = 0; i < buttons.Length; i++)
                {
                    app.Invoke(() => app.Get<Button>(buttons[i]).PerformClick());
                    Assert.Equal(charted.Select((count, chart) => chart <= i ? 0 : count), points());
                }
            }
        }
    }
}
