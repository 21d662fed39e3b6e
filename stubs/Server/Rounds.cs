// Game server stand-in (for the casino's game server, which is not rebuilt): the round loop of
// each table and the table requests (info, bets, history, report, claims, cancel, close, auto claim).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;

namespace CasinoServer
{
    /// <summary>
    /// A bet. Status as the client's history rows read it: 0 pending (not drawn), 1 cancelled,
    /// 2 won and not claimed, 3 claimed, 4 lost.
    /// </summary>
    sealed class Ticket
    {
        public string Id, Oid, GameId, Result = "", DrawTime;
        public Table Table;
        public User User;
        public DateTime Created;
        public Dictionary<string, long> Cards;
        public long Bet, Win;
        public int Status;
        public bool AC;
    }

    public sealed partial class GameServer
    {
        readonly List<Ticket> Tickets = new List<Ticket>();
        int GameSeq;

        #region Round loop
        void TickLoop()
        {
            while (!Stopped)
            {
                lock (L)
                {
                    foreach (Table t in Tables) Tick(t, DateTime.Now);
                }
                Thread.Sleep(100);
            }
        }

        void Tick(Table t, DateTime now)
        {
            if (t.Ph == Phase.Spin && t.Race) RaceUpdates(t, now);
            if (t.Ph == Phase.Idle || now < t.End) return;
            bool seated = Conns.Any(c => c.Seat == t);
            switch (t.Ph)
            {
                case Phase.Wait:
                    if (!seated) { t.Ph = Phase.Idle; return; }
                    t.GameId = DateTime.Now.ToString("yyMMdd") + (++GameSeq).ToString("D4");
                    Enter(t, Phase.Bet, O.BetTime);
                    Send(t, "GAME_TIMER_START", new JsonObject { ["game_id"] = t.GameId, ["timer"] = Secs(O.BetTime) });
                    break;
                case Phase.Bet:
                    DrawInto(t);
                    Enter(t, Phase.Spin, O.SpinTime);
                    if (t.Race)
                    {
                        t.SpeedSent = 0;
                        t.SpeedCount = Math.Max(1, Secs(O.SpinTime));
                        Send(t, "START_RACE", new JsonObject { ["game_id"] = t.GameId, ["timer"] = Secs(O.SpinTime) });
                    }
                    else Send(t, "START_SPIN", Result(t, new JsonObject { ["timer"] = Secs(O.SpinTime) }));
                    break;
                case Phase.Spin:
                    Enter(t, Phase.Result, O.ResultTime);
                    t.Last.Add(Entry(t, now));
                    t.Last.RemoveRange(0, t.Last.Count - 10);
                    Send(t, "WINNER_DECLARE", Result(t, new JsonObject { ["next_deal_time"] = NextDraw(t).ToString("HH:mm"), ["last_win_cards"] = LastCards(t) }));
                    Settle(t);
                    break;
                case Phase.Result:
                    if (!seated) { t.Ph = Phase.Idle; return; }
                    Enter(t, Phase.Wait, O.RoundWait);
                    InitGame(t);
                    break;
            }
        }

        void InitGame(Table t)
        {
            Send(t, "INIT_GAME", new JsonObject { ["time"] = Secs(O.RoundWait), ["msg"] = "Next round start" });
        }

        void Enter(Table t, Phase p, double secs)
        {
            t.Ph = p;
            t.End = DateTime.Now.AddSeconds(secs);
        }

        /// <summary>Horse Racing: speeds 1-4 for the twelve horses once a second; the last update gives the winner 5.</summary>
        void RaceUpdates(Table t, DateTime now)
        {
            double elapsed = (now - t.End.AddSeconds(-O.SpinTime)).TotalSeconds;
            while (t.SpeedSent < t.SpeedCount && elapsed >= t.SpeedSent)
            {
                t.Speeds = Enumerable.Range(0, 12).Select(i => R.Next(1, 5)).ToArray();
                if (++t.SpeedSent == t.SpeedCount) t.Speeds[int.Parse(t.Card) - 1] = 5;
                Send(t, "SPEED_UPDATE", new JsonObject { ["speed_info"] = new JsonArray(t.Speeds.Select(s => (JsonNode)s).ToArray()) });
            }
        }

        void DrawInto(Table t)
        {
            t.Card = t.Draw(R);
            t.X = t.Xs[R.Next(t.Xs.Length)].ToString();
            if (t.Center != null) t.CenterCard = t.Center(R);
        }

