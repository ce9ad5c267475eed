/*
 * Edits the cellular settings (mobile, SIM and APN) of a CellularConf inside a NetBaseControl
 * panel. The parameterized constructor binds the mobile and SIM lists to SETable dictionaries and
 * selects the saved entries by their display text. It then sets NetType, which fills the APN
 * suggestion list through GetAPN. GetAPN rebuilds that list when the user commits a new mobile or
 * SIM choice and when AssignForm reloads the form. AssignParams copies the three choices back into
 * a conf, and AssignNone resets the stored conf and shows its values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElroTia.Config;
using ElroTia.DataClass;

namespace ElroTia.Forms.Params {
    /// <summary>分组:默认Cellular参数</summary>
    public partial class CellularControl : NetBaseControl {
        /// <summary>APN表</summary>
        private BindingList<string> m_lAPN;

        /// <summary>网络类型</summary>
        private byte m_byNetType;

        /// <summary>Cellular参数</summary>
        private CellularConf m_cParams;

        /// <summary>APN选项</summary>
        public byte NetType {
            // Setting the type also rebuilds the APN list from the current mobile and SIM
            // selections. Both combo boxes must already be bound with an item selected, and m_lAPN
            // must exist; the parameterized constructor sets these up in that order.
            set {
                m_byNetType = value; 
                GetAPN((byte)paramMobileComboBox.SelectedValue, (byte)paramSimComboBox.SelectedValue, m_byNetType);
            }
            get { return m_byNetType; }
        }

        /// <summary>实例化:装载参数显示窗口</summary>
        public CellularControl() {
            // Only builds the controls. m_lAPN and m_cParams stay null here, so NetType, GetAPN
            // and the Assign overrides rely on the other constructor.
            InitializeComponent();
        }

        /// <summary>实例化:装载参数显示窗口</summary>
        /// <param name="cParams">网络参数</param>
        /// <param name="byNet">网络类型</param>
        public CellularControl(CellularConf cParams, byte byNet) {
            InitializeComponent();

            // Created before anything is bound, because the NetType setter below fills it.
            m_lAPN = new BindingList<string>();
            // 此处由于BindingSource的关系，不能直接转换为Dic中的项目，需要按key获取Dic的Value
            paramMobileComboBox.DataSource = new BindingSource(SETable.s_dicMobile, null);
            paramMobileComboBox.DisplayMember = "Value";
            paramMobileComboBox.ValueMember = "Key";
            // In a DropDownList combo box, assigning Text selects the item whose display text
            // matches, so SelectedValue becomes the saved key.
            paramMobileComboBox.Text = SETable.s_dicMobile[cParams.ParamMobile];

            paramSimComboBox.DataSource = new BindingSource(SETable.s_dicSim, null);
            paramSimComboBox.DisplayMember = "Value";
            paramSimComboBox.ValueMember = "Key";
            paramSimComboBox.Text = SETable.s_dicSim[cParams.ParamSim];

            // Comes after both selections exist, because GetAPN reads their SelectedValue.
            NetType = byNet;
            // Bound after the list is filled. The APN box keeps the default editable style, so the
            // saved APN is shown even when it is not one of the suggestions.
            paramAPNComboBox.DataSource = new BindingSource(m_lAPN, null);
            paramAPNComboBox.Text = cParams.ParamAPN;

            m_cParams = cParams;
        }

        /// <summary>保存设置(不检查)</summary>
        /// <param name="cParams">参数</param>
        public void AssignParams(ref CellularConf cParams) {
            // These casts unbox SelectedValue, so the dictionary keys must be byte; any other key
            // type throws.
            cParams.ParamMobile = (byte)paramMobileComboBox.SelectedValue;
            cParams.ParamSim = (byte)paramSimComboBox.SelectedValue;
            // Text is read rather than SelectedValue, so a typed APN that is not in the list is
            // kept.
            cParams.ParamAPN = paramAPNComboBox.Text;
        }

        /// <summary>检查输入</summary>
        /// <returns>正确</returns>
        public override bool CheckInput() {
            return true;
        }

        /// <summary>保存表单</summary>
        public override void AssignParams() {
            m_cParams.ParamMobile = (byte)paramMobileComboBox.SelectedValue;
            m_cParams.ParamSim = (byte)paramSimComboBox.SelectedValue;
            m_cParams.ParamAPN = paramAPNComboBox.Text;
        }

        /// <summary>恢复默认(不检查)</summary>
        public override void AssignNone() {
            m_cParams.AssignNone();

            // 分开赋值，因为combobox三种状态(前台添加后台无，前台添加后台有不同，前台后台相同)
            paramMobileComboBox.Text = SETable.s_dicMobile[m_cParams.ParamMobile];
            paramSimComboBox.Text = SETable.s_dicSim[m_cParams.ParamSim];
            paramAPNComboBox.Text = m_cParams.ParamAPN;
        }

        /// <summary>窗口赋值</summary>
        public override void AssignForm() {
            paramMobileComboBox.Text = SETable.s_dicMobile[m_cParams.ParamMobile];
            paramSimComboBox.Text = SETable.s_dicSim[m_cParams.ParamSim];
            // Called directly because setting Text in code does not raise
            // SelectionChangeCommitted. It uses the stored values rather than the combo
            // selections.
            GetAPN(m_cParams.ParamMobile, m_cParams.ParamSim, m_byNetType);
            paramAPNComboBox.Text = m_cParams.ParamAPN;
        }

        /// <summary>默认的APN选项</summary>
        /// <param name="byBS">运营商</param>
        /// <param name="bySim">类型</param>
        /// <param name="byNet">网络</param>
        private void GetAPN(byte byBS, byte bySim, byte byNet) {
            // Clear and Add on the BindingList update the bound APN box. Entries are added only
            // for byBS 1, 2 or 3 with byNet 2 or 4; any other combination leaves the list empty.
            // Example: byBS 2, byNet 2, bySim 1 adds two entries, while byNet 4 ignores bySim and
            // adds one.
            m_lAPN.Clear();

            if (byBS == 1) {
                switch (byNet) {
                    case 2:
                        if (bySim == 0) {
                            m_lAPN.Add("cmnet");
                            m_lAPN.Add("cmwap");
                        } else if(bySim == 1) {
                            m_lAPN.Add("cmmtm");
                        }
                        break;
                    case 4:
                        m_lAPN.Add("cmiot");
                        break;
                    default:
                        break;
                }
            }
            if(byBS == 2) {
                switch (byNet) {
                    case 2:
                        if (bySim == 0) {
                            m_lAPN.Add("uninet");
                            m_lAPN.Add("uniwap");
                        } else if(bySim == 1) {
                            m_lAPN.Add("unim2m.njm2mapn");
                            m_lAPN.Add("unim2m.gzm2mapn");
                        }
                        break;
                    case 4:
                        m_lAPN.Add("unim2m.njm2mapn");
                        break;
                    default:
                        break;
                }
            }
            if (byBS == 3) {
                switch (byNet) {
                    case 2:
                        if (bySim == 0) {
                            m_lAPN.Add("ctwap");
                        } else if (bySim == 1) {
                            m_lAPN.Add("ctm2m");
                        }
                        break;
                    case 4:
                        m_lAPN.Add("ctlte");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>运营商</summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void paramMobileComboBox_SelectionChangeCommitted(object sender, EventArgs e) {
            // SelectionChangeCommitted fires only for user changes, so Text assignments made in
            // code never reach this handler.
            GetAPN((byte)paramMobileComboBox.SelectedValue, (byte)paramSimComboBox.SelectedValue, m_byNetType);
        }

        /// <summary>类型</summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void paramSimComboBox_SelectionChangeCommitted(object sender, EventArgs e) {
            GetAPN((byte)paramMobileComboBox.SelectedValue, (byte)paramSimComboBox.SelectedValue, m_byNetType);
        }
    }
}
