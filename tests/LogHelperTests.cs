/*
 * Each test logs a text marked with a fresh Guid and then searches the whole MediII.log for it, so
 * entries from earlier runs cannot make it pass.
 */
using System;
using System.IO;
using Xunit;

namespace MediII.Common.Tests
{
    public class LogHelperTests
    {
        static string Log()
        {
            // FileShare.ReadWrite lets the file be read while the logger may still hold it open
            // for writing.
            using (StreamReader reader = new StreamReader(new FileStream("MediII.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Fact]
        public void LogInfoWritesTheTextWithItsCategoryAndSeverity()
        {
            string text = "info " + Guid.NewGuid();
            LogHelper.LogInfo(text, LogCatagories.MQAccess);

            Assert.Matches("MQAccess Information: .*" + text, Log());
        }

        [Fact]
        public void LogErrorOfAnExceptionWritesItsInnerExceptionToo()
        {
            string outer = "outer " + Guid.NewGuid(), inner = "inner " + Guid.NewGuid();
            LogHelper.LogError(new Exception(outer, new InvalidOperationException(inner)));

            string log = Log();
            // Each exception in the chain is written with its depth as a prefix: 0 for the outer
            // exception and 1 for its inner one.
            Assert.Contains("0:Message = " + outer, log);
            Assert.Contains("1:Message = " + inner, log);
        }
    }
}
