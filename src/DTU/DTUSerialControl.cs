/*
 * Edits the serial-port part of a DTUParamConfig held in the base class field m_cDTU. The
 * parameterised constructor binds each combo box to a key/value dictionary, then calls AssignForm
 * to copy the configuration into the controls. AssignParams copies the controls back into m_cDTU.
 * The three timing text boxes share one range check, which runs when focus leaves each box through
 * its Validated handler and again for all three in CheckInput; a red label beside each box shows
 * its error. AssignParams parses the text boxes directly, so it relies on CheckInput having
 * passed.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using ElroTia.DataClass;
using ElroTia.Config;

namespace ElroTia.DTU
{
    /// <summary>
    /// DTU串口设置控件
    /// </summary>
    public partial class DTUSerialControl : DTUBaseControl
    {
        #region static members
        /// <summary>
        /// 串口字典
        /// </summary>
        private static readonly Dictionary<byte, string> s_dicSerial = new Dictionary<byte, string>
        {
            {1, DTUResources.Serial1},
            {2, DTUResources.Serial2}
        };
        #endregion

        #region members
        /// <summary>
        /// Mode choices for the mode combo box. It holds one entry, key 0x00, so AssignForm can
        /// only display a configuration whose DTUMode is 0x00; any other value makes the lookup
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<byte, string> m_dicMode = new Dictionary<byte, string>
        {
            {0x00, DTUResources.DTUModbus}
        };
        #endregion

        #region constructors
        /// <summary>
        /// 设计器支持的构造方法
        /// </summary>
        public DTUSerialControl()
        {
            // Used by the designer; no data binding happens here, so the combo boxes stay empty.
            InitializeComponent();
        }

        /// <summary>
        /// 带参数的构造方法
        /// </summary>
        /// <param name="cDTU">DTU配置类对象</param>
        public DTUSerialControl(DTUParamConfig cDTU) : base(cDTU)
        {
            InitializeComponent();

            // Each combo box is bound to a dictionary through a BindingSource, so the items show
            // the Value text while SelectedValue returns the Key, which AssignParams unboxes.
            dtuSerialComboBox.DataSource = new BindingSource(s_dicSerial, null);
            dtuSerialComboBox.DisplayMember = "Value";
            dtuSerialComboBox.ValueMember = "Key";

            dtuBaudComboBox.DataSource = new BindingSource(SETable.s_dicBaud, null);
            dtuBaudComboBox.DisplayMember = "Value";
            dtuBaudComboBox.ValueMember = "Key";

            dtuParityComboBox.DataSource = new BindingSource(SETable.s_dicParity, null);
            dtuParityComboBox.DisplayMember = "Value";
            dtuParityComboBox.ValueMember = "Key";

            dtuDataBitComboBox.DataSource = new BindingSource(SETable.s_dicBits, null);
            dtuDataBitComboBox.DisplayMember = "Value";
            dtuDataBitComboBox.ValueMember = "Key";

            dtuStopComboBox.DataSource = new BindingSource(SETable.s_dicStop, null);
            dtuStopComboBox.DisplayMember = "Value";
            dtuStopComboBox.ValueMember = "Key";

            dtuModeComboBox.DataSource = new BindingSource(m_dicMode, null);
            dtuModeComboBox.DisplayMember = "Value";
            dtuModeComboBox.ValueMember = "Key";
                        
            // Called after all bindings, because setting Text on a DropDownList combo box only
            // selects an item that already exists in its list.
            AssignForm();
        }
        #endregion

        #region base overrides
        /// <summary>
        /// [基类重载]检查用户界面输入参数合法性
        /// </summary>
        /// <returns>输入参数合法，返回true，否则返回false</returns>
        public override bool CheckInput()
        {
            // The && chain stops at the first failing check, so later boxes are not rechecked and
            // their error labels keep whatever state they had.
            if (CheckRpyTimeout() && CheckChTimeout() && CheckSndDelay())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// [基类重载]用户界面参数赋值给配置类
        /// </summary>
        public override void AssignParams()
        {
            base.AssignParams();

            // SelectedValue is a boxed dictionary key, and unboxing needs the exact type: byte for
            // serial, parity, data bits, stop and mode, and uint for baud. Any other type throws
            // InvalidCastException.
            m_cDTU.Serial.Serial = (byte)dtuSerialComboBox.SelectedValue;
            m_cDTU.Serial.Baud = (uint)dtuBaudComboBox.SelectedValue;
            m_cDTU.Serial.Parity = (byte)dtuParityComboBox.SelectedValue;
            m_cDTU.Serial.DataBits = (byte)dtuDataBitComboBox.SelectedValue;
            m_cDTU.Serial.Stop = (byte)dtuStopComboBox.SelectedValue;
            // ushort.Parse throws FormatException or OverflowException for text that fails the
            // timing checks, for example 70000 overflows, so CheckInput must have returned true
            // before this is called.
            m_cDTU.RpyTimeout = ushort.Parse(dtuRpyTimeTextBox.Text);
            m_cDTU.ChTimeout = ushort.Parse(dtuChTimeTextBox.Text);
            m_cDTU.SendDelay = ushort.Parse(dtuSndDelayTextBox.Text);
            m_cDTU.DTUMode = (byte)dtuModeComboBox.SelectedValue;
        }

        /// <summary>
        /// [基类重载]配置类参数赋值给用户界面
        /// </summary>
        public override void AssignForm()
        {
            base.AssignForm();

            // Each stored value is turned into its display text by dictionary lookup and written
            // to Text, which selects the matching list item; a value missing from its dictionary
            // throws KeyNotFoundException.
            dtuSerialComboBox.Text = s_dicSerial[m_cDTU.Serial.Serial];
            dtuBaudComboBox.Text = SETable.s_dicBaud[m_cDTU.Serial.Baud];
            dtuParityComboBox.Text = SETable.s_dicParity[m_cDTU.Serial.Parity];
            dtuDataBitComboBox.Text = SETable.s_dicBits[m_cDTU.Serial.DataBits];
            dtuStopComboBox.Text = SETable.s_dicStop[m_cDTU.Serial.Stop];
            dtuRpyTimeTextBox.Text = m_cDTU.RpyTimeout.ToString();
            dtuChTimeTextBox.Text = m_cDTU.ChTimeout.ToString();
            dtuSndDelayTextBox.Text = m_cDTU.SendDelay.ToString();
            dtuModeComboBox.Text = m_dicMode[m_cDTU.DTUMode];
        }
        #endregion

        #region private methods
        /// <summary>
        /// DTU响应超时参数范围检测
        /// </summary>
        /// <returns>符合要求，返回true，不符合要求，返回false，同时显示错误信息</returns>
        private bool CheckRpyTimeout()
        {
            bool bError;
            int iFlag = 0;

            // The pattern accepts 0 or digits without a leading zero, and the bounds are 0 and
            // 65535; for example "007" does not match the pattern, while 65536 matches it but lies
            // above the 65535 bound.
            iFlag = ConfFormGuide.DetectNumRange(dtuRpyTimeTextBox.Text.Trim(), "^(0|[1-9][0-9]*)$",
                ushort.MinValue, ushort.MaxValue, out bError);
            //显示错误信息
            dtuRpyTimeChkLabel.Visible = bError;
            if (bError)
            {
                dtuRpyTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iFlag];
                // For flags 3 and 4 the generic message is replaced by TipError plus the range,
                // giving text such as TipError(0~65535); unlike the generic case, this text has no
                // leading asterisk.
                if ((iFlag == 3) || (iFlag == 4))
                {
                    dtuRpyTimeChkLabel.Text = DTUResources.TipError + "(" + ushort.MinValue.ToString()
                        + "~" + ushort.MaxValue.ToString() + ")";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// DTU信道超时参数检查
        /// </summary>
        /// <returns>符合要求，返回true，不符合要求，返回false，同时显示错误信息</returns>
        private bool CheckChTimeout()
        {
            bool bError;
            int iFlag = 0;

            // Same pattern and range as CheckRpyTimeout, applied to the channel timeout box and
            // its own error label.
            iFlag = ConfFormGuide.DetectNumRange(dtuChTimeTextBox.Text.Trim(), "^(0|[1-9][0-9]*)$",
                ushort.MinValue, ushort.MaxValue, out bError);
            //显示错误信息
            dtuChTimeChkLabel.Visible = bError;
            if (bError)
            {
                dtuChTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iFlag];
                if ((iFlag == 3) || (iFlag == 4))
                {
                    dtuChTimeChkLabel.Text = DTUResources.TipError + "(" + ushort.MinValue.ToString()
                        + "~" + ushort.MaxValue.ToString() + ")";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// DTU发送延时参数检查
        /// </summary>
        /// <returns>符合要求，返回true，不符合要求，返回false，同时显示错误信息</returns>
        private bool CheckSndDelay()
        {
            bool bError;
            int iFlag = 0;

            // Same rule and range again, for the send delay box; the three checks differ only in
            // the controls they read and write.
            iFlag = ConfFormGuide.DetectNumRange(dtuSndDelayTextBox.Text.Trim(), "^(0|[1-9][0-9]*)$",
                ushort.MinValue, ushort.MaxValue, out bError);
            //显示错误信息
            dtuSndDelayChkLabel.Visible = bError;
            if (bError)
            {
                dtuSndDelayChkLabel.Text = "*" + ConfFormGuide.s_dicError[iFlag];
                if ((iFlag == 3) || (iFlag == 4))
                {
                    dtuSndDelayChkLabel.Text = DTUResources.TipError + "(" + ushort.MinValue.ToString()
                        + "~" + ushort.MaxValue.ToString() + ")";
                }
                return false;
            }
            return true;
        }
        #endregion

        #region events
        /// <summary>
        /// DTU响应超时输入验证事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtuRpTimeTextBox_Validated(object sender, System.EventArgs e)
        {
            // Runs the check when focus leaves the box so the error label updates at once; the
            // result is ignored and focus is not held in the box.
            CheckRpyTimeout();
        }

        /// <summary>
        /// DTU信道超时输入验证事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtuChTimeTextBox_Validated(object sender, System.EventArgs e)
        {
            CheckChTimeout();
        }

        /// <summary>
        /// DTU发送延时输入验证事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtuSndDelayTextBox_Validated(object sender, System.EventArgs e)
        {
            CheckSndDelay();
        }
        #endregion
    }
}
