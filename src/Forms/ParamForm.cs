/*
 * Edits one SEParamConfig: the shared fields (cloud address, network type, GPS mode and interval,
 * heartbeat) sit in fixed controls, and a cellular or WAN sub-control is hosted in netPanel for
 * the network-specific settings. The constructor and AssignForm copy the config into the controls,
 * and AssignParams copies them back after the Check methods pass. Save only writes back and closes
 * with OK. The download button writes back, then sends the config over the serial port through
 * SEConfComm. The upload button reads a config from the device, copies it into m_cParams and
 * refreshes every control. Intervals are kept in milliseconds but shown in seconds.
 */
using System;
using System.Windows.Forms;
using ElroTia.DataClass;
using ElroTia.Comm;
using System.IO.Ports;
using ElroTia.Forms.Params;
using ElroTia.Properties;

namespace ElroTia.Forms
{
    public partial class ParamForm : Form
    {
        /// <summary>
        /// The caller's own instance, edited in place, so Save, download and upload changes are
        /// visible to the caller.
        /// </summary>
        private SEParamConfig m_cParams;
        private SEConfComm m_cComm;
        private bool m_bSet;
        /// <summary>
        /// Network type whose sub-control netPanel currently shows; the combo handler compares
        /// against it.
        /// </summary>
        private byte m_byNetType;
        /// <summary>
        /// Address captured at open time, which the restore button puts back.
        /// </summary>
        private string cloudURL;
        CellularControl m_cCellularControl;
        WANControl m_cWANControl;

        public ParamForm()
        {
            InitializeComponent();
        }
        public ParamForm(SEParamConfig cParams, bool bSet)
        {
            InitializeComponent();

            // Kept before any edit so restore can return to it.
            cloudURL = cParams.ParamIP;

            paramIPTextBox.Text = cParams.ParamIP;
            
            paramNetComboBox.DataSource = new BindingSource(Config.SETable.s_dicNet, null);
            paramNetComboBox.DisplayMember = "Value";
            paramNetComboBox.ValueMember = "Key";
            paramNetComboBox.Text = Config.SETable.s_dicNet[cParams.ParamNet];

            paramGPSComboBox.DataSource = new BindingSource(Config.SETable.s_dicGPS, null);
            paramGPSComboBox.DisplayMember = "Value";
            paramGPSComboBox.ValueMember = "Key";
            paramGPSComboBox.Text = Config.SETable.s_dicGPS[cParams.ParamGPS];
            // SelectedValue is valid here because the Text assignment above selected the matching
            // entry; a stored 120000 ms shows as "120".
            GetGPS((byte)paramGPSComboBox.SelectedValue, (cParams.ParamGPSTime / 1000).ToString());

            paramHeartTextBox.Text = (cParams.ParamHeartbeat / 1000).ToString();

            if (bSet) 
            { 
                paramDwnButton.Enabled = true; 
                paramUpButton.Enabled = true; 
            }
            else 
            { 
                paramDwnButton.Enabled = false; 
                paramUpButton.Enabled = false; 
            }

            m_cParams = cParams;
            m_cComm = new SEConfComm(commToolStripProgressBar);
            m_bSet = bSet;
            m_byNetType = m_cParams.ParamNet;
            // Both sub-controls must exist before DetectNet, which adds one of them to netPanel.
            m_cCellularControl = new CellularControl(cParams.Cellular, cParams.ParamNet);
            m_cWANControl = new WANControl(cParams.WAN);

            DetectNet(cParams.ParamNet);
            // DetectNet rebuilt the APN list, which replaces the box's text: the stored APN is put back.
            m_cCellularControl.AssignForm();
        }

        /// <summary>
        /// Only mode 1 enables the interval box with the given text; any other mode forces "0",
        /// disables the box and hides its error label.
        /// </summary>
        private void GetGPS(byte byGPS, string strTime)
        {
            if (1 == (byte)byGPS)
            {
                paramGPSTimeTextBox.Text = strTime;
                paramGPSTimeTextBox.Enabled = true;
            }
            else
            {
                paramGPSTimeTextBox.Text = "0";
                paramGPSTimeTextBox.Enabled = false;
                paramGPSTimeChkLabel.Visible = false;
            }
        }

        /// <summary>
        /// Clearing first leaves at most one sub-control in netPanel. Types 4 and 2 share the
        /// cellular control, told apart by NetType; 5 uses WAN; any other type leaves the panel
        /// empty.
        /// </summary>
        private void DetectNet(byte byNet)
        {
            netPanel.Controls.Clear();
            if (4 == byNet || 2 == byNet)
            {
                m_cCellularControl.NetType = byNet;
                m_cCellularControl.Dock = DockStyle.Fill;
                this.netPanel.Controls.Add(m_cCellularControl);
                m_cCellularControl.Show();
            }
            else if (5 == byNet)
            {
                m_cWANControl.Dock = DockStyle.Fill;
                this.netPanel.Controls.Add(m_cWANControl);
                m_cWANControl.Show();
            }
        }

