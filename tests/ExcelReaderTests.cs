/*
 * Checks how the three spreadsheet readers, ExcelEPPlus, ExcelNPOI and ExcelRead, handle blank
 * arguments, a missing file and a missing sheet. Each test adds the readers to a fresh GameObject
 * and calls ReadExcelToDataTable. One helper builds a small workbook in the temp folder. Another
 * measures today's log file, so a logged failure shows up as growth in that file.
 */
using System;
using System.IO;
using OfficeOpenXml;
using UnityEngine;
using Xunit;

public class ExcelReaderTests
{
    /// <summary>
    /// Writes a uniquely named temp .xlsx with one sheet, "one", and returns its path. The sheet
    /// has a header row (name, level) and one data row (a, 2).
    /// </summary>
    static string Workbook()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
        using (var package = new ExcelPackage(new FileInfo(path)))
        {
            var sheet = package.Workbook.Worksheets.Add("one");
            sheet.Cells["A1"].Value = "name";
            sheet.Cells["B1"].Value = "level";
            sheet.Cells["A2"].Value = "a";
            sheet.Cells["B2"].Value = 2;
            package.Save();
        }
        return path;
    }

    static int LogLength()
    {
        // Builds the same daily path that LibraryTests expects LogHelper.WriteLog to append to. A
        // missing file counts as length 0, so the first failure ever logged still makes the length
        // grow.
        var log = AppDomain.CurrentDomain.BaseDirectory + "log/" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
        return File.Exists(log) ? File.ReadAllText(log).Length : 0;
    }

    [Fact]
    public void EmptyArgumentsGiveNull()
    {
        var go = new GameObject();
        // Each reader gets one blank or null argument, and each must return null rather than
        // throw.
        Assert.Null(go.AddComponent<ExcelEPPlus>().ReadExcelToDataTable("", "one", false));
        Assert.Null(go.AddComponent<ExcelNPOI>().ReadExcelToDataTable("x.xlsx", null, false));
        Assert.Null(go.AddComponent<ExcelRead>().ReadExcelToDataTable(null, "one"));
    }

    [Fact]
    public void AMissingFileIsLoggedAndGivesNull()
    {
        var go = new GameObject();
        var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
        int before = LogLength();
        Assert.Null(go.AddComponent<ExcelEPPlus>().ReadExcelToDataTable(missing, "one", false));
        Assert.Null(go.AddComponent<ExcelNPOI>().ReadExcelToDataTable(missing, "one", false));
        Assert.Null(go.AddComponent<ExcelRead>().ReadExcelToDataTable(missing, "one"));
        Assert.True(LogLength() > before);
    }

    [Fact]
    public void ASheetThatIsNotThereGivesNullOrAnEmptyTable()
    {
        var go = new GameObject();
        var path = Workbook();
        // The readers differ on an unknown sheet: ExcelEPPlus and ExcelRead return null, while
        // ExcelNPOI returns a table with no rows.
        Assert.Null(go.AddComponent<ExcelEPPlus>().ReadExcelToDataTable(path, "two", false));
        Assert.Empty(go.AddComponent<ExcelNPOI>().ReadExcelToDataTable(path, "two", false).Rows);
        Assert.Null(go.AddComponent<ExcelRead>().ReadExcelToDataTable(path, "two"));
        // Rows[1][1] is cell B2, so ExcelRead keeps the header as row 0 of its table, and the
        // number 2 comes back as the string "2".
        Assert.Equal("2", go.AddComponent<ExcelRead>().ReadExcelToDataTable(path, "one").Rows[1][1].ToString());
    }
}
