/*
 * Runs the window against the controller's serial port. It checks connecting, the port list, how
 * each incoming line is listed, charted and written to data.csv or log.csv, sending typed
 * commands, autoscroll, and the port's closing with the window. Each App works in a new directory,
 * so each test reads only its own files.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace CalleTec.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// Matches a timestamp of the form yyyy-MM-ddTHH:mm:ss, with no fraction or zone, as each
        /// file line carries it after its text.
        /// </summary>
        private const string Stamp = @"\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d";

        /// <summary>
        /// The window opens before the controller's port exists, so the port can only be listed
        /// through the click. The click fills the box from SerialPort.GetPortNames and selects the
        /// first entry.
        /// </summary>
        [Fact]
        public void AClickOnThePortBoxListsTheControllersPort()
        {
            using (var app = new App())
            using (StandIn.Controller())
            {
                var box = app.Get<ComboBox>("ConnectBox");
                app.Invoke(() => App.Click(box));
                string[] listed = app.Invoke(() => box.Items.Cast<string>().ToArray());
                Assert.Contains(StandIn.Port, listed);
                Assert.Equal(SerialPort.GetPortNames(), listed);
                Assert.Equal(0, app.Invoke(() => box.SelectedIndex));
            }
        }

        [Fact]
        public void ConnectOpensTheChosenPortAt250000Baud()
        {
            using (StandIn.Controller())
            using (var app = new App())
            {
                app.Connect();
                var port = app.Get<SerialPort>("port");
                Assert.True(port.IsOpen);
                Assert.Equal(StandIn.Port, port.PortName);
                Assert.Equal(250000, port.BaudRate);
                Assert.True(app.Invoke(() => app.Get<TextBox>("Console").Enabled && !app.Get<Button>("ConnectButton").Enabled));
                // log.csv holds just one line: the log text, a semicolon, the timestamp and \n.
                Assert.Matches("^Connected: " + StandIn.Port + ";" + Stamp + "\n$", File.ReadAllText("log.csv"));
            }
        }

        [Fact]
        public void ConnectWithNoPortChosenFailsAndStaysEnabled()
        {
            using (var app = new App())
            {
                app.Invoke(app.ConnectToNoPort);
                Assert.Equal("FAILED TO CONNECT!", app.LastLog());
                Assert.True(app.Invoke(() => app.Get<Button>("ConnectButton").Enabled && !app.Get<TextBox>("Console").Enabled));
                Assert.Matches("^FAILED TO CONNECT!;" + Stamp + "\n$", File.ReadAllText("log.csv"));
            }
        }

        [Fact]
        public void RecordsAreChartedAndWrittenToDataAndMessagesToLog()
        {
            using (var controller = StandIn.Controller())
            using (var app = new App())
            {
                app.Connect();
                double before = DateTime.Now.ToOADate();
                // Fields map to the charts by position, counting from one. Fields 4 (150.5) and 5
                // (140.25) go to the two oxygen series, 2 (2.5) to carbogen flow, 7 (7.5) to
                // perfusion solution flow and 8 (8.25) to the extra chart. Fields 1, 3 and 6 are
                // not charted.
                controller.Send("1;2.5;3;150.5;140.25;6;7.5;8.25;");
                controller.Send("Pump started");
                controller.Send("");
                // Four items: the Connected line and the three sent lines, which are listed with a
                // trailing \r that neither file holds.
                Assert.True(app.WaitFor(() => app.Get<ListBox>("OutputList").Items.Count == 4), "the lines were not listed");
                Assert.Equal(new[] { "1;2.5;3;150.5;140.25;6;7.5;8.25;\r", "Pump started\r", "\r" },
                    app.Invoke(() => app.Get<ListBox>("OutputList").Items.Cast<string>().Skip(1).ToArray()));

                Chart oxygen = app.Get<Chart>("OxygenChart");
                Assert.Equal(new[] { "150.5", "140.25", "2.5", "7.5", "8.25" }, app.Invoke(() => new[]
                {
                    oxygen.Series[0], oxygen.Series[1], app.Get<Chart>("CarbogenFLowChart").Series[0],
                    app.Get<Chart>("PerfusionSolutionFlowChart").Series[0], app.Get<Chart>("ExtraChart").Series[0]
                }.SelectMany(s => s.Points).Select(p => p.YValues[0].ToString(System.Globalization.CultureInfo.InvariantCulture)).ToArray()));
                Assert.InRange(oxygen.Series[0].Points[0].XValue, before, DateTime.Now.ToOADate());

                // The record goes to data.csv with the timestamp and a semicolon after its own
                // last semicolon. The message and the empty line go to log.csv instead, the empty
                // line as just ";" and its timestamp.
                Assert.Matches("^1;2.5;3;150.5;140.25;6;7.5;8.25;" + Stamp + ";\n$", File.ReadAllText("data.csv"));
                Assert.Matches("^Connected: " + StandIn.Port + ";" + Stamp + "\nPump started;" + Stamp + "\n;" + Stamp + "\n$",
                    File.ReadAllText("log.csv"));
            }
        }

        [Fact]
        public void AShortRecordIsWrittenButNotChartedAndReadingGoesOn()
        {
            using (var controller = StandIn.Controller())
            using (var app = new App())
            {
                app.Connect();
                // A record of two fields is still written to data.csv, and the full record after
                // it still reaches the charts.
                controller.Send("1;2;");
                controller.Send("1;2;3;4;5;6;7;8;");
                Assert.True(app.WaitFor(() => app.Get<Chart>("ExtraChart").Series[0].Points.Count == 1), "reading stopped");
                Assert.Matches("^1;2;" + Stamp + ";\n1;2;3;4;5;6;7;8;" + Stamp + ";\n$", File.ReadAllText("data.csv"));
            }
        }

        [Fact]
        public void ALogLineWaitsWhileTheLogIsLockedAndIsThenWritten()
        {
            using (var app = new App())
            {
                using (new FileStream("log.csv", FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // BeginInvoke lets this thread keep holding the file; with Invoke it would
                    // wait for the handler, which waits for this file, and neither would move.
                    app.Form.BeginInvoke(new Action(app.ConnectToNoPort));
                    Thread.Sleep(1000);
                }
                // The file was locked for about a second, so the line showing up afterwards means
                // it was kept until the lock was released.
                Assert.True(App.Wait(() => File.ReadAllText("log.csv").StartsWith("FAILED TO CONNECT!;")), "the line was not written");
            }
        }

        [Fact]
        public void ATypedCommandReachesTheController()
        {
            using (var controller = StandIn.Controller())
            using (var app = new App())
            {
                app.Connect();
                Type(app, "p20.5");
                Assert.Equal("p20.5", controller.Receive());
                Assert.Equal("Sending: p20.5", app.LastLog());
                Assert.Matches("\nSending: p20.5;" + Stamp + "\n$", File.ReadAllText("log.csv"));
            }
        }

        [Fact]
        public void SendingAfterThePortClosedFailsAndEnablesConnect()
        {
            using (StandIn.Controller())
            using (var app = new App())
            {
                app.Connect();
                // The port is closed behind the window, so the window still counts itself
                // connected when the next send fails.
                app.Get<SerialPort>("port").Close();
                Type(app, "p20.5");
                Assert.Equal("SENDING FAILED!", app.LastLog());
                Assert.True(app.Invoke(() => app.Get<Button>("ConnectButton").Enabled));
                // After the failure, the box is listed again from SerialPort.GetPortNames.
                Assert.Equal(SerialPort.GetPortNames(), app.Invoke(() => app.Get<ComboBox>("ConnectBox").Items.Cast<string>().ToArray()));
            }
        }

        [Fact]
        public void AutoscrollSelectsTheNewestLogLineOnlyWhileChecked()
        {
            using (var app = new App())
            {
                var log = app.Get<ListBox>("OutputList");
                app.Invoke(app.ConnectToNoPort);
                // Autoscroll starts checked, so the only line, at index 0, is selected.
                Assert.Equal(0, app.Invoke(() => log.SelectedIndex));
                app.Invoke(() => App.Click(app.Get<CheckBox>("AutoscrollBox")));
                app.Invoke(app.ConnectToNoPort);
                // With the box unchecked, the new line at index 1 is not selected and the
                // selection stays on 0.
                Assert.Equal(new[] { 2, 0 }, app.Invoke(() => new[] { log.Items.Count, log.SelectedIndex }));
            }
        }

        [Fact]
        public void ClosingTheWindowClosesThePort()
        {
            using (StandIn.Controller())
            {
                SerialPort port;
                using (var app = new App())
                {
                    app.Connect();
                    port = app.Get<SerialPort>("port");
                    Assert.True(port.IsOpen);
                }
                Assert.False(port.IsOpen);
            }
        }

        /// <summary>
        /// Types the text into the command box and presses Enter.
        /// </summary>
        private static void Type(App app, string text)
        {
            app.Invoke(() =>
            {
                var box = app.Get<TextBox>("Console");
                box.Text = text;
                // Enter is raised straight through the protected OnKeyDown, as a key press in the
                // box would raise it.
                App.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            });
        }
    }
}
