/*
 * Opens the app window and, in one call passed to app.Invoke, checks that its icon is fully
 * transparent, the group box captions, each visible chart's title and series names, and the serial
 * port list.
 */
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace CalleTec.Tests
{
    public class WindowTests
    {
        [Fact]
        public void TheWindowOpensWithItsIconPanesChartsAndPorts()
        {
            using (var app = new App())
            {
                app.Invoke(() =>
                {
                    // The placeholder icon is blank, unlike the default one.
                    Bitmap icon = app.Form.Icon.ToBitmap();
                    // Covers a 16 by 16 grid (i = 17 gives x 1, y 1) and requires alpha zero at
                    // every pixel.
                    Assert.True(Enumerable.Range(0, 256).All(i => icon.GetPixel(i % 16, i / 16).A == 0), "not the placeholder icon");
                    Assert.Equal(new[] { "Connect hardware", "Presens oxygen data", "Log" },
                        new[] { "groupBox2", "groupBox1", "HistoryBox" }.Select(name => app.Get<GroupBox>(name).Text));
                    // Hidden charts and charts not placed directly on the form are dropped, so
                    // count and order must match; "\\n" is a literal backslash and n.
                    Assert.Equal(new[] { "Dissolved oxygen: Arterial Venous", "Carbogen flow: Carbogen\\nflow", "Perfusion solution flow: Series1", "Extra (debug): Series1" },
                        new[] { "OxygenChart", "CarbogenFLowChart", "PerfusionSolutionFlowChart", "ExtraChart" }
                            .Select(name => app.Get<Chart>(name))
                            .Where(chart => chart.Visible && app.Form.Controls.Contains(chart))
                            .Select(chart => chart.Titles[0].Text + ": " + string.Join(" ", chart.Series.Select(s => s.Name))));
                    // Items must match the port names in the same order.
                    Assert.Equal(SerialPort.GetPortNames(), app.Get<ComboBox>("ConnectBox").Items.Cast<string>());
                });
            }
        }
    }
}
