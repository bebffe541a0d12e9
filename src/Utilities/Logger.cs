/*
 * Appends timestamped lines to log.txt in the directory of the assembly that contains Logger,
 * opening and closing the file on every call. LogInfo and LogError differ in their [INFO ] or
 * [ERROR] tag, and LogError uses WriteLine on a message that already ends in a newline, which
 * leaves an empty line after each error. Any exception while writing is swallowed, so logging
 * never throws to callers.
 */
using System;
using System.IO;
using System.Reflection;

namespace Utilities
{
    public static class Logger
    {
        public static string AssemblyDirectory
        {
            get
            {
				string codeBase = Assembly.GetExecutingAssembly ().GetName ().CodeBase;
				string localPath = new System.Uri(codeBase).LocalPath;
				return Path.GetDirectoryName(localPath);
            }
        }

		static bool CanWrite(string path)
		{
			return true;
		}

        public static void LogInfo(string text)
        {
			if (!CanWrite (LogFile))
				return;

            try
            {
                using (StreamWriter sw = File.AppendText(LogFile))
                {
                    string msg = String.Format("{0} {1} [INFO ] {2}{3}", 
                        DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), text, Environment.NewLine);

                    sw.Write(msg);
                }
            }
            catch { }
        }

        public static void LogError(string text)
        {
			if (!CanWrite (LogFile))
				return;
			
            try
            {
				using (StreamWriter sw = File.AppendText(LogFile))
                {
                    string msg = String.Format("{0} {1} [ERROR] {2}{3}",
                        DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), text, Environment.NewLine);

                    sw.WriteLine(msg);
                }
            }
            catch { }
        }

        public static string LogFile
        {
            get {
                return Path.Combine(AssemblyDirectory, "log.txt");
			}
        }
    }
}
