/*
 * About dialog showing the program name and appending the executing assembly's version to the
 * version label's resource text.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ElroTia.Forms
{
    /// <summary>窗口:关于</summary>
    public partial class SEAboutBox : Form
    {
        public SEAboutBox()
        {
            InitializeComponent();
            aboutNameLabel.Text = global::ElroTia.ElroTia.s_strProgram;
            aboutVerLabel.Text += Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
