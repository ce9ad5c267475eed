/*
 * Edits one DL/T 645 point-table record in a dialog: the second constructor copies a
 * DLT645ItemGrid into the controls, the user edits them, and OKButton_Click writes the values back
 * only after every check passes. Each Check method reads one control, runs a ConfFormGuide test,
 * and shows or hides that field's red label with the message. The Validated handlers run the same
 * checks as the user leaves each field, so errors appear early. The data-code combo box and text
 * box are kept in step through DetectDataCode and m_strDataTag, and the operation combo box
 * decides which extra-value boxes are enabled and checked.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using ElroTia.Config;
using ElroTia.DataClass;


namespace ElroTia.Item
{
    /// <summary>
    /// 点表配置窗体类
    /// </summary>
    public partial class DLT645ItmForm : ItemBaseForm
    {
        #region 成员变量
        /// <summary>
        /// DLT645点表记录
        /// </summary>
        private DLT645ItemGrid m_cGItem;

        /// <summary>
        /// 数据标识
        /// </summary>
        private string m_strDataTag;

        /// <summary>
        /// DLT645规约2007数据标识
        /// </summary>
        private static Dictionary<uint, string> s_dicDataCode = new Dictionary<uint, string>()
        {
	        {0x00000000,   Properties.DriverResource.DLTActiveTotalPower},
	        {0x00000100,   Properties.DriverResource.DLTActiveTotalPower1},
	        {0x00000200,   Properties.DriverResource.DLTActiveTotalPower2},
	        {0x00000300,   Properties.DriverResource.DLTActiveTotalPower3},
	        {0x00000400,   Properties.DriverResource.DLTActiveTotalPower4},
	        {0x00000500,   Properties.DriverResource.DLTActiveTotalPower5},
	        {0x00000600,   Properties.DriverResource.DLTActiveTotalPower6},
	        {0x00000700,   Properties.DriverResource.DLTActiveTotalPower7},
	        {0x00000800,   Properties.DriverResource.DLTActiveTotalPower8},
	
	        {0x00010000,   Properties.DriverResource.DLTPositiveActiveTotalPower},
	        {0x00010100,   Properties.DriverResource.DLTPositiveActiveTotalPower1},
	        {0x00010200,   Properties.DriverResource.DLTPositiveActiveTotalPower2},
	        {0x00010300,   Properties.DriverResource.DLTPositiveActiveTotalPower3},
	        {0x00010400,   Properties.DriverResource.DLTPositiveActiveTotalPower4},
	        {0x00010500,   Properties.DriverResource.DLTPositiveActiveTotalPower5},
	        {0x00010600,   Properties.DriverResource.DLTPositiveActiveTotalPower6},
	        {0x00010700,   Properties.DriverResource.DLTPositiveActiveTotalPower7},
	        {0x00010800,   Properties.DriverResource.DLTPositiveActiveTotalPower8},
	
	        {0x00020000,   Properties.DriverResource.DLTReverseActiveTotalPower},
	        {0x00020100,   Properties.DriverResource.DLTReverseActiveTotalPower1},
	        {0x00020200,   Properties.DriverResource.DLTReverseActiveTotalPower2},
	        {0x00020300,   Properties.DriverResource.DLTReverseActiveTotalPower3},
	        {0x00020400,   Properties.DriverResource.DLTReverseActiveTotalPower4},
	        {0x00020500,   Properties.DriverResource.DLTReverseActiveTotalPower5},
	        {0x00020600,   Properties.DriverResource.DLTReverseActiveTotalPower6},
	        {0x00020700,   Properties.DriverResource.DLTReverseActiveTotalPower7},
	        {0x00020800,   Properties.DriverResource.DLTReverseActiveTotalPower8},
	
	        {0x00030000,   Properties.DriverResource.DLTPositiveReactiveTotalPower},

	        {0x00040000,   Properties.DriverResource.DLTReverseReactiveTotalPower},

	        {0xFFFFFFFF,   Properties.DriverResource.DLTReadCommAddr},

	        {0xAAAAAAAA,   Properties.DriverResource.DLTCustom}
        };
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化对象
        /// </summary>
        public DLT645ItmForm()
        {
            // The Validated and SelectionChangeCommitted handlers are wired inside
            // InitializeComponent, so the splitter setup below must follow it.
            InitializeComponent();

            // Leaves the bottom panel of the outer split, which holds the OK button row, about 35
            // pixels tall. Fixing Panel2 keeps that height when the form is resized.
            this.splitContainer.SplitterDistance = this.splitContainer.Size.Height - 35;
            this.splitContainer.FixedPanel = FixedPanel.Panel2;

            // Leaves about 152 pixels for the lower panel of the inner split, which holds the
            // extra-value, report, endian and post options.
            this.confSplitContainer.SplitterDistance = this.confSplitContainer.Size.Height - 152;
            this.confSplitContainer.FixedPanel = FixedPanel.Panel2;
        }

        /// <summary>
        /// 初始化对象并显示记录参数
        /// </summary>
        /// <param name="cGItem">点表记录</param>
        /// <param name="lNames">已有的名称列表</param>
        public DLT645ItmForm(DLT645ItemGrid cGItem, List<string> lNames)
        {
            // Same layout setup as the parameterless constructor, followed by loading the record
            // into the controls.
            InitializeComponent();

            this.splitContainer.SplitterDistance = this.splitContainer.Size.Height - 35;
            this.splitContainer.FixedPanel = FixedPanel.Panel2;

            this.confSplitContainer.SplitterDistance = this.confSplitContainer.Size.Height - 152;
            this.confSplitContainer.FixedPanel = FixedPanel.Panel2;

            // 基本配置
            this.itmIDTextBox.Text = cGItem.ItmID;
            this.itmNameTextBox.Text = cGItem.ItmName;
            this.itmAliasTextBox.Text = cGItem.ItmAlias;
            this.itmAddrTextBox.Text = cGItem.ItmAddr;

            // 数据标识
            this.dataCodeComboBox.DataSource = new BindingSource(s_dicDataCode, null);
            this.dataCodeComboBox.DisplayMember = "Value";
            this.dataCodeComboBox.ValueMember = "Key";
            this.DetectDataCode(cGItem.DataCode);

            // 点表类型
            this.itmTypeComboBox.DataSource = new BindingSource(ItemGridData.s_dicType, null);
            this.itmTypeComboBox.DisplayMember = "Value";
            this.itmTypeComboBox.ValueMember = "Key";
            // Assigning Text selects the bound item whose label equals the stored type string.
            this.itmTypeComboBox.Text = cGItem.ItmType;

            // 扩展项
            this.itmOPComboBox.DataSource = new BindingSource(ItemGridData.s_dicExtra, null);
            this.itmOPComboBox.DisplayMember = "Value";
            this.itmOPComboBox.ValueMember = "Key";
            this.itmOPComboBox.Text = cGItem.Mathop;

            // The stored operation decides which extra boxes are editable: linear uses A and B,
            // none uses neither, and any other operation uses only A. OKButton_Click and
            // itmOPComboBox_SelectionChangeCommitted follow the same three-way split.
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

            // 其他
            this.itmFreqTextBox.Text = cGItem.Freq;
            this.ReportCheckBox.Checked = cGItem.Report;
            this.edianCheckBox.Checked = cGItem.Edian;
            this.alterPostCheckBox.Checked = cGItem.AlterPost;

            // The record is kept so OKButton_Click can write into it. The name list is kept for
            // CheckName's duplicate test.
            this.m_cGItem = cGItem;
            this.m_lNames = lNames;
        }
        #endregion

        #region 私有成员函数
        /// <summary>
        /// 检测点表记录的数据标识
        /// </summary>
        /// <param name="strCode">数据标识</param>
        private void DetectDataCode(string strCode)
        {
            // 判断是否为自定义点表-通道数据报文
            if (strCode.Equals("") ||
                !s_dicDataCode.ContainsKey(
                uint.Parse(strCode.Substring(2, strCode.Length - 2), System.Globalization.NumberStyles.HexNumber)))
            {
                this.dataCodeTextBox.Text = strCode;
                this.dataCodeComboBox.Text = Properties.DriverResource.DLTCustom;
                this.dataCodeTextBox.ReadOnly = false;
            }
            else
            {
                this.dataCodeTextBox.Text = strCode;
                this.dataCodeComboBox.Text = s_dicDataCode[uint.Parse(strCode.Substring(2, strCode.Length - 2), System.Globalization.NumberStyles.HexNumber)];
                this.dataCodeTextBox.ReadOnly = true;
            }

            // Records the label now shown so dataCodeComboBox_SelectionChangeCommitted can tell a
            // real change from picking the same entry again.
            m_strDataTag = this.dataCodeComboBox.Text;
        }
        #endregion

        #region 参数验证
        /// <summary>
        /// 点表名称验证
        /// </summary>
        /// <returns>验证结果</returns>
        private bool CheckName()
        {
            bool bError;
            // Only trailing spaces are removed, so leading spaces count as part of the name.
            // OKButton_Click stores the name trimmed the same way.
            string strItmName = itmNameTextBox.Text;
            strItmName = strItmName.TrimEnd();

            int iErr = ConfFormGuide.DetectNameText(strItmName, 29, out bError);
            // A name is a duplicate only when it differs from the record's own current name and is
            // in the list. Keeping the unchanged name is therefore allowed even though the list
            // contains it. This test runs before the format result is used, so a repeated name
            // always shows the repeat message.
            if (!m_cGItem.ItmName.Equals(strItmName) && m_lNames.Contains(strItmName))
            {
                itmNameChkLabel.Visible = true;
                itmNameChkLabel.Text = "*" + Properties.Resources.ErrTipNameRepeat;

                return false;
            }

            itmNameChkLabel.Visible = bError;
            if (bError)
            {
                itmNameChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr];

                return false;
            }

            return true;
        }

        /// <summary>
        /// 点表别名验证
        /// </summary>
        /// <returns>验证结果</returns>
        private bool CheckAlias()
        {
            bool bError;
            string strItmAlias = itmAliasTextBox.Text;
            strItmAlias = strItmAlias.TrimEnd();

            // An empty alias is accepted and clears any earlier error, so the alias is optional
            // while the name is not.
            if (strItmAlias.Length == 0)
            {
                itmAliasChkLabel.Visible = false;
                return true;
            }

            int iErr = ConfFormGuide.DetectNameText(strItmAlias, 29, out bError);

            itmAliasChkLabel.Visible = bError;
            if (bError)
            {
                itmAliasChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr];

                return false;
            }

            return true;
        }

        /// <summary>
        /// 地址验证
        /// </summary>
        /// <returns>验证结果</returns>
        private bool CheckAddr()
        {
            bool bError;
            // The address must be exactly twelve decimal digits, for example "000000123456".
            // Leading and trailing spaces are removed both here and when the value is saved.
            string strItmAddr = itmAddrTextBox.Text.Trim();

            int iErr = ConfFormGuide.DetectTextFormat(strItmAddr, @"^[0-9]{12}$", 12, out bError);

            itmAddrChkLabel.Visible = bError;
            if (bError)
            {
                itmAddrChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr];
                // For a format error, the address hint text is appended to the generic message.
                if (iErr == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                {
                    itmAddrChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr] + Properties.Resources.ErrTipDTLAddr;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 数据标识验证
        /// </summary>
        /// <returns>验证结果</returns>
        private bool CheckDataCode()
        {
            bool bError;
            string strDataCode = dataCodeTextBox.Text.Trim();

            // Accepts a "0x"-prefixed hex code whose value fits in a uint. For example,
            // "0x0001FF00" passes, while "00010000" fails the format test and gets the data-code
            // hint added.
            int iErr = ConfFormGuide.DetectNumRange(strDataCode, @"0[xX][0-9a-fA-F]+$", 0, uint.MaxValue, out bError);

            dataCodeChkLabel.Visible = bError;
            if (bError)
            {
                dataCodeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr];
                if (iErr == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                {
                    dataCodeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr] + Properties.Resources.ErrTipDLTDCode;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 扩展项A验证
        /// </summary>
        /// <returns>验证结果</returns>
        private bool CheckExtraA()
        {
            bool bError;
            string strExtraA = extraATextBox.Text;
            strExtraA = strExtraA.Trim();

            int iErr;
            // Rate and linear take a decimal number: an optional minus sign, no leading zeros, and
            // an optional fraction. For example, "-12.5" and "0.3" pass, while "012" and "1."
            // fail.
            if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_RATE]) || itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                iErr = ConfFormGuide.DetectTextFormat(strExtraA, @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bError);

                extraAChkLabel.Visible = bError;
                if (bError)
                {
                    extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr];
                    if (iErr == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                    {
                        extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr] + Properties.Resources.ErrTipIntOrF;
                    }

                    return false;
                }
            }
            else if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_MASK]))
            {
                iErr = ConfFormGuide.DetectTextFormat(strExtraA, @"0[xX][0-9a-fA-F]+$", 10, out bError);

                extraAChkLabel.Visible = bError;
                if (bError)
                {
                    extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr];
                    if (iErr == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                    {
                        extraAChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr] + Properties.Resources.ErrTipHex;
                    }

                    return false;
                }
            }

            // Any other operation, such as none, accepts A without checking it. Its label is left
            // as it is; itmOPComboBox_SelectionChangeCommitted hides it when the operation
            // changes.
            return true;
        }

        /// <summary>
        /// 扩展项B验证
        /// </summary>
        /// <returns>验证结果</returns>
        private bool CheckExtraB()
        {
            bool bError;
            string strExtraB = extraBTextBox.Text;
            strExtraB = strExtraB.Trim();

            // B is only used by the linear operation, so it is checked only then, with the same
            // decimal pattern as A.
            if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                int iErr = ConfFormGuide.DetectTextFormat(strExtraB, @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bError);

                extraBChkLabel.Visible = bError;
                if (bError)
                {
                    extraBChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr];
                    if (iErr == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT)
                    {
                        extraBChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr] + Properties.Resources.ErrTipIntOrF;
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 采集频率验证
        /// </summary>
        /// <returns>验证结果</returns>
        private bool CheckFreq()
        {
            bool bError;
            string strFreq = itmFreqTextBox.Text.Trim();

            // The frequency must be a positive whole number with no leading zero, between the
            // configured SESettings minimum and uint.MaxValue inclusive. For example, "0" and
            // "010" fail the format test.
            int iErr = ConfFormGuide.DetectNumRange(strFreq, @"^[1-9][0-9]*$",
                SESettings.Default.ItemFreqMin, uint.MaxValue, out bError);

            itmFreqChkLabel.Visible = bError;
            if (bError)
            {
                itmFreqChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr];
                // For format and range errors, the allowed range is appended to the message, for example
                // "(min~4294967295)".
                if (iErr == (int)ConfFormGuide.bINPUTERROR.DATAFORMAT || iErr == (int)ConfFormGuide.bINPUTERROR.OUTOFRANGE)
                {
                    itmFreqChkLabel.Text = "*" + ConfFormGuide.s_dicError[iErr] + "(" + SESettings.Default.ItemFreqMin.ToString()
                        + "~" + uint.MaxValue.ToString() + ")";
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 输入检测
        /// </summary>
        /// <returns>验证结果</returns>
        private bool CheckInput()
        {
            // The && chain stops at the first failing check, so only that field's label is
            // refreshed. Labels of later fields keep whatever state their last Validated event
            // left.
            if (this.CheckName() && this.CheckAlias() && this.CheckAddr() && this.CheckDataCode()
                && this.CheckExtraA() && this.CheckExtraB() && this.CheckFreq())
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// “确定”按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open with DialogResult unchanged, so the caller's record
            // is not touched.
            if (!this.CheckInput())
                return;

            // Values are saved with the same trimming used when they were checked, so what is
            // stored matches what passed validation.
            m_cGItem.ItmName = itmNameTextBox.Text.TrimEnd();
            m_cGItem.ItmAlias = itmAliasTextBox.Text.TrimEnd();
            m_cGItem.ItmAddr = itmAddrTextBox.Text.Trim();
            m_cGItem.DataCode = dataCodeTextBox.Text.Trim();
            m_cGItem.ItmType = itmTypeComboBox.Text;

            // Values for extra boxes that the operation does not use are cleared to "". This keeps
            // a stale A or B from an earlier operation out of the record.
            m_cGItem.Mathop = itmOPComboBox.Text;
            if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                m_cGItem.MathValA = extraATextBox.Text.Trim();
                m_cGItem.MathValB = extraBTextBox.Text.Trim();
            }
            else if (itmOPComboBox.Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_NONE]))
            {
                m_cGItem.MathValA = "";
                m_cGItem.MathValB = "";
            }
            else
            {
                m_cGItem.MathValA = extraATextBox.Text.Trim();
                m_cGItem.MathValB = "";
            }

            m_cGItem.Freq = itmFreqTextBox.Text;
            m_cGItem.AlterPost = alterPostCheckBox.Checked;
            m_cGItem.Report = ReportCheckBox.Checked;
            m_cGItem.Edian = edianCheckBox.Checked;

            // Setting DialogResult to OK tells a caller using ShowDialog that m_cGItem now holds
            // the edited values.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// “点表名称”文本框验证完成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void itmNameTextBox_Validated(object sender, EventArgs e)
        {
            // Runs when focus leaves the name box, giving feedback before OK is pressed. The
            // return value is ignored here.
            this.CheckName();
        }

        /// <summary>
        /// “点表别名”文本框验证完成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void itmAliasTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckAlias();
        }

        /// <summary>
        /// “采集频率”文本框验证完成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void itmFreqTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckFreq();
        }

        /// <summary>
        /// “数据标识”下拉框值改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void dataCodeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user picks, not for Text assignments in
            // code. This lets DetectDataCode set the combo box without re-entering this handler.
            ComboBox cbx = (sender as ComboBox);
            // Picking the entry that is already shown returns here, so custom text the user typed
            // is not erased.
            if (m_strDataTag.Equals(cbx.Text))
                return;

            // Switching to custom clears the box and makes it editable so a new hex code can be
            // typed.
            if (cbx.Text.Equals(Properties.DriverResource.DLTCustom))
            {
                this.dataCodeTextBox.ReadOnly = false;
                this.dataCodeTextBox.Text = "";
            }
            else
            {
                this.dataCodeTextBox.ReadOnly = true;
                // SelectedValue is the uint key because ValueMember is "Key". Formatting it as
                // eight uppercase hex digits turns 0x00010100 into "0x00010100". This is the form
                // DetectDataCode parses back.
                this.dataCodeTextBox.Text = String.Format("0x{0}", ((uint)cbx.SelectedValue).ToString("X8"));
            }

            m_strDataTag = cbx.Text;
        }

        private void dataCodeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        private void dataCodeComboBox_DropDownClosed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// “数据标识”文本框验证完成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void dataCodeTextBox_Validated(object sender, EventArgs e)
        {
            // Re-syncing only after a passing check keeps malformed text away from
            // DetectDataCode's hex parse. A valid code that is in the table switches the combo box
            // to its label and makes the box read-only.
            if (this.CheckDataCode())
            {
                this.DetectDataCode((sender as TextBox).Text.Trim());
            }
        }

        /// <summary>
        /// “地址”文本框验证完成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void itmAddrTextBox_Validated(object sender, EventArgs e)
        {
            // Gives address feedback as the field is left; the same check runs again in
            // CheckInput.
            this.CheckAddr();
        }

        /// <summary>
        /// “扩展项A”文本框验证完成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void extraATextBox_Validated(object sender, EventArgs e)
        {
            // Which rule applies depends on the operation selected when focus leaves the box.
            this.CheckExtraA();
        }

        /// <summary>
        /// “扩展项B”文本框验证完成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void extraBTextBox_Validated(object sender, EventArgs e)
        {
            // When the operation is not linear, this always passes and leaves the label unchanged.
            this.CheckExtraB();
        }

        /// <summary>
        /// “扩展项”下拉选项改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void itmOPComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Enables the boxes the chosen operation uses and hides both error labels, since
            // earlier messages may refer to another operation's rules. Text already in the boxes
            // is kept; OKButton_Click clears unused values when saving.
            if ((sender as ComboBox).Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR]))
            {
                this.extraBTextBox.Enabled = true;
                this.extraATextBox.Enabled = true;

                this.extraAChkLabel.Visible = false;
                this.extraBChkLabel.Visible = false;
            }
            else if ((sender as ComboBox).Text.Equals(ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_NONE]))
            {
                this.extraATextBox.Enabled = false;
                this.extraBTextBox.Enabled = false;

                this.extraAChkLabel.Visible = false;
                this.extraBChkLabel.Visible = false;
            }
            else
            {
                // Any operation other than linear or none uses only A, matching how the
                // constructor loads and how OKButton_Click saves.
                this.extraATextBox.Enabled = true;
                this.extraBTextBox.Enabled = false;

                this.extraAChkLabel.Visible = false;
                this.extraBChkLabel.Visible = false;
            }
        }
        #endregion
    }
}
