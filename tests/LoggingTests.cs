/*
 * Exercises the Error file loggers and EventLogLib, each of which reports success as 1 and failure
 * as 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;
using ZenmeLor.Framework.Logging;

public class LoggingTests {
    private static string NewPath() {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    }

    [Fact]
    public void FileLogsAppendAndLogWritesTheSyslogFile() {
        string file = NewPath();
        Assert.Equal(1, Error.FileLog(file, "first"));
        Assert.Equal(1, Error.FileLog(file, "second"));
        // Each FileLog call appends three lines with the message on the third, so the second
        // message is at index 5. That line must also parse as a date once the message suffix is
        // removed.
        string[] lines = File.ReadAllLines(file);
        Assert.EndsWith(" : first", lines[2]);
        Assert.EndsWith(" : second", lines[5]);
        DateTime.Parse(lines[5].Replace(" : second", ""));

        string gbFile = NewPath();
        Assert.Equal(1, Error.FileTxtLog(gbFile, "日志一"));
        Assert.Equal(1, Error.FileTxtLog(gbFile, "日志二"));
        // FileTxtLog appends each message in GB2312 followed by a bare newline.
        Assert.Equal("日志一\n日志二\n", Encoding.GetEncoding("GB2312").GetString(File.ReadAllBytes(gbFile)));

        Assert.Equal(1, Error.Log("to the syslog"));
        Assert.Contains("to the syslog", File.ReadAllText(@"c:\syslog.txt"));
    }

    [Fact]
    public void EventLogEntriesAreReadBackByPosition() {
        // Points Mono's event log at a fresh local folder, so the two entries written next are at
        // positions 0 and 1.
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + NewPath());
        Assert.Equal(1, EventLogLib.WriteEventLog("LoggingTests", "one", EventLogEntryType.Information, 11, 0, null));
        Assert.Equal(1, EventLogLib.WriteEventLog("LoggingTests", "two", EventLogEntryType.Warning, 12, 0, null));
        EventLogLib.EventLogType first = EventLogLib.ReadEventLog("Application", 0);
        EventLogLib.EventLogType second = EventLogLib.ReadEventLog("Application", 1);
        Assert.Equal(("LoggingTests", "one", 11), (first.Source, first.Message, first.EventID));
        Assert.Equal(("LoggingTests", "two", 12), (second.Source, second.Message, second.EventID));
        // Reading past the last entry yields the default struct rather than throwing.
        Assert.Equal(default(EventLogLib.EventLogType), EventLogLib.ReadEventLog("Application", 2));
    }

    [Fact]
    public void FailuresAnswerZero() {
        // A file inside a directory that does not exist makes both file loggers fail.
        string missing = Path.Combine(NewPath(), "log.txt");
        Assert.Equal(0, Error.FileLog(missing, "lost"));
        Assert.Equal(0, Error.FileTxtLog(missing, "lost"));
        // An empty source makes the write fail, and its error text lands in the file that Log
        // writes.
        Assert.Equal(0, EventLogLib.WriteEventLog("", "lost", EventLogEntryType.Error, 1, 0, null));
        Assert.Contains("Source property was not set", File.ReadAllText(@"c:\syslog.txt"));
    }
}
