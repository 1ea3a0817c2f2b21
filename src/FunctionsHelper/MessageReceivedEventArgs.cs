/*
 * Event data wrapping one MsgModels, with MsgType and MsgSubType read through from it on each
 * access.
 */
namespace Common.FunctionsHelper
{

    public class MessageReceivedEventArgs : EventArgs
    {
        public MsgModels MsgModels { get; private set; }
        public Enum.MsgType MsgType => this.MsgModels.MsgType;
        public Enum.MsgSubType MsgSubType => this.MsgModels.MsgSubType;

        public MessageReceivedEventArgs(MsgModels msgModels)
        {
            this.MsgModels = msgModels;
        }
    }
}
