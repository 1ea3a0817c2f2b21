/*
 * Holds the caller's member name, file path and line number together with the local time of
 * construction; Logger builds one per logging call, so Timestamp marks when that call was made.
 */
using System;

namespace Common.Helper
{
    class Trace
    {
        public string CallingMethod { get; private set; }
        public string CallingFilePath { get; private set; }
        public int CallingFileLineNumber { get; private set; }
        public DateTime Timestamp { get; private set; }

        public Trace(string callingMethod, string callingFilePath, int callingFileLineNumber)
        {
            CallingMethod = callingMethod;
            CallingFilePath = callingFilePath;
            CallingFileLineNumber = callingFileLineNumber;
            Timestamp = DateTime.Now;
        }
    }
}
