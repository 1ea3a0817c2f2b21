/*
 * Keeps a server-events connection alive and turns its broadcasts into events for the rest of the
 * client. InitCallback subscribes to the token and expiration channels, starts the checkUser
 * background loop and wires the ServerEventsClient callbacks. Incoming messages are queued and
 * handled one at a time in onDequeue, which decrypts them when the server's flag says so and
 * raises OnTokenChanged, OnExpiredLicense or OnExpirationLicenseBetween. The loop sends
 * heartbeats, logs in again after a reconnect and raises OnDisconnectPopUp when pings stop
 * arriving. Connect must have set ClientEvents and EncryptedClient before InitCallback or
 * AddSubscribe is called.
 */
namespace CR_ClientManagerService;

using Common.Enum;
using Common.GlobalProperties;
using Common.Helper;
using Common.Helper.Extention;
using Common.Model;
using Common.Model.Internal;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Login.Request;
using Common.Service.ServiceModel.Login.Response;

using ServiceStack;
using ServiceStack.Text;

using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

public partial class ClientManagerService : IDisposable
{
    /// <summary>
    /// Buffers incoming server messages; the OnMessage callback enqueues them and onDequeue
    /// consumes them.
    /// </summary>
    private readonly QueueManager<ServerEventMessage> _queueMsg;
    /// <summary>
    /// Channel-to-handler map passed whole to RegisterHandlers; each subscribed channel has a no-op
    /// entry.
    /// </summary>
    private Dictionary<string, ServerEventCallback> _handlers;
    /// <summary>
    /// Reference count per channel, so several callers can share one server subscription; a channel
    /// is only unsubscribed when its count returns to zero.
    /// </summary>
    private readonly Dictionary<string, int> _subscribeChannelCount;
    /// <summary>
    /// Set by the client's OnReconnect callback and read by the checkUser loop on another thread,
    /// hence volatile; true means the next loop pass must fetch the key and log in again.
    /// </summary>
    private volatile bool _isReconnect = false;
    /// <summary>
    /// Keeps the checkUser loop running and stops it from being started twice; cleared by Logout.
    /// </summary>
    private volatile bool _continue = false;
    /// <summary>
    /// Time of the last heartbeat or reconnect; while it is null the disconnect check is skipped.
    /// </summary>
    private DateTime? _lastPing = null;
    /// <summary>
    /// Copy of the global CryptCallback flag taken on each loop pass; tells onDequeue whether
    /// message payloads are encrypted.
    /// </summary>
    private bool _cryptCallback;

    /// <summary>
    ///     The client events
    /// </summary>
    public ServerEventsClient ClientEvents { get; private set; }

    /// <summary>
    ///     The authentication response
    /// </summary>
    public AuthenticateResponse AuthResponse { get; private set; }

    /// <summary>
    ///     The byte encrypted client
    /// </summary>
    public IServiceClient EncryptedClient { get; set; }

    /// <summary>
    ///     Gets or sets the symmetric key.
    /// </summary>
    /// <value>
    ///     The symmetric key.
    /// </value>
    public string SymmetricKey { get; set; }

    /// <summary>
    ///     Gets or sets the name of the server database.
    /// </summary>
    /// <value>
    ///     The name of the server database.
    /// </value>
    public string ServerDbName { get; set; }

    /// <summary>
    ///     Gets or sets the server database address.
    /// </summary>
    /// <value>
    ///     The server database address.
    /// </value>
    public string ServerDbAddress { get; set; }

    /// <summary>
    ///     Gets or sets the client current version.
    /// </summary>
    /// <value>
    ///     The client current version.
    /// </value>
    protected long CurrClientVersion { get; set; }

