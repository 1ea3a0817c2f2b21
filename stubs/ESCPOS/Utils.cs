// Replacement for the ESCPOS package (not served by NuGet): sends the command bytes to "ip:port" over TCP or writes them to a path.
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ESCPOS.Utils
{
    public static class Extensions
    {
        public static void Print(this byte[] data, string path)
        {
            var colon = path.LastIndexOf(':');
            if (colon > 0 && IPAddress.TryParse(path.Substring(0, colon), out var ip) && int.TryParse(path.Substring(colon + 1), out var port))
            {
                using (var client = new TcpClient())
                {
                    client.Connect(ip, port);
                    using (var stream = client.GetStream())
                        stream.Write(data, 0, data.Length);
                }
            }
            else
            {
                File.WriteAllBytes(path, data);
            }
        }
    }
}
