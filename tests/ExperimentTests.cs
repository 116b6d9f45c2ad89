/*
 * Plays each experiment scene from start to finish through Play.Session. A run logs in, presses
 * the experiment's menu button, clicks scene objects in order with a wait after each, and ends
 * with the read-out button. Each test then checks the printed output for the closing message and
 * the workbook name, and reads the written cells back with Play.Cells. Where a scene takes its
 * figures from an XML data file, the expected cells are loaded from the same record, so the test
 * follows the data rather than fixed numbers.
 */
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

/// <summary>Each experiment run from its menu button through every step to its opened workbook.</summary>
public class ExperimentTests
{
    [Fact]
    public void TheCycloneRunWritesTheChosenPressureRow()
    {
        // Each wait is slightly longer than the step before it, so the next click comes after that
        // step has finished. The press of LiuLiang3 is the choice whose row B6:E6 is checked
        // below.
        var output = Play.Session("press ButtonLogin", "press ZJXLQButton", "press CaoZuoButton", "wait 1.1",
            "click JiaShui", "wait 3.1", "click JiaMei", "wait 3.1", "click JiaJieZhi", "wait 5.1", "click JiaoBan",
            "wait 2.1", "click JiLiaoBeng", "wait 1.1", "click FaMen", "press LiuLiang3", "wait 6.6", "click QuYang",
            "wait 6.1", "click GanZao", "wait 8.3", "click ShaoHui", "wait 31.1", "press ButtonDuQuShuJu");
        Assert.Contains("wenXin: 实验结束，读取数据", output);
        Assert.Contains("zjxlq2.xlsx", output);
        // Play.Cells returns each cell's displayed text in row order, so the comparison is on
        // formatted strings such as "0.06".
        Assert.Equal(new[] { "0.06", "10.16", "62.58", "28.01" }, Play.Cells("zjxlq2.xlsx", "B6:E6"));
    }

    [Fact]
    public void TheFlotationColumnRunWritesTheDoseAndPressureRow()
    {
        // Two choices are pressed during the run, BuShouJiA2 and XunHuanYaLiB3, and the test
        // expects them to select row 7 of fxz2.xlsx.
        var output = Play.Session("press ButtonLogin", "press FXZButton", "press CaoZuoButton", "wait 1.1",
            "click JiaShui", "wait 5.1", "click JiaMei", "wait 5.1", "click JiaoBanJi", "wait 5.1", "click BuShouJi",
            "press BuShouJiA2", "wait 3.6", "click QiPaoJi", "wait 3.6", "click JiLiaoBeng", "wait 20.1",
            "click XunHuanBeng", "press XunHuanYaLiB3", "wait 12.1", "click GuoLvGanZao", "wait 11.3",
            "click ShaoHui", "wait 29.1", "press ReadOutButton");
        Assert.Contains("fxz2.xlsx", output);
        Assert.Equal(new[] { "1000", "450", "0.18", "7.95", "52.19", "25.94" }, Play.Cells("fxz2.xlsx", "B7:G7"));
    }

    [Fact]
    public void TheStepwiseReleaseRunWritesTheSamplesRecord()
    {
        // Object names separated by spaces, clicked in this order. A name that repeats is clicked
        // again at each place it appears.
        var clicks = "JiaShui ZongKaiGuan Run FaMen JiaMei_5 YaoJi YaoJi2 FaMen JiaShui FangPen KuoBan FaMen KuoBan FangPen " +
            "LuoCao GuoLv FangPen FaMen JiaShui FangPen KuoBan FaMen KuoBan ChePen_24 LuoCao GuoLv GanZao ShaoHui";
        // There are 28 names, and each click is followed by a 35-second wait, which gives 980
        // seconds of waiting between the opening 31-second wait and the final press of Shuju.
        var output = Play.Session(new[] { "press ButtonLogin", "press FBSFButton", "press Cailiao1", "press Bt4", "wait 31" }
            .Concat(clicks.Split(' ').SelectMany(d => new[] { "click " + d, "wait 35" })).Concat(new[] { "press Shuju" }).ToArray());
        Assert.Contains("wenXin: 实验结束，点击读取数据按钮，查看实验结果", output);
        // Takes the record with ID 4 from fenbushifangshuju.xml. Single throws if that ID is
        // missing or appears twice.
        var record = XDocument.Load(Application.dataPath + "/fenbushifangshuju.xml").Root.Elements().Single(e => (string)e.Attribute("ID") == "4");
        // K8 must hold the record's value attribute. D14:D19 must hold its zl Num list and F14:F19
        // its hf text list, compared in order.
        Assert.Equal((string)record.Attribute("value"), Play.Cells("fbsf_2.xlsx", "K8").Single());
        Assert.Equal(record.Elements("zl").Select(e => (string)e.Attribute("Num")), Play.Cells("fbsf_2.xlsx", "D14:D19"));
        Assert.Equal(record.Elements("hf").Select(e => (string)e.Attribute("text")), Play.Cells("fbsf_2.xlsx", "F14:F19"));
    }

