namespace ElroTia.Item
{
    partial class SiemensPPIItmForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiemensPPIItmForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.confSplitContainer = new System.Windows.Forms.SplitContainer();
            this.confTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.itmIDLabel = new System.Windows.Forms.Label();
            this.itmNameLabel = new System.Windows.Forms.Label();
            this.itmAliasLabel = new System.Windows.Forms.Label();
            this.itmNameChkLabel = new System.Windows.Forms.Label();
            this.itmAddrLabel = new System.Windows.Forms.Label();
            this.itmTypeLabel = new System.Windows.Forms.Label();
            this.itmIDTextBox = new System.Windows.Forms.TextBox();
            this.itmNameTextBox = new System.Windows.Forms.TextBox();
            this.itmAliasTextBox = new System.Windows.Forms.TextBox();
            this.itmAddrTextBox = new System.Windows.Forms.TextBox();
            this.itmTypeComboBox = new System.Windows.Forms.ComboBox();
            this.itmAliasChkLabel = new System.Windows.Forms.Label();
            this.itmAddrChkLabel = new System.Windows.Forms.Label();
            this.itmFreqLabel = new System.Windows.Forms.Label();
            this.itmFreqTextBox = new System.Windows.Forms.TextBox();
            this.itmFreqChkLabel = new System.Windows.Forms.Label();
            this.confTableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.RWCheckBox = new System.Windows.Forms.CheckBox();
            this.ReportLabel = new System.Windows.Forms.Label();
            this.ReportCheckBox = new System.Windows.Forms.CheckBox();
            this.RWLabel = new System.Windows.Forms.Label();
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
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrLabel, 0, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmTypeLabel, 0, 5);
            this.confTableLayoutPanel1.Controls.Add(this.itmIDTextBox, 1, 1);
            this.confTableLayoutPanel1.Controls.Add(this.itmNameTextBox, 1, 2);
            this.confTableLayoutPanel1.Controls.Add(this.itmAliasTextBox, 1, 3);
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrTextBox, 1, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmTypeComboBox, 1, 5);
            this.confTableLayoutPanel1.Controls.Add(this.itmAliasChkLabel, 2, 3);
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrChkLabel, 2, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqLabel, 0, 6);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqTextBox, 1, 6);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqChkLabel, 2, 6);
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
            this.confTableLayoutPanel2.Controls.Add(this.RWCheckBox, 3, 0);
            this.confTableLayoutPanel2.Controls.Add(this.ReportLabel, 0, 0);
            this.confTableLayoutPanel2.Controls.Add(this.ReportCheckBox, 1, 0);
            this.confTableLayoutPanel2.Controls.Add(this.RWLabel, 2, 0);
            this.confTableLayoutPanel2.Name = "confTableLayoutPanel2";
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
            // SiemensPPIItmForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "SiemensPPIItmForm";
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

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.SplitContainer confSplitContainer;
        private System.Windows.Forms.TableLayoutPanel confTableLayoutPanel1;
        private System.Windows.Forms.Label itmIDLabel;
        private System.Windows.Forms.Label itmNameLabel;
        private System.Windows.Forms.Label itmAliasLabel;
        private System.Windows.Forms.Label itmNameChkLabel;
        private System.Windows.Forms.Label itmAddrLabel;
        private System.Windows.Forms.Label itmTypeLabel;
        private System.Windows.Forms.TextBox itmIDTextBox;
        private System.Windows.Forms.TextBox itmNameTextBox;
        private System.Windows.Forms.TextBox itmAliasTextBox;
        private System.Windows.Forms.TextBox itmAddrTextBox;
        private System.Windows.Forms.ComboBox itmTypeComboBox;
        private System.Windows.Forms.Label itmAliasChkLabel;
        private System.Windows.Forms.Label itmAddrChkLabel;
        private System.Windows.Forms.Label itmFreqLabel;
        private System.Windows.Forms.TextBox itmFreqTextBox;
        private System.Windows.Forms.Label itmFreqChkLabel;
        private System.Windows.Forms.TableLayoutPanel confTableLayoutPanel2;
        private System.Windows.Forms.Label RWLabel;
        private System.Windows.Forms.CheckBox ReportCheckBox;
        private System.Windows.Forms.CheckBox RWCheckBox;
        private System.Windows.Forms.TableLayoutPanel btmTableLayoutPanel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label ReportLabel;
    }
}
