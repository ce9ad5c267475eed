using System.Windows.Forms;

namespace ElroTia.Forms
{
    /// <summary>
    /// The program's message box: the button and icon sets its callers use, shown through MessageBox.
    /// </summary>
    public static class MyMsgBox
    {
        public enum MyButtons { OK, YesNo }

        public enum MyIcon { Error, Information, Question }

        public static DialogResult Show(string text, string caption, MyButtons buttons, MyIcon icon)
        {
            MessageBoxButtons btns = buttons == MyButtons.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon ico = icon == MyIcon.Error ? MessageBoxIcon.Error
                : icon == MyIcon.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information;
            return MessageBox.Show(text, caption, btns, ico);
        }
    }
}
