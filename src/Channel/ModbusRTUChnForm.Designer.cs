namespace ElroTia.Channel
{
    partial class ModbusRTUChnForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusRTUChnForm));
            this.rtuTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.chnBuffChkLabel = new System.Windows.Forms.Label();
            this.chnSndTimeChkLabel = new System.Windows.Forms.Label();
            this.chnSerialLabel = new System.Windows.Forms.Label();
            this.chnBaudLabel = new System.Windows.Forms.Label();
            this.chnParityLabel = new System.Windows.Forms.Label();
            this.chnDataBitLabel = new System.Windows.Forms.Label();
            this.chnStopLabel = new System.Windows.Forms.Label();
            this.chnRpTimeLabel = new System.Windows.Forms.Label();
            this.chnChTimeLabel = new System.Windows.Forms.Label();
            this.chnSndTimeLabel = new System.Windows.Forms.Label();
            this.chnBuffLabel = new System.Windows.Forms.Label();
            this.chnSerialComboBox = new System.Windows.Forms.ComboBox();
            this.chnBaudComboBox = new System.Windows.Forms.ComboBox();
            this.chnParityComboBox = new System.Windows.Forms.ComboBox();
            this.chnBitsComboBox = new System.Windows.Forms.ComboBox();
            this.chnStopComboBox = new System.Windows.Forms.ComboBox();
            this.chnRpTimeTextBox = new System.Windows.Forms.TextBox();
            this.chnChTimeTextBox = new System.Windows.Forms.TextBox();
            this.chnSndTimeTextBox = new System.Windows.Forms.TextBox();
            this.chnBuffTextBox = new System.Windows.Forms.TextBox();
            this.chnRpTimeChkLabel = new System.Windows.Forms.Label();
            this.chnChTimeChkLabel = new System.Windows.Forms.Label();
            this.rtuTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtuTableLayoutPanel
            // 
            resources.ApplyResources(this.rtuTableLayoutPanel, "rtuTableLayoutPanel");
            this.rtuTableLayoutPanel.Controls.Add(this.chnBuffChkLabel, 2, 9);
            this.rtuTableLayoutPanel.Controls.Add(this.chnSndTimeChkLabel, 2, 8);
            this.rtuTableLayoutPanel.Controls.Add(this.chnSerialLabel, 0, 1);
            this.rtuTableLayoutPanel.Controls.Add(this.chnBaudLabel, 0, 2);
            this.rtuTableLayoutPanel.Controls.Add(this.chnParityLabel, 0, 3);
            this.rtuTableLayoutPanel.Controls.Add(this.chnDataBitLabel, 0, 4);
            this.rtuTableLayoutPanel.Controls.Add(this.chnStopLabel, 0, 5);
            this.rtuTableLayoutPanel.Controls.Add(this.chnRpTimeLabel, 0, 6);
            this.rtuTableLayoutPanel.Controls.Add(this.chnChTimeLabel, 0, 7);
            this.rtuTableLayoutPanel.Controls.Add(this.chnSndTimeLabel, 0, 8);
            this.rtuTableLayoutPanel.Controls.Add(this.chnBuffLabel, 0, 9);
            this.rtuTableLayoutPanel.Controls.Add(this.chnSerialComboBox, 1, 1);
            this.rtuTableLayoutPanel.Controls.Add(this.chnBaudComboBox, 1, 2);
            this.rtuTableLayoutPanel.Controls.Add(this.chnParityComboBox, 1, 3);
            this.rtuTableLayoutPanel.Controls.Add(this.chnBitsComboBox, 1, 4);
            this.rtuTableLayoutPanel.Controls.Add(this.chnStopComboBox, 1, 5);
            this.rtuTableLayoutPanel.Controls.Add(this.chnRpTimeTextBox, 1, 6);
            this.rtuTableLayoutPanel.Controls.Add(this.chnChTimeTextBox, 1, 7);
            this.rtuTableLayoutPanel.Controls.Add(this.chnSndTimeTextBox, 1, 8);
            this.rtuTableLayoutPanel.Controls.Add(this.chnBuffTextBox, 1, 9);
            this.rtuTableLayoutPanel.Controls.Add(this.chnRpTimeChkLabel, 2, 6);
            this.rtuTableLayoutPanel.Controls.Add(this.chnChTimeChkLabel, 2, 7);
            this.rtuTableLayoutPanel.Name = "rtuTableLayoutPanel";
            // 
            // chnBuffChkLabel
            // 
            resources.ApplyResources(this.chnBuffChkLabel, "chnBuffChkLabel");
            this.chnBuffChkLabel.ForeColor = System.Drawing.Color.Red;
            this.chnBuffChkLabel.Name = "chnBuffChkLabel";
            // 
            // chnSndTimeChkLabel
            // 
            resources.ApplyResources(this.chnSndTimeChkLabel, "chnSndTimeChkLabel");
            this.chnSndTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.chnSndTimeChkLabel.Name = "chnSndTimeChkLabel";
            // 
            // chnSerialLabel
            // 
            resources.ApplyResources(this.chnSerialLabel, "chnSerialLabel");
            this.chnSerialLabel.Name = "chnSerialLabel";
            // 
            // chnBaudLabel
            // 
            resources.ApplyResources(this.chnBaudLabel, "chnBaudLabel");
            this.chnBaudLabel.Name = "chnBaudLabel";
            // 
            // chnParityLabel
            // 
            resources.ApplyResources(this.chnParityLabel, "chnParityLabel");
            this.chnParityLabel.Name = "chnParityLabel";
            // 
            // chnDataBitLabel
            // 
            resources.ApplyResources(this.chnDataBitLabel, "chnDataBitLabel");
            this.chnDataBitLabel.Name = "chnDataBitLabel";
            // 
            // chnStopLabel
            // 
            resources.ApplyResources(this.chnStopLabel, "chnStopLabel");
            this.chnStopLabel.Name = "chnStopLabel";
            // 
            // chnRpTimeLabel
            // 
            resources.ApplyResources(this.chnRpTimeLabel, "chnRpTimeLabel");
            this.chnRpTimeLabel.Name = "chnRpTimeLabel";
            // 
            // chnChTimeLabel
            // 
            resources.ApplyResources(this.chnChTimeLabel, "chnChTimeLabel");
            this.chnChTimeLabel.Name = "chnChTimeLabel";
            // 
            // chnSndTimeLabel
            // 
            resources.ApplyResources(this.chnSndTimeLabel, "chnSndTimeLabel");
            this.chnSndTimeLabel.Name = "chnSndTimeLabel";
            // 
            // chnBuffLabel
            // 
            resources.ApplyResources(this.chnBuffLabel, "chnBuffLabel");
            this.chnBuffLabel.Name = "chnBuffLabel";
            // 
            // chnSerialComboBox
            // 
            resources.ApplyResources(this.chnSerialComboBox, "chnSerialComboBox");
            this.chnSerialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnSerialComboBox.FormattingEnabled = true;
            this.chnSerialComboBox.Name = "chnSerialComboBox";
            // 
            // chnBaudComboBox
            // 
            resources.ApplyResources(this.chnBaudComboBox, "chnBaudComboBox");
            this.chnBaudComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnBaudComboBox.FormattingEnabled = true;
            this.chnBaudComboBox.Name = "chnBaudComboBox";
            // 
            // chnParityComboBox
            // 
            resources.ApplyResources(this.chnParityComboBox, "chnParityComboBox");
            this.chnParityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnParityComboBox.FormattingEnabled = true;
            this.chnParityComboBox.Name = "chnParityComboBox";
            this.chnParityComboBox.SelectionChangeCommitted += new System.EventHandler(this.chnParityComboBox_SelectionChangeCommitted);
            // 
            // chnBitsComboBox
            // 
            resources.ApplyResources(this.chnBitsComboBox, "chnBitsComboBox");
            this.chnBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnBitsComboBox.FormattingEnabled = true;
            this.chnBitsComboBox.Name = "chnBitsComboBox";
            // 
            // chnStopComboBox
            // 
            resources.ApplyResources(this.chnStopComboBox, "chnStopComboBox");
            this.chnStopComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chnStopComboBox.FormattingEnabled = true;
            this.chnStopComboBox.Name = "chnStopComboBox";
            // 
            // chnRpTimeTextBox
            // 
            resources.ApplyResources(this.chnRpTimeTextBox, "chnRpTimeTextBox");
            this.chnRpTimeTextBox.Name = "chnRpTimeTextBox";
            this.chnRpTimeTextBox.Validated += new System.EventHandler(this.chnRpTimeTextBox_Validated);
            // 
            // chnChTimeTextBox
            // 
            resources.ApplyResources(this.chnChTimeTextBox, "chnChTimeTextBox");
            this.chnChTimeTextBox.Name = "chnChTimeTextBox";
            this.chnChTimeTextBox.Validated += new System.EventHandler(this.chnChTimeTextBox_Validated);
            // 
            // chnSndTimeTextBox
            // 
            resources.ApplyResources(this.chnSndTimeTextBox, "chnSndTimeTextBox");
            this.chnSndTimeTextBox.Name = "chnSndTimeTextBox";
            this.chnSndTimeTextBox.Validated += new System.EventHandler(this.chnSndTimeTextBox_Validated);
            // 
            // chnBuffTextBox
            // 
            resources.ApplyResources(this.chnBuffTextBox, "chnBuffTextBox");
            this.chnBuffTextBox.Name = "chnBuffTextBox";
            this.chnBuffTextBox.Validated += new System.EventHandler(this.chnBuffTextBox_Validated);
            // 
            // chnRpTimeChkLabel
            // 
            resources.ApplyResources(this.chnRpTimeChkLabel, "chnRpTimeChkLabel");
            this.chnRpTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.chnRpTimeChkLabel.Name = "chnRpTimeChkLabel";
            // 
            // chnChTimeChkLabel
            // 
            resources.ApplyResources(this.chnChTimeChkLabel, "chnChTimeChkLabel");
            this.chnChTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.chnChTimeChkLabel.Name = "chnChTimeChkLabel";
            // 
            // ModbusRTUChnForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtuTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModbusRTUChnForm";
            this.rtuTableLayoutPanel.ResumeLayout(false);
            this.rtuTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel rtuTableLayoutPanel;
        private System.Windows.Forms.Label chnSerialLabel;
        private System.Windows.Forms.Label chnBaudLabel;
        private System.Windows.Forms.Label chnParityLabel;
        private System.Windows.Forms.Label chnDataBitLabel;
        private System.Windows.Forms.Label chnStopLabel;
        private System.Windows.Forms.Label chnRpTimeLabel;
        private System.Windows.Forms.Label chnChTimeLabel;
        private System.Windows.Forms.Label chnSndTimeLabel;
        private System.Windows.Forms.Label chnBuffLabel;
        private System.Windows.Forms.ComboBox chnSerialComboBox;
        private System.Windows.Forms.ComboBox chnBaudComboBox;
        private System.Windows.Forms.ComboBox chnParityComboBox;
        private System.Windows.Forms.ComboBox chnBitsComboBox;
        private System.Windows.Forms.ComboBox chnStopComboBox;
        private System.Windows.Forms.TextBox chnRpTimeTextBox;
        private System.Windows.Forms.TextBox chnChTimeTextBox;
        private System.Windows.Forms.TextBox chnSndTimeTextBox;
        private System.Windows.Forms.TextBox chnBuffTextBox;
        private System.Windows.Forms.Label chnRpTimeChkLabel;
        private System.Windows.Forms.Label chnChTimeChkLabel;
        private System.Windows.Forms.Label chnSndTimeChkLabel;
        private System.Windows.Forms.Label chnBuffChkLabel;
    }
}
