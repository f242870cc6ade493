/*
 * Writes entries to the Windows event log and reads single entries back through
 * System.Diagnostics.EventLog. Both methods catch every exception and record its message in the
 * fixed file through Error.Log instead of rethrowing it. A read is returned as a copy in the
 * nested EventLogType struct.
 */
using System;
using System.Diagnostics;

namespace ZenmeLor.Framework.Logging {
    /// <summary>
    /// 用于产生、读取EventLog 文件的方法集合
    /// </summary>
    public class EventLogLib {
        /// <summary>
        /// 写一条EventLog 日志
        /// </summary>
        /// <param name="source">EventLog 源，由机器名和其他的字符组成</param>
        /// <param name="message">EventLog 接受的参数</param>
        /// <param name="type">EventLog 类型</param>
        /// <param name="eventID">EventLog 发送到的事件编号</param>
        /// <param name="category">EventLog 的类别</param>
        /// <param name="rawData">The binary data associated with event message.</param>
        public static int WriteEventLog(string source, string message, EventLogEntryType type
                           , int eventID, short category, byte[] rawData) {
            try {
                // Static EventLog.WriteEntry passes the given source, type, ID, category and raw
                // bytes, and any failure yields 0.
                EventLog.WriteEntry(source, message, type, eventID, category, rawData);
                return 1;
            } catch (Exception exx) {
                Error.Log(exx.Message);
                return 0;
            }
        }
        
        /// <summary>
        /// 取得EventLog 日志的记录信息
        /// </summary>
        /// <param name="source">EventLog 源，由机器名和其他的字符组成</param>
        /// <param name="iNo">EventLog 发送事件的序列号</param>
        public static EventLogType ReadEventLog(string source, int iNo) {
            EventLogType curEventLog;
            curEventLog = new EventLogType();
            try {
                using (EventLog curEventFile = new EventLog()) {
                    // The source argument is assigned to Log, so it names the log to read, not an
                    // event source.
                    curEventFile.Log = source;

                    EventLogEntryCollection eventLogCol = curEventFile.Entries;
                    // Entries is indexed from 0, so an index at or beyond Count leaves every field
                    // at its default; with 10 entries, iNo 10 returns an empty struct.
                    if (iNo < eventLogCol.Count) {
                        EventLogEntry curEvent = eventLogCol[iNo];
                        curEventLog.MachineName = curEvent.MachineName;
                        curEventLog.UserName = curEvent.UserName;
                        curEventLog.TimeWritten = curEvent.TimeWritten;
                        curEventLog.Source = curEvent.Source;
                        curEventLog.Message = curEvent.Message;
                        curEventLog.EventID = curEvent.EventID;
                        curEventLog.Data = curEvent.Data;
                    }
                }
            } catch (Exception exx) {
                Error.Log(exx.Message);
            }

            // On failure or an out-of-range index the default struct comes back, with null strings
            // and Data, EventID 0 and TimeWritten at DateTime.MinValue, so the result alone does
            // not show whether an entry was found.
            return curEventLog;
        }

        /// <summary>
        /// EventLog 的结构
        /// </summary>
        public struct EventLogType {
            //客户名
            public string MachineName;
            //用户名
            public string UserName;
            //发送时间
            public DateTime TimeWritten;
            //发送源
            public string Source;
            //发送内容
            public string Message;
            //事件编号
            public int EventID;
            //事件附加的二进制数据
            public Byte[] Data;
        }
    }
}
