// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program these machines lack).
// Only the types and members that E Master calls; the workbook work is handed on to NPOI,
// which reads and writes .xls (HSSF) and .xlsx (XSSF).
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }
        public Workbooks Workbooks { get; private set; }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename)
        {
            using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read))
            {
                return new Workbook(WorkbookFactory.Create(fs));
            }
        }

        public Workbook Add()
        {
            return new Workbook(null);
        }
    }

    public class Workbook
    {
        private IWorkbook m_book;
        private Worksheet m_sheet;

        internal Workbook(IWorkbook book) { m_book = book; }

        /// <summary>The first sheet; a new workbook gets its sheet when it is saved.</summary>
        public Worksheet ActiveSheet
        {
            get
            {
                if (m_sheet == null)
                {
                    m_sheet = new Worksheet(m_book);
                }
                return m_sheet;
            }
        }

        /// <summary>Writes the cells to Filename, as .xlsx or, for any other extension, as .xls.</summary>
        public void SaveAs(string Filename)
        {
            bool bXlsx = Path.GetExtension(Filename).Equals(".xlsx", StringComparison.OrdinalIgnoreCase);
            IWorkbook book = bXlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            foreach (var cell in ActiveSheet.Written)
            {
                IRow row = sheet.GetRow(cell.Key.Item1 - 1) ?? sheet.CreateRow(cell.Key.Item1 - 1);
                row.CreateCell(cell.Key.Item2 - 1).SetCellValue(cell.Value);
            }
            using (FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        public void Close(bool SaveChanges = false)
        {
            if (m_book != null) m_book.Close();
        }
    }

    public class Worksheet
    {
        private readonly ISheet m_sheet;
        private readonly DataFormatter m_fmt = new DataFormatter();
        internal readonly System.Collections.Generic.SortedDictionary<Tuple<int, int>, string> Written
            = new System.Collections.Generic.SortedDictionary<Tuple<int, int>, string>();

        internal Worksheet(IWorkbook book)
        {
            m_sheet = (book != null && book.NumberOfSheets > 0) ? book.GetSheetAt(0) : null;
        }

        public Range Cells { get { return new Range(this, 1, 1, 0, 0); } }

        /// <summary>From A1 to the last row and the widest row that hold a cell.</summary>
        public Range UsedRange
        {
            get
            {
                int iRows = 0, iCols = 0;
                if (m_sheet != null)
                {
                    for (int r = 0; r <= m_sheet.LastRowNum; ++r)
                    {
                        IRow row = m_sheet.GetRow(r);
                        if (row == null || row.LastCellNum <= 0) continue;
                        iRows = r + 1;
                        iCols = Math.Max(iCols, row.LastCellNum);
                    }
                }
                foreach (var key in Written.Keys)
                {
                    iRows = Math.Max(iRows, key.Item1);
                    iCols = Math.Max(iCols, key.Item2);
                }
                return new Range(this, 1, 1, iRows, iCols);
            }
        }

        internal string GetText(int iRow, int iCol)
        {
            string str;
            if (Written.TryGetValue(Tuple.Create(iRow, iCol), out str)) return str;
            if (m_sheet == null || iRow < 1 || iCol < 1) return "";
            IRow row = m_sheet.GetRow(iRow - 1);
            ICell cell = row == null ? null : row.GetCell(iCol - 1);
            return cell == null ? "" : m_fmt.FormatCellValue(cell);
        }
    }

    /// <summary>A block of cells: a single cell when Rows and Columns count 1.</summary>
    public class Range
    {
        private readonly Worksheet m_sheet;
        private readonly int m_iRow, m_iCol, m_iRows, m_iCols;

        internal Range(Worksheet sheet, int iRow, int iCol, int iRows, int iCols)
        {
            m_sheet = sheet; m_iRow = iRow; m_iCol = iCol; m_iRows = iRows; m_iCols = iCols;
        }

        /// <summary>The cell at row, column (1-based), counted from this range's first cell.</summary>
        public Range this[int row, int col]
        {
            get { return new Range(m_sheet, m_iRow + row - 1, m_iCol + col - 1, 1, 1); }
        }

        public Range Rows { get { return new Range(m_sheet, m_iRow, m_iCol, m_iRows, 1); } }
        public Range Columns { get { return new Range(m_sheet, m_iRow, m_iCol, 1, m_iCols); } }

        public int Count { get { return m_iRows == 1 ? m_iCols : m_iRows; } }

        public string Text { get { return m_sheet.GetText(m_iRow, m_iCol); } }

        public object Value2
        {
            get { return Text; }
            set { m_sheet.Written[Tuple.Create(m_iRow, m_iCol)] = value == null ? "" : value.ToString(); }
        }
    }
}
