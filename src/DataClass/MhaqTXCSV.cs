/*
 * Reads measuring-instrument point table rows into MhaqTXItemGrid items. The constructors set the
 * file, encoding and empty lists and build the eleven headers. GenGridData maps a row into a grid
 * item, turning a numeric operation code into its name through ItemGridData.s_dicExtra.
 * DetectValid applies only the base checks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ElroTia.Properties;

namespace ElroTia.DataClass
{
    /// <summary>
    /// 友河谦单机量测仪器点表操作类
    /// </summary>
    class MhaqTXCSV : ItemCSV
    {
        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="strFile">点表文件路径名</param>
        public MhaqTXCSV(string strFile)
        {
            m_strFile = strFile;
            // This constructor uses the platform-dependent Encoding.Default; use the other one
            // when the table's encoding is known.
            m_Encoding = System.Text.Encoding.Default;
            m_lLines = new List<List<string>>();
            m_lNames = new List<string>();
            ListCsvHead();
            m_strErr = "";
        }

        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="strFile">点表文件路径名</param>
        /// <param name="code">点表编码方式</param>
        public MhaqTXCSV(string strFile, System.Text.Encoding code)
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
            // The eleven headers match the columns GenGridData reads: ID at 0, then name, alias,
            // address, type, operation, value A, value B, frequency, report and RW at 1 to 10.
            m_lHeaders = new List<string>();

            m_lHeaders.Add(Resources.GridItmID);
            m_lHeaders.Add(Resources.GridItmName);
            m_lHeaders.Add(Resources.GridItmAlias);
            m_lHeaders.Add(Resources.GridItmAddr);
            m_lHeaders.Add(Resources.GridItmType);
            m_lHeaders.Add(Resources.GridMathop);
            m_lHeaders.Add(Resources.GridValA);
            m_lHeaders.Add(Resources.GridValB);
            m_lHeaders.Add(Resources.GridFreq);
            m_lHeaders.Add(Resources.GridReport);
            m_lHeaders.Add(Resources.GridRW);
        }

        /// <summary>
        /// 获取生成单一数据项的数据结构并赋值
        /// </summary>
        /// <param name="ls">点表数据行</param>
        /// <param name="iSeq">点表配置序号</param>
        /// <returns>量测仪器设备项数据结构</returns>
        protected override ItemGridData GenGridData(List<string> ls, int iSeq = 0)
        {
            // The casts below expect CreateGridData to return a MhaqTXItemGrid for "Mhaq-TX". A
            // row needs at least eleven entries, or indexing throws.
            ItemGridData item = ItemGridData.CreateGridData("Mhaq-TX", (uint)iSeq);
            // Column 0 is skipped; the ID comes from iSeq.
            int j = 1;

            ((MhaqTXItemGrid)item).ItmID = iSeq.ToString();
            ((MhaqTXItemGrid)item).ItmName = ls[j++].TrimEnd();
            ((MhaqTXItemGrid)item).ItmAlias = ls[j++].TrimEnd();
            ((MhaqTXItemGrid)item).ItmAddr = ls[j++].Trim();
            ((MhaqTXItemGrid)item).ItmType = ls[j++].Trim();
            // The operation column may hold a numeric code or a name. A number from 0 to 255 is
            // looked up; any other text is kept as written, after trimming.
            if (byte.TryParse(ls[j].Trim(), out byte temp))
            {
                // A numeric code not in s_dicExtra becomes "". For example, a code of 300 fails
                // the byte parse and is kept as the text "300", while an unknown code of 9 becomes
                // "".
                if (ItemGridData.s_dicExtra.Keys.Contains(temp))
                    ((MhaqTXItemGrid)item).Mathop = ItemGridData.s_dicExtra[temp];
                else
                    ((MhaqTXItemGrid)item).Mathop = "";
            }
            else
            {
                ((MhaqTXItemGrid)item).Mathop = ls[j].Trim();
            }

            // j is advanced once here, because both branches above read the same column without
            // advancing it.
            j++;

            ((MhaqTXItemGrid)item).MathValA = ls[j++];
            ((MhaqTXItemGrid)item).MathValB = ls[j++];
            ((MhaqTXItemGrid)item).Freq = ls[j++];
            ((MhaqTXItemGrid)item).Report = ls[j++].Trim().Equals("1");
            ((MhaqTXItemGrid)item).RW = ls[j++].Trim().Equals("1");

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
            // Adds no checks of its own; the result is the base result.
            if (!base.DetectValid(cItem, iLineNum)) return false;
            return true;
        }
    }
}
