/*
 * Provides a dialog that edits the ID, station address and name of a Mhaq-TX device: either a new
 * one from DeviceNode.CreateDevice or an existing MhaqTXDevice. The constructors fill the three
 * text boxes and set the base-class fields holding the device, the IDs already in use and the
 * device's starting ID. Each box re-checks itself when validated and shows a red message in its
 * row. OK runs all three checks and only then writes the values into the device and closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ElroTia.DataClass;

namespace ElroTia.Device
{
    /// <summary>
    /// 装置详细信息设置窗口
    /// </summary>
    public class MhaqTXDevForm : DeviceBaseForm
    {
        /// <summary>
        /// Nothing is added to this container in InitializeComponent, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel devConfTableLayoutPanel;
        private System.Windows.Forms.Label devNameChkLabel;
        private System.Windows.Forms.Label devIDLabel;
        private System.Windows.Forms.Label devNameLabel;
        private System.Windows.Forms.TextBox devIDTextBox;
        private System.Windows.Forms.TextBox devNameTextBox;
        private System.Windows.Forms.TableLayoutPanel btmTableLayoutPanel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label devStationLabel;
        private System.Windows.Forms.TextBox devStationTextBox;
        private System.Windows.Forms.Label devStationChkLabel;
        private System.Windows.Forms.Label devIDChkLabel;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MhaqTXDevForm()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 构造函数
        /// </summary>
        /// <param name="uiSeq">装置在设备树中的次序号</param>
        /// <param name="uiUID">定义的装置编号</param>
        /// <param name="ls">已经定义好的设备编号链表</param>
        public MhaqTXDevForm(uint uiSeq, uint uiUID, List<uint> ls)
        {
            InitializeComponent();
            m_lIDs = ls;

            m_uiDevUID = uiUID;
            // The ID box stays read-only from the designer, so a new device keeps this proposed
            // ID.
            devIDTextBox.Text = uiUID.ToString();
            // The station starts at 1, a value CheckStationID accepts, so a new device can be
            // confirmed after only naming it.
            devStationTextBox.Text = "1";
            devNameTextBox.Text = "";

            // Only OKButton_Click writes the ID, station and name into this device; closing
            // otherwise leaves it as created.
            m_cDevice = DeviceNode.CreateDevice("Mhaq-TX", uiSeq);
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cDevice">在原有的装置类型上进行修改，还是基于原有的装置类型创建新的该类型的装置，用别名区分</param>
        /// <param name="ls">已经定义好的设备编号链表</param>
        public MhaqTXDevForm(MhaqTXDevice cDevice, List<uint> ls)
        {
            InitializeComponent();
            m_lIDs = ls;

            m_uiDevUID = cDevice.DevID;
            // Editing clears the designer's read-only flag so the ID can be changed. m_uiDevUID
            // holds the original ID so CheckID can tell an unchanged ID from a duplicate.
            devIDTextBox.ReadOnly = false;
            devIDTextBox.Text = cDevice.DevID.ToString();
            devStationTextBox.Text = cDevice.Addr.ToString();
            devNameTextBox.Text = cDevice.Name;
            m_cDevice = cDevice;
        }

        /// <summary>
        /// 检查装置编号是否符合规则
        /// </summary>
        /// <returns></returns>
        private bool CheckID()
        {
            bool bErr = false;
            string stText = devIDTextBox.Text;
            stText = stText.Trim();

            // The pattern rejects zero and leading zeros, and the range is 1 to 255, which fits
            // the byte cast in OKButton_Click. For codes 3 and 4 the message gains "(1~255)".
            int iChk = ConfFormGuide.DetectNumRange(stText, "^([1-9][0-9]*)$", 1, 255, out bErr);
            devIDChkLabel.Visible = bErr;
            if (bErr)
            {
                devIDChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChk];
                if (iChk == 3 || iChk == 4)
                {
                    devIDChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChk] + "(" + 1.ToString() + "~" + 255.ToString() + ")";
                }
                return false;
            }

            uint uiID = uint.Parse(stText);
            // The starting ID is exempt from the duplicate test. Editing device 5 with 5 in the
            // list passes, while typing 7 fails if 7 is already listed.
            if (uiID != m_uiDevUID)
            {
                if (m_lIDs.Contains(uiID))
                {
                    devIDChkLabel.Text = "*" + Properties.Resources.ErrTipDevIDRepeat;
                    devIDChkLabel.Visible = true;
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 检查装置名称是否符合规则
        /// </summary>
        /// <returns></returns>
        private bool CheckName()
        {
            bool bErr = false;
            // Trailing spaces are ignored for the check, with 19 as the limit, but the name is
            // stored as typed on OK.
            int iChk = ConfFormGuide.DetectNameText(devNameTextBox.Text.TrimEnd(), 19, out bErr);
            devNameChkLabel.Visible = bErr;
            if (bErr == true)
            {
                devNameChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChk];
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查终端地址是否符合规则
        /// </summary>
        /// <returns></returns>
        private bool CheckStationID()
        {
            bool bErr = false;
            // Unlike the ID, the station accepts 0: the pattern allows a lone 0, and the range
            // runs from uint.MinValue (0) to 255, so the later byte.Parse fits.
            int iChk = ConfFormGuide.DetectNumRange(devStationTextBox.Text.Trim(), "^(0|[1-9][0-9]*)$", uint.MinValue, 255, out bErr);
            devStationChkLabel.Visible = bErr;
            if (bErr)
            {
                devStationChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChk];
                if (iChk == 3 || iChk == 4)
                {
                    devStationChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChk] + "(" + uint.MinValue.ToString() + "~" + 255.ToString() + ")";
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查输入数据是否符合规则
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            // Checks run in the order name, station, ID and stop at the first failure, so labels
            // of later fields are not refreshed on that click.
            if (CheckName() == true && CheckStationID() == true && CheckID() == true)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// OK按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }

            // The byte cast keeps the value because CheckID only passes 1 to 255, and the station
            // parse on the next line fits a byte because CheckStationID caps it at 255.
            m_cDevice.DevID = (byte)(uint.Parse(devIDTextBox.Text));
            ((MhaqTXDevice)m_cDevice).Addr = byte.Parse(devStationTextBox.Text);
            m_cDevice.Name = devNameTextBox.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Validated fires after focus leaves the box, so errors show before OK is pressed.
        /// </summary>
        private void devStationTextBox_Validated(object sender, EventArgs e)
        {
            CheckStationID();
        }

        private void devNameTextBox_Validated(object sender, EventArgs e)
        {
            CheckName();
        }

        private void devIDTextBox_Validated(object sender, EventArgs e)
        {
            CheckID();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays the controls out in a three-column grid (caption, text box, red check label), with
        /// the ID on row 1, the station on row 2 and the name on row 3, and the OK button in the
        /// lower fixed panel. Texts and sizes come from the form's resources via ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MhaqTXDevForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.devConfTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.devNameChkLabel = new System.Windows.Forms.Label();
            this.devIDLabel = new System.Windows.Forms.Label();
            this.devNameLabel = new System.Windows.Forms.Label();
            this.devIDTextBox = new System.Windows.Forms.TextBox();
            this.devNameTextBox = new System.Windows.Forms.TextBox();
            this.devStationLabel = new System.Windows.Forms.Label();
            this.devStationTextBox = new System.Windows.Forms.TextBox();
            this.devStationChkLabel = new System.Windows.Forms.Label();
            this.devIDChkLabel = new System.Windows.Forms.Label();
            this.btmTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.OKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.devConfTableLayoutPanel.SuspendLayout();
            this.btmTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // splitContainer
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Name = "splitContainer";
            // splitContainer.Panel1
            this.splitContainer.Panel1.Controls.Add(this.devConfTableLayoutPanel);
            // splitContainer.Panel2
            this.splitContainer.Panel2.Controls.Add(this.btmTableLayoutPanel);
            // devConfTableLayoutPanel
            resources.ApplyResources(this.devConfTableLayoutPanel, "devConfTableLayoutPanel");
            this.devConfTableLayoutPanel.Controls.Add(this.devNameChkLabel, 2, 3);
            this.devConfTableLayoutPanel.Controls.Add(this.devIDLabel, 0, 1);
            this.devConfTableLayoutPanel.Controls.Add(this.devNameLabel, 0, 3);
            this.devConfTableLayoutPanel.Controls.Add(this.devIDTextBox, 1, 1);
            this.devConfTableLayoutPanel.Controls.Add(this.devNameTextBox, 1, 3);
            this.devConfTableLayoutPanel.Controls.Add(this.devStationLabel, 0, 2);
            this.devConfTableLayoutPanel.Controls.Add(this.devStationTextBox, 1, 2);
            this.devConfTableLayoutPanel.Controls.Add(this.devStationChkLabel, 2, 2);
            this.devConfTableLayoutPanel.Controls.Add(this.devIDChkLabel, 2, 1);
            this.devConfTableLayoutPanel.Name = "devConfTableLayoutPanel";
            // devNameChkLabel
            resources.ApplyResources(this.devNameChkLabel, "devNameChkLabel");
            this.devNameChkLabel.ForeColor = System.Drawing.Color.Red;
            this.devNameChkLabel.Name = "devNameChkLabel";
            // devIDLabel
            resources.ApplyResources(this.devIDLabel, "devIDLabel");
            this.devIDLabel.Name = "devIDLabel";
            // devNameLabel
            resources.ApplyResources(this.devNameLabel, "devNameLabel");
            this.devNameLabel.Name = "devNameLabel";
            // devIDTextBox
            resources.ApplyResources(this.devIDTextBox, "devIDTextBox");
            this.devIDTextBox.Name = "devIDTextBox";
            this.devIDTextBox.ReadOnly = true;
            this.devIDTextBox.Validated += new System.EventHandler(this.devIDTextBox_Validated);
            // devNameTextBox
            resources.ApplyResources(this.devNameTextBox, "devNameTextBox");
            this.devNameTextBox.Name = "devNameTextBox";
            this.devNameTextBox.Validated += new System.EventHandler(this.devNameTextBox_Validated);
            // devStationLabel
            resources.ApplyResources(this.devStationLabel, "devStationLabel");
            this.devStationLabel.Name = "devStationLabel";
            // devStationTextBox
            resources.ApplyResources(this.devStationTextBox, "devStationTextBox");
            this.devStationTextBox.Name = "devStationTextBox";
            this.devStationTextBox.Validated += new System.EventHandler(this.devStationTextBox_Validated);
            // devStationChkLabel
            resources.ApplyResources(this.devStationChkLabel, "devStationChkLabel");
            this.devStationChkLabel.ForeColor = System.Drawing.Color.Red;
            this.devStationChkLabel.Name = "devStationChkLabel";
            // devIDChkLabel
            resources.ApplyResources(this.devIDChkLabel, "devIDChkLabel");
            this.devIDChkLabel.ForeColor = System.Drawing.Color.Red;
            this.devIDChkLabel.Name = "devIDChkLabel";
            // btmTableLayoutPanel
            resources.ApplyResources(this.btmTableLayoutPanel, "btmTableLayoutPanel");
            this.btmTableLayoutPanel.Controls.Add(this.OKButton, 0, 0);
            this.btmTableLayoutPanel.Name = "btmTableLayoutPanel";
            // OKButton
            resources.ApplyResources(this.OKButton, "OKButton");
            this.btmTableLayoutPanel.SetColumnSpan(this.OKButton, 2);
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // MhaqTXDevForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "MhaqTXDevForm";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.devConfTableLayoutPanel.ResumeLayout(false);
            this.devConfTableLayoutPanel.PerformLayout();
            this.btmTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
