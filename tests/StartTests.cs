/*
 * Logs in, opens every scene in turn ending on HorseRacing, and there places a bet of two clicks
 * on 7 that must be accepted and take the balance from 1000 to 980.
 */
using System.Linq;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    [Fact]
    public void SampleLogsInAndBetsAndEverySceneLoads()
    {
        using World w = new World();
        w.Login();
        Assert.True(w.Until(() => SceneManager.GetActiveScene().name == "Home"));
        foreach (string scene in new[] { "FunTarget" }.Concat(Scenes.Tables).Append("HorseRacing"))
        {
            w.Do("scene " + scene);
            // The HorseRacing scene is recognised through HR_Manager.InfoSetup instead of
            // LastScene_name.
            Assert.True(w.Until(() => GS.Inst.LastScene_name == scene || HR_Manager.Inst != null && HR_Manager.Inst.InfoSetup), scene);
        }
        // The admin text is passed as the failure message.
        Assert.True(w.Until(() => HR_Manager.Inst.GameID != "" && HR_Manager.Inst.CLICK_ACTION && HR_Manager.Inst._Bet_Area_view.activeSelf), HR_Manager.Inst.TxtAdminText.text);
        w.Do("click 7", "click 7", "press BTN_BET");
        Assert.True(w.Until(() => HR_Manager.Inst.TxtAdminText.text == "Bet successfully placed"));
        Assert.Equal("980", HR_Manager.Inst.TxtTotalBalance.text);
        Assert.Empty(w.Errors);
    }
}
