using System;
using System.Data;
using System.IO;
using System.Text;
using ExcelDataReader;

/// <summary>
/// Reads a design table, shipped as Resources/&lt;path&gt;.csv beside the program, into a DataSet
/// holding one DataTable. Every line is a row, the header line too, and cells are strings in
/// columns 0..n-1, so readers index them as Rows[i][j]. An empty cell reads as DBNull, which
/// ToString gives as "".
/// </summary>
public static class ReadExcel
{
    public static DataSet GameReadExcel(string path)
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path + ".csv");
        ExcelReaderConfiguration config = new ExcelReaderConfiguration
        {
            FallbackEncoding = Encoding.UTF8,
            // Only commas separate cells; MTF texts use '|' inside a cell.
            AutodetectSeparators = new char[] { ',' },
        };
        DataTable table = new DataTable(Path.GetFileName(path));
        using (FileStream stream = File.OpenRead(file))
        using (IExcelDataReader reader = ExcelReaderFactory.CreateCsvReader(stream, config))
        {
            while (reader.Read())
            {
                while (table.Columns.Count < reader.FieldCount)
                {
                    table.Columns.Add();
                }
                DataRow row = table.NewRow();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    row[i] = reader.GetValue(i) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
        }
        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(table);
        return dataSet;
    }
}