    /// <summary>
    ///     Gets or sets the username.
    /// </summary>
    /// <value>
    ///     The username.
    /// </value>
    protected string Username { get; set; }
    /// <summary>
    ///     Gets or sets the password.
    /// </summary>
    /// <value>
    ///     The password.
    /// </value>
    protected string Password { get; set; }
    /// <summary>
    ///     Gets or sets the ip address.
    /// </summary>
    /// <value>
    ///     The ip address.
    /// </value>
    protected string IpAddress { get; set; }
    /// <summary>
    ///     Gets or sets the port.
    /// </summary>
    /// <value>
    ///     The port.
    /// </value>
    protected string Port { get; set; }
    /// <summary>
    ///     Gets or sets the public key.
    /// </summary>
    /// <value>
    ///     The public key.
    /// </value>
    protected string PublicKey { get; set; }

    /// <summary>
    ///     The delegate for disconnect event
    /// </summary>
    public delegate void OnDisconnectEvent(object sender, EventArgs eventArgs);

    /// <summary>
    ///     The disconnect event
    /// </summary>
    public event OnDisconnectEvent OnDisconnect;

    /// <summary>
    ///     The delegate for disconnect event
    /// </summary>
    public delegate void OnDisconnectPopUpEvent(object sender, EventArgs eventArgs);


    /// <summary>
    ///     The disconnect popup event
    /// </summary>
    public event OnDisconnectPopUpEvent OnDisconnectPopUp;

    /// <summary>
    ///     The band expiration Callback
    /// </summary>
    public delegate void OnExpirationLicenseBetweenEvent(object sender, LicenseExpirationInfo licenseExpInfo);

    /// <summary>
    ///     Callback for band expiration
    /// </summary>
    public event OnExpirationLicenseBetweenEvent OnExpirationLicenseBetween;

    /// <summary>
    ///     The expiration Callback
    /// </summary>
    public delegate void OnExpiredLicenseEvent(object sender, LicenseExpirationInfo licenseExpInfo);

    /// <summary>
    ///     Callback for expiration
    /// </summary>
    public event OnExpiredLicenseEvent OnExpiredLicense;

    /// <summary>
    ///     The delegate for reconnect event
    /// </summary>
    public delegate void OnReconnectEvent(object sender, EventArgs eventArgs);

    /// <summary>
    ///     The reconnect event
    /// </summary>
    public event OnReconnectEvent OnReconnect;

    /// <summary>
    ///     Token Callback
    /// </summary>
    public delegate void OnTokenChangedEvent(object sender, TokenModel tokenModel);

    /// <summary>
    ///     Callback for Token
    /// </summary>
    public event OnTokenChangedEvent OnTokenChanged;

    /// <summary>
    ///     Initializes a new instance of the <see cref="ClientManagerService" /> class.
    /// </summary>
    /// <param name="username">The username.</param>
    /// <param name="password">The password.</param>
    /// <param name="host">The host.</param>
    /// <param name="version">The version.</param>
    /// <param name="port">The port.</param>
    public ClientManagerService(string username, string password, string host, long version, int? port = null)
    {
        // Exceptions are logged rather than rethrown, so the caller always gets an instance back.
        try
        {
            // Process-wide setting: HTTP posts are sent without waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            this._handlers = [];
            // Messages put here by OnMessage come back through the OnDequeue event to onDequeue.
            this._queueMsg = new("ClientManagerService", true, 1);
            this._queueMsg.OnDequeue += onDequeue;
            this._subscribeChannelCount = [];
            this.CurrClientVersion = version;
            this.Username = username;
            this.Password = password;
            // Host may carry a port after a colon: "server:8080" gives IpAddress "server" and,
            // with no port argument, Port "8080".
            var tempHost = host.Split(':');
            IpAddress = tempHost[0];
            // An explicit port argument wins over one embedded in host; with neither, the
            // configured communication port is used.
            if (port is not null)
            {
                this.Port = port.ToString();
            }
            else if (tempHost.Length > 1)
            {
                Port = tempHost[1];
            }
            else
            {
                Port = ConfigurationSetup.Instance().ComunicationPort.ToString();
            }
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
        }
    }

