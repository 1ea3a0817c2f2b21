/*
 * Logging enumerations: verbosity level, output destination and message severity.
 */
namespace StandardHelper.Enum
{
    public enum LoggerLevel
    {
        Normal,
        Debug,
        Verbose
    }

    public enum LoggerDest
    {
        Eventlog,
        File
    }

    public enum LoggerType
    {
        Error,
        Warning,
        Info
    }
}
