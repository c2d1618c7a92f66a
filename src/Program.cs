using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace MobilePhoneSpeaker
{
    static class Program
    {

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Win32 ShowWindow command values.
        /// </summary>
        private const int SW_RESTORE = 9;
        private const int SW_NORMAL = 1;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only one copy runs. A second launch hands focus to the first copy and exits without
            // opening a form.
            Process instance = RunningInstance();
            if (instance == null)
                Application.Run(new Form1());
            else
                HandleRunningInstance(instance);
        }


        /// <summary>
        /// retun the running instance of the current application
        /// </summary>
        /// <returns>retuns a process which represent this running instance,if it is the fist instance then it return null</returns>
        public static Process RunningInstance()
        {
            // Candidates are found by process name; the current process is skipped by its Id
            // below.
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            //Loop through the running processes in with the same name 
            foreach (Process process in processes)
            {
                //Ignore the current process 
                if (process.Id != current.Id)
                {
                    //Make sure that the process is running from the exe file.
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                        //Return the other process instance.  
                        return process;
                    }
                }
            }

            //No other instance was found, return null.  
            return null;
        }


        public static void HandleRunningInstance(Process instance)
        {

            // The window is found by its exact title text. If no top-level window has that title,
            // hWnd is zero and the calls that use it have no effect.
            IntPtr hWnd = FindWindow(null, Global.softwareName);
            ShowWindowAsync(hWnd, SW_NORMAL);
            // Restoring through the other process's own main window handle also covers a minimised
            // window that the title lookup misses.
            ShowWindowAsync(instance.MainWindowHandle, SW_RESTORE);
            SetForegroundWindow(hWnd);
        }

		[DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
    }
}
