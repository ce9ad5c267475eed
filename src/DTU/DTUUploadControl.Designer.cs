namespace ElroTia.DTU
{
    partial class DTUUploadControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUUploadControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtuUpInternalLabel = new System.Windows.Forms.Label();
            this.dtuUpInternalTextBox = new System.Windows.Forms.TextBox();
            this.dtuUpInternalChkLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dtuUpInternalLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuUpInternalTextBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuUpInternalChkLabel, 2, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dtuUpInternalLabel
            // 
            resources.ApplyResources(this.dtuUpInternalLabel, "dtuUpInternalLabel");
            this.dtuUpInternalLabel.Name = "dtuUpInternalLabel";
            // 
            // dtuUpInternalTextBox
            // 
            resources.ApplyResources(this.dtuUpInternalTextBox, "dtuUpInternalTextBox");
            this.dtuUpInternalTextBox.Name = "dtuUpInternalTextBox";
            this.dtuUpInternalTextBox.Validated += new System.EventHandler(this.dtuUpInternalTextBox_Validated);
            // 
            // dtuUpInternalChkLabel
            // 
            resources.ApplyResources(this.dtuUpInternalChkLabel, "dtuUpInternalChkLabel");
            this.dtuUpInternalChkLabel.AutoEllipsis = true;
            this.dtuUpInternalChkLabel.ForeColor = System.Drawing.Color.Red;
            this.dtuUpInternalChkLabel.Name = "dtuUpInternalChkLabel";
            // 
            // DTUUploadControl
            // 
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DTUUploadControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region members
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label dtuUpInternalLabel;
        private System.Windows.Forms.TextBox dtuUpInternalTextBox;
        private System.Windows.Forms.Label dtuUpInternalChkLabel;
        #endregion
    }
}