    /// <summary>
    /// Subscribes to a channel on the server once, however often it is called, and counts callers:
    /// two calls for the same channel leave the count at 2 but subscribe and register a handler
    /// only on the first. Requires ClientEvents from a successful Connect; exceptions are logged,
    /// not thrown.
    /// </summary>
    public void AddSubscribe(string channel)
    {
        try
        {
            if (this._subscribeChannelCount.TryGetValue(channel, out int count))
            {
                this._subscribeChannelCount[channel] = count + 1;
            }
            else
            {
                this._subscribeChannelCount[channel] = 1;
                this.ClientEvents.SubscribeToChannels(channel);
                // The entry does nothing; message handling goes through OnMessage and the queue
                // instead.
                this._handlers.Add(channel, (h, m) => { return; });
                // Registers the full map, including the channels added earlier.
                this.ClientEvents.RegisterHandlers(this._handlers);
            }
        }
        catch (Exception ex)
        {
            Logger.DebugError(ex);
        }
    }

    /// <summary>
    /// Undoes one AddSubscribe: with a count of 2 the first call only drops it to 1, while the
    /// second reaches 0, unsubscribes, removes the handler and forgets the channel. A channel that
    /// was never added is ignored.
    /// </summary>
    public void Unsubscribe(string channel)
    {
        try
        {
            if (this._subscribeChannelCount.TryGetValue(channel, out int count))
            {
                this._subscribeChannelCount[channel] = count - 1;
                if (this._subscribeChannelCount[channel] == 0)
                {
                    this.ClientEvents.UnsubscribeFromChannels(channel);
                    this._handlers.Remove(channel);
                    this._subscribeChannelCount.Remove(channel);
                }
            }
        }
        catch (Exception ex)
        {
            Logger.DebugWarning("Unsubscribe warning: " + ex.Message);
        }
    }

