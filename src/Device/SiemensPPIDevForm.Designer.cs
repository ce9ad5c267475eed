namespace ElroTia.Device
{
    partial class SiemensPPIDevForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiemensPPIDevForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.devConfTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.devNameChkLabel = new System.Windows.Forms.Label();
            this.devIDLabel = new System.Windows.Forms.Label();
            this.devNameLabel = new System.Windows.Forms.Label();
            this.devIDTextBox = new System.Windows.Forms.TextBox();
            this.devNameTextBox = new System.Windows.Forms.TextBox();
            this.devStationLabel = new System.Windows.Forms.Label();
            this.devStationTextBox = new System.Windows.Forms.TextBox();
            this.devStationChkLabel = new System.Windows.Forms.Label();
            this.devIDChkLabel = new System.Windows.Forms.Label();
            this.btmTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.OKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.devConfTableLayoutPanel.SuspendLayout();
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
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            this.splitContainer.Panel1.Controls.Add(this.devConfTableLayoutPanel);
            // 
            // splitContainer.Panel2
            // 
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2.Controls.Add(this.btmTableLayoutPanel);
            // 
            // devConfTableLayoutPanel
            // 
            resources.ApplyResources(this.devConfTableLayoutPanel, "devConfTableLayoutPanel");
            this.devConfTableLayoutPanel.Controls.Add(this.devNameChkLabel, 2, 3);
            this.devConfTableLayoutPanel.Controls.Add(this.devIDLabel, 0, 1);
            this.devConfTableLayoutPanel.Controls.Add(this.devNameLabel, 0, 3);
            this.devConfTableLayoutPanel.Controls.Add(this.devIDTextBox, 1, 1);
            this.devConfTableLayoutPanel.Controls.Add(this.devNameTextBox, 1, 3);
            this.devConfTableLayoutPanel.Controls.Add(this.devStationLabel, 0, 2);
            this.devConfTableLayoutPanel.Controls.Add(this.devStationTextBox, 1, 2);
            this.devConfTableLayoutPanel.Controls.Add(this.devStationChkLabel, 2, 2);
            this.devConfTableLayoutPanel.Controls.Add(this.devIDChkLabel, 2, 1);
            this.devConfTableLayoutPanel.Name = "devConfTableLayoutPanel";
            // 
            // devNameChkLabel
            // 
            resources.ApplyResources(this.devNameChkLabel, "devNameChkLabel");
            this.devNameChkLabel.ForeColor = System.Drawing.Color.Red;
            this.devNameChkLabel.Name = "devNameChkLabel";
            // 
            // devIDLabel
            // 
            resources.ApplyResources(this.devIDLabel, "devIDLabel");
            this.devIDLabel.Name = "devIDLabel";
            // 
            // devNameLabel
            // 
            resources.ApplyResources(this.devNameLabel, "devNameLabel");
            this.devNameLabel.Name = "devNameLabel";
            // 
            // devIDTextBox
            // 
            resources.ApplyResources(this.devIDTextBox, "devIDTextBox");
            this.devIDTextBox.Name = "devIDTextBox";
            this.devIDTextBox.ReadOnly = true;
            this.devIDTextBox.Validated += new System.EventHandler(this.devIDTextBox_Validated);
            // 
            // devNameTextBox
            // 
            resources.ApplyResources(this.devNameTextBox, "devNameTextBox");
            this.devNameTextBox.Name = "devNameTextBox";
            this.devNameTextBox.Validated += new System.EventHandler(this.devNameTextBox_Validated);
            // 
            // devStationLabel
            // 
            resources.ApplyResources(this.devStationLabel, "devStationLabel");
            this.devStationLabel.Name = "devStationLabel";
            // 
            // devStationTextBox
            // 
            resources.ApplyResources(this.devStationTextBox, "devStationTextBox");
            this.devStationTextBox.Name = "devStationTextBox";
            this.devStationTextBox.Validated += new System.EventHandler(this.devStationTextBox_Validated);
            // 
            // devStationChkLabel
            // 
            resources.ApplyResources(this.devStationChkLabel, "devStationChkLabel");
            this.devStationChkLabel.ForeColor = System.Drawing.Color.Red;
            this.devStationChkLabel.Name = "devStationChkLabel";
            // 
            // devIDChkLabel
            // 
            resources.ApplyResources(this.devIDChkLabel, "devIDChkLabel");
            this.devIDChkLabel.ForeColor = System.Drawing.Color.Red;
            this.devIDChkLabel.Name = "devIDChkLabel";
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
            // SiemensPPIDevForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "SiemensPPIDevForm";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.devConfTableLayoutPanel.ResumeLayout(false);
            this.devConfTableLayoutPanel.PerformLayout();
            this.btmTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel devConfTableLayoutPanel;
        private System.Windows.Forms.Label devNameChkLabel;
        private System.Windows.Forms.Label devIDLabel;
        private System.Windows.Forms.Label devNameLabel;
        private System.Windows.Forms.TextBox devIDTextBox;
        private System.Windows.Forms.TextBox devNameTextBox;
        private System.Windows.Forms.Label devStationLabel;
        private System.Windows.Forms.TextBox devStationTextBox;
        private System.Windows.Forms.Label devStationChkLabel;
        private System.Windows.Forms.TableLayoutPanel btmTableLayoutPanel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label devIDChkLabel;
    }
}
