// Replacement for the ServiceStack client (not served by NuGet), written from the project's callers:
// the server-events client, reading a real streamed HTTP response (text/event-stream) on a background thread.
//
// Wire format (the NERP server stand-in follows it; JSON as in ServiceClient.cs, names read case-insensitively):
//   Authenticate(dto): POST {baseUrl}json/reply/Authenticate, body {"UserName":..,"Password":..,"RememberMe":true};
//     answer 2xx AuthenticateResponse {"SessionId":..,"UserName":..}, or non-2xx (e.g. 401) with
//     {"ResponseStatus":{"ErrorCode":..,"Message":..}} which throws WebServiceException. Cookies the server sets
//     are kept; if it sets no "ss-id" cookie, the client sends Cookie "ss-id={SessionId}" on every later call
//     (ServiceClient calls, stream, heartbeats, subscriptions all share one CookieContainer).
//   Connect(): GET {baseUrl}event-stream[?channels=A,B]  (Accept: text/event-stream; channel names URL-encoded,
//     comma-separated; left out when there is none). Answer 200 with a body that stays open, UTF-8, flushed
//     after each event. A non-2xx answer, or a stream that ends before cmd.onConnect, fails Connect().
//   Events (SSE): lines "id: <long>" and "data: <selector> <json>", an empty line ends the event; lines
//     starting with ":" are comments (may be used as keep-alive); "event:"/"retry:" are ignored; several
//     "data:" lines are joined with "\n". <selector> is "[<channel>@]<op>.<target>", the JSON follows the
//     first space. The client handles:
//       cmd.onConnect {"Id":"<subscriptionId>","HeartbeatIntervalMs":10000,"IdleTimeoutMs":30000}
//         must be the first event: sets ConnectionInfo/SubscriptionId, completes Connect(), raises OnConnect
//         (and OnReconnect when it follows a reconnection), starts the heartbeats.
//       cmd.onHeartbeat [json]  optional: raises OnHeartbeat.
//       cmd.onUpdate {"Id":..,"Channels":["A","B"]}  optional (after a subscription change): raises OnUpdate.
//       anything else, e.g. "UpdateToken@cmd.UpdateToken {CallbackMessage JSON}": calls the handler registered
//         under <target> (RegisterHandlers), then OnCommand if <op> is "cmd", then OnMessage; the message has
//         EventId (id:), Data (whole data), Selector, Channel, Op, Target, Json (after the first space).
//   Heartbeat: every HeartbeatIntervalMs after cmd.onConnect (none when it is 0):
//     POST {baseUrl}event-heartbeat?id={subscriptionId} (empty body), answer 2xx (body ignored); on success
//     raises OnHeartbeat. A failure (e.g. 404 for an unknown subscription) closes the stream and reconnects.
//   SubscribeToChannels / UnsubscribeFromChannels: POST {baseUrl}event-subscribers/{subscriptionId} with
//     {"Id":"<id>","SubscribeChannels":["A"]} or {"Id":"<id>","UnsubscribeChannels":["A"]}, answer 2xx
//     (body ignored). Before Connect they only change the channels sent with event-stream?channels=.
//   Dispose(): POST {baseUrl}event-unregister?id={subscriptionId} (empty body, errors ignored), then closes.
//   When the stream breaks (error, server closes it, heartbeat failure) the client raises OnException and
//   reconnects with GET event-stream?channels=<current channels> after 1 s, 2 s, 4 s ... up to 30 s.
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ServiceStack.Text;

namespace ServiceStack
{
    public class ServerEventsClient : IDisposable
    {
        private readonly JsonServiceClient _client;
        private readonly object _gate = new object();
        private readonly Dictionary<string, ServerEventCallback> _handlers = new Dictionary<string, ServerEventCallback>();
        private readonly List<string> _channels = new List<string>();
        private readonly ManualResetEvent _stopped = new ManualResetEvent(false);
        private TaskCompletionSource<ServerEventConnect> _connectTcs;
        private HttpWebRequest _streamRequest;
        private Timer _heartbeatTimer;
        private Exception _heartbeatError;
        private int _generation;
        private int _retryDelayMs;
        private volatile bool _hasConnected;
        private volatile bool _disposed;

