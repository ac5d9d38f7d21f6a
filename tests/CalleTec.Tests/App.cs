using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalleTec.Tests
{
    /// <summary>
    /// Starts the program as a user does, through Program.Main on a thread of its own, in a new working
    /// directory, and reaches the window's controls.
    /// </summary>
    public sealed class App : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../"));
        public readonly Form1 Form;
        private readonly Thread thread;
        private Exception failure;

        public App()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            MethodInfo main = typeof(Form1).Assembly.GetType("CalleTec.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            thread = new Thread(() =>
            {
                try { main.Invoke(null, null); }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(Wait(() => Application.OpenForms.Count > 0 && Application.OpenForms[0].Visible), "the window did not open: " + failure);
            Form = (Form1)Application.OpenForms[0];
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        /// <summary>
        /// Chooses the controller stand-in's port and presses Connect.
        /// </summary>
        public void Connect()
        {
            Invoke(() =>
            {
                Get<ComboBox>("ConnectBox").SelectedItem = StandIn.Port;
                Get<Button>("ConnectButton").PerformClick();
            });
            Assert.Equal("Connected: " + StandIn.Port, LastLog());
        }

        /// <summary>
        /// Presses Connect with no port chosen. Runs on the window's thread.
        /// </summary>
        public void ConnectToNoPort()
        {
            Get<ComboBox>("ConnectBox").SelectedIndex = -1;
            Get<Button>("ConnectButton").PerformClick();
        }

        public string LastLog()
        {
            return Invoke(() => Get<ListBox>("OutputList").Items.Cast<string>().LastOrDefault());
        }

        /// <summary>
        /// Raises what a user's click on the control raises.
        /// </summary>
        public static void Click(Control control)
        {
            var click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Raise(control, "OnClick", click);
            Raise(control, "OnMouseClick", click);
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        public T Invoke<T>(Func<T> read)
        {
            return (T)Form.Invoke(read);
        }

        public void Invoke(Action act)
        {
            Form.Invoke(act);
        }

        /// <summary>
        /// Waits up to ten seconds for the condition, read on the window's thread.
        /// </summary>
        public bool WaitFor(Func<bool> condition)
        {
            return Wait(() => Invoke(condition));
        }

        public static bool Wait(Func<bool> condition)
        {
            for (int i = 0; i < 100; i++)
            {
                if (condition()) { return true; }
                Thread.Sleep(100);
            }
            return false;
        }

        public void Dispose()
        {
            if (thread.IsAlive) { Invoke(Form.Close); }
            thread.Join(10000);
        }
    }

    /// <summary>
    /// A stand-in from stubs/, fed through its standard input and read from its standard output.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        private readonly Process process;

        private StandIn(string path, string arguments)
        {
            process = Process.Start(new ProcessStartInfo(App.Root + path, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
        }

        /// <summary>
        /// The controller stand-in, on its own port.
        /// </summary>
        public static StandIn Controller()
        {
            var controller = new StandIn("stubs/controller/controller.sh", Port);
            Assert.True(App.Wait(() => File.Exists(Port)), "the controller's port did not appear");
            return controller;
        }

        public static StandIn PMStudio(string readings)
        {
            var pmstudio = new StandIn("stubs/PMStudio/PMStudio", "");
            pmstudio.Send(readings);
            return pmstudio;
        }

        public void Send(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        public string Receive()
        {
            var line = process.StandardOutput.ReadLineAsync();
            Assert.True(line.Wait(10000), "nothing came from " + process.StartInfo.FileName);
            return line.Result;
        }

        /// <summary>
        /// Stops it as a user does, so that the controller stand-in removes its port.
        /// </summary>
        public void Dispose()
        {
            if (process.HasExited) { return; }
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            process.WaitForExit(10000);
        }
    }
}
