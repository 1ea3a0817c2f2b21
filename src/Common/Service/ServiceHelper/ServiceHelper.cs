/*
 * Opens an authenticated ServiceStack server-events connection and derives an encrypted client
 * from it. TryConnectAsync builds the client from host and port, authenticates, and then connects.
 * On failure it logs a warning and returns a response whose status carries code "-1" and the
 * exception message, together with a null client. GetEnctyptClient wraps the connection's JSON
 * client for encrypted calls.
 */
using System;
using System.Threading.Tasks;
using Common.Helper;
using System.Security.Cryptography;
using ServiceStack;
using Common.Helper.Extention;


namespace Common.Service.ServiceHelper
{
    public static class ServiceHelper
    {
        public static async Task<(AuthenticateResponse, ServerEventsClient)> TryConnectAsync(string user, string password, string port, string host)
        {
            ServerEventsClient clientEvents = null;

            try
            {
                clientEvents = new ServerEventsClient("http://"+ host + ":" + port +"/");
                // The user name and password are sent Base64-encoded, and authentication happens
                // before Connect starts the event stream.
                var response = clientEvents.Authenticate(new Authenticate
                {
                    UserName = user.Base64Encode(),
                    Password = password.Base64Encode(),
                    RememberMe = true
                });
                await clientEvents.Connect();

                return (response, clientEvents);


            }
            catch (Exception x)
            {
                x.Warning();
                clientEvents = null;

                AuthenticateResponse err = new AuthenticateResponse { ResponseStatus = new ResponseStatus("-1", x.Message) };

                return (err, clientEvents);
            }

        }       
        

        
        

        public static IEncryptedClient GetEnctyptClient(string publicKey, ServerEventsClient clientEvents)
        {
            try
            {


                // Needs the JsonServiceClient behind the events client. If the cast yields null or
                // the call fails, the exception is logged and null is returned.
                return (clientEvents.ServiceClient as JsonServiceClient).GetEncryptedClient(publicKey);
            }
            catch (Exception x)
            {
                x.Error();
                return null;
            }
        }
    }
}