    /// <summary>
    ///     Calbel method to start loop connection status
    /// </summary>
    public void checkUser()
    {
        // Counts reconnect attempts across loop passes; the catch block uses it to stop retrying.
        int tryRec = 0;
        // Only the first call starts the loop; later calls, including the one on every heartbeat,
        // return here until Logout clears _continue.
        if (_continue) return;
        _continue = true;
        _isReconnect = false;

        _ = Task.Run(() =>
        {
            // Fallback idle timeout used until the client reports its ConnectionInfo.
            int heartbeatIntervallMS = 30000;
            while (_continue)
            {
                try
                {
                    if (this.ClientEvents != null && this.ClientEvents.ConnectionInfo != null)
                    {
                        heartbeatIntervallMS = this.ClientEvents.ConnectionInfo.IdleTimeoutMs.ToInt();
                    }

                    //If don't connect popUp message with error message and wait for user confirm
                    if (!_isReconnect && _lastPing != null && (DateTime.Now - (DateTime)_lastPing).TotalMilliseconds >= heartbeatIntervallMS + 10000)
                        _ = Task.Run(() =>
                        {
                            // Raised when no reconnect is pending and no ping has arrived for the
                            // idle timeout plus 10 seconds, e.g. 40000 ms after the last ping with
                            // a 30000 ms timeout; it runs on its own task so the loop keeps going,
                            // and this pass sends no heartbeat.
                            OnDisconnectPopUp?.Invoke(this, new EventArgs());
                        });
                    else
                    {
                        HeartbeatResponse response = null;
                        if (_isReconnect)
                        {
                            // Waits before each retry; every pass through this branch counts one
                            // attempt.
                            Thread.Sleep(5000);
                            tryRec += 1;
                            // The public key is fetched again and shared through GlobalProperty
                            // before the new login.
                            PublicKey = this.ClientEvents.ServiceClient.Get(new GetPublicKey());
                            GlobalProperty.Instance().PublicKey = PublicKey;
                            this.EncryptedClient = this.ClientEvents.ServiceClient;
                            // Reconnect socket
                            var loginResponse = Login();

                            // A failed login keeps the old token, but the heartbeat below is still
                            // sent.
                            if (loginResponse.Result)
                            {
                                Common.GlobalProperties.GlobalProperty.Instance().Token = loginResponse.Token;
                            }
                            // Posted with true here and with false in the normal branch; success
                            // resets the attempt counter and returns the loop to normal
                            // heartbeats.
                            response = EncryptedClient.Post(new HeartbeatRequest(GlobalProperty.Instance().User, this.ClientEvents.SubscriptionId, true));
                            tryRec = 0;
                            _isReconnect = false;
                        }
                        else
                        {
                            response = EncryptedClient.Post(new HeartbeatRequest(GlobalProperty.Instance().User, this.ClientEvents.SubscriptionId, false));
                        }
                        // The heartbeat reply carries the symmetric key and the encryption flag
                        // that onDequeue relies on; a null reply keeps the previous values.
                        if (response is not null)
                        {
                            SymmetricKey = response.SymmetricKey;
                            GlobalProperty.Instance().CryptCallback = response.CryptCallback;
                        }
                        // Raises OnReconnect on every successful pass, not only after a real
                        // reconnect.
                        connect(false);

                        OnReconnect?.Invoke(this, new EventArgs());
                    }
                    // Refreshed on every pass, including the popup branch, so a flag change from
                    // the heartbeat applies to the next dequeued message.
                    _cryptCallback = GlobalProperty.Instance().CryptCallback;
                }
                catch (Exception ex)
                {
                    // The counter rises before the work, so passes with tryRec 1 to 3 retry, and
                    // the fourth failed pass (tryRec 4) ends the reconnect attempts.
                    if (tryRec > 3)
                    {
                        _isReconnect = false;
                    }
                    Logger.DebugWarning(ex);
                    // continue still runs the finally block, so a failed pass waits the same
                    // interval as a good one.
                    continue;
                }
                finally
                {
                    if (this.ClientEvents != null && this.ClientEvents.ConnectionInfo != null)
                    {
                        // The server's heartbeat interval paces the loop; until it is known, a
                        // fixed 10 seconds is used.
                        Thread.Sleep(this.ClientEvents.ConnectionInfo.HeartbeatIntervalMs.ToInt());
                    }
                    else
                    {
                        Thread.Sleep(10000);
                    }
                }
            }
        });
    }

    /// <summary>
    /// Called from the client's OnReconnect: every channel still counted is unsubscribed and
    /// subscribed again, each in its own try so one failure does not stop the rest.
    /// </summary>
    private void reinitCallback()
    {
        foreach (var item in this._subscribeChannelCount)
        {
            if (item.Value > 0)
            {
                try
                {
                    this.ClientEvents.UnsubscribeFromChannels(item.Key);
                    this.ClientEvents.SubscribeToChannels(item.Key);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error in resubscribe" + item.Key + ". Msg error: '" + ex.Message + "'");
                }
            }
        }
    }
    /// <summary>
    ///     Configure ClientEvents to listen to broadcasts
    /// </summary>
    public void InitCallback()
    {
        try
        {
            // Registers the three channels that onDequeue dispatches on; each call adds to the
            // reference count, so calling InitCallback twice needs two Unsubscribe calls per
            // channel to release them.
            AddSubscribe(ChannelsComunication.UpdateToken.ToString());
            AddSubscribe(ChannelsComunication.UpdateSessionHasExpired.ToString());
            AddSubscribe(ChannelsComunication.UpdateUserHasExpired.ToString());

            // Starts the heartbeat loop; repeat calls return at once.
            checkUser();

            ClientEvents.OnMessage = e =>
            {
                // Messages are only queued here; parsing and dispatch happen in onDequeue.
                if(e is not null) this._queueMsg.Enqueue(e);
            };

            ClientEvents.OnHeartbeat = () =>
            {
                try
                {
                    checkUser();
                    // Feeds the ping-age check in the checkUser loop.
                    _lastPing = DateTime.Now;
                }
                catch (Exception ex)
                {
                    Logger.DebugError(ex);
                }
            };

            ClientEvents.OnCommand = e =>
            {
            };

            ClientEvents.OnException = ex =>
            {
                if (ex is not null)
                {
                    Logger.DebugError(ex);
                }
                // Every client exception, including a null one, is reported as a disconnect.
                disconnect(ex);
            };

            ClientEvents.OnConnect = e =>
            {
            };

            ClientEvents.OnReconnect = () =>
            {
                _lastPing = DateTime.Now;
                // Makes the next loop pass fetch the key, log in and send a reconnect heartbeat.
                _isReconnect = true;
                reinitCallback();
                Logger.Info("Client reconnected");
            };

            ClientEvents.OnUpdate = e =>
            {
            };
        }
        catch (Exception ex)
        {
            Logger.DebugError(ex);
        }
    }

