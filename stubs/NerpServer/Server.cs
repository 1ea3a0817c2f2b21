// Stand-in for the NERP server (a server program, not rebuilt here), bound to 127.0.0.1 only.
// It speaks the wire format of the ServiceStack client replacement (stubs/ServiceStack), deserializes each
// request into the project's own DTO type and answers with the project's own response type:
// - Authenticate: the Base64-decoded user and password must match its own, else 401.
//   GetPublicKey (no session needed): an RSA public key made at start. LoginRequest: checks user and password
//   itself and records the request's session cookie as a session. LogoutRequest, HeartbeatRequest: their responses.
//   The event endpoints (heartbeat, subscribers, unregister) go by the subscription id alone.
// - Every other request, by its name, on an in-memory store per model type (Store.cs).
// - Server events: a stream per subscription (event-stream), heartbeats, channel (un)subscription, and
//   Send(channel, model) (also POST /nerp/send?channel=C&type=T with the model's JSON) pushing a CallbackMessage.
// It grants no licence and sets no licence flag.
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Common.Enum;
using Common.GlobalProperties;
using Common.Helper.Extention;
using Common.Interface;
using Common.Model;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Login.Request;
using Common.Service.ServiceModel.Login.Response;
using ServiceStack;
using ServiceStack.Text;