        /// <summary>A result list entry: "card|x|HH:mm"; UndeBahar "centre|side|HH:mm" (the client loads the centre card's sprite from the first part).</summary>
        static string Entry(Table t, DateTime when)
        {
            return (t.Center != null ? t.CenterCard + "|" + t.Card : t.Card + "|" + t.X) + "|" + when.ToString("HH:mm");
        }

        JsonArray LastCards(Table t)
        {
            return new JsonArray(t.Last.Select(s => (JsonNode)s).ToArray());
        }

        /// <summary>Adds game_id, win_card "card|x" and, for UndeBahar, center_card.</summary>
        JsonObject Result(Table t, JsonObject o)
        {
            o["game_id"] = t.GameId;
            o["win_card"] = t.Card + "|" + t.X;
            if (t.Center != null) o["center_card"] = t.CenterCard;
            return o;
        }

        /// <summary>The time of the next draw still to come (end of the betting time).</summary>
        DateTime NextDraw(Table t)
        {
            double round = O.RoundWait + O.BetTime;
            switch (t.Ph)
            {
                case Phase.Wait: return t.End.AddSeconds(O.BetTime);
                case Phase.Bet: return t.End;
                case Phase.Spin: return t.End.AddSeconds(O.ResultTime + round);
                case Phase.Result: return t.End.AddSeconds(round);
                default: return DateTime.Now.AddSeconds(round);
            }
        }

        static int Secs(double s) { return (int)Math.Ceiling(s); }

        void Send(Table t, string ev, JsonObject data)
        {
            string line = Msg(t.P + ev, data);
            foreach (Conn c in Conns.Where(x => x.Seat == t)) c.Send(line);
        }

        /// <summary>Pays this game's tickets, claims auto-claim wins, tells each seated player WIN or LOSE/LOSS.</summary>
        void Settle(Table t)
        {
            HashSet<User> paid = new HashSet<User>();
            foreach (Ticket k in Tickets.Where(x => x.Table == t && x.GameId == t.GameId && x.Status == 0))
            {
                k.Result = t.Center != null ? t.Card + " " + t.CenterCard : t.Card;
                k.Win = (long)k.Cards.Sum(b => b.Value * t.Odds(b.Key, t.Card) * int.Parse(t.X));
                k.Status = k.Win > 0 ? 2 : 4;
                if (k.Win > 0 && (k.AC || k.User.AutoClaim.Contains(t.P)))
                {
                    k.Status = 3;
                    k.User.Chips += k.Win;
                    paid.Add(k.User);
                }
            }
            foreach (Conn c in Conns.Where(x => x.Seat == t && x.User != null))
            {
                List<Ticket> mine = Tickets.Where(x => x.Table == t && x.GameId == t.GameId && x.User == c.User && x.Status != 1).ToList();
                if (mine.Count == 0) continue;
                long win = mine.Sum(x => x.Win);
                if (win > 0) Reply(c, t.P + "WIN", Result(t, new JsonObject { ["win_amount"] = win, ["total_win_amount"] = win, ["take"] = Unclaimed(t, c.User) }));
                else if (t.Lose != null) Reply(c, t.P + t.Lose, Result(t, new JsonObject { ["win_amount"] = 0, ["total_win_amount"] = 0, ["take"] = false }));
            }
            foreach (User u in paid) Wallet(u);
        }
        #endregion