        /// <summary>
        /// The active sub-control writes its values, and the other one gets AssignNone; other
        /// network types call neither.
        /// </summary>
        private void SetNetParams(byte byNet)
        {
            if (4 == byNet || 2 == byNet)
            {
                m_cCellularControl.AssignParams();
                m_cWANControl.AssignNone();
            }
            else if (5 == byNet)
            {
                m_cWANControl.AssignParams();
                m_cCellularControl.AssignNone();
            }
        }

        /// <summary>
        /// Needs CheckInput to have passed, or uint.Parse can throw. Seconds become milliseconds:
        /// "60" gives 60000. The upper limit 4294967 keeps the product within uint, since 4294967 ×
        /// 1000 = 4294967000 &lt; 4294967295.
        /// </summary>
        private void AssignParams()
        {
            m_cParams.ParamIP = paramIPTextBox.Text;
            m_cParams.ParamNet = (byte)paramNetComboBox.SelectedValue;
            m_cParams.ParamGPS = (byte)paramGPSComboBox.SelectedValue;
            m_cParams.ParamGPSTime = uint.Parse(paramGPSTimeTextBox.Text) * 1000;
            m_cParams.ParamHeartbeat = uint.Parse(paramHeartTextBox.Text) * 1000;

            SetNetParams(m_cParams.ParamNet);
        }

        /// <summary>
        /// Used after an upload to show the fresh config; DoEvents lets the controls repaint before
        /// the caller resets the progress bar.
        /// </summary>
        private void AssignForm()
        {
            //Common Params Tab
            paramIPTextBox.Text = m_cParams.ParamIP;
            paramNetComboBox.Text = Config.SETable.s_dicNet[m_cParams.ParamNet];
            paramGPSComboBox.Text = Config.SETable.s_dicGPS[m_cParams.ParamGPS];
            GetGPS(m_cParams.ParamGPS, (m_cParams.ParamGPSTime / 1000).ToString());

            paramHeartTextBox.Text = (m_cParams.ParamHeartbeat / 1000).ToString();

            //Net Type Params Tab
            DetectNet(m_cParams.ParamNet);
            m_cCellularControl.AssignForm();
            m_cWANControl.AssignForm();
            Application.DoEvents();
        }

        #region Check Params
        private bool CheckCloud()
        {
            bool bSign;
            int iErrCode = 0;
            // bSign is true when the text fails; trailing spaces are trimmed before the
            // 63-character check.
            iErrCode = DataClass.ConfFormGuide.DetectNameText(this.paramIPTextBox.Text.TrimEnd(), 63, out bSign);
            this.paramIPChkLabel.Visible = bSign;
            if (bSign)
            {
                this.paramIPChkLabel.Text = "*" + DataClass.ConfFormGuide.s_dicError[iErrCode];
                return false;
            }
            return true;
        }
        private bool CheckGPSTime()
        {
            // GPS mode 0 has no interval to check, so any stale error label is hidden.
            if ((byte)this.paramGPSComboBox.SelectedValue == 0)
            {
                this.paramGPSTimeChkLabel.Visible = false;
                return true;
            }

            bool bSign;
            int iErrCode = 0;
            // The pattern rejects leading zeros, signs and empty text; the accepted range is 60 to
            // 4294967 seconds.
            iErrCode = DataClass.ConfFormGuide.DetectNumRange(this.paramGPSTimeTextBox.Text.Trim(), "^[1-9][0-9]*$", 60, 4294967, out bSign);
            this.paramGPSTimeChkLabel.Visible = bSign;
            if (bSign)
            {
                this.paramGPSTimeChkLabel.Text = "*" + DataClass.ConfFormGuide.s_dicError[iErrCode];
                // Only format and range errors get the allowed range appended to the message.
                if (iErrCode == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT || iErrCode == (int)ConfFormGuide.bINPUTERROR.OUTOFRANGE)
                    this.paramGPSTimeChkLabel.Text = "*" + DataClass.ConfFormGuide.s_dicError[iErrCode] + "(" + 60+ "~" + 4294967 + ")";
                return false;
            }
            return true;
        }
        private bool CheckHeartbeat()
        {
            bool bSign;
            int iErrCode = 0;
            // Same rule as the GPS interval, but with a minimum of 20 seconds.
            iErrCode = DataClass.ConfFormGuide.DetectNumRange(this.paramHeartTextBox.Text.Trim(), "^[1-9][0-9]*$", 20, 4294967, out bSign);
            this.paramHeartChkLabel.Visible = bSign;
            if (bSign)
            {
                this.paramHeartChkLabel.Text = "*" + DataClass.ConfFormGuide.s_dicError[iErrCode];
                if (iErrCode == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT || iErrCode == (int)ConfFormGuide.bINPUTERROR.OUTOFRANGE)
                    this.paramHeartChkLabel.Text = "*" + DataClass.ConfFormGuide.s_dicError[iErrCode] + "(" + 20 + "~" + 4294967 + ")";
                return false;
            }   
            return true;
        }

