/*
 * Plays the TBS scene: one full procedure is checked for the row it writes to tbs2.xlsx, and the
 * scene's panels, movie, floor control and hover label are checked for their output.
 */
using Xunit;

public class TbsTests
{
    [Fact]
    public void TheProcedureWritesTheChosenDensityAndFlowRow()
    {
        // MiDu_2 and LiuLiang3 are the two choices made, and the test expects them to select row
        // 7, B7:F7.
        var output = Play.Session("press ButtonLogin", "press TBSButton", "press CaoZuoButton", "press MiDu_2",
            "click JiaShui", "wait 3.1", "click JiaMei", "wait 3.1", "click JiaoBan", "wait 2.1",
            "click JiLiaoBeng", "press LiuLiang3", "wait 7", "click QuYang", "wait 5.2", "click GuoLv", "wait 8.3",
            "click ShaoHui", "wait 29.1", "press DuQuShuJuButton");
        Assert.Contains("wenXin: 实验结束，读取数据", output);
        Assert.Contains("tbs2.xlsx", output);
        Assert.Equal(new[] { "1.25", "15", "9.97", "63.86", "27.90" }, Play.Cells("tbs2.xlsx", "B7:F7"));
    }

    [Fact]
    public void ThePanelsTheFloorAndTheHoverLabelWork()
    {
        Play.Session("press ButtonLogin", "press TBSButton");
        // Player.Run continues the same session that Play.Session began, so each press acts on the
        // scene left by the one before.
        Assert.Contains("shown: exitPanel", Player.Run("press ExitButton"));
        Assert.Contains("hidden: exitPanel", Player.Run("press ExitCancelButton"));
        Assert.Contains("Loaded scene Galvitec_TBS", Player.Run("press AgainOkButton"));
        Assert.Contains("shown: movie", Player.Run("press MoviePlay"));
        // The gui command presses an on-screen button by its label.
        Assert.Contains("hidden: movie", Player.Run("gui 停止演示"));
        Player.Run("press Up");
        // Pressing Up must raise the FloorChange object to y 10.
        Assert.Equal(10, Play.Script<FloorChange>().transform.position.y);
        Assert.Contains("nameText: JiaoBan", Player.Run("hover JiaoBan"));
        Assert.Contains("Loaded scene 1", Player.Run("press ReturnOkButton"));
        // A fresh session is needed here because ReturnOkButton has just left the TBS scene.
        Assert.Contains("Application.Quit", Play.Session("press ButtonLogin", "press TBSButton", "press ExitOkButton"));
    }
}
