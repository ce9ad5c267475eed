/*
 * Turns rows of a Siemens PPI item CSV into SiemensPPIItemGrid objects and validates them. The
 * constructors record the file and encoding (Encoding.Default when none is given), create empty
 * buffers and an eight-column header list whose order GenGridData follows. DetectValid runs the
 * base checks, then checks the address text, putting a message in m_strErr on failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ElroTia.Config;
using ElroTia.Comm;
using ElroTia.Properties;

namespace ElroTia.DataClass
{
    class SiemensPPICSV : ItemCSV
    { 
        /// <summary>
        /// SiemensPPICSV类构造函数
        /// </summary>
        /// <param name="strFile">对应实时数据项列表csv文件名列表</param>
        public SiemensPPICSV(String strFile)
        {
            m_strFile = strFile;
            m_Encoding = Encoding.Default;
            m_lLines = new List<List<String>>();
            m_lNames = new List<String>();
            this.ListCsvHead();
            m_strErr = "";
        }

        /// <summary>
        /// SiemensPPICSV类构造函数
        /// </summary>
        /// <param name="strFile">对应实时数据项列表csv文件名列表</param>
        /// <param name="code">文件编码</param>
        public SiemensPPICSV(String strFile, Encoding code)
        {
            m_strFile = strFile;
            m_Encoding = code;
            m_lLines = new List<List<String>>();
            m_lNames = new List<String>();
            this.ListCsvHead();
            m_strErr = "";
        }

        /// <summary>
        /// 列出Project中各DataGridView表头
        /// </summary>
        protected override void ListCsvHead()
        {
            m_lHeaders = new List<string>();
            m_lHeaders.Add(Resources.GridItmID);
            m_lHeaders.Add(Resources.GridItmName);
            m_lHeaders.Add(Resources.GridItmAlias);
            m_lHeaders.Add(Resources.GridItmAddr);
            m_lHeaders.Add(Resources.GridItmType);
            m_lHeaders.Add(Resources.GridFreq);
            m_lHeaders.Add(Resources.GridReport);
            m_lHeaders.Add(Resources.GridRW);
        }

        /// <summary>
        /// Column 0 is skipped and the item ID is taken from iSeq; name and alias lose only
        /// trailing whitespace.
        /// </summary>
        protected override ItemGridData GenGridData(List<String> ls, int iSeq = 0)
        {
            ItemGridData cGrid = ItemGridData.CreateGridData(SiemensPPIItemGrid.TYPE_TAG, (UInt32)iSeq);
            Int32 i = 1;

            ((SiemensPPIItemGrid)cGrid).ItmID = iSeq.ToString();
            ((SiemensPPIItemGrid)cGrid).ItmName = ls[i++].TrimEnd();
            ((SiemensPPIItemGrid)cGrid).ItmAlias = ls[i++].TrimEnd();
            ((SiemensPPIItemGrid)cGrid).ItmAddr = ls[i++].Trim();
            ((SiemensPPIItemGrid)cGrid).ItmType = ls[i++].Trim();
            ((SiemensPPIItemGrid)cGrid).Freq = ls[i++];
            ((SiemensPPIItemGrid)cGrid).Report = (ls[i++].Trim().Equals("1")) ? true : false;
            ((SiemensPPIItemGrid)cGrid).RW = (ls[i++].Trim().Equals("1")) ? true : false;

            return cGrid;
        }

        /// <summary>
        /// Beyond the base checks, only the address is tested, through DetectNameText with a limit
        /// argument of 9, instead of a numeric range as in the Modbus variant.
        /// </summary>
        protected override Boolean DetectValid(ItemGridData cItem, Int32 iLineNum = 0)
        {
            if (!base.DetectValid(cItem, iLineNum))
            {
                return false;
            }

            Boolean bErr;
            Int32 iVal;

            iVal = ConfFormGuide.DetectNameText(((SiemensPPIItemGrid)cItem).ItmAddr.Trim(), 9, out bErr);
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridItmAddr, ConfFormGuide.s_dicError[iVal]);
                return false;
            }

            return true;
        }
    }
}
