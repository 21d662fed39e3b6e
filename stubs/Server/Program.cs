// Game server stand-in (for the casino's game server, which is not rebuilt): the console program.
// dotnet run --project stubs/Server -- [--port 7000] [--wait 5 --bet 30 --spin 10 --result 5] [--users FILE]
// Standard input takes operator lines: "block NAME", "send JSON".
using System;
using System.Globalization;
using System.Threading;

namespace CasinoServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ServerOptions o = new ServerOptions { Port = 7000 };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                double d = double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double x) ? x : 0;
                switch (args[i])
                {
                    case "--port": o.Port = (int)d; break;
                    case "--wait": o.RoundWait = d; break;
                    case "--bet": o.BetTime = d; break;
                    case "--spin": o.SpinTime = d; break;
                    case "--result": o.ResultTime = d; break;
                    case "--users": o.UsersFile = v; break;
                    default: Console.WriteLine("unknown option " + args[i]); break;
                }
            }
            GameServer server = new GameServer(o);
            server.Start();
            Console.WriteLine("game server stand-in on 127.0.0.1:" + server.Port);
            string line;
            while ((line = Console.ReadLine()) != null) server.Operator(line);
            // Without standard input it keeps serving until it is killed.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
