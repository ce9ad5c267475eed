namespace ElroTia.Item
{
    partial class RuleConfForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleConfForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ruleConfFormTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ruleIDLabel = new System.Windows.Forms.Label();
            this.RuleNameLabel = new System.Windows.Forms.Label();
            this.itemRefLabel = new System.Windows.Forms.Label();
            this.ruleTypeLabel = new System.Windows.Forms.Label();
            this.L1Label = new System.Windows.Forms.Label();
            this.L2Label = new System.Windows.Forms.Label();
            this.ruleLvlLabel = new System.Windows.Forms.Label();
            this.ruleNoteLabel = new System.Windows.Forms.Label();
            this.ruleIDTextBox = new System.Windows.Forms.TextBox();
            this.ruleNameTextBox = new System.Windows.Forms.TextBox();
            this.L1TextBox = new System.Windows.Forms.TextBox();
            this.L2TextBox = new System.Windows.Forms.TextBox();
            this.ruleNoteTextBox = new System.Windows.Forms.TextBox();
            this.itemRefComboBox = new System.Windows.Forms.ComboBox();
            this.ruleTypeComboBox = new System.Windows.Forms.ComboBox();
            this.ruleLvlComboBox = new System.Windows.Forms.ComboBox();
            this.ruleNameChkLabel = new System.Windows.Forms.Label();
            this.L1ChkLabel = new System.Windows.Forms.Label();
            this.L2ChkLabel = new System.Windows.Forms.Label();
            this.ruleNoteChkLabel = new System.Windows.Forms.Label();
            this.btmTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.OKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.ruleConfFormTableLayoutPanel.SuspendLayout();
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
            this.splitContainer.Panel1.Controls.Add(this.ruleConfFormTableLayoutPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.btmTableLayoutPanel);
            // 
            // ruleConfFormTableLayoutPanel
            // 
            resources.ApplyResources(this.ruleConfFormTableLayoutPanel, "ruleConfFormTableLayoutPanel");
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleIDLabel, 0, 1);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.RuleNameLabel, 0, 2);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.itemRefLabel, 0, 3);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleTypeLabel, 0, 4);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.L1Label, 0, 5);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.L2Label, 0, 6);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleLvlLabel, 0, 7);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleNoteLabel, 0, 8);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleIDTextBox, 1, 1);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleNameTextBox, 1, 2);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.L1TextBox, 1, 5);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.L2TextBox, 1, 6);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleNoteTextBox, 1, 8);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.itemRefComboBox, 1, 3);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleTypeComboBox, 1, 4);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleLvlComboBox, 1, 7);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleNameChkLabel, 2, 2);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.L1ChkLabel, 2, 5);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.L2ChkLabel, 2, 6);
            this.ruleConfFormTableLayoutPanel.Controls.Add(this.ruleNoteChkLabel, 2, 8);
            this.ruleConfFormTableLayoutPanel.Name = "ruleConfFormTableLayoutPanel";
            // 
            // ruleIDLabel
            // 
            resources.ApplyResources(this.ruleIDLabel, "ruleIDLabel");
            this.ruleIDLabel.Name = "ruleIDLabel";
            // 
            // RuleNameLabel
            // 
            resources.ApplyResources(this.RuleNameLabel, "RuleNameLabel");
            this.RuleNameLabel.Name = "RuleNameLabel";
            // 
            // itemRefLabel
            // 
            resources.ApplyResources(this.itemRefLabel, "itemRefLabel");
            this.itemRefLabel.Name = "itemRefLabel";
            // 
            // ruleTypeLabel
            // 
            resources.ApplyResources(this.ruleTypeLabel, "ruleTypeLabel");
            this.ruleTypeLabel.Name = "ruleTypeLabel";
            // 
            // L1Label
            // 
            resources.ApplyResources(this.L1Label, "L1Label");
            this.L1Label.Name = "L1Label";
            // 
            // L2Label
            // 
            resources.ApplyResources(this.L2Label, "L2Label");
            this.L2Label.Name = "L2Label";
            // 
            // ruleLvlLabel
            // 
            resources.ApplyResources(this.ruleLvlLabel, "ruleLvlLabel");
            this.ruleLvlLabel.Name = "ruleLvlLabel";
            // 
            // ruleNoteLabel
            // 
            resources.ApplyResources(this.ruleNoteLabel, "ruleNoteLabel");
            this.ruleNoteLabel.Name = "ruleNoteLabel";
            // 
            // ruleIDTextBox
            // 
            resources.ApplyResources(this.ruleIDTextBox, "ruleIDTextBox");
            this.ruleIDTextBox.Name = "ruleIDTextBox";
            this.ruleIDTextBox.ReadOnly = true;
            // 
            // ruleNameTextBox
            // 
            resources.ApplyResources(this.ruleNameTextBox, "ruleNameTextBox");
            this.ruleNameTextBox.Name = "ruleNameTextBox";
            this.ruleNameTextBox.Validated += new System.EventHandler(this.ruleNameTextBox_Validated);
            // 
            // L1TextBox
            // 
            resources.ApplyResources(this.L1TextBox, "L1TextBox");
            this.L1TextBox.Name = "L1TextBox";
            this.L1TextBox.Validated += new System.EventHandler(this.L1TextBox_Validated);
            // 
            // L2TextBox
            // 
            resources.ApplyResources(this.L2TextBox, "L2TextBox");
            this.L2TextBox.Name = "L2TextBox";
            this.L2TextBox.Validated += new System.EventHandler(this.L2TextBox_Validated);
            // 
            // ruleNoteTextBox
            // 
            resources.ApplyResources(this.ruleNoteTextBox, "ruleNoteTextBox");
            this.ruleNoteTextBox.Name = "ruleNoteTextBox";
            this.ruleNoteTextBox.Validated += new System.EventHandler(this.ruleNoteTextBox_Validated);
            // 
            // itemRefComboBox
            // 
            resources.ApplyResources(this.itemRefComboBox, "itemRefComboBox");
            this.itemRefComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itemRefComboBox.FormattingEnabled = true;
            this.itemRefComboBox.Name = "itemRefComboBox";
            // 
            // ruleTypeComboBox
            // 
            resources.ApplyResources(this.ruleTypeComboBox, "ruleTypeComboBox");
            this.ruleTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ruleTypeComboBox.FormattingEnabled = true;
            this.ruleTypeComboBox.Name = "ruleTypeComboBox";
            this.ruleTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.ruleTypeComboBox_SelectionChangeCommitted);
            // 
            // ruleLvlComboBox
            // 
            resources.ApplyResources(this.ruleLvlComboBox, "ruleLvlComboBox");
            this.ruleLvlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ruleLvlComboBox.FormattingEnabled = true;
            this.ruleLvlComboBox.Name = "ruleLvlComboBox";
            // 
            // ruleNameChkLabel
            // 
            resources.ApplyResources(this.ruleNameChkLabel, "ruleNameChkLabel");
            this.ruleNameChkLabel.ForeColor = System.Drawing.Color.Red;
            this.ruleNameChkLabel.Name = "ruleNameChkLabel";
            // 
            // L1ChkLabel
            // 
            resources.ApplyResources(this.L1ChkLabel, "L1ChkLabel");
            this.L1ChkLabel.ForeColor = System.Drawing.Color.Red;
            this.L1ChkLabel.Name = "L1ChkLabel";
            // 
            // L2ChkLabel
            // 
            resources.ApplyResources(this.L2ChkLabel, "L2ChkLabel");
            this.L2ChkLabel.ForeColor = System.Drawing.Color.Red;
            this.L2ChkLabel.Name = "L2ChkLabel";
            // 
            // ruleNoteChkLabel
            // 
            resources.ApplyResources(this.ruleNoteChkLabel, "ruleNoteChkLabel");
            this.ruleNoteChkLabel.ForeColor = System.Drawing.Color.Red;
            this.ruleNoteChkLabel.Name = "ruleNoteChkLabel";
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
            // RuleConfForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RuleConfForm";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ruleConfFormTableLayoutPanel.ResumeLayout(false);
            this.ruleConfFormTableLayoutPanel.PerformLayout();
            this.btmTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel ruleConfFormTableLayoutPanel;
        private System.Windows.Forms.Label ruleIDLabel;
        private System.Windows.Forms.Label RuleNameLabel;
        private System.Windows.Forms.Label itemRefLabel;
        private System.Windows.Forms.Label ruleTypeLabel;
        private System.Windows.Forms.Label L1Label;
        private System.Windows.Forms.Label L2Label;
        private System.Windows.Forms.Label ruleLvlLabel;
        private System.Windows.Forms.Label ruleNoteLabel;
        private System.Windows.Forms.TextBox ruleIDTextBox;
        private System.Windows.Forms.TextBox ruleNameTextBox;
        private System.Windows.Forms.TextBox L1TextBox;
        private System.Windows.Forms.TextBox L2TextBox;
        private System.Windows.Forms.TextBox ruleNoteTextBox;
        private System.Windows.Forms.ComboBox itemRefComboBox;
        private System.Windows.Forms.ComboBox ruleTypeComboBox;
        private System.Windows.Forms.ComboBox ruleLvlComboBox;
        private System.Windows.Forms.Label ruleNameChkLabel;
        private System.Windows.Forms.Label L1ChkLabel;
        private System.Windows.Forms.Label L2ChkLabel;
        private System.Windows.Forms.Label ruleNoteChkLabel;
        private System.Windows.Forms.TableLayoutPanel btmTableLayoutPanel;
        private System.Windows.Forms.Button OKButton;
    }
}
