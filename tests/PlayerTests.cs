/*
 * Checks the player's menu scene and global behaviour: the splash fade, the button ring turning
 * both ways, hover labels, quitting, saved preferences, and the M key's time scale across scene
 * loads. The last test runs Player.exe as a separate process to see each reader's first sheet row
 * printed.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void TheSplashFadesAndTheMenuRingTurnsBothWays()
    {
        // After the 6-second wait, the splash object i must be reported hidden.
        var output = Play.Session("wait 6", "press ButtonLogin", "press NextButton", "wait 1");
        Assert.Contains("hidden: i\n", output);
        Assert.Contains("Loaded scene 1", output);
        var buttons = Play.Script<SceneChangeUICtrl>().btn;
        // NextButton moves btn0 to x 700 and leaves only button 1 enabled. LastButton, in a fresh
        // session below, gives x 100 and leaves only button 7 enabled.
        Assert.Equal(new Vector3(700, 0, 0), buttons[0].transform.position);
        Assert.Equal(new[] { 1 }, Enumerable.Range(0, 8).Where(i => buttons[i].GetComponent<Button>().enabled));

        // A new Session starts the player again, so this run begins from the login rather than
        // from the previous ring position.
        Play.Session("press ButtonLogin", "press LastButton", "wait 1");
        buttons = Play.Script<SceneChangeUICtrl>().btn;
        Assert.Equal(new Vector3(100, 0, 0), buttons[0].transform.position);
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 8).Where(i => buttons[i].GetComponent<Button>().enabled));
        Assert.Contains("shown: text_Name0", Player.Run("hover btn0"));
        Assert.Contains("Application.Quit", Player.Run("press QuitButton"));
    }

    [Fact]
    public void AnExperimentButtonStoresItsDateAndLoadsItsScene()
    {
        var output = Play.Session("press ButtonLogin", "press TBSButton");
        // Pressing TBSButton stores 1 under "date" and a LoginDateTime that must parse to within a
        // minute of now.
        Assert.Equal(1, PlayerPrefs.GetInt("date"));
        Assert.True(DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("LoginDateTime")) < TimeSpan.FromMinutes(1));
        Assert.Contains("Loaded scene Galvitec_TBS", output);
    }

    [Fact]
    public void KeyMSwitchesTimeBetweenOneAndTenAcrossScenes()
    {
        Play.Session("press ButtonLogin", "key M");
        // M sets the time scale to 10. Loading UIMain sets it to 0, and a further M sets it to 1.
        Assert.Equal(10, Time.timeScale);
        Player.Run("load UIMain");
        Assert.Equal(0, Time.timeScale);
        var output = Player.Run("wait 1.1");
        // With the time scale at 0, the move message still appears after 1.1 seconds but the fade
        // message does not. The fade message only appears once M has set the scale to 1.
        Assert.Contains("移动完毕事件", output);
        Assert.DoesNotContain("褪色完毕事件", output);
        Player.Run("key M");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("褪色完毕事件", Player.Run("wait 1.1"));
    }

    [Fact]
    public void TheUserLevelSceneShowsEachReadersSheet()
    {
        var output = Play.Process("load UserLevel");
        // Each reader prints its first row with cells joined by four spaces.
        Assert.Contains("ExcelEPPlus: 等级    经验    称号", output);
        Assert.Contains("ExcelNPOI: 等级    经验    称号", output);
        Assert.Contains("ExcelRead: 编号    实验", output);
    }
}
