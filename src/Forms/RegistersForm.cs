/*
 * Dialog that lists a fixed set of device registers in a read-only grid and fills in their status
 * on demand. The constructor adds each row with a display name, a start address, a register count
 * and a parser taken from one RegisterStatus instance. Rows and parsers are kept in two lists with
 * matching indexes. A read opens the serial link, reads each row's range, writes the parsed text
 * or the reader's error message into the status column, then closes the link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElroTia.Comm;
using ElroTia.Config;
using ElroTia.DataClass;

namespace ElroTia.Forms
{
    /// <summary>窗口:寄存器状态</summary>
    public partial class RegistersForm : Form
    {
        /// <summary>寄存器</summary>
        private RegisterStatus m_cReg;
        /// <summary>表格数据，每个寄存器一行</summary>
        private BindingList<RegGridData> m_blRegs;
        /// <summary>各行的解析方法，与 m_blRegs 同序</summary>
        private List<Func<byte[], string>> m_lParsers;

        public RegistersForm()
        {
            InitializeComponent();
            m_cReg = new RegisterStatus();
            m_blRegs = new BindingList<RegGridData>();
            m_lParsers = new List<Func<byte[], string>>();
            // The call order sets the grid's row order and each parser's index. RS485 and RS232
            // share one parser.
            AddReg(FormResource.RegDTU, Constants.C_REG_ADDR_DTU, 1, m_cReg.DTUStat);
            AddReg(FormResource.RegNowScanCyc, Constants.C_REG_ADDR_NSCYC, 2, m_cReg.NowScanCycStat);
            AddReg(FormResource.RegLowerScanCyc, Constants.C_REG_ADDR_LSCYC, 2, m_cReg.LowerScanCycStat);
            AddReg(FormResource.RegUpperScanCyc, Constants.C_REG_ADDR_USCYC, 2, m_cReg.UpperScanCycStat);
            AddReg(FormResource.RegRunTime, Constants.C_REG_ADDR_RUNTIME, 4, m_cReg.RunTimeStat);
            AddReg(FormResource.RegTime, Constants.C_REG_ADDR_TIME, 4, m_cReg.TimeStat);
            AddReg(FormResource.RegRS485, Constants.C_REG_ADDR_RS485, 1, m_cReg.RSStat);
            AddReg(FormResource.RegRS232, Constants.C_REG_ADDR_RS232, 1, m_cReg.RSStat);
            AddReg(FormResource.Reg2G, Constants.C_REG_ADDR_2G, 1, m_cReg.s2GStat);
            AddReg(FormResource.RegGPRS, Constants.C_REG_ADDR_GPRS, 1, m_cReg.GPRSStat);
            AddReg(FormResource.RegMqtt, Constants.C_REG_ADDR_MQTT, 1, m_cReg.MqttStat);
            AddReg(FormResource.RegGPS, Constants.C_REG_ADDR_GPS, 1, m_cReg.GPSStat);
            AddReg(FormResource.RegAgentID, Constants.C_REG_ADDR_AGTID, 8, m_cReg.AgentIDStat);
            AddReg(FormResource.RegSysErr, Constants.C_REG_ADDR_SYSERR, 1, m_cReg.SysErrStat);
            AddReg(FormResource.RegVersion, Constants.C_REG_ADDR_VER, 11, m_cReg.VersionStat);
            AddReg(FormResource.RegFirm, Constants.C_REG_ADDR_FIRM, 1, m_cReg.FirmStat);
            AddReg(FormResource.RegDevType, Constants.C_REG_ADDR_SETYPE, 1, m_cReg.TestStat);
            AddReg(FormResource.RegDropped, Constants.C_REG_ADDR_DROP, 2, m_cReg.DroppedTimes);
            AddReg(FormResource.RegCCID, Constants.C_REG_ADDR_CCID, 10, m_cReg.CCID);
            AddReg(FormResource.RegCurrentCmd, Constants.C_REG_ADDR_CRTCMD, 1, m_cReg.CurrentCmd);
            AddReg(FormResource.RegLastCmd, Constants.C_REG_ADDR_LASTCMD, 1, m_cReg.LastCmd);
            AddReg(FormResource.Reg2GReply, Constants.C_REG_ADDR_2GRPY, 16, m_cReg.s2GReply);
            regGridDataBindingSource.DataSource = m_blRegs;
        }

        /// <summary>
        /// Adds the row with an empty status and puts its parser at the same index. Both lists must
        /// grow only through here to stay aligned.
        /// </summary>
        private void AddReg(string strType, ushort ushAddr, ushort ushCnt, Func<byte[], string> parser)
        {
            m_blRegs.Add(new RegGridData(strType, "", ushAddr, ushCnt));
            m_lParsers.Add(parser);
        }

        /// <summary>读取各寄存器，结果或错误写入状态列</summary>
        internal void ReadRegs()
        {
            // If the port cannot be opened, nothing is read and the old status texts remain.
            if (!SESerial.Instance.SEOpen())
                return;
            for (int i = 0; i < m_blRegs.Count; i++)
            {
                byte[] szData = m_cReg.ReadRegisters(m_blRegs[i].RegAddr, m_blRegs[i].RegCnt);
                // A null result marks a failed read, so the row shows the reader's error message.
                // For example, row 0 reads 1 register at the DTU address and passes the returned
                // bytes to DTUStat.
                m_blRegs[i].RegStatus = (szData == null) ? m_cReg.ErrMsg : m_lParsers[i](szData);
            }
            SESerial.Instance.SEClose();
        }

        private void regReadButton_Click(object sender, EventArgs e)
        {
            // The button is disabled while ReadRegs blocks the UI thread and is enabled again once
            // it returns.
            regReadButton.Enabled = false;
            ReadRegs();
            regReadButton.Enabled = true;
        }
    }
}
