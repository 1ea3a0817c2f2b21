/*
 * Message types and subtypes, paired by name prefix in EnumHelper.
 */
namespace Common.Enum
{
    public enum MsgType
    {
        None,
        application,
        Pipe
    }

    public enum MsgSubType
    {
        None,
        PipeRegister,
        PipeStartup,
        PipeFault,
        PipeUnRegister
    }
}
