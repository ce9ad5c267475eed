namespace ElroTia.DTU
{
    partial class DTUForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTUForm));
            this.dtuSplitContainer = new System.Windows.Forms.SplitContainer();
            this.dtuTreeView = new System.Windows.Forms.TreeView();
            this.dtuLineLabel = new System.Windows.Forms.Label();
            this.dtuParamsPanel = new System.Windows.Forms.Panel();
            this.dtuStatusStrip = new System.Windows.Forms.StatusStrip();
            this.dtuProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.dtuToolStrip = new System.Windows.Forms.ToolStrip();
            this.dtuOpenFileStripButton = new System.Windows.Forms.ToolStripButton();
            this.dtuSaveStripButton = new System.Windows.Forms.ToolStripButton();
            this.dtuDwdStripButton = new System.Windows.Forms.ToolStripButton();
            this.dtuUpdStripButton = new System.Windows.Forms.ToolStripButton();
            this.dtuTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dtuOKButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dtuSplitContainer)).BeginInit();
            this.dtuSplitContainer.Panel1.SuspendLayout();
            this.dtuSplitContainer.Panel2.SuspendLayout();
            this.dtuSplitContainer.SuspendLayout();
            this.dtuStatusStrip.SuspendLayout();
            this.dtuToolStrip.SuspendLayout();
            this.dtuTableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtuSplitContainer
            // 
            resources.ApplyResources(this.dtuSplitContainer, "dtuSplitContainer");
            this.dtuSplitContainer.Name = "dtuSplitContainer";
            // 
            // dtuSplitContainer.Panel1
            // 
            resources.ApplyResources(this.dtuSplitContainer.Panel1, "dtuSplitContainer.Panel1");
            this.dtuSplitContainer.Panel1.Controls.Add(this.dtuTreeView);
            // 
            // dtuSplitContainer.Panel2
            // 
            resources.ApplyResources(this.dtuSplitContainer.Panel2, "dtuSplitContainer.Panel2");
            this.dtuSplitContainer.Panel2.Controls.Add(this.dtuLineLabel);
            this.dtuSplitContainer.Panel2.Controls.Add(this.dtuParamsPanel);
            // 
            // dtuTreeView
            // 
            resources.ApplyResources(this.dtuTreeView, "dtuTreeView");
            this.dtuTreeView.BackColor = System.Drawing.Color.White;
            this.dtuTreeView.FullRowSelect = true;
            this.dtuTreeView.HideSelection = false;
            this.dtuTreeView.Name = "dtuTreeView";
            this.dtuTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes4"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes5"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes6"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes7"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes8"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("dtuTreeView.Nodes9")))});
            this.dtuTreeView.ShowLines = false;
            this.dtuTreeView.ShowPlusMinus = false;
            this.dtuTreeView.ShowRootLines = false;
            this.dtuTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.dtuTreeView_BeforeSelect);
            this.dtuTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.dtuTreeView_AfterSelect);
            this.dtuTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtuTreeView_MouseDown);
            // 
            // dtuLineLabel
            // 
            resources.ApplyResources(this.dtuLineLabel, "dtuLineLabel");
            this.dtuLineLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtuLineLabel.Name = "dtuLineLabel";
            // 
            // dtuParamsPanel
            // 
            resources.ApplyResources(this.dtuParamsPanel, "dtuParamsPanel");
            this.dtuParamsPanel.Name = "dtuParamsPanel";
            // 
            // dtuStatusStrip
            // 
            resources.ApplyResources(this.dtuStatusStrip, "dtuStatusStrip");
            this.dtuStatusStrip.GripMargin = new System.Windows.Forms.Padding(1);
            this.dtuStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dtuProgressBar});
            this.dtuStatusStrip.Name = "dtuStatusStrip";
            this.dtuStatusStrip.SizingGrip = false;
            // 
            // dtuProgressBar
            // 
            resources.ApplyResources(this.dtuProgressBar, "dtuProgressBar");
            this.dtuProgressBar.Name = "dtuProgressBar";
            // 
            // dtuToolStrip
            // 
            resources.ApplyResources(this.dtuToolStrip, "dtuToolStrip");
            this.dtuToolStrip.BackColor = System.Drawing.Color.White;
            this.dtuToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dtuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dtuOpenFileStripButton,
            this.dtuSaveStripButton,
            this.dtuDwdStripButton,
            this.dtuUpdStripButton});
            this.dtuToolStrip.Name = "dtuToolStrip";
            // 
            // dtuOpenFileStripButton
            // 
            resources.ApplyResources(this.dtuOpenFileStripButton, "dtuOpenFileStripButton");
            this.dtuOpenFileStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dtuOpenFileStripButton.Image = global::ElroTia.Properties.Resources.打开;
            this.dtuOpenFileStripButton.Name = "dtuOpenFileStripButton";
            this.dtuOpenFileStripButton.Click += new System.EventHandler(this.dtuOpenFileStripButton_Click);
            // 
            // dtuSaveStripButton
            // 
            resources.ApplyResources(this.dtuSaveStripButton, "dtuSaveStripButton");
            this.dtuSaveStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dtuSaveStripButton.Image = global::ElroTia.Properties.Resources.保存;
            this.dtuSaveStripButton.Name = "dtuSaveStripButton";
            this.dtuSaveStripButton.Click += new System.EventHandler(this.dtuSaveStripButton_Click);
            // 
            // dtuDwdStripButton
            // 
            resources.ApplyResources(this.dtuDwdStripButton, "dtuDwdStripButton");
            this.dtuDwdStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dtuDwdStripButton.Image = global::ElroTia.Properties.Resources.下载;
            this.dtuDwdStripButton.Name = "dtuDwdStripButton";
            this.dtuDwdStripButton.Click += new System.EventHandler(this.dtuDwdStripButton_Click);
            // 
            // dtuUpdStripButton
            // 
            resources.ApplyResources(this.dtuUpdStripButton, "dtuUpdStripButton");
            this.dtuUpdStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dtuUpdStripButton.Image = global::ElroTia.Properties.Resources.上传;
            this.dtuUpdStripButton.Name = "dtuUpdStripButton";
            this.dtuUpdStripButton.Click += new System.EventHandler(this.dtuUpdStripButton_Click);
            // 
            // dtuTableLayoutPanel
            // 
            resources.ApplyResources(this.dtuTableLayoutPanel, "dtuTableLayoutPanel");
            this.dtuTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.dtuTableLayoutPanel.Controls.Add(this.dtuSplitContainer, 0, 0);
            this.dtuTableLayoutPanel.Controls.Add(this.flowLayoutPanel, 0, 1);
            this.dtuTableLayoutPanel.Name = "dtuTableLayoutPanel";
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this.dtuOKButton);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // dtuOKButton
            // 
            resources.ApplyResources(this.dtuOKButton, "dtuOKButton");
            this.dtuOKButton.Name = "dtuOKButton";
            this.dtuOKButton.UseVisualStyleBackColor = true;
            this.dtuOKButton.Click += new System.EventHandler(this.dtuOKButton_Click);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.InitialDirectory = ".";
            // 
            // DTUForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dtuTableLayoutPanel);
            this.Controls.Add(this.dtuToolStrip);
            this.Controls.Add(this.dtuStatusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DTUForm";
            this.dtuSplitContainer.Panel1.ResumeLayout(false);
            this.dtuSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtuSplitContainer)).EndInit();
            this.dtuSplitContainer.ResumeLayout(false);
            this.dtuStatusStrip.ResumeLayout(false);
            this.dtuStatusStrip.PerformLayout();
            this.dtuToolStrip.ResumeLayout(false);
            this.dtuToolStrip.PerformLayout();
            this.dtuTableLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip dtuStatusStrip;
        private System.Windows.Forms.ToolStrip dtuToolStrip;
        private System.Windows.Forms.ToolStripButton dtuSaveStripButton;
        private System.Windows.Forms.ToolStripButton dtuDwdStripButton;
        private System.Windows.Forms.ToolStripButton dtuUpdStripButton;
        private System.Windows.Forms.TableLayoutPanel dtuTableLayoutPanel;
        private System.Windows.Forms.SplitContainer dtuSplitContainer;
        private System.Windows.Forms.TreeView dtuTreeView;
        private System.Windows.Forms.ToolStripProgressBar dtuProgressBar;
        private System.Windows.Forms.Button dtuOKButton;
        private System.Windows.Forms.Label dtuLineLabel;
        private System.Windows.Forms.Panel dtuParamsPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripButton dtuOpenFileStripButton;
    }
}
