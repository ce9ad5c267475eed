/*
 * Dialog that edits the port name, baud rate, parity, data bits and stop bits of the SerialPort
 * passed to its constructor. The constructor lists the machine's port names and binds the other
 * four lists to SESerial dictionaries, choosing the saved values by their display text. Both
 * buttons first copy the choices into that port through AssignSerial. The save button then closes
 * with OK, while the test button opens SESerial.Instance, reads a register block and shows whether
 * the reply matches the configured values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using ElroTia.Comm;
using ElroTia.Config;
using ElroTia.Properties;

namespace ElroTia.Forms {
    /// <summary>窗口:串口</summary>
    public partial class SerialForm : Form {
        /// <summary>串口</summary>
        private SerialPort m_cSerial;
        /// <summary>寄存器</summary>
        private RegisterStatus m_cReg;

        /// <summary>实例化:窗口</summary>
        public SerialForm() {
            InitializeComponent();
        }

        /// <summary>实例化:窗口</summary>
        /// <param name="cSerial">串口</param>
        public SerialForm(SerialPort cSerial) {
            InitializeComponent();

            // 可用的串口端口号
            List<string> lAvailablePorts = new List<string>();
            // If listing ports throws, a message is shown and the constructor returns early. No
            // list then gets a data source, and no saved value is shown.
            try {
                string[] sAvaliablePorts = SerialPort.GetPortNames();
                foreach (string port in sAvaliablePorts)
                    lAvailablePorts.Add(port);
            } catch (Exception ese) {
                MyMsgBox.Show(Resources.MsgErrSerialPortLoad + ese.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
                return;
            }

            // 填充可用选项
            serialPortComboBox.DataSource = new BindingSource(lAvailablePorts, null);

            // 获取保存的默认值
            serialPortComboBox.Text = cSerial.PortName;

            // 此处由于BindingSource的关系，不能直接转换为Dic中的项目，需要按key获取Dic的Value
            serialBaudComboBox.DataSource = new BindingSource(SESerial.s_dicBaud, null);
            serialBaudComboBox.DisplayMember = "Value";
            serialBaudComboBox.ValueMember = "Key";
            // Assigning Text selects the matching entry of this DropDownList, so SelectedValue
            // holds the key that AssignSerial later casts.
            serialBaudComboBox.Text = SESerial.s_dicBaud[cSerial.BaudRate];

            serialParityComboBox.DataSource = new BindingSource(SESerial.s_dicParity, null);
            serialParityComboBox.DisplayMember = "Value";
            serialParityComboBox.ValueMember = "Key";
            serialParityComboBox.Text = SESerial.s_dicParity[cSerial.Parity];

            serialDataBitComboBox.DataSource = new BindingSource(SESerial.s_dicBits, null);
            serialDataBitComboBox.DisplayMember = "Value";
            serialDataBitComboBox.ValueMember = "Key";
            serialDataBitComboBox.Text = SESerial.s_dicBits[cSerial.DataBits];

            serialStopComboBox.DataSource = new BindingSource(SESerial.s_dicStop, null);
            serialStopComboBox.DisplayMember = "Value";
            serialStopComboBox.ValueMember = "Key";
            serialStopComboBox.Text = SESerial.s_dicStop[cSerial.StopBits];

            // 赋值
            m_cSerial = cSerial;
            // Stays null until a test run creates a RegisterStatus.
            m_cReg = null;
        }

        /// <summary>保存设置</summary>
        /// <returns>是否成功</returns>
        private bool AssignSerial() {
            // The port list also takes a typed name, so empty text means no port was chosen or
            // typed.
            if (serialPortComboBox.Text.Length == 0) {
                MyMsgBox.Show(Resources.MsgErrSerialPortGet, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                return false;
            }
            // SerialPort rejects a new PortName while it is open, so settings are only copied to a
            // closed port.
            if (m_cSerial.IsOpen) {
                MyMsgBox.Show(Resources.MsgErrSerialUse, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                return false;
            }

            // 赋值
            m_cSerial.PortName = serialPortComboBox.Text;
            // Each cast unboxes a dictionary key, so the keys must be int, Parity, int and
            // StopBits, matching the SerialPort properties.
            m_cSerial.BaudRate = (int)serialBaudComboBox.SelectedValue;
            m_cSerial.Parity = (Parity)serialParityComboBox.SelectedValue;
            m_cSerial.DataBits = (int)serialDataBitComboBox.SelectedValue;
            m_cSerial.StopBits = (StopBits)serialStopComboBox.SelectedValue;
            return true;
        }

        /// <summary>保存设置</summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void serialFormButton_Click(object sender, EventArgs e) {
            if (!AssignSerial())
                return;

            // 赋值
            DialogResult=DialogResult.OK;
            // DialogResult is set before Close, so the caller of ShowDialog sees OK. A failed
            // AssignSerial returns first and leaves the dialog open.
            Close();
        }

        /// <summary>测试设置</summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void serialTestButton_Click(object sender, EventArgs e) {
            if (!AssignSerial())
                return;

            // 正式操作
            m_cReg = new RegisterStatus();
            // If opening fails, the handler stops without showing a result, although the settings
            // have already been copied into the port.
            if (!SESerial.Instance.SEOpen())
                return;

            // 操作
            serialTestButton.Enabled = false;
            bool bResult = true;
            // Reads RegTestLen registers from RegTestAddr. A null reply counts as failure.
            // Otherwise TestStat turns the reply into a string, and the test passes only if
            // RegTestVal contains that string.
            byte[] byValue = m_cReg.ReadRegisters(SESettings.Default.RegTestAddr, SESettings.Default.RegTestLen);
            if(byValue != null) {
                string sValue = m_cReg.TestStat(byValue);
                if(!SESettings.Default.RegTestVal.Contains(sValue))
                    bResult = false;
            } else {
                bResult = false;
            }

            // 完成
            if(bResult) {
                serialTestLabel.Visible = true;
                serialTestLabel.ForeColor = Color.Green;
                serialTestLabel.Text = Resources.TipSerialTestSuc;
            } else {
                serialTestLabel.Visible = true;
                serialTestLabel.ForeColor = Color.Red;
                serialTestLabel.Text = Resources.TipSerialTestFail;
            }
            // Runs on both the pass and fail paths, so the button comes back and the port is
            // closed either way.
            serialTestButton.Enabled = true;
            SESerial.Instance.SEClose();
        }
    }
}
