/*
 * Runs the main window of a monitoring tool. It opens a serial link to a device, reads lines from
 * it on a background thread, and logs each line to the on-screen list and to log.csv or data.csv
 * with a timestamp. Data lines are also plotted on four time-based charts. Two capture buttons
 * locate a double inside the running PMStudio process: they start threadstack.exe to get a base
 * address and follow a pointer chain, then a background loop reads that value once a second, shows
 * it and sends it to the device with a "p" or "o" prefix. Background threads reach controls
 * through Invoke, and the shared port field and chartScale connect these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using System.IO.Ports;

namespace CalleTec
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The serial link used by the UI, the reader thread and both oxygen loops. Each connect
        /// replaces it with a new SerialPort object, and those loops read this field on every pass,
        /// so they always use whichever port is current.
        /// </summary>
        SerialPort port = new SerialPort();
        /// <summary>
        /// Starting point of the first pointer chain. It is subtracted from the base address that
        /// threadstack.exe reports, and then the offsets in PointerOffsets1 are applied in order.
        /// </summary>
        public static int StaticAddress1 = 0x6C0;
        public static int[] PointerOffsets1 = { 0x20, 0x668, 0x550, 0x170, 0x70 };
        /// <summary>
        /// Plays the same role for the second capture and is paired with PointerOffsets2. The two
        /// chains differ in length, with five and four offsets.
        /// </summary>
        public static int StaticAddress2 = 0x500;
        public static int[] PointerOffsets2 = { 0x740, 0x430, 0x1A0, 0x70 };
        /// <summary>
        /// Chart time window in minutes, shared by all four charts. 0 lets the axis minimum scale
        /// automatically, while 15 and 60 show only that many trailing minutes.
        /// </summary>
        private int chartScale = 0;
        /// <summary>
        /// Re-entry guard for RefreshComPorts. While it is set, further calls return without
        /// touching the combo box.
        /// </summary>
        bool alreadyRefreshing = false;

        public Form1()
        {
            // Must run first, because RefreshComPorts and the styling below use controls and chart
            // areas that exist only after it.
            InitializeComponent();
            //Launch comport refresh
            RefreshComPorts();

            //Do some chart styling            
            OxygenChart.Legends[0].Position.Auto = false;
            // Legend position is given in percent of the chart, so X = 100 - Width places it at the
            // right edge.
            OxygenChart.Legends[0].Position.X = 75;
            OxygenChart.Legends[0].Position.Y = 0;
            OxygenChart.Legends[0].Position.Width = 25;
            OxygenChart.Legends[0].Position.Height = 20;
            // X values are stored as OLE automation dates from DateTime.ToOADate, so a date format
            // string renders them as clock times.
            OxygenChart.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm";
            OxygenChart.ChartAreas[0].AxisX.Title = "Time (s)";
            OxygenChart.ChartAreas[0].AxisY.Title = "Oxygen (hPa)";

            CarbogenFLowChart.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm";
            CarbogenFLowChart.ChartAreas[0].AxisX.Title = "Time (s)";
            CarbogenFLowChart.ChartAreas[0].AxisY.Title = "Flow (ml/min)";

            PerfusionSolutionFlowChart.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm";
            PerfusionSolutionFlowChart.ChartAreas[0].AxisX.Title = "Time (s)";
            PerfusionSolutionFlowChart.ChartAreas[0].AxisY.Title = "Flow (ml/min)";

            ExtraChart.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm";
            ExtraChart.ChartAreas[0].AxisX.Title = "Time (s)";
        }

        /// <summary>
        /// The old port is closed, the selected one is opened, and only if Open succeeds does a new
        /// reader thread start. The button then stays disabled until SendData enables it again
        /// after a failed write.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            //close existing port if needed
            try { port.Close(); }
            catch { }

            //get combobox comport name
            String comport = ConnectBox.Text;

            //disable button until connected
            try
            {
                // Opens at 250000 baud with SerialPort defaults for everything else. The device
                // has to use the same rate for ReadLine to return valid lines.
                port = new SerialPort(comport, 250000);
                port.Open();
                // The command box is enabled only here, so commands can be typed only after a port
                // has opened at least once.
                Console.Enabled = true;
                ConnectButton.Enabled = false;

            }
            catch //if opening fails:
            {
                AddTextToLog("FAILED TO CONNECT!", false);
                // Reloads the list so that a port that has disappeared is no longer offered as the
                // selection.
                RefreshComPorts();
                ConnectButton.Enabled = true;
                return;

            }
            AddTextToLog("Connected: " + comport, false);


            // Starts one reader per successful connect. It is a background thread, so it does not
            // keep the process alive after the window closes.
            Thread dataInHandler = new Thread(() =>
            {
                DataInHandler();
            });
            dataInHandler.IsBackground = true;
            dataInHandler.Start();
        }

        /// <summary>
        /// Pressing Enter sends the box's text as one command. SendData adds the "\n" terminator
        /// and logs the command.
        /// </summary>
        private void Console_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string text = Console.Text;
                Console.Text = "";
                SendData(text);
            }
        }

        /// <summary>
        /// Finds the first PMStudio process and asks threadstack.exe for a base address. It then
        /// walks a pointer chain: start at base minus StaticAddress1, and for each offset read a
        /// 32-bit value at the current address and add the offset. The final address goes to a
        /// background loop that reads a double there every second. Any exception along the way
        /// lands in the catch, including the null that FirstOrDefault returns when PMStudio is not
        /// running.
        /// </summary>
        private void PresensButton_Click1(object sender, EventArgs e)
        {
            //Find PmStudioProcess
            string debugLine = "";
            // These are placeholders that get replaced inside the try. Only vam and EndAddress are
            // passed on to the thread.
            VAMemory vam = new VAMemory();
            Process PMprocess = new Process();
            IntPtr EndAddress = IntPtr.Zero;
            try
            {
                PMprocess = Process.GetProcessesByName("PMStudio").FirstOrDefault();
                vam = new VAMemory("PMStudio");
                var pmstudio_addr = LaunchThreadStack(PMprocess.Id.ToString());
                EndAddress = pmstudio_addr - StaticAddress1;
                // The base address is logged in decimal, and each offset is appended in decimal as
                // it is applied, so 0x20 shows as 32.
                debugLine = "Dbg1: " + pmstudio_addr.ToInt32() + " - " + StaticAddress1 + " |";
                foreach (var offset in PointerOffsets1)
                {
                    // One hop of the chain. With offsets {a, b}, the address becomes Read32(base -
                    // StaticAddress1) + a, then Read32(that) + b. Each value read is cast to
                    // IntPtr, so every hop follows a 32-bit pointer.
                    EndAddress = IntPtr.Add((IntPtr)vam.ReadInt32(EndAddress), offset);
                    debugLine = debugLine + " " + offset;
                }
                // The button stays disabled while the read loop runs. UpdateOxygenPressure1
                // enables it again when reading stops.
                PresensButton1.Enabled = false;
            }
            catch //If Pmstudio is not found...
            {
                AddTextToLog("FAILED CAPTURE! (PMstudio running?)", false);
                PresensButton1.Enabled = true;
                return;
            }
            // The debug line is logged only after the whole chain has succeeded.
            AddTextToLog(debugLine, false);
            Thread thread = new Thread(() =>
            {
                UpdateOxygenPressure1(vam, EndAddress);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Does the same capture as PresensButton_Click1, but with StaticAddress2 and
        /// PointerOffsets2. It feeds OxygenBox2, PresensButton2 and the "o" command prefix.
        /// </summary>
        private void PresensButton_Click2(object sender, EventArgs e)
        {
            //Find PmStudioProcess
            string debugLine = "";
            VAMemory vam = new VAMemory();
            Process PMprocess = new Process();
            IntPtr EndAddress = IntPtr.Zero;
            try
            {
                PMprocess = Process.GetProcessesByName("PMStudio").FirstOrDefault();
                vam = new VAMemory("PMStudio");
                var pmstudio_addr = LaunchThreadStack(PMprocess.Id.ToString());
                EndAddress = pmstudio_addr - StaticAddress2;
                debugLine = "Dbg2: " + pmstudio_addr.ToInt32() + " - " + StaticAddress2 + " |";
                foreach (var offset in PointerOffsets2)
                {
                    EndAddress = IntPtr.Add((IntPtr)vam.ReadInt32(EndAddress), offset);
                    debugLine = debugLine + " " + offset;
                }
                PresensButton2.Enabled = false;
            }
            catch //If Pmstudio is not found...
            {
                AddTextToLog("FAILED CAPTURE! (PMstudio running?)", false);
                PresensButton2.Enabled = true;
                return;
            }
            AddTextToLog(debugLine, false);
            Thread thread = new Thread(() =>
            {
                UpdateOxygenPressure2(vam, EndAddress);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Appends a line to the on-screen list and to a CSV file. Lines marked IsData
        /// (DataInHandler sets this when a line holds ";") are also charted and go to data.csv; all
        /// other lines go to log.csv. Callers include the UI thread and, through SendData, the
        /// oxygen threads, so list changes use Invoke when needed, while the file append runs on
        /// the caller's thread.
        /// </summary>
        private void AddTextToLog(string text, bool IsData)
        {
            if (OutputList.InvokeRequired)
            {
                OutputList.Invoke(new MethodInvoker(() => OutputList.Items.Add(text)));
            }
            else
            {
                OutputList.Items.Add(text);
            }

            // Autoscroll works by selecting the last item, which scrolls it into view.
            if (AutoscrollBox.Checked)
            {
                if (OutputList.InvokeRequired)
                {
                    OutputList.Invoke(new MethodInvoker(() => OutputList.SelectedIndex = OutputList.Items.Count - 1));
                }
                else
                {
                    OutputList.SelectedIndex = OutputList.Items.Count - 1;
                }
            }
            if (IsData)
            {
                // Charting happens before the text is altered, so the chart receives the fields as
                // they arrived.
                ThrowDataInGraphs(text);
                // Drops the line's last character, then adds the timestamp and ";\n". Data lines
                // contain ";", so the length is at least 1 and Remove always has a character to
                // drop. For "1;2;3;\r" the row written is "1;2;3;", then the timestamp, then ";".
                text = text.Remove(text.Length - 1) + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + ";\n";
                ForcefulAsyncWrite(text, true);
            }
            else
            {
                // Log lines lose a trailing "\r" and get ";" plus a timestamp. "Sending:
                // p20.5" therefore becomes "Sending: p20.5;2024-01-01T12:00:00".
                text = text.TrimEnd('\r') + ";" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n";
                ForcefulAsyncWrite(text, false);
            }
        }

        /// <summary>
        /// Blocks the calling thread until the append succeeds. For data lines that is the UI
        /// thread, since DataInHandler invokes AddTextToLog there. The file names are relative, so
        /// both files are resolved against the process's current directory.
        /// </summary>
        private void ForcefulAsyncWrite(string text, bool isData)
        {
            while (true)
            {
                try
                {
                    if (isData) { System.IO.File.AppendAllText("data.csv", text); }
                    else { System.IO.File.AppendAllText("log.csv", text); }
                    return;
                }
                catch
                {
                    // Retries every 100 ms until the append succeeds, for example while another
                    // program has the file open.
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Rebuilds the port list from SerialPort.GetPortNames and selects the first entry when
        /// there is one. It is called from the UI thread (at startup, on combo click and after a
        /// failed connect) and from background threads through SendData, so each combo change uses
        /// Invoke when required.
        /// </summary>
        public void RefreshComPorts()
        {
            if (alreadyRefreshing) { return; }
            alreadyRefreshing = true;

            //Create comport string list
            string[] ports = SerialPort.GetPortNames();

            //Clear and repoll
            if (ConnectBox.InvokeRequired)
            {
                ConnectBox.Invoke(new MethodInvoker(() => ConnectBox.Items.Clear()));
            }
            else
            {
                ConnectBox.Items.Clear();
            }
            foreach (string availableComPort in ports)
            {
                if (ConnectBox.InvokeRequired)
                {
                    ConnectBox.Invoke(new MethodInvoker(() => ConnectBox.Items.Add(availableComPort)));
                }
                else
                {
                    ConnectBox.Items.Add(availableComPort);
                }
            }

            //Select first enty of available comports
            if (ports.Length != 0)
            {
                if (ConnectBox.InvokeRequired)
                {
                    ConnectBox.Invoke(new MethodInvoker(() => ConnectBox.SelectedIndex = 0));
                }
                else
                {
                    ConnectBox.SelectedIndex = 0;
                }
            }
            alreadyRefreshing = false;
        }

        /// <summary>
        /// Writes one command terminated by "\n". On success the command is logged as "Sending: "
        /// plus the text, without the terminator. On failure it logs an error, enables
        /// ConnectButton again so the user can reconnect, and reloads the port list.
        /// </summary>
        private void SendData(string data)
        {
            try
            {
                port.Write(data + "\n");
            }
            catch
            {
                AddTextToLog("SENDING FAILED!", false);
                if (ConnectButton.InvokeRequired)
                {
                    ConnectButton.Invoke(new MethodInvoker(() => ConnectButton.Enabled = true));
                }
                else
                {
                    ConnectButton.Enabled = true;
                }
                RefreshComPorts();
                return;
            }
            AddTextToLog("Sending: " + data, false);
        }

        private void ConnectBox_MouseClick(object sender, MouseEventArgs e)
        {
            RefreshComPorts();
        }

        /// <summary>
        /// Runs on its own background thread, one per connection. Each line that ReadLine returns
        /// (text up to the port's NewLine, "\n" by default) is classified and passed to
        /// AddTextToLog on the UI thread.
        /// </summary>
        private void DataInHandler()
        {
            //Loop because we need to constantly be checking for data
            //I.e. This is an infinite loop
            while (true)
            {
                string dataIn = "";
                try
                {
                    //Wait for data
                    dataIn = port.ReadLine();

                }
                catch //break out of during a read fail
                {
                    // A read fails once the port is closed, e.g. on closing or reconnecting, or once the
                    // device is gone, so this reader ends there. A reconnect starts a new one.
                    return;
                }


                // A single ";" anywhere marks the line as a data record. ThrowDataInGraphs then
                // decides whether the record has enough fields to chart.
                bool IsData = false;
                if (dataIn.Contains(";"))
                {
                    IsData = true;
                }

                //add data to list, thread safe
                if (OutputList.InvokeRequired)
                {
                    // Invoke waits for the UI thread, so the reader reads the next line only after
                    // the previous one has been listed, charted and written to file.
                    OutputList.Invoke(new MethodInvoker(() => AddTextToLog(dataIn, IsData)));
                }
                else
                {
                    AddTextToLog(dataIn, IsData);
                }
            }
        }

        /// <summary>
        /// Starts threadstack.exe with the PID as its only argument and reads all of its standard
        /// output. It parses the hex number between the first "0 BASE ADDRESS: " and the next
        /// "\r\nTID: ", so "0 BASE ADDRESS: 1A2B0\r\nTID: 4" yields 0x1A2B0, which is 107184. If a
        /// marker is missing, the empty string makes Convert.ToInt32 throw, and the capture
        /// handler's catch reports the failure.
        /// </summary>
        private IntPtr LaunchThreadStack(string PID)
        {
            Process process = new Process();
            process.StartInfo.FileName = "threadstack.exe";
            process.StartInfo.Arguments = PID;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.Start();
            string topstackaddress = process.StandardOutput.ReadToEnd();
            topstackaddress = getStringBetween(topstackaddress, "0 BASE ADDRESS: ", "\r\nTID: ");
            IntPtr addressOut = new IntPtr(Convert.ToInt32(topstackaddress, 16));
            // Output is read to the end before waiting, the usual order with redirected output, so
            // the child cannot block on a full pipe while this call waits for it to exit.
            process.WaitForExit();
            return addressOut;
        }

        /// <summary>
        /// Returns the text between the first strStart and the next strEnd after it, or "" when
        /// either marker is absent. For ("x[ab]y", "[", "]") it returns "ab".
        /// </summary>
        private string getStringBetween(string strSource, string strStart, string strEnd)
        {
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                int End = strSource.IndexOf(strEnd, Start);
                return strSource.Substring(Start, End - Start);
            }

            return "";
        }

        /// <summary>
        /// Polls the captured address once a second for as long as PMStudio runs and the read
        /// works. Each value is shown in OxygenBox1 and, while the port is open, sent as "p" plus
        /// the value, for example "p20.5". On a failure it logs once, enables PresensButton1 and
        /// ends, so a new capture starts a fresh loop.
        /// </summary>
        private void UpdateOxygenPressure1(VAMemory _vam, IntPtr _EndAddress)
        {
            while (true)
            {
                //check if PM is still running
                if (!_vam.CheckProcess())
                {
                    AddTextToLog("FAILED READING OXYGEN! (PMstudio running?)", false);
                    if (PresensButton1.InvokeRequired)
                    {
                        PresensButton1.Invoke(new MethodInvoker(() => PresensButton1.Enabled = true));
                    }
                    else
                    {
                        PresensButton1.Enabled = true;
                    }
                    return;
                }
                double OxygenPressure = 0.00;
                try
                {
                    OxygenPressure = _vam.ReadDouble(_EndAddress);
                }
                catch
                {
                    AddTextToLog("FAILED READING OXYGEN! (PMstudio running?)", false);
                    if (PresensButton1.InvokeRequired)
                    {
                        PresensButton1.Invoke(new MethodInvoker(() => PresensButton1.Enabled = true));
                    }
                    else
                    {
                        PresensButton1.Enabled = true;
                    }
                    return;
                }

                //Write to textbox

                if (OxygenBox1.InvokeRequired)
                {
                    // Invariant culture keeps "." as the decimal separator, so the box text and
                    // the sent command look the same under any system locale.
                    OxygenBox1.Invoke(new MethodInvoker(() => OxygenBox1.Text = OxygenPressure.ToString(CultureInfo.InvariantCulture) + " hPa"));
                }
                else
                {
                    OxygenBox1.Text = OxygenPressure.ToString(CultureInfo.InvariantCulture) + " hPa";
                }
                //Send if serial connected
                if (port.IsOpen)
                {
                    // Sends through SendData, so each reading also adds a "Sending:" line to the
                    // list and to log.csv.
                    SendData("p" + OxygenPressure.ToString(CultureInfo.InvariantCulture));
                }
                //re-update
                Thread.Sleep(1000); //loop for continous updating
            }
        }

        /// <summary>
        /// Same loop as UpdateOxygenPressure1, but for the second capture. It shows values in
        /// OxygenBox2, sends them with the "o" prefix and enables PresensButton2 when it stops.
        /// </summary>
        private void UpdateOxygenPressure2(VAMemory _vam, IntPtr _EndAddress)
        {
            while (true)
            {
                //check if PM is still running
                if (!_vam.CheckProcess())
                {
                    AddTextToLog("FAILED READING OXYGEN! (PMstudio running?)", false);
                    if (PresensButton2.InvokeRequired)
                    {
                        PresensButton2.Invoke(new MethodInvoker(() => PresensButton2.Enabled = true));
                    }
                    else
                    {
                        PresensButton2.Enabled = true;
                    }
                    return;
                }
                double OxygenPressure = 0.00;
                try
                {
                    OxygenPressure = _vam.ReadDouble(_EndAddress);
                }
                catch
                {
                    AddTextToLog("FAILED READING OXYGEN! (PMstudio running?)", false);
                    if (PresensButton2.InvokeRequired)
                    {
                        PresensButton2.Invoke(new MethodInvoker(() => PresensButton2.Enabled = true));
                    }
                    else
                    {
                        PresensButton2.Enabled = true;
                    }
                    return;
                }

                //Write to textbox

                if (OxygenBox2.InvokeRequired)
                {
                    OxygenBox2.Invoke(new MethodInvoker(() => OxygenBox2.Text = OxygenPressure.ToString(CultureInfo.InvariantCulture) + " hPa"));
                }
                else
                {
                    OxygenBox2.Text = OxygenPressure.ToString(CultureInfo.InvariantCulture) + " hPa";
                }
                //Send if serial connected
                if (port.IsOpen)
                {
                    SendData("o" + OxygenPressure.ToString(CultureInfo.InvariantCulture));
                }
                //re-update
                Thread.Sleep(1000); //loop for continous updating
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Any error from Close is ignored, so closing the window does not fail on the serial link.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Shutdown serial connection
            try { port.Close(); }
            catch { }
        }
        /// <summary>
        /// Advances the cycle 0 → 15 → 60 → 0 and applies the new scale at once. Any value other
        /// than 0 or 15 falls back to 0. The scale is shared, so clicking any one chart changes the
        /// window of all four.
        /// </summary>
        private void switchScaling()
        {
            if (chartScale == 0)
            {
                chartScale = 15; //change to 15 mins
            }
            else if (chartScale == 15)
            {
                chartScale = 60; //change to 60 mins
            }
            else
            {
                chartScale = 0; //0 = reset to automatic
            }
            updateChartScaling();
        }



        /// <summary>
        /// Each of the four chart click handlers only cycles the shared scale.
        /// </summary>
        private void ExtraChart_Click(object sender, EventArgs e)
        {
            switchScaling();
        }

        private void OxygenChart_Click(object sender, EventArgs e)
        {
            switchScaling();
        }

        private void CarbogenFlowChart_Click(object sender, EventArgs e)
        {
            switchScaling();
        }

        private void PerfusionSolutionFlowChart_Click(object sender, EventArgs e)
        {
            switchScaling();
        }

        /// <summary>
        /// Clears the points of both series of this chart only. The other charts and the shared
        /// time window stay as they are.
        /// </summary>
        private void ResetOxygenChartButton_Click(object sender, EventArgs e)
        {
            //clear charts
            OxygenChart.ResetAutoValues();
            foreach (var series in OxygenChart.Series)
            {
                series.Points.Clear();
            }
        }

        private void CarbogenFlowChartButton_Click(object sender, EventArgs e)
        {
            //clear charts
            CarbogenFLowChart.ResetAutoValues();
            foreach (var series in CarbogenFLowChart.Series)
            {
                series.Points.Clear();
            }
        }

        private void ResetPerfusionSolutionChartButton_Click(object sender, EventArgs e)
        {
            //clear charts
            PerfusionSolutionFlowChart.ResetAutoValues();
            foreach (var series in PerfusionSolutionFlowChart.Series)
            {
                series.Points.Clear();
            }
        }

        private void ResetExtraChartButton_Click(object sender, EventArgs e)
        {
            //clear charts
            ExtraChart.ResetAutoValues();
            foreach (var series in ExtraChart.Series)
            {
                series.Points.Clear();
            }
        }

        /// <summary>
        /// Splits a data line on ";" and adds one point per chart, each stamped with the current
        /// time. Field 3 goes to Arterial, 4 to Venous, 1 to carbogen flow, 6 to perfusion flow and
        /// 7 to the extra chart; fields 0, 2 and 5 are not charted. For
        /// "0;12.5;0;150.2;40.1;0;3.3;9", arterial gets 150.2, venous 40.1, carbogen 12.5,
        /// perfusion 3.3 and extra 9.
        /// </summary>
        private void ThrowDataInGraphs(string dataInText)
        {
            //Parsing incoming data
            string[] dataInParts = dataInText.Split(';');
            // A record needs eight fields. A shorter one is not charted, but is still written to
            // data.csv.
            if (dataInParts.Length < 8) { return; }

            OxygenChart.Series[0].Points.AddXY(DateTime.Now.ToOADate(), dataInParts[3]);
            OxygenChart.Series[1].Points.AddXY(DateTime.Now.ToOADate(), dataInParts[4]);

            CarbogenFLowChart.Series[0].Points.AddXY(DateTime.Now.ToOADate(), dataInParts[1]);
            
            PerfusionSolutionFlowChart.Series[0].Points.AddXY(DateTime.Now.ToOADate(), dataInParts[6]);

            ExtraChart.Series[0].Points.AddXY(DateTime.Now.ToOADate(), dataInParts[7]);

            // The range is applied again after every record, so a fixed window's ends keep
            // following the clock.
            updateChartScaling();
        }

        /// <summary>
        /// Sets the X range of all four charts from chartScale. The maximum is always the current
        /// time. The minimum is either NaN, which leaves it to the chart's automatic scaling, or
        /// chartScale minutes earlier. With chartScale 15 at 12:30, the window runs from 12:15 to
        /// 12:30.
        /// </summary>
        private void updateChartScaling()
        {
            if (chartScale == 0) //normal
            {
                OxygenChart.ChartAreas[0].AxisX.Minimum = double.NaN;
            }
            else
            {
                OxygenChart.ChartAreas[0].AxisX.Minimum = DateTime.Now.AddMinutes(-1 * chartScale).ToOADate();
            }
            OxygenChart.ChartAreas[0].AxisX.Maximum = DateTime.Now.ToOADate();

            if (chartScale == 0) //normal
            {
                CarbogenFLowChart.ChartAreas[0].AxisX.Minimum = double.NaN;
            }
            else
            {
                CarbogenFLowChart.ChartAreas[0].AxisX.Minimum = DateTime.Now.AddMinutes(-1 * chartScale).ToOADate();
            }
            CarbogenFLowChart.ChartAreas[0].AxisX.Maximum = DateTime.Now.ToOADate();

            if (chartScale == 0) //normal
            {
                PerfusionSolutionFlowChart.ChartAreas[0].AxisX.Minimum = double.NaN;
            }
            else
            {
                PerfusionSolutionFlowChart.ChartAreas[0].AxisX.Minimum = DateTime.Now.AddMinutes(-1 * chartScale).ToOADate();
            }
            PerfusionSolutionFlowChart.ChartAreas[0].AxisX.Maximum = DateTime.Now.ToOADate();

            if (chartScale == 0) //normal
            {
                ExtraChart.ChartAreas[0].AxisX.Minimum = double.NaN;
            }
            else
            {
                ExtraChart.ChartAreas[0].AxisX.Minimum = DateTime.Now.AddMinutes(-1 * chartScale).ToOADate();
            }
            ExtraChart.ChartAreas[0].AxisX.Maximum = DateTime.Now.ToOADate();

        }
    }

}
