/*
 * Three Unity components each load one worksheet of UserLevel.xlsx, taken from the application
 * base directory, into a DataTable. Each uses a different library: EPPlus, NPOI, or the
 * ExcelDataReader factory. Each Start calls its own ReadExcelToDataTable and appends every cell's
 * string to the attached Text, with four spaces after each value and a line break after each row.
 * Every reader returns null when a name is empty, and logs any exception through LogHelper before
 * returning null. ExcelRead can also write a fixed sample workbook with EPPlus.
 */
using System;
using System.Data;
using System.IO;
using OfficeOpenXml;
using UnityEngine;
using UnityEngine.UI;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Excel;
using System.Web;
/// <summary>
/// Reads through EPPlus, whose row and column indices start at 1.
/// </summary>
public class ExcelEPPlus : MonoBehaviour
{
    /// <summary>
    /// Receives the table as text; Start appends to whatever the Text already holds.
    /// </summary>
    public Text text;


    void Start()
    {
        // The path is built from the application domain's base directory, so the workbook must sit
        // in that directory.
        string fileName = AppDomain.CurrentDomain.BaseDirectory + "UserLevel.xlsx";

        string sheetName = "角色等级信息";
        // With isFirstRowColumn false, the sheet's first row supplies the column names and is also
        // read as the first data row.
        var dt = ReadExcelToDataTable(fileName, sheetName, false);
        for (int row = 0; row < dt.Rows.Count; row++)
        {
            for (int col = 0; col < dt.Columns.Count; col++)
            {
                var val = dt.Rows[row][col].ToString();
                text.text += val + "    ";
            }
            text.text += Environment.NewLine;
        }
    }

    /// <summary>
    /// Gives a table whose column names come from row 1 and whose cells are all stored as strings;
    /// returns null on an empty name or on any exception.
    /// </summary>
    public DataTable ReadExcelToDataTable(string fileName, string sheetName, bool isFirstRowColumn)
    {
        if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(sheetName))
        {
            return null;
        }
        try
        {
            // FileShare.ReadWrite lets the file open even while another process holds it open for
            // writing.
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var excelPackage = new ExcelPackage(fs))
            {
                var dt = new DataTable();
                var workbook = excelPackage.Workbook;
                if (workbook != null)
                {
                    if (workbook.Worksheets.Count > 0)
                    {
                        var sheet = workbook.Worksheets[sheetName];
                        // Dimension covers the used cell range, so its End gives the last used row
                        // and column, and nothing beyond them is read.
                        int rowCount = sheet.Dimension.End.Row;
                        int columnCount = sheet.Dimension.End.Column;
                        for (int j = 1; j <= columnCount; j++)
                        {
                            // Column names come from row 1 whatever isFirstRowColumn says; two
                            // equal non-empty header texts make Columns.Add throw
                            // DuplicateNameException, which the catch turns into null.
                            dt.Columns.Add(Convert.ToString(sheet.Cells[1, j].Value));
                        }
                        int startRow = 0;
                        if (isFirstRowColumn)
                        {
                            // Example: a used range from row 1 to row 5 reads rows 2 to 5 here
                            // (four data rows), and rows 1 to 5 in the other branch.
                            startRow = sheet.Dimension.Start.Row + 1;
                        }
                        else
                        {
                            startRow = sheet.Dimension.Start.Row;
                        }
                        for (int i = startRow; i <= rowCount; i++)
                        {
                            int j = 1;
                            var dr = dt.NewRow();
                            for (; j <= columnCount; j++)
                            {
                                // Sheet columns start at 1 and DataTable columns at 0, hence j -
                                // 1; Convert.ToString turns an empty cell's null into an empty
                                // string.
                                dr[dt.Columns[j - 1]] = Convert.ToString(sheet.Cells[i, j].Value);
                            }
                            dt.Rows.Add(dr);
                        }
                    }
                    fs.Close();
                    fs.Dispose();
                }
                // If the workbook is null or has no worksheets, this table has no columns and no
                // rows.
                return dt;
            }
        }
        catch (Exception ex)
        {
            LogHelper.WriteLog(ex);
            return null;
        }
    }

}





/// <summary>
/// Reads through NPOI, picks the workbook class from the file extension, and chooses each stored
/// value by cell type.
/// </summary>
public class ExcelNPOI : MonoBehaviour
{
    public Text text;

