/*
 * A Windows Forms control edits the IP address, mask, gateway and DNS of a WANConf. The
 * constructor fills the four boxes from the object and keeps it; AssignForm reloads the boxes,
 * AssignParams writes them back, and AssignNone resets the object and shows the result. CheckInput
 * and each box's Validated handler run the same dotted-address check, which shows a red message
 * label beside the failing box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElroTia.DataClass;

namespace ElroTia.Forms.Params
{
    /// <summary>
    /// Ethernet Configure Control
    /// </summary>
    public class WANControl : NetBaseControl
    {
        /// <summary>
        /// Leaves m_cParams null, so the overrides that use it need the WANConf constructor.
        /// </summary>
        public WANControl()
        {
           
            InitializeComponent();
            
        }
        /// <summary>
        /// Ethernet Configure Control
        /// </summary>
        /// <param name="cParams">WAN params structure</param>
        public WANControl(WANConf cParams)
        {
            InitializeComponent();
            IPTextBox.Text = cParams.IP;
            maskTextBox.Text  = cParams.Mask;
            gwTextBox.Text = cParams.GW;
            DNSTextBox.Text = cParams.DNS;
            m_cParams = cParams;
        }

        private WANConf m_cParams;

        /// <summary>
        /// Assign the values
        /// </summary>
        /// <param name="cParams">WAN params structure</param>
        public void AssignParams(WANConf cParams)
        {
            cParams.IP = IPTextBox.Text;
            cParams.Mask = maskTextBox.Text;
            cParams.GW = gwTextBox.Text;
            cParams.DNS = DNSTextBox.Text;
        }

        /// <summary>
        /// Stops at the first invalid box, leaving the labels of the boxes after it unchanged until
        /// their own validation.
        /// </summary>
        public override bool CheckInput()
        {
            if (CheckIPAddr(IPTextBox.Text, IPChkLabel) && 
                CheckIPAddr(maskTextBox.Text, maskChkLabel) &&
                CheckIPAddr(gwTextBox.Text, gwChkLabel) &&
                CheckIPAddr(DNSTextBox.Text, DNSChkLabel))
            {
                return true;
            }
            else
                return false;
        }
        public override void AssignParams()
        {
            m_cParams.IP = IPTextBox.Text;
            m_cParams.Mask = maskTextBox.Text;
            m_cParams.GW = gwTextBox.Text;
            m_cParams.DNS = DNSTextBox.Text;
        }
        /// <summary>
        /// Calls the object's own AssignNone and then reloads the boxes, so the form shows whatever
        /// values that reset leaves.
        /// </summary>
        public override void AssignNone()
        {
            m_cParams.AssignNone();
            IPTextBox.Text = m_cParams.IP;
            maskTextBox.Text = m_cParams.Mask;
            gwTextBox.Text = m_cParams.GW;
            DNSTextBox.Text = m_cParams.DNS;
        }
        public override void AssignForm()
        {
            IPTextBox.Text = m_cParams.IP;
            maskTextBox.Text = m_cParams.Mask;
            gwTextBox.Text = m_cParams.GW;
            DNSTextBox.Text = m_cParams.DNS;
        }
        /// <summary>
        /// Check that the text is an IP address, show the error on the label
        /// </summary>
        /// <param name="strRes">text to check</param>
        /// <param name="lbl">label showing the error</param>
      
        private bool CheckIPAddr(string strRes, Label lbl)
        {
            bool bError;
            int ret = 0;
            strRes = strRes.TrimEnd();
            string strRegex = @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$";

            ret = ConfFormGuide.DetectTextFormat(strRes, strRegex, 15, out bError);
            // The label shows only while the text is invalid, so a corrected value hides it again.
            lbl.Visible = bError;
            if (bError)
            {
                lbl.Text = "*" + ConfFormGuide.s_dicError[ret];
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Each handler casts the sender to TextBox and pairs it with that box's own error label.
        /// </summary>
        private void IPTextBox_Validated(object sender, EventArgs e)
        {
            CheckIPAddr(((TextBox)sender).Text, IPChkLabel);
        }
        private void maskTextBox_Validated(object sender, EventArgs e)
        {
            CheckIPAddr(((TextBox)sender).Text, maskChkLabel);
        }
        private void gwTextBox_Validated(object sender, EventArgs e)
        {
            CheckIPAddr(((TextBox)sender).Text, gwChkLabel);
        }
        private void DNSTextBox_Validated(object sender, EventArgs e)
        {
            CheckIPAddr(((TextBox)sender).Text, DNSChkLabel);
        }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label DNSLabel;
        private Label IPLabel;
        private TextBox IPTextBox;
        private Label maskLabel;
        private Label gwLabel;
        private TextBox maskTextBox;
        private TextBox DNSTextBox;
        private TextBox gwTextBox;
        private Label IPChkLabel;
        private Label maskChkLabel;
        private Label gwChkLabel;
        private Label DNSChkLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WANControl));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.DNSLabel = new Label();
            this.IPLabel = new Label();
            this.IPTextBox = new TextBox();
            this.maskLabel = new Label();
            this.gwLabel = new Label();
            this.maskTextBox = new TextBox();
            this.DNSTextBox = new TextBox();
            this.gwTextBox = new TextBox();
            this.IPChkLabel = new Label();
            this.maskChkLabel = new Label();
            this.gwChkLabel = new Label();
            this.DNSChkLabel = new Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.DNSLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.IPLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.IPTextBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.maskLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.gwLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.maskTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.DNSTextBox, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.gwTextBox, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.IPChkLabel, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.maskChkLabel, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.gwChkLabel, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.DNSChkLabel, 3, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // DNSLabel
            // 
            resources.ApplyResources(this.DNSLabel, "DNSLabel");
            this.DNSLabel.Name = "DNSLabel";
            // 
            // IPLabel
            // 
            resources.ApplyResources(this.IPLabel, "IPLabel");
            this.IPLabel.Name = "IPLabel";
            // 
            // IPTextBox
            // 
            resources.ApplyResources(this.IPTextBox, "IPTextBox");
            this.tableLayoutPanel.SetColumnSpan(this.IPTextBox, 2);
            this.IPTextBox.Name = "IPTextBox";
            this.IPTextBox.Validated += new EventHandler(this.IPTextBox_Validated);
            // 
            // maskLabel
            // 
            resources.ApplyResources(this.maskLabel, "maskLabel");
            this.maskLabel.Name = "maskLabel";
            // 
            // gwLabel
            // 
            resources.ApplyResources(this.gwLabel, "gwLabel");
            this.gwLabel.Name = "gwLabel";
            // 
            // maskTextBox
            // 
            resources.ApplyResources(this.maskTextBox, "maskTextBox");
            this.tableLayoutPanel.SetColumnSpan(this.maskTextBox, 2);
            this.maskTextBox.Name = "maskTextBox";
            this.maskTextBox.Validated += new EventHandler(this.maskTextBox_Validated);
            // 
            // DNSTextBox
            // 
            resources.ApplyResources(this.DNSTextBox, "DNSTextBox");
            this.tableLayoutPanel.SetColumnSpan(this.DNSTextBox, 2);
            this.DNSTextBox.Name = "DNSTextBox";
            this.DNSTextBox.Validated += new EventHandler(this.DNSTextBox_Validated);
            // 
            // gwTextBox
            // 
            resources.ApplyResources(this.gwTextBox, "gwTextBox");
            this.tableLayoutPanel.SetColumnSpan(this.gwTextBox, 2);
            this.gwTextBox.Name = "gwTextBox";
            this.gwTextBox.Validated += new EventHandler(this.gwTextBox_Validated);
            // 
            // IPChkLabel
            // 
            resources.ApplyResources(this.IPChkLabel, "IPChkLabel");
            this.IPChkLabel.AutoEllipsis = true;
            this.IPChkLabel.ForeColor = Color.Red;
            this.IPChkLabel.Name = "IPChkLabel";
            // 
            // maskChkLabel
            // 
            resources.ApplyResources(this.maskChkLabel, "maskChkLabel");
            this.maskChkLabel.AutoEllipsis = true;
            this.maskChkLabel.ForeColor = Color.Red;
            this.maskChkLabel.Name = "maskChkLabel";
            // 
            // gwChkLabel
            // 
            resources.ApplyResources(this.gwChkLabel, "gwChkLabel");
            this.gwChkLabel.AutoEllipsis = true;
            this.gwChkLabel.ForeColor = Color.Red;
            this.gwChkLabel.Name = "gwChkLabel";
            // 
            // DNSChkLabel
            // 
            resources.ApplyResources(this.DNSChkLabel, "DNSChkLabel");
            this.DNSChkLabel.AutoEllipsis = true;
            this.DNSChkLabel.ForeColor = Color.Red;
            this.DNSChkLabel.Name = "DNSChkLabel";
            // 
            // WANControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "WANControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
