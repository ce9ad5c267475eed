/*
 * Reads and writes tabular data as CSV text or Excel workbooks for derived classes, sharing state
 * through protected fields: the file path, the expected header list, the parsed data rows and the
 * last error message. CSV input is added one line at a time with AddNewCsvData, which rejoins
 * comma-split pieces that sit inside quotes. Excel input flows from ReadExcel to ParseExcel, which
 * uses the two CalExcelValid methods to find the filled block. Export builds numbered rows with
 * ListRows and passes them to WriteExcel. m_lHeaders and the file name must be set before any of
 * these run.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ElroTia.Properties;
using Excel = Microsoft.Office.Interop.Excel;

namespace ElroTia.DataClass
{
	public abstract class FormatStream
	{
		public const string C_CSV_FILTER = ".csv";
		public const string C_EXCEL_FILTER = ".xls;.xlsx";

		/// <summary>
		/// Path used by every file and Excel operation; set through FileName.
		/// </summary>
		protected string m_strFile;
		protected System.Text.Encoding m_Encoding;
		/// <summary>
		/// Parsed data rows without the header row; each inner list holds one row's cell texts.
		/// </summary>
		protected List<List<string>> m_lLines;
		/// <summary>
		/// Expected column names; these checks compare field counts against its size, and
		/// WriteExcel writes it as row 1.
		/// </summary>
		protected List<string> m_lHeaders;
		protected string m_strErr;

		public string FileName { set { m_strFile = value; } }
		public System.Text.Encoding FEncode { set { m_Encoding = value; } }
		public string ErrMsg { get { return m_strErr; } }
		/// <summary>
		/// Any exception while opening the file exclusively counts as "in use", so a missing file
		/// or a bad path also returns true and leaves its message in m_strErr.
		/// </summary>
		protected virtual bool IsFileInUse(FileMode mode)
		{
			FileStream fs = null;
			try
			{
				fs = new FileStream(m_strFile, mode, FileAccess.ReadWrite, FileShare.None);				
			}
			catch (Exception ex)
			{
				m_strErr = ex.Message;
				return true;
			}
			finally
			{
				if (fs!= null) fs.Close();
			}
			return false;
		}
		protected virtual bool DetectColumns(int count)
		{
			// Accepts a sheet that has at least as many columns as there are headers; extra
			// columns pass.
			return m_lHeaders.Count <= count?true:false;
		}
		protected virtual string FormatErrMsg(int iLineNum, string strAttr, string strMsg)
		{
		    string strErrMsg = Resources.MsgErrCsvEle + "\n";
		    strErrMsg += Resources.CSVErrLine + iLineNum
		        + Resources.MarkComma + strAttr + Resources.MarkDot
		        + strMsg + Resources.MarkExclamation;
		    return strErrMsg;		
		}
		protected virtual string FormatElement(string strEle)
		{
			// Doubles embedded quotes, then wraps the value in quotes only when it holds a comma
			// or line break.
			string strFmt = strEle.Replace("\"", "\"\"");
			if (strFmt.Contains(',') || strFmt.Contains('\r') || strFmt.Contains('\n'))
			{
				strFmt = strFmt.Insert(0, "\"");
				strFmt = strFmt.Insert(strFmt.Length, "\"");
			}
		    return strFmt;
		}
		protected virtual bool IsOddQuotas(string strLine)
		{
			// Tracks the parity of the quote count, so true means an unclosed quoted field.
			bool bRt = false;
			for (int i=0; i<strLine.Length; ++i)
			{
				if ('"' == strLine[i])
				{
					bRt = !bRt;
				}
			}
			return bRt;
		}
		protected virtual bool IsStartOddQuotas(string strEle)
		{
			// Counts only the run of quotes at the start; `"a` gives true, while `""a` (an escaped
			// quote) gives false.
			bool bRt = false;
			for (int i = 0; i < strEle.Length; ++i)
			{
				if ('"' != strEle[i]) break;
				bRt = !bRt;
			}
			return bRt;
		}
		protected virtual string GetCsvDataEle(string strEle)
		{
			// An odd leading run marks a quoted field, so the first and last characters are
			// dropped before `""` is unescaped; `"a,b"` becomes a,b.
			if (IsStartOddQuotas(strEle))
			{
				//除去首尾的
				return strEle.Substring(1,strEle.Length-2).Replace("\"\"", "\"");
			}
			return strEle.Replace("\"\"", "\"");
		
		}
		protected virtual bool AddNewCsvData(string strLine)
		{
			List<string> lstData = new List<string>();
			// Splitting breaks quoted commas apart, so pieces are rejoined while the quote count
			// is odd: `1,"a,b",2` splits into `1`, `"a`, `b"`, `2`, and `"a` gets its comma back
			// to give `"a,b"`.
			string[] strSpl = strLine.Split(',');
			string strEle = "";
			for (int i=0; i<strSpl.Length; ++i)
			{
				strEle += strSpl[i];
				if (IsOddQuotas(strEle)) {strEle+=",";}
				else
				{
					lstData.Add(GetCsvDataEle(strEle));
					strEle = "";
				}
			}//for
			// Rejects a line that ends inside quotes or has more fields than headers; fewer fields
			// are accepted.
			if (strEle.Length > 0 || lstData.Count > m_lHeaders.Count) return false;
			
			m_lLines.Add(lstData);
			return true;
		}
		protected bool ReleaseObject(object obj)
		{
			bool bResult = true;
			try
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
				obj = null;
			}
			catch (Exception ex)
			{
				obj = null;
				bResult = false;
				Console.WriteLine(ex.Message);
			}
			finally
			{
				// Forces a collection after the release attempt, whether or not it succeeded.
				GC.Collect();
			}
			return bResult;
		}
		protected int CalExcelValidColumns(Excel.Worksheet xlSheet, int iCols)
		{
			int iEndCol = iCols;
			// Starts from the used-range width: if that header cell is blank it walks left to the
			// last filled cell, which can give 0; otherwise it walks right to the last filled one.
			// With iCols=5 and only cells 1 to 3 filled, it returns 3.
			if (((string)((Excel.Range)xlSheet.Cells[1, iCols]).Text.Trim().ToString()).Equals(""))
			{
				iEndCol--;
				for (; 0 < iEndCol; iEndCol--)
				{
					if (!((string)((Excel.Range)xlSheet.Cells[1, iEndCol]).Text.Trim().ToString()).Equals(""))
						break;
				}
			}
			else
			{
				while (true) 
				{
					if(((string)((Excel.Range)xlSheet.Cells[1, iEndCol+1]).Text.Trim().ToString()).Equals(""))
						break;
					iEndCol++;
				}
			}
			return iEndCol;
		}
		protected int CalExcelValidRows(Excel.Worksheet xlSheet, int iRows)
		{
			int iEndRows = iRows;
			// Same search as the column count, but down column 1 from the used-range height.
			if (((string)((Excel.Range)xlSheet.Cells[iRows, 1]).Text.Trim().ToString()).Equals(""))
			{
				iEndRows--;
				for (; 0 < iEndRows; iEndRows--)
				{
					if (!((string)((Excel.Range)xlSheet.Cells[iEndRows, 1]).Text.Trim().ToString()).Equals(""))
						break;
				}
			}
			else
			{
				while (true)
				{
					if (((string)((Excel.Range)xlSheet.Cells[iEndRows+1, 1]).Text.Trim().ToString()).Equals(""))
						break;
					iEndRows++;
				}
			}
			return iEndRows;
		}
		/// <summary>
		/// 导出的各行：序号列在前
		/// </summary>
		protected static List<List<string>> ListRows(IEnumerable<IGridDataProc> lData)
		{
			List<List<string>> lRows = new List<List<string>>();
			int seq = 1;
			foreach (IGridDataProc data in lData)
			{
				List<string> lStr = data.ToStrArr();
				// Prepends a 1-based sequence number, so each row has one more cell than ToStrArr
				// returns.
				lStr.Insert(0, (seq++).ToString());
				lRows.Add(lStr);
			}
			return lRows;
		}
		/// <summary>
		/// 读取Excel文件首个工作表到 m_lLines（首行为表头）
		/// </summary>
		protected bool ReadExcel()
		{
			Excel.Application xlApp = new Excel.Application();
			Excel.Workbook xlBook = null;
			try
			{
				xlBook = xlApp.Workbooks.Open(m_strFile);
				return ParseExcel((Excel.Worksheet)xlBook.ActiveSheet);
			}
			catch (Exception ex)
			{
				m_strErr = ex.Message;
				return false;
			}
			finally
			{
				// The workbook is closed without saving and Excel is quit, whether parsing
				// succeeded or not.
				if (xlBook != null) xlBook.Close(false);
				xlApp.Quit();
				ReleaseObject(xlApp);
			}
		}
		/// <summary>
		/// 将表头和各行写入Excel文件，按扩展名保存为.xls或.xlsx
		/// </summary>
		protected bool WriteExcel(List<List<string>> lRows)
		{
			Excel.Application xlApp = new Excel.Application();
			Excel.Workbook xlBook = null;
			try
			{
				// Turning off alerts lets SaveAs overwrite an existing file without a prompt.
				xlApp.DisplayAlerts = false;
				xlBook = xlApp.Workbooks.Add();
				Excel.Worksheet xlSheet = (Excel.Worksheet)xlBook.ActiveSheet;
				for (int j = 0; j < m_lHeaders.Count; ++j)
				{
					((Excel.Range)xlSheet.Cells[1, j + 1]).Value2 = m_lHeaders[j];
				}
				// Data rows start at sheet row 2, under the headers.
				for (int i = 0; i < lRows.Count; ++i)
				{
					for (int j = 0; j < lRows[i].Count; ++j)
					{
						((Excel.Range)xlSheet.Cells[i + 2, j + 1]).Value2 = lRows[i][j];
					}
				}
				xlBook.SaveAs(m_strFile);
				return true;
			}
			catch (Exception ex)
			{
				m_strErr = ex.Message;
				return false;
			}
			finally
			{
				if (xlBook != null) xlBook.Close(false);
				xlApp.Quit();
				ReleaseObject(xlApp);
			}
		}
		protected bool ParseExcel(Excel.Worksheet xlSheet)
		{
			m_lLines.Clear();
			int iRow = CalExcelValidRows(xlSheet, xlSheet.UsedRange.Rows.Count);
			int iCol = CalExcelValidColumns(xlSheet, xlSheet.UsedRange.Columns.Count);
			
			if(!DetectColumns(iCol))
			{
				m_strErr = Resources.MsgErrExcelFileFormat;
				return false;
			}
			
			// Row 1 holds the headers and is skipped; each cell's displayed Text is read, not its
			// raw value.
			for (int i = 2; i <= iRow; ++i)
			{
				List<string> lstLine = new List<string>();
				for (int j = 1; j <= iCol; ++j)
				{
					lstLine.Add(((Excel.Range)xlSheet.Cells[i, j]).Text);
				}
				m_lLines.Add(lstLine);
			}
			return true;
		}
	}
}