        #region Table requests
        void TableOp(Conn c, Table t, string op, string en, JsonObject data, JsonObject msg)
        {
            User u = c.User;
            string reply = t.Name(op == "CLAIM_TICKET" ? t.TicketOp : op == "CLAIM" ? t.ClaimOp : op);
            IEnumerable<Ticket> mine = Tickets.Where(x => x.Table == t && x.User == u);
            switch (op)
            {
                case "GAME_INFO":
                    {
                        // Sitting down starts an idle table; the snapshot goes before its INIT_GAME.
                        bool start = t.Ph == Phase.Idle;
                        c.Seat = t;
                        if (start) Enter(t, Phase.Wait, O.RoundWait);
                        Reply(c, reply, Snapshot(t, u));
                        if (start) InitGame(t);
                        break;
                    }
                case "CLOSE_GAME":
                    if (c.Seat == t) c.Seat = null;
                    Reply(c, reply, null);
                    break;
                case "PLACE_BET":
                    {
                        Dictionary<string, long> cards = new Dictionary<string, long>();
                        if (data["card_details"] is JsonObject cd)
                        {
                            foreach (KeyValuePair<string, JsonNode> kv in cd) cards[kv.Key] = N(kv.Value);
                        }
                        else
                        {
                            // {bet_value, card}: bet_value on each key of card ("a,b,c").
                            foreach (string k in S(data["card"]).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0)) cards[k] = N(data["bet_value"]);
                        }
                        PlaceBet(c, t, reply, cards, B(msg["AC"]));
                        break;
                    }
                case "REPEAT_BET":
                    if (!u.LastBet.TryGetValue(t.P, out Dictionary<string, long> last)) Err(c, reply, "No previous bet to repeat");
                    else PlaceBet(c, t, reply, last, false);
                    break;
                case "GAME_HISTORY":
                    {
                        if (!Dates(data, out Func<Ticket, bool> keep)) { Err(c, reply, "Invalid date"); break; }
                        JsonArray rows = new JsonArray(mine.Where(keep).OrderByDescending(x => x.Created).Select(x => (JsonNode)TicketJson(x)).ToArray());
                        Reply(c, reply, new JsonObject { ["game_lists"] = rows });
                        break;
                    }
                case "REPORT":
                    {
                        if (!Dates(data, out Func<Ticket, bool> keep)) { Err(c, reply, "Invalid date"); break; }
                        List<Ticket> k = mine.Where(keep).Where(x => x.Status != 1).ToList();
                        long play = k.Sum(x => x.Bet), win = k.Where(x => x.Status == 2 || x.Status == 3).Sum(x => x.Win);
                        long claim = k.Where(x => x.Status == 3).Sum(x => x.Win), commission = 0;
                        JsonObject row = new JsonObject
                        {
                            ["user_name"] = u.Name, ["play_amount"] = play, ["win_amount"] = win, ["claim_amount"] = claim,
                            ["unclaim_amount"] = win - claim, ["end_amount"] = play - win, ["commission_amount"] = commission, ["ntp_amount"] = play - win - commission,
                        };
                        Reply(c, reply, new JsonObject { ["game_lists"] = new JsonArray(row) });
                        break;
                    }
                case "CLAIM_TICKET":
                case "CLAIM":
                    {
                        // By ticket id (or row _id); an empty id claims the newest winning ticket.
                        string id = S(data["ticketID"]);
                        if (id.Length == 0) id = S(data["g_id"]);
                        Ticket k = id.Length == 0 ? mine.Where(x => x.Status == 2).OrderByDescending(x => x.Created).FirstOrDefault()
                                                  : mine.FirstOrDefault(x => x.Id == id || x.Oid == id);
                        string why = k == null ? "Ticket not found" : k.Status == 0 ? "Result not declared yet" : k.Status == 1 ? "Ticket is cancelled"
                                   : k.Status == 3 ? "Ticket already claimed" : k.Status == 4 ? "No win on this ticket" : null;
                        if (why != null) Err(c, reply, why);
                        else Claim(c, t, reply, new List<Ticket> { k });
                        break;
                    }
                case "ALL_CLAIM":
                    {
                        List<Ticket> k = mine.Where(x => x.Status == 2).ToList();
                        if (k.Count == 0) Err(c, reply, "No winning ticket to claim");
                        else Claim(c, t, reply, k);
                        break;
                    }
                case "CANCEL_BET":
                    {
                        // By ticket id, row _id or game id; only before the draw of its round.
                        string id = S(data["g_id"]);
                        if (id.Length == 0) id = S(data["ticketID"]);
                        List<Ticket> k = mine.Where(x => x.Status == 0 && (x.Id == id || x.Oid == id || x.GameId == id)).ToList();
                        if (k.Count == 0) { Err(c, reply, "No pending ticket to cancel"); break; }
                        if (t.Ph != Phase.Bet || k.Any(x => x.GameId != t.GameId)) { Err(c, reply, "Betting time is over"); break; }
                        foreach (Ticket x in k)
                        {
                            x.Status = 1;
                            u.Chips += x.Bet;
                        }
                        Reply(c, reply, new JsonObject { ["g_id"] = id, ["refund"] = k.Sum(x => x.Bet) });
                        Wallet(u);
                        break;
                    }
                case "AUTO_ON_OFF":
                    {
                        bool ac = B(data["auto_claim"]);
                        Console.WriteLine(u.Name + ": " + en + " " + ac);
                        if (ac) u.AutoClaim.Add(t.P);
                        else u.AutoClaim.Remove(t.P);
                        Reply(c, reply, new JsonObject { ["ac"] = ac });
                        break;
                    }
                default:
                    Err(c, en, "Not supported");
                    break;
            }
        }

