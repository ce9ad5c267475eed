namespace ElroTia.Forms {
    partial class SEAboutBox {
        /// <summary>必需的设计器变量。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>清理所有正在使用的资源。</summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SEAboutBox));
            this.aboutNameLabel = new System.Windows.Forms.Label();
            this.aboutVerLabel = new System.Windows.Forms.Label();
            this.aboutOKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // aboutNameLabel
            // 
            resources.ApplyResources(this.aboutNameLabel, "aboutNameLabel");
            this.aboutNameLabel.Name = "aboutNameLabel";
            // 
            // aboutVerLabel
            // 
            resources.ApplyResources(this.aboutVerLabel, "aboutVerLabel");
            this.aboutVerLabel.Name = "aboutVerLabel";
            // 
            // aboutOKButton
            // 
            resources.ApplyResources(this.aboutOKButton, "aboutOKButton");
            this.aboutOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.aboutOKButton.Name = "aboutOKButton";
            this.aboutOKButton.UseVisualStyleBackColor = true;
            // 
            // SEAboutBox
            // 
            this.AcceptButton = this.aboutOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aboutNameLabel);
            this.Controls.Add(this.aboutVerLabel);
            this.Controls.Add(this.aboutOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SEAboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label aboutNameLabel;
        private System.Windows.Forms.Label aboutVerLabel;
        private System.Windows.Forms.Button aboutOKButton;
    }
}
