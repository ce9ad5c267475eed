/*
 * Lets the user choose an enterprise by name and shows its ID string in a read-only box, which is
 * the value saved to the config's EnterpriseText. A built-in ID-to-name table is replaced by the
 * DTUBusiness entries from settings when any exist, with names chosen by UI culture. The
 * constructor order matters: InitBusiness fills the table, the drop-down is bound to it, and then
 * AssignForm selects the stored ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ElroTia.Config;
using ElroTia.DataClass;

namespace ElroTia.DTU
{
    public class DTUEnterpriseControl : DTUBaseControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel;
        private Label dtuENameLabel;
        private ComboBox dtuENameComboBox;
        private Label dtuECodeLabel;
        private TextBox dtuECodeTextBox;

        /// <summary>
        /// Fallback list, keyed by the ID string stored in the config.
        /// </summary>
        private Dictionary<string, string> m_dicIDs = new Dictionary<string, string> { { "0795560844", DTUResources.DTUBIDPrirora }, { "0667863672", DTUResources.DTUBIDMidevel }, { "0752744977", DTUResources.DTUBIDLanvotix }, { "0742171271", DTUResources.DTUBIDAKL } };
        public DTUEnterpriseControl()
        {
            InitializeComponent();
        }

        public DTUEnterpriseControl(DTUParamConfig cDTU)
            :base(cDTU)
        {
            InitializeComponent();

            // Must run before binding, or the drop-down would show the built-in list instead of
            // the settings list.
            InitBusiness();
            this.dtuENameComboBox.DataSource = new BindingSource(this.m_dicIDs, null);
            this.dtuENameComboBox.DisplayMember = "Value";
            this.dtuENameComboBox.ValueMember = "Key";

            AssignForm();
        }

        /// <summary>
        /// Nothing to validate: the code box is read-only and is filled only from list keys or the
        /// stored ID.
        /// </summary>
        public override bool CheckInput()
        {
            return true;
        }
        public override void AssignParams()
        {
            base.AssignParams();

            // Saves the box's text rather than the combo's value. The two agree except when an
            // unknown stored ID was replaced on load.
            m_cDTU.EnterpriseText = this.dtuECodeTextBox.Text;
        }
        public override void AssignForm()
        {
            base.AssignForm();

            // A stored ID missing from the list falls back to the combo's current selection, so
            // saving replaces the unknown ID.
            if (m_dicIDs.ContainsKey(m_cDTU.EnterpriseText))
            {
                this.dtuENameComboBox.Text = m_dicIDs[m_cDTU.EnterpriseText];
                this.dtuECodeTextBox.Text = m_cDTU.EnterpriseText;
            }
            else
                this.dtuECodeTextBox.Text = (string)this.dtuENameComboBox.SelectedValue;
        }

        private void InitBusiness()
        {
            DTUBusinessCollection busBlock = SESettings.Default.DTUBusiness;
            // Missing or empty settings keep the built-in list.
            if (busBlock == null || busBlock.Count == 0)
                return;
            this.m_dicIDs.Clear();
            // Only the exact name "en-US" selects English names; every other culture uses the
            // default names.
            string strCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            for (int iLoop = 0; iLoop < busBlock.Count; iLoop++)
            {
                // A duplicate BusinessID in settings makes Add throw ArgumentException.
                if (strCulture.Equals("en-US"))
                    this.m_dicIDs.Add(busBlock[iLoop].BusinessID, busBlock[iLoop].Name_en);
                else
                    this.m_dicIDs.Add(busBlock[iLoop].BusinessID, busBlock[iLoop].Name_default);
            }
        }

        /// <summary>
        /// This is the only path by which the user changes the code, since the text box is
        /// read-only.
        /// </summary>
        private void dtuENameComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.dtuECodeTextBox.Text = (string)((ComboBox)sender).SelectedValue;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUEnterpriseControl));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.dtuECodeLabel = new Label();
            this.dtuENameLabel = new Label();
            this.dtuENameComboBox = new ComboBox();
            this.dtuECodeTextBox = new TextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dtuECodeLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuENameLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuENameComboBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuECodeTextBox, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dtuECodeLabel
            // 
            resources.ApplyResources(this.dtuECodeLabel, "dtuECodeLabel");
            this.dtuECodeLabel.Name = "dtuECodeLabel";
            // 
            // dtuENameLabel
            // 
            resources.ApplyResources(this.dtuENameLabel, "dtuENameLabel");
            this.dtuENameLabel.Name = "dtuENameLabel";
            // 
            // dtuENameComboBox
            // 
            resources.ApplyResources(this.dtuENameComboBox, "dtuENameComboBox");
            this.dtuENameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtuENameComboBox.FormattingEnabled = true;
            this.dtuENameComboBox.Name = "dtuENameComboBox";
            this.dtuENameComboBox.SelectionChangeCommitted += new EventHandler(this.dtuENameComboBox_SelectionChangeCommitted);
            // 
            // dtuECodeTextBox
            // 
            resources.ApplyResources(this.dtuECodeTextBox, "dtuECodeTextBox");
            this.dtuECodeTextBox.Name = "dtuECodeTextBox";
            this.dtuECodeTextBox.ReadOnly = true;
            // 
            // DTUEnterpriseControl
            // 
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DTUEnterpriseControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
