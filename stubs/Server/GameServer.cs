// Game server stand-in (for the casino's game server, which is not rebuilt): TCP on 127.0.0.1,
// one JSON message a line both ways, users from a small data file, the operator's lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace CasinoServer
{
    public sealed class ServerOptions
    {
        public int Port;
        public double RoundWait = 5;  // INIT_GAME time
        public double BetTime = 30;
        public double SpinTime = 10;  // race/spin
        public double ResultTime = 5;
        public string UsersFile;
    }

    sealed class User
    {
        public string Id, Name, Password;
        public long Chips, Winning;
        public bool Blocked;
        public HashSet<string> AutoClaim = new HashSet<string>(); // table prefixes with auto claim on (..._AUTO_ON_OFF)
        public Dictionary<string, Dictionary<string, long>> LastBet = new Dictionary<string, Dictionary<string, long>>(); // per table prefix
    }

    sealed class Conn
    {
        public TcpClient Tcp;
        public StreamWriter W;
        public User User;
        public Table Seat;

        public void Send(string line)
        {
            lock (this)
            {
                try { W.Write(line + "\n"); W.Flush(); }
                catch (Exception) { Tcp.Close(); }
            }
        }
    }

    public sealed partial class GameServer : IDisposable
    {
        readonly ServerOptions O;
        readonly object L = new object();
        readonly List<User> Users = new List<User>();
        readonly List<Conn> Conns = new List<Conn>();
        readonly List<Table> Tables = Table.All();
        readonly Random R = new Random();
        TcpListener Listener;
        volatile bool Stopped;

        public int Port { get; private set; }

        public GameServer(ServerOptions o)
        {
            O = o;
            foreach (JsonNode u in JsonNode.Parse(File.ReadAllText(UsersPath(o.UsersFile))).AsArray())
            {
                Users.Add(new User { Id = S(u["_id"]), Name = S(u["user_name"]), Password = S(u["password"]), Chips = N(u["chips"]), Winning = N(u["game_winning"]) });
            }
            foreach (Table t in Tables)
            {
                // Seed the result list so it always holds ten entries.
                for (int i = 10; i > 0; i--)
                {
                    DrawInto(t);
                    t.Last.Add(Entry(t, DateTime.Now.AddSeconds(-i * (o.RoundWait + o.BetTime + o.SpinTime + o.ResultTime))));
                }
            }
        }

        /// <summary>The given file, else users.json next to the assembly, else stubs/Server/users.json above it.</summary>
        static string UsersPath(string given)
        {
            if (!string.IsNullOrEmpty(given)) return given;
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            {
                foreach (string p in new[] { Path.Combine(d.FullName, "users.json"), Path.Combine(d.FullName, "stubs", "Server", "users.json") })
                {
                    if (File.Exists(p)) return p;
                }
            }
            throw new FileNotFoundException("users.json not found; give --users FILE");
        }

        public void Start()
        {
            Listener = new TcpListener(IPAddress.Loopback, O.Port);
            Listener.Start();
            Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            new Thread(TickLoop) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            Stopped = true;
            Listener?.Stop();
            lock (L)
            {
                foreach (Conn c in Conns) c.Tcp.Close();
                Conns.Clear();
            }
        }

        void AcceptLoop()
        {
            while (!Stopped)
            {
                TcpClient tcp;
                try { tcp = Listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                Conn c = new Conn { Tcp = tcp, W = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) };
                lock (L) Conns.Add(c);
                new Thread(() => ReadLoop(c)) { IsBackground = true }.Start();
            }
        }

        void ReadLoop(Conn c)
        {
            try
            {
                StreamReader r = new StreamReader(c.Tcp.GetStream(), Encoding.UTF8);
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0) continue;
                    JsonObject msg;
                    try { msg = JsonNode.Parse(line).AsObject(); }
                    catch (Exception) { Console.WriteLine("bad message: " + line); continue; }
                    lock (L) Dispatch(c, msg);
                }
            }
            catch (Exception) { }
            lock (L) Conns.Remove(c);
            c.Tcp.Close();
        }

        #region Operator
        /// <summary>An operator line: "block NAME" or "send JSON".</summary>
        public void Operator(string line)
        {
            line = (line ?? "").Trim();
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp), arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            lock (L)
            {
                if (cmd == "block")
                {
                    User u = Users.FirstOrDefault(x => x.Name == arg);
                    if (u == null) { Console.WriteLine("no user " + arg); return; }
                    u.Blocked = true;
                    foreach (Conn c in Conns.Where(x => x.User == u).ToList())
                    {
                        c.Send(Msg("USER_BLOCK", new JsonObject { ["is_block"] = true, ["message"] = "User " + u.Name + " is blocked" }));
                        c.User = null;
                        c.Seat = null;
                    }
                    Console.WriteLine("blocked " + u.Name);
                }
                else if (cmd == "send")
                {
                    try { JsonNode.Parse(arg); }
                    catch (Exception) { Console.WriteLine("not JSON: " + arg); return; }
                    foreach (Conn c in Conns) c.Send(arg);
                    Console.WriteLine("sent to " + Conns.Count + " client(s)");
                }
                else if (cmd.Length > 0)
                {
                    Console.WriteLine("commands: block NAME | send JSON");
                }
            }
        }
        #endregion

        #region Messages
        static string Msg(string en, JsonObject data, string err = null)
        {
            return new JsonObject { ["en"] = en, ["data"] = data ?? new JsonObject(), ["err"] = err != null, ["msg"] = err ?? "" }.ToJsonString();
        }
        static void Reply(Conn c, string en, JsonObject data) { c.Send(Msg(en, data)); }
        static void Err(Conn c, string en, string msg) { c.Send(Msg(en, null, msg)); }

        /// <summary>Any JSON value as text ("" when absent).</summary>
        static string S(JsonNode n)
        {
            if (n == null) return "";
            return n is JsonValue v && v.TryGetValue(out string s) ? s : n.ToJsonString();
        }
        static long N(JsonNode n)
        {
            return double.TryParse(S(n), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? (long)d : 0;
        }
        static bool B(JsonNode n) { return S(n).Equals("true", StringComparison.OrdinalIgnoreCase); }

        void Wallet(User u)
        {
            foreach (Conn c in Conns.Where(x => x.User == u)) Reply(c, "UPDATED_WALLET", new JsonObject { ["chips"] = u.Chips, ["game_winning"] = u.Winning });
        }
        #endregion

        void Dispatch(Conn c, JsonObject msg)
        {
            string en = S(msg["en"]);
            JsonObject data = msg["data"] as JsonObject ?? new JsonObject();
            switch (en)
            {
                case "hb":
                    Reply(c, "hb", null);
                    return;
                case "AppLunchDetails":
                    {
                        User u = Users.FirstOrDefault(x => x.Name == S(data["user_name"]));
                        if (u == null) { Err(c, en, "User not found"); return; }
                        if (u.Password != S(data["password"])) { Err(c, en, "Wrong password"); return; }
                        if (u.Blocked) { Err(c, en, "User is blocked"); return; }
                        c.User = u;
                        Reply(c, en, new JsonObject { ["rejoin"] = false, ["_id"] = u.Id, ["user_name"] = u.Name, ["chips"] = u.Chips, ["game_winning"] = u.Winning, ["table_id"] = c.Seat?.P ?? "" });
                        return;
                    }
                case "ResetPassword":
                    {
                        // The receiver reads data.message even on an error, so it is always there.
                        string p = S(data["New_password"]);
                        string m = c.User == null ? "Please login first" : p.Length == 0 ? "Password is empty" : null;
                        if (m != null) { c.Send(Msg(en, new JsonObject { ["message"] = m }, m)); return; }
                        c.User.Password = p;
                        Reply(c, en, new JsonObject { ["message"] = "Password changed successfully" });
                        return;
                    }
            }
            Table t = Table.Find(Tables, en, out string op);
            if (t == null) { Err(c, en, "Unknown event"); return; }
            if (c.User == null) { Err(c, en, "Please login first"); return; }
            TableOp(c, t, op, en, data, msg);
        }
    }
}