    [Fact]
    public void ThePolymetallicRunWritesTheDoseBlock()
    {
        var clicks = "GuoLv YanMo DiZhong JiaKuangJiang JiaYaoJi KaiQiFuXuanJi JiaYaoJi KaiQiFuXuanJi WeiMeiCao XinJingXuanJiaKuangJiang " +
            "JiaYaoJi KaiQiFuXuanJi JiaKuangJiang_QianTongJiangXuan JiaYaoJi KaiQiFuXuanJi2 QianTongZhongKuangCao " +
            "QianTongFenLiJiaKuangJiang JiaYaoJi KaiQiFuXuanJi2 GuoLv";
        // Zn2SO4_2 is pressed once, before any of the clicks, and every click is followed by a
        // 60-second wait.
        var output = Play.Session(new[] { "press ButtonLogin", "press DJSButton", "press CaoZuoButton", "press Zn2SO4_2" }
            .Concat(clicks.Split(' ').SelectMany(d => new[] { "click " + d, "wait 60" })).Concat(new[] { "press ReadOutButton" }).ToArray());
        Assert.Contains("shuoMingText: 锌粗选加入硫酸铜 1000g/t", output);
        // The player echoes each command after "> ", so this proves the first click and the first
        // wait ran in that order.
        Assert.Contains("> click GuoLv\n> wait 60\n> click YanMo", output);
        Assert.Contains("DJSFX2.xlsx", output);
        // D7:G13 is 7 rows of 4 columns, flattened row by row into 28 cells. Take(4) is therefore
        // row 7, and Skip(24) is row 13.
        var cells = Play.Cells("DJSFX2.xlsx", "D7:G13");
        Assert.Equal(new[] { "0.56", "16.47", "14.45", "4.12" }, cells.Take(4));
        Assert.Equal(new[] { "100.00", "0.25", "6.66", "1.95" }, cells.Skip(24));
    }

    [Fact]
    public void TheFloatSinkRunWritesTheFractionsRecord()
    {
        var output = Play.Session("press ButtonLogin", "press LQMDButton", "press CaiLiaoPanel", "press mdxz25_13",
            "press Huifen25_13_16", "press Midu 25_13", "press Getint 2", "click ChongXiMeiYang", "wait 160",
            "click GuoLvMeiNi", "wait 8", "click LaoFuChen", "wait 150", "click GanZao", "wait 2", "click PoSui", "wait 11",
            "click ShaoHui", "wait 30", "click ChengZhong");
        // The fraction ID 25_13 is the same one passed to Midu, and record 02 inside it is the one
        // whose values are expected.
        var fraction = XDocument.Load(Application.dataPath + "/fuchenshuju.xml").Root.Elements().Single(e => (string)e.Attribute("ID") == "25_13");
        var record = fraction.Elements().Single(e => (string)e.Attribute("ID") == "02");
        // t8 must show the last zl Num of the record.
        Assert.Contains("t8: " + (string)record.Elements("zl").Last().Attribute("Num"), output);
        // C1, G1, J1 and D2 are compared, in that order, with the fraction's cap, the record's
        // chanlv text, its huifen value and its Num.
        Assert.Equal(new[] { (string)fraction.Attribute("cap"), (string)record.Element("chanlv").Attribute("text"),
            (string)record.Element("huifen").Attribute("value"), (string)record.Attribute("Num") },
            new[] { "C1", "G1", "J1", "D2" }.Select(c => Play.Cells("templet2.xlsx", c).Single()));
        Assert.Equal(record.Elements("zl").Select(e => (string)e.Attribute("Num")), Play.Cells("templet2.xlsx", "C5:C12"));
        Assert.Equal(record.Elements("hf").Select(e => (string)e.Attribute("Num")), Play.Cells("templet2.xlsx", "F5:F12"));
    }

    [Fact]
    public void TheSlurryingRunsFourRoundsAndCopiesTheReference()
    {
        // Four rounds of seven clicks, JiaMei1 to JiaMei4 each followed by the same six steps.
        // ShaoHui comes last, making 29 clicks, each followed by a 30-second wait.
        var rounds = Enumerable.Range(1, 4).SelectMany(r => new[] { "JiaMei" + r, "JiaShui", "RunButton", "DaoChuMeiYang", "ShaiFen", "HongGan", "ChengZhong" });
        var output = Play.Session(new[] { "press ButtonLogin", "press NHSYButton", "press MeiYangChengQuButton", "press MeiYangChengQu_OK", "wait 1.1" }
            .Concat(rounds.Concat(new[] { "ShaoHui" }).SelectMany(d => new[] { "click " + d, "wait 30" })).Concat(new[] { "press ShuJuCanKaoButton" }).ToArray());
        Assert.Contains("tiaoSuQiText: 50r/min", output);
        // The four weights are read straight from the Text components of objects named
        // meiyangzhongliangText1 to 4 in Engine.objects.
        Assert.Equal(new[] { "11.93Kg", "6.85Kg", "4.08Kg", "1.87Kg" }, Enumerable.Range(1, 4)
            .Select(i => Engine.objects.Single(o => o.name == "meiyangzhongliangText" + i).GetComponent<UnityEngine.UI.Text>().text));
        Assert.Contains("nihua2.xls", output);
        // nihua2.xls must match nihua.xls byte for byte, so the read-out copies the reference file
        // unchanged.
        Assert.Equal(System.IO.File.ReadAllBytes(Application.dataPath + "/xls/nihua.xls"), System.IO.File.ReadAllBytes(Application.dataPath + "/xls/nihua2.xls"));
    }
}
