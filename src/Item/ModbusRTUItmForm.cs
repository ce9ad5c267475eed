/*
 * Edits one Modbus RTU item held in a ModbusRTUItemGrid through a fixed tool-window dialog. The
 * parameterised constructor copies the item's fields into text boxes, combo boxes and check boxes,
 * and keeps the item and the list of existing names for later checks. Each editable text box
 * re-runs its own Check method when focus leaves it, and shows a red label beside it on failure.
 * The operation combo box switches the A and B boxes on or off. On OK, CheckInput runs the checks
 * in a fixed order and, only if all pass, writes the controls back into the same item object and
 * closes with DialogResult.OK.
 */
using ElroTia.Config;
using ElroTia.DataClass;
using ElroTia.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElroTia.Item
{
    /// <summary>
    /// ModbusRTU通道数据项的编辑对话框类
    /// </summary>
    public class ModbusRTUItmForm : ItemBaseForm
    {
        /// <summary>
        /// Cmodbus_rtu通道数据项指针
        /// </summary>
        private ModbusRTUItemGrid m_cGItem;
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ModbusRTUItmForm()
        {
            // Only builds the controls; the item and the name list are assigned solely by the
            // parameterised constructor.
            InitializeComponent();
        }
        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="cGItem">Cmodbus_rtu通道数据项指针</param>
        /// <param name="lNames">通道数据项名字列表</param>
        public ModbusRTUItmForm(ModbusRTUItemGrid cGItem, List<string> lNames)
        {
            // The controls must exist before any of them is filled, so InitializeComponent runs
            // first.
            InitializeComponent();

            // The ID box is made read-only in InitializeComponent, and OKButton_Click never copies
            // it back, so the ID is shown but not editable.
            itmIDTextBox.Text = cGItem.ItmID;
            itmNameTextBox.Text = cGItem.ItmName;
            itmAliasTextBox.Text = cGItem.ItmAlias;
            slaveIDTextBox.Text = cGItem.SlaveID;
            itmAddrTextBox.Text = cGItem.ItmAddr;
            //要把选项字典所有选项存在BindingSource作为itmTypeComboBox的数据源
            itmTypeComboBox.DataSource = new BindingSource(ItemGridData.s_dicType, null);
            //这里要使用dictionary的key和value的value作为显示内容
            itmTypeComboBox.DisplayMember = "Value";
            // Text below is matched against the Value strings, so the item stores the display text
            // of the choice, not its key.
            itmTypeComboBox.ValueMember = "Key";
            //下拉框默认选项
            itmTypeComboBox.Text = cGItem.ItmType;
            //要把选项字典所有选项存在BindingSource作为FuncCodeComboBox的数据源
            FuncCodeComboBox.DataSource = new BindingSource(ModbusRTUItemGrid.s_dicFCode, null);
            //这里要使用dictionary的key和value的value作为显示内容
            FuncCodeComboBox.DisplayMember = "Value";
            FuncCodeComboBox.ValueMember = "Key";
            //下拉框默认选项
            FuncCodeComboBox.Text = cGItem.FCode;
            //要把选项字典所有选项存在BindingSource作为itmOPComboBox的数据源
            itmOPComboBox.DataSource = new BindingSource(ItemGridData.s_dicExtra, null);
            //这里要使用dictionary的key和value的value作为显示内容
            itmOPComboBox.DisplayMember = "Value";
            itmOPComboBox.ValueMember = "Key";
            //下拉框默认选项
            itmOPComboBox.Text = cGItem.Mathop;

            //根据运算方式确定运算值A或者系数B是否能够编辑
            if (cGItem.Mathop.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                // Linear uses both A and B, none uses neither, and every other operation uses A
                // only; e.g. a mask operation enables A and loads MathValA while B stays disabled
                // and empty.
                extraATextBox.Enabled = true;
                extraBTextBox.Enabled = true;
                extraATextBox.Text = cGItem.MathValA;
                extraBTextBox.Text = cGItem.MathValB;
            }
            else if (cGItem.Mathop.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_NONE]))
            {
                // Neither value is copied here, so both boxes start empty for an item with no
                // operation.
                extraATextBox.Enabled = false;
                extraBTextBox.Enabled = false;
            }
            else
            {
                extraATextBox.Enabled = true;
                extraATextBox.Text = cGItem.MathValA;
                extraBTextBox.Enabled = false;
            }

            itmFreqTextBox.Text = cGItem.Freq;
            ReportCheckBox.Checked = cGItem.Report;
            RWCheckBox.Checked = cGItem.RW;
            EdianCheckBox.Checked = cGItem.Edian;
            AlterPostCheckBox.Checked = cGItem.AlterPost;
            BCDCheckBox.Checked = cGItem.BCD;

            // The caller's object is kept, not a copy of it, so OKButton_Click edits that item in
            // place.
            m_cGItem = cGItem;
            m_lNames = lNames;
        }
        /// <summary>
        /// 检查名字
        /// </summary>
        /// <returns>真检查通过，假检查出错</returns>
        private bool CheckName()
        {
            bool error;
            string str = itmNameTextBox.Text;
            // Only trailing spaces are trimmed, which matches the value that OKButton_Click saves.
            str = str.TrimEnd();
            // The trimmed text and the number 29 go to DetectNameText, which returns an error
            // index into s_dicError and sets error.
            int errType = ConfFormGuide.DetectNameText(str, 29, out error);

            // The duplicate test skips the item's own current name, so saving with the name
            // unchanged passes. Renaming to a name already in m_lNames fails with ErrTipNameRepeat
            // before the format result is used.
            if (!m_cGItem.ItmName.Equals(str) && m_lNames.Contains(str))
            {
                itmNameChkLabel.Visible = true;
                itmNameChkLabel.Text = "*" + Resources.ErrTipNameRepeat;
                return false;
            }
            else
            {
                // When there is no duplicate, the label's visibility follows the format error
                // alone, so a fixed name hides an old message.
                itmNameChkLabel.Visible = error;
                if (error)
                {
                    itmNameChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType];
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 检查别名
        /// </summary>
        /// <returns>真检查通过，假检查出错</returns>
        private bool CheckAlias()
        {
            bool error;
            string str = itmAliasTextBox.Text;
            str = str.TrimEnd();
            // An alias is optional: an empty or all-space alias hides the label and passes without
            // any format check.
            if (str.Length == 0)
            {
                itmAliasChkLabel.Visible = false;
                return true;
            }
            int errType = ConfFormGuide.DetectNameText(str, 29, out error);
            itmAliasChkLabel.Visible = error;
            if (error)
            {
                itmAliasChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType];
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 检查单元标识（Slave_ID）
        /// </summary>
        /// <returns>真检查通过，假检查出错</returns>
        private bool CheckSlaveID()
        {
            bool error;
            uint minVal = 0;
            uint maxVal = 255;
            // The pattern allows decimal only, with no leading zeros, in the range 0–255; e.g.
            // "300" gives OUTOFRANGE and the label reads the error plus "(0~255)", while "012"
            // fails the pattern.
            int errType = ConfFormGuide.DetectNumRange(slaveIDTextBox.Text.Trim(), @"^(0|[1-9][0-9]*)$", minVal, maxVal, out error);
            slaveIDChkLabel.Visible = error;
            if (error)
            {
                slaveIDChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType];
                // For both range and format errors the allowed range is appended, because the only
                // valid form is a plain decimal in that range.
                if (errType == (int)ConfFormGuide.bINPUTERROR.OUTOFRANGE || errType == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                {
                    slaveIDChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType] + "(" + minVal.ToString() + "~" + maxVal.ToString() + ")";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查地址（Addr）
        /// </summary>
        /// <returns>真检查通过，假检查出错</returns>
        private bool CheckAddr()
        {
            bool error;
            uint minVal = 0;
            uint maxVal = 65535;
            // The pattern allows a decimal, or 0x/0X followed by one to four hex digits, within
            // 0–65535; e.g. "0x1F" passes, "0x10000" fails the pattern with its five digits, and
            // "70000" is out of range.
            int errType = ConfFormGuide.DetectNumRange(itmAddrTextBox.Text.Trim(), @"^((0[xX][0-9a-fA-F]{1,4})|(0|[1-9][0-9]*))$", minVal, maxVal, out error);
            itmAddrChkLabel.Visible = error;
            if (error)
            {
                itmAddrChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType];
                if (errType == (int)ConfFormGuide.bINPUTERROR.OUTOFRANGE)
                {
                    itmAddrChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType] + "(" + minVal.ToString() + "~" + maxVal.ToString() + ")";
                }
                // A format error appends a hint about integer or hex input in place of the range,
                // since two notations are accepted.
                if (errType == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                {
                    itmAddrChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType] + Resources.ErrTipIntOrHex;
                }
                return false;
            }
            return true;
        }


        /// <summary>
        /// 检查频率
        /// </summary>
        /// <returns>真检查通过，假检查出错</returns>
        private bool CheckFreq()
        {
            bool error;
            // The minimum comes from the application settings and the maximum is UInt32.MaxValue;
            // the pattern rules out 0 and leading zeros.
            uint minVal = SESettings.Default.ItemFreqMin;
            uint maxVal = UInt32.MaxValue;
            int errType = ConfFormGuide.DetectNumRange(itmFreqTextBox.Text.Trim(), @"^[1-9][0-9]*$", minVal, maxVal, out error);
            itmFreqChkLabel.Visible = error;
            if (error)
            {
                itmFreqChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType];
                if (errType == (int)ConfFormGuide.bINPUTERROR.OUTOFRANGE || errType == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                {
                    itmFreqChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType] + "(" + minVal.ToString() + "~" + maxVal.ToString() + ")";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查运算值A
        /// </summary>
        /// <returns>真检查通过，假检查出错</returns>
        private bool CheckExtraA()
        {
            bool error;
            string str = extraATextBox.Text;
            str = str.Trim();

            // For rate and linear, A must be an optionally negative integer without leading zeros
            // plus an optional fraction; e.g. "-1.5" and "0.25" pass, "1." and "01" fail. The
            // number 19 is passed to DetectTextFormat.
            if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_RATE]) ||
                itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                int errType = ConfFormGuide.DetectTextFormat(str, @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out error);
                extraAChkLabel.Visible = error;
                if (error)
                {
                    extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType];
                    if (errType == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                    {
                        extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType] + Resources.ErrTipIntOrF;
                    }
                    return false;
                }
            }
            else if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_MASK]))
            {
                //输出值-0x开头16进制文本
                int errType = ConfFormGuide.DetectTextFormat(str, @"0[xX][0-9a-fA-F]+$", 10, out error);
                extraAChkLabel.Visible = error;
                if (error)
                {
                    extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType];
                    if (errType == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                    {
                        extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType] + Resources.ErrTipHex;
                    }
                    return false;
                }
            }
            // Any other operation, including none, leaves A unchecked, so text left in a disabled
            // box never blocks OK.
            return true;
        }

        /// <summary>
        /// 检查系数B
        /// </summary>
        /// <returns>真检查通过，假检查出错</returns>
        private bool CheckExtraB()
        {
            bool error;
            string str = extraBTextBox.Text;
            str = str.Trim();

            //线性变换由运算值A和系数B决定
            if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                // B is checked only for linear, with the same number pattern as A.
                int errType = ConfFormGuide.DetectTextFormat(str, @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out error);
                extraBChkLabel.Visible = error;
                if (error)
                {
                    extraBChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType];
                    if (errType == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                    {
                        extraBChkLabel.Text = "*" + ConfFormGuide.s_dicError[errType] + Resources.ErrTipIntOrF;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns>真检查通过，假检查出错</returns>
        private bool CheckInput()
        {
            // The && chain stops at the first failing check, so only that field's label is
            // refreshed. The order is name, alias, address, slave ID, A, B, then frequency.
            if (CheckName() && CheckAlias() && CheckAddr() && CheckSlaveID() && CheckExtraA() && CheckExtraB() && CheckFreq())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// OK按钮点击事件函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件对象</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open and the item is not changed.
            if (CheckInput())
            {
                //更新通道数据项的信息
                m_cGItem.ItmName = itmNameTextBox.Text.TrimEnd();
                m_cGItem.ItmAlias = itmAliasTextBox.Text.TrimEnd();
                m_cGItem.SlaveID = slaveIDTextBox.Text;
                m_cGItem.ItmAddr = itmAddrTextBox.Text;
                m_cGItem.ItmType = itmTypeComboBox.Text;
                m_cGItem.FCode = FuncCodeComboBox.Text;
                m_cGItem.Mathop = itmOPComboBox.Text;
                //根据运算方式确定运算值A和系数B的保存内容
                if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
                {
                    m_cGItem.MathValA = extraATextBox.Text.Trim();
                    m_cGItem.MathValB = extraBTextBox.Text.Trim();
                }
                else if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_NONE]))
                {
                    // Values that the chosen operation does not use are cleared, so stale A or B
                    // text is not stored with the item.
                    m_cGItem.MathValA = "";
                    m_cGItem.MathValB = "";
                }
                else
                {
                    m_cGItem.MathValA = extraATextBox.Text.Trim();
                    m_cGItem.MathValB = "";
                }
                m_cGItem.Freq = itmFreqTextBox.Text;
                m_cGItem.RW = RWCheckBox.Checked;
                m_cGItem.Edian = EdianCheckBox.Checked;
                m_cGItem.Report = ReportCheckBox.Checked;
                m_cGItem.AlterPost = AlterPostCheckBox.Checked;
                m_cGItem.BCD = BCDCheckBox.Checked;
                //关闭对话框设置对话框结果
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 名字编辑验证事件函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件对象</param>
        private void itmNameTextBox_Validated(object sender, EventArgs e)
        {
            // Validated fires after focus leaves the box; the result is ignored here, and only the
            // red label is updated.
            CheckName();
        }

        /// <summary>
        /// 别名编辑验证事件函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件对象</param>
        private void itmAliasTextBox_Validated(object sender, EventArgs e)
        {
            CheckAlias();
        }

        /// <summary>
        /// Refreshes the slave ID label when focus leaves the box; no handler here stops the focus
        /// change.
        /// </summary>
        private void slaveIDTextBox_Validated(object sender, EventArgs e)
        {
            CheckSlaveID();
        }

        /// <summary>
        /// Refreshes the address label when focus leaves the box.
        /// </summary>
        private void itmAddrTextBox_Validated(object sender, EventArgs e)
        {
            CheckAddr();
        }

        /// <summary>
        /// Refreshes the frequency label when focus leaves the box.
        /// </summary>
        private void itmFreqTextBox_Validated(object sender, EventArgs e)
        {
            CheckFreq();
        }

        /// <summary>
        /// 运算值A编辑验证事件函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件对象</param>
        private void extraATextBox_Validated(object sender, EventArgs e)
        {
            CheckExtraA();
        }

        /// <summary>
        /// 系数B编辑验证事件函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件对象</param>
        private void extraBTextBox_Validated(object sender, EventArgs e)
        {
            CheckExtraB();
        }

        /// <summary>
        /// 下拉框选择改变事件函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件对象</param>
        private void itmOPComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //根据运算方式确定运算值A或者系数B是否能够编辑
            if (((ComboBox)sender).Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                extraBTextBox.Enabled = true;
                extraATextBox.Enabled = true;
                // All old messages are hidden because an error for the previous operation may not
                // apply to the new one. The box text is kept and is checked again on leaving the
                // box or on OK.
                extraAChkLabel.Visible = false;
                extraBChkLabel.Visible = false;
            }
            else if (((ComboBox)sender).Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_NONE]))
            {
                extraATextBox.Enabled = false;
                extraBTextBox.Enabled = false;
                extraAChkLabel.Visible = false;
                extraBChkLabel.Visible = false;
            }
            else
            {
                extraATextBox.Enabled = true;
                extraBTextBox.Enabled = false;
                extraAChkLabel.Visible = false;
                extraBChkLabel.Visible = false;
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理正在使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the disposing path, and the base form then releases
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusRTUItmForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.confSplitContainer = new System.Windows.Forms.SplitContainer();
            this.confTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.itmIDLabel = new System.Windows.Forms.Label();
            this.itmNameLabel = new System.Windows.Forms.Label();
            this.itmAliasLabel = new System.Windows.Forms.Label();
            this.itmNameChkLabel = new System.Windows.Forms.Label();
            this.slaveIDLabel = new System.Windows.Forms.Label();
            this.itmAddrLabel = new System.Windows.Forms.Label();
            this.itmTypeLabel = new System.Windows.Forms.Label();
            this.FuncCodeLabel = new System.Windows.Forms.Label();
            this.itmIDTextBox = new System.Windows.Forms.TextBox();
            this.itmNameTextBox = new System.Windows.Forms.TextBox();
            this.itmAliasTextBox = new System.Windows.Forms.TextBox();
            this.slaveIDTextBox = new System.Windows.Forms.TextBox();
            this.itmAddrTextBox = new System.Windows.Forms.TextBox();
            this.itmTypeComboBox = new System.Windows.Forms.ComboBox();
            this.FuncCodeComboBox = new System.Windows.Forms.ComboBox();
            this.slaveIDChkLabel = new System.Windows.Forms.Label();
            this.itmAliasChkLabel = new System.Windows.Forms.Label();
            this.itmAddrChkLabel = new System.Windows.Forms.Label();
            this.itmFreqLabel = new System.Windows.Forms.Label();
            this.itmFreqTextBox = new System.Windows.Forms.TextBox();
            this.itmFreqChkLabel = new System.Windows.Forms.Label();
            this.confTableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.extraAChkLabel = new System.Windows.Forms.Label();
            this.itmExtraLabel = new System.Windows.Forms.Label();
            this.reportLabel = new System.Windows.Forms.Label();
            this.EdianLabel = new System.Windows.Forms.Label();
            this.itmOPComboBox = new System.Windows.Forms.ComboBox();
            this.extraATextBox = new System.Windows.Forms.TextBox();
            this.extraBTextBox = new System.Windows.Forms.TextBox();
            this.ReportCheckBox = new System.Windows.Forms.CheckBox();
            this.EdianCheckBox = new System.Windows.Forms.CheckBox();
            this.RWLabel = new System.Windows.Forms.Label();
            this.alterReportLabel = new System.Windows.Forms.Label();
            this.RWCheckBox = new System.Windows.Forms.CheckBox();
            this.AlterPostCheckBox = new System.Windows.Forms.CheckBox();
            this.extraBChkLabel = new System.Windows.Forms.Label();
            this.BCDLabel = new System.Windows.Forms.Label();
            this.BCDCheckBox = new System.Windows.Forms.CheckBox();
            this.btmTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.OKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confSplitContainer)).BeginInit();
            this.confSplitContainer.Panel1.SuspendLayout();
            this.confSplitContainer.Panel2.SuspendLayout();
            this.confSplitContainer.SuspendLayout();
            this.confTableLayoutPanel1.SuspendLayout();
            this.confTableLayoutPanel2.SuspendLayout();
            this.btmTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.confSplitContainer);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.btmTableLayoutPanel);
            // 
            // confSplitContainer
            // 
            resources.ApplyResources(this.confSplitContainer, "confSplitContainer");
            this.confSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.confSplitContainer.Name = "confSplitContainer";
            // 
            // confSplitContainer.Panel1
            // 
            this.confSplitContainer.Panel1.Controls.Add(this.confTableLayoutPanel1);
            // 
            // confSplitContainer.Panel2
            // 
            this.confSplitContainer.Panel2.Controls.Add(this.confTableLayoutPanel2);
            // 
            // confTableLayoutPanel1
            // 
            resources.ApplyResources(this.confTableLayoutPanel1, "confTableLayoutPanel1");
            this.confTableLayoutPanel1.Controls.Add(this.itmIDLabel, 0, 1);
            this.confTableLayoutPanel1.Controls.Add(this.itmNameLabel, 0, 2);
            this.confTableLayoutPanel1.Controls.Add(this.itmAliasLabel, 0, 3);
            this.confTableLayoutPanel1.Controls.Add(this.itmNameChkLabel, 2, 2);
            this.confTableLayoutPanel1.Controls.Add(this.slaveIDLabel, 0, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrLabel, 0, 5);
            this.confTableLayoutPanel1.Controls.Add(this.itmTypeLabel, 0, 6);
            this.confTableLayoutPanel1.Controls.Add(this.FuncCodeLabel, 0, 7);
            this.confTableLayoutPanel1.Controls.Add(this.itmIDTextBox, 1, 1);
            this.confTableLayoutPanel1.Controls.Add(this.itmNameTextBox, 1, 2);
            this.confTableLayoutPanel1.Controls.Add(this.itmAliasTextBox, 1, 3);
            this.confTableLayoutPanel1.Controls.Add(this.slaveIDTextBox, 1, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrTextBox, 1, 5);
            this.confTableLayoutPanel1.Controls.Add(this.itmTypeComboBox, 1, 6);
            this.confTableLayoutPanel1.Controls.Add(this.FuncCodeComboBox, 1, 7);
            this.confTableLayoutPanel1.Controls.Add(this.slaveIDChkLabel, 2, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmAliasChkLabel, 2, 3);
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrChkLabel, 2, 5);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqLabel, 0, 8);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqTextBox, 1, 8);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqChkLabel, 2, 8);
            this.confTableLayoutPanel1.Name = "confTableLayoutPanel1";
            // 
            // itmIDLabel
            // 
            resources.ApplyResources(this.itmIDLabel, "itmIDLabel");
            this.itmIDLabel.Name = "itmIDLabel";
            // 
            // itmNameLabel
            // 
            resources.ApplyResources(this.itmNameLabel, "itmNameLabel");
            this.itmNameLabel.Name = "itmNameLabel";
            // 
            // itmAliasLabel
            // 
            resources.ApplyResources(this.itmAliasLabel, "itmAliasLabel");
            this.itmAliasLabel.Name = "itmAliasLabel";
            // 
            // itmNameChkLabel
            // 
            resources.ApplyResources(this.itmNameChkLabel, "itmNameChkLabel");
            this.itmNameChkLabel.ForeColor = System.Drawing.Color.Red;
            this.itmNameChkLabel.Name = "itmNameChkLabel";
            // 
            // slaveIDLabel
            // 
            resources.ApplyResources(this.slaveIDLabel, "slaveIDLabel");
            this.slaveIDLabel.Name = "slaveIDLabel";
            // 
            // itmAddrLabel
            // 
            resources.ApplyResources(this.itmAddrLabel, "itmAddrLabel");
            this.itmAddrLabel.Name = "itmAddrLabel";
            // 
            // itmTypeLabel
            // 
            resources.ApplyResources(this.itmTypeLabel, "itmTypeLabel");
            this.itmTypeLabel.Name = "itmTypeLabel";
            // 
            // FuncCodeLabel
            // 
            resources.ApplyResources(this.FuncCodeLabel, "FuncCodeLabel");
            this.FuncCodeLabel.Name = "FuncCodeLabel";
            // 
            // itmIDTextBox
            // 
            resources.ApplyResources(this.itmIDTextBox, "itmIDTextBox");
            this.itmIDTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.itmIDTextBox.Name = "itmIDTextBox";
            this.itmIDTextBox.ReadOnly = true;
            // 
            // itmNameTextBox
            // 
            resources.ApplyResources(this.itmNameTextBox, "itmNameTextBox");
            this.itmNameTextBox.Name = "itmNameTextBox";
            this.itmNameTextBox.Validated += new System.EventHandler(this.itmNameTextBox_Validated);
            // 
            // itmAliasTextBox
            // 
            resources.ApplyResources(this.itmAliasTextBox, "itmAliasTextBox");
            this.itmAliasTextBox.Name = "itmAliasTextBox";
            this.itmAliasTextBox.Validated += new System.EventHandler(this.itmAliasTextBox_Validated);
            // 
            // slaveIDTextBox
            // 
            resources.ApplyResources(this.slaveIDTextBox, "slaveIDTextBox");
            this.slaveIDTextBox.Name = "slaveIDTextBox";
            this.slaveIDTextBox.Validated += new System.EventHandler(this.slaveIDTextBox_Validated);
            // 
            // itmAddrTextBox
            // 
            resources.ApplyResources(this.itmAddrTextBox, "itmAddrTextBox");
            this.itmAddrTextBox.Name = "itmAddrTextBox";
            this.itmAddrTextBox.Validated += new System.EventHandler(this.itmAddrTextBox_Validated);
            // 
            // itmTypeComboBox
            // 
            resources.ApplyResources(this.itmTypeComboBox, "itmTypeComboBox");
            this.itmTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itmTypeComboBox.FormattingEnabled = true;
            this.itmTypeComboBox.Name = "itmTypeComboBox";
            // 
            // FuncCodeComboBox
            // 
            resources.ApplyResources(this.FuncCodeComboBox, "FuncCodeComboBox");
            this.FuncCodeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FuncCodeComboBox.FormattingEnabled = true;
            this.FuncCodeComboBox.Name = "FuncCodeComboBox";
            // 
            // slaveIDChkLabel
            // 
            resources.ApplyResources(this.slaveIDChkLabel, "slaveIDChkLabel");
            this.slaveIDChkLabel.ForeColor = System.Drawing.Color.Red;
            this.slaveIDChkLabel.Name = "slaveIDChkLabel";
            // 
            // itmAliasChkLabel
            // 
            resources.ApplyResources(this.itmAliasChkLabel, "itmAliasChkLabel");
            this.itmAliasChkLabel.ForeColor = System.Drawing.Color.Red;
            this.itmAliasChkLabel.Name = "itmAliasChkLabel";
            // 
            // itmAddrChkLabel
            // 
            resources.ApplyResources(this.itmAddrChkLabel, "itmAddrChkLabel");
            this.itmAddrChkLabel.ForeColor = System.Drawing.Color.Red;
            this.itmAddrChkLabel.Name = "itmAddrChkLabel";
            // 
            // itmFreqLabel
            // 
            resources.ApplyResources(this.itmFreqLabel, "itmFreqLabel");
            this.itmFreqLabel.Name = "itmFreqLabel";
            // 
            // itmFreqTextBox
            // 
            resources.ApplyResources(this.itmFreqTextBox, "itmFreqTextBox");
            this.itmFreqTextBox.Name = "itmFreqTextBox";
            this.itmFreqTextBox.Validated += new System.EventHandler(this.itmFreqTextBox_Validated);
            // 
            // itmFreqChkLabel
            // 
            resources.ApplyResources(this.itmFreqChkLabel, "itmFreqChkLabel");
            this.itmFreqChkLabel.ForeColor = System.Drawing.Color.Red;
            this.itmFreqChkLabel.Name = "itmFreqChkLabel";
            // 
            // confTableLayoutPanel2
            // 
            resources.ApplyResources(this.confTableLayoutPanel2, "confTableLayoutPanel2");
            this.confTableLayoutPanel2.Controls.Add(this.extraAChkLabel, 5, 0);
            this.confTableLayoutPanel2.Controls.Add(this.itmExtraLabel, 0, 0);
            this.confTableLayoutPanel2.Controls.Add(this.reportLabel, 0, 2);
            this.confTableLayoutPanel2.Controls.Add(this.EdianLabel, 0, 3);
            this.confTableLayoutPanel2.Controls.Add(this.itmOPComboBox, 1, 0);
            this.confTableLayoutPanel2.Controls.Add(this.extraATextBox, 3, 0);
            this.confTableLayoutPanel2.Controls.Add(this.extraBTextBox, 3, 1);
            this.confTableLayoutPanel2.Controls.Add(this.ReportCheckBox, 1, 2);
            this.confTableLayoutPanel2.Controls.Add(this.EdianCheckBox, 1, 3);
            this.confTableLayoutPanel2.Controls.Add(this.RWLabel, 2, 2);
            this.confTableLayoutPanel2.Controls.Add(this.alterReportLabel, 2, 3);
            this.confTableLayoutPanel2.Controls.Add(this.RWCheckBox, 4, 2);
            this.confTableLayoutPanel2.Controls.Add(this.AlterPostCheckBox, 4, 3);
            this.confTableLayoutPanel2.Controls.Add(this.extraBChkLabel, 5, 1);
            this.confTableLayoutPanel2.Controls.Add(this.BCDLabel, 0, 4);
            this.confTableLayoutPanel2.Controls.Add(this.BCDCheckBox, 1, 4);
            this.confTableLayoutPanel2.Name = "confTableLayoutPanel2";
            // 
            // extraAChkLabel
            // 
            resources.ApplyResources(this.extraAChkLabel, "extraAChkLabel");
            this.extraAChkLabel.ForeColor = System.Drawing.Color.Red;
            this.extraAChkLabel.Name = "extraAChkLabel";
            // 
            // itmExtraLabel
            // 
            resources.ApplyResources(this.itmExtraLabel, "itmExtraLabel");
            this.itmExtraLabel.Name = "itmExtraLabel";
            this.confTableLayoutPanel2.SetRowSpan(this.itmExtraLabel, 2);
            // 
            // reportLabel
            // 
            resources.ApplyResources(this.reportLabel, "reportLabel");
            this.reportLabel.Name = "reportLabel";
            // 
            // EdianLabel
            // 
            resources.ApplyResources(this.EdianLabel, "EdianLabel");
            this.EdianLabel.Name = "EdianLabel";
            // 
            // itmOPComboBox
            // 
            resources.ApplyResources(this.itmOPComboBox, "itmOPComboBox");
            this.confTableLayoutPanel2.SetColumnSpan(this.itmOPComboBox, 2);
            this.itmOPComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itmOPComboBox.FormattingEnabled = true;
            this.itmOPComboBox.Name = "itmOPComboBox";
            this.itmOPComboBox.SelectionChangeCommitted += new System.EventHandler(this.itmOPComboBox_SelectionChangeCommitted);
            // 
            // extraATextBox
            // 
            resources.ApplyResources(this.extraATextBox, "extraATextBox");
            this.confTableLayoutPanel2.SetColumnSpan(this.extraATextBox, 2);
            this.extraATextBox.Name = "extraATextBox";
            this.extraATextBox.Validated += new System.EventHandler(this.extraATextBox_Validated);
            // 
            // extraBTextBox
            // 
            resources.ApplyResources(this.extraBTextBox, "extraBTextBox");
            this.confTableLayoutPanel2.SetColumnSpan(this.extraBTextBox, 2);
            this.extraBTextBox.Name = "extraBTextBox";
            this.extraBTextBox.Validated += new System.EventHandler(this.extraBTextBox_Validated);
            // 
            // ReportCheckBox
            // 
            resources.ApplyResources(this.ReportCheckBox, "ReportCheckBox");
            this.ReportCheckBox.Name = "ReportCheckBox";
            this.ReportCheckBox.UseVisualStyleBackColor = true;
            // 
            // EdianCheckBox
            // 
            resources.ApplyResources(this.EdianCheckBox, "EdianCheckBox");
            this.EdianCheckBox.Name = "EdianCheckBox";
            this.EdianCheckBox.UseVisualStyleBackColor = true;
            // 
            // RWLabel
            // 
            resources.ApplyResources(this.RWLabel, "RWLabel");
            this.confTableLayoutPanel2.SetColumnSpan(this.RWLabel, 2);
            this.RWLabel.Name = "RWLabel";
            // 
            // alterReportLabel
            // 
            resources.ApplyResources(this.alterReportLabel, "alterReportLabel");
            this.confTableLayoutPanel2.SetColumnSpan(this.alterReportLabel, 2);
            this.alterReportLabel.Name = "alterReportLabel";
            // 
            // RWCheckBox
            // 
            resources.ApplyResources(this.RWCheckBox, "RWCheckBox");
            this.RWCheckBox.Name = "RWCheckBox";
            this.RWCheckBox.UseVisualStyleBackColor = true;
            // 
            // AlterPostCheckBox
            // 
            resources.ApplyResources(this.AlterPostCheckBox, "AlterPostCheckBox");
            this.AlterPostCheckBox.Name = "AlterPostCheckBox";
            this.AlterPostCheckBox.UseVisualStyleBackColor = true;
            // 
            // extraBChkLabel
            // 
            resources.ApplyResources(this.extraBChkLabel, "extraBChkLabel");
            this.extraBChkLabel.ForeColor = System.Drawing.Color.Red;
            this.extraBChkLabel.Name = "extraBChkLabel";
            // 
            // BCDLabel
            // 
            resources.ApplyResources(this.BCDLabel, "BCDLabel");
            this.BCDLabel.Name = "BCDLabel";
            // 
            // BCDCheckBox
            // 
            resources.ApplyResources(this.BCDCheckBox, "BCDCheckBox");
            this.BCDCheckBox.Name = "BCDCheckBox";
            this.BCDCheckBox.UseVisualStyleBackColor = true;
            // 
            // btmTableLayoutPanel
            // 
            resources.ApplyResources(this.btmTableLayoutPanel, "btmTableLayoutPanel");
            this.btmTableLayoutPanel.Controls.Add(this.OKButton, 0, 0);
            this.btmTableLayoutPanel.Name = "btmTableLayoutPanel";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.btmTableLayoutPanel.SetColumnSpan(this.OKButton, 2);
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ModbusRTUItmForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ModbusRTUItmForm";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.confSplitContainer.Panel1.ResumeLayout(false);
            this.confSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.confSplitContainer)).EndInit();
            this.confSplitContainer.ResumeLayout(false);
            this.confTableLayoutPanel1.ResumeLayout(false);
            this.confTableLayoutPanel1.PerformLayout();
            this.confTableLayoutPanel2.ResumeLayout(false);
            this.confTableLayoutPanel2.PerformLayout();
            this.btmTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// The control fields are created in InitializeComponent. Both split containers fix Panel2,
        /// so the lower parts keep their size when the form resizes.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.SplitContainer confSplitContainer;
        private System.Windows.Forms.TableLayoutPanel confTableLayoutPanel1;
        private System.Windows.Forms.Label itmIDLabel;
        private System.Windows.Forms.Label itmNameLabel;
        private System.Windows.Forms.Label itmAliasLabel;
        /// <summary>
        /// Red check labels like this one are shown or hidden, and given their text, only by the
        /// matching Check method.
        /// </summary>
        private System.Windows.Forms.Label itmNameChkLabel;
        private System.Windows.Forms.Label slaveIDLabel;
        private System.Windows.Forms.Label itmAddrLabel;
        private System.Windows.Forms.Label itmTypeLabel;
        private System.Windows.Forms.Label FuncCodeLabel;
        /// <summary>
        /// Read-only, so the user can't change the ID.
        /// </summary>
        private System.Windows.Forms.TextBox itmIDTextBox;
        private System.Windows.Forms.TextBox itmNameTextBox;
        private System.Windows.Forms.TextBox itmAliasTextBox;
        private System.Windows.Forms.TextBox slaveIDTextBox;
        private System.Windows.Forms.TextBox itmAddrTextBox;
        /// <summary>
        /// Both combo boxes are DropDownList, so only entries from the bound dictionaries can be
        /// chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox itmTypeComboBox;
        private System.Windows.Forms.ComboBox FuncCodeComboBox;
        private System.Windows.Forms.Label slaveIDChkLabel;
        private System.Windows.Forms.Label itmAliasChkLabel;
        private System.Windows.Forms.Label itmAddrChkLabel;
        private System.Windows.Forms.Label itmFreqLabel;
        private System.Windows.Forms.TextBox itmFreqTextBox;
        private System.Windows.Forms.Label itmFreqChkLabel;
        private System.Windows.Forms.TableLayoutPanel confTableLayoutPanel2;
        private System.Windows.Forms.Label itmExtraLabel;
        private System.Windows.Forms.Label reportLabel;
        private System.Windows.Forms.Label EdianLabel;
        /// <summary>
        /// Only SelectionChangeCommitted is wired here, and it fires on a user's choice, not when
        /// the constructor sets Text. That is why the constructor sets the A and B enabled states
        /// itself.
        /// </summary>
        private System.Windows.Forms.ComboBox itmOPComboBox;
        private System.Windows.Forms.TextBox extraATextBox;
        private System.Windows.Forms.TextBox extraBTextBox;
        private System.Windows.Forms.CheckBox ReportCheckBox;
        private System.Windows.Forms.CheckBox EdianCheckBox;
        private System.Windows.Forms.Label RWLabel;
        private System.Windows.Forms.Label alterReportLabel;
        private System.Windows.Forms.CheckBox RWCheckBox;
        private System.Windows.Forms.CheckBox AlterPostCheckBox;
        private System.Windows.Forms.Label extraAChkLabel;
        private System.Windows.Forms.Label extraBChkLabel;
        private System.Windows.Forms.TableLayoutPanel btmTableLayoutPanel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label BCDLabel;
        private System.Windows.Forms.CheckBox BCDCheckBox;
    }
}
