/*
 * Edits one DTU parameter set through a tree of section controls that all share the same m_cDTU
 * object. Each tree node's Tag holds a DTUBaseControl; selecting a node shows that control in
 * dtuParamsPanel, and a node cannot be left while its own CheckInput fails. SaveSettings checks
 * every section first and only then copies the entered values into m_cDTU, and the save, download
 * and OK paths all run it first. Opening a file or uploading from the device parses the bytes with
 * DTUParamBuilder, copies the result into m_cDTU with Assign, and then refreshes every section
 * with AssignForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using ElroTia.Config;
using ElroTia.Forms;
using ElroTia.Comm;
using ElroTia.DataClass;

namespace ElroTia.DTU
{
    /// <summary>
    /// DTU参数配置窗体类.
    /// </summary>
    public partial class DTUForm : Form
    {
        //  全局变量
        private DTUParamConfig m_cDTU;  //  DTU参数信息
        /// <summary>
        /// Talks to the device over the serial port and advances dtuProgressBar during transfers;
        /// it receives m_cDTU through DTUSetter before each transfer.
        /// </summary>
        private SEConfComm m_cComm;     //  串口通讯类
        //  ----------------------------------------------------------------------
        //  事件控制区域
        //  ----------------------------------------------------------------------
        #region "事件控制"
        /// <summary>
        /// 保存按钮功能.
        /// </summary>
        private void dtuSaveButton_Click(object sender, EventArgs e)
        {
            // This only shows the save tip after every section has passed its check and been
            // written into m_cDTU; nothing is written to disk here.
            if (SaveSettings())
            {
                MyMsgBox.Show(DTUResources.MsgTipSave, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
            }
        }
        /// <summary>
        /// The dialog closes with OK only when SaveSettings succeeds; otherwise it stays open with
        /// the first failing section selected.
        /// </summary>
        private void dtuOKButton_Click(object sender, EventArgs e)
        {
            if (SaveSettings())
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion
        //  ----------------------------------------------------------------------
        //  方法层
        //  ----------------------------------------------------------------------
        #region "方法区域"
        /// <summary>
        /// 初始化参数项.
        /// </summary>
        private void InitTreeView()
        {
            // Tags are assigned by node index, so this order must match the order of the tree
            // nodes loaded from resources.
            int i = 0;
            dtuTreeView.Nodes[i++].Tag = new DTUCloudControl(m_cDTU);
            dtuTreeView.Nodes[i++].Tag = new DTUSerialControl(m_cDTU);
            dtuTreeView.Nodes[i++].Tag = new DTUNetworkControl(m_cDTU);
            dtuTreeView.Nodes[i++].Tag = new DTUEncryptControl(m_cDTU);
            dtuTreeView.Nodes[i++].Tag = new DTUHeartbeatControl(m_cDTU);
            dtuTreeView.Nodes[i++].Tag = new DTUUploadControl(m_cDTU);
            dtuTreeView.Nodes[i++].Tag = new DTUModelControl(m_cDTU);
            // After seven assignments i is 7; each Remove shifts the next node down into index 7,
            // so these three calls drop the designer's nodes 7, 8 and 9 and leave seven tagged
            // nodes.
            dtuTreeView.Nodes[i].Remove();
            dtuTreeView.Nodes[i].Remove();
            dtuTreeView.Nodes[i].Remove();
        }
        /// <summary>
        /// 保存各参数项的参数值.
        /// </summary>
        /// <returns></returns>
        private bool SaveSettings()
        {
            // Every node is checked, with no early exit, so every failing section turns red;
            // iSelect keeps only the first failure because bSave is still true only until then.
            // For example, if nodes 2 and 5 fail, both turn red and node 2 gets selected.
            bool bSave = true;
            int iSelect = 0;
            //  检查输入
            for (int i = 0; i < dtuTreeView.Nodes.Count; i++)
            {
                if (!((DTUBaseControl)dtuTreeView.Nodes[i].Tag).CheckInput())
                {
                    dtuTreeView.Nodes[i].ForeColor = Color.Red;
                    if (bSave)
                    {
                        iSelect = i;
                    }
                    bSave = false;
                }
                else
                {
                    dtuTreeView.Nodes[i].ForeColor = Color.Black;
                }
            }
            // Returning here, before the storing loop, keeps m_cDTU from being partly written from
            // a form that has an invalid section.
            if (!bSave)
            {
                // Setting SelectedNode raises BeforeSelect, which still checks the section
                // currently shown.
                dtuTreeView.SelectedNode = dtuTreeView.Nodes[iSelect];
                MyMsgBox.Show(DTUResources.MsgErrDTUSettings, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                return false;
            }
            //  存储
            for (int i = 0; i < dtuTreeView.Nodes.Count; i++)
            {
                ((DTUBaseControl)dtuTreeView.Nodes[i].Tag).AssignParams();
            }
            return true;
        }
        /// <summary>
        /// 根据各参数项的参数值，刷新控件.
        /// </summary>
        private void AssignForm()
        {

            // Pushes the current values of m_cDTU back into every section's controls; it is needed
            // after Assign has replaced those values from a file or from the device.
            for (int i = 0; i < dtuTreeView.Nodes.Count; i++)
            {
                ((DTUBaseControl)dtuTreeView.Nodes[i].Tag).AssignForm();
            }
        }
        /// <summary>
        /// 保存参数文件到指定目录下.
        /// </summary>
        /// <param name="strPath">存储目录</param>
        /// <param name="cConf">配置类</param>
        /// <returns></returns>
        private bool SaveAsHex(string strPath, ConfBase cConf)
        {
            // Creates or truncates the file at strPath, then writes the bytes from ToBinStream one
            // at a time. Only the first iLenth bytes are written, so the array may be longer than
            // the data. Only IOException is caught here.
            BinaryWriter BW;
            try	//  创建文件
            {
                BW = new BinaryWriter(File.Open(strPath, FileMode.Create));
            }
            catch (System.IO.IOException e)
            {
                MyMsgBox.Show(e.Message + "\n" + Properties.Resources.MsgErrCreateFile, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                return false;
            }
            try	//  写文件
            {
                int iLenth;
                byte[] btArr = cConf.ToBinStream(out iLenth);
                for (int i = 0; i < iLenth; i++)
                {
                    BW.Write(btArr[i]);
                }
            }
            catch (System.IO.IOException e)
            {
                MyMsgBox.Show(e.Message + "\n" + Properties.Resources.MsgErrWriteFile, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                BW.Close();
                return false;
            }
            BW.Close();
            return true;
        }
        #endregion
        //  ----------------------------------------------------------------------
        //  事件控制区域
        //  ----------------------------------------------------------------------
        #region "事件控制"
        /// <summary>
        /// TreeView 控件 MouseDown 事件，指定选中的参数项.
        /// </summary>
        private void dtuTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // The node under the cursor is selected as soon as the button is pressed, so
            // BeforeSelect and AfterSelect run on the press. Pressing on empty space leaves the
            // selection as it is.
            TreeNode selectedNode = ((TreeView)sender).GetNodeAt(new Point(e.X, e.Y));
            if (selectedNode != null) //  选中结点
            {
                ((TreeView)sender).SelectedNode = selectedNode;
            }
        }
        /// <summary>
        /// TreeView 控件 BeforeSelect 事件，上一个参数项参数合法性检查.
        /// </summary>
        private void dtuTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Validates the section that is being left. The first selection has no SelectedNode
            // and is not checked. When the check fails, the cancel keeps the user on that section.
            // When it passes, the red colour that SaveSettings may have set is cleared.
            if (((TreeView)sender).SelectedNode != null && ((TreeView)sender).SelectedNode.Tag != null)
            {
                if (!((DTUBaseControl)((TreeView)sender).SelectedNode.Tag).CheckInput())
                {
                    e.Cancel = true;
                    return;
                }
                ((TreeView)sender).SelectedNode.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// TreeView 控件 AfterSelect 事件，显示参数项的设置窗体.
        /// </summary>
        private void dtuTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node with no Tag just empties the panel.
            if (((TreeView)sender).SelectedNode.Tag == null)
            {
                dtuParamsPanel.Controls.Clear();
                return;
            }
            ((DTUBaseControl)((TreeView)sender).SelectedNode.Tag).Dock = DockStyle.Fill;
            // The panel holds only the chosen section. The control object itself lives on in the
            // node's Tag, so values typed into it survive switching between nodes.
            dtuParamsPanel.Controls.Clear();
            dtuParamsPanel.Controls.Add((DTUBaseControl)((TreeView)sender).SelectedNode.Tag);
            ((DTUBaseControl)((TreeView)sender).SelectedNode.Tag).Show();
        }
        /// <summary>
        /// ToolStrip 按钮，参数项检查后，保存参数文件到指定目录下.
        /// </summary>
        private void dtuSaveStripButton_Click(object sender, EventArgs e)
        {
            // The file goes to Data\FileName, relative to the current working directory, and the
            // Data folder is created first if it is missing.
            if (SaveSettings())
            {
                //  创建文件目录
                string filepath = "Data" + "\\" + this.m_cDTU.FileName;
                try	//  创建目录
                {
                    if (!Directory.Exists("Data"))
                    {
                        Directory.CreateDirectory("Data");
                    }
                }
                catch (System.Exception exc)
                {
                    MyMsgBox.Show(exc.Message + "\n" + Properties.Resources.MsgErrCreateDir, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                    return;
                }
                if (SaveAsHex(filepath, this.m_cDTU))
                {
                    MyMsgBox.Show(DTUResources.MsgTipSave, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
                }
            }
        }
        /// <summary>
        /// ToolStrip 按钮，参数项检查后，下载参数文件到设备中.
        /// </summary>
        private void dtuDwdStripButton_Click(object sender, EventArgs e)
        {
            // The progress bar is made visible and m_cDTU is handed to the comm object before the
            // user confirms, so the bar stays visible even if the user answers No.
            if (SaveSettings())
            {
                dtuProgressBar.Visible = true;
                this.m_cComm.DTUSetter(m_cDTU);  //  设置通讯类参数
                DialogResult Result = MyMsgBox.Show(Properties.Resources.MsgTipDwDTUParams, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
                if (DialogResult.Yes != Result)
                {
                    return;
                }
                //  查询、打开端口
                if (!SESerial.Instance.SEOpen())
                {
                    return;
                }
                // The bar range is one step more than m_cComm.Parts.
                this.m_cComm.InitBar(m_cComm.Parts + 1, 0, 0);
                //  下载配置信息
                if (!this.m_cComm.DownloadConf())
                {
                    //  错误信息
                    MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                }
                else
                {
                    //  正确提示
                    this.m_cComm.BarVal = this.m_cComm.BarMax;
                    MyMsgBox.Show(Properties.Resources.MsgTipDwDTUParamsSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
                }
                // Both the success and the failure path close the port and reset the bar.
                SESerial.Instance.SEClose();
                this.m_cComm.BarVal = 0;
            }
        }
        /// <summary>
        /// ToolStrip 按钮，参数项检查后，从设备上传参数文件.
        /// </summary>
        private void dtuUpdStripButton_Click(object sender, EventArgs e)
        {
            // Unlike download, this does not run SaveSettings, so the values currently on the form
            // are neither checked nor stored before they are replaced.
            dtuProgressBar.Visible = true;
            this.m_cComm.DTUSetter(m_cDTU);  //  设置通讯类参数
            DialogResult Result = MyMsgBox.Show(Properties.Resources.MsgTipUpDTUParams, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
            if (DialogResult.Yes != Result)
            {
                return;
            }
            //  查询、打开端口
            if (!SESerial.Instance.SEOpen())
            {
                return;
            }
            this.m_cComm.InitBar(5, 0, 0);
            //  上传配置信息
            byte[] btFrame;
            // A null frame means the transfer failed, and m_cComm.ErrMsg then holds the text to
            // show.
            if (null == (btFrame = this.m_cComm.UploadConf(3)))
            {
                //  错误信息
                MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                SESerial.Instance.SEClose();
            }
            else
            {
                // The port is closed before parsing, so a parse failure below never leaves it
                // open.
                SESerial.Instance.SEClose();
                DTUParamBuilder cParamBuilder = new DTUParamBuilder(btFrame);
                DTUParamConfig cDTUParam = (DTUParamConfig)cParamBuilder.CreateConf();
                // CreateConf returns null when the uploaded bytes do not form a valid parameter
                // set; m_cDTU is then left unchanged.
                if (cDTUParam == null)
                {
                    MyMsgBox.Show(Properties.Resources.MsgErrDTUParamsFormat, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
                    this.m_cComm.BarVal = 0;
                    return;
                }
                this.m_cComm.BarVal += 1;
                // Assign copies into the existing m_cDTU instead of replacing it, so every section
                // control, which holds the same reference, sees the new values.
                this.m_cDTU.Assign(cDTUParam);
                this.m_cComm.BarVal = this.m_cComm.BarMax;
                MyMsgBox.Show(Properties.Resources.MsgTipUpDTUParamsSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
                AssignForm();
            }
            this.m_cComm.BarVal = 0;
        }
        /// <summary>
        /// ToolStrip 按钮， 参数文件和配置文件校验，正确后加载参数文件到界面.
        /// </summary>
        private void dtuOpenFileStripButton_Click(object sender, EventArgs e)
        {
            // The dialog opens in the folder used last, which is stored in SESettings.
            openFileDialog.InitialDirectory = SESettings.Default.OpenDTUInitDir;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filepath = openFileDialog.FileName;
                try
                {
                    SESettings.Default.OpenDTUInitDir = Path.GetDirectoryName(filepath);
                    SESettings.Default.Save();
                }
                catch (System.Exception ex)
                {
                    // If the settings cannot be saved, the application exits with code 0 and the
                    // file is not loaded.
                    MyMsgBox.Show(Properties.Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                    System.Environment.Exit(0);
                }
                LoadFile(filepath);
            }
        }
        /// <summary>
        /// 加载参数文件
        /// </summary>
        /// <param name="strPath">参数文件路径</param>
        private void LoadFile(string strPath)
        {
            // Opens the file read-only and parses it with DTUParamBuilder. If parsing succeeds,
            // the result replaces the contents of m_cDTU and the form is refreshed. Only
            // IOException is handled.
            BinaryReader BR;
            try
            {
                BR = new BinaryReader(File.Open(strPath, FileMode.Open, FileAccess.Read));
            }
            catch (System.IO.IOException ioex)
            {
                MyMsgBox.Show(ioex.Message + "\n" + Properties.Resources.MsgErrOpenFile, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                return;
            }
            try
            {
                // A single Read fills at most 1 MiB of a zeroed buffer. A longer file is cut at 1
                // MiB, and a shorter one leaves trailing zeros. The builder always receives the
                // whole buffer, not the number of bytes read.
                byte[] btFrame = new byte[1024 * 1024];
                //  一次性将文件中内容读入到字节数组中
                BR.Read(btFrame, 0, 1024 * 1024);
                DTUParamBuilder cParamBuilder = new DTUParamBuilder(btFrame);
                DTUParamConfig cDTUParam = (DTUParamConfig)cParamBuilder.CreateConf();
                if (cDTUParam == null)
                {
                    MyMsgBox.Show(Properties.Resources.MsgErrFileFault, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                    BR.Close();
                    return;
                }
                // Assign runs only after the parse succeeds, so a bad file leaves m_cDTU
                // untouched.
                this.m_cDTU.Assign(cDTUParam);
                AssignForm();
            }
            catch (System.IO.IOException ioex)
            {
                MyMsgBox.Show(ioex.Message + "\n" + Properties.Resources.MsgErrReadFile, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                BR.Close();
                return;
            }
            BR.Close();
        }
        #endregion
        #region "构造函数"
        /// <summary>
        /// 无参构造函数，创建新参数配置
        /// </summary>
        public DTUForm()
        {
            // The section controls are built over a new DTUParamConfig, so the form starts from
            // that object's initial values.
            InitializeComponent();
            m_cDTU = new DTUParamConfig(false);
            InitTreeView();
        }
        /// <summary>
        /// 有参构造函数，已存在的参数配置
        /// </summary>
        /// <param name="cDTU">DTU参数</param>
        /// <param name="bSet">false：读取；true：设置</param>
        public DTUForm(DTUParamConfig cDTU, bool bSet)
        {
            InitializeComponent();
            m_cDTU = cDTU;
            InitTreeView();
            // Upload and download are enabled only when bSet is true.
            if (bSet)
            {
                dtuUpdStripButton.Enabled = true;
                dtuDwdStripButton.Enabled = true;
            }
            else
            {
                dtuUpdStripButton.Enabled = false;
                dtuDwdStripButton.Enabled = false;
            }
            // Created after InitTreeView and tied to dtuProgressBar, which the transfer handlers
            // drive through it.
            m_cComm = new SEConfComm(dtuProgressBar);
        }
        #endregion
    }
}
