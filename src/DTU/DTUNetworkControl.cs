/*
 * Edits the network part of a DTUParamConfig. Protocol, carrier, network type and SIM type are
 * chosen from dictionary-bound drop-down lists, while the editable APN box is fed from a list that
 * is rebuilt whenever the user commits a new carrier or SIM. The constructor binds every list
 * before AssignForm selects items by their display text, and AssignParams reads the selected keys
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElroTia.DataClass;
using ElroTia.Config;

namespace ElroTia.DTU
{
    public partial class DTUNetworkControl : DTUBaseControl
    {
        #region Field

        /// <summary>
        /// Backs the APN drop-down. Because it is a BindingList bound through a BindingSource, the
        /// Clear and Add calls in GetAPN refresh the shown items.
        /// </summary>
        private BindingList<string> m_lAPN;

        /// <summary>
        /// Only key 1 exists, so AssignForm throws KeyNotFoundException for any other stored
        /// Protocol.
        /// </summary>
        private Dictionary<byte, string> m_dicProto = new Dictionary<byte, string>
        {
            {1, "TCP"},
        };
       
        #endregion
        #region Constructor

        public DTUNetworkControl()
        {
            InitializeComponent();
        }

        public DTUNetworkControl(DTUParamConfig cDTU):base(cDTU)
        {
            this.InitializeComponent();
            this.m_lAPN = new BindingList<string>();

            this.dtuProtoComboBox.DataSource = new BindingSource(this.m_dicProto, null);
            this.dtuProtoComboBox.DisplayMember = "Value";
            this.dtuProtoComboBox.ValueMember = "Key";

            this.dtuNetComboBox.DataSource = new BindingSource(SETable.s_dicNet, null);
            this.dtuNetComboBox.DisplayMember = "Value";
            this.dtuNetComboBox.ValueMember = "Key";

            this.dtuCarrierComboBox.DataSource = new BindingSource(SETable.s_dicMobile, null);
            this.dtuCarrierComboBox.DisplayMember = "Value";
            this.dtuCarrierComboBox.ValueMember = "Key";

            this.dtuSimComboBox.DataSource = new BindingSource(SETable.s_dicSim, null);
            this.dtuSimComboBox.DisplayMember = "Value";
            this.dtuSimComboBox.ValueMember = "Key";

            // Builds the APN suggestions from the stored carrier and SIM before AssignForm sets
            // the APN text, so the list matches the loaded config.
            this.GetAPN(cDTU.ParamMobile, cDTU.ParamSim);
            this.dtuAPNComboBox.DataSource = new BindingSource(this.m_lAPN, null);
            
            this.AssignForm();
        }
        #endregion

        #region override

        public override bool CheckInput()
        {
            // The && short-circuits, so when the user name fails, the password check and its label
            // are not refreshed.
            if (this.CheckAPNUser()&& this.CheckAPNPwd())
            {
                return true;
            }
            return false;
        }

        public override void AssignParams()
        {
            base.AssignParams();
            // SelectedValue holds the bound dictionary key boxed as object, and the unboxing cast
            // works only while that key is a byte.
            this.m_cDTU.Protocol = (byte)this.dtuProtoComboBox.SelectedValue;
            this.m_cDTU.ParamMobile = (byte)this.dtuCarrierComboBox.SelectedValue;
            this.m_cDTU.ParamNet = (byte)this.dtuNetComboBox.SelectedValue;
            this.m_cDTU.ParamSim = (byte)this.dtuSimComboBox.SelectedValue;
            // Reads Text rather than SelectedValue because the APN box is editable and may hold a
            // value that is not in the list.
            this.m_cDTU.ParamAPN = this.dtuAPNComboBox.Text;
            this.m_cDTU.APNUser = this.dtuAPNUserTextBox.Text;
            this.m_cDTU.APNPwd = this.dtuAPNPwdTextBox.Text;
        }

        public override void AssignForm()
        {
            base.AssignForm();
            // Setting Text on a DropDownList combo box selects the item whose display text
            // matches, so each key round-trips through its name. A stored value missing from its
            // table makes the indexer throw.
            this.dtuProtoComboBox.Text = this.m_dicProto[this.m_cDTU.Protocol];
            this.dtuNetComboBox.Text = SETable.s_dicNet[this.m_cDTU.ParamNet];
            this.dtuCarrierComboBox.Text = SETable.s_dicMobile[this.m_cDTU.ParamMobile];
            this.dtuSimComboBox.Text = SETable.s_dicSim[this.m_cDTU.ParamSim];
            this.dtuAPNComboBox.Text = this.m_cDTU.ParamAPN;
            this.dtuAPNUserTextBox.Text = this.m_cDTU.APNUser;
            this.dtuAPNPwdTextBox.Text = this.m_cDTU.APNPwd;
        }
        #endregion

        #region Method

        /// <summary>
        /// Maps a carrier code and a SIM code to suggested APNs, and the list is cleared first so
        /// no entries from the previous pair remain. Carrier 2 with SIM 1 yields two entries, while
        /// an unlisted pair such as carrier 3 with SIM 2 leaves the list empty.
        /// </summary>
        private void GetAPN(byte byBS, byte bySim)
        {
            this.m_lAPN.Clear();
            if (byBS == 1)//中国移动
            {
                if (bySim == 0)
                {
                    this.m_lAPN.Add("cmnet");
                    this.m_lAPN.Add("cmwap");
                }
                else if (bySim == 1)
                {
                    this.m_lAPN.Add("cmmtm");
                }
            }
            if (byBS==2)//中国联通
            {
                if (bySim == 0)
                {
                    this.m_lAPN.Add("uninet");
                    this.m_lAPN.Add("uniwap");
                }
                else if (bySim == 1)
                {
                    this.m_lAPN.Add("unim2m.njm2mapn");
                    this.m_lAPN.Add("unim2m.gzm2mapn");
                }
            }
            if (byBS==3)//中国电信
            {
                if (bySim == 0)
                {
                    this.m_lAPN.Add("ctwap"); 
                }
                else if (bySim == 1)
                {
                    this.m_lAPN.Add("ctm2m") ;
                }
            }
        }

        public bool CheckAPNUser()
        {
            bool isError;
            int iRet = 0;
            int iLenMax = 49;
            string szBuf = this.dtuAPNUserTextBox.Text;
            szBuf = szBuf.TrimEnd();//去除右边空格
            // An empty or whitespace-only value is allowed and hides the error label without
            // calling the validator.
            if (szBuf.Length == 0)
            {
                dtuAPNUserChkLabel.Visible = false;
                return true;
            }
            // Only the trimmed text is checked against the 49-character limit, while AssignParams
            // still stores the untrimmed Text.
            iRet = ConfFormGuide.DetectNameText(szBuf, iLenMax, out isError);
            dtuAPNUserChkLabel.Visible = isError;
            if (isError)
            {
                dtuAPNUserChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                return false;
            }
            return true;
        }
        public bool CheckAPNPwd()
        {
            bool isError;
            int iRet = 0;
            int iLenMax = 49;
            string szBuf = this.dtuAPNPwdTextBox.Text;
            szBuf = szBuf.TrimEnd();//去除右边空格
            if (szBuf.Length == 0)
            {
                dtuAPNPwdChkLabel.Visible = false;
                return true;
            }
            iRet = ConfFormGuide.DetectNameText(szBuf, iLenMax, out isError);
            dtuAPNPwdChkLabel.Visible = isError;
            if (isError)
            {
                dtuAPNPwdChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                return false;
            }
            return true;
        }
        #endregion

        #region Event
        /// <summary>
        /// Re-checks the value after focus leaves the box so the error label updates at once. The
        /// result is ignored here.
        /// </summary>
        private void dtuAPNUserTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckAPNUser();
        }
        private void dtuAPNPwdTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckAPNPwd();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, not for the Text assignments in
        /// AssignForm, so loading a config does not rebuild the APN list.
        /// </summary>
        private void dtuCarrierComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.GetAPN((byte)this.dtuCarrierComboBox.SelectedValue, (byte)this.dtuSimComboBox.SelectedValue);            
        }

        private void dtuSimComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.GetAPN((byte)this.dtuCarrierComboBox.SelectedValue, (byte)this.dtuSimComboBox.SelectedValue); 
        }
        #endregion
    }
}
