/*
 * Appends entries to text log files, returning 1 on success and 0 when any exception is swallowed.
 * Log uses a fixed path and FileLog a caller's path, both prefixing a timestamp, while FileTxtLog
 * writes only the GB2312 bytes of the message.
 */
using System;
using System.IO;
using System.Text;

namespace ZenmeLor.Framework.Logging {
    /// <summary>
    /// Error 的摘要说明。
    /// </summary>
    public class Error {
        private const string FILE_NAME = @"c:\syslog.txt";
        public static int Log(string message) {
            try {
                lock (FILE_NAME) {
                    StreamWriter sw = null;
                    if (File.Exists(FILE_NAME))
                        sw = File.AppendText(FILE_NAME);
                    else
                        sw = File.CreateText(FILE_NAME);
                    using (sw) {
                        // Writing "\n" through WriteLine emits two line breaks, leaving a blank
                        // line before each entry.
                        sw.WriteLine("\n");
                        sw.WriteLine(DateTime.Now.ToString()+message);
                        sw.Close();
                    }
                }
                return 1;
            } catch (Exception) {
                return 0;
            }
        }

		public static int FileLog(string filename,string message)
		{
			try
			{
				// Interning maps equal path strings to one object, so calls that spell the same
				// path the same way wait on each other.
				lock(string.Intern(filename))
				{
					StreamWriter sw = null;
					if (File.Exists(filename))
						sw = File.AppendText(filename);
					else
						sw = File.CreateText(filename);
					using(sw)
					{
						sw.WriteLine ("\n");
						sw.WriteLine (DateTime.Now.ToString()+" : "+message);
						sw.Close();
					}
				}
				return 1;
			}
			catch(Exception)
			{
				return 0;
			}
		}

	public static int FileTxtLog(string filename, string message) {
		int Ret = 0;
		FileStream file = null;	
		try 
		{	
			lock(string.Intern(filename)) 
			{
				file = new FileStream(filename,
					FileMode.OpenOrCreate,
					FileAccess.ReadWrite);
				int FileLength = 0;
				if(file.Length != 0)
					FileLength = (int)file.Length;
				// Seeking to the current length makes the write an append, and an empty file gives
				// offset 0.
				file.Seek(FileLength,SeekOrigin.Begin);
				file.Write(Encoding.GetEncoding("GB2312").GetBytes(message+"\n"),0,Encoding.GetEncoding("GB2312").GetByteCount(message+"\n"));
				file.Flush();
				file.Close(); 
			}
			Ret = 1;
		} 
		catch(Exception)
		{
		} 
		finally
		{
			if(file != null)
			{
				file.Dispose();
				file = null;
			}
		}
		return Ret;

	}
    }
}
