/*
 * Edits one byte-sized model value of a DTUParamConfig through a single text box. AssignForm
 * copies the stored value in, CheckModel validates the typed text and shows or hides the red error
 * label, and AssignParams parses the text back into the config, which only works once CheckInput
 * has returned true.
 */
using System;
using System.Windows.Forms;
using ElroTia.DataClass;
using ElroTia.Config;

namespace ElroTia.DTU
{
    public partial class DTUModelControl : DTUBaseControl
    {
        #region Constructor

        public DTUModelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before AssignForm, because AssignForm writes into
        /// dtuModelTextBox.
        /// </summary>
        public DTUModelControl(DTUParamConfig cDTU) : base(cDTU)
        {
            this.InitializeComponent();

            this.AssignForm();
        }
        #endregion

        #region override

        public override bool CheckInput()
        {
            if (this.CheckModel())
            {
                return true;
            }
            return false;
        }

        public override void AssignParams()
        {
            base.AssignParams();
            // Byte.Parse throws on non-numeric or out-of-range text, so CheckInput has to pass
            // before this runs.
            this.m_cDTU.Model = Byte.Parse(this.dtuModelTextBox.Text);
        }

        public override void AssignForm()
        {
            base.AssignForm();
            this.dtuModelTextBox.Text = this.m_cDTU.Model.ToString();
        }
        #endregion protected

        #region Method
        private bool CheckModel()
        {
            bool isError;
            int iRet = 0;
            string szBuf = "";
            szBuf = this.dtuModelTextBox.Text.Trim();
            // The pattern accepts only unsigned decimals without leading zeros, with a range of 0
            // to 255. For example, "0" and "200" pass, but "007", "+5" and "256" are rejected.
            iRet = ConfFormGuide.DetectNumRange(szBuf, "^(0|[1-9][0-9]*)$", Byte.MinValue, Byte.MaxValue, out isError);
            dtuModelChkLabel.Visible = isError;
            if (isError)
            {
                dtuModelChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet];
                // Error codes 3 and 4 also get the allowed range appended, giving
                // "*message(0~255)".
                if (iRet == 3 || iRet == 4)
                {
                    dtuModelChkLabel.Text = "*" + ConfFormGuide.s_dicError[iRet] + "(" + Byte.MinValue + "~" + Byte.MaxValue + ")";
                }                
                return false;
            }
            return true;
        }
        #endregion

        #region Event
        private void dtuModelTextBox_Validated(object sender, EventArgs e)
        {
            this.CheckModel();
        }
        #endregion
    }
}
