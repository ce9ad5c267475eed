namespace ElroTia.DTU
{
    partial class DTUUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUUserControl));
            this.userTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtuPwdLabel = new System.Windows.Forms.Label();
            this.dtuUserLabel = new System.Windows.Forms.Label();
            this.dtuUserTextBox = new System.Windows.Forms.TextBox();
            this.dtuPwdTextBox = new System.Windows.Forms.TextBox();
            this.dtuUserChkLabel = new System.Windows.Forms.Label();
            this.dtuPwdChkLabel = new System.Windows.Forms.Label();
            this.userTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userTableLayoutPanel
            // 
            resources.ApplyResources(this.userTableLayoutPanel, "userTableLayoutPanel");
            this.userTableLayoutPanel.Controls.Add(this.dtuPwdLabel, 0, 1);
            this.userTableLayoutPanel.Controls.Add(this.dtuUserLabel, 0, 0);
            this.userTableLayoutPanel.Controls.Add(this.dtuUserTextBox, 1, 0);
            this.userTableLayoutPanel.Controls.Add(this.dtuPwdTextBox, 1, 1);
            this.userTableLayoutPanel.Controls.Add(this.dtuUserChkLabel, 2, 0);
            this.userTableLayoutPanel.Controls.Add(this.dtuPwdChkLabel, 2, 1);
            this.userTableLayoutPanel.Name = "userTableLayoutPanel";
            // 
            // dtuPwdLabel
            // 
            resources.ApplyResources(this.dtuPwdLabel, "dtuPwdLabel");
            this.dtuPwdLabel.Name = "dtuPwdLabel";
            // 
            // dtuUserLabel
            // 
            resources.ApplyResources(this.dtuUserLabel, "dtuUserLabel");
            this.dtuUserLabel.Name = "dtuUserLabel";
            // 
            // dtuUserTextBox
            // 
            resources.ApplyResources(this.dtuUserTextBox, "dtuUserTextBox");
            this.dtuUserTextBox.Name = "dtuUserTextBox";
            this.dtuUserTextBox.Validated += new System.EventHandler(this.dtuUserTextBox_Validated);
            // 
            // dtuPwdTextBox
            // 
            resources.ApplyResources(this.dtuPwdTextBox, "dtuPwdTextBox");
            this.dtuPwdTextBox.Name = "dtuPwdTextBox";
            this.dtuPwdTextBox.Validated += new System.EventHandler(this.dtuPwdTextBox_Validated);
            // 
            // dtuUserChkLabel
            // 
            resources.ApplyResources(this.dtuUserChkLabel, "dtuUserChkLabel");
            this.dtuUserChkLabel.AutoEllipsis = true;
            this.dtuUserChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuUserChkLabel.Name = "dtuUserChkLabel";
            // 
            // dtuPwdChkLabel
            // 
            resources.ApplyResources(this.dtuPwdChkLabel, "dtuPwdChkLabel");
            this.dtuPwdChkLabel.AutoEllipsis = true;
            this.dtuPwdChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuPwdChkLabel.Name = "dtuPwdChkLabel";
            // 
            // DTUUserControl
            // 
            this.Controls.Add(this.userTableLayoutPanel);
            this.Name = "DTUUserControl";
            this.userTableLayoutPanel.ResumeLayout(false);
            this.userTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region members
        private System.Windows.Forms.TableLayoutPanel userTableLayoutPanel;
        private System.Windows.Forms.Label dtuPwdLabel;
        private System.Windows.Forms.Label dtuUserLabel;
        private System.Windows.Forms.TextBox dtuUserTextBox;
        private System.Windows.Forms.TextBox dtuPwdTextBox;
        private System.Windows.Forms.Label dtuUserChkLabel;
        private System.Windows.Forms.Label dtuPwdChkLabel;
        #endregion
    }
}
