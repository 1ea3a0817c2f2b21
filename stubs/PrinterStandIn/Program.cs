// Stand-in for an ESC/POS network printer: listens on 127.0.0.1 and appends every byte it receives to a file.
// mono PrinterStandIn.exe --port 9100 --out received.bin   (--port 0 picks a free port; the first line says which)
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace PrinterStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = 9100;
            var outPath = "received.bin";
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--out") outPath = args[i + 1];
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"Listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}, saving to {Path.GetFullPath(outPath)}");

            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                using (var received = new MemoryStream())
                {
                    client.GetStream().CopyTo(received);
                    using (var file = new FileStream(outPath, FileMode.Append, FileAccess.Write))
                        received.WriteTo(file);
                    Console.WriteLine($"Received {received.Length} bytes");
                }
            }
        }
    }
}
