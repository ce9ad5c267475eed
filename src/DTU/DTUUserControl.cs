/*
 * Edits the DTU user name and password held in m_cDTU through two text boxes. AssignForm copies
 * the stored strings into the boxes, and AssignParams copies the box text back unchanged.
 * CheckUser and CheckPwd validate each box both when focus leaves it and from CheckInput. Both
 * checks follow the same rule: empty or all-space text is accepted, and anything else is passed to
 * DetectNameText, with any error flag shown in the red label next to the box.
 */
using System.Windows.Forms;

using ElroTia.DataClass;

namespace ElroTia.DTU
{
    /// <summary>
    /// DTU用户控件
    /// </summary>
    public partial class DTUUserControl : DTUBaseControl
    {
        #region constructors
        /// <summary>
        /// 设计器支持的构造方法
        /// </summary>
        public DTUUserControl()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 带参数的构造方法
        /// </summary>
        /// <param name="cDTU">DTU配置类对象</param>
        public DTUUserControl(DTUParamConfig cDTU)
            : base(cDTU)
        {
            InitializeComponent();
            AssignForm();
        }
        #endregion

        #region base overrides
        /// <summary>
        /// [基类重载]检查用户界面输入参数合法性
        /// </summary>
        /// <returns>输入参数合法，返回true，否则返回false</returns>
        public override bool CheckInput()
        {
            // The && stops at CheckUser when it fails, leaving the password label as it was.
            if (CheckUser() && CheckPwd())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// [基类重载]用户界面参数赋值给配置类
        /// </summary>
        public override void AssignParams()
        {
            base.AssignParams();

            // The text is stored as typed, trailing spaces included, even though the checks look
            // only at a TrimEnd copy.
            m_cDTU.DTUUser = dtuUserTextBox.Text;
            m_cDTU.DTUPwd = dtuPwdTextBox.Text;
        }

        /// <summary>
        /// [基类重载]配置类参数赋值给用户界面
        /// </summary>
        public override void AssignForm()
        {
            base.AssignForm();

            dtuUserTextBox.Text = m_cDTU.DTUUser;
            dtuPwdTextBox.Text = m_cDTU.DTUPwd;
        }
        #endregion

        #region private methods
        /// <summary>
        /// 检查用户名
        /// </summary>
        /// <returns>符合要求，返回true，不符合要求，返回false，同时显示错误信息</returns>
        private bool CheckUser()
        {
            bool bError;
            int iFlag = 0;

            //去除结尾空格后检查
            string strCheck = dtuUserTextBox.Text;
            // Only trailing spaces are removed, so leading spaces still reach DetectNameText; "  "
            // becomes empty and is accepted, while " a" is checked as is.
            strCheck = strCheck.TrimEnd();
            if (strCheck.Length == 0)
            {
                // The label is hidden explicitly because an earlier failing check may have left it
                // visible.
                dtuUserChkLabel.Visible = false;
                //用户名为空时视为合法
                return true;
            }

            // Returns the flag used to pick the message from s_dicError; the second argument 6 is
            // the same for user and password.
            iFlag = ConfFormGuide.DetectNameText(strCheck, 6, out bError);
            //显示错误信息
            dtuUserChkLabel.Visible = bError;
            if (bError)
            {
                dtuUserChkLabel.Text = "*" + ConfFormGuide.s_dicError[iFlag];
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查用户密码
        /// </summary>
        /// <returns>符合要求，返回true，不符合要求，返回false，同时显示错误信息</returns>
        private bool CheckPwd()
        {
            bool bError;
            int iFlag = 0;

            //去除结尾空格后检查
            string strCheck = dtuPwdTextBox.Text;
            strCheck = strCheck.TrimEnd();
            if (strCheck.Length == 0)
            {
                dtuPwdChkLabel.Visible = false;
                //用户密码为空时视为合法
                return true;
            }
            // Same rule as CheckUser, with the same argument 6, for the password box and its
            // label.
            iFlag = ConfFormGuide.DetectNameText(strCheck, 6, out bError);
            //显示错误信息
            dtuPwdChkLabel.Visible = bError;
            if (bError)
            {
                dtuPwdChkLabel.Text = "*" + ConfFormGuide.s_dicError[iFlag];
                return false;
            }
            return true;
        }
        #endregion

        #region events
        /// <summary>
        /// DTU用户名输入验证事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtuUserTextBox_Validated(object sender, System.EventArgs e)
        {
            CheckUser();
        }

        /// <summary>
        /// DTU密码输入验证事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtuPwdTextBox_Validated(object sender, System.EventArgs e)
        {
            CheckPwd();
        }
        #endregion
    }
}
