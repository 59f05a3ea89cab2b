/*
 * Writes protocol traffic and diagnostic lines to a per-day text file named by LogSetting, masking
 * sensitive fields first. Raw frames enter through ConvertMessage (delimited frames, control bytes
 * rendered as bracketed hex such as "[1c]") or ConvertMessageJson (JSON bodies). These pass the
 * text to WriteLog or WriteJsonLog, which find the command code, run HideSensitiveData or
 * HideJsonSensitiveData, prefix a timestamp, thread id and connection tag, and append one line.
 * SetCommSetting should be called before writing so the connection tag can be built; until then
 * the tag is empty. RemoveLogAsDays separately deletes dated log files older than LogSetting.Days,
 * and the file stream is a local of each write method rather than a field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using POSLinkCore;
using POSLinkCore.CommunicationSetting;

namespace POSLinkCommon
{
    /// <summary>
    /// Log
    /// </summary>
    internal class Log
    {
        /// <summary>
        /// The size is checked right after the day's file is opened; once the file is larger than
        /// this, its whole content is discarded and the new entry becomes its first line.
        /// </summary>
        private const int MaxFileLength = 31457280; //max size 30MB

        /// <summary>
        /// log type that error or debug
        /// </summary>
        internal enum LogTypeEnum
        {
            /// <summary>
            /// Written whenever logging is enabled, whatever the configured level.
            /// </summary>
            ERROR,
            /// <summary>
            /// Written only when LogSetting.Level is DEBUG; ConvertMessage and ConvertMessageJson
            /// always log at this type.
            /// </summary>
            DEBUG
        }

        /// <summary>
        /// Selects how WriteLog and WriteJsonLog prefix and mask msg. Empty appends msg untouched.
        /// Send and Receive mask by command and keep the text after "[03]". The MultiCommand
        /// variants mask the same way but drop whatever follows "[03]". WriteJsonLog treats only
        /// Send and Receive specially.
        /// </summary>
        internal enum ConvertMessageTypeEnum
        {
            Empty,
            Send,
            Receive,
            MultiCommandSend,
            MultiCommandReceive
        }

        /// <summary>
        /// Read on every write; WriteLog and WriteJsonLog also rewrite FilePath while normalising
        /// it, so the stored value can change after the first call.
        /// </summary>
        internal LogSetting LogSetting { get; set; }
        /// <summary>
        /// Tag chosen by SetCommSetting. It labels each line, decides which setting type the header
        /// code casts to, and in WriteJsonLog the value "CustomerComm" makes the last character of
        /// a Send body be held back from masking.
        /// </summary>
        private string _commType;
        /// <summary>
        /// Source of Ip and Port for the TCP, SSL, HTTP and HTTPS line headers.
        /// </summary>
        private CommunicationSetting _commSetting;

        /// <summary>
        /// Constructor
        /// </summary>
        internal Log()
        {
            // Logging follows whatever defaults LogSetting has until the caller replaces or edits
            // it.
            LogSetting = new LogSetting();
        }

        /// <summary>
        /// Maps the concrete setting type to a tag. The four built-in types must match exactly, so
        /// a subclass of TcpSetting gets no tag. Custom and AIDL settings are recognised by their
        /// direct base class, so a deeper subclass does not match either. When nothing matches, the
        /// previous tag is kept. commSetting must not be null, since GetType is called on it.
        /// </summary>
        internal void SetCommSetting(CommunicationSetting commSetting)
        {
            _commSetting = commSetting;

            if (_commSetting.GetType() == typeof(TcpSetting))
            {
                _commType = "TCP";
                return;
            }

            if (_commSetting.GetType() == typeof(SslSetting))
            {
                _commType = "SSL";
                return;
            }

            if (_commSetting.GetType() == typeof(HttpSetting))
            {
                _commType = "HTTP";
                return;
            }

            if (_commSetting.GetType() == typeof(HttpsSetting))
            {
                _commType = "HTTPS";
                return;
            }

            if (_commSetting.GetType().BaseType == typeof(CustomerCommunicationSetting))
            {
                _commType = "CustomerComm";
                return;
            }

            if (_commSetting.GetType().BaseType == typeof(AidlSetting))
            {
                _commType = "AIDL";
            }
        }

        /// <summary>
        /// Appends one line for msg. The steps run in order: normalise and create the log
        /// directory, open today's file, empty it if it is over MaxFileLength, build the masked
        /// body according to type, then add the level, thread and connection header. Nothing is
        /// written when logging is disabled or the file cannot be opened.
        /// </summary>
        internal void WriteLog(LogTypeEnum logType, string msg,
            ConvertMessageTypeEnum type = ConvertMessageTypeEnum.Empty, bool hasEmptyLineBefore = false)
        {
            if (!LogSetting.Enabled)
                return;

            // An empty path or the ".\" path resolves to the process's current directory, and the
            // absolute result is stored back into LogSetting for later calls.
            if (string.IsNullOrEmpty(LogSetting.FilePath) || LogSetting.FilePath == ".\\")
            {
                LogSetting.FilePath = Environment.CurrentDirectory + Path.DirectorySeparatorChar;
            }
            else
            {
                // A trailing separator is ensured so the file name can be concatenated directly.
                if (!LogSetting.FilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    LogSetting.FilePath += Path.DirectorySeparatorChar.ToString();
                }

                DirectoryInfo dir = null;
                try
                {
                    dir = new DirectoryInfo(LogSetting.FilePath);
                }
                catch (Exception)
                {
                    // An unusable path falls back to "", which makes the file name relative to the
                    // current directory; on the next call the empty path is resolved to the
                    // current directory.
                    LogSetting.FilePath = "";
                }

                if (dir != null && !dir.Exists)
                {
                    try
                    {
                        // A failure to create the directory takes the same fallback as an invalid
                        // path.
                        Directory.CreateDirectory(LogSetting.FilePath);
                    }
                    catch (Exception)
                    {
                        LogSetting.FilePath = "";
                    }
                }
            }

            string staticstr = DateTime.Now.ToString("yyyyMMdd");
            // One file per day: FileName "POSLog" gives "POSLog" followed by the eight-digit date
            // and ".txt". RemoveLogAsDays relies on the date sitting right after the name.
            string logFile = LogSetting.FilePath + LogSetting.FileName + staticstr + ".txt";
            FileStream fileinfo = null;

            // Up to three immediate attempts, with no wait between them, are made to open the
            // file. After the third failure the entry is dropped without error.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    fileinfo = new FileStream(logFile, FileMode.Append, FileAccess.Write);
                }
                catch (Exception)
                {
                    if (i == 2)
                    {
                        return;
                    }

                    continue;
                }

                break;
            }


            // Truncation rather than rotation: the current day's content is discarded. An
            // Append-mode stream cannot move before its original end, so the file is reopened for
            // read and write before SetLength cuts it to zero.
            if (fileinfo != null && fileinfo.Length > MaxFileLength)
            {
                fileinfo.Close();
                fileinfo = new FileStream(logFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                fileinfo.Seek(0, SeekOrigin.Begin);
                fileinfo.SetLength(0);
            }

            string logValue = "";
            string command = "";
            // The escaped form of the 0x1C separator as produced by ConvertMessage; the masking
            // code finds fields by this text, not by raw bytes.
            string fieldSeparator = "[1c]";
            string fieldAdditionalData = "";

            if (type == ConvertMessageTypeEnum.Send)
            {
                logValue = "Send Message =";
                int index = msg.IndexOf(fieldSeparator);
                if (index >= 0)
                {
                    // The command code is the three characters before the first separator. When
                    // those are "000", it sits after the separator instead, skipping the four
                    // characters of "[1c]": for "...000[1c]A28[1c]..." the command becomes "A28".
                    command = msg.Substring(index - 3, 3);
                    if (command == "000")
                    {
                        command = msg.Substring(index + 4, 3);
                    }

                    // Anything after the escaped end marker is kept apart so masking sees only the
                    // framed part; HideSensitiveData strips and re-adds "[03]" itself.
                    int endIndex = msg.IndexOf("[03]");
                    fieldAdditionalData = msg.Substring(endIndex + 4, msg.Length - endIndex - 4);
                    msg = msg.Substring(0, endIndex + 4);
                    logValue += HideSensitiveData(command, msg);
                    string temp = "";
                    // A single trailing character is shown as two lowercase hex digits in
                    // brackets, e.g. "A" (0x41) becomes "[41]"; a longer tail is appended as it
                    // is.
                    if (fieldAdditionalData.Length == 1)
                    {
                        temp += "[";
                        temp += ((fieldAdditionalData[0] >> 4) & 0xf).ToString("x");
                        temp += (fieldAdditionalData[0] & 0xf).ToString("x");
                        temp += "]";
                        logValue += temp;
                    }
                    else
                    {
                        logValue += fieldAdditionalData;
                    }
                }
                else
                {
                    // Without a separator there is no command to look up, so the text is logged
                    // unmasked.
                    logValue += msg;
                }
            }
            else if (type == ConvertMessageTypeEnum.MultiCommandSend)
            {
                // Same command lookup and masking as Send, but the text after "[03]" is discarded
                // rather than logged.
                logValue = "Before Encode Send Message =";
                int index = msg.IndexOf(fieldSeparator);
                if (index >= 0)
                {
                    command = msg.Substring(index - 3, 3);
                    if (command == "000")
                    {
                        command = msg.Substring(index + 4, 3);
                    }

                    int endIndex = msg.IndexOf("[03]");
                    msg = msg.Substring(0, endIndex + 4);
                    logValue += HideSensitiveData(command, msg);
                }
                else
                {
                    logValue += msg;
                }
            }
            else if (type == ConvertMessageTypeEnum.Receive)
            {
                logValue = "Receive Message =";
                int index = msg.IndexOf(fieldSeparator);
                if (index >= 0)
                {
                    // In a received frame the command code is read from the three characters right
                    // after the first "[1c]", with no "000" check.
                    command = msg.Substring(index + 4, 3);
                    int endIndex = msg.IndexOf("[03]");
                    fieldAdditionalData = msg.Substring(endIndex + 4, msg.Length - endIndex - 4);
                    msg = msg.Substring(0, endIndex + 4);
                    logValue += HideSensitiveData(command, msg);
                    string temp = "";
                    if (fieldAdditionalData.Length == 1)
                    {
                        temp += "[";
                        temp += ((fieldAdditionalData[0] >> 4) & 0xf).ToString("x");
                        temp += (fieldAdditionalData[0] & 0xf).ToString("x");
                        temp += "]";
                        logValue += temp;
                    }
                    else
                    {
                        logValue += fieldAdditionalData;
                    }
                }
                else
                {
                    logValue += msg;
                }
            }
            else if (type == ConvertMessageTypeEnum.MultiCommandReceive)
            {
                // Like Receive, minus the trailing data after "[03]".
                logValue = "After Decode Receive Message =";
                int index = msg.IndexOf(fieldSeparator);
                if (index >= 0)
                {
                    command = msg.Substring(index + 4, 3);
                    int endIndex = msg.IndexOf("[03]");
                    msg = msg.Substring(0, endIndex + 4);
                    logValue += HideSensitiveData(command, msg);
                }
                else
                {
                    logValue += msg;
                }
            }
            else
            {
                // Empty: msg is logged verbatim with no "Message =" prefix.
                logValue += msg;
            }

            // A millisecond timestamp and the managed thread id go into the header, so interleaved
            // calls from several threads can be told apart.
            int id = Thread.CurrentThread.ManagedThreadId;
            string dateStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            // The writer wraps the stream opened above; closing it at the end also closes the
            // file.
            StreamWriter wr = new StreamWriter(fileinfo);

            // The blank line is written before the level check, so it appears even when a DEBUG
            // entry is filtered out.
            if (hasEmptyLineBefore)
            {
                wr.WriteLine("");
            }

            if (logType == LogTypeEnum.ERROR)
            {
                // For socket and HTTP transports the header also carries the endpoint, as in
                // "[TCP: <ip>:<port>]". If the cast fails, logValue is written without any header.
                if (_commType == "TCP")
                {
                    TcpSetting setting = _commSetting as TcpSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "ERROR:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "SSL")
                {
                    SslSetting setting = _commSetting as SslSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "ERROR:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "HTTP")
                {
                    HttpSetting setting = _commSetting as HttpSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "ERROR:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "HTTPS")
                {
                    HttpsSetting setting = _commSetting as HttpsSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "ERROR:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else
                {
                    // CustomerComm, AIDL, or no SetCommSetting yet: only the tag is shown, which
                    // is "[]" when _commType is null.
                    logValue = "[" + dateStr + "]" + "ERROR:" +
                               new string(' ', 1) + "[ " + id + " ]" + "[" + _commType + "]" + logValue;
                }

                wr.WriteLine(logValue);
            }
            else if (logType == LogTypeEnum.DEBUG && LogSetting.Level == LogSetting.LogLevel.DEBUG)
            {
                // DEBUG entries pass only when the configured level is DEBUG; the header has the
                // same layout as the ERROR branch with the DEBUG label.
                if (_commType == "TCP")
                {
                    TcpSetting setting = _commSetting as TcpSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "DEBUG:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "SSL")
                {
                    SslSetting setting = _commSetting as SslSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "DEBUG:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "HTTP")
                {
                    HttpSetting setting = _commSetting as HttpSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "DEBUG:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "HTTPS")
                {
                    HttpsSetting setting = _commSetting as HttpsSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "DEBUG:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else
                {
                    logValue = "[" + dateStr + "]" + "DEBUG:" +
                               new string(' ', 1) + "[ " + id + " ]" + "[" + _commType + "]" + logValue;
                }

                wr.WriteLine(logValue);
            }

            wr.Close();
            if (fileinfo != null)
            {
                fileinfo.Close();
            }
        }

        /// <summary>
        /// Counterpart of WriteLog for JSON payloads with the same directory, daily file, retry and
        /// truncation handling. Masking is driven by the "command" member of the JSON body, only
        /// Send messages are masked, and there is no blank-line option.
        /// </summary>
        internal void WriteJsonLog(LogTypeEnum logType, string msg,
            ConvertMessageTypeEnum type = ConvertMessageTypeEnum.Empty)
        {
            if (!LogSetting.Enabled)
                return;

            if (string.IsNullOrEmpty(LogSetting.FilePath) || LogSetting.FilePath == ".\\")
            {
                LogSetting.FilePath = Environment.CurrentDirectory + Path.DirectorySeparatorChar;
            }
            else
            {
                if (!LogSetting.FilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    LogSetting.FilePath += Path.DirectorySeparatorChar.ToString();
                }

                DirectoryInfo dir = null;
                try
                {
                    dir = new DirectoryInfo(LogSetting.FilePath);
                }
                catch (Exception)
                {
                    LogSetting.FilePath = "";
                }

                if (dir != null && !dir.Exists)
                {
                    try
                    {
                        Directory.CreateDirectory(LogSetting.FilePath);
                    }
                    catch (Exception)
                    {
                        LogSetting.FilePath = "";
                    }
                }
            }

            string staticstr = DateTime.Now.ToString("yyyyMMdd");
            string logFile = LogSetting.FilePath + LogSetting.FileName + staticstr + ".txt";
            FileStream fileinfo = null;

            for (int i = 0; i < 3; i++)
            {
                try
                {
                    fileinfo = new FileStream(logFile, FileMode.Append, FileAccess.Write);
                }
                catch (Exception)
                {
                    if (i == 2)
                    {
                        return;
                    }

                    continue;
                }

                break;
            }

            if (fileinfo != null && fileinfo.Length > MaxFileLength)
            {
                fileinfo.Close();
                fileinfo = new FileStream(logFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                fileinfo.Seek(0, SeekOrigin.Begin);
                fileinfo.SetLength(0);
            }

            string logValue = "";
            string requestLine = "";
            string command = "";
            // Start of the JSON body; anything before it in a Send is treated as the HTTP request
            // line and headers.
            string requestLine1 = "{";
            string requestLine2 = "";
            if (type == ConvertMessageTypeEnum.Send)
            {
                logValue = "Send Message =";

                // index > 0 means a request line is present, 0 means the body alone, and -1 means
                // no JSON, which is logged as it is.
                int index = msg.IndexOf(requestLine1);
                if (index > 0)
                {
                    // http send data rule: POST http://ip:port Request-line\r\nRequest-headers\r\n\r\nMessage-data
                    requestLine = msg.Substring(0, index);
                    msg = msg.Substring(index, msg.Length - index);
                    // For CustomerComm the final character is split off so it is not part of the
                    // text scanned and masked, then appended after the masked body.
                    if (_commType == "CustomerComm")
                    {
                        requestLine2 = msg.Substring(msg.Length - 1, 1);
                        msg = msg.Substring(0, msg.Length - 1);
                    }

                    // Matches a JSON member such as "command":"UpdateResourceFile" written without
                    // spaces; whitespace around the colon would not match.
                    string pattern = @"""command"":""[^""]*""";
                    string command2 = "";
                    try
                    {
                        TimeSpan matchTimeout = TimeSpan.FromSeconds(5);
                        RegexOptions options = RegexOptions.None;
                        // The five-second timeout bounds the scan; on timeout the method returns
                        // and the entry is not written.
                        MatchCollection matches = Regex.Matches(msg, pattern, options, matchTimeout);

                        foreach (Match match in matches)
                        {
                            // The first 11 characters are "command":" with its quotes and the last
                            // one is the closing quote, so only the value remains: the
                            // 30-character match for UpdateResourceFile gives Substring(11, 18),
                            // the 18-character name.
                            command2 = match.Value.Substring(11, match.Value.Length - 12);
                            // The request line and masked body are appended once per match; with
                            // no "command" member only the "Send Message =" prefix is logged.
                            logValue += requestLine;
                            logValue += HideJsonSensitiveData(command2, msg);
                        }
                    }
                    catch (RegexMatchTimeoutException)
                    {
                        return;
                    }

                    if (_commType == "CustomerComm")
                    {
                        logValue += requestLine2;
                    }
                }
                else if (index == 0)
                {
                    // Body without a request line: same masking and CustomerComm handling, with
                    // nothing placed before the body.
                    if (_commType == "CustomerComm")
                    {
                        requestLine2 = msg.Substring(msg.Length - 1, 1);
                        msg = msg.Substring(0, msg.Length - 1);
                    }

                    string pattern = @"""command"":""[^""]*""";
                    string command2 = "";
                    try
                    {
                        TimeSpan matchTimeout = TimeSpan.FromSeconds(5);
                        RegexOptions options = RegexOptions.None;
                        MatchCollection matches = Regex.Matches(msg, pattern, options, matchTimeout);

                        foreach (Match match in matches)
                        {
                            command2 = match.Value.Substring(11, match.Value.Length - 12);
                            logValue += HideJsonSensitiveData(command2, msg);
                        }
                    }
                    catch (RegexMatchTimeoutException)
                    {
                        return;
                    }

                    if (_commType == "CustomerComm")
                    {
                        logValue += requestLine2;
                    }
                }
                else
                {
                    // No "{" at all: the text is logged unmasked.
                    logValue += msg;
                }
            }
            else if (type == ConvertMessageTypeEnum.Receive)
            {
                // Received JSON is logged without masking.
                logValue = "Receive Message =";
                logValue += msg;
            }
            else
            {
                logValue += msg;
            }

            // Same header layout as WriteLog: timestamp, level, thread id and connection tag.
            int id = Thread.CurrentThread.ManagedThreadId;
            string dateStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

            if (logType == LogTypeEnum.ERROR)
            {
                if (_commType == "TCP")
                {
                    TcpSetting setting = _commSetting as TcpSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "ERROR:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "SSL")
                {
                    SslSetting setting = _commSetting as SslSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "ERROR:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "HTTP")
                {
                    HttpSetting setting = _commSetting as HttpSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "ERROR:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "HTTPS")
                {
                    HttpsSetting setting = _commSetting as HttpsSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "ERROR:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else
                {
                    logValue = "[" + dateStr + "]" + "ERROR:" +
                               new string(' ', 1) + "[ " + id + " ]" + "[" + _commType + "]" + logValue;
                }

                // The writer is created only for an entry that passes the level check; the Close
                // below handles the stream when the entry is filtered.
                StreamWriter wr = new StreamWriter(fileinfo);
                wr.WriteLine(logValue);
                wr.Close();
            }
            else if (logType == LogTypeEnum.DEBUG && LogSetting.Level == LogSetting.LogLevel.DEBUG)
            {
                if (_commType == "TCP")
                {
                    TcpSetting setting = _commSetting as TcpSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "DEBUG:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "SSL")
                {
                    SslSetting setting = _commSetting as SslSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "DEBUG:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "HTTP")
                {
                    HttpSetting setting = _commSetting as HttpSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "DEBUG:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else if (_commType == "HTTPS")
                {
                    HttpsSetting setting = _commSetting as HttpsSetting;
                    if (setting != null)
                    {
                        logValue = "[" + dateStr + "]" + "DEBUG:" +
                                   new string(' ', 1) + "[ " + id + " ]" + "[" + _commType +
                                   ": " + setting.Ip + ":" + setting.Port + "]" + logValue;
                    }
                }
                else
                {
                    logValue = "[" + dateStr + "]" + "DEBUG:" +
                               new string(' ', 1) + "[ " + id + " ]" + "[" + _commType + "]" + logValue;
                }

                StreamWriter wr = new StreamWriter(fileinfo);
                wr.WriteLine(logValue);
                wr.Close();
            }

            if (fileinfo != null)
            {
                fileinfo.Close();
            }
        }

        /// <summary>
        /// Deletes dated log files older than LogSetting.Days days. The monitor on this instance
        /// serialises concurrent cleanup runs, and each early return releases it before leaving.
        /// </summary>
        internal void RemoveLogAsDays()
        {
            Monitor.Enter(this);
            // Zero or a negative value turns cleanup off.
            if (LogSetting.Days <= 0)
            {
                Monitor.Exit(this);
                return;
            }
            // baseLen is the position where the eight-digit date starts in a file name, that is,
            // the length of the name prefix.
            int baseLen = 6;
            string sourceFile = LogSetting.FileName;
            if (sourceFile == "")
            {
                // With no configured name the pattern falls back to "POSLog*.txt", whose prefix is
                // six characters.
                sourceFile = "POSLog*.txt";
                baseLen = 6;
            }
            else
            {
                try
                {
                    // FileName "POSLog.txt" gives the pattern "POSLog*.txt" and baseLen 6; a name
                    // without extension, such as "POSLog", gives "POSLog*".
                    string fileName = Path.GetFileNameWithoutExtension(sourceFile);
                    string extesion = Path.GetExtension(sourceFile);
                    sourceFile = fileName + "*" + extesion;
                    baseLen = fileName.Length;
                }
                catch (Exception)
                {
                    sourceFile = "POSLog*.txt";
                    baseLen = 6;
                }
            }

            string filePath = LogSetting.FilePath;
            // An empty path means the current directory, as in WriteLog.
            if (filePath == "")
            {
                filePath = "." + Path.DirectorySeparatorChar;
            }

            if (!filePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                filePath = filePath + Path.DirectorySeparatorChar;
            }

            DirectoryInfo dir;
            try
            {
                dir = new DirectoryInfo(filePath);
            }
            catch (Exception)
            {
                // An invalid path falls back to the current directory.
                filePath = "." + Path.DirectorySeparatorChar;
                dir = new DirectoryInfo(filePath);
            }

            DateTime today = DateTime.Today;
            if (!dir.Exists)
            {
                Monitor.Exit(this);
                return;
            }

            FileInfo[] files = new FileInfo[0];
            int filenum = 0;
            try
            {
                // Only the files that the log's own name pattern matches are examined. Files whose
                // name does not carry a parsable date at baseLen throw inside the loop and are skipped.
                files = dir.GetFiles(sourceFile);
                filenum = files.Length;
            }
            catch (Exception)
            {
                Monitor.Exit(this);
                return;
            }

            for (int i = 0; i < filenum; i++)
            {
                string fullName = files[i].FullName;
                string fileName = Path.GetFileName(fullName);
                try
                {
                    // Reads yyyyMMdd at baseLen: with baseLen 6, a name of "POSLog" plus eight
                    // digits plus ".txt" yields the eight digits. A name too short or without a
                    // valid date throws and is skipped.
                    string dateStr = fileName.Substring(baseLen, 8);
                    DateTime date = new DateTime(Convert.ToInt32(dateStr.Substring(0, 4)),
                        Convert.ToInt32(dateStr.Substring(4, 2)), Convert.ToInt32(dateStr.Substring(6, 2)));
                    // The age is in whole days from today at midnight, and deletion needs strictly
                    // more than Days: with Days 7 a file dated eight days ago is deleted and one
                    // dated seven days ago stays.
                    int d = Convert.ToInt32(today.Subtract(date).Days);
                    if (d > LogSetting.Days)
                    {
                        FileInfo fi = new FileInfo(fullName);
                        // A failing delete throws into the same catch, so that file is left in
                        // place for a later run.
                        fi.Delete();
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }

            Monitor.Exit(this);
        }

        /// <summary>
        /// Turns raw frame bytes into printable text and logs it at DEBUG. Outgoing frames are
        /// decoded as UTF-8; incoming ones as ISO-8859-1, which maps each byte to exactly one
        /// character. A null message logs an empty body.
        /// </summary>
        internal void ConvertMessage(byte[] message, ConvertMessageTypeEnum type)
        {
            string strData = "";
            if (message != null)
            {
                string orignstr;
                if (type == ConvertMessageTypeEnum.Send || type == ConvertMessageTypeEnum.MultiCommandSend)
                {
                    orignstr = Encoding.UTF8.GetString(message);
                }
                else
                {
                    orignstr = Encoding.GetEncoding("iso-8859-1").GetString(message);
                }

                for (int i = 0; i < orignstr.Length; i++)
                {
                    // Each character below 0x20 becomes bracketed lowercase hex, e.g. 0x02 gives
                    // "[02]" and 0x1C gives "[1c]", the exact forms WriteLog and HideSensitiveData
                    // search for.
                    if ((orignstr[i] >= 0x00) && (orignstr[i] < 0x20))
                    {
                        strData += "[";
                        strData += ((orignstr[i] >> 4) & 0xf).ToString("x");
                        strData += (orignstr[i] & 0xf).ToString("x");
                        strData += "]";
                    }
                    else
                    {
                        strData += orignstr[i].ToString();
                    }
                }
            }

            WriteLog(LogTypeEnum.DEBUG, strData, type);
        }

        /// <summary>
        /// JSON counterpart: the bytes are decoded as UTF-8 and passed to WriteJsonLog at DEBUG;
        /// null or empty input logs an empty body.
        /// </summary>
        internal void ConvertMessageJson(byte[] message, ConvertMessageTypeEnum type)
        {
            string orignstr;
            if (message == null || message.Length == 0)
            {
                orignstr = "";
            }
            else
            {
                orignstr = Encoding.UTF8.GetString(message);
                // When the frame starts with Common.Stx, its first character is shown as the
                // literal "[02]" and a final control byte as bracketed hex, e.g. a last byte 0x03
                // gives "[03]". Other frames are logged exactly as decoded.
                if (message[0] == Common.Stx)
                {
                    orignstr = "[02]" + orignstr.Substring(1, orignstr.Length - 1);

                    if (message[message.Length - 1] >= 0x00 && message[message.Length - 1] < 0x20)
                    {
                        string temp = "";
                        temp += "[";
                        temp += ((message[message.Length - 1] >> 4) & 0xf).ToString("x");
                        temp += (message[message.Length - 1] & 0xf).ToString("x");
                        temp += "]";
                        orignstr = orignstr.Substring(0, orignstr.Length - 1) + temp;
                    }
                }
            }


            WriteJsonLog(LogTypeEnum.DEBUG, orignstr, type);
        }
        
        /// <summary>
        /// hide sensitive data instead of card number
        /// </summary>
        /// <param name="command"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private string HideSensitiveData(string command, string msg)
        {
            // Works on the escaped text: it cuts at the first "[03]", splits on "[1c]" into fields
            // (field 0 is everything before the first separator), masks by command, applies the
            // shared index table, and rejoins the fields. Masking keeps the field count, so the
            // logged layout matches the frame.
            string[] responses = null;
            string[] subResponse = null;
            string[] fieldSeparators = {"[1c]"};
            string[] fieldSubSeparators = {"[1f]"};
            string[] fieldETX = {"[03]"};
            // Without "[03]" or without a command an empty string is returned, so the caller logs
            // only its prefix.
            int indexOfETX = msg.IndexOf("[03]");
            if (indexOfETX < 0)
            {
                //invalid message 
                return "";
            }

            if (string.IsNullOrEmpty(command))
            {
                return "";
            }

            msg = msg.Substring(0, indexOfETX);
            responses = msg.Split(fieldSeparators, StringSplitOptions.None);
            // For these commands field 4 holds subfields split on "[1f]", and the first one is
            // masked down to its last four characters.
            if (command == "T00" || command == "T02" || command == "T04" || command == "T06" || command == "T08")
            {
                if (responses.Length > 4)
                {
                    if (!string.IsNullOrEmpty(responses[4]))
                    {
                        subResponse = responses[4].Split(fieldSubSeparators, StringSplitOptions.None);
                        if (subResponse.Length > 0)
                        {
                            if (!string.IsNullOrEmpty(subResponse[0]))
                            {
                                // Only values longer than four characters are masked:
                                // "1234567890123456" becomes twelve '*' followed by "3456";
                                // shorter values stay as they are.
                                if (subResponse[0].Length > 4)
                                {
                                    subResponse[0] = new string('*', subResponse[0].Length - 4) +
                                                     subResponse[0].Substring(subResponse[0].Length - 4, 4);
                                }
                            }
                        }

                        responses[4] = string.Join(fieldSubSeparators[0], subResponse);
                    }
                }

                if (command == "T00" || command == "T02")
                {
                    // T00 and T02 also carry key=value pairs in which license numbers are masked;
                    // the field index differs per command, 10 and 7.
                    int tagLicenseIndex = -1;
                    if (command == "T00")
                    {
                        tagLicenseIndex = 10;
                    }
                    else if (command == "T02")
                    {
                        tagLicenseIndex = 7;
                    }

                    string[] LicenseTags = {"LICENSENO", "LICENSENUMBER"};
                    if (responses.Length > tagLicenseIndex)
                    {
                        if (!string.IsNullOrEmpty(responses[tagLicenseIndex]))
                        {
                            responses[tagLicenseIndex] =
                                MaskAdditionalInfo(responses[tagLicenseIndex], LicenseTags);
                        }
                    }
                }
            }
            else if (command == "T01" || command == "T03")
            {
                // T01 and T03 only mask license tags, found at fields 13 and 10.
                int tagLicenseIndex = -1;
                if (command == "T01")
                {
                    tagLicenseIndex = 13;
                }
                else if (command == "T03")
                {
                    tagLicenseIndex = 10;
                }

                string[] LicenseTags = {"LICENSENO", "LICENSENUMBER"};
                if (responses.Length > tagLicenseIndex)
                {
                    if (!string.IsNullOrEmpty(responses[tagLicenseIndex]))
                    {
                        responses[tagLicenseIndex] = MaskAdditionalInfo(responses[tagLicenseIndex], LicenseTags);
                    }
                }
            }
            else if (command == "T12")
            {
                // T12 masks subfields 1 to 3 of field 4, each down to its last four characters;
                // subfield 0 is kept.
                if (responses.Length > 4)
                {
                    if (!string.IsNullOrEmpty(responses[4]))
                    {
                        subResponse = responses[4].Split(fieldSubSeparators, StringSplitOptions.None);
                        if (subResponse.Length > 1)
                        {
                            if (!string.IsNullOrEmpty(subResponse[1]))
                            {
                                if (subResponse[1].Length > 4)
                                {
                                    subResponse[1] = new string('*', subResponse[1].Length - 4) +
                                                     subResponse[1].Substring(subResponse[1].Length - 4, 4);
                                }
                            }
                        }

                        if (subResponse.Length > 2)
                        {
                            if (!string.IsNullOrEmpty(subResponse[2]))
                            {
                                if (subResponse[2].Length > 4)
                                {
                                    subResponse[2] = new string('*', subResponse[2].Length - 4) +
                                                     subResponse[2].Substring(subResponse[2].Length - 4, 4);
                                }
                            }
                        }

                        if (subResponse.Length > 3)
                        {
                            if (!string.IsNullOrEmpty(subResponse[3]))
                            {
                                if (subResponse[3].Length > 4)
                                {
                                    subResponse[3] = new string('*', subResponse[3].Length - 4) +
                                                     subResponse[3].Substring(subResponse[3].Length - 4, 4);
                                }
                            }
                        }

                        responses[4] = string.Join(fieldSubSeparators[0], subResponse);
                    }
                }
            }
            else if (command == "A28")
            {
                // A28 keeps the first six and last four characters of field 2: a 16-character
                // value becomes six characters, six '*' and four characters. A value of ten or
                // fewer characters is replaced entirely by its length, e.g. "***:8".
                if (responses.Length > 2)
                {
                    if (!string.IsNullOrEmpty(responses[2]))
                    {
                        if (responses[2].Length > 10)
                        {
                            responses[2] = responses[2].Substring(0, 6) +
                                           new string('*', responses[2].Length - 10) +
                                           responses[2].Substring(responses[2].Length - 4, 4);
                        }
                        else
                        {
                            responses[2] = "***:" + responses[2].Length;
                        }
                    }
                }
            }
            else if (command == "A51")
            {
                // A51 also masks subfields 1 to 3 of field 22 and 0 to 1 of field 28, besides its
                // top-level fields in the table below.
                if (responses.Length > 22)
                {
                    if (!string.IsNullOrEmpty(responses[22]))
                    {
                        subResponse = responses[22].Split(fieldSubSeparators, StringSplitOptions.None);
                        int[] subIndex = {1, 2, 3};
                        subResponse = GetHideSensitiveFields(subResponse, subIndex);
                        responses[22] = string.Join(fieldSubSeparators[0], subResponse);
                    }
                }

                if (responses.Length > 28)
                {
                    if (!string.IsNullOrEmpty(responses[28]))
                    {
                        subResponse = responses[28].Split(fieldSubSeparators, StringSplitOptions.None);
                        int[] subIndex = {0, 1};
                        subResponse = GetHideSensitiveFields(subResponse, subIndex);
                        responses[28] = string.Join(fieldSubSeparators[0], subResponse);
                    }
                }
            }
            else if (command == "M00")
            {
                // M00 replaces every field from index 3 onward with its length, empty fields
                // included as "***:0"; M01 does the same from index 5.
                if (responses.Length > 3)
                {
                    for (int i = 3; i < responses.Length; i++)
                    {
                        responses[i] = "***:" + responses[i].Length;
                    }
                }
            }
            else if (command == "M01")
            {
                if (responses.Length > 5)
                {
                    for (int i = 5; i < responses.Length; i++)
                    {
                        responses[i] = "***:" + responses[i].Length;
                    }
                }
            }

            // Maps a command to field indexes replaced wholesale by "***:<length>". The table is
            // rebuilt on every call; of the commands handled above, only A51 also appears here.
            Dictionary<string, int[]> sensitiveMap = new Dictionary<string, int[]>();
            sensitiveMap.Add("A18", new int[] {3});
            sensitiveMap.Add("A29", new int[] {5, 6});
            sensitiveMap.Add("A31", new int[] {6, 7, 8, 9, 12});
            sensitiveMap.Add("A37", new int[] {5});
            sensitiveMap.Add("A41", new int[] {8, 9, 10});
            sensitiveMap.Add("A47", new int[] {5});
            sensitiveMap.Add("A50", new int[] {28});
            sensitiveMap.Add("A51", new int[] {6, 7, 8, 9, 13, 14, 19, 20, 21});
            sensitiveMap.Add("A76", new int[] {4});
            sensitiveMap.Add("A82", new int[] {6});
            sensitiveMap.Add("A84", new int[] {2});
            sensitiveMap.Add("A85", new int[] {5, 6});
            sensitiveMap.Add("A89", new int[] {5});
            sensitiveMap.Add("X00", new int[] {2});
            sensitiveMap.Add("X01", new int[] {5});
            Dictionary<string, int[]> commandIndexNeedHide = sensitiveMap;
            if (commandIndexNeedHide.ContainsKey(command))
            {
                responses = GetHideSensitiveFields(responses, commandIndexNeedHide[command]);
            }

            // The field count is unchanged, so the rejoined text keeps the frame's layout; "[03]"
            // is re-added because the cut removed it.
            msg = string.Join(fieldSeparators[0], responses);
            msg += fieldETX[0];
            return msg;
        }

        /// <summary>
        /// Only UpdateResourceFile messages are masked: each "data" string member is replaced by
        /// its length, e.g. "data":"abcdef" becomes "data":"***:6". Other commands get msg back
        /// unchanged; a regex timeout returns an empty string, so the caller logs only its prefix.
        /// </summary>
        private string HideJsonSensitiveData(string command, string msg)
        {
            if (command == "UpdateResourceFile")
            {
                // Define the regular expression pattern
                string pattern = @"""data"":""[^""]*""";
                try
                {
                    // Set a timeout interval of 5 seconds.
                    TimeSpan matchTimeout = TimeSpan.FromSeconds(5);

                    RegexOptions options = RegexOptions.None;
                    MatchCollection matches = Regex.Matches(msg, pattern, options, matchTimeout);

                    foreach (Match match in matches)
                    {
                        // The first eight characters are "data":" with its quotes and the last one
                        // is the closing quote, leaving the bare value whose length is logged.
                        string data = match.Value.Substring(8, match.Value.Length - 9);
                        // The whole matched "data" member is replaced, so an empty value is
                        // masked too and the same text elsewhere in the message is left alone.
                        msg = msg.Replace(match.Value, "\"data\":\"***:" + data.Length + "\"");
                    }
                }
                catch (RegexMatchTimeoutException)
                {
                    return "";
                }
            }

            return msg;
        }

        /// <summary>
        /// Replaces the listed indexes with "***:&lt;length&gt;" in place and returns the same
        /// array. Indexes past the end and empty values are skipped, so "123" becomes "***:3" while
        /// "" stays empty.
        /// </summary>
        private string[] GetHideSensitiveFields(string[] data, int[] hideIndexs)
        {
            string[] subResponse = data;
            for (int i = 0; i < hideIndexs.Length; i++)
            {
                if (subResponse.Length > hideIndexs[i])
                {
                    if (!string.IsNullOrEmpty(subResponse[hideIndexs[i]]))
                    {
                        subResponse[hideIndexs[i]] = "***:" + subResponse[hideIndexs[i]].Length;
                    }
                }
            }

            return subResponse;
        }

        /// <summary>
        /// Masks key=value items inside a "[1f]"-separated field. An item is masked only if it has
        /// exactly one '=' and its key equals a tag exactly, case included:
        /// "LICENSENO=AB123[1f]STATE=XY" becomes "LICENSENO=***:5[1f]STATE=XY". Empty input returns
        /// "".
        /// </summary>
        private string MaskAdditionalInfo(string data, string[] tagName)
        {
            if (string.IsNullOrEmpty(data))
            {
                return "";
            }

            string[] fieldSeparator2 = {"[1f]"};
            string fieldField3 = "[1f]";
            string[] infos = data.Split(fieldSeparator2, StringSplitOptions.None);
            for (int i = 0; i < infos.Length; i++)
            {
                string[] infoItem = infos[i].Split('=');
                if (infoItem.Length == 2)
                {
                    foreach (string t in tagName)
                    {
                        if (infoItem[0] == t)
                        {
                            infoItem[1] = "***:" + infoItem[1].Length;
                            infos[i] = infoItem[0] + "=" + infoItem[1];
                            break;
                        }
                    }
                }
            }

            return string.Join(fieldField3, infos);
        }
    }
}
