/*
 * Edits the serial settings of a MhaqTXChannel through five drop-down lists: port, baud rate,
 * parity, data bits and stop bits. Each constructor binds every list to a key/value dictionary, so
 * the display text is shown and the key is the value read back. The parameterless constructor
 * applies fixed defaults, and the channel constructor selects the channel's stored values.
 * AssignChannel writes the selected keys into the channel's Serial settings and rebuilds its
 * label. A parity change rebinds the data-bit list so that None offers only eight bits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElroTia.DataClass;

namespace ElroTia.Channel
{
    public class MhaqChnForm : ChannelBaseForm
    {
        #region 变量定义
        /// <summary>
        /// 串口三菱通道数据对象
        /// </summary>
        private MhaqTXChannel m_cFX;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数
        public MhaqChnForm()
        {
            InitializeComponent();

            // Binds straight to the shared DataConfig.s_dicSerial, so only ports listed there are
            // offered; no port is chosen explicitly, so the box keeps whatever item the binding
            // selects.
            chnSerialComboBox.DataSource = new BindingSource(DataConfig.s_dicSerial, null);
            chnSerialComboBox.DisplayMember = "Value";
            chnSerialComboBox.ValueMember = "Key";

            //配置波特率。
            chnBaudComboBox.DataSource = new BindingSource(m_dicBaud, null);
            chnBaudComboBox.DisplayMember = "Value";
            chnBaudComboBox.ValueMember = "Key";
            // Setting Text on a DropDownList box selects the item whose display text matches, so
            // the defaults are chosen by their strings: 9600 baud, Even parity, 7 data bits and 1
            // stop bit.
            chnBaudComboBox.Text = m_dicBaud[9600];

            //配置校验模式。
            chnParityComboBox.DataSource = new BindingSource(m_dicParity, null);
            chnParityComboBox.DisplayMember = "Value";
            chnParityComboBox.ValueMember = "Key";
            chnParityComboBox.Text = m_dicParity[(byte)'E'];

            //配置数据位。
            if (m_dicParity[(byte)'N'].Equals(chnParityComboBox.Text))
            {
                chnBitsComboBox.DataSource = new BindingSource(ChannelBaseForm.m_dicBit, null);
            }
            else
            {
                chnBitsComboBox.DataSource = new BindingSource(ChannelBaseForm.m_dicBits, null);
            }
            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
            chnBitsComboBox.Text = m_dicBits[(byte)'7'];

            //配置停止位。
            chnStopComboBox.DataSource = new BindingSource(ChannelBaseForm.m_dicStop, null);
            chnStopComboBox.DisplayMember = "Value";
            chnStopComboBox.ValueMember = "Key";
            chnStopComboBox.Text = m_dicStop[(byte)'1'];
        }

        /// <summary>
        /// 带参构造
        /// </summary>
        /// <param name="cChannel">串口三菱通道数据对象</param>
        public MhaqChnForm(MhaqTXChannel cChannel)
        {
            InitializeComponent();

            // Copies the shared port list so that adding the channel's own port below leaves
            // DataConfig.s_dicSerial unchanged for other forms.
            Dictionary<byte, string> dicSerialByte = new Dictionary<byte, string>(DataConfig.s_dicSerial);
            // The indexer also takes a port that is already a key in DataConfig.s_dicSerial. The
            // port must be a key in SerialConf.s_dicSerial, or the indexer throws.
            dicSerialByte[cChannel.Serial.Serial] = SerialConf.s_dicSerial[cChannel.Serial.Serial];
            chnSerialComboBox.DataSource = new BindingSource(dicSerialByte, null);
            chnSerialComboBox.DisplayMember = "Value";
            chnSerialComboBox.ValueMember = "Key";
            if (SerialConf.s_dicSerial.ContainsKey(cChannel.Serial.Serial))
            {
                chnSerialComboBox.Text = SerialConf.s_dicSerial[cChannel.Serial.Serial];
            }

            //配置波特率。
            chnBaudComboBox.DataSource = new BindingSource(m_dicBaud, null);
            chnBaudComboBox.DisplayMember = "Value";
            chnBaudComboBox.ValueMember = "Key";
            // Each stored setting is used as a dictionary key, so a value outside the lists throws
            // KeyNotFoundException while the form is built; a stored Baud of 14400, for example,
            // fails here.
            chnBaudComboBox.Text = m_dicBaud[cChannel.Serial.Baud];

            //配置校验模式。
            chnParityComboBox.DataSource = new BindingSource(m_dicParity, null);
            chnParityComboBox.DisplayMember = "Value";
            chnParityComboBox.ValueMember = "Key";
            chnParityComboBox.Text = m_dicParity[cChannel.Serial.Parity];

            //配置数据位。
            if (m_dicParity[(byte)'N'].Equals(chnParityComboBox.Text))
            {
                chnBitsComboBox.DataSource = new BindingSource(ChannelBaseForm.m_dicBit, null);
            }
            else
            {
                chnBitsComboBox.DataSource = new BindingSource(ChannelBaseForm.m_dicBits, null);
            }
            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
            // The text comes from m_dicBits even when parity None bound the shorter m_dicBit list;
            // with None, a stored '8' still matches "8", but a stored '7' has no item to select.
            chnBitsComboBox.Text = m_dicBits[cChannel.Serial.DataBits];

            //配置停止位。
            chnStopComboBox.DataSource = new BindingSource(ChannelBaseForm.m_dicStop, null);
            chnStopComboBox.DisplayMember = "Value";
            chnStopComboBox.ValueMember = "Key";
            chnStopComboBox.Text = m_dicStop[cChannel.Serial.Stop];

            m_cFX = cChannel;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 检查界面合法性
        /// </summary>
        /// <returns>界面合法返回 true，否则返回 false</returns>
        public override bool CheckInput()
        {
            // Every combination offered by the lists is accepted, so this returns true
            // unconditionally.
            return true;
        }

        /// <summary>
        /// 给参数通道赋值
        /// </summary>
        /// <param name="cChannel">配置的通道</param>
        public override void AssignChannel(ref ChannelNode cChannel)
        {
            base.AssignChannel(ref cChannel);

            // The label is the channel Name, a comma and the port's display text, so Name "Chn1"
            // with port "COM2" gives "Chn1,COM2". The casts below throw InvalidCastException
            // unless cChannel is a MhaqTXChannel. Each SelectedValue unboxes to the exact key type
            // (byte, or uint for baud) and throws when nothing is selected.
            cChannel.NodeLabel = cChannel.Name + "," + chnSerialComboBox.Text;

            ((MhaqTXChannel)cChannel).Serial.Serial = (byte)chnSerialComboBox.SelectedValue;
            ((MhaqTXChannel)cChannel).Serial.Baud = (uint)chnBaudComboBox.SelectedValue;
            ((MhaqTXChannel)cChannel).Serial.Parity = (byte)chnParityComboBox.SelectedValue;
            ((MhaqTXChannel)cChannel).Serial.DataBits = (byte)chnBitsComboBox.SelectedValue;
            ((MhaqTXChannel)cChannel).Serial.Stop = (byte)chnStopComboBox.SelectedValue;
        }

        /// <summary>
        /// 按奇偶校验方式，重选数据位。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chnParityComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //配置数据位。
            if (m_dicParity[(byte)'N'].Equals(((ComboBox)sender).Text))
            {
                // SelectionChangeCommitted fires only on a user choice, not on the constructors'
                // Text assignments, which repeat this check themselves. Rebinding drops the
                // earlier data-bit choice.
                chnBitsComboBox.DataSource = new BindingSource(ChannelBaseForm.m_dicBit, null);
            }
            else
            {
                chnBitsComboBox.DataSource = new BindingSource(ChannelBaseForm.m_dicBits, null);
            }
            chnBitsComboBox.DisplayMember = "Value";
            chnBitsComboBox.ValueMember = "Key";
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // This form's InitializeComponent never assigns components, so this branch is skipped
            // and the child controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MhaqChnForm));
            this.fxSerialTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.chnSerialLabel = new System.Windows.Forms.Label();
            this.chnBaudLabel = new System.Windows.Forms.Label();
            this.chnParityLabel = new System.Windows.Forms.Label();
            this.chnDataBitLabel = new System.Windows.Forms.Label();
            this.chnStopLabel = new System.Windows.Forms.Label();
            this.chnSerialComboBox = new System.Windows.Forms.ComboBox();
            this.chnBaudComboBox = new System.Windows.Forms.ComboBox();
            this.chnParityComboBox = new System.Windows.Forms.ComboBox();
            this.chnBitsComboBox = new System.Windows.Forms.ComboBox();
            this.chnStopComboBox = new System.Windows.Forms.ComboBox();
            this.fxSerialTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fxSerialTableLayoutPanel
            // 
            resources.ApplyResources(this.fxSerialTableLayoutPanel, "fxSerialTableLayoutPanel");
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnSerialLabel, 0, 1);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnBaudLabel, 0, 2);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnParityLabel, 0, 3);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnDataBitLabel, 0, 4);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnStopLabel, 0, 5);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnSerialComboBox, 1, 1);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnBaudComboBox, 1, 2);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnParityComboBox, 1, 3);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnBitsComboBox, 1, 4);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnStopComboBox, 1, 5);
            this.fxSerialTableLayoutPanel.Name = "fxSerialTableLayoutPanel";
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fxSerialTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MhaqChnForm";
            this.fxSerialTableLayoutPanel.ResumeLayout(false);
            this.fxSerialTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Labels sit in column 0 and their combo boxes in column 1 of rows 1 to 5. All five boxes
        /// are DropDownList, so only listed values can be chosen.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel fxSerialTableLayoutPanel;
        private System.Windows.Forms.Label chnSerialLabel;
        private System.Windows.Forms.Label chnBaudLabel;
        private System.Windows.Forms.Label chnParityLabel;
        private System.Windows.Forms.Label chnDataBitLabel;
        private System.Windows.Forms.Label chnStopLabel;
        private System.Windows.Forms.ComboBox chnSerialComboBox;
        private System.Windows.Forms.ComboBox chnBaudComboBox;
        private System.Windows.Forms.ComboBox chnParityComboBox;
        private System.Windows.Forms.ComboBox chnBitsComboBox;
        private System.Windows.Forms.ComboBox chnStopComboBox;
        #endregion
    }
}
