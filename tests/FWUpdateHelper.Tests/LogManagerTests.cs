/*
 * Logs a uniquely tagged message and checks that it appears in the log file beside the test
 * binaries.
 */
using System;
using System.IO;
using FWUpdateHelper.Managers;
using Xunit;

namespace FWUpdateHelper.Tests
{
    public class LogManagerTests
    {
        [Fact]
        public void LogLeavesTheMessageInTheLogFile()
        {
            // The GUID keeps this line distinct from lines that earlier runs appended.
            string msg = "---Exception---Test, msg = " + Guid.NewGuid();

            LogManager.Log(msg);

            string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FWUpdateHelper.log");
            Assert.Contains(msg, File.ReadAllText(logFile));
        }
    }
}
