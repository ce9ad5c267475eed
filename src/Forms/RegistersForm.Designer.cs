namespace ElroTia.Forms {
    partial class RegistersForm {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistersForm));
            this.regDataGridView = new System.Windows.Forms.DataGridView();
            this.regTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regAddrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regCntColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regGridDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.regReadButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.regDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regGridDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // regDataGridView
            // 
            this.regDataGridView.AllowUserToAddRows = false;
            this.regDataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.regDataGridView, "regDataGridView");
            this.regDataGridView.AutoGenerateColumns = false;
            this.regDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.regDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.regTypeColumn,
            this.regAddrColumn,
            this.regCntColumn,
            this.regStatusColumn});
            this.regDataGridView.DataSource = this.regGridDataBindingSource;
            this.regDataGridView.Name = "regDataGridView";
            this.regDataGridView.ReadOnly = true;
            this.regDataGridView.RowHeadersVisible = false;
            // 
            // regTypeColumn
            // 
            this.regTypeColumn.DataPropertyName = "RegType";
            resources.ApplyResources(this.regTypeColumn, "regTypeColumn");
            this.regTypeColumn.Name = "regTypeColumn";
            this.regTypeColumn.ReadOnly = true;
            // 
            // regAddrColumn
            // 
            this.regAddrColumn.DataPropertyName = "RegAddr";
            resources.ApplyResources(this.regAddrColumn, "regAddrColumn");
            this.regAddrColumn.Name = "regAddrColumn";
            this.regAddrColumn.ReadOnly = true;
            // 
            // regCntColumn
            // 
            this.regCntColumn.DataPropertyName = "RegCnt";
            resources.ApplyResources(this.regCntColumn, "regCntColumn");
            this.regCntColumn.Name = "regCntColumn";
            this.regCntColumn.ReadOnly = true;
            // 
            // regStatusColumn
            // 
            this.regStatusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.regStatusColumn.DataPropertyName = "RegStatus";
            resources.ApplyResources(this.regStatusColumn, "regStatusColumn");
            this.regStatusColumn.Name = "regStatusColumn";
            this.regStatusColumn.ReadOnly = true;
            // 
            // regGridDataBindingSource
            // 
            this.regGridDataBindingSource.DataSource = typeof(global::ElroTia.DataClass.RegGridData);
            // 
            // regReadButton
            // 
            resources.ApplyResources(this.regReadButton, "regReadButton");
            this.regReadButton.Name = "regReadButton";
            this.regReadButton.UseVisualStyleBackColor = true;
            this.regReadButton.Click += new System.EventHandler(this.regReadButton_Click);
            // 
            // RegistersForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.regDataGridView);
            this.Controls.Add(this.regReadButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistersForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.regDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regGridDataBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView regDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn regTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regAddrColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regCntColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regStatusColumn;
        private System.Windows.Forms.BindingSource regGridDataBindingSource;
        private System.Windows.Forms.Button regReadButton;
    }
}
