namespace ElroTia.Channel
{
    partial class FXSerialChnForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FXSerialChnForm));
            this.fxSerialTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.chnSerialLabel = new System.Windows.Forms.Label();
            this.chnBaudLabel = new System.Windows.Forms.Label();
            this.chnParityLabel = new System.Windows.Forms.Label();
            this.chnDataBitLabel = new System.Windows.Forms.Label();
            this.chnStopLabel = new System.Windows.Forms.Label();
            this.chnSerialComboBox = new System.Windows.Forms.ComboBox();
            this.chnBaudComboBox = new System.Windows.Forms.ComboBox();
            this.chnParityComboBox = new System.Windows.Forms.ComboBox();
            this.chnBitsComboBox = new System.Windows.Forms.ComboBox();
            this.chnStopComboBox = new System.Windows.Forms.ComboBox();
            this.fxSerialTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fxSerialTableLayoutPanel
            // 
            resources.ApplyResources(this.fxSerialTableLayoutPanel, "fxSerialTableLayoutPanel");
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnSerialLabel, 0, 1);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnBaudLabel, 0, 2);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnParityLabel, 0, 3);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnDataBitLabel, 0, 4);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnStopLabel, 0, 5);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnSerialComboBox, 1, 1);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnBaudComboBox, 1, 2);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnParityComboBox, 1, 3);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnBitsComboBox, 1, 4);
            this.fxSerialTableLayoutPanel.Controls.Add(this.chnStopComboBox, 1, 5);
            this.fxSerialTableLayoutPanel.Name = "fxSerialTableLayoutPanel";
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
            // FXSerialChnForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fxSerialTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FXSerialChnForm";
            this.fxSerialTableLayoutPanel.ResumeLayout(false);
            this.fxSerialTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel fxSerialTableLayoutPanel;
        private System.Windows.Forms.Label chnSerialLabel;
        private System.Windows.Forms.Label chnBaudLabel;
        private System.Windows.Forms.Label chnParityLabel;
        private System.Windows.Forms.Label chnDataBitLabel;
        private System.Windows.Forms.Label chnStopLabel;
        private System.Windows.Forms.ComboBox chnSerialComboBox;
        private System.Windows.Forms.ComboBox chnBaudComboBox;
        private System.Windows.Forms.ComboBox chnParityComboBox;
        private System.Windows.Forms.ComboBox chnBitsComboBox;
        private System.Windows.Forms.ComboBox chnStopComboBox;
    }
}
