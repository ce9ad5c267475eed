namespace ElroTia.Forms.Params {
    partial class CellularControl {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellularControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paramAPNComboBox = new System.Windows.Forms.ComboBox();
            this.paramAPNLabel = new System.Windows.Forms.Label();
            this.paramMobileComboBox = new System.Windows.Forms.ComboBox();
            this.paramMobileLabel = new System.Windows.Forms.Label();
            this.paramSimLabel = new System.Windows.Forms.Label();
            this.paramSimComboBox = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.paramAPNComboBox, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.paramAPNLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.paramMobileComboBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.paramMobileLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.paramSimLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.paramSimComboBox, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // paramAPNComboBox
            // 
            resources.ApplyResources(this.paramAPNComboBox, "paramAPNComboBox");
            this.tableLayoutPanel.SetColumnSpan(this.paramAPNComboBox, 2);
            this.paramAPNComboBox.FormattingEnabled = true;
            this.paramAPNComboBox.Name = "paramAPNComboBox";
            // 
            // paramAPNLabel
            // 
            resources.ApplyResources(this.paramAPNLabel, "paramAPNLabel");
            this.paramAPNLabel.Name = "paramAPNLabel";
            // 
            // paramMobileComboBox
            // 
            resources.ApplyResources(this.paramMobileComboBox, "paramMobileComboBox");
            this.tableLayoutPanel.SetColumnSpan(this.paramMobileComboBox, 2);
            this.paramMobileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paramMobileComboBox.FormattingEnabled = true;
            this.paramMobileComboBox.Name = "paramMobileComboBox";
            this.paramMobileComboBox.SelectionChangeCommitted += new System.EventHandler(this.paramMobileComboBox_SelectionChangeCommitted);
            // 
            // paramMobileLabel
            // 
            resources.ApplyResources(this.paramMobileLabel, "paramMobileLabel");
            this.paramMobileLabel.Name = "paramMobileLabel";
            // 
            // paramSimLabel
            // 
            resources.ApplyResources(this.paramSimLabel, "paramSimLabel");
            this.paramSimLabel.Name = "paramSimLabel";
            // 
            // paramSimComboBox
            // 
            resources.ApplyResources(this.paramSimComboBox, "paramSimComboBox");
            this.tableLayoutPanel.SetColumnSpan(this.paramSimComboBox, 2);
            this.paramSimComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paramSimComboBox.FormattingEnabled = true;
            this.paramSimComboBox.Name = "paramSimComboBox";
            this.paramSimComboBox.SelectionChangeCommitted += new System.EventHandler(this.paramSimComboBox_SelectionChangeCommitted);
            // 
            // CellularControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CellularControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ComboBox paramSimComboBox;
        private System.Windows.Forms.Label paramSimLabel;
        private System.Windows.Forms.Label paramMobileLabel;
        private System.Windows.Forms.ComboBox paramMobileComboBox;
        private System.Windows.Forms.Label paramAPNLabel;
        private System.Windows.Forms.ComboBox paramAPNComboBox;
    }
}
