namespace ElroTia.Channel {
   partial class ChannelConfigForm {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing ) {
         if ( disposing && (components != null) ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelConfigForm));
         splitContainer1 = new System.Windows.Forms.SplitContainer();
         baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         chnNameChkLabel = new System.Windows.Forms.Label();
         chnDrvTypeComboBox = new System.Windows.Forms.ComboBox();
         chnIDLabel = new System.Windows.Forms.Label();
         chnNameLabel = new System.Windows.Forms.Label();
         chnDevLabel = new System.Windows.Forms.Label();
         chnDrvLabel = new System.Windows.Forms.Label();
         chnIDTextBox = new System.Windows.Forms.TextBox();
         chnNameTextBox = new System.Windows.Forms.TextBox();
         chnDevTypeComboBox = new System.Windows.Forms.ComboBox();
         splitContainer2 = new System.Windows.Forms.SplitContainer();
         btmTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         OKButton = new System.Windows.Forms.Button();
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         this.baseTableLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
         this.splitContainer2.Panel2.SuspendLayout();
         this.splitContainer2.SuspendLayout();
         this.btmTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // splitContainer1
         // 
         this.splitContainer1.BackColor = System.Drawing.Color.Gray;
         resources.ApplyResources(this.splitContainer1, "splitContainer1");
         this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
         this.splitContainer1.Name = "splitContainer1";
         // 
         // splitContainer1.Panel1
         // 
         this.splitContainer1.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
         this.splitContainer1.Panel1.Controls.Add(this.baseTableLayoutPanel);
         // 
         // splitContainer1.Panel2
         // 
         this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
         // 
         // baseTableLayoutPanel
         // 
         resources.ApplyResources(this.baseTableLayoutPanel, "baseTableLayoutPanel");
         this.baseTableLayoutPanel.Controls.Add(this.chnNameChkLabel, 2, 2);
         this.baseTableLayoutPanel.Controls.Add(this.chnDrvTypeComboBox, 1, 4);
         this.baseTableLayoutPanel.Controls.Add(this.chnIDLabel, 0, 1);
         this.baseTableLayoutPanel.Controls.Add(this.chnNameLabel, 0, 2);
         this.baseTableLayoutPanel.Controls.Add(this.chnDevLabel, 0, 3);
         this.baseTableLayoutPanel.Controls.Add(this.chnDrvLabel, 0, 4);
         this.baseTableLayoutPanel.Controls.Add(this.chnIDTextBox, 1, 1);
         this.baseTableLayoutPanel.Controls.Add(this.chnNameTextBox, 1, 2);
         this.baseTableLayoutPanel.Controls.Add(this.chnDevTypeComboBox, 1, 3);
         this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
         // 
         // chnNameChkLabel
         // 
         resources.ApplyResources(this.chnNameChkLabel, "chnNameChkLabel");
         this.chnNameChkLabel.ForeColor = System.Drawing.Color.Red;
         this.chnNameChkLabel.Name = "chnNameChkLabel";
         // 
         // chnDrvTypeComboBox
         // 
         resources.ApplyResources(this.chnDrvTypeComboBox, "chnDrvTypeComboBox");
         this.chnDrvTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.chnDrvTypeComboBox.FormattingEnabled = true;
         this.chnDrvTypeComboBox.Name = "chnDrvTypeComboBox";
         this.chnDrvTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.chnDrvTypeComboBox_SelectionChangeCommitted);
         // 
         // chnIDLabel
         // 
         resources.ApplyResources(this.chnIDLabel, "chnIDLabel");
         this.chnIDLabel.Name = "chnIDLabel";
         // 
         // chnNameLabel
         // 
         resources.ApplyResources(this.chnNameLabel, "chnNameLabel");
         this.chnNameLabel.Name = "chnNameLabel";
         // 
         // chnDevLabel
         // 
         resources.ApplyResources(this.chnDevLabel, "chnDevLabel");
         this.chnDevLabel.Name = "chnDevLabel";
         // 
         // chnDrvLabel
         // 
         resources.ApplyResources(this.chnDrvLabel, "chnDrvLabel");
         this.chnDrvLabel.Name = "chnDrvLabel";
         // 
         // chnIDTextBox
         // 
         resources.ApplyResources(this.chnIDTextBox, "chnIDTextBox");
         this.chnIDTextBox.Name = "chnIDTextBox";
         this.chnIDTextBox.ReadOnly = true;
         // 
         // chnNameTextBox
         // 
         resources.ApplyResources(this.chnNameTextBox, "chnNameTextBox");
         this.chnNameTextBox.Name = "chnNameTextBox";
         this.chnNameTextBox.Validated += new System.EventHandler(this.chnNameTextBox_Validated);
         // 
         // chnDevTypeComboBox
         // 
         resources.ApplyResources(this.chnDevTypeComboBox, "chnDevTypeComboBox");
         this.chnDevTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.chnDevTypeComboBox.FormattingEnabled = true;
         this.chnDevTypeComboBox.Name = "chnDevTypeComboBox";
         this.chnDevTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.chnDevTypeComboBox_SelectionChangeCommitted);
         // 
         // splitContainer2
         // 
         this.splitContainer2.BackColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.splitContainer2, "splitContainer2");
         this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
         this.splitContainer2.Name = "splitContainer2";
         // 
         // splitContainer2.Panel1
         // 
         this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
         // 
         // splitContainer2.Panel2
         // 
         this.splitContainer2.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
         this.splitContainer2.Panel2.Controls.Add(this.btmTableLayoutPanel);
         // 
         // btmTableLayoutPanel
         // 
         resources.ApplyResources(this.btmTableLayoutPanel, "btmTableLayoutPanel");
         this.btmTableLayoutPanel.Controls.Add(this.OKButton, 0, 0);
         this.btmTableLayoutPanel.Name = "btmTableLayoutPanel";
         // 
         // OKButton
         // 
         resources.ApplyResources(this.OKButton, "OKButton");
         this.btmTableLayoutPanel.SetColumnSpan(this.OKButton, 2);
         this.OKButton.Name = "OKButton";
         this.OKButton.UseVisualStyleBackColor = true;
         this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
         // 
         // ChannelConfigForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.splitContainer1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.MaximizeBox = false;
         this.Name = "ChannelConfigForm";
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
         this.splitContainer1.ResumeLayout(false);
         this.baseTableLayoutPanel.ResumeLayout(false);
         this.baseTableLayoutPanel.PerformLayout();
         this.splitContainer2.Panel2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
         this.splitContainer2.ResumeLayout(false);
         this.btmTableLayoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      private System.Windows.Forms.SplitContainer splitContainer1;
      private System.Windows.Forms.SplitContainer splitContainer2;
      private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
      private System.Windows.Forms.Label chnIDLabel;
      private System.Windows.Forms.Label chnNameLabel;
      private System.Windows.Forms.Label chnDevLabel;
      private System.Windows.Forms.Label chnDrvLabel;
      private System.Windows.Forms.Label chnNameChkLabel;
      private System.Windows.Forms.ComboBox chnDrvTypeComboBox;
      private System.Windows.Forms.TextBox chnIDTextBox;
      private System.Windows.Forms.TextBox chnNameTextBox;
      private System.Windows.Forms.ComboBox chnDevTypeComboBox;
      private System.Windows.Forms.TableLayoutPanel btmTableLayoutPanel;
      private System.Windows.Forms.Button OKButton;
   }
}
