/*
 * Edits the serial settings of a Modbus RTU channel. The parameterless constructor fills the lists
 * with defaults (9600 baud, no parity, 8 data bits, 1 stop bit, timeouts 200/10/20 and buffer
 * 200), and the other constructor loads the values of an existing ModbusRTUChannel. Each of the
 * four numeric text boxes is checked on its Validated event and again by CheckInput, and a red
 * label beside it shows the error. AssignChannel then writes the selected keys and parsed numbers
 * back into a channel. CheckInput should pass before AssignChannel runs, because ushort.Parse
 * throws on text that is not a number from 0 to 65535.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElroTia.DataClass;

namespace ElroTia.Channel
{
    public partial class ModbusRTUChnForm : ChannelBaseForm
    {
        /// <summary>
        /// RTU 通道配置控件
        /// </summary>
        public ModbusRTUChnForm()
        {
            InitializeComponent();
            // Binding a BindingSource over the dictionary turns each KeyValuePair into one item;
            // DisplayMember "Value" shows the text, and ValueMember "Key" makes SelectedValue the
            // key that AssignChannel later casts back to its numeric type.
            chnSerialComboBox.DataSource = new BindingSource(DataConfig.s_dicSerial, null);
            chnSerialComboBox.DisplayMember = "Value";
            chnSerialComboBox.ValueMember = "Key";

            chnBaudComboBox.DataSource = new BindingSource(m_dicBaud, null);
            chnBaudComboBox.DisplayMember = "Value";
            chnBaudComboBox.ValueMember = "Key";
            // Setting Text on a DropDownList picks the entry whose display text matches, so the
            // default is chosen through its dictionary string and not through an index.
            chnBaudComboBox.Text = m_dicBaud[(uint)SerialBaud.E_BT_9600];

            chnParityComboBox.DataSource = new BindingSource(m_dicParity, null);
            chnParityComboBox.DisplayMember = "Value";
            chnParityComboBox.ValueMember = "Key";
            chnParityComboBox.Text = m_dicParity[(byte)SerialParity.E_PARITY_N];

            // The parity choice decides which data-bit list is bound: m_dicBit for no parity and
            // m_dicBits otherwise. chnParityComboBox_SelectionChangeCommitted applies the same
            // rule when the user changes parity.
            if (m_dicParity[(byte)SerialParity.E_PARITY_N].Equals(chnParityComboBox.Text))
            {
                chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }
            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
            chnBitsComboBox.Text = m_dicBits[(byte)SerialBit.E_DATA_BIT_8];

            chnStopComboBox.DataSource = new BindingSource(m_dicStop, null);
            chnStopComboBox.DisplayMember = "Value";
            chnStopComboBox.ValueMember = "Key";
            chnStopComboBox.Text = m_dicStop[(byte)SerialStop.E_STOP_1];

            // These are the default numbers for a new channel, and each one lies inside the
            // 1–65535 range that the Check methods accept.
            chnRpTimeTextBox.Text = ((ushort)200).ToString();
            chnChTimeTextBox.Text = ((ushort)10).ToString();
            chnSndTimeTextBox.Text = ((ushort)20).ToString();
            chnBuffTextBox.Text = ((ushort)200).ToString();
        }

        /// <summary>
        /// Holds the channel given to the editing constructor; with the parameterless constructor
        /// it stays null.
        /// </summary>
        private ModbusRTUChannel m_cRTU;

        /// <summary>
        /// RTU 通道配置控件
        /// </summary>
        /// <param name="cChannel">RTU通道实例</param>
        public ModbusRTUChnForm(ModbusRTUChannel cChannel)
        {
            InitializeComponent();

            // The port list is copied so that adding this channel's port does not change the
            // shared DataConfig.s_dicSerial.
            Dictionary<byte, string> dicSerial = new Dictionary<byte, string>(DataConfig.s_dicSerial);
            // The indexer also takes a port key already in the copy, and throws if
            // SerialConf.s_dicSerial lacks it.
            dicSerial[cChannel.Serial.Serial] = SerialConf.s_dicSerial[cChannel.Serial.Serial];
            chnSerialComboBox.DataSource = new BindingSource(dicSerial, null);
            chnSerialComboBox.DisplayMember = "Value";
            chnSerialComboBox.ValueMember = "Key";
            if (SerialConf.s_dicSerial.ContainsKey(cChannel.Serial.Serial))
            {
                // Selects the channel's port by its display name.
                chnSerialComboBox.Text = SerialConf.s_dicSerial[cChannel.Serial.Serial];
            }

            chnBaudComboBox.DataSource = new BindingSource(m_dicBaud, null);
            chnBaudComboBox.DisplayMember = "Value";
            chnBaudComboBox.ValueMember = "Key";
            chnBaudComboBox.Text = m_dicBaud[cChannel.Serial.Baud];

            chnParityComboBox.DataSource = new BindingSource(m_dicParity, null);
            chnParityComboBox.DisplayMember = "Value";
            chnParityComboBox.ValueMember = "Key";
            chnParityComboBox.Text = m_dicParity[cChannel.Serial.Parity];

            // Uses the same parity rule as the parameterless constructor, this time driven by the
            // channel's stored parity.
            if (m_dicParity[(byte)SerialParity.E_PARITY_N].Equals(chnParityComboBox.Text))
            {
                chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }
            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
            chnBitsComboBox.Text = m_dicBits[cChannel.Serial.DataBits];

            chnStopComboBox.DataSource = new BindingSource(m_dicStop, null);
            chnStopComboBox.DisplayMember = "Value";
            chnStopComboBox.ValueMember = "Key";
            chnStopComboBox.Text = m_dicStop[cChannel.Serial.Stop];

            // Loads the stored timeouts and buffer size as decimal text, so that the Check methods
            // and AssignChannel can read them back.
            chnRpTimeTextBox.Text = cChannel.RpyTimeout.ToString();
            chnChTimeTextBox.Text = cChannel.ChTimeout.ToString();
            chnSndTimeTextBox.Text = cChannel.SndTimeout.ToString();
            chnBuffTextBox.Text = cChannel.Buff.ToString();

            m_cRTU = cChannel;
            
        }
        /// <summary>
        /// 应答超时验证
        /// </summary>
        /// <returns>返回验证是否通过：false-否，true-是</returns>
        private bool CheckRpyTimeout()
        {
            bool bError;
            int iRet = 0;
            // DetectNumRange receives the trimmed text, a pattern for a positive integer with no
            // leading zero (so "070" and "0" fail it), and the range 1–65535. It reports failure
            // through bError and returns a code that indexes ConfFormGuide.s_dicError. The label
            // is visible only while an error is present, so valid input hides it again.
            iRet = ConfFormGuide.DetectNumRange(chnRpTimeTextBox.Text.Trim(), "^[1-9][0-9]*$", 1, 65535, out bError);
            chnRpTimeChkLabel.Visible = bError;
            if (bError)
            {
                chnRpTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                // Codes 3 and 4 replace the dictionary message with a generic error that states
                // the allowed range "(1~65535)".
                if (iRet == 3 || iRet == 4)
                {
                    chnRpTimeChkLabel.Text = ChnResources.MsgError + "(" + 1 + "~" + 65535 + ")";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 字符超时验证
        /// </summary>
        /// <returns>返回验证是否通过：false-否，true-是</returns>
        private bool CheckChTimeout()
        {
            bool bError;
            int iRet = 0;
            // Uses the same pattern, range and labelling rules as CheckRpyTimeout, applied to the
            // character timeout.
            iRet = ConfFormGuide.DetectNumRange(chnChTimeTextBox.Text.Trim(), "^[1-9][0-9]*$", 1, 65535, out bError);
            chnChTimeChkLabel.Visible = bError;
            if (bError)
            {
                chnChTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                if (iRet == 3 || iRet == 4)
                {
                    chnChTimeChkLabel.Text = ChnResources.MsgError + "(" + 1 + "~" + 65535 + ")";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 发送超时验证
        /// </summary>
        /// <returns>返回验证是否通过：false-否，true-是</returns>
        private bool CheckSndTimeout()
        {
            bool bError;
            int iRet = 0;
            // Uses the same rules as CheckRpyTimeout, applied to the send timeout.
            iRet = ConfFormGuide.DetectNumRange(chnSndTimeTextBox.Text.Trim(), "^[1-9][0-9]*$", 1, 65535, out bError);
            chnSndTimeChkLabel.Visible = bError;
            if (bError)
            {
                chnSndTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                if (iRet == 3 || iRet == 4)
                {
                    chnSndTimeChkLabel.Text = ChnResources.MsgError + "(" + 1 + "~" + 65535 + ")";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 缓冲区大小验证
        /// </summary>
        /// <returns>返回验证是否通过：false-否，true-是</returns>
        private bool CheckBuff()
        {
            bool bError;
            int iRet = 0;
            // Uses the same rules as CheckRpyTimeout, applied to the buffer size.
            iRet = ConfFormGuide.DetectNumRange(chnBuffTextBox.Text.Trim(), "^[1-9][0-9]*$", 1, 65535, out bError);
            chnBuffChkLabel.Visible = bError;
            if (bError)
            {
                chnBuffChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                if (iRet == 3 || iRet == 4)
                {
                    chnBuffChkLabel.Text = ChnResources.MsgError + "(" + 1 + "~" + 65535 + ")";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证输入
        /// </summary>
        /// <returns>是否通过</returns>
        public override bool CheckInput()
        {
            // The && operator stops at the first failing check, so the labels of the checks after
            // it are not refreshed during this call.
            if (CheckRpyTimeout() && CheckChTimeout() && CheckSndTimeout() && CheckBuff())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 生成数据通道对象
        /// </summary>
        /// <param name="cChannel">数据通道对象</param>
        public override void AssignChannel(ref ChannelNode cChannel)
        {
            // The base class runs first. NodeLabel then joins cChannel.Name and the port's display
            // text with a comma, for example "<name>,<port text>". The casts that follow need
            // cChannel to be a ModbusRTUChannel, and they need each SelectedValue to be boxed as
            // the exact key type.
            base.AssignChannel(ref cChannel);
            cChannel.NodeLabel = cChannel.Name + "," + chnSerialComboBox.Text;

            ((ModbusRTUChannel)cChannel).Serial.Serial = (byte)chnSerialComboBox.SelectedValue;
            ((ModbusRTUChannel)cChannel).Serial.Baud = (uint)chnBaudComboBox.SelectedValue;
            ((ModbusRTUChannel)cChannel).Serial.Parity = (byte)chnParityComboBox.SelectedValue;
            ((ModbusRTUChannel)cChannel).Serial.DataBits = (byte)chnBitsComboBox.SelectedValue;
            ((ModbusRTUChannel)cChannel).Serial.Stop = (byte)chnStopComboBox.SelectedValue;

            ((ModbusRTUChannel)cChannel).RpyTimeout = ushort.Parse(chnRpTimeTextBox.Text);
            ((ModbusRTUChannel)cChannel).ChTimeout = ushort.Parse(chnChTimeTextBox.Text);
            ((ModbusRTUChannel)cChannel).SndTimeout = ushort.Parse(chnSndTimeTextBox.Text);
            ((ModbusRTUChannel)cChannel).Buff = ushort.Parse(chnBuffTextBox.Text);
        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user commits a choice, not when the
        /// constructors set Text. Rebinding the list means the earlier data-bit choice is not
        /// carried over.
        /// </summary>
        private void chnParityComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_dicParity[(byte)SerialParity.E_PARITY_N].Equals(((ComboBox)sender).Text))
            {
                chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }
            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
        }

        /// <summary>
        /// Validated fires after focus leaves the box, so the error label updates as the user moves
        /// on. The result of the check is ignored here.
        /// </summary>
        private void chnRpTimeTextBox_Validated(object sender, EventArgs e)
        {
            CheckRpyTimeout();
        }

        private void chnChTimeTextBox_Validated(object sender, EventArgs e)
        {
            CheckChTimeout();
        }

        private void chnSndTimeTextBox_Validated(object sender, EventArgs e)
        {
            CheckSndTimeout();
        }

        private void chnBuffTextBox_Validated(object sender, EventArgs e)
        {
            CheckBuff();
        }

    }
}
