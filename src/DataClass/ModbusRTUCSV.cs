/*
 * Turns rows of a Modbus RTU item CSV into ModbusRTUItemGrid objects and validates them. Both
 * constructors record the file and encoding (Encoding.Default when none is given), create empty
 * line and name lists, and build a 16-column header list. GenGridData reads the cells in that
 * header order, and DetectValid runs the base checks first, then the Modbus-specific ranges and
 * lookups, storing the first failure's message in m_strErr and returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ElroTia.Comm;
using ElroTia.Config;
using System.Windows.Forms;
using ElroTia.Properties;

namespace ElroTia.DataClass
{
    class ModbusRTUCSV : ItemCSV
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strFile">对应实时数据项列表csv文件名列表</param>
        public ModbusRTUCSV(String strFile)
        {
            m_strFile = strFile;
            m_Encoding = Encoding.Default;
            m_lLines = new List<List<String>>();
            m_lNames = new List<String>();
            this.ListCsvHead();
            m_strErr = "";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strFile">对应实时数据项列表csv文件名列表</param>
        /// <param name="encoding">文件编码</param>
        public ModbusRTUCSV(String strFile, Encoding encoding)
        {
            m_strFile = strFile;
            m_Encoding = encoding;
            m_lLines = new List<List<String>>();
            m_lNames = new List<String>();
            this.ListCsvHead();
            m_strErr = "";
        }

        /// <summary>
        /// The order of these headers is the column order GenGridData reads.
        /// </summary>
        protected override void ListCsvHead()
        {
            m_lHeaders = new List<string>();
            m_lHeaders.Add(Resources.GridItmID);
            m_lHeaders.Add(Resources.GridItmName);
            m_lHeaders.Add(Resources.GridItmAlias);
            m_lHeaders.Add(Resources.GridSlaveID);
            m_lHeaders.Add(Resources.GridItmAddr);
            m_lHeaders.Add(Resources.GridItmType);
            m_lHeaders.Add(Resources.GridFCode);
            m_lHeaders.Add(Resources.GridMathop);
            m_lHeaders.Add(Resources.GridValA);
            m_lHeaders.Add(Resources.GridValB);
            m_lHeaders.Add(Resources.GridFreq);
            m_lHeaders.Add(Resources.GridReport);
            m_lHeaders.Add(Resources.GridRW);
            m_lHeaders.Add(Resources.GridEdian);
            m_lHeaders.Add(Resources.GridAlterPost);
            m_lHeaders.Add(Resources.GridBCD);
        }

        /// <summary>
        /// Column 0 is skipped and the item ID comes from iSeq; name and alias lose only trailing
        /// whitespace, while the other text cells are fully trimmed.
        /// </summary>
        protected override ItemGridData GenGridData(List<String> ls, int iSeq = 0)
        {
            ItemGridData cGrid = ItemGridData.CreateGridData("MODBUS-RTU", (uint)iSeq);
            Int32 i = 1;

            ((ModbusRTUItemGrid)cGrid).ItmID = iSeq.ToString();
            ((ModbusRTUItemGrid)cGrid).ItmName = ls[i++].TrimEnd();
            ((ModbusRTUItemGrid)cGrid).ItmAlias = ls[i++].TrimEnd();
            ((ModbusRTUItemGrid)cGrid).SlaveID = ls[i++];
            ((ModbusRTUItemGrid)cGrid).ItmAddr = ls[i++].Trim();
            ((ModbusRTUItemGrid)cGrid).ItmType = ls[i++].Trim();
            ((ModbusRTUItemGrid)cGrid).FCode = ls[i++].Trim();
            Byte byExtra;
            // The math-op cell may hold a numeric code or display text: a number found in
            // s_dicExtra becomes its text, an unknown number becomes "", and non-numeric text is
            // kept as written for DetectValid to check.
            if (Byte.TryParse(ls[i].Trim(), out byExtra))
            {
                if (ItemGridData.s_dicExtra.Keys.Contains(byExtra))
                {
                    ((ModbusRTUItemGrid)cGrid).Mathop = ItemGridData.s_dicExtra[byExtra];
                }
                else
                {
                    ((ModbusRTUItemGrid)cGrid).Mathop = "";
                }
            }
            else
            {
                ((ModbusRTUItemGrid)cGrid).Mathop = ls[i].Trim();
            }
            // Advances past the math-op column, which neither branch above did.
            i++;
            ((ModbusRTUItemGrid)cGrid).MathValA = ls[i++];
            ((ModbusRTUItemGrid)cGrid).MathValB = ls[i++];
            ((ModbusRTUItemGrid)cGrid).Freq = ls[i++];
            ((ModbusRTUItemGrid)cGrid).Report = (ls[i++].Trim().Equals("1")) ? true : false;
            ((ModbusRTUItemGrid)cGrid).RW = (ls[i++].Trim().Equals("1")) ? true : false;
            ((ModbusRTUItemGrid)cGrid).Edian = (ls[i++].Trim().Equals("1")) ? true : false;
            ((ModbusRTUItemGrid)cGrid).AlterPost = (ls[i++].Trim().Equals("1")) ? true : false;
            ((ModbusRTUItemGrid)cGrid).BCD = (i < ls.Count) ? ((ls[i++].Trim().Equals("1")) ? true : false) : false;

            return cGrid;
        }

        protected override bool DetectColumns(Int32 count)
        {
            // With 16 headers, a row needs at least 15 cells, so only the final BCD column may be
            // absent; extra cells are accepted.
            if ((m_lHeaders.Count - 1) > count)
            {
                return false;
            }

            return true;
        }

        protected override bool DetectValid(ItemGridData cItem, Int32 iLineNum = 0)
        {
            if (!base.DetectValid(cItem, iLineNum))
            {
                return false;
            }

            Boolean bErr;
            Int32 iVal;

            // Slave ID must be plain decimal without leading zeros in 0–255; the returned code
            // selects the message from s_dicError.
            iVal = ConfFormGuide.DetectNumRange(((ModbusRTUItemGrid)cItem).SlaveID.Trim(), @"^(0|[1-9][0-9]*)$", 0, 255, out bErr);
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridSlaveID, ConfFormGuide.s_dicError[iVal]);
                return false;
            }

            // Address may be decimal or hex with at most four hex digits, in 0–65535, e.g. "31" or
            // "0x1F".
            iVal = ConfFormGuide.DetectNumRange(((ModbusRTUItemGrid)cItem).ItmAddr.Trim(), @"^((0[xX][0-9a-fA-F]{1,4})|(0|[1-9][0-9]*))$", 0, 65535, out bErr);
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridItmAddr, ConfFormGuide.s_dicError[iVal]);
                return false;
            }

            Boolean bExist = false;
            // The function code may be given as display text or as its numeric key; on a match it
            // is rewritten to the display text, so both forms end up identical.
            foreach (KeyValuePair<Byte, String> kv in ModbusRTUItemGrid.s_dicFCode)
            {
                try
                {
                    // When the text does not match, Byte.Parse throws on non-numeric input; the
                    // catch logs it and tries the next entry, so text that matches no entry ends
                    // with bExist false.
                    if (kv.Value.Equals(((ModbusRTUItemGrid)cItem).FCode) || (kv.Key == Byte.Parse(((ModbusRTUItemGrid)cItem).FCode)))
                    {
                        bExist = true;
                        ((ModbusRTUItemGrid)cItem).FCode = kv.Value;
                        break;
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                    continue;
                }
            }
            if (!bExist)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridFCode, Resources.ErrTipFormat);
                return false;
            }
            bExist = false;
            // The math op must equal one of the s_dicExtra texts; this also rejects the ""
            // produced for an unknown numeric code if "" is not among them.
            foreach (KeyValuePair<Byte, String> kv in ItemGridData.s_dicExtra)
            {
                if (kv.Value.Equals(((ModbusRTUItemGrid)cItem).Mathop))
                {
                    bExist = true;
                    break;
                }
            }
            if (!bExist)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridMathop, Resources.ErrTipFormat);
                return false;
            }
            // Rate and linear ops need a signed decimal in value A, such as "-12.5".
            if (((ModbusRTUItemGrid)cItem).Mathop.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_RATE]) || ((ModbusRTUItemGrid)cItem).Mathop.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                iVal = ConfFormGuide.DetectTextFormat(((ModbusRTUItemGrid)cItem).MathValA.Trim(), @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bErr);
                if (bErr)
                {
                    m_strErr = FormatErrMsg(iLineNum, Resources.GridValA, ConfFormGuide.s_dicError[iVal]);
                    return false;
                }
            }
            else if (((ModbusRTUItemGrid)cItem).Mathop.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_MASK]))
            {
                // A mask op needs value A written as hex with a 0x prefix, e.g. "0x00FF".
                iVal = ConfFormGuide.DetectTextFormat(((ModbusRTUItemGrid)cItem).MathValA.Trim(), @"0[xX][0-9a-fA-F]+$", 10, out bErr);
                if (bErr)
                {
                    m_strErr = FormatErrMsg(iLineNum, Resources.GridValA, ConfFormGuide.s_dicError[iVal]);
                    return false;
                }
            }
            // Only the linear op also needs value B; other ops leave A and B unchecked.
            if (((ModbusRTUItemGrid)cItem).Mathop.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                iVal = ConfFormGuide.DetectTextFormat(((ModbusRTUItemGrid)cItem).MathValB.Trim(), @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bErr);
                if (bErr)
                {
                    m_strErr = FormatErrMsg(iLineNum, Resources.GridValB, ConfFormGuide.s_dicError[iVal]);
                    return false;
                }
            }

            return true;
        }
    }
}
