/*
 * Checks the log file opened from the configuration's Log entry. With the flags switched on, a
 * warning message is appended and the Log_START message is left out. A missing directory opens
 * nothing and leaves WriteStream null.
 */
using System.IO;
using System.Threading.Tasks;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.PrinterExtension.Managers;
using Xunit;

namespace CalraTec.V4Driver.Tests
{
    /// <summary>
    /// The log file the configuration's Log entry switches on, as the start opens it.
    /// </summary>
    public class LogFileTests
    {
        [Fact]
        public async Task SwitchedOnLevelsAreAppendedToTheLogFile()
        {
            // ReadSettings returns the parsed Configuration, whose Log entry supplies the flag
            // strings, directory and file name.
            ConfigurationLog log = (await StartTests.ReadSettings(TestFolder.Create())).Log;
            try
            {
                // These flags are static and shared by every test, so the finally block turns
                // FILE_WRITE off again whether or not an assert fails.
                LogManager.FILE_WRITE = ConfigurationLogExt.Bool(log.File);
                LogManager.WARN = ConfigurationLogExt.Bool(log.Warn);
                LogManager.TRACE = ConfigurationLogExt.Bool(log.Trace);
                Assert.True(LogFileManager.Instance.SyncCreateWriteStream<ConfigurationLog>(log));

                LogManager.Log(LogMessage.MSG021);
                LogManager.Log_START(LogMessage.MSG011);
                // Disposing the stream puts the written text on disk before it is read back.
                LogFileManager.Instance.WriteStream.Dispose();

                string text = File.ReadAllText(log.Directory.CreateFilePath(log.FileName));
                Assert.Contains("Warn\t", text);
                Assert.Contains("MSG021", text);
                // The Log_START message is not written under the shipped settings.
                Assert.DoesNotContain("MSG011", text);
            }
            finally
            {
                LogManager.FILE_WRITE = false;
            }
        }

        [Fact]
        public void MissingLogDirectoryOpensNoLog()
        {
            TestFolder.Create();
            ConfigurationLog log = new ConfigurationLog { Directory = "NoSuchFolder", FileName = "x.log", Encoding = "utf-8" };
            // The open fails and leaves no stream, instead of throwing.
            Assert.False(LogFileManager.Instance.SyncCreateWriteStream<ConfigurationLog>(log));
            Assert.Null(LogFileManager.Instance.WriteStream);
        }
    }
}