    /// <summary>
    /// Turns a queued message into a CallbackMessage and raises the event for its channel. When
    /// _cryptCallback is set, the JSON payload is a byte array encrypted with SymmetricKey;
    /// otherwise the JSON is the message itself. Exceptions are logged, not rethrown to the queue.
    /// </summary>
    private void onDequeue(object sender, DequeueEventArgs<ServerEventMessage> e)
    {
        try
        {
            CallbackMessage data;
            if (_cryptCallback)
            {
                byte[]? dataByte = e.Data.Json.FromJson<byte[]>();

                // Empty payloads are dropped before and after decryption, with only a warning.
                if (dataByte.IsNullOrEmpty())
                {
                    Logger.VerboseWarning("PRE decrypt byte array is null or empty");
                    return;
                }
                dataByte = dataByte.SimpleDecryptWithPassword(SymmetricKey);

                if (dataByte.IsNullOrEmpty())
                {
                    Logger.VerboseWarning("POST decrypt byte array is null or empty");
                    return;
                }

                // Decrypted bytes are read as UTF-16 (Encoding.Unicode) text, so the sender must
                // encode them the same way.
                data = System.Text.Encoding.Unicode.GetString(dataByte).FromJson<CallbackMessage>();
            }
            else
            {
                data = e.Data.Json.FromJson<CallbackMessage>();
            }
            // The as casts yield null when Model has another type, and the handler then receives
            // null; unknown channels are ignored.
            switch (data.Channel)
            {
                case ChannelsComunication.UpdateToken:
                    OnTokenChanged?.Invoke(this, data.Model as TokenModel);
                    break;

                case ChannelsComunication.UpdateSessionHasExpired:
                    OnExpiredLicense?.Invoke(this, data.Model as LicenseExpirationInfo);
                    break;

                case ChannelsComunication.UpdateUserHasExpired:
                    OnExpirationLicenseBetween?.Invoke(this, data.Model as LicenseExpirationInfo);
                    break;

                default:
                    break;
            }
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
        }
    }

    /// <summary>
    /// Logs the loss and raises OnDisconnect; called from the client's OnException callback.
    /// </summary>
    private void disconnect(Exception ex)
    {
        Logger.VerboseWarning(LogHelper.Trace("Connection lost"));
        if (ex is not null)
        {
            Logger.VerboseWarning(ex);
        }
        OnDisconnect?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// The flag only picks the log text, and both paths raise OnReconnect; the checkUser loop calls
    /// it with false after each heartbeat.
    /// </summary>
    private void connect(bool isReconnect = false)
    {
        if (isReconnect)
        {
            Logger.VerboseInfo("Client reconnected");
        }
        else
        {
            Logger.VerboseInfo("Client connected");
        }
        OnReconnect?.Invoke(this, new EventArgs());
    }

}
