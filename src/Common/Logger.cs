/*
 * Static logger that turns a message or an exception, plus caller data supplied by the compiler,
 * into a formatted entry and writes it to the Windows event log. It falls back to Log.txt when the
 * text is too long or writing the entry fails. Every public method builds a Trace and funnels into
 * log; the Debug and Verbose variants first drop the entry when the threshold set by SetLogLevel
 * compares lower than their level. Error entries also pass through manageErrorHashTable, which,
 * when mail is enabled, queues at most one mail per distinct text per day through MailHelper. The
 * static constructor fixes the file path and event source name before any call, and file writes
 * are serialized.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Data.Entity.Validation;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using StandardHelper.Enum;

namespace Common.Helper
{
    public static class Logger
    {
        /// <summary>
        /// Threshold checked only by the Debug* and Verbose* methods; the plain Error, Warning and
        /// Info methods ignore it. Changed only through SetLogLevel.
        /// </summary>
        private static LoggerLevel _eventLevel = LoggerLevel.Debug;
        /// <summary>
        /// Readonly and set to Eventlog, so log always takes the event-log path; output to the file
        /// then happens only as overflow or fallback from logOnEventViewer.
        /// </summary>
        private static readonly LoggerDest _eventLogDest = LoggerDest.Eventlog;
        /// <summary>
        /// Used as the event source name and as the suffix of error mail subjects.
        /// </summary>
        private static readonly string _appName;
        /// <summary>
        /// Full path of Log.txt, built once in the static constructor and quoted in shortened
        /// event-log entries.
        /// </summary>
        private static readonly string _fileName;
        private static readonly long _maxDimensionFile = 10485760;      // 10Mb
        /// <summary>
        /// Maps the hash code of an error's text (message or stack trace) to the time a mail was
        /// last queued for it; it lives only in memory, so the throttle starts over with each
        /// process.
        /// </summary>
        private static readonly ConcurrentDictionary<int, DateTime> _errorHashTable;
        /// <summary>
        /// While false, manageErrorHashTable does nothing and no error mail is queued.
        /// </summary>
        private static bool _sendMail = false;
        /// <summary>
        /// Runs once before any member is used, so _fileName and _appName are ready for every call;
        /// a failed source registration is swallowed rather than stopping the type from
        /// initializing.
        /// </summary>
        static Logger()
        {
            _fileName = Path.Combine(FolderHelper.Current.Path, "Log.txt");
            _appName = AppDomain.CurrentDomain.FriendlyName;
            try
            {
                if (!EventLog.SourceExists(_appName))
                {
                    EventLog.CreateEventSource(_appName, "Application");
                }
            }
            catch
            {
                // Without the rights to register the source, writing the entry fails and the log goes to the file.
            }
            _errorHashTable = new ConcurrentDictionary<int, DateTime>();
        }
        
        /// <summary>
        /// Sets the threshold and whether Error entries may trigger mail; each call overwrites both
        /// values for all threads.
        /// </summary>
        public static void SetLogLevel(LoggerLevel eventLevel, bool sendMail = false)
        {
            _eventLevel = eventLevel;
            _sendMail = sendMail;
        }

        #region Log
        /// <summary>
        /// Error, Warning and Info always log at Normal level whatever _eventLevel is; the compiler
        /// fills the three caller parameters at each call site, and the default event IDs are 1000,
        /// 2000 and 3000 by type.
        /// </summary>
        public static void Error(string message, int idEvent = 1000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Error, LoggerLevel.Normal);
        }
        public static void Warning(string message, int idEvent = 2000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Warning, LoggerLevel.Normal);
        }
        public static void Info(string message, int idEvent = 3000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Info, LoggerLevel.Normal);
        }

        /// <summary>
        /// Exception overloads pass a null message, so the entry is built from the exception and
        /// its inner chain instead.
        /// </summary>
        public static void Error(Exception ex, int idEvent = 1000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Error, LoggerLevel.Normal);
        }
        public static void Warning(Exception ex, int idEvent = 2000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Warning, LoggerLevel.Normal);
        }
        public static void Info(Exception ex, int idEvent = 3000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Info, LoggerLevel.Normal);
        }
        #endregion

        #region DebugLog
        /// <summary>
        /// Debug variants return early when the configured level sorts below Debug in the enum's
        /// order; otherwise they log with level Debug.
        /// </summary>
        public static void DebugError(string message, int idEvent = 1000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Debug)
            {
                return;
            }
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Error, LoggerLevel.Debug);
        }
        public static void DebugWarning(string message, int idEvent = 2000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Debug)
            {
                return;
            }
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Warning, LoggerLevel.Debug);
        }
        public static void DebugInfo(string message, int idEvent = 3000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Debug)
            {
                return;
            }
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Info, LoggerLevel.Debug);
        }

        public static void DebugError(Exception ex, int idEvent = 1000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Debug)
            {
                return;
            }
            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Error, LoggerLevel.Debug);
        }
        public static void DebugWarning(Exception ex, int idEvent = 2000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Debug)
            {
                return;
            }
            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Warning, LoggerLevel.Debug);
        }
        public static void DebugInfo(Exception ex, int idEvent = 3000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Debug)
            {
                return;
            }
            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Info, LoggerLevel.Debug);
        }
        #endregion

        public static string Trace(string message, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            return $"   [{callingFilePath}->{callingMethod}:{callingFileLineNumber}]{Environment.NewLine}{message}";
        }

        #region VerboseLog
        /// <summary>
        /// Verbose variants make the same check against LoggerLevel.Verbose, so whether they pass
        /// under the default Debug threshold depends on how the enum orders the two values.
        /// </summary>
        public static void VerboseError(string message, int idEvent = 1000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Verbose)
            {
                return;
            }
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Error, LoggerLevel.Verbose);
        }
        public static void VerboseWarning(string message, int idEvent = 2000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Verbose)
            {
                return;
            }
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Warning, LoggerLevel.Verbose);
        }
        public static void VerboseInfo(string message, int idEvent = 3000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Verbose)
            {
                return;
            }
            log(null, message, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Info, LoggerLevel.Verbose);
        }

        public static void VerboseError(Exception ex, int idEvent = 1000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Verbose)
            {
                return;
            }
            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Error, LoggerLevel.Verbose);
        }
        public static void VerboseWarning(Exception ex, int idEvent = 2000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Verbose)
            {
                return;
            }
            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Warning, LoggerLevel.Verbose);
        }
        public static void VerboseInfo(Exception ex, int idEvent = 3000, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            if (_eventLevel < LoggerLevel.Verbose)
            {
                return;
            }

            log(ex, null, idEvent, new Trace(callingMethod, callingFilePath, callingFileLineNumber), LoggerType.Info, LoggerLevel.Verbose);
        }
        #endregion

        /// <summary>
        /// Log an exception.
        /// </summary>
        /// <param name = "ex" > The exception that occurred.</param>
        /// <param name="idEvent">Id message</param>
        private static void log(Exception ex, string message, int idEvent, Trace trace, LoggerType type, LoggerLevel level)
        {
            // Every public method ends here. With _eventLogDest fixed to Eventlog this branch is
            // taken each time, and the message is built inside logOnEventViewer instead.
            if (_eventLogDest == LoggerDest.Eventlog)
            {
                logOnEventViewer(ex, message, idEvent, trace, type, level);
                return;
            }
            // The string builder is used only when ex is null; the exception builder also expands
            // inner exceptions.
            var logMessage = ex == null ? messageBuilder(message, trace, level) : messageBuilder(ex, trace, level);
            if (type == LoggerType.Error)
            {
                // Only Error entries reach the mail throttle; warnings and info never send mail.
                manageErrorHashTable(ex, message, logMessage);
            }
            logOnFile(logMessage, idEvent, type, level);
        }

        /// <summary>
        /// Writes one entry to the event log, mapping LoggerType to the entry type, and diverts to
        /// the file when the text exceeds 409600 characters or WriteEntry throws.
        /// </summary>
        private static void logOnEventViewer(Exception ex, string message, int idEvent, Trace trace, LoggerType type, LoggerLevel level)
        {
            var logMessage = ex == null ? messageBuilder(message, trace, level) : messageBuilder(ex, trace, level);
            if (type == LoggerType.Error)
            {
                // Runs before the length check, so a mail, when enabled, carries the full text
                // even if the event-log entry is shortened.
                manageErrorHashTable(ex, message, logMessage);
            }
            // Se il messaggio è troppo lungo lo salvo su file e metto in eventlog il messaggio abbreviato (limite eventlog 32K)
            if (logMessage.Length > 409600)
            {
                // Example: a 500,000-character entry is written whole to Log.txt, then replaced by
                // a pointer to the file, its first 350 characters and [...]; if WriteEntry then
                // fails too, the shortened text is also appended to the file.
                logOnFile(logMessage, idEvent, type, level);
                logMessage = $"Please see file {_fileName} for the complete log entry.{Environment.NewLine}{logMessage.Substring(0, 350)}{Environment.NewLine}[...]";
            }
            try
            {
                // Error is the default, so any LoggerType other than Warning or Info is written as
                // an error entry.
                var entry = EventLogEntryType.Error;
                if (type == LoggerType.Warning)
                {
                    entry = EventLogEntryType.Warning;
                }
                else if (type == LoggerType.Info)
                {
                    entry = EventLogEntryType.Information;
                }
                EventLog.WriteEntry(_appName, logMessage, entry, idEvent);
            }
            catch
            {
                // Any exception from WriteEntry sends the same text, possibly already shortened,
                // to the file instead.
                logOnFile(logMessage, idEvent, type, level);
            }
        }

        // Threads that log at the same time take turns on the file.
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void logOnFile(string logMessage, int idEvent, LoggerType type, LoggerLevel level)
        {
            // Each record gets a three-line header of level, event ID and type, then the message,
            // then a line of 14 dashes as separator.
            var sb = new StringBuilder();
            sb.AppendLine($"Level: [{level}]");
            sb.AppendLine($"ID   : [{idEvent}]");
            sb.AppendLine($"Event: [{type}]");
            sb.AppendLine(logMessage);
            sb.AppendLine("-".PadRight(14, '-'));
            // Exceptions from the file calls are not caught in this method and propagate to the
            // public logging call.
            File.AppendAllText(_fileName, sb.ToString());
            var fi = new FileInfo(_fileName);
            // Se è troppo grande, mantengo ultime 'n' righe.
            if (fi.Length > _maxDimensionFile)
            {
                // Trims from the front by character count. Example: at 10,485,860 bytes,
                // 10,485,860 - 10,485,760 + 1 = 101 characters are cut, which for single-byte text
                // leaves 10,485,759 bytes; the cut ignores record boundaries, so the first
                // remaining record may be partial.
                int sizeToRemove = Convert.ToInt32(fi.Length - _maxDimensionFile) + 1;

                // The whole file is read into memory and rewritten each time the limit is crossed;
                // since the size stays just under the limit, this repeats on almost every later
                // write.
                var strFile = File.ReadAllText(_fileName);
                strFile = strFile.Substring(sizeToRemove);
                File.WriteAllText(_fileName, strFile);
            }
        }

        /// <summary>Compila il messaggio di log con le info dell'eccezione.</summary>
        private static string messageBuilder(Exception ex, Trace trace, LoggerLevel level)
        {
            var sb = new StringBuilder();

            // The timestamp is when the Trace was created, formatted with the G pattern of the
            // current culture (short date, long time).
            var dt = trace.Timestamp.ToString("G");

            sb.AppendLine("* [" + dt + "] *** Exception type: '" + ex.GetType().Name + "' - Begin ***");
            sb.AppendLine();
            sb.AppendLine($"Level : [{level}]");
            sb.AppendLine("File  : '" + trace.CallingFilePath + "'");
            sb.AppendLine("Method: '" + trace.CallingMethod + "'");
            sb.AppendLine($"Line  : '{trace.CallingFileLineNumber}'");
            sb.AppendLine();
            sb.AppendLine(">Message: " + ex.Message);
            sb.AppendLine(">Trace:   " + ex.StackTrace);
            sb.AppendLine();
            sb.AppendLine("*** Exception type: '" + ex.GetType().Name + "' - End *****");
            sb.AppendLine();

            var t = string.Empty;
            var t1 = string.Empty;

            // A validation exception at the top level gets one block per entity result, listing
            // each failing property with its error message.
            if (ex is DbEntityValidationException dbEx)
            {
                foreach (var validationErrors in dbEx.EntityValidationErrors)
                {
                    sb.AppendLine("*" + t + "*** Inner exception type: '" + ex.GetType().Name + "' - Begin ***");
                    sb.AppendLine();
                    foreach (var validationError in validationErrors.ValidationErrors)
                    {
                        sb.AppendLine(t1 + ">Entity: " + validationError.PropertyName);
                        sb.AppendLine(t1 + ">ValidationErrors: " + validationError.ErrorMessage);
                    }
                    sb.AppendLine();
                    sb.AppendLine("***" + t + " Inner exception type: '" + ex.GetType().Name + "' - End *****");
                    sb.AppendLine();
                }
            }

            // Walks the whole inner chain. Each level appends two stars to t and two spaces to t1,
            // so the first inner block opens with four stars and no indent, the second with six
            // stars and lines indented by two spaces, and so on.
            for (var e1 = ex.InnerException; e1 != null; e1 = e1.InnerException)
            {
                // Inner validation exceptions list their per-property errors in place of their
                // message and stack trace.
                if (e1 is DbEntityValidationException dbInnerEx)
                {
                    foreach (var validationErrors in dbInnerEx.EntityValidationErrors)
                    {
                        sb.AppendLine("*" + t + "*** Inner exception type: '" + e1.GetType().Name + "' - Begin ***");
                        sb.AppendLine();
                        foreach (var validationError in validationErrors.ValidationErrors)
                        {
                            sb.AppendLine(t1 + ">Entity: " + validationError.PropertyName);
                            sb.AppendLine(t1 + ">ValidationErrors: " + validationError.ErrorMessage);
                        }
                        sb.AppendLine();
                        sb.AppendLine("***" + t + " Inner exception type: '" + e1.GetType().Name + "' - End *****");
                        sb.AppendLine();
                    }
                }
                else
                {
                    sb.AppendLine("*" + t + "*** Inner exception type: '" + e1.GetType().Name + "' - Begin ***");
                    sb.AppendLine();
                    sb.AppendLine(t1 + ">Message: " + e1.Message);
                    sb.AppendLine(t1 + ">Trace:   " + e1.StackTrace);
                    sb.AppendLine();
                    sb.AppendLine("***" + t + " Inner exception type: '" + e1.GetType().Name + "' - End *****");
                    sb.AppendLine();
                }

                t += "**";
                t1 += "  ";
            }

            return sb.ToString();
        }

        /// <summary>Compila il messaggio di log con i parametri specificati.</summary>
        private static string messageBuilder(string message, Trace trace, LoggerLevel level)
        {
            // Same header layout as the exception builder, without stack trace or inner
            // exceptions.
            var sb = new StringBuilder();

            var dt = trace.Timestamp.ToString("G");

            sb.AppendLine("* [" + dt + "] *** Message - Begin ***");
            sb.AppendLine();
            sb.AppendLine($"Level : [{level}]");
            sb.AppendLine("File  : '" + trace.CallingFilePath + "'");
            sb.AppendLine("Method: '" + trace.CallingMethod + "'");
            sb.AppendLine($"Line  : '{trace.CallingFileLineNumber}'");
            sb.AppendLine();
            sb.AppendLine(">Message: " + message);
            sb.AppendLine();
            sb.AppendLine("*** Message - End *****");
            return sb.ToString();
        }

        /// <summary>
        /// Queues a mail for an Error entry at most once per day for each distinct text, and only
        /// when mail was enabled through SetLogLevel.
        /// </summary>
        private static void manageErrorHashTable(Exception ex, string message, string logMessage)
        {
            try
            {
                if (_sendMail)
                {
                    // The key hashes the message for string entries and the stack trace for
                    // exceptions, so the same exception thrown from the same place counts as a
                    // repeat even if its message differs.
                    var ht = (ex == null ? message : ex.StackTrace).GetHashCode();
                    if (_errorHashTable.TryGetValue(ht, out var d))
                    {
                        // Example: an error mailed at 09:00 is suppressed at 15:00 the same day;
                        // at 09:01 the next day more than a day has passed, so the stored time is
                        // reset and a new mail goes out.
                        if (DateTime.Now - d < new TimeSpan(1, 0, 0, 0))
                        {
                            return;
                        }
                        _errorHashTable[ht] = DateTime.Now;
                    }
                    else
                    {
                        _errorHashTable.TryAdd(ht, DateTime.Now);
                    }
                    // Texts under 409600 characters go in the body; longer ones go as an Error.txt
                    // attachment. Both calls leave from and to null, so MailHelper uses its Mail
                    // address for both and puts the message on the main queue.
                    if (logMessage.Length < 409600)
                    {
                        MailHelper.SendEmail("Error " + _appName, logMessage, null, null, null);
                    }
                    else
                    {
                        MailHelper.SendEmail("Error " + _appName, "See attachment", "Error.txt", attachContent: logMessage);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception here is logged as a new Error entry, which passes through this
                // method again for the new exception.
                Logger.Error(e);
            }
        }
    }
}
