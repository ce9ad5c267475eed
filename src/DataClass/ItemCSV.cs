/*
 * Moves data-item rows between grid objects and CSV or Excel files, with one subclass per protocol
 * chosen by CreateCSVStram. ImportCSV reads the file into m_lLines row by row, joining physical
 * lines while a quoted field is still open. ImportExcel loads rows through ReadExcel. Both then
 * call GenGridList, which turns each row into an ItemGridData with the subclass's GenGridData and
 * checks it with DetectValid; m_lNames collects the names accepted during one import so that a
 * repeated name is rejected. ExportCSV and ExportExcel write the header and the ListRows output.
 * Failures return null or false, and validation failures leave a message in m_strErr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using ElroTia.Config;
using ElroTia.Properties;
using System.Windows.Forms;

namespace ElroTia.DataClass
{
    /// <summary>
    /// 数据项导入导出csv类
    /// </summary>
    public abstract class ItemCSV : FormatStream
    {
        /// <summary>
        /// Cleared at the start of each import and filled by GenGridList with every accepted name;
        /// DetectValid rejects a row whose name is already here.
        /// </summary>
        protected List<string> m_lNames;    // 数据项名称清单（用于查找重复）
        /// <summary>
        /// 生成csv表头
        /// </summary>
        protected abstract void ListCsvHead();
        /// <summary>
        /// 根据字符串数组生成表数据项
        /// </summary>
        /// <param name="ls">字符串数组</param>
        /// <param name="iSeq">指定数据项行号</param>
        /// <returns>生成的类</returns>
        protected abstract ItemGridData GenGridData(List<string> ls, int iSeq = 0);
        /// <summary>
        /// 创建ItemCSV实例
        /// </summary>
        /// <param name="strType">协议类型</param>
        /// <param name="strFile">CSV文件名</param>
        /// <returns>如果静态类型参数错误，返回一个空引用（null）。</returns>
        public static ItemCSV CreateCSVStram(string strType, string strFile)
        {
            // Exact, case-sensitive match; unknown types give null.
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUCSV(strFile);
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialCSV(strFile);
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPICSV(strFile);
            }
            else if (strType.Equals("DLT645"))
            {
                return new DLT645CSV(strFile);
            }
            else if (strType.Equals("Mhaq-TX"))
            {
                return new MhaqTXCSV(strFile);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 创建ItemCSV实例
        /// </summary>
        /// <param name="strType">协议类型</param>
        /// <param name="strFile">CSV文件名</param>
        /// <param name="code">编码</param>
        /// <returns>如果静态类型参数错误，返回一个空引用（null）。</returns>
        public static ItemCSV CreateCSVStram(string strType, string strFile, Encoding code)
        {
            // Unlike the overload above, this one has no Mhaq-TX branch, so that type returns null
            // when an encoding is given.
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUCSV(strFile, code);
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialCSV(strFile, code);
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPICSV(strFile, code);
            }
            else if (strType.Equals("DLT645"))
            {
                return new DLT645CSV(strFile, code);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 导入csv文件数据
        /// </summary>
        /// <returns>failure 返回null</returns>
        public virtual List<ItemGridData> ImportCSV()
        {
            // If the file is in use, the import stops with null before anything is opened.
            if (IsFileInUse(FileMode.Open))
            {
                return null;
            }
            FileStream fs = new FileStream(m_strFile, FileMode.Open);
            StreamReader sr = new StreamReader(fs, m_Encoding);
            // 读取每一行
            string str;
            string strLine = String.Empty;
            // 盛放实际数据，跳过列名
            m_lLines.Clear();
            // 清空名称
            m_lNames.Clear();
            // The first line read is the header and is discarded; data lines come from the reads
            // inside the loop.
            str = sr.ReadLine();
            while (str != null)
            {
                str = sr.ReadLine();
                if (str == null)
                {
                    break;
                }
                // A quoted field may span several physical lines, so pieces are joined until the
                // quote count of the joined text is even.
                strLine += str;
                // 引号个数——偶数，封存本行
                if (!IsOddQuotas(strLine))
                {
                    // A false return stops reading and leaves strLine uncleared, so unless it is
                    // empty the check after the loop sets the format error and returns null.
                    if (!AddNewCsvData(strLine))
                    {
                        break; // 隶属于存在解码错误的文件
                    }
                    // 清空，新行使用
                    strLine = String.Empty;
                }
                else
                {
                    // 还原回车
                    strLine += "\r\n";
                }
            }
            // 该标记仍存在
            if (strLine.Length > 0)
            {
                // Text still held here means the file ended inside an open quote or a row failed
                // to parse; a last line such as 2,"abc has one quote, never becomes even, and
                // leads here.
                m_strErr = Resources.MsgErrCsvFileFormat;
            }
            else
            {
                sr.Close();
                fs.Close();
                // GenGridList can still return null if a row has the wrong column count or fails
                // DetectValid.
                return GenGridList();
            }
            sr.Close();
            fs.Close();
            return null;
        }
        /// <summary>
        /// 导入Excel文件数据（首个工作表）
        /// </summary>
        /// <returns>failure 返回null</returns>
        public virtual List<ItemGridData> ImportExcel()
        {
            if (IsFileInUse(FileMode.Open))
            {
                return null;
            }
            // Names are cleared so duplicate checks cover only this import; GenGridList then
            // builds items from m_lLines.
            m_lNames.Clear();
            if (!ReadExcel())
            {
                return null;
            }
            return GenGridList();
        }
        /// <summary>
        /// 由读入的各行生成数据项
        /// </summary>
        /// <returns>failure 返回null</returns>
        protected List<ItemGridData> GenGridList()
        {
            List<ItemGridData> lItems = new List<ItemGridData>();
            for (int i = 0; i < m_lLines.Count; i++)
            {
                // 原则：只要碰到一次用户错误，之后的行不会再做输出提示
                if (!DetectColumns(m_lLines[i].Count))
                {
                    m_strErr = Resources.MsgErrCSVItemCol;
                    return null;
                }
                ItemGridData item = GenGridData(m_lLines[i], i + 1);
                if (!DetectValid(item, i + 2))
                {
                    return null;
                }
                m_lNames.Add(item.ItmName);
                lItems.Add(item);
            }
            return lItems;
        }
        /// <summary>
        /// 将List[ItemGridData]导出为csv文件
        /// </summary>
        /// <param name="lItems">数据项列表</param>
        public virtual bool ExportCSV(List<ItemGridData> lItems)
        {
            if (IsFileInUse(FileMode.Create))
            {
                return false;
            }
            FileStream fs = new FileStream(m_strFile, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, m_Encoding);
            // 向csv文件写入表头
            string strCsvLine = String.Empty;
            foreach (string str in m_lHeaders)
            {
                // Each header goes through FormatElement and gets a comma, and the Remove below
                // strips the trailing one; m_lHeaders needs at least one entry, because Remove(-1)
                // throws on an empty line.
                strCsvLine += FormatElement(str) + ",";
            }
            // 移除最后一个逗号
            strCsvLine = strCsvLine.Remove(strCsvLine.Length - 1);
            sw.WriteLine(strCsvLine);
            // 写入列表详细信息
            foreach (List<string> lStr in ListRows(lItems))
            {
                strCsvLine = String.Empty;
                for (int i = 0; i < lStr.Count; i++)
                {
                    // 对非逻辑值加入双引号（避免，excel使用逗号分割列）
                    // 对意外加入空格，去掉键询问对话框
                    strCsvLine += FormatElement(lStr[i]) + ",";
                }
                // 移除最后一个逗号
                strCsvLine = strCsvLine.Remove(strCsvLine.Length - 1);
                // Rows are joined the same way, so each row from ListRows needs at least one cell.
                sw.WriteLine(strCsvLine);
            }
            // The writer is closed before the stream so its buffered text reaches the file.
            sw.Close();
            fs.Close();
            return true;
        }
        /// <summary>
        /// 将List[ItemGridData]导出为Excel文件（.xls或.xlsx）
        /// </summary>
        /// <param name="lItems">数据项列表</param>
        public virtual bool ExportExcel(List<ItemGridData> lItems)
        {
            if (IsFileInUse(FileMode.Create))
            {
                return false;
            }
            return WriteExcel(ListRows(lItems));
        }
        /// <summary>
        /// 检测数据项格式合法性
        /// </summary>
        /// <param name="cItem">数据项</param>
        /// <param name="iLineNum">对应含表头csv文件行号</param>
        protected virtual bool DetectValid(ItemGridData cItem, int iLineNum = 0)
        {
            // uint.Parse only checks ItmID: text that is not an unsigned decimal number throws
            // instead of returning false, and the parsed value is discarded.
            uint.Parse(cItem.ItmID);    // 不含小数点的数字
            // name
            bool bErr;
            // The name is checked with trailing spaces removed; bErr reports failure, and iRet is
            // the key into ConfFormGuide.s_dicError for the message.
            int iRet = ConfFormGuide.DetectNameText(cItem.ItmName.TrimEnd(), 29, out bErr);
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridItmName, ConfFormGuide.s_dicError[iRet]);
                return false;
            }
            // The duplicate test uses the untrimmed name, so "T1" and "T1 " count as different.
            if (m_lNames.Contains(cItem.ItmName))
            {
                m_strErr = FormatErrMsg(iLineNum,
                    Resources.GridItmName, Resources.ErrTipNameRepeat);
                return false;
            }
            // alias
            iRet = ConfFormGuide.DetectNameText(cItem.ItmAlias.TrimEnd(), 29, out bErr);
            // An alias that is empty or blank after Trim is accepted, whatever DetectNameText
            // reported.
            if (cItem.ItmAlias.Trim().Length != 0
                && bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridItmAlias, ConfFormGuide.s_dicError[iRet]);
                return false;
            }
            // type
            bErr = false;
            // Here bErr means found: it turns true when ItmType equals one of the s_dicType
            // display strings, and if it stays false the row is rejected.
            foreach (KeyValuePair<byte, string> pair in ItemGridData.s_dicType)
            {
                if (pair.Value.Equals(cItem.ItmType))
                {
                    bErr = true;
                    break;
                }
            }
            if (!bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridItmType, Resources.ErrTipFormat);
                return false;
            }
            // freq
            iRet = ConfFormGuide.DetectNumRange(cItem.Freq.Trim(), "^[1-9][0-9]*$",
                        SESettings.Default.ItemFreqMin, uint.MaxValue, out bErr);
            // Freq must match a positive integer with no leading zero, within ItemFreqMin to
            // uint.MaxValue as passed to DetectNumRange; "0100" fails the pattern.
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridFreq, ConfFormGuide.s_dicError[iRet]);
                return false;
            }
            return true;
        }
    }
}
