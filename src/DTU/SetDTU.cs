/*
 * Three Windows Forms user controls edit one shared DTUParamConfig: a base control, an alarm
 * editor for a hex byte string, and a cloud editor for two server addresses and a business code.
 * Each editor is built with the config, and its constructor copies the config into the boxes
 * through AssignForm. The host then calls CheckInput and, when it returns true, AssignParams to
 * write the boxes back into that same object. Each field's check also runs when its box is
 * validated, so a red label beside it shows the error as soon as focus leaves. The cloud editor
 * fills its drop-down from application settings, and picking an entry fills and locks the IP and
 * code boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElroTia.DataClass;
using ElroTia;
using ElroTia.Properties;
namespace ElroTia.DTU
{
    /// <summary>
    /// Base for the DTU editors: CheckInput, AssignParams and AssignForm do nothing here and are
    /// overridden by each editor.
    /// </summary>
    public class DTUBaseControl:UserControl
    {

        public DTUBaseControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the config but does not call InitializeComponent; each derived constructor builds
        /// its own layout.
        /// </summary>
        public DTUBaseControl(DTUParamConfig cDTU)
        { 
            m_cDTU = cDTU;
        }

        /// <summary>
        /// Set only by the parameterized constructor, so the parameterless one leaves it null.
        /// </summary>
        protected DTUParamConfig m_cDTU;
        /// <summary>
        /// Default accepts everything; overrides return false when any field fails its check.
        /// </summary>
        public virtual bool CheckInput()
        {
            return true;
        }
        /// <summary>
        /// Overrides copy box text into m_cDTU, the reverse of AssignForm.
        /// </summary>
        public virtual void AssignParams()
        { 
        
        }
        public virtual void AssignForm()
        {
            
        }

        private IContainer components;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DTUBaseControl));
            this.SuspendLayout();
            // 
            // DTUBaseControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "DTUBaseControl";
            this.ResumeLayout(false);
        }
    }

    public class DTUAlarmControl : DTUBaseControl
    {
        
        public DTUAlarmControl()
        {
            
            InitializeComponent();
            
        }

        public DTUAlarmControl(DTUParamConfig cDTU)
            : base(cDTU)
        {
            InitializeComponent();
           
                AssignForm();
            
          
        }
        /// <summary>
        /// Alarm text is the only field, so the result is simply that field's check.
        /// </summary>
        public override bool CheckInput()
        {
            if (CheckAlarmText())
            {
                return true;
            }
            else
                return false;
        }
        public override void AssignParams()
        {
            base.AssignParams();
            m_cDTU.AlarmText = dtuAlarmTextBox.Text;
        }
        public override void AssignForm()
        {
            base.AssignForm();
            dtuAlarmTextBox.Text = m_cDTU.AlarmText;
        }
        /// <summary>
        /// Accepts space-separated two-digit hex bytes with an optional trailing space, e.g. "0A 1B
        /// FF" or "0A 1B " passes while "0A1B" or "A 1B" fails; Trim removes leading and trailing
        /// spaces before the match, and 150 is passed along with the pattern.
        /// </summary>
        private bool CheckAlarmText()
        {
            bool bError;
            int ret = 0;
            string strRes = dtuAlarmTextBox.Text;
            ret = ConfFormGuide.DetectTextFormat(strRes.Trim(), @"^([0-9a-fA-F]{2}[ ])*[0-9a-fA-F]{2}[ ]?$", 150, out bError);
            dtuAlarmChkLabel.Visible = bError;
            if (bError)
            {
                dtuAlarmChkLabel.Text = "*" + ConfFormGuide.s_dicError[ret];
                // Only for return code 3 is the hex-spacing tip appended to the looked-up message.
                if (ret == 3)
                {
                    dtuAlarmChkLabel.Text = "*" + ConfFormGuide.s_dicError[ret] + Resources.ErrTipHexSpace;
                }
                return false;
            }

            return true;

        }

        /// <summary>
        /// Runs the check when focus leaves the box, so the label updates without waiting for
        /// CheckInput.
        /// </summary>
        private void dtuAlarmTextBox_Validated(object sender, EventArgs e)
        {
            CheckAlarmText();
        }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label dtuAlarmChkLabel;
        private TextBox dtuAlarmTextBox;
        private Label dtuAlarmLabel;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DTUAlarmControl));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.dtuAlarmTextBox = new TextBox();
            this.dtuAlarmLabel = new Label();
            this.dtuAlarmChkLabel = new Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dtuAlarmTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuAlarmLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuAlarmChkLabel, 2, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dtuAlarmTextBox
            // 
            resources.ApplyResources(this.dtuAlarmTextBox, "dtuAlarmTextBox");
            this.dtuAlarmTextBox.Name = "dtuAlarmTextBox";
            this.dtuAlarmTextBox.Validated += new EventHandler(this.dtuAlarmTextBox_Validated);
            // 
            // dtuAlarmLabel
            // 
            resources.ApplyResources(this.dtuAlarmLabel, "dtuAlarmLabel");
            this.dtuAlarmLabel.Name = "dtuAlarmLabel";
            // 
            // dtuAlarmChkLabel
            // 
            resources.ApplyResources(this.dtuAlarmChkLabel, "dtuAlarmChkLabel");
            this.dtuAlarmChkLabel.AutoEllipsis = true;
            this.dtuAlarmChkLabel.ForeColor = Color.Red;
            this.dtuAlarmChkLabel.Name = "dtuAlarmChkLabel";
            // 
            // DTUAlarmControl
            // 
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DTUAlarmControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    
    public class DTUCloudControl : DTUBaseControl
    {
        /// <summary>
        /// Maps a display name to its IP; the customize entry maps to an empty IP so choosing it
        /// clears the IP box.
        /// </summary>
        private Dictionary<string, string> m_dicIPs = new Dictionary<string, string>() { { DTUResources.DTUIPCuntomize, "" } };
        /// <summary>
        /// Maps a business ID to its display name and backs the drop-down; the empty key stands for
        /// the customize entry.
        /// </summary>
        private Dictionary<string, string> m_dicIDs = new Dictionary<string, string>() { { "", DTUResources.DTUIPCuntomize } };
        public DTUCloudControl()
        {
            
            InitializeComponent();
            
        }

        public DTUCloudControl(DTUParamConfig cDTU)
            : base(cDTU)
        {
            InitializeComponent();
            // The settings entries must be added before the dictionary is bound, so the drop-down
            // lists them, and AssignForm runs after binding so setting the combo's Text can select
            // an item.
            InitIDs();
            dtuCompComboBox.DataSource = new BindingSource(m_dicIDs, null);
            dtuCompComboBox.DisplayMember = "Value"; 
            dtuCompComboBox.ValueMember = "Key";
         
                AssignForm();
    
          
        }
        /// <summary>
        /// The &amp;&amp; chain stops at the first failing check, so labels of later fields are not
        /// refreshed on that call.
        /// </summary>
        public override bool CheckInput()
        {
            if ( CheckIP1() && CheckIP2() && CheckBussiness()) {
                return true;
            }
            else
                return false;
        }
        public override void AssignParams()
        {
            base.AssignParams();
            
            m_cDTU.ParamIP = dtuIP1TextBox.Text;

            m_cDTU.DTUIP2 = dtuIP2TextBox.Text;

            m_cDTU.EnterpriseText = dtuECodeTextBox.Text;

          
        }
        /// <summary>
        /// Starts from the customize name and picks a configured entry only when the stored code is
        /// a known ID and some entry has both the stored IP and that ID's name; e.g. code
        /// "00A1B2C3D4" naming "CloudA" with IP1 equal to CloudA's IP selects "CloudA", while a
        /// changed IP falls back to customize.
        /// </summary>
        public override void AssignForm()
        {
            base.AssignForm();
            string strName = m_dicIDs[""];
            dtuECodeTextBox.Text = m_cDTU.EnterpriseText;
            dtuIP2TextBox.Text = m_cDTU.DTUIP2;
            dtuIP1TextBox.Text = m_cDTU.ParamIP;
            if (m_dicIDs.ContainsKey(m_cDTU.EnterpriseText))
            {
                foreach (string strKey in m_dicIPs.Keys)
                {
                    if (m_cDTU.ParamIP.Equals(m_dicIPs[strKey]) && strKey.Equals(m_dicIDs[m_cDTU.EnterpriseText]))
                    {
                        strName = strKey;
                        break;
                    }
                }
            }
            dtuCompComboBox.Text = strName;

            // A configured entry keeps IP1 and the code read-only, since both come from settings;
            // only the customize entry lets the user type them.
            if (strName.Equals(m_dicIDs[""]))
            {
                dtuIP1TextBox.ReadOnly = false;
                dtuECodeTextBox.ReadOnly = false;
               
            }
            else
            {
                dtuIP1TextBox.ReadOnly = true;
                dtuECodeTextBox.ReadOnly = true;
            }
        }

        /// <summary>
        /// Display names follow the UI culture: exactly "en-US" uses Name_en, any other culture
        /// such as "en-GB" uses Name_default.
        /// </summary>
        private void InitIDs()
        {
            global::ElroTia.Config.DTUCloudCollection listCloud = global::ElroTia.Config.SESettings.Default.DTUCloud;
            if (listCloud == null)
            {
                return;
            }
            string strLang = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            for (int i = 0; i < listCloud.Count; i++)
            {
                if (strLang.Equals("en-US"))
                {
                    // Dictionary.Add throws on a repeated key, so each BusinessID, including an
                    // empty one that would collide with the customize key, and each display name
                    // must be distinct in settings.
                    m_dicIDs.Add(listCloud[i].BusinessID, listCloud[i].Name_en);
                    m_dicIPs.Add(listCloud[i].Name_en,listCloud[i].IP);
                }
                else
                {
                    m_dicIDs.Add(listCloud[i].BusinessID, listCloud[i].Name_default);
                    m_dicIPs.Add(listCloud[i].Name_default, listCloud[i].IP);
                }
            }
        }


       

        /// <summary>
        /// Trailing spaces are dropped before the name check, and 63 is passed along with the text.
        /// </summary>
        private bool CheckIP1()
        {
            bool bError;
            int ret = 0;
            string strRes = dtuIP1TextBox.Text.TrimEnd();
            ret = ConfFormGuide.DetectNameText(strRes, 63, out bError);
            dtuIP1ChkLabel.Visible = bError;
            if (bError)
            {
                dtuIP1ChkLabel.Text = "*" + ConfFormGuide.s_dicError[ret];
                return false;
            }
            else
                return true;
        }

        private bool CheckIP2()
        {
            bool bError;
            int ret = 0;
            string strRes = dtuIP2TextBox.Text;
            strRes = strRes.TrimEnd();
            // The second address is optional: a blank or all-space box passes and hides its label.
            if (strRes.Length == 0)
            {
                dtuIP2ChkLabel.Visible = false;
                return true;
            }
            ret = ConfFormGuide.DetectNameText(strRes, 63, out bError);
            dtuIP2ChkLabel.Visible = bError;
            if (bError)
            {
                dtuIP2ChkLabel.Text = "*" + ConfFormGuide.s_dicError[ret];
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Requires exactly ten uppercase hex digits, e.g. "00A1B2C3D4" passes while lowercase
        /// "00a1b2c3d4" or nine digits fails.
        /// </summary>
        private bool CheckBussiness()
        {
            bool bError;
            int ret = 0;
            ret = ConfFormGuide.DetectTextFormat(dtuECodeTextBox.Text.Trim(), @"^[0-9A-F]{10}$", 10, out bError);
            dtuECodeChkLabel.Visible = bError;
            if (bError)
            {
                dtuECodeChkLabel.Text = "*" + ConfFormGuide.s_dicError[ret];
                if (ret == 3)
                {
                    dtuECodeChkLabel.Text = "*" + ConfFormGuide.s_dicError[ret] + Resources.ErrTipBussinessID;
                }
                return false;
            }

            return true;
        }
        private void dtuIP2TextBox_Validated(object sender, EventArgs e)
        {
            CheckIP2();
        }

        private void dtuIP1TextBox_Validated(object sender, EventArgs e)
        {
            CheckIP1();
        }

        private void dtuECodeTextBox_Validated(object sender, EventArgs e)
        {
            CheckBussiness();
        }

        /// <summary>
        /// The selected value is the business ID and the displayed text is the name, so the code
        /// box gets the ID and IP1 gets the IP stored under that name.
        /// </summary>
        private void dtuCompComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            dtuECodeTextBox.Text = (string)((ComboBox)sender).SelectedValue;
            dtuIP1TextBox.Text = m_dicIPs[((ComboBox)sender).GetItemText(((ComboBox)sender).SelectedItem)];
            if (((ComboBox)sender).GetItemText(((ComboBox)sender).SelectedItem).Equals(DTUResources.DTUIPCuntomize))
            {
                dtuIP1TextBox.ReadOnly = false;
                dtuECodeTextBox.ReadOnly = false;
            }
            else
            {
                dtuIP1TextBox.ReadOnly = true;
                dtuECodeTextBox.ReadOnly = true;
                // Error labels are hidden because the boxes now hold settings values and cannot be
                // edited.
                dtuIP1ChkLabel.Visible = false;
                dtuECodeChkLabel.Visible = false;
            }
        }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label dtuIP1Label;
        private Label dtuIP2Label;
        private TextBox dtuIP2TextBox;
        private Label dtuIP1ChkLabel;
        private Label dtuIP2ChkLabel;
        private ComboBox dtuCompComboBox;
        private TextBox dtuIP1TextBox;
        private Label dtuENameLabel;
        private Label dtuECodeLabel;
        private TextBox dtuECodeTextBox;
        private Label dtuECodeChkLabel;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DTUCloudControl));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.dtuENameLabel = new Label();
            this.dtuIP2Label = new Label();
            this.dtuIP2TextBox = new TextBox();
            this.dtuIP2ChkLabel = new Label();
            this.dtuIP1ChkLabel = new Label();
            this.dtuCompComboBox = new ComboBox();
            this.dtuIP1TextBox = new TextBox();
            this.dtuIP1Label = new Label();
            this.dtuECodeLabel = new Label();
            this.dtuECodeTextBox = new TextBox();
            this.dtuECodeChkLabel = new Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dtuENameLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuIP2Label, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.dtuIP2TextBox, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.dtuIP2ChkLabel, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.dtuIP1ChkLabel, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuCompComboBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dtuIP1TextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuIP1Label, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dtuECodeLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.dtuECodeTextBox, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.dtuECodeChkLabel, 2, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dtuENameLabel
            // 
            resources.ApplyResources(this.dtuENameLabel, "dtuENameLabel");
            this.dtuENameLabel.Name = "dtuENameLabel";
            // 
            // dtuIP2Label
            // 
            resources.ApplyResources(this.dtuIP2Label, "dtuIP2Label");
            this.dtuIP2Label.Name = "dtuIP2Label";
            // 
            // dtuIP2TextBox
            // 
            resources.ApplyResources(this.dtuIP2TextBox, "dtuIP2TextBox");
            this.dtuIP2TextBox.Name = "dtuIP2TextBox";
            this.dtuIP2TextBox.Validated += new EventHandler(this.dtuIP2TextBox_Validated);
            // 
            // dtuIP2ChkLabel
            // 
            resources.ApplyResources(this.dtuIP2ChkLabel, "dtuIP2ChkLabel");
            this.dtuIP2ChkLabel.AutoEllipsis = true;
            this.dtuIP2ChkLabel.ForeColor = Color.Red;
            this.dtuIP2ChkLabel.Name = "dtuIP2ChkLabel";
            // 
            // dtuIP1ChkLabel
            // 
            resources.ApplyResources(this.dtuIP1ChkLabel, "dtuIP1ChkLabel");
            this.dtuIP1ChkLabel.AutoEllipsis = true;
            this.dtuIP1ChkLabel.ForeColor = Color.Red;
            this.dtuIP1ChkLabel.Name = "dtuIP1ChkLabel";
            // 
            // dtuCompComboBox
            // 
            resources.ApplyResources(this.dtuCompComboBox, "dtuCompComboBox");
            this.dtuCompComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtuCompComboBox.FormattingEnabled = true;
            this.dtuCompComboBox.Name = "dtuCompComboBox";
            this.dtuCompComboBox.SelectionChangeCommitted += new EventHandler(this.dtuCompComboBox_SelectionChangeCommitted);
            // 
            // dtuIP1TextBox
            // 
            resources.ApplyResources(this.dtuIP1TextBox, "dtuIP1TextBox");
            this.dtuIP1TextBox.Name = "dtuIP1TextBox";
            this.dtuIP1TextBox.Validated += new EventHandler(this.dtuIP1TextBox_Validated);
            // 
            // dtuIP1Label
            // 
            resources.ApplyResources(this.dtuIP1Label, "dtuIP1Label");
            this.dtuIP1Label.Name = "dtuIP1Label";
            // 
            // dtuECodeLabel
            // 
            resources.ApplyResources(this.dtuECodeLabel, "dtuECodeLabel");
            this.dtuECodeLabel.Name = "dtuECodeLabel";
            // 
            // dtuECodeTextBox
            // 
            resources.ApplyResources(this.dtuECodeTextBox, "dtuECodeTextBox");
            this.dtuECodeTextBox.Name = "dtuECodeTextBox";
            this.dtuECodeTextBox.Validated += new EventHandler(this.dtuECodeTextBox_Validated);
            // 
            // dtuECodeChkLabel
            // 
            resources.ApplyResources(this.dtuECodeChkLabel, "dtuECodeChkLabel");
            this.dtuECodeChkLabel.AutoEllipsis = true;
            this.dtuECodeChkLabel.ForeColor = Color.Red;
            this.dtuECodeChkLabel.Name = "dtuECodeChkLabel";
            // 
            // DTUCloudControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DTUCloudControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
