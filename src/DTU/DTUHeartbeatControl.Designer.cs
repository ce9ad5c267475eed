namespace ElroTia.DTU
{
    partial class DTUHeartbeatControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUHeartbeatControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtuHeartBysLabel = new System.Windows.Forms.Label();
            this.dtuHeartTimeLabel = new System.Windows.Forms.Label();
            this.dtuHeartTimeTextBox = new System.Windows.Forms.TextBox();
            this.dtuHeartTimeChkLabel = new System.Windows.Forms.Label();
            this.dtuHeartBysTextBox = new System.Windows.Forms.TextBox();
            this.dtuHeartBysChkLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dtuHeartBysLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuHeartTimeLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuHeartTimeTextBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuHeartTimeChkLabel, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuHeartBysTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuHeartBysChkLabel, 2, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dtuHeartBysLabel
            // 
            resources.ApplyResources(this.dtuHeartBysLabel, "dtuHeartBysLabel");
            this.dtuHeartBysLabel.Name = "dtuHeartBysLabel";
            // 
            // dtuHeartTimeLabel
            // 
            resources.ApplyResources(this.dtuHeartTimeLabel, "dtuHeartTimeLabel");
            this.dtuHeartTimeLabel.Name = "dtuHeartTimeLabel";
            // 
            // dtuHeartTimeTextBox
            // 
            resources.ApplyResources(this.dtuHeartTimeTextBox, "dtuHeartTimeTextBox");
            this.dtuHeartTimeTextBox.Name = "dtuHeartTimeTextBox";
            this.dtuHeartTimeTextBox.Validated += new System.EventHandler(this.dtuHeartTimeTextBox_Validated);
            // 
            // dtuHeartTimeChkLabel
            // 
            resources.ApplyResources(this.dtuHeartTimeChkLabel, "dtuHeartTimeChkLabel");
            this.dtuHeartTimeChkLabel.AutoEllipsis = true;
            this.dtuHeartTimeChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuHeartTimeChkLabel.Name = "dtuHeartTimeChkLabel";
            // 
            // dtuHeartBysTextBox
            // 
            resources.ApplyResources(this.dtuHeartBysTextBox, "dtuHeartBysTextBox");
            this.dtuHeartBysTextBox.Name = "dtuHeartBysTextBox";
            this.dtuHeartBysTextBox.Validated += new System.EventHandler(this.dtuHeartBysTextBox_Validated);
            // 
            // dtuHeartBysChkLabel
            // 
            resources.ApplyResources(this.dtuHeartBysChkLabel, "dtuHeartBysChkLabel");
            this.dtuHeartBysChkLabel.AutoEllipsis = true;
            this.dtuHeartBysChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuHeartBysChkLabel.Name = "dtuHeartBysChkLabel";
            // 
            // DTUHeartbeatControl
            // 
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DTUHeartbeatControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label dtuHeartBysLabel;
        private System.Windows.Forms.Label dtuHeartTimeLabel;
        private System.Windows.Forms.TextBox dtuHeartTimeTextBox;
        private System.Windows.Forms.Label dtuHeartTimeChkLabel;
        private System.Windows.Forms.TextBox dtuHeartBysTextBox;
        private System.Windows.Forms.Label dtuHeartBysChkLabel;
    }
}
