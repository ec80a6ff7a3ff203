// Stand-in for the Jet OleDb provider (Mono's System.Data.OleDb throws): compiled into the program,
// it reads an .xls worksheet with NPOI into a DataSet as Jet does for "SELECT * FROM [name$]".
// HDR=Yes takes the first row as the column names; HDR=No names the columns F1, F2, ...
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal string dataSource;
        internal bool header = true;
        internal IWorkbook book;

        public OleDbConnection(string connectionString)
        {
            dataSource = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            Match hdr = Regex.Match(connectionString, @"HDR=(\w+)", RegexOptions.IgnoreCase);
            if (hdr.Success)
            {
                header = hdr.Groups[1].Value.Equals("Yes", StringComparison.OrdinalIgnoreCase);
            }
        }

        public void Open()
        {
            using (FileStream fs = new FileStream(dataSource, FileMode.Open, FileAccess.Read))
            {
                book = new HSSFWorkbook(fs);
            }
        }

        public void Close()
        {
            book = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string sheetName;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            connection = selectConnection;
            Match m = Regex.Match(selectCommandText, @"FROM\s+\[(.*)\$\]", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                // The command text is parsed here, so anything other than FROM [name$] fails at
                // construction; the framework's OleDbDataAdapter only stores the command and
                // leaves errors to the provider when Fill runs.
                throw new InvalidOperationException("Jet names a worksheet as [name$]: " + selectCommandText);
            }
            sheetName = m.Groups[1].Value;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            ISheet sheet = connection.book.GetSheet(sheetName);
            if (sheet == null)
            {
                throw new InvalidOperationException("No worksheet named " + sheetName);
            }
            DataTable table = new DataTable(srcTable);
            DataFormatter formatter = new DataFormatter();
            int width = 0;
            for (int i = sheet.FirstRowNum; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row != null && row.LastCellNum > width) width = row.LastCellNum;
            }
            int first = sheet.FirstRowNum;
            IRow head = sheet.GetRow(first);
            for (int c = 0; c < width; c++)
            {
                string name = "F" + (c + 1);
                if (connection.header && head != null && head.GetCell(c) != null && formatter.FormatCellValue(head.GetCell(c)) != "")
                {
                    name = formatter.FormatCellValue(head.GetCell(c));
                }
                // Every column is typed string in this stub, whereas the Jet provider infers a
                // column type from the cell values.
                table.Columns.Add(name, typeof(string));
            }
            for (int i = connection.header ? first + 1 : first; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null) continue;
                DataRow dr = table.NewRow();
                for (int c = 0; c < width; c++)
                {
                    ICell cell = row.GetCell(c);
                    if (cell != null) dr[c] = formatter.FormatCellValue(cell);
                }
                table.Rows.Add(dr);
            }
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}
