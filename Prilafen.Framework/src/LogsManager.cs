using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Prilafen.Framework
{
    /// <summary>
    /// The debug log: Utils.DebugPrint lines gathered while logging is on, appended to one file
    /// under the platform's logs path.
    /// </summary>
    public static class LogsManager
    {
        private static readonly object _lock = new object();
        private static readonly object _fileLock = new object();
        private static List<string> _lines = new List<string>();

        public static string GetDebugPath()
        {
            return Path.Combine(Platform.Implementation.GetLogsPath(), "debug.log");
        }

        /// <summary>
        /// Appends every gathered line to the debug log; the file exists afterwards even when
        /// nothing was gathered.
        /// </summary>
        public static Task WriteOutAsync()
        {
            return Task.Factory.StartNew(WriteOut);
        }

        /// <summary>
        /// Each line is written out as it comes, so a process the phone ends keeps its log. The
        /// first line gathered starts a write-out, which takes the lines that join it meanwhile.
        /// </summary>
        internal static void Add(string line)
        {
            bool first;
            lock (_lock)
            {
                first = _lines.Count == 0;
                _lines.Add(line);
            }

            if (first)
                WriteOutAsync();
        }

        internal static void WriteOut()
        {
            // Batches are taken and written under one lock, so they reach the file in order.
            lock (_fileLock)
            {
                List<string> lines;
                lock (_lock)
                {
                    lines = _lines;
                    _lines = new List<string>();
                }

                try
                {
                    File.AppendAllLines(GetDebugPath(), lines);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Failed to write out the debug log: " + e);
                }
            }
        }
    }
}
