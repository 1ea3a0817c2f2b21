// Stand-in for the NERP server (a server program, not rebuilt here): the console start.
//   mono NerpServer.exe --port N --user U --password P
// Commands typed on its console:
//   send <Channel> <ModelType> [json]   sends a CallbackMessage with that model to the channel's subscribers
//   quit
namespace NerpServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string arg(string name, string fallback)
            {
                var i = Array.IndexOf(args, name);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
            }

            var server = new Server(int.Parse(arg("--port", "8088")), arg("--user", "admin"), arg("--password", "admin"));
            server.Start();
            Console.WriteLine($"NERP server stand-in listening on {server.BaseUrl}");
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                var parts = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (parts.Length >= 3 && parts[0] == "send")
                    {
                        Console.WriteLine($"sent to {server.Send(parts[1], parts[2], parts.Length > 3 ? parts[3] : "{}")} subscriber(s)");
                    }
                    else if (parts.Length > 0)
                    {
                        Console.WriteLine("usage: send <Channel> <ModelType> [json] | quit");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            server.Dispose();
            return 0;
        }
    }
}
