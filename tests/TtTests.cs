/*
 * Checks the TT jig scene. A full run must write tiaotai2.xlsx so that each fraction's yield is
 * split among three products and each column totals its rows. The partition and calculation
 * methods are also called directly with values at the clamping limits.
 */
using System.Linq;
using Xunit;

public class TtTests
{
    /// <summary>
    /// Parses one cell's text as a float; Single throws if the range covers more than one cell.
    /// </summary>
    static float Cell(string cell) { return float.Parse(Play.Cells("tiaotai2.xlsx", cell).Single()); }

    [Fact]
    public void TheJigRunSplitsEachFractionsYieldAmongItsProducts()
    {
        // The typed value 21.80 for y_input_r8 must end up in D19.
        var output = Play.Session("press ButtonLogin", "press TTButton", "press CanShuTiaoZhengButton", "press CanShu_OK", "wait 6.6",
            "press MeiYangChengQuButton", "press MeiYang_OK", "press LuRuShuJu_OK", "press Shili1", "type y_input_r8 21.80", "press LuRuShuJu_OK",
            "click QiDongTiaoTaiJi", "wait 2", "click TongShuiAnNiu", "wait 3", "click JiaMei", "wait 26", "click XuanMei", "wait 4.1",
            "click HongGan", "wait 4.1", "click ChengZhong", "type input_text 50", "click ChengZhong", "wait 4.1", "click ShaoHui", "wait 29.1", "press Shuju");
        Assert.Contains("> press LuRuShuJu_OK\n> press Shili1", output);
        Assert.Contains("jingmei_zl_text: ", output);
        Assert.Contains("tiaotai2.xlsx", output);
        Assert.Equal(21.80f, Cell("D19"));
        for (int row = 12; row <= 20; row++)
            Assert.InRange(Cell("D" + row) - Cell("F" + row) - Cell("H" + row) - Cell("J" + row), -0.05f, 0.05f);
        foreach (var column in "DFHJ")
            Assert.InRange(Cell(column + "20") - Enumerable.Range(12, 8).Sum(row => Cell(column + "" + row)), -0.05f, 0.05f);
    }

    [Fact]
    public void ThePartitionClampsAtBothEndsAndKeepsEachFractionsAsh()
    {
        Play.Session("press ButtonLogin", "press TTButton", "press Shili2");
        var tt = Galvitec_TT_UICtrl._instance;
        tt.one_x1 = -1.8f;
        tt.one_x2 = 1.8f;
        tt.one_x3 = 0;
        // The inputs are chosen to hit both limits and the middle: x1 of −1.8 gives f1 0, x2 of
        // 1.8 gives f2 100, and x3 of 0 gives f3 50.
        tt.Fenpeilv();
        Assert.Equal(new[] { 0f, 100f }, new[] { tt.one_f1, tt.one_f2 });
        Assert.Equal(50f, tt.one_f3, 3);

        // JiSuan must leave gan_r1 at 0, make jingmei_r1 plus zhongmei_r1 equal yuan_r1, and copy
        // yuan_a5 into all three products.
        tt.JiSuan();
        Assert.Equal(0, tt.gan_r1);
        Assert.Equal(tt.yuan_r1, tt.jingmei_r1 + tt.zhongmei_r1, 3);
        Assert.Equal(new[] { tt.yuan_a5, tt.yuan_a5, tt.yuan_a5 }, new[] { tt.jingmei_a5, tt.zhongmei_a5, tt.gan_a5 });
    }
}
