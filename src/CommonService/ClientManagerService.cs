/*
 * Manages the session lifecycle on top of the callback code. Connect opens the server-events
 * client and sets the encrypted service client, Login and Logout post through that client, and
 * Disconnect tears the events client down. Login stores the symmetric key used to decrypt
 * callbacks, and Logout also stops the heartbeat loop.
 */
namespace CR_ClientManagerService;

using Common.Enum;
using Common.Helper;
using Common.Model;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Login.Request;
using Common.Service.ServiceModel.Login.Response;

using ServiceStack;

using System;
using System.Threading.Tasks;

public partial class ClientManagerService : IDisposable
{
    /// <summary>
    ///     Connects with the stored credentials.
    /// </summary>
    /// <returns>
    ///     Returns true if connection without problem
    /// </returns>
    public async Task<bool> Connect()
    {
        try
        {
            // An existing events client counts as connected, so repeat calls do not reconnect.
            if (this.ClientEvents is not null)
            {
                return true;
            }
            (AuthResponse, ClientEvents) = await ServiceHelper.TryConnectAsync(Username, Password, Port, IpAddress);

            // A null authentication response means the connection attempt failed.
            if (this.AuthResponse is null)
            {
                return false;
            }
            if (this.ClientEvents is not null)
            {
                // The public key and encrypted client come from the events client's service
                // client, and requests through it time out after 40 seconds.
                this.PublicKey = this.ClientEvents.ServiceClient.Get(new GetPublicKey());
                this.EncryptedClient = this.ClientEvents.ServiceClient;
                (this.EncryptedClient as JsonServiceClient).Timeout = new TimeSpan(0, 0, 40);
                return true;
            }
            return false;
        }
        catch (Exception ex)
        {
            Logger.DebugError(ex, 1000);
            return false;
        }
    }


    /// <summary>
    ///     Disconnects this instance.
    /// </summary>
    public void Disconnect()
    {
        try
        {
            if (this.ClientEvents is not null)
            {
                this.ClientEvents.RemoveAllRegistrations();
                this.ClientEvents.Dispose();
            }
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
        }
    }

    /// <summary>
    ///     Logins this instance.
    /// </summary>
    /// <returns></returns>
    public LoginResponse Login()
    {
        try
        {
            // Needs EncryptedClient from Connect; the local IP and the subscription id, if any,
            // are sent with the credentials.
            string ipAddress = NetHelper.GetLocalIPAddress();
            LoginRequest request = new(Username, Password, CurrClientVersion.ToString(), this.ClientEvents?.SubscriptionId, ipAddress, ClientType.Desktop);
            var response = this.EncryptedClient.Post<LoginResponse>(request);
            // These server values replace the stored ones; SymmetricKey is the key onDequeue
            // decrypts with.
            this.SymmetricKey = response.SymmetricKey;
            this.ServerDbName = response.ServerDbName;
            this.ServerDbAddress = response.ServerDbAddress;

            return response;

        }
        catch (Exception ex)
        {
            Logger.DebugError(ex);
            // Failures come back as a response built from the exception, not as a thrown error.
            return new(ex);
        }
    }

    /// <summary>
    ///     Logs the out.
    /// </summary>
    /// <returns></returns>
    public bool Logout(long userID)
    {
        try
        {
            LogoutRequest request = new(Username, userID);
            var response = this.EncryptedClient.Post<LogoutResponse>(request);

            // The events client is closed and the loop flag cleared before the server's result is
            // returned; the checkUser loop exits after its current sleep.
            Disconnect();
            this._continue = false;
            return response.Result;

        }
        catch (Exception ex)
        {
            Logger.DebugError(ex);
            return false;
        }
    }

    /// <summary>
    ///     Closes the connection.
    /// </summary>
    public void CloseConnection()
    {
        try
        {
            Disconnect();
        }
        catch (Exception ex)
        {
            Logger.DebugError(ex);
        }
    }

    /// <summary>
    /// Does nothing here; derived classes can override it to release resources.
    /// </summary>
    public virtual void Dispose() { }
    void IDisposable.Dispose()
    {
        // Finalization is suppressed before the virtual Dispose runs.
        GC.SuppressFinalize(this);

        Dispose();
    }
}
