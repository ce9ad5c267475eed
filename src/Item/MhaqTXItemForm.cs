/*
 * Edits one data item in place through a dialog. The constructor copies the MhaqTXItemGrid fields
 * into text boxes and into two combo boxes bound to dictionaries. The Validated handlers re-check
 * a single field when focus leaves it, and the OK click runs every check before writing the
 * trimmed values back into the same object. Each Check method returns a verdict and also shows or
 * hides its red marker label, so calling it changes the screen. The operation chosen in
 * itmOPComboBox decides which extra text boxes are enabled and saved: linear, none, or anything
 * else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElroTia.DataClass;
using ElroTia.Config;
using ElroTia.Properties;

namespace ElroTia.Item
{
    /// <summary>
    /// Nothing is copied. The caller's MhaqTXItemGrid object is the one modified, and
    /// DialogResult.OK tells the caller the edit was accepted.
    /// </summary>
    public class MhaqTXItemForm : ItemBaseForm
    {
        /// <summary>
        /// Set only by the two-argument constructor. CheckName reads its old name and
        /// OKButton_Click writes the result into it.
        /// </summary>
        MhaqTXItemGrid m_cGItem = null;
        private IContainer components = null;
        private Label itmIDLabel;
        private Label itmNameLabel;
        private Label itmAliasLabel;
        private TextBox itmIDTextBox;
        private TextBox itmNameTextBox;
        private TextBox itmAliasTextBox;
        private Label itmAddrLabel;
        private Label itmTypeLabel;
        private TextBox itmAddrTextBox;
        private ComboBox itmTypeComboBox;
        private Label itmFreqLabel;
        private TextBox itmFreqTextBox;
        private CheckBox RWCheckBox;
        private Label ReportLabel;
        private CheckBox ReportCheckBox;
        private Label RWLabel;
        private Button OKButton;
        private Label itmExtraLabel;
        private ComboBox itmOPComboBox;
        private TextBox extraATextBox;
        private TextBox extraBTextBox;
        private Label itmNameChkLabel;
        private Label itmAliasChkLabel;
        private Label itmAddrChkLabel;
        private Label itmFreqChkLabel;
        private Label extraAChkLabel;
        private Label extraBChkLabel;
        /// <summary>
        /// Only builds the controls. No item is attached and the combo boxes get no data source.
        /// </summary>
        public MhaqTXItemForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// lNames holds the names already in use, for the duplicate check in CheckName. Fields are
        /// filled after InitializeComponent because the controls don't exist before it runs.
        /// </summary>
        public MhaqTXItemForm(MhaqTXItemGrid cGItem, List<string> lNames)
        {
            InitializeComponent();
            //初始化控件
            this.itmIDTextBox.Text = cGItem.ItmID;
            this.itmNameTextBox.Text = cGItem.ItmName;
            this.itmAliasTextBox.Text = cGItem.ItmAlias;
            this.itmAddrTextBox.Text = cGItem.ItmAddr;
            // Wrapping the dictionary in a BindingSource lists its KeyValuePair entries. The text
            // shown comes from Value and the selected value from Key.
            this.itmTypeComboBox.DataSource = new BindingSource(ItemGridData.s_dicType, null);
            this.itmTypeComboBox.DisplayMember = "Value";
            this.itmTypeComboBox.ValueMember = "Key";
            // Assigning Text picks the list entry whose displayed Value matches the stored string.
            // The saved item stores display text, not keys.
            this.itmTypeComboBox.Text = cGItem.ItmType;
            this.itmOPComboBox.DataSource = new BindingSource(ItemGridData.s_dicExtra, null);
            this.itmOPComboBox.DisplayMember = "Value";
            this.itmOPComboBox.ValueMember = "Key";
            this.itmOPComboBox.Text = cGItem.Mathop;
            // Mathop is compared with the dictionary's display strings. Linear uses both extra
            // values, none uses neither, and every other operation uses only value A.
            if (cGItem.Mathop.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                this.extraATextBox.Enabled = true;
                this.extraBTextBox.Enabled = true;
                this.extraATextBox.Text = cGItem.MathValA;
                this.extraBTextBox.Text = cGItem.MathValB;
            }
            else if (cGItem.Mathop.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_NONE]))
            {
                this.extraATextBox.Enabled = false;
                this.extraBTextBox.Enabled = false;
            }
            else
            {
                this.extraATextBox.Enabled = true;
                this.extraATextBox.Text = cGItem.MathValA;
                this.extraBTextBox.Enabled = false;
            }
            this.itmFreqTextBox.Text = cGItem.Freq;
            this.ReportCheckBox.Checked = cGItem.Report;
            this.RWCheckBox.Checked = cGItem.RW;
            this.m_cGItem = cGItem;
            this.m_lNames = lNames;
        }
        /// <summary>
        /// 检查点名称输入是否合法
        /// </summary>
        /// <returns></returns>
        bool CheckName()
        {
            bool bOccur = false;
            //判断名称的合法性
            string strName = this.itmNameTextBox.Text;
            // Only trailing whitespace is removed, so leading spaces stay part of the name, just
            // as OKButton_Click stores it.
            strName = strName.TrimEnd();
            // DetectNameText is still called even when the name turns out to be a duplicate. Its
            // result is only shown after the duplicate test passes, so the duplicate message takes
            // priority.
            int nRes = ConfFormGuide.DetectNameText(strName, 29, out bOccur);
            //如果名称有变化，且和其他的重名
            if (!m_cGItem.ItmName.Equals(strName) && m_lNames.Contains(strName))
            {
                this.itmNameChkLabel.Visible = true;
                this.itmNameChkLabel.Text = "*" + Resources.ErrTipNameRepeat;
                return false;
            }
            //显示检查结果
            this.itmNameChkLabel.Visible = bOccur;
            if (bOccur)
            {
                this.itmNameChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes];
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查预留输入是否合法
        /// </summary>
        /// <returns></returns>
        bool CheckAlias()
        {
            bool bOccur = false;
            //判断名称的合法性
            string strAlias = this.itmAliasTextBox.Text;
            strAlias = strAlias.TrimEnd();
            // An empty alias is accepted as the default. The marker is hidden and the format check
            // is skipped.
            if (strAlias.Length == 0)   //缺省值
            {
                this.itmAliasChkLabel.Visible = false;
                return true;
            }
            int nRes = ConfFormGuide.DetectNameText(strAlias, 29, out bOccur);
            //显示检查结果
            this.itmAliasChkLabel.Visible = bOccur;
            if (bOccur)
            {
                this.itmAliasChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes];
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查地址输入是否合法
        /// </summary>
        /// <returns></returns>
        bool CheckAddr()
        {
            string strAddr = this.itmAddrTextBox.Text;
            strAddr = strAddr.Trim();
            bool bOccur = string.IsNullOrEmpty(strAddr);
            this.itmAddrChkLabel.Visible = bOccur;
            // The marker text is assigned on every call, but it is only visible when the trimmed
            // address is empty. Example: "   " trims to "" and fails.
            this.itmAddrChkLabel.Text = "*" + ConfFormGuide.s_dicError[(int)ConfFormGuide.bINPUTERROR.EMPTY];
            return !bOccur;
        }
        /// <summary>
        /// 检查频率输入是否合法
        /// </summary>
        /// <returns></returns>
        bool CheckFreq()
        {
            bool bOccur = false;
            // The text is trimmed, then it must match digits that don't start with zero, then fall
            // between ItemFreqMin and uint.MaxValue. Example: "0" or "015" fails the pattern,
            // while "20" goes on to the range test.
            int nRes = ConfFormGuide.DetectNumRange(this.itmFreqTextBox.Text.Trim(), @"^[1-9][0-9]*$", (uint)SESettings.Default.ItemFreqMin, uint.MaxValue, out bOccur);
            this.itmFreqChkLabel.Visible = bOccur;
            if (bOccur)
            {
                this.itmFreqChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes];
                // For result codes 3 and 4 the allowed range is appended to the message, so the
                // user sees the bounds.
                if (nRes == 3 || nRes == 4)
                {
                    this.itmFreqChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes] + "(" + SESettings.Default.ItemFreqMin.ToString() + "~" + uint.MaxValue.ToString() + ")";
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查输入数据的合法性
        /// </summary>
        /// <returns></returns>
        bool CheckInput()
        {
            // The && chain stops at the first failing check. Only that field's marker is
            // refreshed, and later fields keep whatever marker they showed before.
            if (this.CheckName() && this.CheckAlias() && this.CheckAddr() && this.CheckFreq() && CheckExtraA() && CheckExtraB() && CheckStringType())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检查第一个附加项输入是否合法
        /// </summary>
        /// <returns></returns>
        bool CheckExtraA()
        {
            bool bOccur;
            string str = this.extraATextBox.Text;
            str = str.Trim();
            int nRes = 0;
            // Value A is checked as a signed decimal for the rate and linear operations, and as a
            // hexadecimal literal for mask. Any other operation accepts it without checking.
            // Example: "-1.5" and "0" pass the decimal pattern, but "01" and ".5" fail it.
            if (this.itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_RATE]) ||
                this.itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                nRes = ConfFormGuide.DetectTextFormat(str, @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bOccur);
                //显示检查结果
                this.extraAChkLabel.Visible = bOccur;
                if (bOccur)
                {
                    this.extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes];
                    if (nRes == 3)
                    {
                        this.extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes] + Resources.ErrTipIntOrF;
                    }
                    return false;
                }
            }
            else if (this.itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_MASK]))
            {
                // The hex pattern needs a 0x or 0X prefix. Example: "0x1F" passes and "1F" fails.
                nRes = ConfFormGuide.DetectTextFormat(str, @"0[xX][0-9a-fA-F]+$", 10, out bOccur);
                //显示检查结果
                this.extraAChkLabel.Visible = bOccur;
                if (bOccur)
                {
                    this.extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes];
                    if (nRes == 3)
                    {
                        this.extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes] + Resources.ErrTipHex;
                    }
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检查第二个附加项输入是否合法
        /// </summary>
        /// <returns></returns>
        bool CheckExtraB()
        {
            bool bOccur;
            string str = this.extraBTextBox.Text;
            str = str.Trim();
            int nRes = 0;
            // Value B is checked only for the linear operation, because that is the only case
            // where it is enabled and saved.
            if (this.itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                nRes = ConfFormGuide.DetectTextFormat(str, @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bOccur);
                //显示检查结果
                this.extraBChkLabel.Visible = bOccur;
                if (bOccur)
                {
                    this.extraBChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes];
                    if (nRes == 3)
                    {
                        this.extraBChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRes] + Resources.ErrTipIntOrF;
                    }
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Ties one type entry to one operation entry in both directions. That type requires that
        /// operation, and every other type rejects it. The message goes into extraAChkLabel and
        /// overwrites any text CheckExtraA left there.
        /// </summary>
        bool CheckStringType()
        {
            if (string.Equals(this.itmTypeComboBox.Text, ItemGridData.s_dicType[11]))
            {
                if (this.itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[4]))
                {
                    return true;
                }
                else
                {
                    this.extraAChkLabel.Visible = true;
                    this.extraAChkLabel.Text = "*请选择字符串长度";
                    return false;
                }
            }
            else
            {
                if (this.itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[4]))
                {
                    this.extraAChkLabel.Visible = true;
                    this.extraAChkLabel.Text = "*非字符串类型不支持该选项";
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Because CheckInput runs first, a field the user never left through Validated is still
        /// checked before anything is written.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            //点击确定之前，再判断是否有输入错误
            if (!this.CheckInput())
            {
                return;
            }
            //清除两端多余的空格
            m_cGItem.ItmName = this.itmNameTextBox.Text.TrimEnd();
            m_cGItem.ItmAlias = this.itmAliasTextBox.Text.TrimEnd();
            m_cGItem.ItmAddr = this.itmAddrTextBox.Text.Trim();
            m_cGItem.ItmType = this.itmTypeComboBox.Text;
            m_cGItem.Mathop = this.itmOPComboBox.Text;
            // The extra values are cleared to match the operation, so values left over from a
            // previously chosen operation are not saved.
            if (this.itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                m_cGItem.MathValA = this.extraATextBox.Text.Trim();
                m_cGItem.MathValB = this.extraBTextBox.Text.Trim();
            }
            else if (this.itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_NONE]))
            {
                m_cGItem.MathValA = "";
                m_cGItem.MathValB = "";
            }
            else
            {
                m_cGItem.MathValA = this.extraATextBox.Text.Trim();
                m_cGItem.MathValB = "";
            }
            m_cGItem.Freq = this.itmFreqTextBox.Text;
            m_cGItem.RW = this.RWCheckBox.Checked;
            m_cGItem.Report = this.ReportCheckBox.Checked;
            // Setting DialogResult before Close lets a caller that used ShowDialog tell OK apart
            // from closing the window.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// These handlers run after a control loses focus and passes validation. They only update
        /// the markers; OKButton_Click re-checks everything anyway.
        /// </summary>
        private void itmNameTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckName();
        }

        private void itmAliasTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckAlias();
        }

        private void itmAddrTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckAddr();
        }

        private void itmFreqTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckFreq();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user changes the selection, so setting Text
        /// in the constructor does not trigger it. Markers are hidden here because earlier errors
        /// may refer to a field that has just been disabled.
        /// </summary>
        private void itmOPComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                this.extraBTextBox.Enabled = true;
                this.extraATextBox.Enabled = true;
                this.extraAChkLabel.Visible = false;
                this.extraBChkLabel.Visible = false;
                return;
            }
            if (((ComboBox)sender).Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_NONE]))
            {
                this.extraATextBox.Enabled = false;
                this.extraBTextBox.Enabled = false;
                this.extraAChkLabel.Visible = false;
                this.extraBChkLabel.Visible = false;
                return;
            }
            this.extraATextBox.Enabled = true;
            this.extraBTextBox.Enabled = false;
            this.extraAChkLabel.Visible = false;
            this.extraBChkLabel.Visible = false;
        }

        /// <summary>
        /// components owns designer-created non-control components. The controls themselves are
        /// released by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from the form's resource file through ApplyResources.
        /// DropDownList makes both combo boxes accept only list entries, so their Text is always
        /// one of the dictionary values.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MhaqTXItemForm));
            this.itmIDLabel = new Label();
            this.itmNameLabel = new Label();
            this.itmAliasLabel = new Label();
            this.itmIDTextBox = new TextBox();
            this.itmNameTextBox = new TextBox();
            this.itmAliasTextBox = new TextBox();
            this.itmAddrLabel = new Label();
            this.itmTypeLabel = new Label();
            this.itmAddrTextBox = new TextBox();
            this.itmTypeComboBox = new ComboBox();
            this.itmFreqLabel = new Label();
            this.itmFreqTextBox = new TextBox();
            this.RWCheckBox = new CheckBox();
            this.ReportLabel = new Label();
            this.ReportCheckBox = new CheckBox();
            this.RWLabel = new Label();
            this.OKButton = new Button();
            this.itmExtraLabel = new Label();
            this.itmOPComboBox = new ComboBox();
            this.extraATextBox = new TextBox();
            this.extraBTextBox = new TextBox();
            this.itmNameChkLabel = new Label();
            this.itmAliasChkLabel = new Label();
            this.itmAddrChkLabel = new Label();
            this.itmFreqChkLabel = new Label();
            this.extraAChkLabel = new Label();
            this.extraBChkLabel = new Label();
            this.SuspendLayout();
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
            // itmIDTextBox
            // 
            this.itmIDTextBox.Cursor = Cursors.IBeam;
            resources.ApplyResources(this.itmIDTextBox, "itmIDTextBox");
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
            // itmAddrTextBox
            // 
            resources.ApplyResources(this.itmAddrTextBox, "itmAddrTextBox");
            this.itmAddrTextBox.Name = "itmAddrTextBox";
            this.itmAddrTextBox.Validated += new System.EventHandler(this.itmAddrTextBox_Validated);
            // 
            // itmTypeComboBox
            // 
            this.itmTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.itmTypeComboBox, "itmTypeComboBox");
            this.itmTypeComboBox.FormattingEnabled = true;
            this.itmTypeComboBox.Name = "itmTypeComboBox";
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
            // RWCheckBox
            // 
            resources.ApplyResources(this.RWCheckBox, "RWCheckBox");
            this.RWCheckBox.Name = "RWCheckBox";
            this.RWCheckBox.UseVisualStyleBackColor = true;
            // 
            // ReportLabel
            // 
            resources.ApplyResources(this.ReportLabel, "ReportLabel");
            this.ReportLabel.Name = "ReportLabel";
            // 
            // ReportCheckBox
            // 
            resources.ApplyResources(this.ReportCheckBox, "ReportCheckBox");
            this.ReportCheckBox.Name = "ReportCheckBox";
            this.ReportCheckBox.UseVisualStyleBackColor = true;
            // 
            // RWLabel
            // 
            resources.ApplyResources(this.RWLabel, "RWLabel");
            this.RWLabel.Name = "RWLabel";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // itmExtraLabel
            // 
            resources.ApplyResources(this.itmExtraLabel, "itmExtraLabel");
            this.itmExtraLabel.Name = "itmExtraLabel";
            // 
            // itmOPComboBox
            // 
            this.itmOPComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.itmOPComboBox, "itmOPComboBox");
            this.itmOPComboBox.FormattingEnabled = true;
            this.itmOPComboBox.Name = "itmOPComboBox";
            this.itmOPComboBox.SelectionChangeCommitted += new EventHandler(this.itmOPComboBox_SelectionChangeCommitted);
            // 
            // extraATextBox
            // 
            resources.ApplyResources(this.extraATextBox, "extraATextBox");
            this.extraATextBox.Name = "extraATextBox";
            // 
            // extraBTextBox
            // 
            resources.ApplyResources(this.extraBTextBox, "extraBTextBox");
            this.extraBTextBox.Name = "extraBTextBox";
            // 
            // itmNameChkLabel
            // 
            resources.ApplyResources(this.itmNameChkLabel, "itmNameChkLabel");
            this.itmNameChkLabel.ForeColor = Color.Red;
            this.itmNameChkLabel.Name = "itmNameChkLabel";
            // 
            // itmAliasChkLabel
            // 
            resources.ApplyResources(this.itmAliasChkLabel, "itmAliasChkLabel");
            this.itmAliasChkLabel.ForeColor = Color.Red;
            this.itmAliasChkLabel.Name = "itmAliasChkLabel";
            // 
            // itmAddrChkLabel
            // 
            resources.ApplyResources(this.itmAddrChkLabel, "itmAddrChkLabel");
            this.itmAddrChkLabel.ForeColor = Color.Red;
            this.itmAddrChkLabel.Name = "itmAddrChkLabel";
            // 
            // itmFreqChkLabel
            // 
            resources.ApplyResources(this.itmFreqChkLabel, "itmFreqChkLabel");
            this.itmFreqChkLabel.ForeColor = Color.Red;
            this.itmFreqChkLabel.Name = "itmFreqChkLabel";
            // 
            // extraAChkLabel
            // 
            resources.ApplyResources(this.extraAChkLabel, "extraAChkLabel");
            this.extraAChkLabel.ForeColor = Color.Red;
            this.extraAChkLabel.Name = "extraAChkLabel";
            // 
            // extraBChkLabel
            // 
            resources.ApplyResources(this.extraBChkLabel, "extraBChkLabel");
            this.extraBChkLabel.ForeColor = Color.Red;
            this.extraBChkLabel.Name = "extraBChkLabel";
            // 
            // MhaqTXItemForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.extraBChkLabel);
            this.Controls.Add(this.extraAChkLabel);
            this.Controls.Add(this.itmFreqChkLabel);
            this.Controls.Add(this.itmAddrChkLabel);
            this.Controls.Add(this.itmAliasChkLabel);
            this.Controls.Add(this.itmNameChkLabel);
            this.Controls.Add(this.itmExtraLabel);
            this.Controls.Add(this.itmOPComboBox);
            this.Controls.Add(this.extraATextBox);
            this.Controls.Add(this.extraBTextBox);
            this.Controls.Add(this.itmAddrLabel);
            this.Controls.Add(this.itmTypeLabel);
            this.Controls.Add(this.itmAddrTextBox);
            this.Controls.Add(this.itmTypeComboBox);
            this.Controls.Add(this.itmFreqLabel);
            this.Controls.Add(this.itmFreqTextBox);
            this.Controls.Add(this.RWCheckBox);
            this.Controls.Add(this.ReportLabel);
            this.Controls.Add(this.ReportCheckBox);
            this.Controls.Add(this.RWLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.itmIDLabel);
            this.Controls.Add(this.itmNameLabel);
            this.Controls.Add(this.itmAliasLabel);
            this.Controls.Add(this.itmIDTextBox);
            this.Controls.Add(this.itmNameTextBox);
            this.Controls.Add(this.itmAliasTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "MhaqTXItemForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
