/*
 * Appends diagnostic entries to a per-day text file under a Log folder in the current working
 * directory, creating the folder when needed. An entry holds a timestamp, the caller's message
 * and, when an exception is given, its message, type name and stack trace. ThreadAbortException is
 * dropped. Any failure while logging is swallowed, so callers never see an exception from it.
 */
using System;
using System.IO;

namespace MobilePhoneSpeaker
{
    /// <summary>
    /// for automatic debuging
    /// </summary>
    class LogTool
    {
        public static void WriteLog(string ExtraMsg, Exception e)
        {
            try
            {
                // Relative to the process's current directory, which is not necessarily the
                // executable's folder.
                string directory = Environment.CurrentDirectory + "\\Log";
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                
                // Named by the local date, as yyyyMMdd.log, so all entries from one calendar day
                // share a file.
                string file = System.IO.Path.Combine(directory, string.Format("{0}.log", DateTime.Now.Date.ToString("yyyyMMdd")));
                // Checked only after the folder has been created, so an abort still creates the
                // folder but writes nothing.
                if (e is System.Threading.ThreadAbortException) { return; }
                if (e != null)
                {
                    string logContent = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + e.Message;
                    string logContentDetail = string.Format("类型:{0}\r\n堆栈:{1})", e.GetType().Name, e.StackTrace);
                    // Opened in append mode, so earlier entries in the day's file are kept.
                    using (StreamWriter sw = new StreamWriter(file, true))
                    {
                        sw.WriteLine(logContent);
                        sw.WriteLine(ExtraMsg);
                        sw.WriteLine(logContentDetail);
                        sw.WriteLine();
                        sw.Close();
                    }

                }
                else
                {
                    // With no exception a timestamp, ExtraMsg and a blank line are written.
                    string logContent = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    using (StreamWriter sw = new StreamWriter(file, true))
                    {
                        sw.WriteLine(logContent);
                        sw.WriteLine(ExtraMsg);
                        sw.WriteLine();
                        sw.Close();
                    }
                }
            }
            catch (Exception ex) { }

        }
    }
}