    // Use this for initialization
    void Start()
    {
        string fileName = AppDomain.CurrentDomain.BaseDirectory + "UserLevel.xlsx";

        string sheetName = "角色等级信息";
        // Passing false names the columns column1, column2 and so on, and reads the sheet's first
        // row as data.
        var dt = ReadExcelToDataTable(fileName, sheetName, false);
        for (int row = 0; row < dt.Rows.Count; row++)
        {
            for (int col = 0; col < dt.Columns.Count; col++)
            {
                var val = dt.Rows[row][col].ToString();
                text.text +=  val + "    ";
            }
            text.text += Environment.NewLine;
        }
    }


    /// <summary>
    /// Returns null on an empty name, on an extension other than .xlsx or .xls, or on any
    /// exception; a missing sheet gives an empty table.
    /// </summary>
    public DataTable ReadExcelToDataTable(string fileName, string sheetName, bool isFirstRowColumn)
    {
        if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(sheetName))
        {
            return null;
        }

        ISheet sheet = null;
        DataTable dt = null;
        DataColumn col = null;
        DataRow dr = null;
        IWorkbook workbook = null;
        IRow row = null;
        ICell cell = null;
        int startRow = 0;
        try
        {
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // ToLower makes the extension check ignore case; XSSF opens the OpenXML .xlsx
                // format and HSSF the binary .xls format.
                if (fileName.ToLower().EndsWith(".xlsx"))
                {
                    workbook = new XSSFWorkbook(fs);
                }
                else if (fileName.ToLower().EndsWith(".xls"))
                {
                    workbook = new HSSFWorkbook(fs);
                }

                if (workbook != null)
                {
                    sheet = workbook.GetSheet(sheetName);
                    dt = new DataTable();
                    if (sheet != null)
                    {
                        // LastRowNum is the 0-based index of the last row, so a value of 4 means
                        // rows 0 to 4, and the fill loop below uses <=.
                        int rowCount = sheet.LastRowNum;//总行数
                        // A sheet whose last row index is 0 gets neither columns nor rows.
                        if (rowCount > 0)
                        {
                            IRow firstRow = sheet.GetRow(0);//第一行
                            // LastCellNum is one past the last cell index, which is why the column
                            // loops stop with <.
                            int cellCount = firstRow.LastCellNum;//列数

                            //构建datatable的列
                            if (isFirstRowColumn)
                            {
                                startRow = 1;//如果第一行是列名，则从第二行开始读取
                                for (int i = firstRow.FirstCellNum; i < cellCount; ++i)
                                {
                                    cell = firstRow.GetCell(i);
                                    if (cell != null)
                                    {
                                        // Header cells that do not exist are skipped, so fewer
                                        // columns than cellCount can be created.
                                        if (cell.StringCellValue != null)
                                        {
                                            col = new DataColumn(cell.StringCellValue);
                                            dt.Columns.Add(col);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int i = firstRow.FirstCellNum; i < cellCount; ++i)
                                {
                                    // Example: FirstCellNum 0 and LastCellNum 3 give the columns
                                    // column1, column2 and column3.
                                    col = new DataColumn("column" + (i + 1));
                                    dt.Columns.Add(col);
                                }
                            }
                            //填充行
                            for (int i = startRow; i <= rowCount; ++i)
                            {
                                row = sheet.GetRow(i);
                                // Rows never created in the sheet come back null and are left out,
                                // rather than added as blank rows.
                                if (row == null) continue;

                                dr = dt.NewRow();
                                // Each data row is read only up to the first row's cell count, and
                                // each value goes into the column at its cell index j.
                                for (int j = row.FirstCellNum; j < cellCount; ++j)
                                {
                                    cell = row.GetCell(j);
                                    if (cell == null)
                                    {
                                        dr[j] = "";
                                    }
                                    else
                                    {
                                        //根据单元格不同类型设置相应的值
                                        switch (cell.CellType)
                                        {
                                            // Cell types other than blank, numeric and string,
                                            // such as formula or boolean, match no case and leave
                                            // that column at its default value.
                                            case CellType.Blank:
                                                dr[j] = "";
                                                break;
                                            case CellType.Numeric:
                                                // The style's data format index picks the branch;
                                                // DateCellValue turns the stored serial number into
                                                // a DateTime.
                                                short format = cell.CellStyle.DataFormat;
                                                //对时间格式（2015.12.5、2015/12/5、2015-12-5等）的处理
                                                if (format == 14 || format == 31 || format == 57 || format == 58)
                                                    dr[j] = cell.DateCellValue;
                                                else
                                                    dr[j] = cell.NumericCellValue;
                                                break;
                                            case CellType.String:
                                                dr[j] = cell.StringCellValue;
                                                break;
                                        }
                                    }
                                }
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }
                fs.Close();
                fs.Dispose();
            }
            // dt is still null here when the extension matched neither case.
            return dt;
        }
        catch (Exception ex)
        {
            LogHelper.WriteLog(ex);
            return null;
        }
    }
}

/// <summary>
/// Reads with the ExcelDataReader factory, which loads every sheet and then picks one by name.
/// </summary>
public class ExcelRead : MonoBehaviour
{

    public Text text;

    // Use this for initialization
    void Start()
    {
        string fileName = AppDomain.CurrentDomain.BaseDirectory + "UserLevel.xlsx";

        string sheetName = "我是认真的";
        // This sheet name differs from the one the other two components read.
        var dt = ReadExcelToDataTable(fileName, sheetName);
        for (int row = 0; row < dt.Rows.Count; row++)
        {
            for (int col = 0; col < dt.Columns.Count; col++)
            {
                var val = dt.Rows[row][col].ToString();
                text.text += val + "    ";
            }
            text.text += Environment.NewLine;
        }
    }
    /// <summary>
    /// Returns null on an empty name, an unrecognized extension, a sheet name with no matching
    /// table, or any exception.
    /// </summary>
    public DataTable ReadExcelToDataTable(string fileName, string sheetName)
    {
        if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(sheetName))
        {
            return null;
        }
        IExcelDataReader excelDataReader = null;
        try
        {
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (fileName.ToLower().EndsWith(".xlsx"))
                {
                    excelDataReader = ExcelReaderFactory.CreateOpenXmlReader(fs);
                }
                else if (fileName.ToLower().EndsWith(".xls"))
                {
                    excelDataReader = ExcelReaderFactory.CreateBinaryReader(fs);
                }

                if (excelDataReader == null)
                {
                    return null;
                }

                // AsDataSet reads the whole workbook into one DataTable per worksheet, named after
                // the sheet; it needs the stream, so the stream and reader are closed only after
                // it.
                var excelDataSet = excelDataReader.AsDataSet();
                fs.Close();
                fs.Dispose();
                excelDataReader.Close();

                // The collection's name indexer gives null when no table carries this sheet name.
                return excelDataSet.Tables[sheetName];
            }
        }
        catch (Exception ex)
        {
            LogHelper.WriteLog(ex);
            return null;
        }
    }


    /// <summary>
    /// Writes a fixed sample sheet to the file outputPath. The Value column is only
    /// headed; no cell below it is set.
    /// </summary>
    public void WriteExcel(string outputPath)
    {
        FileInfo newFile = new FileInfo(outputPath);
        // EPPlus opens an existing file as its starting workbook, so the old file is deleted first
        // to begin empty.
        if (newFile.Exists)
        {
            newFile.Delete();
            // A new FileInfo is made because the old instance keeps its cached Exists value.
            newFile = new FileInfo(outputPath);
        }
        using (ExcelPackage excelPackage = new ExcelPackage(newFile))
        {
            // After the deletion the package starts empty, so Sheet1 is its only worksheet.
            OfficeOpenXml.ExcelWorksheet sheet = excelPackage.Workbook.Worksheets.Add("Sheet1");
            // 表头
            sheet.Cells[1, 1].Value = "ID";
            sheet.Cells[1, 2].Value = "Product";
            sheet.Cells[1, 3].Value = "Quantity";
            sheet.Cells[1, 4].Value = "Price";
            sheet.Cells[1, 5].Value = "Value";

            //数据赋值
            sheet.Cells["A2"].Value = 12001;
            // Row 1 is set by numeric index and rows 2 to 4 by A1 address on the same grid, so A2
            // is row 2, column 1, under ID.
            sheet.Cells["B2"].Value = "Nails";
            sheet.Cells["C2"].Value = 37;
            sheet.Cells["D2"].Value = 3.99;

            sheet.Cells["A3"].Value = 12002;
            sheet.Cells["B3"].Value = "Hammer";
            sheet.Cells["C3"].Value = 5;
            sheet.Cells["D3"].Value = 12.1;

            sheet.Cells["A4"].Value = 12003;
            sheet.Cells["B4"].Value = "Saw";
            sheet.Cells["C4"].Value = 12;
            sheet.Cells["D4"].Value = 15.37;

            // Save writes the package to outputPath; nothing reaches disk before this call.
            excelPackage.Save();
        }
    }
}
