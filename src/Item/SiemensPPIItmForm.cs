/*
 * Dialog that edits one PPI data item in place. The constructor copies the item's fields into the
 * controls. Each text box re-runs its own check when focus leaves it, showing or hiding a red
 * label. OK runs all four checks, writes the trimmed values back into the same item object and
 * closes with DialogResult.OK. A cancelled dialog leaves the item unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ElroTia.DataClass;
using ElroTia.Config;
namespace ElroTia.Item
{
    public partial class SiemensPPIItmForm : ItemBaseForm
    {
        /// <summary>
        /// The caller's item. OK writes into this object itself, so the caller sees the edits
        /// through its own reference.
        /// </summary>
        SiemensPPIItemGrid m_cGItem;

        public SiemensPPIItmForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// lNames lists names already in use, which may include this item's own current name.
        /// CheckName therefore skips the duplicate test while the name is unchanged.
        /// </summary>
        public SiemensPPIItmForm(SiemensPPIItemGrid cGItem, List<string> lNames)
        {
            InitializeComponent();
            // 设置默认数值
            itmIDTextBox.Text = cGItem.ItmID;
            itmNameTextBox.Text = cGItem.ItmName;
            itmAliasTextBox.Text = cGItem.ItmAlias;
            itmAddrTextBox.Text = cGItem.ItmAddr;
            itmTypeComboBox.DataSource = new BindingSource(ItemGridData.s_dicType, null);
            itmTypeComboBox.DisplayMember = "Value";
            itmTypeComboBox.ValueMember = "Key";
            // Set after binding, so it selects the entry whose displayed Value matches the stored
            // type. OK reads Text back, so the display text is what gets saved.
            itmTypeComboBox.Text = cGItem.ItmType;
            itmFreqTextBox.Text = cGItem.Freq;
            ReportCheckBox.Checked = cGItem.Report;
            RWCheckBox.Checked = cGItem.RW;
            m_cGItem = cGItem;
            m_lNames = lNames;
        }
        // 检查输入状态，名称
        private bool CheckName()
        {
            bool bRet;
            string strName = itmNameTextBox.Text;
            strName = strName.TrimEnd();
            // bRet true means the text failed the format or length check (limit 29), and iRet
            // picks the message from s_dicError. This runs before the duplicate test, but a
            // duplicate name is reported first.
            int iRet = ConfFormGuide.DetectNameText(strName, 29, out bRet);
            // Compares the trimmed text. For example, with item "Temp" and another item "Pump" in
            // the list, typing "Pump " trims to "Pump", differs from "Temp" and is found in the
            // list, so the repeat error shows.
            if (!m_cGItem.ItmName.Equals(strName) && m_lNames.Contains(strName))
            {
                this.itmNameChkLabel.Visible = true;
                this.itmNameChkLabel.Text = "*" + Properties.Resources.ErrTipNameRepeat;
                return false;
            }
            else
            {
                this.itmNameChkLabel.Visible = bRet;
                if (bRet)
                {
                    this.itmNameChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                    return false;
                }
            }
            return true;
        }
        // 检查输入状态，别名
        private bool CheckAlias()
        {
            bool bRet;
            string strName = itmAliasTextBox.Text;
            strName = strName.TrimEnd();
            // An empty or all-space alias is accepted without further checks.
            if (strName.Length == 0)
            {
                this.itmAliasChkLabel.Visible = false;
                return true;
            }
            int iRet = ConfFormGuide.DetectNameText(strName, 29, out bRet);
            this.itmAliasChkLabel.Visible = bRet;
            if (bRet)
            {
                this.itmAliasChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                return false;
            }
            return true;
        }
        // 检查输入状态，地址
        private bool CheckAddr()
        {
            bool bRet;
            // PPI area and offset, for example "VW100", "I0.1" or "T37".
            int iRet = ConfFormGuide.DetectTextFormat(itmAddrTextBox.Text.Trim(), Constants.C_ITM_PPI_ADDR_RGX, Constants.C_ITM_PPI_ADDR_LEN, out bRet);

            this.itmAddrChkLabel.Visible = bRet;
            if (bRet)
            {
                this.itmAddrChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                return false;
            }
            return true;
        }
        // 检查输入状态，通讯频率
        private bool CheckFreq()
        {
            bool bRet;
            // The pattern allows only a positive integer without a leading zero, checked against
            // the range ItemFreqMin to UInt32.MaxValue.
            int iRet = ConfFormGuide.DetectNumRange(itmFreqTextBox.Text.Trim(), @"^[1-9][0-9]*$", SESettings.Default.ItemFreqMin, UInt32.MaxValue, out bRet);

            this.itmFreqChkLabel.Visible = bRet;
            if (bRet)
            {
                this.itmFreqChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                // For these two codes the allowed range is appended, e.g. "(min~4294967295)".
                if (iRet == 3 || iRet == 4)
                {
                    this.itmFreqChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet] + "(" + SESettings.Default.ItemFreqMin.ToString() + "~" + UInt32.MaxValue.ToString() + ")";
                }
                return false;
            }
            return true;
        }
        // 检查输入状态
        private bool CheckInput()
        {
            // && stops at the first failure, so labels for later fields are not refreshed on that
            // click.
            if (CheckName() && CheckAlias() && CheckAddr() && CheckFreq())
                return true;
            return false;
        }
        // 完成
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;
            m_cGItem.ItmName = itmNameTextBox.Text.TrimEnd();
            m_cGItem.ItmAlias = itmAliasTextBox.Text.TrimEnd();
            m_cGItem.ItmAddr = itmAddrTextBox.Text.Trim();
            m_cGItem.ItmType = itmTypeComboBox.Text;
            m_cGItem.Freq = itmFreqTextBox.Text;
            m_cGItem.RW = RWCheckBox.Checked;
            m_cGItem.Report = ReportCheckBox.Checked;
            // The caller checks for OK to know the item was updated.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        // 名称编辑完毕
        private void itmNameTextBox_Validated(object sender, EventArgs e)
        {
            // Runs after focus leaves the box. The result is ignored here; only the label changes.
            CheckName();
        }
        // 别名编辑完毕
        private void itmAliasTextBox_Validated(object sender, EventArgs e)
        {
            CheckAlias();
        }
        // 地址编辑完毕
        private void itmAddrTextBox_Validated(object sender, EventArgs e)
        {
            CheckAddr();
        }
        // 通讯频率编辑完毕
        private void itmFreqTextBox_Validated(object sender, EventArgs e)
        {
            CheckFreq();
        }
    }
}
