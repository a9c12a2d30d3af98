/*
 * Writes a small CSV under Resources/DataDesign beside the test binaries and reads it through
 * ReadExcel.GameReadExcel by its path without the extension. The test then checks the first
 * table's rows and cells, and deletes the file afterwards.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

public class ReadExcelTests
{
    [Fact]
    public void ReadsEveryLineAsARowOfIndexedCells()
    {
        string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "DataDesign");
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "ReadExcelTest.csv");
        // The second line quotes a cell that holds a comma, and the third leaves three cells empty
        // after its ID.
        File.WriteAllText(file, "ID,UITEXT,LENGTH_LIM,TYPE\nTXT_1,\"Hello, you|Page two\",12,Text\nTXT_2,,,\n");
        try
        {
            DataTable table = ReadExcel.GameReadExcel("DataDesign/ReadExcelTest").Tables[0];
            // The header is row 0, as TextManager skips it.
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal(4, table.Columns.Count);
            Assert.Equal("ID", table.Rows[0][0].ToString());
            Assert.Equal("Hello, you|Page two", table.Rows[1][1].ToString());
            Assert.Equal("12", table.Rows[1][2].ToString().Trim());
            Assert.Equal(string.Empty, table.Rows[2][1].ToString());
        }
        finally
        {
            File.Delete(file);
        }
    }
}
