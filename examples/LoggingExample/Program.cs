using System;
using System.Diagnostics;
using ZenmeLor.Framework.Logging;

namespace LoggingExample {
    /// <summary>
    /// LoggingExample.exe FILE MESSAGE INDEX: logs MESSAGE every way and reads event log entry INDEX back.
    /// </summary>
    class Program {
        static void Main(string[] args) {
            Console.WriteLine("Log: " + Error.Log(args[1]));
            Console.WriteLine("FileLog: " + Error.FileLog(args[0], args[1]));
            Console.WriteLine("FileTxtLog: " + Error.FileTxtLog(args[0], args[1]));
            Console.WriteLine("WriteEventLog: " + EventLogLib.WriteEventLog("LoggingExample", args[1], EventLogEntryType.Information, 1, 0, null));
            EventLogLib.EventLogType entry = EventLogLib.ReadEventLog("Application", int.Parse(args[2]));
            Console.WriteLine("Entry " + args[2] + ": " + entry.Source + " | " + entry.Message + " | " + entry.EventID);
        }
    }
}
