/*
 * Builds and prints betting tickets and a sales report for several casino game scenes.
 * GetTicketDataForPrint reads a ticket JSON object and turns each card_details key into a
 * printable label, chosen by the active scene's name. It fills the shared betsPositionsKeys and
 * betsPositionsBets arrays and then calls Generate. Generate renders the ticket id as a CODE_128
 * barcode, crops it and saves it as a PNG in the temporary cache, and GenerateFileForPrint lays
 * out the ticket text in TicketText. The ticket path and GenerateFileForPrint_REPORT both schedule
 * PrintFiles 0.4 seconds later, which sends TicketText, a logo and the barcode file named by
 * currticketId to the SmartPrinter.
 */
using System;
using UnityEngine;
using System.IO;
using TMPro;
using UnityEngine.SceneManagement;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using ZXing;
using ZXing.Common;


/// <summary>
/// MonoBehaviour that holds the ticket layout state between parsing, barcode saving and the delayed
/// print call, so one instance per scene is expected.
/// </summary>
public class PrintingManager : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null for callers that run before this component's Start.
    /// </summary>
    public static PrintingManager Instance;
    /// <summary>
    /// Links the barcode file written by Generate or the report to the file PrintFiles later loads;
    /// both build the same path from barcodePath, "\\barPlay", this id and ".png".
    /// </summary>
    private string currticketId;

    public TextMeshProUGUI TicketText;
    public TextMeshProUGUI Item1;
    public TextMeshProUGUI Item2;
    public TextMeshProUGUI Quantity1;
    public TextMeshProUGUI Quantity2;

    string c_name = "";
    string c_type = "";
	/// <summary>
	/// Created at field initialisation and reused for every print.
	/// </summary>
	public SmartDLL.SmartPrinter smartPrinter = new SmartDLL.SmartPrinter();

    /// <summary>
    /// Folder for barcode PNGs, filled in Start from Application.temporaryCachePath; file paths are
    /// joined to it with a backslash.
    /// </summary>
    string barcodePath;

    /// <summary>
    /// Parallel to betsPositionsBets: slot i holds a bet label and slot i of the other array holds
    /// its points. An empty string marks an unused slot, and the layout loops skip such slots.
    /// </summary>
    public string[] betsPositionsKeys;
    public string[] betsPositionsBets;
    // Use this for initialization
    void Start()
    {
        // Registers this component as the shared instance; a later Start on another
        // PrintingManager replaces it.
        Instance = this;
        barcodePath = Application.temporaryCachePath;
    }
    /// <summary>
    /// Entry point for printing a ticket. It reads the ticket fields, rebuilds the bet arrays for
    /// the active scene, copies that scene's draw-time label into GS.Inst.PrintDrawTime and finally
    /// calls Generate, which writes the barcode and the text. card_details must have no more
    /// entries than either array has slots, or the assignment inside the scene loops throws.
    /// </summary>
    public void GetTicketDataForPrint(JSONObject ticketData)
    {
        Debug.Log("TICK DATA ::" + ticketData);
        // Each value is the JSON text of the field with the characters in
        // Casino_Config.Inst.trim_char_arry stripped from both ends.
        var createdAt = ticketData.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        var gameId = ticketData.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        var ticketId = ticketData.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // The amount is read with a dot as decimal separator, as the server sends it, whatever the
        // machine's culture.
        var totalBetAmount = float.Parse(ticketData.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry), System.Globalization.CultureInfo.InvariantCulture);

        // Clears every slot before filling, so bets left over from an earlier, longer ticket don't
        // show up on this one.
        for (int a = 0; a < betsPositionsKeys.Length; a++)
        {
            betsPositionsKeys[a] = "";
            betsPositionsBets[a] = "";
        }
        // Only one scene branch runs. In a scene not listed here, the arrays stay empty and
        // PrintDrawTime keeps its previous value.
        if (SceneManager.GetActiveScene().name == "16LuckyCards")
        {
            GS.Inst.PrintDrawTime = Lucky16_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                // Keys are expected as "<suit letter>-<number>"; int.Parse throws if the part
                // after the dash is missing or not numeric.
                string[] Sp_card = ticketData.GetField("card_details").keys[i].Split('-');
                string cart_type = Sp_card[0];

                int cart_No = int.Parse(Sp_card[1]);

                // Numbers 11 to 14 become J, Q, K and A; for example "c-11" becomes "J" plus "D",
                // giving "JD".
                if (cart_No.Equals(11))
                    c_name = "J";
                else if (cart_No.Equals(12))
                    c_name = "Q";
                else if (cart_No.Equals(13))
                    c_name = "K";
                else if (cart_No.Equals(14))
                    c_name = "A";

                // The suit letter is mapped to a letter in this scene, and the suit goes after the
                // rank.
                if (cart_type.Equals("c"))
                    c_type = "D";
                else if (cart_type.Equals("f"))
                    c_type = "C";
                else if (cart_type.Equals("k"))
                    c_type = "S";
                else if (cart_type.Equals("l"))
                    c_type = "H";

                // The label is written at the same index as the JSON entry, so the bet value read
                // from card_details[i] lines up with it.
                betsPositionsKeys[i] = c_name + c_type;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "12LuckyCards")
        {
            GS.Inst.PrintDrawTime = Lucky12_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                string[] Sp_card = ticketData.GetField("card_details").keys[i].Split('-');
                string cart_type = Sp_card[0];

                int cart_No = int.Parse(Sp_card[1]);
                // This scene maps only 11, 12 and 13; 14 has no case here.
                if (cart_No.Equals(11))
                    c_name = "J";
                else if (cart_No.Equals(12))
                    c_name = "Q";
                else if (cart_No.Equals(13))
                    c_name = "K";

                // Here the suit becomes a card symbol followed by U+FE0F, the Unicode variation
                // selector for emoji presentation.
                if (cart_type.Equals("c"))
                    c_type = "♦\uFE0F";
                else if (cart_type.Equals("f"))
                    c_type = "♣\uFE0F";
                else if (cart_type.Equals("k"))
                    c_type = "♠\uFE0F";
                else if (cart_type.Equals("l"))
                    c_type = "♥\uFE0F";

                // The order is the reverse of the 16-card scene: suit symbol first, then rank, so
                // "c-12" becomes "♦️Q".
                betsPositionsKeys[i] = c_type + c_name;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "DoubleChance")
        {
            GS.Inst.PrintDrawTime = DoubleChanceHendler.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                // Dashes are removed from the key, so "a-b" prints as "ab". The padding in
                // GenerateFileForPrint depends on the resulting length.
                string Sp_card = ticketData.GetField("card_details").keys[i].Replace("-", "");

                betsPositionsKeys[i] = Sp_card;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "SpinToWin")
        {
            GS.Inst.PrintDrawTime = Spintowin_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                string Sp_card = ticketData.GetField("card_details").keys[i];

                betsPositionsKeys[i] = Sp_card;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "Sorat")
        {
            GS.Inst.PrintDrawTime = Sorat_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                // Server key names are swapped for numbered labels through Replace_Key_Sorat.
                string Sp_card = Replace_Key_Sorat(ticketData.GetField("card_details").keys[i]);

                betsPositionsKeys[i] = Sp_card;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "Roulate_00")
        {
            GS.Inst.PrintDrawTime = Roullate00_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                // This scene and the other roulette scenes share one mapping,
                // Replace_Key_Roullete00.
                string Sp_card = Replace_Key_Roullete00(ticketData.GetField("card_details").keys[i]);

                betsPositionsKeys[i] = Sp_card;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "Roulate_0")
        {
            GS.Inst.PrintDrawTime = Roullate_0_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                string Sp_card = Replace_Key_Roullete00(ticketData.GetField("card_details").keys[i]);

                betsPositionsKeys[i] = Sp_card;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "Roulate_Mini" || SceneManager.GetActiveScene().name == "European_Roullate")
        {
            // Two scenes share this branch; the draw time is read from whichever manager belongs
            // to the active scene.
            GS.Inst.PrintDrawTime = SceneManager.GetActiveScene().name == "Roulate_Mini" ? Roullate_Mini_Manager.Inst.Txt_DROW_TIME.text : EU_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                string Sp_card = Replace_Key_Roullete00(ticketData.GetField("card_details").keys[i]);

                betsPositionsKeys[i] = Sp_card;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "FunTarget")
        {
            GS.Inst.PrintDrawTime = Fun_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                string Sp_card = ticketData.GetField("card_details").keys[i];

                betsPositionsKeys[i] = Sp_card;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
	 else if (SceneManager.GetActiveScene().name == "HorseRacing")
        {
            GS.Inst.PrintDrawTime = HR_Manager.Inst.Txt_DROW_TIME.text;
            for (int i = 0; i < ticketData.GetField("card_details").keys.Count; i++)
            {
                // Horse numbers from the server are shown with their names through
                // Replace_Key_Horse.
                string Sp_card = Replace_Key_Horse(ticketData.GetField("card_details").keys[i]);

                betsPositionsKeys[i] = Sp_card;
                betsPositionsBets[i] = ticketData.GetField("card_details")[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        // Formatting the current time as a string and parsing it back in the same culture drops
        // the fractional seconds, leaving the ticket time in whole seconds.
        System.DateTime ticketTime = DateTime.Parse(System.DateTime.Now.ToString());
        // gameId is passed as the terminal argument and printed on the "Terminal" line.
        Generate(ticketId, totalBetAmount, gameId, ticketTime);

    }

    /// <summary>
    /// Maps the keys "1" to "12" to a number and a name; any other key is returned unchanged.
    /// </summary>
    string Replace_Key_Horse(string key)
    {
        string horse = "";
        switch (key)
        {
            case "1":
                horse = "1 TOOFAN"; break;
            case "2":
                horse = "2 RANGEELA"; break;
            case "3":
                horse = "3 ARJUN"; break;
            case "4":
                horse = "4 ROYAL"; break;
            case "5":
                horse = "5 TARZAN"; break;
            case "6":
                horse = "6 CHETAK"; break;
            case "7":
                horse = "7 LUCKY"; break;
            case "8":
                horse = "8 BAAZIGAR"; break;
            case "9":
                horse = "9 JEET"; break;
            case "10":
                horse = "10 TIGER"; break;
            case "11":
                horse = "11 ROCKY"; break;
            case "12":
                horse = "12 LUNA"; break;
            default:
                horse = key;
                break;
        }
        return horse;
    }
    /// <summary>
    /// Maps Sorat key names to numbered labels, for example "Rose" to "9 ROSE". Unknown keys pass
    /// through unchanged, and the padding in GenerateFileForPrint is then chosen by their own
    /// length.
    /// </summary>
    string Replace_Key_Sorat(string key)
    {
        string label = "";
        switch (key)
        {
            case "Amrela":
                label = "1 UMBRELLA"; break;
            case "Ball":
                label = "2 FOOTBALL"; break;
            case "Sun":
                label = "3 SUN"; break;
            case "Lamp":
                label = "4 PANTI"; break;
            case "Cow":
                label = "5 OX"; break;
            case "WatterDoll":
                label = "6 BUCKET"; break;
            case "Kite":
                label = "7 KITE"; break;
            case "Gariyo":
                label = "8 SPINNING TOP"; break;
            case "Rose":
                label = "9 ROSE"; break;
            case "Butterfly":
                label = "10 BUTTERFLY"; break;
            case "Egle":
                label = "11 EAGLE"; break;
            case "Rebit":
                label = "12 RABBIT"; break;
            default:
                label = key;
                break;
        }
        return label;
    }
    /// <summary>
    /// Shortens five long roulette bet names, for example "2To1_SecondRow" becomes "2T1_SR". Every
    /// other key, such as a plain number, is returned as it is.
    /// </summary>
    string Replace_Key_Roullete00(string key)
    {
        string label = "";
        switch (key)
        {
            case "Red_Chokadi":
                label = "RD"; break;
            case "Black_Chokadi":
                label = "BD"; break;
            case "2To1_FirstRow":
                label = "2T1_FR"; break;
            case "2To1_SecondRow":
                label = "2T1_SR"; break;
            case "2To1_ThirdRow":
                label = "2T1_TR"; break;
            default:
                label = key;
                break;
        }
        return label;
    }
    /// <summary>
    /// Rebuilds TicketText from scratch: header, game name for the active scene, ticket details and
    /// then the bets in two columns. It relies on GetTicketDataForPrint having filled the bet
    /// arrays and GS.Inst.PrintDrawTime, and on Generate having saved the barcode, because
    /// PrintFiles reads both later.
    /// </summary>
    public void GenerateFileForPrint(string ticketId, float betPoints, string terminal, DateTime ticketTime)
    {

        TicketText.text = "";
        Item1.text = "";
        Item2.text = "";
        Quantity1.text = "";
        Quantity2.text = "";
        TicketText.text += "         For Amusement Only\n\n";

        if (SceneManager.GetActiveScene().name == "16LuckyCards")
        {
            TicketText.text += "    LUCKY 16 CARDS LIVE\n\n";
            TicketText.text += string.Format("  Game Name : LUCKY 16 CARDS\n");
        }
        else if (SceneManager.GetActiveScene().name == "12LuckyCards")
        {
            TicketText.text += "    LUCKY 12 CARDS LIVE\n\n";
            TicketText.text += string.Format("  Game Name : LUCKY 12 CARDS\n");
        }
        else if (SceneManager.GetActiveScene().name == "DoubleChance")
        {
            TicketText.text += "    TRIPPLE CHANSE LIVE\n\n";
            TicketText.text += string.Format("  Game Name : TRIPPLE CHANSE\n");
        }
        else if (SceneManager.GetActiveScene().name == "SpinToWin")
        {
            TicketText.text += "    GRAND CHANCE LIVE\n\n";
            TicketText.text += string.Format("  Game Name : GRAND CHANCE\n");
        }
        else if (SceneManager.GetActiveScene().name == "Sorat")
        {
            TicketText.text += "    TITLI LIVE\n\n";
            TicketText.text += string.Format("  Game Name : TITLI\n");
        }
        else if (SceneManager.GetActiveScene().name == "Roulate_00")
        {
            TicketText.text += "   ROULETTE LIVE\n\n";
            TicketText.text += string.Format("  Game Name : ROULETTE\n");
        }
        else if (SceneManager.GetActiveScene().name == "Roulate_0")
        {
            TicketText.text += "  FUN ROULETTE LIVE\n\n";
            TicketText.text += string.Format("  Game Name : FUN ROULETTE\n");
        }
        else if (SceneManager.GetActiveScene().name == "Roulate_Mini")
        {
            TicketText.text += "  ROULETTE MINI LIVE\n\n";
            TicketText.text += string.Format("  Game Name : ROULETTE MINI\n");
        }
        else if (SceneManager.GetActiveScene().name == "FunTarget")
        {
            TicketText.text += "  FUN TARGET LIVE\n\n";
            TicketText.text += string.Format("  Game Name : FUN TARGET\n");
        }
        else if (SceneManager.GetActiveScene().name == "European_Roullate")
        {
            TicketText.text += "  EUROPEAN ROULETTE LIVE\n\n";
            TicketText.text += string.Format("  Game Name : EUROPEAN ROULETTE\n");
        }
        else if (SceneManager.GetActiveScene().name == "HorseRacing")
        {
            TicketText.text += "  HORSE RACING LIVE\n\n";
            TicketText.text += string.Format("  Game Name : HORSE RACING\n");
        }
        TicketText.text += string.Format("  Terminal : " + terminal + "\n");
        TicketText.text += string.Format("  Ticket Id : " + ticketId + "\n");
        // The draw-time label text includes the prefix "Draw Time :", which is removed so it isn't
        // printed twice.
        TicketText.text += string.Format("  Draw Time : " + GS.Inst.PrintDrawTime.Replace("Draw Time :", "") + "\n");
        TicketText.text += string.Format("  Ticket Time : " + ticketTime.ToString() + "\n");
        // Mathf.Round sends halves to the even neighbour, so 12.5 prints as 12 and 13.5 as 14.
        TicketText.text += string.Format("  Total Point : {0}", Mathf.Round(betPoints) + "\n\n");

        TicketText.text += string.Format("        **Ticket Not For Sale**\n\n");
        TicketText.text += string.Format("  Item      Point      Item      Point\n");
        Debug.Log("FIRST >>>>>>>>>>>>>>");
        // Counts the filled slots so bets alternate columns: odd counts start a line with no
        // newline, and even counts complete it with a newline. With three bets, the third stays
        // alone on a last line that has no newline.
        int count = 0;
        if (SceneManager.GetActiveScene().name == "16LuckyCards" || SceneManager.GetActiveScene().name == "12LuckyCards"
        || SceneManager.GetActiveScene().name == "SpinToWin" || SceneManager.GetActiveScene().name == "HorseRacing" || SceneManager.GetActiveScene().name == "FunTarget")
        {
            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                if (betsPositionsKeys[i] != "")
                {
                    count++;
                    if (count % 2 == 1)
                        TicketText.text += "  " + betsPositionsKeys[i] + "           " + betsPositionsBets[i];
                    else
                        TicketText.text += "             " + betsPositionsKeys[i] + "           " + betsPositionsBets[i] + "\n";
                }
            }
        }
        else if (SceneManager.GetActiveScene().name == "DoubleChance")
        {
            // Padding between label and points depends on label length: 1 character gets 13
            // spaces, 2 get 11 and 3 get 9. A longer label gets no padding, because space stays
            // "".
            string oneSpace = "             ";
            string twoSpace = "           ";
            string threeSpace = "         ";

            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                string space = "";
                if (betsPositionsKeys[i] != "")
                {


                    if (betsPositionsKeys[i].Length == 1)
                    {
                        space = oneSpace;
                    }
                    if (betsPositionsKeys[i].Length == 2)
                    {
                        space = twoSpace;
                    }
                    if (betsPositionsKeys[i].Length == 3)
                    {
                        space = threeSpace;
                    }

                    count++;
                    if (count % 2 == 1)
                        TicketText.text += "  " + betsPositionsKeys[i] + space + betsPositionsBets[i];
                    else
                        TicketText.text += "             " + betsPositionsKeys[i] + space + betsPositionsBets[i] + "\n";
                }
            }
        }
        else if (SceneManager.GetActiveScene().name == "Sorat")
        {
            string oneSpace = "         ";
            string twoSpace = "          ";
            string threeSpace = "   ";
            string fourSpace = "    ";
            string moreSpace = "  ";

            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                string space = "";
                if (betsPositionsKeys[i] != "")
                {


                    // The padding is chosen by the length of the mapped name from
                    // Replace_Key_Sorat, for example "9 ROSE" (6 characters) gets four spaces.
                    // Names longer than 6 characters all get two.
                    if (betsPositionsKeys[i].Length == 3)
                    {
                        space = oneSpace;
                    }
                    if (betsPositionsKeys[i].Length == 4)
                    {
                        space = twoSpace;
                    }
                    if (betsPositionsKeys[i].Length == 5)
                    {
                        space = threeSpace;
                    }
                    if (betsPositionsKeys[i].Length == 6)
                    {
                        space = fourSpace;
                    }
                    if (betsPositionsKeys[i].Length > 6)
                    {
                        space = moreSpace;
                    }

                    count++;
                    if (count % 2 == 1)
                        TicketText.text += "  " + betsPositionsKeys[i] + space + betsPositionsBets[i];
                    else
                        TicketText.text += "             " + betsPositionsKeys[i] + space + betsPositionsBets[i] + "\n";
                }
            }
        }
        else if (SceneManager.GetActiveScene().name == "Roulate_00" || SceneManager.GetActiveScene().name == "Roulate_0" ||
        SceneManager.GetActiveScene().name == "European_Roullate" || SceneManager.GetActiveScene().name == "Roulate_Mini")
        {
            // Padding for roulette labels: up to 2 characters get 11 spaces, for example "RD".
            // "2T1_FR" (6 characters) gets 5, and anything over 9 characters gets 2.
            string oneSpace = "           ";
            string twoSpace = "        ";
            string threeSpace = "         ";
            string fourSpace = "      ";
            string fiveSpace = "     ";
            string sixSpace = "     ";
            string sevenSpace = "    ";
            string eightSpace = "   ";
            string moreSpace = "  ";

            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                string space = "";
                if (betsPositionsKeys[i] != "")
                {
                    if (betsPositionsKeys[i].Length <= 2)
                    {
                        space = oneSpace;
                    }
                    if (betsPositionsKeys[i].Length == 3)
                    {
                        space = twoSpace;
                    }
                    if (betsPositionsKeys[i].Length == 4)
                    {
                        space = threeSpace;
                    }
                    if (betsPositionsKeys[i].Length == 5)
                    {
                        space = fourSpace;
                    }
                    if (betsPositionsKeys[i].Length == 6)
                    {
                        space = fiveSpace;
                    }
                    if (betsPositionsKeys[i].Length == 7)
                    {
                        space = sixSpace;
                    }
                    if (betsPositionsKeys[i].Length == 8)
                    {
                        space = sevenSpace;
                    }
                    if (betsPositionsKeys[i].Length == 9)
                    {
                        space = eightSpace;
                    }
                    if (betsPositionsKeys[i].Length > 9)
                    {
                        space = moreSpace;
                    }

                    count++;
                    if (count % 2 == 1)
                        TicketText.text += "  " + betsPositionsKeys[i] + space + betsPositionsBets[i];
                    else
                        TicketText.text += "             " + betsPositionsKeys[i] + space + betsPositionsBets[i] + "\n";
                }
            }
        }

        // PrintFiles runs 0.4 seconds later and reads TicketText and currticketId at that moment.
        // A second ticket built within that window replaces both before the first one prints.
        Invoke("PrintFiles", 0.4f);


    }

    /// <summary>
    /// Prints a sales summary from the report JSON. It uses the same TicketText and PrintFiles path
    /// as tickets, with a barcode built from a fixed id.
    /// </summary>
    public void GenerateFileForPrint_REPORT(JSONObject data)
    {
        Debug.Log("GEN DATA:" + data);
        var userName = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        var play_amt = data.GetField("play_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        var win_amt = data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        var claim_amt = data.GetField("claim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        var commi_amt = data.GetField("commission_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        var ntp_amt = data.GetField("ntp_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Both the From and To dates show this same moment, in whole seconds after the string
        // round trip.
        var cur_dt = DateTime.Parse(System.DateTime.Now.ToString());
        var p_date = cur_dt.ToString();
        var n_date = cur_dt.ToString();

        // Setting currticketId here makes PrintFiles load the barcode saved just below instead of
        // the last ticket's file.
        currticketId = "AAA122AA";
        Texture2D Tex2D = generateBarcode(currticketId);

        Debug.Log(barcodePath + "\\barPlay" + currticketId + ".png");
        SaveTextureAsPNG(Tex2D, barcodePath + "\\barPlay" + currticketId + ".png");
        // The full barcode texture is destroyed once the cropped copy is written, because Unity
        // textures hold native memory until destroyed.
        Destroy(Tex2D);

        TicketText.text = "";
        Item1.text = "";
        Item2.text = "";
        Quantity1.text = "";
        Quantity2.text = "";
        TicketText.text += "        For Amusement Only\n\n";
        TicketText.text += "       CASINO LIVE\n\n";
        TicketText.text += string.Format("  Retailer Name : " + userName + "\n");
        TicketText.text += string.Format("  From Date : " + p_date + "\n");
        TicketText.text += string.Format("  To Date : " + n_date + "\n");
        TicketText.text += string.Format("  Sale Point : " + play_amt + "\n");
        TicketText.text += string.Format("  Win Point : " + win_amt + "\n");
        TicketText.text += string.Format("  Claim Point : " + claim_amt + "\n");
        TicketText.text += string.Format("  Commi Point : " + commi_amt + "\n");
        TicketText.text += string.Format("  NTP Point : " + ntp_amt + "\n");

        Invoke("PrintFiles", 0.4f);


    }
    /// <summary>
    /// Sends the current ticket text, the logo from StreamingAssets and the barcode PNG to the
    /// SmartPrinter. One argument scales with the number of text lines, for example 20 lines give
    /// 220.
    /// </summary>
    public void PrintFiles()
    {
        // Splitting on '\n' counts the pieces, so text with two newlines gives 3.
        var _lineCount = TicketText.text.Split('\n').Length;
        smartPrinter.PrintDocument(TicketText.text, Application.dataPath + "\\StreamingAssets\\logo.png", 400, barcodePath + "\\barPlay" + currticketId + ".png", (_lineCount * 11), 35, 7);
        // The print is done: a reprint's loader goes.
        PreeLoader.Inst.Stop_Loader();
    }
    /// <summary>
    /// Prints the image barcode.png from a folder built from the FolderName PlayerPrefs value to
    /// the printer named by PrinterNameCutter. It does this by starting an external program with a
    /// /pt argument. Both prefs default to an empty string when unset.
    /// </summary>
    public void PrintBarcode()
    {
        string printerName = PlayerPrefs.GetString("PrinterNameCutter", "");
        var destination = @"C:\Users\" + PlayerPrefs.GetString("FolderName", "") + "\\barcode.png";
        // Quotes are removed from both values before each is wrapped in quotes, so the argument
        // always holds exactly two quoted parts.
        var argument = "/pt \"" + destination.Replace("\"", "") + "\" \"" + printerName.Replace("\"", "") + "\"";
        Debug.Log(argument);
        try
        {
            using Process p = new Process();
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.FileName = "mspaint.exe";
            p.StartInfo.Arguments = argument;
            p.EnableRaisingEvents = true;
            p.Start();
            // Blocks the calling thread, usually Unity's main thread, until the external program
            // exits.
            p.WaitForExit();
        }
        catch (Exception e)
        {
            Debug.Log("kgjsdkahg3");
            Debug.Log(e);
        }
    }
    /// <summary>
    /// Writes the barcode PNG for the ticket and then lays out the ticket text. The file must exist
    /// before the PrintFiles call scheduled by GenerateFileForPrint runs.
    /// </summary>
    public void Generate(string ticketId, float betPoints, string terminal, DateTime ticketTime)
    {
        currticketId = ticketId;
        Texture2D Tex2D = generateBarcode(ticketId);

        Debug.Log(barcodePath + "\\barPlay" + currticketId + ".png");
        SaveTextureAsPNG(Tex2D, barcodePath + "\\barPlay" + currticketId + ".png");
        Destroy(Tex2D);
        GenerateFileForPrint(ticketId, betPoints, terminal, ticketTime);
    }
    /// <summary>
    /// Crops the barcode texture, encodes the crop as PNG and writes it to _fullPath, replacing any
    /// existing file with that name.
    /// </summary>
    public static void SaveTextureAsPNG(Texture2D _texture, string _fullPath)
    {
        Debug.Log(_texture.width + " : " + _texture.height);
        // Crops a 155×50 block starting 50 pixels in from the left of the 256×50 barcode texture.
        // Since 50 + 155 = 205 ≤ 256, the block stays inside the source. Changing the texture size
        // in generateBarcode without updating these numbers can push the block out of bounds.
        Color[] pixels = _texture.GetPixels(50, 0, 155, 50);
        Texture2D destTex = new Texture2D(155, 50);
        destTex.SetPixels(pixels);
        destTex.Apply();
        // Re-uploads the source texture, which GetPixels did not change.
        _texture.Apply();
        Debug.Log(destTex.width + " : " + destTex.height);
        byte[] _bytes = destTex.EncodeToPNG();
        // The crop texture is destroyed once its bytes are encoded, so only the byte array is
        // needed for the write.
        Destroy(destTex);
        File.WriteAllBytes(_fullPath, _bytes);
        // Integer division reports whole kilobytes, so a 1500-byte file logs as 1.
        Debug.Log(_bytes.Length / 1024 + "Kb was saved as: " + _fullPath);
        Debug.Log("BRESPONSE RECIEVED 1");

    }
    /// <summary>
    /// Returns one Color32 per pixel, width times height entries, in the layout
    /// Texture2D.SetPixels32 expects.
    /// </summary>
    private static Color32[] Encode(string textForEncoding, int width, int height)
    {
        // CODE_128 is a one-dimensional barcode; only its Height and Width are set.
        var writer = new BarcodeWriter
        {
            Format = BarcodeFormat.CODE_128,
            Options = new EncodingOptions
            {
                Height = height,
                Width = width
            }
        };
        return writer.Write(textForEncoding);
    }
    /// <summary>
    /// The pixel array from Encode is sized to this texture's own width and height, which
    /// SetPixels32 needs. SaveTextureAsPNG's crop assumes these 256×50 dimensions.
    /// </summary>
    public Texture2D generateBarcode(string text)
    {
        var encoded = new Texture2D(256, 50);
        var color32 = Encode(text, encoded.width, encoded.height);
        encoded.SetPixels32(color32);
        // Apply uploads the pixels so the texture can be read back by GetPixels in
        // SaveTextureAsPNG.
        encoded.Apply();
        return encoded;
    }
}
