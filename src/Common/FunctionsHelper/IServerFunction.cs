/*
 * Contract exposing message types, subtypes and a Functions value, plus GetModels taking
 * MsgModels.
 */
namespace Common.FunctionsHelper
{
    public interface IServerFunction
    {
        Enum.MsgType[] MsgTypes { get; }
        Enum.MsgSubType[] MsgSubTypes { get; }
        Enum.Functions Function { get; }

        void GetModels(MsgModels msg);
    }
}
