/*
 * Moves analysis-rule rows between RuleGridData objects and CSV or Excel files. The header list
 * given to the constructor is used both for export and to name columns in error messages.
 * ImportCSV reads quoted, possibly multi-line rows into m_lLines, and ImportExcel loads rows
 * through ReadExcel; both then call GenRuleList. GenRuleList requires each row to have as many
 * cells as there are headers, builds a rule with GenGridData and checks it with DetectValid
 * against the caller's list of item names. The first failing row ends the import with null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ElroTia.Properties;

namespace ElroTia.DataClass
{
    /// <summary>
    /// 分析规则csv类
    /// </summary>
    internal class RuleCSV: FormatStream
    {
        /// <summary>
        /// 构造分析规则csv实例
        /// </summary>
        /// <param name="strFile">csv文件路径</param>
        /// <param name="lHeaders">表头</param>
        public RuleCSV(string strFile, List<string> lHeaders)
        {
            m_strFile = strFile;
            // Encoding.Default is the system's default code page on .NET Framework and is used
            // when no encoding is passed.
            m_Encoding = Encoding.Default;
            m_lLines = new List<List<string>>();
            m_lHeaders = lHeaders;
            // Stays empty until an import or validation step stores a message.
            m_strErr = "";
        }
        /// <summary>
        /// 构造分析规则csv实例
        /// </summary>
        /// <param name="strFile">csv文件路径</param>
        /// <param name="encoding">文件编码</param>
        /// <param name="lHeaders">表头</param>
        public RuleCSV(string strFile, System.Text.Encoding encoding,
                        List<string> lHeaders)
        {
            m_strFile = strFile;
            m_Encoding = encoding;
            m_lLines = new List<List<string>>();
            m_lHeaders = lHeaders;
            m_strErr = "";
        }
        /// <summary>
        /// 将List[RuleGridData]导出为csv文件
        /// </summary>
        /// <param name="lRules">规则列表</param>
        public bool ExportCSV(List<RuleGridData> lRules)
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
                // Same layout as the item export: every cell goes through FormatElement and the
                // trailing comma is removed, so an empty header list or empty row would make
                // Remove(-1) throw.
                strCsvLine += FormatElement(str) + ",";
            }
            // 移除最后一个逗号
            strCsvLine = strCsvLine.Remove(strCsvLine.Length - 1);
            sw.WriteLine(strCsvLine);
            // 写入列表详细信息
            foreach (List<string> lStr in ListRows(lRules))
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
                sw.WriteLine(strCsvLine);
            }
            // Closing the writer first flushes its buffer before the stream closes.
            sw.Close();
            fs.Close();
            return true;
        }
        /// <summary>
        /// 将List[RuleGridData]导出为Excel文件（.xls或.xlsx）
        /// </summary>
        /// <param name="lRules">规则列表</param>
        public bool ExportExcel(List<RuleGridData> lRules)
        {
            if (IsFileInUse(FileMode.Create))
            {
                return false;
            }
            return WriteExcel(ListRows(lRules));
        }
        /// <summary>
        /// 导入csv文件数据
        /// </summary>
        /// <param name="lNames">数据项名称</param>
        /// <returns>failure 返回null</returns>
        public List<RuleGridData> ImportCSV(List<string> lNames)
        {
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
            // Reads past the header line before the loop starts.
            str = sr.ReadLine();
            while (str != null)
            {
                str = sr.ReadLine();
                if (str == null)
                {
                    break;
                }
                strLine += str;
                // 引号个数——偶数，封存本行
                if (!IsOddQuotas(strLine))
                {
                    // On failure the loop ends with strLine still holding text, so the format
                    // error below applies and null is returned.
                    if(!AddNewCsvData(strLine))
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
                // Leftover text means an unclosed quote at the end of the file or a row that
                // failed to parse.
                m_strErr = Resources.MsgErrCsvFileFormat;
            }
            else
            {
                sr.Close();
                fs.Close();
                // lNames is passed on so that each rule's item reference can be checked.
                return GenRuleList(lNames);
            }
            sr.Close();
            fs.Close();
            return null;
        }
        /// <summary>
        /// 导入Excel文件数据（首个工作表）
        /// </summary>
        /// <param name="lNames">数据项名称</param>
        /// <returns>failure 返回null</returns>
        public List<RuleGridData> ImportExcel(List<string> lNames)
        {
            if (IsFileInUse(FileMode.Open))
            {
                return null;
            }
            if (!ReadExcel())
            {
                return null;
            }
            // Unlike the item import there is no name list to clear; the item names come from the
            // caller.
            return GenRuleList(lNames);
        }
        /// <summary>
        /// 由读入的各行生成规则
        /// </summary>
        /// <param name="lNames">数据项名称</param>
        /// <returns>failure 返回null</returns>
        private List<RuleGridData> GenRuleList(List<string> lNames)
        {
            List<RuleGridData> lRules = new List<RuleGridData>();
            for (int i = 0; i < m_lLines.Count; i++)
            {
                // The cell count must equal the header count exactly; one cell too many or too few
                // fails the whole import.
                if (m_lHeaders.Count != m_lLines[i].Count)
                {
                    m_strErr = Resources.MsgErrCsvFileFormat;
                    return null;
                }
                // GenGridData gets the data row number i + 1, and DetectValid gets i + 2, the file
                // line counting the header.
                RuleGridData rule = GenGridData(m_lLines[i], i+1);
                if (!DetectValid(rule, i+2, lNames))
                {
                    return null;
                }
                lRules.Add(rule);
            }
            return lRules;
        }
        /// <summary>
        /// 根据字符串数组生成表数据项
        /// </summary>
        /// <param name="ls">字符串数组</param>
        /// <param name="iSeq">指定rule行号</param>
        /// <returns>生成的类</returns>
        private RuleGridData GenGridData(List<string> ls, int iSeq = 0)
        {
            RuleGridData rule = new RuleGridData((uint)iSeq);
            // Columns are read in fixed order: 0 id (skipped), 1 name, 2 item reference, 3 type, 4
            // CoeL1, 5 CoeL2, 6 level, 7 note; DetectValid's iRow walks the headers in the same
            // order.
            int i = 1; // 丢弃首列id（非网络通信中，遵循序号规则）
            // RuleID is the data row number, not the file's id cell, so the parse in DetectValid
            // always succeeds.
            rule.RuleID = iSeq.ToString(); // 规则行号
            rule.RuleName = ls[i++].TrimEnd();
            rule.ItemRef = ls[i++].TrimEnd();
            // 判断规则类型是否以数字表示
            byte byTmp;
            // A type cell that parses as a byte and is a key of s_dicRule is replaced by its
            // mapped text; anything else is kept as written, so "300", which is not a byte, stays
            // "300" and DetectValid rejects it unless it equals a dictionary value.
            if (byte.TryParse(ls[i].Trim(), out byTmp))
            {
                if (RuleGridData.s_dicRule.Keys.Contains(byTmp))
                {
                    rule.RuleType = RuleGridData.s_dicRule[byTmp];
                }
                else
                {
                    rule.RuleType = ls[i].Trim(); // 数字不属于映射范围，成为非法选项
                }
            }
            else
            {
                rule.RuleType = ls[i].Trim(); // 超出数字范围，成为非法选项
            }
            i++;
            rule.CoeL1 = ls[i++].Trim();
            rule.CoeL2 = ls[i++].Trim();
            // 判断规则级别是否以数字表示
            if (byte.TryParse(ls[i].Trim(), out byTmp))
            {
                // Level cells follow the same rule with s_dicLevel: a mapped byte key becomes its
                // text, and other text is kept for DetectValid to judge.
                if (RuleGridData.s_dicLevel.Keys.Contains(byTmp))
                {
                    rule.RuleLvl = RuleGridData.s_dicLevel[byTmp];
                }
                else
                {
                    rule.RuleLvl = ls[i].Trim(); // 数字不属于映射范围，成为非法选项
                }
            }
            else
            {
                rule.RuleLvl = ls[i].Trim(); // 超出数字范围，成为非法选项
            }
            i++;
            // Note is the last cell read; name, reference and note keep leading spaces, while
            // type, coefficients and level are fully trimmed.
            rule.RuleNote = ls[i++].TrimEnd();
            return rule;
        }
        /// <summary>
        /// 检测规则格式合法性，并输出错误提示
        /// </summary>
        /// <param name="cRule">规则</param>
        /// <param name="iLineNum">对应含表头csv文件行号</param>
        /// <param name="lNames">数据项名称</param>
        /// <returns>布尔值是否合法</returns>
        private bool DetectValid(RuleGridData cRule, int iLineNum, List<string> lNames)
        {
            // iRow indexes m_lHeaders so that each error names the column being checked; it must
            // rise in step with the column order used by GenGridData.
            int iRow = 0;
            uint.Parse(cRule.RuleID);   // 不含小数点的数字
            iRow++;
            // name
            bool bErr;
            int iRet = ConfFormGuide.DetectNameText(cRule.RuleName.TrimEnd(), 29, out bErr);
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, m_lHeaders[iRow], ConfFormGuide.s_dicError[iRet]);
                return false;
            }
            iRow++;
            // The item reference must exactly equal one of the caller's item names, case and
            // spaces included.
            if (!lNames.Contains(cRule.ItemRef))
            {
                m_strErr = FormatErrMsg(iLineNum, m_lHeaders[iRow], Resources.MsgErrNoItemRef);
                return false;
            }
            iRow++;
            // type
            bErr = false;
            // Here bErr means found; if a comparison throws, the message goes to the console and
            // the search stops with bErr false, so the row is rejected.
            foreach (KeyValuePair<byte, string> pair in RuleGridData.s_dicRule)
            {
                try
                {
                    if (pair.Value.Equals(cRule.RuleType))
                    {
                        bErr = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    break;
                }
            }
            if (!bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, m_lHeaders[iRow], Resources.ErrTipFormat);
                return false;
            }
            // CoeL1 must be a plain decimal, with an optional minus, no leading zeros and an
            // optional fraction after a dot; "-0.5" and "12" pass, "01" and ".5" fail.
            iRow++;
            iRet = ConfFormGuide.DetectTextFormat(cRule.CoeL1.Trim(),
                        @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bErr);
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, m_lHeaders[iRow], ConfFormGuide.s_dicError[iRet]);
                return false;
            }
            iRow++;
            // CoeL2 is checked only when GetRuleType() returns more than 6; otherwise its text is
            // not validated.
            if (cRule.GetRuleType() > 6)
            {
                iRet = ConfFormGuide.DetectTextFormat(cRule.CoeL2.Trim(),
                            @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bErr);
                if (bErr)
                {
                    m_strErr = FormatErrMsg(iLineNum, m_lHeaders[iRow], ConfFormGuide.s_dicError[iRet]);
                    return false;
                }
            }
            iRow++;
            // level
            bErr = false;
            // The level lookup works like the type lookup, against s_dicLevel.
            foreach (KeyValuePair<byte, string> pair in RuleGridData.s_dicLevel)
            {
                try
                {
                    if (pair.Value.Equals(cRule.RuleLvl))
                    {
                        bErr = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    break;
                }
            }
            if (!bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, m_lHeaders[iRow], Resources.ErrTipFormat);
                return false;
            }
            iRow++;
            // note
            iRet = ConfFormGuide.DetectNameText(cRule.RuleNote.TrimEnd(), 29, out bErr);
            // The note's emptiness test uses the untrimmed length, so a note of only spaces is
            // still checked, unlike the item alias, which is trimmed first.
            if (cRule.RuleNote.Length != 0
                && bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, m_lHeaders[iRow], ConfFormGuide.s_dicError[iRet]);
                return false;
            }
            return true;
        }
    }
}
