/*
 * Edits the upload interval of the DTUParamConfig held in m_cDTU through one text box. The
 * parameterised constructor fills the box via AssignForm, and AssignParams parses it back as a
 * uint. CheckUploadInternal validates the box both when it loses focus and from CheckInput,
 * showing any error in the red label beside it.
 */
using System.Windows.Forms;

using ElroTia.DataClass;

namespace ElroTia.DTU
{
    /// <summary>
    /// DTU上传控件
    /// </summary>
    public partial class DTUUploadControl : DTUBaseControl
    {
        #region constructors
        /// <summary>
        /// 设计器支持的构造方法
        /// </summary>
        public DTUUploadControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 带参数的构造方法
        /// </summary>
        /// <param name="cDTU">DTU配置类对象</param>
        public DTUUploadControl(DTUParamConfig cDTU)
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
            if (CheckUploadInternal())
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

            // uint.Parse accepts 0 even though the check rejects it, and it throws on non-numeric
            // text or text above 4294967295, so CheckInput must have returned true first.
            m_cDTU.UploadInternal = uint.Parse(dtuUpInternalTextBox.Text);
        }

        /// <summary>
        /// [基类重载]配置类参数赋值给用户界面
        /// </summary>
        public override void AssignForm()
        {
            base.AssignForm();

            dtuUpInternalTextBox.Text = m_cDTU.UploadInternal.ToString();
        }
        #endregion

        #region private methods
        /// <summary>
        /// 检查DTU上传间隔
        /// </summary>
        /// <returns>符合要求，返回true，不符合要求，返回false，同时显示错误信息</returns>
        private bool CheckUploadInternal()
        {
            bool bError;
            int iFlag = 0;

            // The pattern has no 0 alternative and the lower bound is uint.MinValue + 1 = 1, so
            // zero is rejected twice over; the accepted range is 1~4294967295.
            iFlag = ConfFormGuide.DetectNumRange(dtuUpInternalTextBox.Text.Trim(), "^[1-9][0-9]*$",
                uint.MinValue + 1, uint.MaxValue, out bError);
            //显示错误信息
            dtuUpInternalChkLabel.Visible = bError;
            if (bError)
            {
                dtuUpInternalChkLabel.Text = "*" + ConfFormGuide.s_dicError[iFlag];
                // Unlike the serial control, flags 3 and 4 keep the generic message and append the
                // range, giving text such as *message(1~4294967295).
                if ((iFlag == 3) || (iFlag == 4))
                {
                    dtuUpInternalChkLabel.Text = "*" + ConfFormGuide.s_dicError[iFlag] + "("
                        + (uint.MinValue + 1).ToString() + "~" + uint.MaxValue.ToString() + ")";
                }
                return false;
            }
            return true;
        }
        #endregion

        #region events
        /// <summary>
        /// DTU上传间隔输入验证事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtuUpInternalTextBox_Validated(object sender, System.EventArgs e)
        {
            CheckUploadInternal();
        }
        #endregion
    }
}
