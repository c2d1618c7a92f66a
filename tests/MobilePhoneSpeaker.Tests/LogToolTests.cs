/*
 * Checks the layout of the day's log file that LogTool.WriteLog appends to: an exception entry, a
 * plain entry, and that a thread abort is not logged.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace MobilePhoneSpeaker.Tests
{
    public class LogToolTests : WorkingDirectoryTest
    {
        [Fact]
        public void WriteLogAppendsExceptionsToTheDaysLogButNoThreadAbort()
        {
            try
            {
                throw new InvalidOperationException("device lost");
            }
            catch (Exception e)
            {
                LogTool.WriteLog("when stop capture", e);
            }
            LogTool.WriteLog("no exception", null);
            // The thread aborts itself and logs the ThreadAbortException; ResetAbort cancels the
            // abort so the thread ends normally and Join returns.
            Thread thread = new Thread(() =>
            {
                try
                {
                    Thread.CurrentThread.Abort();
                }
                catch (ThreadAbortException e)
                {
                    LogTool.WriteLog("aborted", e);
                    Thread.ResetAbort();
                }
            });
            thread.Start();
            thread.Join();

            // The fresh working directory means the file holds only this test's entries, starting
            // with the exception.
            string[] lines = File.ReadAllLines(Path.Combine(WorkingDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
            // The first line of an exception entry ends with the exception message after three
            // spaces.
            Assert.EndsWith("   device lost", lines[0]);
            Assert.Equal("when stop capture", lines[1]);
            Assert.Equal("类型:InvalidOperationException", lines[2]);
            // The stack trace line names the method that threw.
            Assert.Contains(nameof(WriteLogAppendsExceptionsToTheDaysLogButNoThreadAbort), lines[3]);
            // With no exception, a time line and the message; the abort adds nothing.
            Assert.Equal("", lines[lines.Length - 1]);
            Assert.Equal("no exception", lines[lines.Length - 2]);
            Assert.True(DateTime.TryParse(lines[lines.Length - 3], out _));
            Assert.DoesNotContain(lines, line => line.Contains("aborted"));
        }
    }
}