        private bool CheckInput()
        {
            // The && chain stops at the first failure, so later error labels are not refreshed in
            // that pass. Both sub-controls are checked whichever network type is active.
            if (CheckCloud() && CheckGPSTime() && CheckHeartbeat() && m_cWANControl.CheckInput() && m_cCellularControl.CheckInput())
                return true;
            return false;
        }
        #endregion

        #region Form Control

        private void paramRestoreButton_Click(object sender, EventArgs e)
        {
            // Resets only the address; the other fields keep their edits.
            paramIPTextBox.Text = cloudURL;
        }

        private void paramSaveButton_Click(object sender, EventArgs e)
        {
            // Nothing is written into m_cParams unless every check passes.
            if (!CheckInput())
                return;

            AssignParams();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void paramUpButton_Click(object sender, EventArgs e)
        {
            DialogResult res;
            byte[] combuf;
            SEParamConfig pNewParams = null;
            ParamConfBuilder tBuilder;
            this.commToolStripProgressBar.Visible = true;

            // The current config is handed to the comm object before the user confirms.
            m_cComm.ParamSetter(m_cParams);
            res = MyMsgBox.Show(Resources.MsgTipUpParamConf, "",MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
            if (DialogResult.Yes != res)
                return;

            if (!SESerial.Instance.SEOpen())
                return;
            // Five progress steps for the read and parse.
            m_cComm.InitBar(5, 0, 0);
            combuf = m_cComm.UploadConf(3);
            // A null buffer means the transfer failed, and ErrMsg holds the reason; the port is
            // closed on this path too.
            if (combuf == null)
            {
                MyMsgBox.Show(m_cComm.ErrMsg,"",MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                SESerial.Instance.SEClose();
                m_cComm.BarVal = 0;
                return;
            }
            SESerial.Instance.SEClose();
            tBuilder = new ParamConfBuilder(combuf);
            // A null result means the received bytes did not parse as a parameter config.
            pNewParams = (SEParamConfig)tBuilder.CreateConf();
            if (pNewParams == null)
            {
                MyMsgBox.Show(Resources.MsgErrParamConfFormat, "",MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                m_cComm.BarVal = 0;
                return;
            }
            m_cComm.BarVal++;

            m_cParams.Assign(pNewParams);
            // Keeps the combo handler's comparison in step with the loaded network type.
            m_byNetType = m_cParams.ParamNet;
            m_cComm.BarVal = m_cComm.BarMax;
            MyMsgBox.Show(Resources.MsgTipUpParamConfSuc, "",MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);

            AssignForm();
            m_cComm.BarVal = 0;

        }

        private void paramDwnButton_Click(object sender, EventArgs e)
        {
            DialogResult res;
            if (!CheckInput())
                return;

            // The form is written into m_cParams before the confirmation, so a "No" still leaves
            // the edited values in the config.
            AssignParams();
            this.commToolStripProgressBar.Visible = true;

            m_cComm.ParamSetter(m_cParams);
            res = MyMsgBox.Show(Resources.MsgTipDwParamConf, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
            if (DialogResult.Yes != res)
                return;

            if (!SESerial.Instance.SEOpen())
                return;
            // One progress step per part plus one more.
            m_cComm.InitBar(m_cComm.Parts + 1, 0, 0);
            if (!m_cComm.DownloadConf())
            {
                MyMsgBox.Show(m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK,MyMsgBox.MyIcon.Error);
            }
            else
            {
                m_cComm.BarVal = m_cComm.BarMax;
                MyMsgBox.Show(Resources.MsgTipDwParamConfSuc, "", MyMsgBox.MyButtons.OK,MyMsgBox.MyIcon.Information);
            }
            SESerial.Instance.SEClose();
            m_cComm.BarVal = 0;
        }

        /// <summary>
        /// Shows or hides the address error as focus leaves the box.
        /// </summary>
        private void paramIPTextBox_Validated(object sender, EventArgs e)
        {
            CheckCloud();
        }

        private void paramGPSTimeTextBox_Validated(object sender, EventArgs e)
        {
            CheckGPSTime();
        }

        private void paramHeartTextBox_Validated(object sender, EventArgs e)
        {
            CheckHeartbeat();
        }

        private void paramNetComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Picking the type already shown does nothing, so the sub-control is not re-added.
            if ((byte)((ComboBox)sender).SelectedValue == m_byNetType)
                return;
            DetectNet((byte)((ComboBox)sender).SelectedValue);
            m_byNetType = (byte)((ComboBox)sender).SelectedValue;

        }

        private void paramGPSComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Passes the current text so switching back to mode 1 keeps whatever the box holds.
            GetGPS((byte)paramGPSComboBox.SelectedValue, this.paramGPSTimeTextBox.Text);
        }
        #endregion
    }
}