        public ServerEventsClient(string baseUri, params string[] channels)
        {
            _client = new JsonServiceClient(baseUri);
            BaseUri = _client.BaseUri;
            AddChannels(channels);
            // the open stream holds one connection: leave room for the calls beside it
            var servicePoint = ServicePointManager.FindServicePoint(new Uri(BaseUri));
            if (servicePoint.ConnectionLimit < 16)
            {
                servicePoint.ConnectionLimit = 16;
            }
        }

        public string BaseUri { get; }

        /// <summary>The JSON client on the same base URL, sharing the session cookies.</summary>
        public IServiceClient ServiceClient => _client;

        public string[] Channels
        {
            get { lock (_gate) return _channels.ToArray(); }
        }

        public ServerEventConnect ConnectionInfo { get; private set; }

        public string SubscriptionId => ConnectionInfo?.Id;

        public Action<ServerEventConnect> OnConnect { get; set; }
        public Action<ServerEventMessage> OnMessage { get; set; }
        public Action<ServerEventMessage> OnCommand { get; set; }
        public Action OnHeartbeat { get; set; }
        public Action<Exception> OnException { get; set; }
        public Action OnReconnect { get; set; }
        public Action<ServerEventUpdate> OnUpdate { get; set; }

        public AuthenticateResponse Authenticate(Authenticate request)
        {
            var response = _client.Post(request);
            _client.SetSessionId(response?.SessionId);
            return response;
        }

        /// <summary>Opens the event stream; completes when cmd.onConnect arrives.</summary>
        public Task<ServerEventConnect> Connect()
        {
            lock (_gate)
            {
                if (_disposed) throw new ObjectDisposedException(nameof(ServerEventsClient));
                if (_connectTcs != null) return _connectTcs.Task;
                _connectTcs = new TaskCompletionSource<ServerEventConnect>(TaskCreationOptions.RunContinuationsAsynchronously);
                new Thread(Run) { IsBackground = true, Name = "ServerEventsClient " + BaseUri }.Start();
                return _connectTcs.Task;
            }
        }

        public ServerEventsClient RegisterHandlers(Dictionary<string, ServerEventCallback> handlers)
        {
            if (handlers == null) return this;
            lock (_gate)
            {
                foreach (var entry in handlers)
                {
                    _handlers[entry.Key] = entry.Value;
                }
            }
            return this;
        }

        public void RemoveAllRegistrations()
        {
            lock (_gate) _handlers.Clear();
        }

        public void SubscribeToChannels(params string[] channels)
        {
            AddChannels(channels);
            UpdateSubscriber(new UpdateEventSubscriber { SubscribeChannels = channels });
        }

        public void UnsubscribeFromChannels(params string[] channels)
        {
            lock (_gate)
            {
                foreach (var channel in channels ?? new string[0]) _channels.Remove(channel);
            }
            UpdateSubscriber(new UpdateEventSubscriber { UnsubscribeChannels = channels });
        }

        public void Dispose()
        {
            HttpWebRequest request;
            TaskCompletionSource<ServerEventConnect> tcs;
            lock (_gate)
            {
                if (_disposed) return;
                _disposed = true;
                request = _streamRequest;
                _streamRequest = null;
                tcs = _connectTcs;
                _connectTcs = null;
            }
            _stopped.Set();
            StopHeartbeat();
            string id = SubscriptionId;
            if (_hasConnected && id != null)
            {
                try
                {
                    _client.SendRaw("POST", BaseUri + "event-unregister?id=" + Uri.EscapeDataString(id), null, 3000);
                }
                catch (Exception)
                {
                    // best effort: the server also drops it after its idle timeout
                }
            }
            try
            {
                request?.Abort();
            }
            catch (Exception)
            {
                // already closed
            }
            tcs?.TrySetCanceled();
        }

