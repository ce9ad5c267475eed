namespace ElroTia.DTU
{
    partial class DTUSerialControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUSerialControl));
            this.serialTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtuStopLabel = new System.Windows.Forms.Label();
            this.dtuSerialLabel = new System.Windows.Forms.Label();
            this.dtuSerialComboBox = new System.Windows.Forms.ComboBox();
            this.dtuBaudLabel = new System.Windows.Forms.Label();
            this.dtuParityLabel = new System.Windows.Forms.Label();
            this.dtuDataBitLabel = new System.Windows.Forms.Label();
            this.dtuBaudComboBox = new System.Windows.Forms.ComboBox();
            this.dtuParityComboBox = new System.Windows.Forms.ComboBox();
            this.dtuDataBitComboBox = new System.Windows.Forms.ComboBox();
            this.dtuStopComboBox = new System.Windows.Forms.ComboBox();
            this.dtuModeLabel = new System.Windows.Forms.Label();
            this.dtuModeComboBox = new System.Windows.Forms.ComboBox();
            this.dtuRpyTimeChkLabel = new System.Windows.Forms.Label();
            this.dtuRpyTimeTextBox = new System.Windows.Forms.TextBox();
            this.dtuRpyTimeLabel = new System.Windows.Forms.Label();
            this.dtuSndDelayLabel = new System.Windows.Forms.Label();
            this.dtuChTimeLabel = new System.Windows.Forms.Label();
            this.dtuSndDelayTextBox = new System.Windows.Forms.TextBox();
            this.dtuChTimeTextBox = new System.Windows.Forms.TextBox();
            this.dtuSndDelayChkLabel = new System.Windows.Forms.Label();
            this.dtuChTimeChkLabel = new System.Windows.Forms.Label();
            this.serialTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialTableLayoutPanel
            // 
            resources.ApplyResources(this.serialTableLayoutPanel, "serialTableLayoutPanel");
            this.serialTableLayoutPanel.Controls.Add(this.dtuStopLabel, 0, 4);
            this.serialTableLayoutPanel.Controls.Add(this.dtuSerialLabel, 0, 0);
            this.serialTableLayoutPanel.Controls.Add(this.dtuSerialComboBox, 1, 0);
            this.serialTableLayoutPanel.Controls.Add(this.dtuBaudLabel, 0, 1);
            this.serialTableLayoutPanel.Controls.Add(this.dtuParityLabel, 0, 2);
            this.serialTableLayoutPanel.Controls.Add(this.dtuDataBitLabel, 0, 3);
            this.serialTableLayoutPanel.Controls.Add(this.dtuBaudComboBox, 1, 1);
            this.serialTableLayoutPanel.Controls.Add(this.dtuParityComboBox, 1, 2);
            this.serialTableLayoutPanel.Controls.Add(this.dtuDataBitComboBox, 1, 3);
            this.serialTableLayoutPanel.Controls.Add(this.dtuStopComboBox, 1, 4);
            this.serialTableLayoutPanel.Controls.Add(this.dtuModeLabel, 0, 5);
            this.serialTableLayoutPanel.Controls.Add(this.dtuModeComboBox, 1, 5);
            this.serialTableLayoutPanel.Controls.Add(this.dtuRpyTimeChkLabel, 2, 6);
            this.serialTableLayoutPanel.Controls.Add(this.dtuRpyTimeTextBox, 1, 6);
            this.serialTableLayoutPanel.Controls.Add(this.dtuRpyTimeLabel, 0, 6);
            this.serialTableLayoutPanel.Controls.Add(this.dtuSndDelayLabel, 0, 8);
            this.serialTableLayoutPanel.Controls.Add(this.dtuChTimeLabel, 0, 7);
            this.serialTableLayoutPanel.Controls.Add(this.dtuSndDelayTextBox, 1, 8);
            this.serialTableLayoutPanel.Controls.Add(this.dtuChTimeTextBox, 1, 7);
            this.serialTableLayoutPanel.Controls.Add(this.dtuSndDelayChkLabel, 2, 8);
            this.serialTableLayoutPanel.Controls.Add(this.dtuChTimeChkLabel, 2, 7);
            this.serialTableLayoutPanel.Name = "serialTableLayoutPanel";
            // 
            // dtuStopLabel
            // 
            resources.ApplyResources(this.dtuStopLabel, "dtuStopLabel");
            this.dtuStopLabel.Name = "dtuStopLabel";
            // 
            // dtuSerialLabel
            // 
            resources.ApplyResources(this.dtuSerialLabel, "dtuSerialLabel");
            this.dtuSerialLabel.Name = "dtuSerialLabel";
            // 
            // dtuSerialComboBox
            // 
            resources.ApplyResources(this.dtuSerialComboBox, "dtuSerialComboBox");
            this.dtuSerialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuSerialComboBox.FormattingEnabled = true;
            this.dtuSerialComboBox.Name = "dtuSerialComboBox";
            // 
            // dtuBaudLabel
            // 
            resources.ApplyResources(this.dtuBaudLabel, "dtuBaudLabel");
            this.dtuBaudLabel.Name = "dtuBaudLabel";
            // 
            // dtuParityLabel
            // 
            resources.ApplyResources(this.dtuParityLabel, "dtuParityLabel");
            this.dtuParityLabel.Name = "dtuParityLabel";
            // 
            // dtuDataBitLabel
            // 
            resources.ApplyResources(this.dtuDataBitLabel, "dtuDataBitLabel");
            this.dtuDataBitLabel.Name = "dtuDataBitLabel";
            // 
            // dtuBaudComboBox
            // 
            resources.ApplyResources(this.dtuBaudComboBox, "dtuBaudComboBox");
            this.dtuBaudComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuBaudComboBox.FormattingEnabled = true;
            this.dtuBaudComboBox.Name = "dtuBaudComboBox";
            // 
            // dtuParityComboBox
            // 
            resources.ApplyResources(this.dtuParityComboBox, "dtuParityComboBox");
            this.dtuParityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuParityComboBox.FormattingEnabled = true;
            this.dtuParityComboBox.Name = "dtuParityComboBox";
            // 
            // dtuDataBitComboBox
            // 
            resources.ApplyResources(this.dtuDataBitComboBox, "dtuDataBitComboBox");
            this.dtuDataBitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuDataBitComboBox.FormattingEnabled = true;
            this.dtuDataBitComboBox.Name = "dtuDataBitComboBox";
            // 
            // dtuStopComboBox
            // 
            resources.ApplyResources(this.dtuStopComboBox, "dtuStopComboBox");
            this.dtuStopComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuStopComboBox.FormattingEnabled = true;
            this.dtuStopComboBox.Name = "dtuStopComboBox";
            // 
            // dtuModeLabel
            // 
            resources.ApplyResources(this.dtuModeLabel, "dtuModeLabel");
            this.dtuModeLabel.Name = "dtuModeLabel";
            // 
            // dtuModeComboBox
            // 
            resources.ApplyResources(this.dtuModeComboBox, "dtuModeComboBox");
            this.dtuModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuModeComboBox.FormattingEnabled = true;
            this.dtuModeComboBox.Name = "dtuModeComboBox";
            // 
            // dtuRpyTimeChkLabel
            // 
            resources.ApplyResources(this.dtuRpyTimeChkLabel, "dtuRpyTimeChkLabel");
            this.dtuRpyTimeChkLabel.AutoEllipsis = true;
            this.dtuRpyTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuRpyTimeChkLabel.Name = "dtuRpyTimeChkLabel";
            // 
            // dtuRpyTimeTextBox
            // 
            resources.ApplyResources(this.dtuRpyTimeTextBox, "dtuRpyTimeTextBox");
            this.dtuRpyTimeTextBox.Name = "dtuRpyTimeTextBox";
            this.dtuRpyTimeTextBox.Validated += new System.EventHandler(this.dtuRpTimeTextBox_Validated);
            // 
            // dtuRpyTimeLabel
            // 
            resources.ApplyResources(this.dtuRpyTimeLabel, "dtuRpyTimeLabel");
            this.dtuRpyTimeLabel.Name = "dtuRpyTimeLabel";
            // 
            // dtuSndDelayLabel
            // 
            resources.ApplyResources(this.dtuSndDelayLabel, "dtuSndDelayLabel");
            this.dtuSndDelayLabel.Name = "dtuSndDelayLabel";
            // 
            // dtuChTimeLabel
            // 
            resources.ApplyResources(this.dtuChTimeLabel, "dtuChTimeLabel");
            this.dtuChTimeLabel.Name = "dtuChTimeLabel";
            // 
            // dtuSndDelayTextBox
            // 
            resources.ApplyResources(this.dtuSndDelayTextBox, "dtuSndDelayTextBox");
            this.dtuSndDelayTextBox.Name = "dtuSndDelayTextBox";
            this.dtuSndDelayTextBox.Validated += new System.EventHandler(this.dtuSndDelayTextBox_Validated);
            // 
            // dtuChTimeTextBox
            // 
            resources.ApplyResources(this.dtuChTimeTextBox, "dtuChTimeTextBox");
            this.dtuChTimeTextBox.Name = "dtuChTimeTextBox";
            this.dtuChTimeTextBox.Validated += new System.EventHandler(this.dtuChTimeTextBox_Validated);
            // 
            // dtuSndDelayChkLabel
            // 
            resources.ApplyResources(this.dtuSndDelayChkLabel, "dtuSndDelayChkLabel");
            this.dtuSndDelayChkLabel.AutoEllipsis = true;
            this.dtuSndDelayChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuSndDelayChkLabel.Name = "dtuSndDelayChkLabel";
            // 
            // dtuChTimeChkLabel
            // 
            resources.ApplyResources(this.dtuChTimeChkLabel, "dtuChTimeChkLabel");
            this.dtuChTimeChkLabel.AutoEllipsis = true;
            this.dtuChTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuChTimeChkLabel.Name = "dtuChTimeChkLabel";
            // 
            // DTUSerialControl
            // 
            this.Controls.Add(this.serialTableLayoutPanel);
            this.Name = "DTUSerialControl";
            this.serialTableLayoutPanel.ResumeLayout(false);
            this.serialTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region members
        private System.Windows.Forms.TableLayoutPanel serialTableLayoutPanel;
        private System.Windows.Forms.Label dtuStopLabel;
        private System.Windows.Forms.Label dtuSerialLabel;
        private System.Windows.Forms.ComboBox dtuSerialComboBox;
        private System.Windows.Forms.Label dtuBaudLabel;
        private System.Windows.Forms.Label dtuParityLabel;
        private System.Windows.Forms.Label dtuDataBitLabel;
        private System.Windows.Forms.ComboBox dtuBaudComboBox;
        private System.Windows.Forms.ComboBox dtuParityComboBox;
        private System.Windows.Forms.ComboBox dtuDataBitComboBox;
        private System.Windows.Forms.ComboBox dtuStopComboBox;
        private System.Windows.Forms.Label dtuRpyTimeLabel;
        private System.Windows.Forms.Label dtuChTimeLabel;
        private System.Windows.Forms.Label dtuSndDelayLabel;
        private System.Windows.Forms.Label dtuModeLabel;
        private System.Windows.Forms.ComboBox dtuModeComboBox;
        private System.Windows.Forms.TextBox dtuRpyTimeTextBox;
        private System.Windows.Forms.TextBox dtuChTimeTextBox;
        private System.Windows.Forms.TextBox dtuSndDelayTextBox;
        private System.Windows.Forms.Label dtuRpyTimeChkLabel;
        private System.Windows.Forms.Label dtuChTimeChkLabel;
        private System.Windows.Forms.Label dtuSndDelayChkLabel;
        #endregion
    }
}
