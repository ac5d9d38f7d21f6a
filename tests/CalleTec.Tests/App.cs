using System;
using System.IO;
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
}
