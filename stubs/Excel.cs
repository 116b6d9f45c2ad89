// Stand-in for the ExcelDataReader 2 API (namespace Excel) that ExcelRead uses, handing on to
// ExcelDataReader 3.6.0; its DataSet extension is not served, so AsDataSet builds one table per
// sheet, named after it, here.
using System.Data;
using System.IO;
using ExcelDataReader;

namespace Excel
{
    public interface IExcelDataReader
    {
        DataSet AsDataSet();
        void Close();
    }

    public static class ExcelReaderFactory
    {
        public static IExcelDataReader CreateOpenXmlReader(Stream fileStream)
        {
            return new Reader(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(fileStream));
        }

        public static IExcelDataReader CreateBinaryReader(Stream fileStream)
        {
            return new Reader(ExcelDataReader.ExcelReaderFactory.CreateBinaryReader(fileStream));
        }

        class Reader : IExcelDataReader
        {
            readonly ExcelDataReader.IExcelDataReader reader;

            public Reader(ExcelDataReader.IExcelDataReader reader) { this.reader = reader; }

            public DataSet AsDataSet()
            {
                var set = new DataSet();
                do
                {
                    var table = new DataTable(reader.Name);
                    for (int i = 0; i < reader.FieldCount; i++) table.Columns.Add("Column" + (i + 1), typeof(object));
                    while (reader.Read())
                    {
                        var row = table.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++) row[i] = reader.GetValue(i) ?? System.DBNull.Value;
                        table.Rows.Add(row);
                    }
                    set.Tables.Add(table);
                } while (reader.NextResult());
                return set;
            }

            public void Close() { reader.Close(); }
        }
    }
}
