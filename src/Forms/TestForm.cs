/*
 * Shows a grid of test items and fills in their type, value and quality by reading device
 * registers on a worker thread. The constructor wraps each item in a row and splits the row count
 * into full blocks of 15 plus a remainder. A button press starts ReadVals, which selects the
 * target channel and device and then reads each block in turn. In manual mode this happens once;
 * in auto mode it repeats until m_isFlag is cleared. Parsed results go back to the UI thread
 * through BeginInvoke, and m_isRun lets the stop and close paths wait for the worker to finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElroTia;
using ElroTia.Comm;
using ElroTia.Config;
using ElroTia.DataClass;

namespace ElroTia.Forms
{
    /// <summary>
    /// 功能测试对话框
    /// </summary>
    public partial class TestForm : Form
    {
        #region 变量
        /// <summary>
        /// 表数据
        /// </summary>
        private BindingList<TestGridData> m_blItms;
        /// <summary>
        /// 通道
        /// </summary>
        private Byte m_byChnID;
        /// <summary>
        /// 设备号
        /// </summary>
        private Byte m_byDevID;
        /// <summary>
        /// 寄存器读写处理对象
        /// </summary>
        private RegisterStatus m_cReg;
        /// <summary>
        /// 大循环次数
        /// </summary>
        private Int32 m_iCounter;
        /// <summary>
        /// 小循环剩余数量
        /// </summary>
        private Int32 m_iLeft;
        /// <summary>
        /// 对话框加载中
        /// </summary>
        private bool m_isLoad;
        /// <summary>
        /// 测试状态标识（线程间）
        /// </summary>
        private bool m_isFlag;
        /// <summary>
        /// 测试线程执行中
        /// </summary>
        private bool m_isRun;
        /// <summary>
        /// 自动测试
        /// </summary>
        private bool m_isAuto;
        /// <summary>
        /// 线程对象
        /// </summary>
        private Thread m_Thread;

        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TestForm()
        {
            // Only builds the controls: m_cReg and the row list stay null, so a test needs the
            // other constructor.
            InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lItms">测试表数据</param>
        /// <param name="byChnID">通道号</param>
        /// <param name="byDevID">设备号</param>
        public TestForm(List<ItemGridData> lItms, byte byChnID, byte byDevID)
        {
            InitializeComponent();
            m_byChnID = byChnID;
            m_byDevID = byDevID;
            m_isLoad = m_isFlag = m_isRun = false;
            // The row list must exist before any read, because GetDataVals uses the block counts
            // this sets.
            InitView(lItms);
            testButton.Text = FormResource.TextTestBtnTest;
            m_cReg = new RegisterStatus();
        }
        #endregion

        #region TestForm界面测试功能处理相关方法
        /// <summary>
        /// 数据采集按钮响应
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void testButton_Click(object sender, EventArgs e)
        {
            // The check box picks between a repeating test started or stopped by the same button,
            // and a single pass.
            if (autoCheckBox.Checked)
            {
                // m_isLoad is flipped on each press in auto mode, so it tells whether the next
                // press starts or stops the loop.
                if (!m_isLoad)
                {
                    autoCheckBox.Enabled = false;
                    testButton.Text = FormResource.TextTestBtnStop;
                    m_isFlag = true;
                    m_isAuto = true;
                    // Setting the worker's culture from the configured language makes
                    // culture-dependent formatting on that thread match the setting.
                    m_Thread =
                        new Thread(new ThreadStart(ReadVals))
                        {
                            CurrentCulture =
                                new CultureInfo(
                                    SESettings.Default.Lang)
                        };
                    m_Thread.Start();
                    m_isLoad = !m_isLoad;
                }
                else
                {
                    testButton.Enabled = false;
                    m_isFlag = false;
                    // Clearing m_isFlag ends the loop in ReadVals after its current pass; this
                    // waits until the worker has closed the port and cleared m_isRun.
                    while (m_isRun)
                    {
                        Thread.Sleep(5);
                    }
                    if (m_Thread != null)
                    {
                        m_Thread.Abort();
                    }
                    autoCheckBox.Enabled = true;
                    m_isLoad = !m_isLoad;
                    testButton.Text = FormResource.TextTestBtnTest;
                    testButton.Enabled = true;
                }
            }
            else
            {
                testButton.Enabled = false;
                m_isAuto = false;
                m_Thread =
                    new Thread(new ThreadStart(ReadVals))
                    {
                        CurrentCulture =
                            new CultureInfo(
                                SESettings.Default.Lang)
                    };
                m_Thread.Start();
                // Join blocks the UI thread for one full pass. The worker posts grid updates with
                // BeginInvoke, which does not wait, so they are applied after Join returns.
                m_Thread.Join();
                testButton.Enabled = true;
            }
        }
        /// <summary>
        /// 测试功能窗口关闭
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void TestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Same stop sequence as the button, then the port is closed whether or not a test ran.
            m_isFlag = false;
            while (m_isRun)
            {
                Thread.Sleep(10);
            }
            if (m_Thread != null)
            {
                m_Thread.Abort();
            }
            SESerial.Instance.SEClose();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="lItms">表数据</param>
        private void InitView(List<ItemGridData> lItms)
        {
            this.m_blItms = new BindingList<TestGridData>();
            foreach (var itm in lItms)
            {
                this.m_blItms.Add(new TestGridData(itm));
            }
            // The grid binds to this list instead of the type-only binding source set in the
            // designer.
            this.dataGridView.DataSource = this.m_blItms;
            // Example: 40 rows give 2 full blocks and 10 left over; 30 rows give 2 and 0.
            this.m_iCounter = (this.m_blItms.Count) / 15;
            this.m_iLeft = (this.m_blItms.Count) % 15;
        }
        /// <summary>
        /// 采集数据 线程函数
        /// </summary>
        private void ReadVals()
        {
            // Set first, so a stop request that arrives while the port is opening still waits for
            // this thread.
            m_isRun = true;
            // If the port does not open, nothing is read and no message is shown.
            if (SESerial.Instance.SEOpen())
            {
                if (!SetTargetDev())
                {
                    // BeginInvoke shows the message on the UI thread and does not wait for it.
                    this.BeginInvoke(new Action(() => { MyMsgBox.Show(FormResource.MsgErrTestWFail, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error); }));
                }
                else if (m_isAuto)
                {
                    while (m_isFlag)
                    {
                        GetDataVals();
                        // The 10 ms pause comes after each full pass, on top of the 50 ms pause
                        // after each block.
                        System.Threading.Thread.Sleep(10);
                    }
                }
                else
                {
                    GetDataVals();
                }
            }
            SESerial.Instance.SEClose();
            m_isRun = false;
        }
        /// <summary>
        /// 设置测试的目标通道
        /// </summary>
        /// <returns></returns>
        private bool SetTargetDev()
        {
            // Each id goes out as a big-endian 16-bit value. The ids are bytes, so their high byte
            // is always 0.
            var szData = new Byte[] { 
                (Byte)((m_byChnID>>8)&0xFF),
                (Byte)(m_byChnID&0xFF),
                (Byte)((m_byDevID>>8)&0xFF),
                (Byte)(m_byDevID&0xFF)
            };

            return m_cReg.WriteRegisters(0x8000, 0x2, szData);
        }
        /// <summary>
        /// 获取具体测试值
        /// </summary>
        private void GetDataVals()
        {
            // Each row takes 6 registers, so a block of 15 rows is 90 registers. Example with 40
            // rows: reads of 90 at 0x8010, 90 at 0x806A, then 60 at 0x80C4.
            int iAddr = 0x8010;
            int iStart = 0;
            int by = 15;
            for (int i = 0; i < m_iCounter; i++)
            {
                ParseTestRes(GetTestRes(iAddr, by * 6), iStart, 15);
                iStart += 15;
                iAddr += by * 6;
                System.Threading.Thread.Sleep(50);
            }
            // When the row count is a multiple of 15, this asks for zero registers, and either
            // branch of ParseTestRes then updates no rows.
            ParseTestRes(GetTestRes(iAddr, m_iLeft * 6), iStart, m_iLeft);
            System.Threading.Thread.Sleep(50);
        }
        /// <summary>
        /// 获取测试结果
        /// </summary>
        /// <param name="iAddr">起始地址</param>
        /// <param name="iCnt">寄存器数量</param>
        /// <returns>测试结果</returns>
        private Byte[] GetTestRes(int iAddr, int iCnt)
        {
            // A null read is returned as null and never passed to TestVals.
            var szRes = m_cReg.ReadRegisters((ushort)iAddr, (ushort)iCnt);
            if (szRes != null)
            {
                return m_cReg.TestVals(szRes);
            }
            return szRes;
        }
        /// <summary>
        /// 解析测试结果
        /// </summary>
        /// <param name="szData">测试结果具体内容</param>
        /// <param name="iStart">起始索引</param>
        /// <param name="iCount">具体数量</param>
        private void ParseTestRes(Byte[] szData, int iStart, int iCount)
        {
            // Any failed or wrong-sized reply resets the whole block to "-" instead of showing
            // partial data.
            if (szData==null||12 * iCount != szData.Length)
            {
                this.dataGridView.BeginInvoke(new UpdateDelegate(UpdateItems),
                    new object[] { iStart, iCount, null, false });
                return;
            }
            var index = 0;
            var iIndex = 0;
            var lPairs = new List<TestValPair>();
            // Each 12-byte record holds the type in byte 1, a big-endian status in bytes 2 and 3,
            // and four 2-byte words in bytes 4 to 11.
            for (int i = 0; i < szData.Length; i += 12)
            {
                TestValPair pair;
                pair.m_szVal = new Byte[8];
                iIndex = i + 4;
                pair.m_byDType = szData[i + 1];
                pair.m_iStatus = (szData[i + 2] << 8) + szData[i + 3];
                index = 0;
                for (int j = 0; j < 4; j++)
                {
                    // The two bytes of each word are swapped: record bytes A B C D become A's
                    // partner first, giving B A D C in m_szVal.
                    pair.m_szVal[index++] = szData[iIndex + 1];
                    pair.m_szVal[index++] = szData[iIndex];
                    iIndex += 2;
                }
                lPairs.Add(pair);
            }
            this.dataGridView.BeginInvoke(new UpdateDelegate(UpdateItems),
                    new object[] { iStart, iCount, lPairs, true });
        }

        /// <summary>
        /// 更新显示值
        /// </summary>
        /// <param name="iStart">起始索引</param>
        /// <param name="iCount">具体数量</param>
        /// <param name="lPairs">测试结果</param>
        /// <param name="bFlag">标识</param>
        private void UpdateItems(int iStart, int iCount, List<TestValPair> lPairs, bool bFlag)
        {
            // Runs on the UI thread. When bFlag is true, lPairs holds exactly iCount entries,
            // because ParseTestRes checked the reply length.
            if (bFlag)
            {
                for (int i = 0; i < iCount; i++)
                {
                    UpdateItem(iStart++, lPairs[i].m_byDType, lPairs[i].m_szVal, lPairs[i].m_iStatus);
                }
            }
            else
            {
                for (int i = 0; i < iCount; i++)
                {
                    // Cells[5] is the Quality column, the sixth one added in the designer. Its
                    // colour goes back to black along with the "-" text.
                    this.dataGridView.Rows[iStart + i].Cells[5].Style.ForeColor = Color.Black;
                    this.m_blItms[iStart + i].DType = "-";
                    this.m_blItms[iStart + i].Val = "-";
                    this.m_blItms[iStart + i].Quality = "-";
                }
            }
            this.dataGridView.Refresh();
        }
        /// <summary>
        /// 根据数据类型更新显示值
        /// </summary>
        /// <param name="index">索引值</param>
        /// <param name="byType">数据类型</param>
        /// <param name="sz">数据值</param>
        /// <param name="iStatus">数据状态 1正常 其他异常</param>
        private void UpdateItem(int index, byte byType, byte[] sz, int iStatus)
        {
            // Status 1 colours Quality green and updates the type name only if the code is known;
            // any other status colours it red and leaves the type as it was.
            if (1 == iStatus)
            {
                this.dataGridView.Rows[index].Cells[5].Style.ForeColor = Color.Green;
                if (ItemGridData.s_dicType.Keys.Contains(byType))
                {
                    this.m_blItms[index].DType = ItemGridData.s_dicType[byType];
                }
            }
            else
            {
                this.dataGridView.Rows[index].Cells[5].Style.ForeColor = Color.Red;
            }

            // Called for both good and bad status, so the status is passed on with the raw bytes.
            this.m_blItms[index].SetValue(sz, iStatus, false);
        }

        /// <summary>
        /// The signature matches UpdateItems, so BeginInvoke can pass its four arguments as an
        /// object array.
        /// </summary>
        private delegate void UpdateDelegate(int iStart, int iCount, List<TestValPair> lPairs, bool bFlag);

        #endregion
        #endregion
    }
}
