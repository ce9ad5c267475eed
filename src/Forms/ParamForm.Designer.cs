namespace ElroTia.Forms
{
    partial class ParamForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.netPanel = new System.Windows.Forms.Panel();
            this.headPanel = new System.Windows.Forms.Panel();
            this.ParamFormTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paramNetComboBox = new System.Windows.Forms.ComboBox();
            this.paramGPSTimeChkLabel = new System.Windows.Forms.Label();
            this.paramIPChkLabel = new System.Windows.Forms.Label();
            this.paramNetLabel = new System.Windows.Forms.Label();
            this.paramIPLabel = new System.Windows.Forms.Label();
            this.paramHeartChkLabel = new System.Windows.Forms.Label();
            this.paramIPTextBox = new System.Windows.Forms.TextBox();
            this.paramHeartTextBox = new System.Windows.Forms.TextBox();
            this.paramGPSTimeTextBox = new System.Windows.Forms.TextBox();
            this.paramHeartLabel = new System.Windows.Forms.Label();
            this.paramGPSComboBox = new System.Windows.Forms.ComboBox();
            this.paramGPSLabel = new System.Windows.Forms.Label();
            this.paramGPSTimeLabel = new System.Windows.Forms.Label();
            this.btnTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paramUpButton = new System.Windows.Forms.Button();
            this.paramRestoreButton = new System.Windows.Forms.Button();
            this.paramSaveButton = new System.Windows.Forms.Button();
            this.paramDwnButton = new System.Windows.Forms.Button();
            this.paramFormStatusStrip = new System.Windows.Forms.StatusStrip();
            this.commToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.headPanel.SuspendLayout();
            this.ParamFormTableLayoutPanel.SuspendLayout();
            this.btnTableLayoutPanel.SuspendLayout();
            this.paramFormStatusStrip.SuspendLayout();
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
            this.splitContainer.Panel1.Controls.Add(this.netPanel);
            this.splitContainer.Panel1.Controls.Add(this.headPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.btnTableLayoutPanel);
            this.splitContainer.Panel2.Controls.Add(this.paramFormStatusStrip);
            // 
            // netPanel
            // 
            resources.ApplyResources(this.netPanel, "netPanel");
            this.netPanel.Name = "netPanel";
            // 
            // headPanel
            // 
            this.headPanel.Controls.Add(this.ParamFormTableLayoutPanel);
            resources.ApplyResources(this.headPanel, "headPanel");
            this.headPanel.Name = "headPanel";
            // 
            // ParamFormTableLayoutPanel
            // 
            resources.ApplyResources(this.ParamFormTableLayoutPanel, "ParamFormTableLayoutPanel");
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramNetComboBox, 1, 5);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramGPSTimeChkLabel, 3, 3);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramIPChkLabel, 3, 1);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramNetLabel, 0, 5);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramIPLabel, 0, 1);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramHeartChkLabel, 3, 4);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramIPTextBox, 1, 1);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramHeartTextBox, 1, 4);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramGPSTimeTextBox, 1, 3);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramHeartLabel, 0, 4);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramGPSComboBox, 1, 2);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramGPSLabel, 0, 2);
            this.ParamFormTableLayoutPanel.Controls.Add(this.paramGPSTimeLabel, 0, 3);
            this.ParamFormTableLayoutPanel.Name = "ParamFormTableLayoutPanel";
            // 
            // paramNetComboBox
            // 
            resources.ApplyResources(this.paramNetComboBox, "paramNetComboBox");
            this.paramNetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paramNetComboBox.FormattingEnabled = true;
            this.paramNetComboBox.Name = "paramNetComboBox";
            this.paramNetComboBox.SelectionChangeCommitted += new System.EventHandler(this.paramNetComboBox_SelectionChangeCommitted);
            // 
            // paramGPSTimeChkLabel
            // 
            resources.ApplyResources(this.paramGPSTimeChkLabel, "paramGPSTimeChkLabel");
            this.paramGPSTimeChkLabel.AutoEllipsis = true;
            this.paramGPSTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.paramGPSTimeChkLabel.Name = "paramGPSTimeChkLabel";
            // 
            // paramIPChkLabel
            // 
            resources.ApplyResources(this.paramIPChkLabel, "paramIPChkLabel");
            this.paramIPChkLabel.AutoEllipsis = true;
            this.paramIPChkLabel.ForeColor = System.Drawing.Color.Red;
            this.paramIPChkLabel.Name = "paramIPChkLabel";
            // 
            // paramNetLabel
            // 
            resources.ApplyResources(this.paramNetLabel, "paramNetLabel");
            this.paramNetLabel.Name = "paramNetLabel";
            // 
            // paramIPLabel
            // 
            resources.ApplyResources(this.paramIPLabel, "paramIPLabel");
            this.paramIPLabel.Name = "paramIPLabel";
            // 
            // paramHeartChkLabel
            // 
            resources.ApplyResources(this.paramHeartChkLabel, "paramHeartChkLabel");
            this.paramHeartChkLabel.AutoEllipsis = true;
            this.paramHeartChkLabel.ForeColor = System.Drawing.Color.Red;
            this.paramHeartChkLabel.Name = "paramHeartChkLabel";
            // 
            // paramIPTextBox
            // 
            resources.ApplyResources(this.paramIPTextBox, "paramIPTextBox");
            this.ParamFormTableLayoutPanel.SetColumnSpan(this.paramIPTextBox, 2);
            this.paramIPTextBox.Name = "paramIPTextBox";
            this.paramIPTextBox.Validated += new System.EventHandler(this.paramIPTextBox_Validated);
            // 
            // paramHeartTextBox
            // 
            resources.ApplyResources(this.paramHeartTextBox, "paramHeartTextBox");
            this.ParamFormTableLayoutPanel.SetColumnSpan(this.paramHeartTextBox, 2);
            this.paramHeartTextBox.Name = "paramHeartTextBox";
            this.paramHeartTextBox.Validated += new System.EventHandler(this.paramHeartTextBox_Validated);
            // 
            // paramGPSTimeTextBox
            // 
            resources.ApplyResources(this.paramGPSTimeTextBox, "paramGPSTimeTextBox");
            this.ParamFormTableLayoutPanel.SetColumnSpan(this.paramGPSTimeTextBox, 2);
            this.paramGPSTimeTextBox.Name = "paramGPSTimeTextBox";
            this.paramGPSTimeTextBox.Validated += new System.EventHandler(this.paramGPSTimeTextBox_Validated);
            // 
            // paramHeartLabel
            // 
            resources.ApplyResources(this.paramHeartLabel, "paramHeartLabel");
            this.paramHeartLabel.Name = "paramHeartLabel";
            // 
            // paramGPSComboBox
            // 
            resources.ApplyResources(this.paramGPSComboBox, "paramGPSComboBox");
            this.paramGPSComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paramGPSComboBox.FormattingEnabled = true;
            this.paramGPSComboBox.Name = "paramGPSComboBox";
            this.paramGPSComboBox.SelectionChangeCommitted += new System.EventHandler(this.paramGPSComboBox_SelectionChangeCommitted);
            // 
            // paramGPSLabel
            // 
            resources.ApplyResources(this.paramGPSLabel, "paramGPSLabel");
            this.paramGPSLabel.Name = "paramGPSLabel";
            // 
            // paramGPSTimeLabel
            // 
            resources.ApplyResources(this.paramGPSTimeLabel, "paramGPSTimeLabel");
            this.paramGPSTimeLabel.Name = "paramGPSTimeLabel";
            // 
            // btnTableLayoutPanel
            // 
            resources.ApplyResources(this.btnTableLayoutPanel, "btnTableLayoutPanel");
            this.btnTableLayoutPanel.Controls.Add(this.paramUpButton, 0, 1);
            this.btnTableLayoutPanel.Controls.Add(this.paramRestoreButton, 0, 0);
            this.btnTableLayoutPanel.Controls.Add(this.paramSaveButton, 1, 0);
            this.btnTableLayoutPanel.Controls.Add(this.paramDwnButton, 1, 1);
            this.btnTableLayoutPanel.Name = "btnTableLayoutPanel";
            // 
            // paramUpButton
            // 
            resources.ApplyResources(this.paramUpButton, "paramUpButton");
            this.paramUpButton.Name = "paramUpButton";
            this.paramUpButton.UseVisualStyleBackColor = true;
            this.paramUpButton.Click += new System.EventHandler(this.paramUpButton_Click);
            // 
            // paramRestoreButton
            // 
            resources.ApplyResources(this.paramRestoreButton, "paramRestoreButton");
            this.paramRestoreButton.Name = "paramRestoreButton";
            this.paramRestoreButton.UseVisualStyleBackColor = true;
            this.paramRestoreButton.Click += new System.EventHandler(this.paramRestoreButton_Click);
            // 
            // paramSaveButton
            // 
            resources.ApplyResources(this.paramSaveButton, "paramSaveButton");
            this.paramSaveButton.Name = "paramSaveButton";
            this.paramSaveButton.UseVisualStyleBackColor = true;
            this.paramSaveButton.Click += new System.EventHandler(this.paramSaveButton_Click);
            // 
            // paramDwnButton
            // 
            resources.ApplyResources(this.paramDwnButton, "paramDwnButton");
            this.paramDwnButton.Name = "paramDwnButton";
            this.paramDwnButton.UseVisualStyleBackColor = true;
            this.paramDwnButton.Click += new System.EventHandler(this.paramDwnButton_Click);
            // 
            // paramFormStatusStrip
            // 
            resources.ApplyResources(this.paramFormStatusStrip, "paramFormStatusStrip");
            this.paramFormStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commToolStripProgressBar});
            this.paramFormStatusStrip.Name = "paramFormStatusStrip";
            this.paramFormStatusStrip.SizingGrip = false;
            // 
            // commToolStripProgressBar
            // 
            resources.ApplyResources(this.commToolStripProgressBar, "commToolStripProgressBar");
            this.commToolStripProgressBar.ForeColor = System.Drawing.Color.LimeGreen;
            this.commToolStripProgressBar.Name = "commToolStripProgressBar";
            // 
            // ParamForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ParamForm";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.headPanel.ResumeLayout(false);
            this.ParamFormTableLayoutPanel.ResumeLayout(false);
            this.ParamFormTableLayoutPanel.PerformLayout();
            this.btnTableLayoutPanel.ResumeLayout(false);
            this.btnTableLayoutPanel.PerformLayout();
            this.paramFormStatusStrip.ResumeLayout(false);
            this.paramFormStatusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.StatusStrip paramFormStatusStrip;
        private System.Windows.Forms.ToolStripProgressBar commToolStripProgressBar;
        private System.Windows.Forms.TableLayoutPanel btnTableLayoutPanel;
        private System.Windows.Forms.Button paramSaveButton;
        private System.Windows.Forms.Button paramRestoreButton;
        private System.Windows.Forms.Button paramDwnButton;
        private System.Windows.Forms.Button paramUpButton;
        private System.Windows.Forms.Panel headPanel;
        private System.Windows.Forms.TableLayoutPanel ParamFormTableLayoutPanel;
        private System.Windows.Forms.Label paramGPSTimeChkLabel;
        private System.Windows.Forms.TextBox paramGPSTimeTextBox;
        private System.Windows.Forms.ComboBox paramGPSComboBox;
        private System.Windows.Forms.Label paramGPSTimeLabel;
        private System.Windows.Forms.Label paramGPSLabel;
        private System.Windows.Forms.Label paramIPLabel;
        private System.Windows.Forms.Label paramNetLabel;
        private System.Windows.Forms.ComboBox paramNetComboBox;
        private System.Windows.Forms.TextBox paramIPTextBox;
        private System.Windows.Forms.Label paramIPChkLabel;
        private System.Windows.Forms.Label paramHeartLabel;
        private System.Windows.Forms.TextBox paramHeartTextBox;
        private System.Windows.Forms.Label paramHeartChkLabel;
        private System.Windows.Forms.Panel netPanel;
    }
}
