// Replacement for the ServiceStack client (not served by NuGet), written from the project's callers:
// the server-event messages and the handler delegate (the stream format is described in ServerEventsClient.cs).
namespace ServiceStack
{
    public delegate void ServerEventCallback(ServerEventsClient source, ServerEventMessage msg);

    /// <summary>One event of the stream: "data: [Channel@]Op.Target Json", with its "id:".</summary>
    public class ServerEventMessage
    {
        public long EventId { get; set; }
        /// <summary>The whole data of the event: the selector, a space, the JSON.</summary>
        public string Data { get; set; }
        public string Channel { get; set; }
        /// <summary>The selector, e.g. "UpdateToken@cmd.UpdateToken" or "cmd.onConnect".</summary>
        public string Selector { get; set; }
        /// <summary>The JSON after the selector.</summary>
        public string Json { get; set; }
        /// <summary>The part of the selector before the dot (e.g. "cmd").</summary>
        public string Op { get; set; }
        /// <summary>The part of the selector after the dot (e.g. "onConnect").</summary>
        public string Target { get; set; }
    }

    /// <summary>The first event of a stream (cmd.onConnect): the subscription and its timings.</summary>
    public class ServerEventConnect : ServerEventMessage
    {
        public string Id { get; set; }
        public long HeartbeatIntervalMs { get; set; }
        public long IdleTimeoutMs { get; set; }
    }

    /// <summary>Sent by the server (cmd.onUpdate) when the subscription's channels changed.</summary>
    public class ServerEventUpdate : ServerEventMessage
    {
        public string Id { get; set; }
        public string[] Channels { get; set; }
    }

    public static class ServerEventNumberExtensions
    {
        /// <summary>The ServiceStack conversion the callers use on HeartbeatIntervalMs / IdleTimeoutMs.</summary>
        public static int ToInt(this long value) => checked((int)value);
    }
}
