namespace ElroTia.DTU
{
    partial class DTUModelControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUModelControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtuModelLabel = new System.Windows.Forms.Label();
            this.dtuModelTextBox = new System.Windows.Forms.TextBox();
            this.dtuModelChkLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dtuModelLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuModelTextBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuModelChkLabel, 2, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dtuModelLabel
            // 
            resources.ApplyResources(this.dtuModelLabel, "dtuModelLabel");
            this.dtuModelLabel.Name = "dtuModelLabel";
            // 
            // dtuModelTextBox
            // 
            resources.ApplyResources(this.dtuModelTextBox, "dtuModelTextBox");
            this.dtuModelTextBox.Name = "dtuModelTextBox";
            this.dtuModelTextBox.Validated += new System.EventHandler(this.dtuModelTextBox_Validated);
            // 
            // dtuModelChkLabel
            // 
            resources.ApplyResources(this.dtuModelChkLabel, "dtuModelChkLabel");
            this.dtuModelChkLabel.AutoEllipsis = true;
            this.dtuModelChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuModelChkLabel.Name = "dtuModelChkLabel";
            // 
            // DTUModelControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DTUModelControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label dtuModelLabel;
        private System.Windows.Forms.TextBox dtuModelTextBox;
        private System.Windows.Forms.Label dtuModelChkLabel;
    }
}