        void PlaceBet(Conn c, Table t, string reply, Dictionary<string, long> cards, bool ac)
        {
            User u = c.User;
            long total = cards.Values.Sum();
            if (t.Ph != Phase.Bet) { Err(c, reply, "Betting time is over"); return; }
            if (cards.Count == 0 || cards.Values.Any(v => v <= 0)) { Err(c, reply, "Invalid bet amount"); return; }
            if (u.Chips < total) { Err(c, reply, "Not enough balance"); return; }
            const string abc = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            Ticket k = new Ticket
            {
                Id = new string(Enumerable.Range(0, 10).Select(i => abc[R.Next(abc.Length)]).ToArray()),
                Oid = Guid.NewGuid().ToString("N").Substring(0, 24),
                GameId = t.GameId, Table = t, User = u, Created = DateTime.Now, Cards = new Dictionary<string, long>(cards),
                Bet = total, AC = ac, DrawTime = t.End.ToString("HH:mm"),
            };
            Tickets.Add(k);
            u.Chips -= total;
            u.LastBet[t.P] = k.Cards;
            Reply(c, reply, TicketJson(k));
            Wallet(u);
        }

        void Claim(Conn c, Table t, string reply, List<Ticket> k)
        {
            User u = c.User;
            long win = k.Sum(x => x.Win);
            foreach (Ticket x in k) x.Status = 3;
            u.Chips += win;
            Reply(c, reply, new JsonObject
            {
                ["ticket_id"] = string.Join(",", k.Select(x => x.Id)), ["game_id"] = k[0].GameId, ["win_amount"] = win, ["total_win_amount"] = win,
                ["win"] = win, ["total_bet"] = k.Sum(x => x.Bet), ["take"] = Unclaimed(t, u),
                ["last_win_cards"] = LastCards(t),
            });
            Wallet(u);
        }

        /// <summary>Whether a won ticket of this user at this table still waits to be claimed.</summary>
        bool Unclaimed(Table t, User u) => Tickets.Any(x => x.Table == t && x.User == u && x.Status == 2);

        static JsonObject TicketJson(Ticket k)
        {
            JsonObject cards = new JsonObject();
            foreach (KeyValuePair<string, long> b in k.Cards) cards[b.Key] = b.Value;
            return new JsonObject
            {
                ["ticket_id"] = k.Id, ["_id"] = k.Oid, ["game_id"] = k.GameId, ["createdAt"] = k.Created.ToString("yyyy-MM-dd HH:mm:ss"),
                ["total_bet_amount"] = k.Bet, ["total_win_amount"] = k.Win, ["status"] = k.Status, ["result_card"] = k.Result,
                ["draw_time"] = k.DrawTime, ["card_details"] = cards,
            };
        }

        /// <summary>The date filter: {is_filter, start_date, end_date} or {from_date, to_date}, as d/M/yyyy, on the ticket's date.</summary>
        static bool Dates(JsonObject data, out Func<Ticket, bool> keep)
        {
            keep = x => true;
            bool flat = data.ContainsKey("from_date");
            if (!flat && !B(data["is_filter"])) return true;
            string[] f = { "d/M/yyyy", "dd/MM/yyyy", "yyyy-MM-dd" };
            if (!DateTime.TryParseExact(S(data[flat ? "from_date" : "start_date"]), f, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime a)
                || !DateTime.TryParseExact(S(data[flat ? "to_date" : "end_date"]), f, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime b))
            {
                return false;
            }
            keep = x => x.Created.Date >= a && x.Created.Date <= b;
            return true;
        }

        /// <summary>..._GAME_INFO: the round as it stands for this user.</summary>
        JsonObject Snapshot(Table t, User u)
        {
            string state = t.Ph == Phase.Bet ? "game_timer_start" : t.Ph == Phase.Spin ? (t.Race ? "start_race" : "start_spin") : "winner_declare";
            // Seconds left in the state; after a result, until the next betting time.
            double left = (t.End - DateTime.Now).TotalSeconds + (t.Ph == Phase.Result ? O.RoundWait : 0);
            List<Ticket> round = Tickets.Where(x => x.Table == t && x.User == u && x.GameId == t.GameId && x.Status != 1).ToList();
            JsonObject o = Result(t, new JsonObject
            {
                ["game_state"] = state, ["timer"] = Math.Max(0, Secs(left)), ["win"] = round.Sum(x => x.Win), ["total_wallet"] = u.Chips + u.Winning,
                ["user_total_bet_amount"] = round.Sum(x => x.Bet), ["next_deal_time"] = NextDraw(t).ToString("HH:mm"), ["last_win_cards"] = LastCards(t),
            });
            if (t.Race) o["speed_info"] = new JsonArray(t.Speeds.Select(s => (JsonNode)s).ToArray());
            return o;
        }
        #endregion
    }
}
