/*
 * Formats a message with the caller's file path, member name and line number, which the compiler
 * fills in, as an indented bracketed header line above the message.
 */
namespace Common.Helper
{
    public static class LogHelper
    {
        #region Trace
        public static string Trace(string message, [System.Runtime.CompilerServices.CallerMemberName] string callingMethod = "", [System.Runtime.CompilerServices.CallerFilePath] string callingFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int callingFileLineNumber = 0)
        {
            return $"   [{callingFilePath}->{callingMethod}:{callingFileLineNumber}]{System.Environment.NewLine}{message}";
        }
        #endregion
    }
}
