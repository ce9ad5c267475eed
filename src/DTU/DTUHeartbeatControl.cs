/*
 * Section editor for the heartbeat interval and heartbeat payload of the shared m_cDTU, held by
 * DTUBaseControl. The text box shows the interval in seconds while the config stores milliseconds:
 * AssignParams multiplies by 1000 and AssignForm divides by 1000. Each box is rechecked when it
 * loses focus, and CheckInput checks both before the owning form stores anything.
 */
using System;
using System.Windows.Forms;

using ElroTia.Forms;
using ElroTia.DataClass;

namespace ElroTia.DTU
{
    public partial class DTUHeartbeatControl : DTUBaseControl
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public DTUHeartbeatControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        public DTUHeartbeatControl(DTUParamConfig cDTU)
            : base(cDTU)
        {
            // AssignForm must run after InitializeComponent, because it writes into the text boxes
            // that call creates.
            InitializeComponent();
            AssignForm();
        }
        /// <summary>
        /// 检查输入合法性的方法
        /// </summary>
        /// <returns>正确性的布尔值</returns>
        public override bool CheckInput()
        {
            // The && short-circuits: if the payload check fails, the interval is not checked, and
            // its error label keeps its previous state.
            if (CheckHBSText() && CheckHBSTime())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 参数存储方法
        /// </summary>
        public override void AssignParams()
        {
            base.AssignParams();    //  刷新不需要系统预设赋值的参数
            // This relies on CheckInput having passed, because Parse throws on empty or non-digit
            // text. The range 20 to 4294967 seconds keeps the product at most 4294967000, which
            // fits in UInt32. For example, "60" gives 60000.
            this.m_cDTU.ParamHeartbeat = UInt32.Parse(dtuHeartTimeTextBox.Text) * 1000;   // 心跳包发送间隔
            this.m_cDTU.HeartBeatText = dtuHeartBysTextBox.Text.Trim();
        }
        /// <summary>
        /// 参数刷新方法
        /// </summary>
        public override void AssignForm()
        {
            base.AssignForm();
            // Integer division drops any part of a second, so 60500 is shown as "60".
            dtuHeartTimeTextBox.Text = (this.m_cDTU.ParamHeartbeat / 1000).ToString();		// 心跳包发送间隔
            dtuHeartBysTextBox.Text = this.m_cDTU.HeartBeatText;
        }
        /// <summary>
        /// 检查 HBS 心跳时间输入合法性的方法.
        /// </summary>
        /// <returns>正确性的判断值</returns>
        private bool CheckHBSTime()
        {
            bool bError;    //  存储输入是否合法的判断值
            int iMsgNO = 0;    //  存储错误编码
            //  非空，数字，范围限制
            iMsgNO = ConfFormGuide.DetectNumRange(dtuHeartTimeTextBox.Text.Trim(), @"^[1-9][0-9]*$", 20, 4294967, out bError);
            dtuHeartTimeChkLabel.Visible = bError;
            if (bError)
            {
                dtuHeartTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iMsgNO];
                if (3 == iMsgNO || 4 == iMsgNO)
                {
                    dtuHeartTimeChkLabel.Text = "*" + ConfFormGuide.s_dicError[iMsgNO] + "(" + (20).ToString() + "~"
                         + (4294967).ToString() + ")";
                }
                return false;
            }
            //  恢复显示正常
            return true;
        }
        /// <summary>
        /// 检查 HBS 心跳包输入合法性的方法.
        /// </summary>
        /// <returns>正确性的判断值</returns>
        private bool CheckHBSText()
        {
            bool bError;    //  存储输入是否合法的判断值
            int iMsgNO;    //  存储错误编码
            //  非空，16进制格式
            iMsgNO = ConfFormGuide.DetectTextFormat(dtuHeartBysTextBox.Text.Trim(), @"^([0-9a-fA-F]{2}[ ])*[0-9a-fA-F]{2}[ ]?$", 150, out bError);
            dtuHeartBysChkLabel.Visible = bError;
            if (bError)
            {
                dtuHeartBysChkLabel.Text = "*" + ConfFormGuide.s_dicError[iMsgNO];
                if (3 == iMsgNO)
                {
                    dtuHeartBysChkLabel.Text = "*" + ConfFormGuide.s_dicError[iMsgNO] + Properties.Resources.ErrTipHexSpace;
                }
                return false;
            }
            //  恢复显示正常
            return true;
        }
        /// <summary>
        /// HBS 心跳时间输入完成后的检查方法.
        /// </summary>
        private void dtuHeartTimeTextBox_Validated(object sender, EventArgs e)
        {
            // Validated fires once focus leaves the box, so the error label updates right away
            // rather than only at save time.
            CheckHBSTime();
        }
        /// <summary>
        /// HBS 心跳包内容输入完成后的检查方法.
        /// </summary>
        private void dtuHeartBysTextBox_Validated(object sender, EventArgs e)
        {
            CheckHBSText();
        }
    }
}
