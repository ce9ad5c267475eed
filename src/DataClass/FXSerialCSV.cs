/*
 * Reads FX-SERIAL point table rows into grid items and checks each item. Both constructors set the
 * file path, the encoding and empty row and name lists, then build the eight column headers.
 * GenGridData turns one parsed row into an FXSerialItemGrid and takes the ID from the sequence
 * number instead of column 0. DetectValid runs the base checks first and then tests the address
 * text against a pattern. Both are protected overrides reached through the ItemCSV base.
 */
using System.Collections.Generic;
using ElroTia.Config;
using System.Text;
using ElroTia.Properties;

namespace ElroTia.DataClass
{
    /// <summary>
    /// FX-SERIAL协议点表操作类
    /// </summary>
    class FXSerialCSV : ItemCSV
    {
        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="strFile">点表文件路径名</param>
        public FXSerialCSV(string strFile)
        {
            // Both constructors set the same fields. This one uses Encoding.Default, which depends
            // on the platform, so a table saved in a specific encoding needs the second
            // constructor.
            m_strFile = strFile;
            m_Encoding = System.Text.Encoding.Default;
            m_lLines = new List<List<string>>();
            m_lNames = new List<string>();
            // ListCsvHead runs here so that m_lHeaders exists as soon as the object is built.
            ListCsvHead();
            m_strErr = "";
        }

        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="strFile">点表文件路径名</param>
        /// <param name="code">点表编码方式</param>
        public FXSerialCSV(string strFile, System.Text.Encoding code)
        {
            m_strFile = strFile;
            m_Encoding = code;
            m_lLines = new List<List<string>>();
            m_lNames = new List<string>();
            ListCsvHead();
            m_strErr = "";
        }

        /// <summary>
        /// 产生点表标题列
        /// </summary>
        protected override void ListCsvHead()
        {
            // The eight headers follow the column order GenGridData reads: ID at index 0, then
            // name, alias, address, type, frequency, report and RW at indexes 1 to 7.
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
        /// 获取生成单一数据项的数据结构并赋值
        /// </summary>
        /// <param name="ls">点表数据行</param>
        /// <param name="iSeq">点表配置序号</param>
        /// <returns>FX-SERIAL协议数据项数据结构</returns>
        protected override ItemGridData GenGridData(List<string> ls, int iSeq = 0)
        {
            // The casts below expect CreateGridData to return an FXSerialItemGrid for the
            // "FX-SERIAL" tag; any other type throws InvalidCastException.
            ItemGridData item = ItemGridData.CreateGridData("FX-SERIAL", (uint)iSeq);
            // j starts at 1, so column 0 is skipped and the ID comes from iSeq. A row needs at
            // least eight entries, or the indexer throws ArgumentOutOfRangeException. Name and
            // alias keep leading spaces; address and type are trimmed on both sides; frequency is
            // not trimmed. Report and RW are true only when the trimmed text is exactly "1", so
            // "true" or "2" gives false.
            int j = 1;

            ((FXSerialItemGrid)item).ItmID = iSeq.ToString();
            ((FXSerialItemGrid)item).ItmName = ls[j++].TrimEnd();
            ((FXSerialItemGrid)item).ItmAlias = ls[j++].TrimEnd();
            ((FXSerialItemGrid)item).ItmAddr = ls[j++].Trim();
            ((FXSerialItemGrid)item).ItmType = ls[j++].Trim();
            ((FXSerialItemGrid)item).Freq = ls[j++];
            ((FXSerialItemGrid)item).Report = ls[j++].Trim().Equals("1");
            ((FXSerialItemGrid)item).RW = ls[j++].Trim().Equals("1");

            return item;
        }

        /// <summary>
        /// 检测单一数据项的配置是否存在问题
        /// </summary>
        /// <param name="cItem">点表配置数据结构</param>
        /// <param name="iLineNum">数据项所在点表行号</param>
        /// <returns>真：数据项配置正常； 假：存在问题</returns>
        protected override bool DetectValid(ItemGridData cItem, int iLineNum = 0)
        {
            // If the base checks fail, the method returns false before the address is checked.
            if (!base.DetectValid(cItem, iLineNum)) return false;

            // The pattern accepts an optional single letter from X, Y, S, T, C, D or M, followed
            // by 1 to 4 digits. "D100" and "25" pass; "D12345" and "DX1" fail. The length limit
            // comes from the constant passed with it.
            bool bErr;
            //地址格式检测
            int iErr = ConfFormGuide.DetectTextFormat(((FXSerialItemGrid)cItem).ItmAddr.Trim(),
                @"^[XYSTCDM]?[0-9]{1,4}$",
                Constants.C_ITM_FXSER_ADDR_LEN, out bErr);
            if (bErr)
            {
                // The message combines the row number, the address header and the error text
                // looked up by the code DetectTextFormat returned. The caller reads it from
                // m_strErr.
                m_strErr = FormatErrMsg(iLineNum, Resources.GridItmAddr,
                    ConfFormGuide.s_dicError[iErr]);
                return false;
            }
            return true;
        }
    }
}
