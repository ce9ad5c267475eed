/*
 * Edits one RuleGridData in a dialog. The constructor copies the rule's fields into the controls
 * and binds the combo boxes to the name list and to RuleGridData's static dictionaries. Each text
 * field is checked when its box is validated on losing focus, and all of them are checked again on
 * OK. Only when every check passes are the edited texts written into the stored rule and
 * DialogResult set to OK. A rule type whose byte key is above 6 uses the L2 box; any other type
 * disables and clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElroTia.DataClass;
using ElroTia.Properties;

namespace ElroTia.Item
{
    public partial class RuleConfForm : Form
    {
        public RuleConfForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataSource is assigned before Text on each combo box so that setting Text can select the
        /// entry whose display text matches the rule's stored string.
        /// </summary>
        public RuleConfForm(RuleGridData cGRule, List<string> lName)
        {
            InitializeComponent();
            this.ruleIDTextBox.Text = cGRule.RuleID;
            this.ruleNameTextBox.Text = cGRule.RuleName;
            this.itemRefComboBox.DataSource = new BindingSource(lName, null);
            this.itemRefComboBox.Text = cGRule.ItemRef;
            this.ruleTypeComboBox.DataSource = new BindingSource(RuleGridData.s_dicRule, null);
            this.ruleTypeComboBox.DisplayMember = "Value";
            this.ruleTypeComboBox.ValueMember = "Key";
            this.ruleTypeComboBox.Text = cGRule.RuleType;
            this.L1TextBox.Text = cGRule.CoeL1;
            // The unboxing cast only works if s_dicRule's keys are bytes. For example, key 7
            // enables L2 and loads CoeL2, while key 6 leaves L2 disabled and empty.
            if ((byte)this.ruleTypeComboBox.SelectedValue > 6)
            {
                this.L2TextBox.Enabled = true;
                this.L2TextBox.Text = cGRule.CoeL2;
            }
            else
                this.L2TextBox.Enabled = false;
            this.ruleLvlComboBox.DataSource = new BindingSource(RuleGridData.s_dicLevel, null);
            this.ruleLvlComboBox.DisplayMember = "Value";
            this.ruleLvlComboBox.ValueMember = "Key";
            this.ruleLvlComboBox.Text = cGRule.RuleLvl;
            this.ruleNoteTextBox.Text = cGRule.RuleNote;
            // Kept so that OKButton_Click can write the edited values back.
            m_cGRule = cGRule;
        }

        /// <summary>
        /// A name that is blank after TrimEnd counts as valid and hides the error label. Otherwise
        /// DetectNameText, called with 29, sets isError and returns a code, which is looked up in
        /// s_dicError to build the red label text.
        /// </summary>
        private bool CheckName()
        {
            bool isError;
            string sText = this.ruleNameTextBox.Text;
            sText = sText.TrimEnd();
            if (sText.Length == 0)
            {
                this.ruleNameChkLabel.Visible = false;
                return true;
            }
            int iChkRes = ConfFormGuide.DetectNameText(sText, 29, out isError);
            this.ruleNameChkLabel.Visible = isError;
            if (isError)
                this.ruleNameChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChkRes];
            else
                return true;
            return false;
        }

        private bool CheckL1()
        {
            bool isError;
            // The pattern allows an optional minus sign, an integer part with no leading zeros and
            // an optional fraction. "12" and "-0.5" match; "01", "1." and ".5" do not. Error code
            // 3 gets an extra tip appended.
            int iChkRes = ConfFormGuide.DetectTextFormat(L1TextBox.Text.Trim(),
                "^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$",
                19, out isError);
            this.L1ChkLabel.Visible = isError;
            if (isError)
                this.L1ChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChkRes] + (iChkRes == 3
                    ? Resources.ErrTipIntOrF
                    : string.Empty);
            else
                return true;
            return false;
        }

        private bool CheckL2()
        {
            bool isError;
            string sText = this.L2TextBox.Text;
            sText = sText.Trim();
            // L2 is checked only for types that use it; for every other type it always passes.
            if ((byte)this.ruleTypeComboBox.SelectedValue > 6)
            {
                int iChkRes = ConfFormGuide.DetectTextFormat(sText,
                    "^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$",
                    19, out isError);
                this.L2ChkLabel.Visible = isError;
                if (isError)
                    this.L2ChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChkRes] + (iChkRes == 3
                        ? Resources.ErrTipIntOrF
                        : string.Empty);
                else
                    return true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same blank-is-valid rule and length argument as CheckName, but to the note.
        /// </summary>
        private bool CheckNote()
        {
            bool isError;
            string sText = this.ruleNoteTextBox.Text;
            sText = sText.TrimEnd();
            if (sText.Length == 0)
            {
                this.ruleNoteChkLabel.Visible = false;
                return true;
            }
            int iChkRes = ConfFormGuide.DetectNameText(sText, 29, out isError);
            this.ruleNoteChkLabel.Visible = isError;
            if (isError)
                this.ruleNoteChkLabel.Text = "*" + ConfFormGuide.s_dicError[iChkRes];
            else
                return true;
            return false;
        }

        /// <summary>
        /// Stops at the first failure, so error labels of later fields keep whatever state they
        /// had.
        /// </summary>
        private bool CheckInput()
        {
            if (!CheckName())
                return false;
            if (!CheckL1())
                return false;
            if (!CheckL2())
                return false;
            if (!CheckNote())
                return false;
            return true;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;
            // The untrimmed texts are stored, even though the checks ran on trimmed copies.
            m_cGRule.RuleName = this.ruleNameTextBox.Text;
            m_cGRule.ItemRef = this.itemRefComboBox.Text;
            m_cGRule.RuleType = this.ruleTypeComboBox.Text;
            m_cGRule.CoeL1 = this.L1TextBox.Text;
            // CoeL2 is emptied for types that do not use L2, so no earlier value survives a type
            // change.
            if ((byte)this.ruleTypeComboBox.SelectedValue > 6)
                m_cGRule.CoeL2 = this.L2TextBox.Text;
            else
                m_cGRule.CoeL2 = "";
            m_cGRule.RuleLvl = this.ruleLvlComboBox.Text;
            m_cGRule.RuleNote = this.ruleNoteTextBox.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ruleNameTextBox_Validated(object sender, EventArgs e)
        {
            CheckName();
        }

        private void L1TextBox_Validated(object sender, EventArgs e)
        {
            CheckL1();
        }

        private void L2TextBox_Validated(object sender, EventArgs e)
        {
            CheckL2();
        }

        private void ruleNoteTextBox_Validated(object sender, EventArgs e)
        {
            CheckNote();
        }

        /// <summary>
        /// Switching to a type with key 6 or below clears L2 and hides its error label, so stale
        /// text is neither shown nor saved.
        /// </summary>
        private void ruleTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((byte)((ComboBox)sender).SelectedValue > 6)
                L2TextBox.Enabled = true;
            else
            {
                L2TextBox.Text = "";
                L2ChkLabel.Visible = false;
                L2TextBox.Enabled = false;
            }
        }

        private RuleGridData m_cGRule;
    }
}