namespace NerpServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _user;
        private readonly string _password;
        private readonly string _publicKey;
        /// <summary>The in-memory store; tests may fill it with models that no request adds.</summary>
        public Store Store { get; } = new Store();
        private readonly ConcurrentDictionary<string, Subscription> _subscriptions = new ConcurrentDictionary<string, Subscription>();
        private readonly ConcurrentDictionary<string, bool> _sessions = new ConcurrentDictionary<string, bool>();
        private long _eventId;

        /// <summary>The library's types that load here (its WPF types do not load under Mono).</summary>
        public static readonly Type[] Types = loadableTypes();

        private static Type[] loadableTypes()
        {
            try
            {
                return typeof(Models).Assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }

        public int HeartbeatIntervalMs { get; set; } = 10000;
        public int IdleTimeoutMs { get; set; } = 30000;
        public string BaseUrl { get; }

        public Server(int port, string user, string password)
        {
            _user = user;
            _password = password;
            BaseUrl = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(BaseUrl);
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                _publicKey = rsa.ToXmlString(false);
            }
            GlobalServerProperty.Instance().ServerType = ServerType.NerpServer;
            GlobalServerProperty.Instance().SymmetricKey = Guid.NewGuid().ToString("N");
            GlobalServerProperty.Instance().ServerAddress = "127.0.0.1";
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    try
                    {
                        var context = _listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => handle(context));
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Sends a CallbackMessage with the model to the subscribers of the channel; returns how many.</summary>
        public int Send(string channel, IModel model)
        {
            var message = new CallbackMessage(model, (ChannelsComunication)System.Enum.Parse(typeof(ChannelsComunication), channel), channel);
            var data = $"{channel}@cmd.{channel} {message.ToJson()}";
            var count = 0;
            foreach (var subscription in _subscriptions.Values.Where(s => s.Channels.Contains(channel)))
            {
                if (subscription.Write(Interlocked.Increment(ref _eventId), data))
                    count++;
            }
            return count;
        }

        public int Send(string channel, string modelType, string json)
        {
            var type = Types.First(t => t.Name == modelType && typeof(IModel).IsAssignableFrom(t));
            return Send(channel, (IModel)JsonSerializer.DeserializeFromString(json, type));
        }

        private void handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath.Trim('/');
                var body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                if (path == "event-stream")
                {
                    stream(context);
                    return;
                }
                if (path == "json/reply/Authenticate")
                {
                    var auth = body.FromJson<Authenticate>();
                    if (auth.UserName.Base64Decode() != _user || auth.Password.Base64Decode() != _password)
                    {
                        answer(response, 401, new AuthenticateResponse { ResponseStatus = new ResponseStatus("Unauthorized", "Invalid UserName or Password") }.ToJson());
                        return;
                    }
                    var session = Guid.NewGuid().ToString("N");
                    _sessions[session] = true;
                    response.SetCookie(new Cookie("ss-id", session));
                    answer(response, 200, new AuthenticateResponse { SessionId = session, UserName = _user }.ToJson());
                    return;
                }
                if (path == "nerp/send")
                {
                    answer(response, 200, Send(request.QueryString["channel"], request.QueryString["type"], body).ToString());
                    return;
                }
                if (path.StartsWith("json/reply/") && path != "json/reply/GetPublicKey" && path != "json/reply/LoginRequest" && !authenticated(request))
                {
                    answer(response, 401, new AuthenticateResponse { ResponseStatus = new ResponseStatus("Unauthorized", "Not authenticated") }.ToJson());
                    return;
                }
                if (path == "json/reply/GetPublicKey")
                {
                    answer(response, 200, _publicKey, "text/plain");
                }
                else if (path.StartsWith("json/reply/"))
                {
                    // A GET here takes the whole DTO as JSON from the single json query value; a
                    // ServiceStack server instead binds each query-string key to the DTO property
                    // of that name.
                    answer(response, 200, reply(path.Substring("json/reply/".Length), request.HttpMethod == "GET" ? request.QueryString["json"] ?? "{}" : body, request.Cookies["ss-id"]).ToJson());
                }
                else if (path == "event-heartbeat")
                {
                    answer(response, _subscriptions.TryGetValue(request.QueryString["id"] ?? "", out var s) && s.Beat() ? 200 : 404, "{}");
                }
                else if (path.StartsWith("event-subscribers/"))
                {
                    var change = body.FromJson<SubscriptionChange>();
                    if (!_subscriptions.TryGetValue(path.Substring("event-subscribers/".Length), out var s))
                    {
                        answer(response, 404, "{}");
                        return;
                    }
                    s.Channels = s.Channels.Union(change.SubscribeChannels ?? new string[0]).Except(change.UnsubscribeChannels ?? new string[0]).ToArray();
                    answer(response, 200, "{}");
                }
                else if (path == "event-unregister")
                {
                    if (_subscriptions.TryRemove(request.QueryString["id"] ?? "", out var s))
                        s.Close();
                    answer(response, 200, "{}");
                }
                else
                {
                    answer(response, 404, "{}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                try
                {
                    // Every failure, including the ArgumentException that reply throws for an
                    // unknown request name, answers 500 in an AuthenticateResponse; a ServiceStack
                    // server would answer 404 for an unknown request and 400 for an
                    // ArgumentException, and would return the error in the request's own response
                    // type.
                    answer(response, 500, new AuthenticateResponse { ResponseStatus = new ResponseStatus(ex.GetType().Name, ex.Message) }.ToJson());
                }
                catch (Exception)
                {
                }
            }
        }

        private bool authenticated(HttpListenerRequest request)
        {
            var cookie = request.Cookies["ss-id"];
            return cookie != null && _sessions.ContainsKey(cookie.Value);
        }

        private object reply(string requestName, string json, Cookie session)
        {
            var type = Types.FirstOrDefault(t => t.Name == requestName && typeof(IReturn).IsAssignableFrom(t))
                ?? throw new ArgumentException("Unknown request " + requestName);
            var dto = JsonSerializer.DeserializeFromString(json, type);
            switch (dto)
            {
                case LoginRequest login:
                    if (login.Username.Base64Decode() != _user || login.Password.Base64Decode() != _password)
                        return new LoginResponse(new UnauthorizedAccessException("Invalid UserName or Password"), 401);
                    if (session != null)
                        _sessions[session.Value] = true;
                    return new LoginResponse(new TokenModel());
                case LogoutRequest _:
                    return new LogoutResponse(true);
                case HeartbeatRequest _:
                    return new HeartbeatResponse(GlobalServerProperty.Instance().SymmetricKey, false);
                default:
                    return Store.Reply(dto);
            }
        }

        private void stream(HttpListenerContext context)
        {
            var channels = (context.Request.QueryString["channels"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var subscription = new Subscription(context.Response, channels, IdleTimeoutMs);
            // No cmd.onJoin, cmd.onLeave or cmd.onUpdate is pushed to other subscribers when a
            // stream opens, changes channels or closes; a ServiceStack server sends these to the
            // channel's subscribers by default.
            _subscriptions[subscription.Id] = subscription;
            context.Response.ContentType = "text/event-stream";
            context.Response.SendChunked = true;
            // This onConnect carries only Id and the two timings; a ServiceStack server also sends
            // the heartbeat, unregister and update-subscriber URLs, the user and the channels.
            var connect = new ServerEventConnect { Id = subscription.Id, HeartbeatIntervalMs = HeartbeatIntervalMs, IdleTimeoutMs = IdleTimeoutMs };
            subscription.Write(Interlocked.Increment(ref _eventId), "cmd.onConnect " + connect.ToJson());
            subscription.Wait();
            _subscriptions.TryRemove(subscription.Id, out _);
        }

        private static void answer(HttpListenerResponse response, int status, string text, string contentType = "application/json")
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            foreach (var subscription in _subscriptions.Values)
                subscription.Close();
            _listener.Close();
        }

        private class SubscriptionChange
        {
            public string[] SubscribeChannels { get; set; }
            public string[] UnsubscribeChannels { get; set; }
        }

        /// <summary>One open event stream: closed when asked, when writing fails, or after the idle timeout.</summary>
        private class Subscription
        {
            private readonly HttpListenerResponse _response;
            private readonly int _idleTimeoutMs;
            private readonly ManualResetEvent _closed = new ManualResetEvent(false);
            private DateTime _lastBeat = DateTime.Now;

            public string Id { get; } = Guid.NewGuid().ToString("N");
            public string[] Channels { get; set; }

            public Subscription(HttpListenerResponse response, string[] channels, int idleTimeoutMs)
            {
                _response = response;
                Channels = channels;
                _idleTimeoutMs = idleTimeoutMs;
            }

            public bool Write(long id, string data)
            {
                try
                {
                    lock (this)
                    {
                        var bytes = Encoding.UTF8.GetBytes($"id: {id}\ndata: {data}\n\n");
                        _response.OutputStream.Write(bytes, 0, bytes.Length);
                        _response.OutputStream.Flush();
                    }
                    return true;
                }
                catch (Exception)
                {
                    Close();
                    return false;
                }
            }

            public bool Beat()
            {
                _lastBeat = DateTime.Now;
                return true;
            }

            public void Wait()
            {
                while (!_closed.WaitOne(1000))
                {
                    if ((DateTime.Now - _lastBeat).TotalMilliseconds > _idleTimeoutMs)
                        Close();
                }
                try
                {
                    _response.Close();
                }
                catch (Exception)
                {
                }
            }

            public void Close()
            {
                _closed.Set();
            }
        }
    }
}
