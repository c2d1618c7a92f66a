using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its recording state in statics and works in the current directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MobilePhoneSpeaker.Tests
{
    /// <summary>
    /// Runs each test in a working directory of its own, which is deleted afterwards.
    /// </summary>
    public abstract class WorkingDirectoryTest : IDisposable
    {
        private readonly string _previousDirectory = Environment.CurrentDirectory;
        protected readonly string WorkingDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        protected WorkingDirectoryTest()
        {
            Directory.CreateDirectory(WorkingDirectory);
            Environment.CurrentDirectory = WorkingDirectory;
        }

        public virtual void Dispose()
        {
            Environment.CurrentDirectory = _previousDirectory;
            Directory.Delete(WorkingDirectory, true);
        }

        /// <summary>Shows a main window as Program does.</summary>
        protected static Form1 ShowForm1()
        {
            Form1 form = new Form1();
            form.Show();
            Pump(100);
            return form;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Handles the window's messages and timers for a while.</summary>
        protected static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
