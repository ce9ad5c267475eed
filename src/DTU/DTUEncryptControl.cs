/*
 * Lets the user pick one of three encryption modes from a drop-down and type a key as hex byte
 * pairs. Values are read from and written back to the DTU parameter object held by the base
 * control. The constructor binds the drop-down to the mode table and then calls AssignForm to load
 * the current config. AssignParams writes the selection back. DetectEncrypt enables the key box
 * for nonzero modes and clears and disables it for mode 0. CheckEncryptBys validates the key text
 * and shows a red error label when the text is malformed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElroTia.DataClass;

namespace ElroTia.DTU
{
    public class DTUEncryptControl : DTUBaseControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel;
        private TextBox dtuEncryptBysTextBox;
        private Label dtuEncryptBysLabel;
        private Label dtuEncryptBysChkLabel;
        private Label dtuEncryptLabel;
        private ComboBox dtuEncryptComboBox;

        /// <summary>
        /// Keys are the byte codes stored in the config's Encrypt field, and values are the
        /// drop-down text. AssignForm indexes this table directly, so a stored code other than
        /// 0x00–0x02 throws KeyNotFoundException.
        /// </summary>
        private Dictionary<byte, string> m_dicEncrypt = new Dictionary<byte, string> { {0x00,DTUResources.DTUEncryptNone}, {0x01,DTUResources.DTUEncryptLocal}, {0x02,DTUResources.DTUEncryptCloud} };
        /// <summary>
        /// Builds the layout only, without binding the drop-down or loading any values.
        /// </summary>
        public DTUEncryptControl()
        {
            InitializeComponent();
        }
        public DTUEncryptControl(DTUParamConfig cDTU)
            :base(cDTU)
        {
            InitializeComponent();

            // Binding must come before AssignForm, because AssignForm selects an item by its
            // display text and AssignParams reads SelectedValue.
            this.dtuEncryptComboBox.DataSource = new BindingSource(this.m_dicEncrypt, null);
            this.dtuEncryptComboBox.DisplayMember = "Value";
            this.dtuEncryptComboBox.ValueMember = "Key";

            AssignForm();
        }
        /// <summary>
        /// Only the key text is checked; any mode choice passes.
        /// </summary>
        public override bool CheckInput()
        {
            if (CheckEncryptBys() == true)
                return true;
            return false;
        }
        public override void AssignParams()
        {
            base.AssignParams();

            // SelectedValue is the boxed dictionary key, so the byte cast unboxes it directly. The
            // key text is saved untrimmed.
            m_cDTU.Encrypt = (byte)this.dtuEncryptComboBox.SelectedValue;
            m_cDTU.EncryptText = this.dtuEncryptBysTextBox.Text;
        }
        public override void AssignForm()
        {
            base.AssignForm();

            // Setting Text on a DropDownList selects the matching item. The key box is filled only
            // for nonzero modes; for mode 0, DetectEncrypt has already emptied it.
            this.dtuEncryptComboBox.Text = this.m_dicEncrypt[this.m_cDTU.Encrypt];
            if (DetectEncrypt(m_cDTU.Encrypt))
                this.dtuEncryptBysTextBox.Text = this.m_cDTU.EncryptText;
        }

        /// <summary>
        /// Returns whether the mode uses a key. Any nonzero value counts as needing one, and
        /// enabling the box keeps its existing text.
        /// </summary>
        private bool DetectEncrypt(byte byEncrypt)
        {
            if (byEncrypt == 0x00)
            {
                this.dtuEncryptBysTextBox.Text = "";
                this.dtuEncryptBysChkLabel.Visible = false;
                this.dtuEncryptBysTextBox.Enabled = false;
                return false;
            }
            else
            {
                this.dtuEncryptBysTextBox.Enabled = true;
                return true;
            }
        }

        /// <summary>
        /// Blank or whitespace-only text is valid. Example: "0A 1b FF" passes, while "0A1B" fails
        /// because the pattern needs exactly one space between pairs; a single trailing space is
        /// allowed.
        /// </summary>
        private bool CheckEncryptBys()
        {
            bool bError;
            string strText = this.dtuEncryptBysTextBox.Text;
            strText = strText.Trim();
            if (strText.Length == 0)
            {
                this.dtuEncryptBysChkLabel.Visible = false;
                return true;
            }
            int iIndex = ConfFormGuide.DetectTextFormat(strText, @"^([0-9a-fA-F]{2}[ ])*[0-9a-fA-F]{2}[ ]?$", 150, out bError);
            this.dtuEncryptBysChkLabel.Visible = bError;
            if (bError)
            {
                this.dtuEncryptBysChkLabel.Text = "*" + ConfFormGuide.s_dicError[iIndex];
                // Error index 3 gets an extra spacing hint appended to the standard message.
                if (iIndex == 3)
                    this.dtuEncryptBysChkLabel.Text = "*" + ConfFormGuide.s_dicError[iIndex] + Properties.Resources.ErrTipHexSpace;
                return false;
            }
            else
                return true;
        }

        #region 事件处理
        /// <summary>
        /// Only toggles the key box; the chosen mode reaches the config only through AssignParams.
        /// </summary>
        private void dtuEncryptComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DetectEncrypt((byte)((ComboBox)sender).SelectedValue);
        }

        /// <summary>
        /// Runs after focus leaves the box, so the error label updates before the page-level
        /// CheckInput.
        /// </summary>
        private void dtuEncryptBysTextBox_Validated(object sender, EventArgs e)
        {
            CheckEncryptBys();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUEncryptControl));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.dtuEncryptComboBox = new ComboBox();
            this.dtuEncryptBysLabel = new Label();
            this.dtuEncryptBysTextBox = new TextBox();
            this.dtuEncryptBysChkLabel = new Label();
            this.dtuEncryptLabel = new Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dtuEncryptComboBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuEncryptBysLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuEncryptBysTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuEncryptBysChkLabel, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuEncryptLabel, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dtuEncryptComboBox
            // 
            resources.ApplyResources(this.dtuEncryptComboBox, "dtuEncryptComboBox");
            this.dtuEncryptComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtuEncryptComboBox.FormattingEnabled = true;
            this.dtuEncryptComboBox.Name = "dtuEncryptComboBox";
            this.dtuEncryptComboBox.SelectionChangeCommitted += new EventHandler(this.dtuEncryptComboBox_SelectionChangeCommitted);
            // 
            // dtuEncryptBysLabel
            // 
            resources.ApplyResources(this.dtuEncryptBysLabel, "dtuEncryptBysLabel");
            this.dtuEncryptBysLabel.Name = "dtuEncryptBysLabel";
            // 
            // dtuEncryptBysTextBox
            // 
            resources.ApplyResources(this.dtuEncryptBysTextBox, "dtuEncryptBysTextBox");
            this.dtuEncryptBysTextBox.Name = "dtuEncryptBysTextBox";
            this.dtuEncryptBysTextBox.Validated += new EventHandler(this.dtuEncryptBysTextBox_Validated);
            // 
            // dtuEncryptBysChkLabel
            // 
            resources.ApplyResources(this.dtuEncryptBysChkLabel, "dtuEncryptBysChkLabel");
            this.dtuEncryptBysChkLabel.AutoEllipsis = true;
            this.dtuEncryptBysChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuEncryptBysChkLabel.Name = "dtuEncryptBysChkLabel";
            // 
            // dtuEncryptLabel
            // 
            resources.ApplyResources(this.dtuEncryptLabel, "dtuEncryptLabel");
            this.dtuEncryptLabel.Name = "dtuEncryptLabel";
            // 
            // DTUEncryptControl
            // 
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DTUEncryptControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
