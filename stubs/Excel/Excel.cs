// Stand-in for Microsoft.Office.Interop.Excel: Excel and COM can't be had here, so these classes
// carry only the members that dataInAndOut calls and keep a real .xls workbook through NPOI.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible;
        public bool DisplayAlerts;
        public bool AlertBeforeOverwriting;
        public Workbooks Workbooks;

        public Application()
        {
            Workbooks = new Workbooks();
        }

        /// <summary>
        /// Writes the active workbook (the last one added or opened) to file.
        /// </summary>
        public void Save(object file)
        {
            Workbooks.active.SaveAs(file.ToString());
        }

        /// <summary>
        /// The workbook is already in that file; there is no workspace to write beside it.
        /// </summary>
        public void SaveWorkspace(object file)
        {
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        internal Workbook active;

        public Workbook Add(object template)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            active = new Workbook(book, null);
            return active;
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
            object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read))
            {
                active = new Workbook(new HSSFWorkbook(fs), Filename);
            }
            return active;
        }
    }

    public class Workbook
    {
        private readonly IWorkbook book;
        private string path;
        public Sheets Worksheets;

        internal Workbook(IWorkbook book, string path)
        {
            this.book = book;
            this.path = path;
            Worksheets = new Sheets(book);
        }

        /// <summary>
        /// Saves into the workbook's own file; a new workbook has none until Application.Save names it.
        /// </summary>
        public void Save()
        {
            if (path != null)
            {
                SaveAs(path);
            }
        }

        internal void SaveAs(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
            path = file;
        }
    }

    public class Sheets
    {
        private readonly IWorkbook book;

        internal Sheets(IWorkbook book)
        {
            this.book = book;
        }

        /// <summary>
        /// Excel counts worksheets from 1.
        /// </summary>
        public object this[object index]
        {
            get { return new Worksheet(book.GetSheetAt((int)index - 1)); }
        }
    }

    public class Worksheet
    {
        private readonly ISheet sheet;
        public Range Cells;

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
            Cells = new Range(sheet);
        }

        public string Name
        {
            get { return sheet.SheetName; }
        }
    }

    public class Range
    {
        private readonly ISheet sheet;

        internal Range(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Rows and columns count from 1, as in Excel.
        /// </summary>
        public object this[object row, object column]
        {
            get
            {
                IRow r = sheet.GetRow((int)row - 1);
                ICell c = r == null ? null : r.GetCell((int)column - 1);
                return c == null ? null : c.ToString();
            }
            set
            {
                IRow r = sheet.GetRow((int)row - 1) ?? sheet.CreateRow((int)row - 1);
                r.CreateCell((int)column - 1).SetCellValue(value == null ? "" : value.ToString());
            }
        }
    }
}
