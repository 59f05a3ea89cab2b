using System;
using System.Runtime.InteropServices;

namespace POSLinkCore
{
    /// <summary>
    /// Describes the log file that every exchange is written to: whether logging is on, how much is
    /// written, where the daily file goes and how many days of files are kept.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F01")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LogSetting
    {
        /// <summary>
        /// ERROR writes errors only; DEBUG writes the whole exchange as well.
        /// </summary>
        [ComVisible(true)]
        public enum LogLevel
        {
            ERROR,
            DEBUG
        }

        private bool _enabled = false;
        private LogLevel _level = LogLevel.ERROR;
        private string _filePath = "";
        private string _fileName = "POSLog";
        private int _days = 30;

        /// <summary>
        /// Off by default, so nothing is written until a caller turns it on.
        /// </summary>
        public bool Enabled { get { return _enabled; } set { _enabled = value; } }
        /// <summary>
        /// ERROR by default.
        /// </summary>
        public LogLevel Level { get { return _level; } set { _level = value; } }
        /// <summary>
        /// The folder of the log files; empty means the working directory.
        /// </summary>
        public string FilePath { get { return _filePath; } set { _filePath = value; } }
        /// <summary>
        /// The start of each daily file's name, which the yyyyMMdd stamp and ".txt" follow.
        /// </summary>
        public string FileName { get { return _fileName; } set { _fileName = value; } }
        /// <summary>
        /// Files older than this many days are removed at the next exchange; zero or less keeps
        /// them all.
        /// </summary>
        public int Days { get { return _days; } set { _days = value; } }
    }
}
