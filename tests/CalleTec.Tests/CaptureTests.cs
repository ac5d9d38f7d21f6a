/*
 * Checks both oxygen capture buttons against a PMStudio process started with the readings 150.5
 * and 140.25. Button 1 sends the first reading to the controller as "p150.5", and button 2 sends
 * the second as "o140.25". The box then follows later readings, and the button is enabled again
 * with an error once PMStudio stops. Without PMStudio, a click only logs a failure.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalleTec.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// The PMStudio stand-in's stack ends at 0x10100000, where threadstack.exe finds it.
        /// </summary>
        [Theory]
        [InlineData("PresensButton1", "OxygenBox1", "Dbg1: 269484032 - 1728 | 32 1640 1360 368 112", "p150.5", "150.5 hPa", "151 hPa")]
        [InlineData("PresensButton2", "OxygenBox2", "Dbg2: 269484032 - 1280 | 1856 1072 416 112", "o140.25", "140.25 hPa", "141 hPa")]
        public void CaptureShowsAndSendsTheReadingUntilPMStudioStops(string button, string box, string debugLine, string sent, string shown, string changed)
        {
            using (var pmstudio = StandIn.PMStudio("150.5 140.25"))
            using (var controller = StandIn.Controller())
            using (var app = new App())
            {
                app.Connect();
                app.Invoke(() => app.Get<Button>(button).PerformClick());
                // 269484032 is 0x10100000 in decimal, the stack end named above; Contains finds it
                // anywhere in the list, not only in the last line.
                Assert.Contains(debugLine, app.Invoke(() => app.Get<ListBox>("OutputList").Items.Cast<string>().ToArray()));
                Assert.False(app.Invoke(() => app.Get<Button>(button).Enabled));
                Assert.Equal(sent, controller.Receive());
                Assert.Equal(shown, app.Invoke(() => app.Get<TextBox>(box).Text));

                pmstudio.Send("151 141");
                Assert.True(app.WaitFor(() => app.Get<TextBox>(box).Text == changed), "the box did not follow the reading");

                // Kills PMStudio; the using's own Dispose later returns at once because the
                // process has already exited.
                pmstudio.Dispose();
                Assert.True(app.WaitFor(() => app.Get<Button>(button).Enabled), "the button was not enabled again");
                Assert.Equal("FAILED READING OXYGEN! (PMstudio running?)", app.LastLog());
            }
        }

        [Fact]
        public void CaptureWithoutPMStudioFailsAndStaysEnabled()
        {
            using (var app = new App())
            {
                app.Invoke(() => app.Get<Button>("PresensButton1").PerformClick());
                Assert.Equal("FAILED CAPTURE! (PMstudio running?)", app.LastLog());
                Assert.True(app.Invoke(() => app.Get<Button>("PresensButton1").Enabled));
            }
        }
    }
}
