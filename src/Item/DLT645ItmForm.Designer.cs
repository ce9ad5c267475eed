namespace ElroTia.Item
{
    partial class DLT645ItmForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLT645ItmForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.confSplitContainer = new System.Windows.Forms.SplitContainer();
            this.confTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.itmTypeComboBox = new System.Windows.Forms.ComboBox();
            this.itmTypeLabel = new System.Windows.Forms.Label();
            this.itmAddrChkLabel = new System.Windows.Forms.Label();
            this.itmAddrTextBox = new System.Windows.Forms.TextBox();
            this.itmAddrLabel = new System.Windows.Forms.Label();
            this.itmIDLabel = new System.Windows.Forms.Label();
            this.itmNameLabel = new System.Windows.Forms.Label();
            this.itmAliasLabel = new System.Windows.Forms.Label();
            this.itmNameChkLabel = new System.Windows.Forms.Label();
            this.itmIDTextBox = new System.Windows.Forms.TextBox();
            this.itmNameTextBox = new System.Windows.Forms.TextBox();
            this.itmAliasTextBox = new System.Windows.Forms.TextBox();
            this.itmAliasChkLabel = new System.Windows.Forms.Label();
            this.itmFreqChkLabel = new System.Windows.Forms.Label();
            this.itmFreqTextBox = new System.Windows.Forms.TextBox();
            this.itmFreqLabel = new System.Windows.Forms.Label();
            this.dataCodeTextBox = new System.Windows.Forms.TextBox();
            this.dataCodeLabel = new System.Windows.Forms.Label();
            this.dataCodeTagLabel = new System.Windows.Forms.Label();
            this.dataCodeComboBox = new System.Windows.Forms.ComboBox();
            this.dataCodeChkLabel = new System.Windows.Forms.Label();
            this.confTableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.alterPostLabel = new System.Windows.Forms.Label();
            this.ReportLabel = new System.Windows.Forms.Label();
            this.ReportCheckBox = new System.Windows.Forms.CheckBox();
            this.edianCheckBox = new System.Windows.Forms.CheckBox();
            this.alterPostCheckBox = new System.Windows.Forms.CheckBox();
            this.edianLabel = new System.Windows.Forms.Label();
            this.itmExtraLabel = new System.Windows.Forms.Label();
            this.itmOPComboBox = new System.Windows.Forms.ComboBox();
            this.extraATextBox = new System.Windows.Forms.TextBox();
            this.extraBTextBox = new System.Windows.Forms.TextBox();
            this.extraAChkLabel = new System.Windows.Forms.Label();
            this.extraBChkLabel = new System.Windows.Forms.Label();
            this.btmTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.OKButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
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
            this.confTableLayoutPanel1.Controls.Add(this.itmTypeComboBox, 1, 7);
            this.confTableLayoutPanel1.Controls.Add(this.itmTypeLabel, 0, 7);
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrChkLabel, 2, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrTextBox, 1, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmAddrLabel, 0, 4);
            this.confTableLayoutPanel1.Controls.Add(this.itmIDLabel, 0, 1);
            this.confTableLayoutPanel1.Controls.Add(this.itmNameLabel, 0, 2);
            this.confTableLayoutPanel1.Controls.Add(this.itmAliasLabel, 0, 3);
            this.confTableLayoutPanel1.Controls.Add(this.itmNameChkLabel, 2, 2);
            this.confTableLayoutPanel1.Controls.Add(this.itmIDTextBox, 1, 1);
            this.confTableLayoutPanel1.Controls.Add(this.itmNameTextBox, 1, 2);
            this.confTableLayoutPanel1.Controls.Add(this.itmAliasTextBox, 1, 3);
            this.confTableLayoutPanel1.Controls.Add(this.itmAliasChkLabel, 2, 3);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqChkLabel, 2, 8);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqTextBox, 1, 8);
            this.confTableLayoutPanel1.Controls.Add(this.itmFreqLabel, 0, 8);
            this.confTableLayoutPanel1.Controls.Add(this.dataCodeTextBox, 1, 6);
            this.confTableLayoutPanel1.Controls.Add(this.dataCodeLabel, 0, 6);
            this.confTableLayoutPanel1.Controls.Add(this.dataCodeTagLabel, 0, 5);
            this.confTableLayoutPanel1.Controls.Add(this.dataCodeComboBox, 1, 5);
            this.confTableLayoutPanel1.Controls.Add(this.dataCodeChkLabel, 2, 6);
            this.confTableLayoutPanel1.Name = "confTableLayoutPanel1";
            // 
            // itmTypeComboBox
            // 
            resources.ApplyResources(this.itmTypeComboBox, "itmTypeComboBox");
            this.itmTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itmTypeComboBox.FormattingEnabled = true;
            this.itmTypeComboBox.Name = "itmTypeComboBox";
            // 
            // itmTypeLabel
            // 
            resources.ApplyResources(this.itmTypeLabel, "itmTypeLabel");
            this.itmTypeLabel.Name = "itmTypeLabel";
            // 
            // itmAddrChkLabel
            // 
            resources.ApplyResources(this.itmAddrChkLabel, "itmAddrChkLabel");
            this.itmAddrChkLabel.ForeColor = System.Drawing.Color.Red;
            this.itmAddrChkLabel.Name = "itmAddrChkLabel";
            // 
            // itmAddrTextBox
            // 
            resources.ApplyResources(this.itmAddrTextBox, "itmAddrTextBox");
            this.itmAddrTextBox.Name = "itmAddrTextBox";
            this.itmAddrTextBox.Validated += new System.EventHandler(this.itmAddrTextBox_Validated);
            // 
            // itmAddrLabel
            // 
            resources.ApplyResources(this.itmAddrLabel, "itmAddrLabel");
            this.itmAddrLabel.Name = "itmAddrLabel";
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
            // itmAliasChkLabel
            // 
            resources.ApplyResources(this.itmAliasChkLabel, "itmAliasChkLabel");
            this.itmAliasChkLabel.ForeColor = System.Drawing.Color.Red;
            this.itmAliasChkLabel.Name = "itmAliasChkLabel";
            // 
            // itmFreqChkLabel
            // 
            resources.ApplyResources(this.itmFreqChkLabel, "itmFreqChkLabel");
            this.itmFreqChkLabel.ForeColor = System.Drawing.Color.Red;
            this.itmFreqChkLabel.Name = "itmFreqChkLabel";
            // 
            // itmFreqTextBox
            // 
            resources.ApplyResources(this.itmFreqTextBox, "itmFreqTextBox");
            this.itmFreqTextBox.Name = "itmFreqTextBox";
            this.itmFreqTextBox.Validated += new System.EventHandler(this.itmFreqTextBox_Validated);
            // 
            // itmFreqLabel
            // 
            resources.ApplyResources(this.itmFreqLabel, "itmFreqLabel");
            this.itmFreqLabel.Name = "itmFreqLabel";
            // 
            // dataCodeTextBox
            // 
            resources.ApplyResources(this.dataCodeTextBox, "dataCodeTextBox");
            this.dataCodeTextBox.Name = "dataCodeTextBox";
            this.dataCodeTextBox.Validated += new System.EventHandler(this.dataCodeTextBox_Validated);
            // 
            // dataCodeLabel
            // 
            resources.ApplyResources(this.dataCodeLabel, "dataCodeLabel");
            this.dataCodeLabel.Name = "dataCodeLabel";
            // 
            // dataCodeTagLabel
            // 
            resources.ApplyResources(this.dataCodeTagLabel, "dataCodeTagLabel");
            this.dataCodeTagLabel.Name = "dataCodeTagLabel";
            // 
            // dataCodeComboBox
            // 
            resources.ApplyResources(this.dataCodeComboBox, "dataCodeComboBox");
            this.dataCodeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataCodeComboBox.FormattingEnabled = true;
            this.dataCodeComboBox.Name = "dataCodeComboBox";
            this.dataCodeComboBox.SelectionChangeCommitted += new System.EventHandler(this.dataCodeComboBox_SelectionChangeCommitted);
            // 
            // dataCodeChkLabel
            // 
            resources.ApplyResources(this.dataCodeChkLabel, "dataCodeChkLabel");
            this.dataCodeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dataCodeChkLabel.Name = "dataCodeChkLabel";
            // 
            // confTableLayoutPanel2
            // 
            resources.ApplyResources(this.confTableLayoutPanel2, "confTableLayoutPanel2");
            this.confTableLayoutPanel2.Controls.Add(this.alterPostLabel, 0, 3);
            this.confTableLayoutPanel2.Controls.Add(this.ReportLabel, 0, 2);
            this.confTableLayoutPanel2.Controls.Add(this.ReportCheckBox, 1, 2);
            this.confTableLayoutPanel2.Controls.Add(this.edianCheckBox, 4, 2);
            this.confTableLayoutPanel2.Controls.Add(this.alterPostCheckBox, 1, 3);
            this.confTableLayoutPanel2.Controls.Add(this.edianLabel, 3, 2);
            this.confTableLayoutPanel2.Controls.Add(this.itmExtraLabel, 0, 0);
            this.confTableLayoutPanel2.Controls.Add(this.itmOPComboBox, 1, 0);
            this.confTableLayoutPanel2.Controls.Add(this.extraATextBox, 3, 0);
            this.confTableLayoutPanel2.Controls.Add(this.extraBTextBox, 3, 1);
            this.confTableLayoutPanel2.Controls.Add(this.extraAChkLabel, 5, 0);
            this.confTableLayoutPanel2.Controls.Add(this.extraBChkLabel, 5, 1);
            this.confTableLayoutPanel2.Name = "confTableLayoutPanel2";
            // 
            // alterPostLabel
            // 
            resources.ApplyResources(this.alterPostLabel, "alterPostLabel");
            this.alterPostLabel.Name = "alterPostLabel";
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
            // edianCheckBox
            // 
            resources.ApplyResources(this.edianCheckBox, "edianCheckBox");
            this.edianCheckBox.Name = "edianCheckBox";
            this.edianCheckBox.UseVisualStyleBackColor = true;
            // 
            // alterPostCheckBox
            // 
            resources.ApplyResources(this.alterPostCheckBox, "alterPostCheckBox");
            this.alterPostCheckBox.Name = "alterPostCheckBox";
            this.alterPostCheckBox.UseVisualStyleBackColor = true;
            // 
            // edianLabel
            // 
            resources.ApplyResources(this.edianLabel, "edianLabel");
            this.edianLabel.Name = "edianLabel";
            // 
            // itmExtraLabel
            // 
            resources.ApplyResources(this.itmExtraLabel, "itmExtraLabel");
            this.itmExtraLabel.Name = "itmExtraLabel";
            this.confTableLayoutPanel2.SetRowSpan(this.itmExtraLabel, 2);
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
            // extraAChkLabel
            // 
            resources.ApplyResources(this.extraAChkLabel, "extraAChkLabel");
            this.extraAChkLabel.ForeColor = System.Drawing.Color.Red;
            this.extraAChkLabel.Name = "extraAChkLabel";
            // 
            // extraBChkLabel
            // 
            resources.ApplyResources(this.extraBChkLabel, "extraBChkLabel");
            this.extraBChkLabel.ForeColor = System.Drawing.Color.Red;
            this.extraBChkLabel.Name = "extraBChkLabel";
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
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 0;
            this.toolTip.ShowAlways = true;
            // 
            // DLT645ItmForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "DLT6452007ItmForm";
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

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.SplitContainer confSplitContainer;
        private System.Windows.Forms.TableLayoutPanel confTableLayoutPanel1;
        private System.Windows.Forms.Label itmIDLabel;
        private System.Windows.Forms.Label itmNameLabel;
        private System.Windows.Forms.Label itmAliasLabel;
        private System.Windows.Forms.Label itmNameChkLabel;
        private System.Windows.Forms.Label dataCodeTagLabel;
        private System.Windows.Forms.TextBox itmIDTextBox;
        private System.Windows.Forms.TextBox itmNameTextBox;
        private System.Windows.Forms.TextBox itmAliasTextBox;
        private System.Windows.Forms.ComboBox dataCodeComboBox;
        private System.Windows.Forms.Label itmAliasChkLabel;
        private System.Windows.Forms.Label itmFreqLabel;
        private System.Windows.Forms.TextBox itmFreqTextBox;
        private System.Windows.Forms.Label itmFreqChkLabel;
        private System.Windows.Forms.TableLayoutPanel confTableLayoutPanel2;
        private System.Windows.Forms.Label itmExtraLabel;
        private System.Windows.Forms.CheckBox ReportCheckBox;
        private System.Windows.Forms.CheckBox alterPostCheckBox;
        private System.Windows.Forms.TableLayoutPanel btmTableLayoutPanel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label ReportLabel;
        private System.Windows.Forms.Label dataCodeChkLabel;
        private System.Windows.Forms.TextBox dataCodeTextBox;
        private System.Windows.Forms.Label dataCodeLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox edianCheckBox;
        private System.Windows.Forms.Label edianLabel;
        private System.Windows.Forms.Label itmAddrLabel;
        private System.Windows.Forms.Label itmAddrChkLabel;
        private System.Windows.Forms.TextBox itmAddrTextBox;
        private System.Windows.Forms.Label alterPostLabel;
        private System.Windows.Forms.ComboBox itmOPComboBox;
        private System.Windows.Forms.TextBox extraATextBox;
        private System.Windows.Forms.TextBox extraBTextBox;
        private System.Windows.Forms.Label extraAChkLabel;
        private System.Windows.Forms.Label extraBChkLabel;
        private System.Windows.Forms.Label itmTypeLabel;
        private System.Windows.Forms.ComboBox itmTypeComboBox;
    }
}
