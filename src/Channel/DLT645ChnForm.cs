/*
 * Edits the serial-port and timing settings of a DLT645 channel in a borderless form that hosts a
 * grid of combo boxes and text boxes. The parameterless constructor fills the controls with
 * defaults, and the other constructor fills them from an existing channel. Each of the four
 * numeric boxes is checked when focus leaves it, and CheckInput runs all four checks together.
 * AssignChannel then writes the chosen values back into a channel node, so callers should get true
 * from CheckInput before calling it. Changing the parity swaps which list the data-bits box
 * offers.
 */
#region Using directives
using ElroTia.DataClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace ElroTia.Channel
{
    public class DLT645ChnForm : ChannelBaseForm
    {
        /// <summary>
        /// Holds the channel given to the editing constructor; it stays null when the form is built
        /// with the parameterless constructor.
        /// </summary>
        private DLT645Channel m_cDLT = null;
        #region Constructs
        /// <summary>
        /// Builds the form for a new channel: binds each combo box to its key/value list and
        /// selects a default by its display text.
        /// </summary>
        public DLT645ChnForm()
        {
            InitializeComponent();
            this.chnSerialComboBox.DataSource = new BindingSource(DataConfig.s_dicSerial, null);
            chnSerialComboBox.DisplayMember = "Value";
            chnSerialComboBox.ValueMember = "Key";
            this.chnBaudComboBox.DataSource = new BindingSource(m_dicBaud, null);
            chnBaudComboBox.DisplayMember = "Value";
            chnBaudComboBox.ValueMember = "Key";
            chnBaudComboBox.Text = m_dicBaud[9600];
            this.chnParityComboBox.DataSource = new BindingSource(m_dicParity, null);
            chnParityComboBox.DisplayMember = "Value";
            chnParityComboBox.ValueMember = "Key";
            chnParityComboBox.Text = m_dicParity[(byte)'N'];

            // Parity was just set to the 'N' entry, so this normally takes the first branch and
            // binds the data-bits box to m_dicBit.
            if (m_dicParity[(byte)'N'].Equals(chnParityComboBox.Text))
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }

            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
            // The display string comes from m_dicBits whichever list is bound, and setting Text
            // selects the bound item that shows that string.
            chnBitsComboBox.Text = m_dicBits[(byte)'8'];
            this.chnStopComboBox.DataSource = new BindingSource(m_dicStop, null);
            chnStopComboBox.DisplayMember = "Value";
            chnStopComboBox.ValueMember = "Key";
            chnStopComboBox.Text = m_dicStop[(byte)'1'];
            // Defaults of 600, 10, 20 and 200 all lie within the 1 to 65535 range that the check
            // methods enforce, so a new form passes CheckInput unchanged.
            this.chnRpTimeTextBox.Text = (600).ToString();
            this.chnChTimeTextBox.Text = (10).ToString();
            this.chnSndTimeTextBox.Text = (20).ToString();
            this.chnBuffTextBox.Text = (200).ToString();
        }
        /// <summary>
        /// Builds the form for an existing channel, selecting each control's value from that
        /// channel's serial settings and timeouts.
        /// </summary>
        public DLT645ChnForm(DLT645Channel cChannel)
        {
            InitializeComponent();
            // The port list is a copy, so adding this channel's own port does not change the
            // shared DataConfig.s_dicSerial. The port the channel already holds is added so it can
            // be shown and kept; the indexer also takes a port the list holds already.
            Dictionary<byte, string> dicSerial = new Dictionary<byte, string>(DataConfig.s_dicSerial);
            dicSerial[cChannel.Serial.Serial] = SerialConf.s_dicSerial[cChannel.Serial.Serial];
            this.chnSerialComboBox.DataSource = new BindingSource(dicSerial, null);
            chnSerialComboBox.DisplayMember = "Value";
            chnSerialComboBox.ValueMember = "Key";

            if (SerialConf.s_dicSerial.ContainsKey(cChannel.Serial.Serial))
            {
                // Selecting by display text shows the channel's own port as the current choice.
                chnSerialComboBox.Text = SerialConf.s_dicSerial[cChannel.Serial.Serial];
            }

            this.chnBaudComboBox.DataSource = new BindingSource(m_dicBaud, null);
            chnBaudComboBox.DisplayMember = "Value";
            chnBaudComboBox.ValueMember = "Key";
            chnBaudComboBox.Text = m_dicBaud[cChannel.Serial.Baud];
            this.chnParityComboBox.DataSource = new BindingSource(m_dicParity, null);
            chnParityComboBox.DisplayMember = "Value";
            chnParityComboBox.ValueMember = "Key";
            chnParityComboBox.Text = m_dicParity[cChannel.Serial.Parity];

            // The data-bits list is chosen from the parity just loaded, following the same rule as
            // the parity change handler.
            if (m_dicParity[(byte)'N'].Equals(chnParityComboBox.Text))
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }

            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
            // The display string is looked up in m_dicBits by the channel's stored data-bits key.
            chnBitsComboBox.Text = m_dicBits[cChannel.Serial.DataBits];
            this.chnStopComboBox.DataSource = new BindingSource(m_dicStop, null);
            chnStopComboBox.DisplayMember = "Value";
            chnStopComboBox.ValueMember = "Key";
            chnStopComboBox.Text = m_dicStop[cChannel.Serial.Stop];
            this.chnRpTimeTextBox.Text = cChannel.RpyTimeout.ToString();
            this.chnChTimeTextBox.Text = cChannel.ChTimeout.ToString();
            this.chnSndTimeTextBox.Text = cChannel.SndTimeout.ToString();
            this.chnBuffTextBox.Text = cChannel.Buff.ToString();
            m_cDLT = cChannel;
        }
        #endregion

        #region Check Input
        /// <summary>
        ///  Check response timeout
        /// </summary>
        private bool CheckRpyTimeout()
        {
            bool bError;
            int nState = 0;
            // The trimmed text must match a positive integer with no leading zero and fall between
            // 1 and 65535. For example, "007" fails the pattern because its first digit must be 1
            // to 9. The upper bound equals ushort.MaxValue, so a value that passes can be read by
            // ushort.Parse in AssignChannel.
            nState = ConfFormGuide.DetectNumRange(this.chnRpTimeTextBox.Text.Trim(),
                    "^[1-9][0-9]*$",
                    1u,
                    65535u,
                    out bError);
            // The red label is shown only while the value is in error and is hidden again once it
            // passes.
            this.chnRpTimeChkLabel.Visible = bError;

            if (bError)
            {
                this.chnRpTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[nState];

                // For states 3 and 4 the general message is replaced by the resource error text
                // plus the allowed range, shown as "(1~65535)".
                if (nState == 3 ||
                    nState == 4)
                {
                    this.chnRpTimeChkLabel.Text = ChnResources.MsgError
                        + "(" + 1u.ToString() + "~"
                        + 65535u.ToString() + ")";
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///  Check Character timeout
        /// </summary>
        private bool CheckChTimeout()
        {
            // Uses the same pattern, range and labelling rules as CheckRpyTimeout, applied to the
            // character timeout box.
            bool bError;
            int nState = 0;
            nState = ConfFormGuide.DetectNumRange(this.chnChTimeTextBox.Text.Trim(),
                    "^[1-9][0-9]*$",
                    1u,
                    65535u,
                    out bError);
            this.chnChTimeChkLabel.Visible = bError;

            if (bError)
            {
                this.chnChTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[nState];

                if (nState == 3 ||
                    nState == 4)
                {
                    this.chnChTimeChkLabel.Text = ChnResources.MsgError
                        + "(" + 1u.ToString() + "~"
                        + 65535u.ToString() + ")";
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///  Check send timeout
        /// </summary>
        private bool CheckSndTimeout()
        {
            // Uses the same pattern, range and labelling rules as CheckRpyTimeout, applied to the
            // send timeout box.
            bool bError;
            int nState = 0;
            nState = ConfFormGuide.DetectNumRange(this.chnSndTimeTextBox.Text.Trim(),
                    "^[1-9][0-9]*$",
                    1u,
                    65535u,
                    out bError);
            this.chnSndTimeChkLabel.Visible = bError;

            if (bError)
            {
                this.chnSndTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[nState];

                if (nState == 3 ||
                    nState == 4)
                {
                    this.chnSndTimeChkLabel.Text = ChnResources.MsgError
                        + "(" + 1u.ToString() + "~"
                        + 65535u.ToString() + ")";
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///  Check buff size
        /// </summary>
        private bool CheckBuff()
        {
            // Uses the same pattern, range and labelling rules as CheckRpyTimeout, applied to the
            // buffer size box.
            bool bError;
            int nState = 0;
            nState = ConfFormGuide.DetectNumRange(this.chnBuffTextBox.Text.Trim(),
                    "^[1-9][0-9]*$",
                    1u,
                    65535u,
                    out bError);
            this.chnBuffChkLabel.Visible = bError;

            if (bError)
            {
                this.chnBuffChkLabel.Text = "*" + ConfFormGuide.s_dicError[nState];

                if (nState == 3 ||
                    nState == 4)
                {
                    this.chnBuffChkLabel.Text = ChnResources.MsgError
                        + "(" + 1u.ToString() + "~"
                        + 65535u.ToString() + ")";
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///  Check inputting format
        /// </summary>
        public override bool CheckInput()
        {
            // The && operator stops at the first failing check, so the later checks do not run and
            // their labels keep their earlier state.
            if (this.CheckRpyTimeout() && this.CheckChTimeout()
                && this.CheckSndTimeout() && this.CheckBuff())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Assign Channel Config
        /// <summary>
        ///  Assign DLT645-2007 channel node
        /// </summary>
        public override void AssignChannel(ref ChannelNode cChannel)
        {
            // The base class writes its part of the node first, and the label is built after that
            // from the node's Name and the port text, joined by a comma.
            base.AssignChannel(ref cChannel);
            // Each cast below needs cChannel to be a DLT645Channel and each SelectedValue to unbox
            // to the key type shown. ushort.Parse throws on text that CheckInput would reject, so
            // the inputs must have passed CheckInput before this runs.
            cChannel.NodeLabel = cChannel.Name + "," + chnSerialComboBox.Text;
            ((DLT645Channel)cChannel).Serial.Serial = (byte)chnSerialComboBox.SelectedValue;
            ((DLT645Channel)cChannel).Serial.Baud = (uint)chnBaudComboBox.SelectedValue;
            ((DLT645Channel)cChannel).Serial.Parity = (byte)chnParityComboBox.SelectedValue;
            ((DLT645Channel)cChannel).Serial.DataBits = (byte)chnBitsComboBox.SelectedValue;
            ((DLT645Channel)cChannel).Serial.Stop = (byte)chnStopComboBox.SelectedValue;
            ((DLT645Channel)cChannel).RpyTimeout = ushort.Parse(chnRpTimeTextBox.Text);
            ((DLT645Channel)cChannel).ChTimeout = ushort.Parse(chnChTimeTextBox.Text);
            ((DLT645Channel)cChannel).SndTimeout = ushort.Parse(chnSndTimeTextBox.Text);
            ((DLT645Channel)cChannel).Buff = ushort.Parse(chnBuffTextBox.Text);
        }
        #endregion

        #region Control Event
        /// <summary>
        /// SelectionChangeCommitted fires only for a user's choice and not when Text is set in
        /// code, so the constructors repeat this parity test themselves.
        /// </summary>
        private void chnParityComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_dicParity[(byte)'N'].Equals(((ComboBox)sender).Text))
            {
                // Rebinding replaces the data-bits items, and the previous data-bits choice is not
                // restored here.
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }

            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
        }
        /// <summary>
        /// Validated fires after focus leaves the box, so the error label updates as the user moves
        /// between fields.
        /// </summary>
        private void chnRpTimeTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckRpyTimeout();
        }
        private void chnChTimeTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckChTimeout();
        }
        private void chnSndTimeTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckSndTimeout();
        }
        /// <summary>
        /// The result is ignored here, because these handlers only refresh the error labels and do
        /// not block input.
        /// </summary>
        private void chnBuffTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckBuff();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose and not during
            // finalization, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLT645ChnForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.chnBuffChkLabel = new System.Windows.Forms.Label();
            this.chnSndTimeChkLabel = new System.Windows.Forms.Label();
            this.chnSerialLabel = new System.Windows.Forms.Label();
            this.chnBaudLabel = new System.Windows.Forms.Label();
            this.chnParityLabel = new System.Windows.Forms.Label();
            this.chnDataBitLabel = new System.Windows.Forms.Label();
            this.chnStopLabel = new System.Windows.Forms.Label();
            this.chnRpTimeLabel = new System.Windows.Forms.Label();
            this.chnChTimeLabel = new System.Windows.Forms.Label();
            this.chnSndTimeLabel = new System.Windows.Forms.Label();
            this.chnBuffLabel = new System.Windows.Forms.Label();
            this.chnSerialComboBox = new System.Windows.Forms.ComboBox();
            this.chnBaudComboBox = new System.Windows.Forms.ComboBox();
            this.chnParityComboBox = new System.Windows.Forms.ComboBox();
            this.chnBitsComboBox = new System.Windows.Forms.ComboBox();
            this.chnStopComboBox = new System.Windows.Forms.ComboBox();
            this.chnRpTimeTextBox = new System.Windows.Forms.TextBox();
            this.chnChTimeTextBox = new System.Windows.Forms.TextBox();
            this.chnSndTimeTextBox = new System.Windows.Forms.TextBox();
            this.chnBuffTextBox = new System.Windows.Forms.TextBox();
            this.chnRpTimeChkLabel = new System.Windows.Forms.Label();
            this.chnChTimeChkLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.chnBuffChkLabel, 2, 9);
            this.tableLayoutPanel.Controls.Add(this.chnSndTimeChkLabel, 2, 8);
            this.tableLayoutPanel.Controls.Add(this.chnSerialLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.chnBaudLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.chnParityLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.chnDataBitLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.chnStopLabel, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.chnRpTimeLabel, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.chnChTimeLabel, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.chnSndTimeLabel, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.chnBuffLabel, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.chnSerialComboBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.chnBaudComboBox, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.chnParityComboBox, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.chnBitsComboBox, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.chnStopComboBox, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.chnRpTimeTextBox, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.chnChTimeTextBox, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.chnSndTimeTextBox, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.chnBuffTextBox, 1, 9);
            this.tableLayoutPanel.Controls.Add(this.chnRpTimeChkLabel, 2, 6);
            this.tableLayoutPanel.Controls.Add(this.chnChTimeChkLabel, 2, 7);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // chnBuffChkLabel
            // 
            resources.ApplyResources(this.chnBuffChkLabel, "chnBuffChkLabel");
            this.chnBuffChkLabel.ForeColor = System.Drawing.Color.Red;
            this.chnBuffChkLabel.Name = "chnBuffChkLabel";
            // 
            // chnSndTimeChkLabel
            // 
            resources.ApplyResources(this.chnSndTimeChkLabel, "chnSndTimeChkLabel");
            this.chnSndTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.chnSndTimeChkLabel.Name = "chnSndTimeChkLabel";
            // 
            // chnSerialLabel
            // 
            resources.ApplyResources(this.chnSerialLabel, "chnSerialLabel");
            this.chnSerialLabel.Name = "chnSerialLabel";
            // 
            // chnBaudLabel
            // 
            resources.ApplyResources(this.chnBaudLabel, "chnBaudLabel");
            this.chnBaudLabel.Name = "chnBaudLabel";
            // 
            // chnParityLabel
            // 
            resources.ApplyResources(this.chnParityLabel, "chnParityLabel");
            this.chnParityLabel.Name = "chnParityLabel";
            // 
            // chnDataBitLabel
            // 
            resources.ApplyResources(this.chnDataBitLabel, "chnDataBitLabel");
            this.chnDataBitLabel.Name = "chnDataBitLabel";
            // 
            // chnStopLabel
            // 
            resources.ApplyResources(this.chnStopLabel, "chnStopLabel");
            this.chnStopLabel.Name = "chnStopLabel";
            // 
            // chnRpTimeLabel
            // 
            resources.ApplyResources(this.chnRpTimeLabel, "chnRpTimeLabel");
            this.chnRpTimeLabel.Name = "chnRpTimeLabel";
            // 
            // chnChTimeLabel
            // 
            resources.ApplyResources(this.chnChTimeLabel, "chnChTimeLabel");
            this.chnChTimeLabel.Name = "chnChTimeLabel";
            // 
            // chnSndTimeLabel
            // 
            resources.ApplyResources(this.chnSndTimeLabel, "chnSndTimeLabel");
            this.chnSndTimeLabel.Name = "chnSndTimeLabel";
            // 
            // chnBuffLabel
            // 
            resources.ApplyResources(this.chnBuffLabel, "chnBuffLabel");
            this.chnBuffLabel.Name = "chnBuffLabel";
            // 
            // chnSerialComboBox
            // 
            resources.ApplyResources(this.chnSerialComboBox, "chnSerialComboBox");
            this.chnSerialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnSerialComboBox.FormattingEnabled = true;
            this.chnSerialComboBox.Name = "chnSerialComboBox";
            // 
            // chnBaudComboBox
            // 
            resources.ApplyResources(this.chnBaudComboBox, "chnBaudComboBox");
            this.chnBaudComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnBaudComboBox.FormattingEnabled = true;
            this.chnBaudComboBox.Name = "chnBaudComboBox";
            // 
            // chnParityComboBox
            // 
            resources.ApplyResources(this.chnParityComboBox, "chnParityComboBox");
            this.chnParityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnParityComboBox.FormattingEnabled = true;
            this.chnParityComboBox.Name = "chnParityComboBox";
            this.chnParityComboBox.SelectionChangeCommitted += new System.EventHandler(this.chnParityComboBox_SelectionChangeCommitted);
            // 
            // chnBitsComboBox
            // 
            resources.ApplyResources(this.chnBitsComboBox, "chnBitsComboBox");
            this.chnBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnBitsComboBox.FormattingEnabled = true;
            this.chnBitsComboBox.Name = "chnBitsComboBox";
            // 
            // chnStopComboBox
            // 
            resources.ApplyResources(this.chnStopComboBox, "chnStopComboBox");
            this.chnStopComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnStopComboBox.FormattingEnabled = true;
            this.chnStopComboBox.Name = "chnStopComboBox";
            // 
            // chnRpTimeTextBox
            // 
            resources.ApplyResources(this.chnRpTimeTextBox, "chnRpTimeTextBox");
            this.chnRpTimeTextBox.Name = "chnRpTimeTextBox";
            this.chnRpTimeTextBox.Validated += new System.EventHandler(this.chnRpTimeTextBox_Validated);
            // 
            // chnChTimeTextBox
            // 
            resources.ApplyResources(this.chnChTimeTextBox, "chnChTimeTextBox");
            this.chnChTimeTextBox.Name = "chnChTimeTextBox";
            this.chnChTimeTextBox.Validated += new System.EventHandler(this.chnChTimeTextBox_Validated);
            // 
            // chnSndTimeTextBox
            // 
            resources.ApplyResources(this.chnSndTimeTextBox, "chnSndTimeTextBox");
            this.chnSndTimeTextBox.Name = "chnSndTimeTextBox";
            this.chnSndTimeTextBox.Validated += new System.EventHandler(this.chnSndTimeTextBox_Validated);
            // 
            // chnBuffTextBox
            // 
            resources.ApplyResources(this.chnBuffTextBox, "chnBuffTextBox");
            this.chnBuffTextBox.Name = "chnBuffTextBox";
            this.chnBuffTextBox.Validated += new System.EventHandler(this.chnBuffTextBox_Validated);
            // 
            // chnRpTimeChkLabel
            // 
            resources.ApplyResources(this.chnRpTimeChkLabel, "chnRpTimeChkLabel");
            this.chnRpTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.chnRpTimeChkLabel.Name = "chnRpTimeChkLabel";
            // 
            // chnChTimeChkLabel
            // 
            resources.ApplyResources(this.chnChTimeChkLabel, "chnChTimeChkLabel");
            this.chnChTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.chnChTimeChkLabel.Name = "chnChTimeChkLabel";
            // 
            // DLT645ChnForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DLT6452007ChnForm";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer fields: column 0 holds the captions, column 1 the input controls and column 2
        /// the red error labels, with each setting on its own row from 1 to 9.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        private Label chnSerialLabel;
        private Label chnBaudLabel;
        private Label chnParityLabel;
        private Label chnDataBitLabel;
        private Label chnStopLabel;
        private Label chnRpTimeLabel;
        private Label chnChTimeLabel;
        private Label chnSndTimeLabel;
        private Label chnBuffLabel;
        private ComboBox chnSerialComboBox;
        private ComboBox chnBaudComboBox;
        private ComboBox chnParityComboBox;
        private ComboBox chnBitsComboBox;
        private ComboBox chnStopComboBox;
        private TextBox chnRpTimeTextBox;
        private TextBox chnChTimeTextBox;
        private TextBox chnSndTimeTextBox;
        private TextBox chnBuffTextBox;
        private Label chnRpTimeChkLabel;
        private Label chnChTimeChkLabel;
        private Label chnSndTimeChkLabel;
        private Label chnBuffChkLabel;
        #endregion
    }
}
