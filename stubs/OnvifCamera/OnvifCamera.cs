// Stand-in for an ONVIF camera (no Debian package gives one): an HTTP responder on loopback to the two SOAP
// calls OnvifHelper makes on /onvif/device_service, GetProfiles and GetStreamUri, behind Basic authentication.
// Tests start it in-process: new OnvifCamera(user, password, "Profile_1", "Profile_2"), then use its Address.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace OnvifCameraStandIn
{
    public class OnvifCamera : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _user, _password;
        private readonly string[] _profiles;

        public string Address { get; }

        public OnvifCamera(string user, string password, params string[] profiles)
        {
            _user = user;
            _password = password;
            _profiles = profiles;
            var port = freePort();
            Address = "127.0.0.1:" + port;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/onvif/");
            _listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            _listener.Start();
            Task.Run(serve);
        }

        private static int freePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private async Task serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await _listener.GetContextAsync(); }
                catch { return; }
                var id = ctx.User?.Identity as HttpListenerBasicIdentity;
                if (id == null || id.Name != _user || id.Password != _password)
                {
                    ctx.Response.StatusCode = 401;
                    ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"onvif\"");
                    ctx.Response.Close();
                    continue;
                }
                var body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                string answer;
                if (body.Contains("GetStreamUri"))
                {
                    var token = Regex.Match(body, "ProfileToken>([^<]*)<").Groups[1].Value;
                    answer = "<trt:GetStreamUriResponse><trt:MediaUri><tt:Uri>rtsp://" + Address.Split(':')[0] + ":554/" + token + "</tt:Uri></trt:MediaUri></trt:GetStreamUriResponse>";
                }
                else if (body.Contains("GetProfiles"))
                    answer = "<trt:GetProfilesResponse>" + string.Concat(_profiles.Select(p => "<trt:Profiles token=\"" + p + "\"><tt:Name>" + p + "</tt:Name></trt:Profiles>")) + "</trt:GetProfilesResponse>";
                else
                {
                    // Every other operation gets a bare 400 with no SOAP fault body, while a real
                    // ONVIF device also answers calls such as GetDeviceInformation.
                    ctx.Response.StatusCode = 400;
                    ctx.Response.Close();
                    continue;
                }
                var bytes = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s='http://www.w3.org/2003/05/soap-envelope' xmlns:trt='http://www.onvif.org/ver10/media/wsdl' xmlns:tt='http://www.onvif.org/ver10/schema'><s:Body>" + answer + "</s:Body></s:Envelope>");
                ctx.Response.ContentType = "application/soap+xml; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
