namespace ElroTia.Forms {
    partial class SerialForm {
        /// <summary>必需的设计器变量。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>清理所有正在使用的资源。</summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 窗体设计器生成的代码

        /// <summary>设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。</summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialForm));
            this.serialFormTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.serialPortLabel = new System.Windows.Forms.Label();
            this.serialBaudLabel = new System.Windows.Forms.Label();
            this.serialParityLabel = new System.Windows.Forms.Label();
            this.serialDataBitLabel = new System.Windows.Forms.Label();
            this.serialStopLabel = new System.Windows.Forms.Label();
            this.serialPortComboBox = new System.Windows.Forms.ComboBox();
            this.serialBaudComboBox = new System.Windows.Forms.ComboBox();
            this.serialParityComboBox = new System.Windows.Forms.ComboBox();
            this.serialDataBitComboBox = new System.Windows.Forms.ComboBox();
            this.serialStopComboBox = new System.Windows.Forms.ComboBox();
            this.serialBtnFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.serialFormButton = new System.Windows.Forms.Button();
            this.serialTestButton = new System.Windows.Forms.Button();
            this.serialTestLabel = new System.Windows.Forms.Label();
            this.serialFormTableLayoutPanel.SuspendLayout();
            this.serialBtnFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialFormTableLayoutPanel
            // 
            resources.ApplyResources(this.serialFormTableLayoutPanel, "serialFormTableLayoutPanel");
            this.serialFormTableLayoutPanel.Controls.Add(this.serialPortLabel, 0, 1);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialBaudLabel, 0, 2);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialParityLabel, 0, 3);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialDataBitLabel, 0, 4);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialStopLabel, 0, 5);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialPortComboBox, 1, 1);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialBaudComboBox, 1, 2);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialParityComboBox, 1, 3);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialDataBitComboBox, 1, 4);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialStopComboBox, 1, 5);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialBtnFlowLayoutPanel, 1, 6);
            this.serialFormTableLayoutPanel.Controls.Add(this.serialTestLabel, 1, 7);
            this.serialFormTableLayoutPanel.Name = "serialFormTableLayoutPanel";
            // 
            // serialPortLabel
            // 
            resources.ApplyResources(this.serialPortLabel, "serialPortLabel");
            this.serialPortLabel.Name = "serialPortLabel";
            // 
            // serialBaudLabel
            // 
            resources.ApplyResources(this.serialBaudLabel, "serialBaudLabel");
            this.serialBaudLabel.Name = "serialBaudLabel";
            // 
            // serialParityLabel
            // 
            resources.ApplyResources(this.serialParityLabel, "serialParityLabel");
            this.serialParityLabel.Name = "serialParityLabel";
            // 
            // serialDataBitLabel
            // 
            resources.ApplyResources(this.serialDataBitLabel, "serialDataBitLabel");
            this.serialDataBitLabel.Name = "serialDataBitLabel";
            // 
            // serialStopLabel
            // 
            resources.ApplyResources(this.serialStopLabel, "serialStopLabel");
            this.serialStopLabel.Name = "serialStopLabel";
            // 
            // serialPortComboBox
            // 
            resources.ApplyResources(this.serialPortComboBox, "serialPortComboBox");
            this.serialPortComboBox.FormattingEnabled = true;
            this.serialPortComboBox.Name = "serialPortComboBox";
            // 
            // serialBaudComboBox
            // 
            resources.ApplyResources(this.serialBaudComboBox, "serialBaudComboBox");
            this.serialBaudComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serialBaudComboBox.FormattingEnabled = true;
            this.serialBaudComboBox.Name = "serialBaudComboBox";
            // 
            // serialParityComboBox
            // 
            resources.ApplyResources(this.serialParityComboBox, "serialParityComboBox");
            this.serialParityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serialParityComboBox.FormattingEnabled = true;
            this.serialParityComboBox.Name = "serialParityComboBox";
            // 
            // serialDataBitComboBox
            // 
            resources.ApplyResources(this.serialDataBitComboBox, "serialDataBitComboBox");
            this.serialDataBitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serialDataBitComboBox.FormattingEnabled = true;
            this.serialDataBitComboBox.Name = "serialDataBitComboBox";
            // 
            // serialStopComboBox
            // 
            resources.ApplyResources(this.serialStopComboBox, "serialStopComboBox");
            this.serialStopComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serialStopComboBox.FormattingEnabled = true;
            this.serialStopComboBox.Name = "serialStopComboBox";
            // 
            // serialBtnFlowLayoutPanel
            // 
            this.serialBtnFlowLayoutPanel.Controls.Add(this.serialFormButton);
            this.serialBtnFlowLayoutPanel.Controls.Add(this.serialTestButton);
            resources.ApplyResources(this.serialBtnFlowLayoutPanel, "serialBtnFlowLayoutPanel");
            this.serialBtnFlowLayoutPanel.Name = "serialBtnFlowLayoutPanel";
            // 
            // serialFormButton
            // 
            resources.ApplyResources(this.serialFormButton, "serialFormButton");
            this.serialFormButton.Name = "serialFormButton";
            this.serialFormButton.UseVisualStyleBackColor = true;
            this.serialFormButton.Click += new System.EventHandler(this.serialFormButton_Click);
            // 
            // serialTestButton
            // 
            resources.ApplyResources(this.serialTestButton, "serialTestButton");
            this.serialTestButton.Name = "serialTestButton";
            this.serialTestButton.UseVisualStyleBackColor = true;
            this.serialTestButton.Click += new System.EventHandler(this.serialTestButton_Click);
            // 
            // serialTestLabel
            // 
            resources.ApplyResources(this.serialTestLabel, "serialTestLabel");
            this.serialTestLabel.AutoEllipsis = true;
            this.serialTestLabel.Name = "serialTestLabel";
            // 
            // SerialForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.serialFormTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "SerialForm";
            this.serialFormTableLayoutPanel.ResumeLayout(false);
            this.serialFormTableLayoutPanel.PerformLayout();
            this.serialBtnFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel serialFormTableLayoutPanel;
        private System.Windows.Forms.Label serialPortLabel;
        private System.Windows.Forms.Label serialBaudLabel;
        private System.Windows.Forms.Label serialParityLabel;
        private System.Windows.Forms.Label serialDataBitLabel;
        private System.Windows.Forms.Label serialStopLabel;
        private System.Windows.Forms.ComboBox serialPortComboBox;
        private System.Windows.Forms.ComboBox serialBaudComboBox;
        private System.Windows.Forms.ComboBox serialParityComboBox;
        private System.Windows.Forms.ComboBox serialDataBitComboBox;
        private System.Windows.Forms.ComboBox serialStopComboBox;
        private System.Windows.Forms.Button serialFormButton;
        private System.Windows.Forms.FlowLayoutPanel serialBtnFlowLayoutPanel;
        private System.Windows.Forms.Button serialTestButton;
        private System.Windows.Forms.Label serialTestLabel;
    }
}
