namespace ElroTia.DTU
{
    partial class DTUNetworkControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUNetworkControl));
            this.netTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtuAPNLabel = new System.Windows.Forms.Label();
            this.dtuProtoLabel = new System.Windows.Forms.Label();
            this.dtuCarrierLabel = new System.Windows.Forms.Label();
            this.dtuProtoComboBox = new System.Windows.Forms.ComboBox();
            this.dtuCarrierComboBox = new System.Windows.Forms.ComboBox();
            this.dtuNetLabel = new System.Windows.Forms.Label();
            this.dtuSimLabel = new System.Windows.Forms.Label();
            this.dtuNetComboBox = new System.Windows.Forms.ComboBox();
            this.dtuSimComboBox = new System.Windows.Forms.ComboBox();
            this.dtuAPNComboBox = new System.Windows.Forms.ComboBox();
            this.dtuAPNUserLabel = new System.Windows.Forms.Label();
            this.dtuAPNPwdLabel = new System.Windows.Forms.Label();
            this.dtuAPNUserTextBox = new System.Windows.Forms.TextBox();
            this.dtuAPNPwdTextBox = new System.Windows.Forms.TextBox();
            this.dtuAPNUserChkLabel = new System.Windows.Forms.Label();
            this.dtuAPNPwdChkLabel = new System.Windows.Forms.Label();
            this.netTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // netTableLayoutPanel
            // 
            resources.ApplyResources(this.netTableLayoutPanel, "netTableLayoutPanel");
            this.netTableLayoutPanel.Controls.Add(this.dtuAPNLabel, 0, 4);
            this.netTableLayoutPanel.Controls.Add(this.dtuProtoLabel, 0, 0);
            this.netTableLayoutPanel.Controls.Add(this.dtuCarrierLabel, 0, 1);
            this.netTableLayoutPanel.Controls.Add(this.dtuProtoComboBox, 1, 0);
            this.netTableLayoutPanel.Controls.Add(this.dtuCarrierComboBox, 1, 1);
            this.netTableLayoutPanel.Controls.Add(this.dtuNetLabel, 0, 2);
            this.netTableLayoutPanel.Controls.Add(this.dtuSimLabel, 0, 3);
            this.netTableLayoutPanel.Controls.Add(this.dtuNetComboBox, 1, 2);
            this.netTableLayoutPanel.Controls.Add(this.dtuSimComboBox, 1, 3);
            this.netTableLayoutPanel.Controls.Add(this.dtuAPNComboBox, 1, 4);
            this.netTableLayoutPanel.Controls.Add(this.dtuAPNUserLabel, 0, 5);
            this.netTableLayoutPanel.Controls.Add(this.dtuAPNPwdLabel, 0, 6);
            this.netTableLayoutPanel.Controls.Add(this.dtuAPNUserTextBox, 1, 5);
            this.netTableLayoutPanel.Controls.Add(this.dtuAPNPwdTextBox, 1, 6);
            this.netTableLayoutPanel.Controls.Add(this.dtuAPNUserChkLabel, 2, 5);
            this.netTableLayoutPanel.Controls.Add(this.dtuAPNPwdChkLabel, 2, 6);
            this.netTableLayoutPanel.Name = "netTableLayoutPanel";
            // 
            // dtuAPNLabel
            // 
            resources.ApplyResources(this.dtuAPNLabel, "dtuAPNLabel");
            this.dtuAPNLabel.Name = "dtuAPNLabel";
            // 
            // dtuProtoLabel
            // 
            resources.ApplyResources(this.dtuProtoLabel, "dtuProtoLabel");
            this.dtuProtoLabel.Name = "dtuProtoLabel";
            // 
            // dtuCarrierLabel
            // 
            resources.ApplyResources(this.dtuCarrierLabel, "dtuCarrierLabel");
            this.dtuCarrierLabel.Name = "dtuCarrierLabel";
            // 
            // dtuProtoComboBox
            // 
            resources.ApplyResources(this.dtuProtoComboBox, "dtuProtoComboBox");
            this.dtuProtoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuProtoComboBox.FormattingEnabled = true;
            this.dtuProtoComboBox.Name = "dtuProtoComboBox";
            // 
            // dtuCarrierComboBox
            // 
            resources.ApplyResources(this.dtuCarrierComboBox, "dtuCarrierComboBox");
            this.dtuCarrierComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuCarrierComboBox.FormattingEnabled = true;
            this.dtuCarrierComboBox.Name = "dtuCarrierComboBox";
            this.dtuCarrierComboBox.SelectionChangeCommitted += new System.EventHandler(this.dtuCarrierComboBox_SelectionChangeCommitted);
            // 
            // dtuNetLabel
            // 
            resources.ApplyResources(this.dtuNetLabel, "dtuNetLabel");
            this.dtuNetLabel.Name = "dtuNetLabel";
            // 
            // dtuSimLabel
            // 
            resources.ApplyResources(this.dtuSimLabel, "dtuSimLabel");
            this.dtuSimLabel.Name = "dtuSimLabel";
            // 
            // dtuNetComboBox
            // 
            resources.ApplyResources(this.dtuNetComboBox, "dtuNetComboBox");
            this.dtuNetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuNetComboBox.FormattingEnabled = true;
            this.dtuNetComboBox.Name = "dtuNetComboBox";
            // 
            // dtuSimComboBox
            // 
            resources.ApplyResources(this.dtuSimComboBox, "dtuSimComboBox");
            this.dtuSimComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtuSimComboBox.FormattingEnabled = true;
            this.dtuSimComboBox.Name = "dtuSimComboBox";
            this.dtuSimComboBox.SelectionChangeCommitted += new System.EventHandler(this.dtuSimComboBox_SelectionChangeCommitted);
            // 
            // dtuAPNComboBox
            // 
            resources.ApplyResources(this.dtuAPNComboBox, "dtuAPNComboBox");
            this.dtuAPNComboBox.FormattingEnabled = true;
            this.dtuAPNComboBox.Name = "dtuAPNComboBox";
            // 
            // dtuAPNUserLabel
            // 
            resources.ApplyResources(this.dtuAPNUserLabel, "dtuAPNUserLabel");
            this.dtuAPNUserLabel.Name = "dtuAPNUserLabel";
            // 
            // dtuAPNPwdLabel
            // 
            resources.ApplyResources(this.dtuAPNPwdLabel, "dtuAPNPwdLabel");
            this.dtuAPNPwdLabel.Name = "dtuAPNPwdLabel";
            // 
            // dtuAPNUserTextBox
            // 
            resources.ApplyResources(this.dtuAPNUserTextBox, "dtuAPNUserTextBox");
            this.dtuAPNUserTextBox.Name = "dtuAPNUserTextBox";
            this.dtuAPNUserTextBox.Validated += new System.EventHandler(this.dtuAPNUserTextBox_Validated);
            // 
            // dtuAPNPwdTextBox
            // 
            resources.ApplyResources(this.dtuAPNPwdTextBox, "dtuAPNPwdTextBox");
            this.dtuAPNPwdTextBox.Name = "dtuAPNPwdTextBox";
            this.dtuAPNPwdTextBox.Validated += new System.EventHandler(this.dtuAPNPwdTextBox_Validated);
            // 
            // dtuAPNUserChkLabel
            // 
            resources.ApplyResources(this.dtuAPNUserChkLabel, "dtuAPNUserChkLabel");
            this.dtuAPNUserChkLabel.AutoEllipsis = true;
            this.dtuAPNUserChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuAPNUserChkLabel.Name = "dtuAPNUserChkLabel";
            // 
            // dtuAPNPwdChkLabel
            // 
            resources.ApplyResources(this.dtuAPNPwdChkLabel, "dtuAPNPwdChkLabel");
            this.dtuAPNPwdChkLabel.AutoEllipsis = true;
            this.dtuAPNPwdChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuAPNPwdChkLabel.Name = "dtuAPNPwdChkLabel";
            // 
            // DTUNetworkControl
            // 
            this.Controls.Add(this.netTableLayoutPanel);
            this.Name = "DTUNetworkControl";
            this.netTableLayoutPanel.ResumeLayout(false);
            this.netTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel netTableLayoutPanel;
        private System.Windows.Forms.Label dtuAPNLabel;
        private System.Windows.Forms.Label dtuProtoLabel;
        private System.Windows.Forms.Label dtuCarrierLabel;
        private System.Windows.Forms.ComboBox dtuProtoComboBox;
        private System.Windows.Forms.ComboBox dtuCarrierComboBox;
        private System.Windows.Forms.Label dtuNetLabel;
        private System.Windows.Forms.Label dtuSimLabel;
        private System.Windows.Forms.ComboBox dtuNetComboBox;
        private System.Windows.Forms.ComboBox dtuSimComboBox;
        private System.Windows.Forms.ComboBox dtuAPNComboBox;
        private System.Windows.Forms.Label dtuAPNUserLabel;
        private System.Windows.Forms.Label dtuAPNPwdLabel;
        private System.Windows.Forms.TextBox dtuAPNUserTextBox;
        private System.Windows.Forms.TextBox dtuAPNPwdTextBox;
        private System.Windows.Forms.Label dtuAPNUserChkLabel;
        private System.Windows.Forms.Label dtuAPNPwdChkLabel;
    }
}
