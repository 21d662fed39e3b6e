/*
 * Checks printed tickets from end to end. A horse-racing bet must leave a new print file, a
 * barcode image that decodes back to the ticket id, a paint log entry and a focusable scan field.
 * Each table's ticket formatter must also lay out its own game name and item keys. Printed()
 * snapshots the print folder so each test compares only the files that appear after its own
 * action.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using StbImageSharp;
using TMPro;
using UnityEngine;
using Xunit;
using ZXing;

public class PrintingTests
{
    /// <summary>
    /// Returns the text of every print-*.txt file in World.PrintOut, or an empty array when the
    /// folder does not exist yet, so a snapshot taken before any print still works.
    /// </summary>
    static string[] Printed() => Directory.Exists(World.PrintOut) ? Directory.GetFiles(World.PrintOut, "print-*.txt").Select(File.ReadAllText).ToArray() : new string[0];

    [Fact]
    public void HorseBetPrintsTicketWithReadableBarcode()
    {
        using World w = new World();
        w.Sit("HorseRacing");
        Assert.True(w.Until(() => HR_Manager.Inst.GameID != "" && HR_Manager.Inst.CLICK_ACTION && HR_Manager.Inst._Bet_Area_view.activeSelf));
        string[] before = Printed();
        // Two clicks on 7 put 20 on that key, which is why the ticket must show Total Point : 20.
        w.Do("click 7", "click 7", "press BTN_BET");
        // A ticket counts as this bet's only if it was absent from the earlier snapshot and its
        // text contains the data path followed by a slash.
        string Mine() => Printed().Except(before).FirstOrDefault(p => p.Contains(Application.dataPath + "/"));
        Assert.True(w.Until(() => Mine() != null, 3));
        string ticket = Mine();
        string id = Regex.Match(ticket, @"Ticket Id : (\S+)").Groups[1].Value;
        Assert.Equal(10, id.Length);
        foreach (string line in new[] { "Game Name : HORSE RACING", "Total Point : 20", "  7 LUCKY           20", "[barcode " })
            Assert.Contains(line, ticket);
        ImageResult png = ImageResult.FromMemory(File.ReadAllBytes(Application.temporaryCachePath + "\\barPlay" + id + ".png"), ColorComponents.RedGreenBlueAlpha);
        Assert.Equal((155, 50), (png.Width, png.Height));
        Result read = new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(png.Data, 155, 50, RGBLuminanceSource.BitmapFormat.RGBA32));
        Assert.Equal(id, read?.Text);
        string log = Path.Combine(World.PrintOut, "paint.log");
        int logged = File.Exists(log) ? File.ReadAllText(log).Length : 0;
        // Only the part of paint.log written after this call is checked, by skipping the length
        // the log had before, so older entries cannot satisfy the assertion.
        PrintingManager.Instance.PrintBarcode();
        Assert.StartsWith("printed ", File.ReadAllText(log).Substring(logged));
        // InputTicket must not hold focus beforehand, so the Shift key press is what puts focus
        // there.
        Assert.False(w.Find<TMP_InputField>("InputTicket").isFocused);
        w.Do("key LeftShift");
        Assert.True(w.Find<TMP_InputField>("InputTicket").isFocused);
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void EachTablePrintsItsOwnKeysAndLayout()
    {
        using World w = new World();
        w.Login();
        Assert.True(w.Until(() => GS.Inst._userData.Id != ""));
        foreach (string[] c in new[] {
            new[] { "16LuckyCards", "'k-13':10,'c-14':5", "  KS           10             AD           5\n", "LUCKY 16 CARDS" },
            new[] { "12LuckyCards", "'l-12':10", "  \u2665\uFE0FQ           10", "LUCKY 12 CARDS" },
            new[] { "DoubleChance", "'1-2-3':10,'4':5", "  123         10             4             5\n", "TRIPPLE CHANSE" },
            new[] { "Sorat", "'Rose':10,'Gariyo':5", "  9 ROSE    10             8 SPINNING TOP  5\n", "TITLI" },
            new[] { "Roulate_00", "'Red_Chokadi':10", "  RD           10", "ROULETTE" },
            new[] { "Roulate_0", "'2To1_FirstRow':10", "  2T1_FR     10", "FUN ROULETTE" },
            new[] { "Roulate_Mini", "'Black_Chokadi':10", "  BD           10", "ROULETTE MINI" },
            new[] { "European_Roullate", "'2To1_ThirdRow':10,'17':5", "  2T1_TR     10             17           5\n", "EUROPEAN ROULETTE" },
            new[] { "SpinToWin", "'3':10", "  3           10", "GRAND CHANCE" },
            new[] { "FunTarget", "'3':10", "  3           10", "FUN TARGET" },
            new[] { "HorseRacing", "'7':10,'12':5", "  7 LUCKY           10             12 LUNA           5\n", "HORSE RACING" } })
        {
            SharedTests.Open(w, c[0]);
            // Single quotes are swapped for double ones so the literal parses as JSON; the ticket
            // id is T plus the scene name, which the final wait looks for among the print files.
            PrintingManager.Instance.GetTicketDataForPrint(new JSONObject(("{'ticket_id':'T" + c[0] + "','game_id':'G1','createdAt':'x','total_bet_amount':15,'card_details':{" + c[1] + "}}").Replace('\'', '"')));
            string text = PrintingManager.Instance.TicketText.text;
            Assert.Contains("Game Name : " + c[3] + "\n", text);
            Assert.Contains("Ticket Id : T" + c[0] + "\n", text);
            // Two bets share one row of two item and point pairs and end with a newline; a single
            // bet ends the text without one.
            Assert.EndsWith("Item      Point      Item      Point\n" + c[2], text);
        }
        Assert.True(w.Until(() => Printed().Any(p => p.Contains("THorseRacing")), 2));
        Assert.Empty(w.Errors);
    }
}