        private void AddChannels(string[] channels)
        {
            lock (_gate)
            {
                foreach (var channel in channels ?? new string[0])
                {
                    if (!string.IsNullOrEmpty(channel) && !_channels.Contains(channel)) _channels.Add(channel);
                }
            }
        }

        private void UpdateSubscriber(UpdateEventSubscriber body)
        {
            if (_disposed) throw new ObjectDisposedException(nameof(ServerEventsClient));
            string id = SubscriptionId;
            if (id == null) return; // not connected yet: the channels go with event-stream?channels=
            body.Id = id;
            _client.SendRaw("POST", BaseUri + "event-subscribers/" + Uri.EscapeDataString(id), JsonSerializer.SerializeToString(body));
        }

        // The reading thread: one stream after the other until Dispose.
        private void Run()
        {
            while (!_disposed)
            {
                Exception error;
                try
                {
                    ReadStream();
                    error = new IOException("The server closed the event stream");
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                StopHeartbeat();
                if (_disposed) return;
                error = Interlocked.Exchange(ref _heartbeatError, null) ?? error;
                if (!_hasConnected)
                {
                    TaskCompletionSource<ServerEventConnect> tcs;
                    lock (_gate)
                    {
                        tcs = _connectTcs;
                        _connectTcs = null; // a later Connect() may try again
                    }
                    tcs?.TrySetException(error);
                    return;
                }
                Raise(OnException, error);
                _retryDelayMs = _retryDelayMs == 0 ? 1000 : Math.Min(_retryDelayMs * 2, 30000);
                if (_stopped.WaitOne(_retryDelayMs)) return;
            }
        }

        private void ReadStream()
        {
            string url = BaseUri + "event-stream";
            var channels = Channels;
            if (channels.Length > 0)
            {
                url += "?channels=" + string.Join(",", channels.Select(Uri.EscapeDataString));
            }
            var request = _client.CreateRequest("GET", url);
            request.Accept = "text/event-stream";
            request.Timeout = 30000;
            request.ReadWriteTimeout = System.Threading.Timeout.Infinite;
            request.AllowReadStreamBuffering = false;
            lock (_gate)
            {
                if (_disposed) return;
                _streamRequest = request;
            }

            using (var response = JsonServiceClient.GetResponse(request))
            using (var reader = new StreamReader(response.GetResponseStream(), new UTF8Encoding(false)))
            {
                long eventId = 0;
                StringBuilder data = null;
                string line;
                while (!_disposed && (line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0)
                    {
                        if (data != null) Dispatch(eventId, data.ToString());
                        data = null;
                        continue;
                    }
                    if (line[0] == ':') continue;
                    int colon = line.IndexOf(':');
                    string field = colon < 0 ? line : line.Substring(0, colon);
                    string value = colon < 0 ? "" : line.Substring(colon + 1);
                    if (value.StartsWith(" ")) value = value.Substring(1);
                    if (field == "id")
                    {
                        long.TryParse(value, out eventId);
                    }
                    else if (field == "data")
                    {
                        data = data == null ? new StringBuilder(value) : data.Append('\n').Append(value);
                    }
                }
            }
        }

        private void Dispatch(long eventId, string data)
        {
            var msg = new ServerEventMessage { EventId = eventId, Data = data };
            int space = data.IndexOf(' ');
            msg.Selector = space < 0 ? data : data.Substring(0, space);
            msg.Json = space < 0 ? null : data.Substring(space + 1);
            string opTarget = msg.Selector;
            int at = opTarget.IndexOf('@');
            if (at >= 0)
            {
                msg.Channel = opTarget.Substring(0, at);
                opTarget = opTarget.Substring(at + 1);
            }
            int dot = opTarget.IndexOf('.');
            msg.Op = dot < 0 ? null : opTarget.Substring(0, dot);
            msg.Target = dot < 0 ? opTarget : opTarget.Substring(dot + 1);

            if (msg.Op == "cmd")
            {
                switch (msg.Target)
                {
                    case "onConnect":
                        ProcessConnect(msg);
                        return;
                    case "onHeartbeat":
                        Raise(OnHeartbeat);
                        return;
                    case "onUpdate":
                        var update = FromJson<ServerEventUpdate>(msg.Json);
                        CopyMessage(msg, update);
                        Raise(OnUpdate, update);
                        return;
                }
            }

            ServerEventCallback handler;
            lock (_gate) _handlers.TryGetValue(msg.Target ?? "", out handler);
            if (handler != null)
            {
                Raise(m => handler(this, m), msg);
            }
            if (msg.Op == "cmd") Raise(OnCommand, msg);
            Raise(OnMessage, msg);
        }

        private void ProcessConnect(ServerEventMessage msg)
        {
            var info = FromJson<ServerEventConnect>(msg.Json);
            CopyMessage(msg, info);
            if (string.IsNullOrEmpty(info.Id)) throw new InvalidDataException("cmd.onConnect without an Id: " + msg.Data);
            bool isReconnect = _hasConnected;
            ConnectionInfo = info;
            _hasConnected = true;
            _retryDelayMs = 0;
            StartHeartbeat(info);
            TaskCompletionSource<ServerEventConnect> tcs;
            lock (_gate) tcs = _connectTcs;
            tcs?.TrySetResult(info);
            Raise(OnConnect, info);
            if (isReconnect) Raise(OnReconnect);
        }

        private void StartHeartbeat(ServerEventConnect info)
        {
            lock (_gate)
            {
                int generation = ++_generation;
                _heartbeatTimer?.Dispose();
                _heartbeatTimer = null;
                if (_disposed || info.HeartbeatIntervalMs <= 0) return;
                int interval = (int)Math.Min(int.MaxValue, info.HeartbeatIntervalMs);
                _heartbeatTimer = new Timer(_ => Heartbeat(generation, info.Id, interval), null, interval, System.Threading.Timeout.Infinite);
            }
        }

        private void StopHeartbeat()
        {
            lock (_gate)
            {
                ++_generation;
                _heartbeatTimer?.Dispose();
                _heartbeatTimer = null;
            }
        }

        private void Heartbeat(int generation, string id, int interval)
        {
            if (_disposed || generation != _generation) return;
            try
            {
                _client.SendRaw("POST", BaseUri + "event-heartbeat?id=" + Uri.EscapeDataString(id), null, Math.Max(interval, 10000));
                if (_disposed || generation != _generation) return;
                Raise(OnHeartbeat);
                lock (_gate)
                {
                    if (!_disposed && generation == _generation) _heartbeatTimer?.Change(interval, System.Threading.Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                if (_disposed || generation != _generation) return;
                // close the stream: the reading thread reports the error and reconnects
                Interlocked.Exchange(ref _heartbeatError, ex);
                HttpWebRequest request;
                lock (_gate) request = _streamRequest;
                try
                {
                    request?.Abort();
                }
                catch (Exception)
                {
                    // already closed
                }
            }
        }

        private static T FromJson<T>(string json) where T : new()
        {
            return string.IsNullOrWhiteSpace(json) ? new T() : JsonSerializer.DeserializeFromString<T>(json) ?? new T();
        }

        private static void CopyMessage(ServerEventMessage from, ServerEventMessage to)
        {
            to.EventId = from.EventId;
            to.Data = from.Data;
            to.Channel = from.Channel;
            to.Selector = from.Selector;
            to.Json = from.Json;
            to.Op = from.Op;
            to.Target = from.Target;
        }

        private static void Raise(Action callback)
        {
            if (callback == null) return;
            try
            {
                callback();
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("ServerEventsClient callback failed: " + ex);
            }
        }

        private static void Raise<T>(Action<T> callback, T arg)
        {
            if (callback == null) return;
            try
            {
                callback(arg);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("ServerEventsClient callback failed: " + ex);
            }
        }

        /// <summary>Body of POST event-subscribers/{Id}.</summary>
        private class UpdateEventSubscriber
        {
            public string Id { get; set; }
            public string[] SubscribeChannels { get; set; }
            public string[] UnsubscribeChannels { get; set; }
        }
    }
}
