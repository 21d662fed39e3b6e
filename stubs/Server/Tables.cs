// Game server stand-in (for the casino's game server, which is not rebuilt): the twelve tables,
// each one event prefix, a result drawer and a pay rule on one generic round engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CasinoServer
{
    enum Phase { Idle, Wait, Bet, Spin, Result }

    /// <summary>
    /// One table: what names its events carry, how it draws and how it pays, and its round state.
    /// </summary>
    sealed class Table
    {
        public string P;                 // event prefix, e.g. "HORSE_RACING_"
        public string Alt;               // second prefix (16 cards: LUCKY_CARD_16_) for the info panel events
        public string Lose = "LOSS";     // loss event: "LOSE" or "LOSS" as the receiver handles; null = none (HR)
        public string TicketOp = "CLAIM"; // reply to ..._CLAIM_TICKET
        public string ClaimOp = "CLAIM";  // reply to ..._CLAIM
        public bool Race;                // Horse Racing: START_RACE + SPEED_UPDATE instead of START_SPIN
        public int[] Xs = { 1 };         // multipliers a draw may carry
        public Func<Random, string> Draw;
        public Func<Random, string> Center; // UndeBahar: the centre card
        public Func<string, string, double> Odds; // (bet key, drawn card) -> pay per unit staked, 0 = lost

        // Round state
        public Phase Ph = Phase.Idle;
        public DateTime End;
        public string GameId = "", Card = "", X = "1", CenterCard = "";
        public int[] Speeds = Enumerable.Repeat(1, 12).ToArray();
        public int SpeedSent, SpeedCount;
        public List<string> Last = new List<string>(); // "card|x|HH:mm" (UndeBahar "centre|side|HH:mm"), newest last

        static readonly string[] Ops = { "GAME_INFO", "PLACE_BET", "REPEAT_BET", "CLAIM_TICKET", "CLAIM", "ALL_CLAIM", "CLOSE_GAME", "GAME_HISTORY", "GAME_REPORT", "REPORT", "CANCEL_BET", "AUTO_ON_OFF" };
        static readonly string[] AltOps = { "CANCEL_BET", "GAME_HISTORY", "REPORT", "CLAIM", "ALL_CLAIM", "AUTO_ON_OFF" };

        /// <summary>The reply event name the receiver handles for this table and operation.</summary>
        public string Name(string op)
        {
            return (Alt != null && AltOps.Contains(op) ? Alt : P) + op;
        }

        /// <summary>Finds the table and operation of a request name by the longest matching prefix.</summary>
        public static Table Find(IEnumerable<Table> tables, string en, out string op)
        {
            Table best = null;
            string bestPre = "";
            op = null;
            foreach (Table t in tables)
            {
                foreach (string pre in new[] { t.P, t.Alt })
                {
                    if (pre == null || pre.Length <= bestPre.Length || !en.StartsWith(pre) || !Ops.Contains(en.Substring(pre.Length))) continue;
                    best = t;
                    bestPre = pre;
                    op = en.Substring(pre.Length);
                }
            }
            if (op == "GAME_REPORT") op = "REPORT";
            return best;
        }

        #region Tables
        static readonly int[] Reds = { 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34, 36 };
        static readonly string[] Suits = { "c", "f", "k", "l" };
        static readonly string[] SoratNames = { "Amrela", "Ball", "Sun", "Lamp", "Cow", "WatterDoll", "Kite", "Gariyo", "Rose", "Butterfly", "Egle", "Rebit" };

        static Func<string, string, double> Plain(double odds)
        {
            return (key, card) => key == card ? odds : 0;
        }
        static Func<Random, string> Cards(int hi)
        {
            return r => Suits[r.Next(4)] + "-" + r.Next(11, hi + 1);
        }
        static Func<Random, string> Wheel(bool doubleZero)
        {
            return r => { int n = r.Next(doubleZero ? 38 : 37); return n == 37 ? "00" : n.ToString(); };
        }

        public static List<Table> All()
        {
            return new List<Table>
            {
                new Table { P = "HORSE_RACING_", Lose = null, TicketOp = "CLAIM_TICKET", ClaimOp = "CLAIM_TICKET", Race = true, Xs = new[] { 1, 2 }, Draw = r => r.Next(1, 13).ToString(), Odds = Plain(11) },
                new Table { P = "SINGLE_CHANCE_3D_", Xs = new[] { 1, 2 }, Draw = r => r.Next(10).ToString(), Odds = Plain(9) },
                new Table { P = "LUCKY_CARD_", Alt = "LUCKY_CARD_16_", Lose = "LOSE", Draw = Cards(14), Odds = Plain(15) },
                new Table { P = "LUCKY_CARD_12_", Lose = "LOSE", Draw = Cards(13), Odds = Plain(11) },
                new Table { P = "TRIPLE_", Lose = "LOSE", Draw = r => r.Next(10) + "-" + r.Next(10) + "-" + r.Next(10), Odds = Triple },
                new Table { P = "ROULETTE_", Lose = "LOSE", Draw = Wheel(true), Odds = Roulette },
                new Table { P = "ROULETTE_ZERO_", Lose = "LOSE", Draw = Wheel(false), Odds = Roulette },
                new Table { P = "ROULETTE_ZERO_3D_", Draw = Wheel(false), Odds = Roulette },
                new Table { P = "ROULETTE_EUROPEAN_", Draw = Wheel(false), Odds = Roulette },
                new Table { P = "SINGLE_CHANCE_", TicketOp = "CLAIM_TICKET", Xs = new[] { 1, 2 }, Draw = r => r.Next(10).ToString(), Odds = Plain(9) },
                new Table { P = "LUCKY_SORAT_", TicketOp = "CLAIM_TICKET", Draw = r => SoratNames[r.Next(12)], Odds = Plain(11) },
                new Table { P = "ANDAR_BAHAR_", Draw = r => r.Next(2) == 0 ? "A" : "B", Center = r => Suits[r.Next(4)] + "-" + r.Next(2, 15), Odds = Plain(2) },
            };
        }
        #endregion

        #region Pay rules
        /// <summary>DoubleChance: a bet on "d", "d-d" or "d-d-d" wins when the draw starts with it: 9x, 90x, 900x.</summary>
        static double Triple(string key, string card)
        {
            if (key.Length == 0 || !card.StartsWith(key) || (key.Length < card.Length && card[key.Length] != '-')) return 0;
            return 9 * Math.Pow(10, key.Split('-').Length - 1);
        }

        /// <summary>
        /// Roulette: a number key (or numbers joined by "-") pays 36 shared over its numbers; a named
        /// key pays by its rule when the name tells it (red/black, even/odd, "aToB" ranges, dozens,
        /// 2To1 rows), else it loses. Zero and "00" lose every named bet.
        /// </summary>
        static double Roulette(string key, string card)
        {
            string[] nums = key.Split('-');
            if (nums.All(s => s == "00" || int.TryParse(s, out _))) return nums.Contains(card) ? 36.0 / nums.Length : 0;
            if (card == "00" || card == "0") return 0;
            int n = int.Parse(card);
            string k = key.ToLowerInvariant();
            bool red = Reds.Contains(n);
            // Rows of the 2-to-1 bets: first row 3,6..36, second 2,5..35, third 1,4..34.
            if (k.Contains("firstrow")) return n % 3 == 0 ? 3 : 0;
            if (k.Contains("secondrow")) return n % 3 == 2 ? 3 : 0;
            if (k.Contains("thirdrow")) return n % 3 == 1 ? 3 : 0;
            if (k.Contains("red")) return red ? 2 : 0;
            if (k.Contains("black")) return red ? 0 : 2;
            if (k.Contains("even")) return n % 2 == 0 ? 2 : 0;
            if (k.Contains("odd")) return n % 2 == 1 ? 2 : 0;
            Match m = Regex.Match(k, @"(\d+)\D*to\D*(\d+)");
            if (m.Success)
            {
                int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[2].Value);
                return n >= a && n <= b && b > a ? 36.0 / (b - a + 1) : 0;
            }
            m = Regex.Match(k, @"([123])(st|nd|rd)");
            if (m.Success) return (n - 1) / 12 + 1 == int.Parse(m.Groups[1].Value) ? 3 : 0;
            return 0;
        }
        #endregion
    }
}
