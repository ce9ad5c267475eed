/*
 * Base panel for network parameter groups. Derived panels override the four virtual methods; here
 * CheckInput accepts any input, and AssignParams, AssignNone and AssignForm do nothing.
 */
using System.Windows.Forms;

namespace ElroTia.Forms.Params {
    /// <summary>分组:网络控件基础操作</summary>
    public partial class NetBaseControl : UserControl {
        /// <summary>实例化:装载参数显示窗口</summary>
        public NetBaseControl() {
            InitializeComponent();
        }

        /// <summary>检查输入</summary>
        /// <returns>正确</returns>
        public virtual bool CheckInput() {
            return true;
        }

        /// <summary>保存表单</summary>
        public virtual void AssignParams() {
        }

        /// <summary>恢复默认</summary>
        public virtual void AssignNone() {
        }

        /// <summary>窗口赋值</summary>
        public virtual void AssignForm() {
        }
    }
}
