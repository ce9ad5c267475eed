/*
 * Drives WinForms dialogs and the main window as a user would, but through reflection. Private
 * control fields are fetched by name and filled in, and private event handlers are invoked
 * directly. The tests cover item-form validation for three protocols, editing a channel after a
 * refused configuration, showing a stored APN, and the rule grid's row-header menu. One test
 * exports and imports grids through the toolbar, with a timer answering the dialogs that open. A
 * separate gateway-collection class reads registers with a good and then a wrong slave ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElroTia.Channel;
using ElroTia.Comm;
using ElroTia.Config;
using ElroTia.DataClass;
using ElroTia.Forms;
using ElroTia.Item;
using Xunit;

namespace ElroTia.Tests
{
    /// <summary>
    /// Dialogs driven as a user would: fields filled, then the button's handler run.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Looks up a non-public instance field on the object's runtime type. A misspelled name
        /// makes GetField return null, so GetValue throws NullReferenceException; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        internal static T Field<T>(object cObj, string strName)
        {
            return (T)cObj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cObj);
        }

        /// <summary>
        /// Calls the handler with the form as sender and EventArgs.Empty. An exception inside the
        /// handler arrives wrapped in TargetInvocationException.
        /// </summary>
        internal static void Click(object cObj, string strHandler)
        {
            cObj.GetType().GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cObj, new object[] { cObj, EventArgs.Empty });
        }

        [Fact]
        public void SiemensItemFormRefusesABadAddressThenTakesAGoodOne()
        {
            SiemensPPIItemGrid cItem = (SiemensPPIItemGrid)ItemGridData.CreateGridData("SIEMENS-PPI", 1);
            ItemBaseForm cForm = ItemBaseForm.CreateItemForm(cItem, new List<string> { "other" });
            Field<TextBox>(cForm, "itmNameTextBox").Text = "level";
            Field<TextBox>(cForm, "itmFreqTextBox").Text = "60000";
            Field<TextBox>(cForm, "itmAddrTextBox").Text = "D100";
            Click(cForm, "OKButton_Click");
            // After the refusal, the rejected address has not been copied into the item.
            Assert.NotEqual(DialogResult.OK, cForm.DialogResult);
            Assert.Equal("", cItem.ItmAddr);

            Field<TextBox>(cForm, "itmAddrTextBox").Text = "VW100";
            Click(cForm, "OKButton_Click");
            // With a valid address the dialog closes with OK, and the name typed earlier is also
            // written back.
            Assert.Equal(DialogResult.OK, cForm.DialogResult);
            Assert.Equal("VW100", cItem.ItmAddr);
            Assert.Equal("level", cItem.ItmName);
        }

        [Fact]
        public void ModbusItemFormShowsRangeAndChecksTheLinearFactor()
        {
            ModbusRTUItemGrid cItem = (ModbusRTUItemGrid)ItemGridData.CreateGridData("MODBUS-RTU", 1);
            // The linear math operation is set before the form is built. The test then fills the
            // extra A and B fields.
            cItem.Mathop = ItemGridData.s_dicExtra[(byte)ExtraType.E_EXTRA_LINEAR];
            ItemBaseForm cForm = ItemBaseForm.CreateItemForm(cItem, new List<string>());
            Field<TextBox>(cForm, "itmNameTextBox").Text = "flow";
            Field<TextBox>(cForm, "itmAddrTextBox").Text = "10";
            Field<TextBox>(cForm, "itmFreqTextBox").Text = "60000";
            // 300 lies outside the 0 to 255 range that the check label reports.
            Field<TextBox>(cForm, "slaveIDTextBox").Text = "300";
            Click(cForm, "OKButton_Click");
            Assert.NotEqual(DialogResult.OK, cForm.DialogResult);
            Assert.EndsWith("(0~255)", Field<Label>(cForm, "slaveIDChkLabel").Text);

            Field<TextBox>(cForm, "slaveIDTextBox").Text = "1";
            Field<TextBox>(cForm, "extraATextBox").Text = "2";
            // "x" is neither an integer nor a float, so the B field's label must end with
            // ErrTipIntOrF.
            Field<TextBox>(cForm, "extraBTextBox").Text = "x";
            Click(cForm, "OKButton_Click");
            Assert.NotEqual(DialogResult.OK, cForm.DialogResult);
            Assert.EndsWith(global::ElroTia.Properties.Resources.ErrTipIntOrF, Field<Label>(cForm, "extraBChkLabel").Text);

            Field<TextBox>(cForm, "extraBTextBox").Text = "0.5";
            Click(cForm, "OKButton_Click");
            Assert.Equal(DialogResult.OK, cForm.DialogResult);
            // The value is stored exactly as typed.
            Assert.Equal("0.5", cItem.MathValB);
        }

        [Fact]
        public void DLT645ItemFormTakesAListedDataCodeTypedAfterASpace()
        {
            ItemBaseForm cForm = ItemBaseForm.CreateItemForm(ItemGridData.CreateGridData("DLT645", 1), new List<string>());
            TextBox cCode = Field<TextBox>(cForm, "dataCodeTextBox");
            // A listed data code typed with a leading space.
            cCode.Text = " 0x00000100";
            // The Validated handler is called directly, with the text box as sender.
            cForm.GetType().GetMethod("dataCodeTextBox_Validated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cForm, new object[] { cCode, EventArgs.Empty });
            Assert.Equal(global::ElroTia.Properties.DriverResource.DLTActiveTotalPower1, Field<ComboBox>(cForm, "dataCodeComboBox").Text);
            // Once the code matches a list entry, the combo box shows that entry and the text box
            // becomes read-only.
            Assert.True(cCode.ReadOnly);
            cForm.Dispose();
        }

        /// <summary>
        /// A refused file leaves the shared free-port list full while the old channel keeps its
        /// port; editing that channel afterwards must still work.
        /// </summary>
        [Fact]
        public void ChannelIsStillEditableAfterARefusedFile()
        {
            new DataConfig(true);
            ChannelConfigForm cAdd = new ChannelConfigForm(1);
            Field<TextBox>(cAdd, "chnNameTextBox").Text = "meter";
            Click(cAdd, "OKButton_Click");
            ChannelNode cChn = cAdd.ChnNode;
            // After OK, the new channel's port is no longer in DataConfig.s_dicSerial.
            Assert.False(DataConfig.s_dicSerial.ContainsKey(cChn.Serial.Serial));
            // CreateConf must refuse this 1,048,576-byte buffer and return null.
            Assert.Null(new DataConfBuilder(new byte[1048576]).CreateConf());

            ChannelConfigForm cEdit = new ChannelConfigForm(cChn);
            Click(cEdit, "OKButton_Click");
            Assert.Equal(DialogResult.OK, cEdit.DialogResult);
            // Editing the existing channel still succeeds, and its port stays out of s_dicSerial.
            Assert.False(DataConfig.s_dicSerial.ContainsKey(cChn.Serial.Serial));
            cAdd.Dispose();
            cEdit.Dispose();
        }

        [Fact]
        public void SystemParametersShowTheStoredAPN()
        {
            SEParamConfig cParams = new SEParamConfig(true);
            // The APN is set before the form is constructed, so the form must show it from the
            // start.
            cParams.Cellular.ParamAPN = "testapn";
            ParamForm cForm = new ParamForm(cParams, false);
            // The combo box sits inside the form's private CellularControl, so two field lookups
            // are chained.
            Assert.Equal("testapn", Field<ComboBox>(Field<global::ElroTia.Forms.Params.CellularControl>(cForm, "m_cCellularControl"), "paramAPNComboBox").Text);
            cForm.Dispose();
        }

        [Fact]
        public void RuleRowHeaderMenuActsOnTheClickedRow()
        {
            global::ElroTia.ElroTia cMain = new global::ElroTia.ElroTia();
            BindingList<RuleGridData> blRules = Field<BindingList<RuleGridData>>(cMain, "m_blRules");
            DataGridView cGrid = Field<DataGridView>(cMain, "ruleDataGridView");
            cGrid.DataSource = blRules;
            cGrid.Enabled = true;
            for (uint i = 1; i <= 3; i++)
            {
                blRules.Add(new RuleGridData(i) { RuleName = "r" + i, ItemRef = "a", CoeL1 = "1", CoeL2 = "", RuleNote = "" });
            }
            // Column -1 is the row header, and row 2 is the third rule.
            DataGridViewCellContextMenuStripNeededEventArgs e = new DataGridViewCellContextMenuStripNeededEventArgs(-1, 2);
            try
            {
                // The window is shown so that the bound grid has its rows before the handler
                // selects one.
                cMain.Show();
                cMain.GetType().GetMethod("ruleDataGridView_CellContextMenuStripNeeded", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cMain, new object[] { cGrid, e });
                Assert.NotNull(e.ContextMenuStrip);
                // The handler must move the current cell to the clicked row as well as supply a
                // menu.
                Assert.Equal(2, cGrid.CurrentCell.RowIndex);
            }
            finally
            {
                cMain.Dispose();
            }
        }

        [Fact]
        public void GridExportAndImportKeepTheChosenPath()
        {
            string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Upper");
            Directory.CreateDirectory(strDir);
            // The four settings the test overwrites are saved here and restored in the finally
            // block.
            string[] strOld = { SESettings.Default.ExportInitDir, SESettings.Default.ExportFileName, SESettings.Default.ImportInitDir, SESettings.Default.ImportFileName };
            global::ElroTia.ElroTia cMain = new global::ElroTia.ElroTia();
            // Answers each dialog the buttons open: the file dialogs take the folder and name from
            // the settings, so their accept button is pressed; a message box is closed.
            Timer cAnswer = new Timer { Interval = 300 };
            cAnswer.Tick += (s, e) =>
            {
                // The forms are copied with ToList first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form cForm in Application.OpenForms.Cast<Form>().Where(x => x != cMain).ToList())
                {
                    if (cForm.AcceptButton != null) cForm.AcceptButton.PerformClick(); else cForm.Close();
                }
            };
            try
            {
                cMain.Show();
                // Sample data is put into the private field, and UpdateDisplay then refreshes the
                // grids from it.
                typeof(global::ElroTia.ElroTia).GetField("m_cDataConf", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cMain, GatewayTests.SampleData());
                cMain.GetType().GetMethod("UpdateDisplay", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cMain, null);
                TreeView cTree = Field<TreeView>(cMain, "devTreeView");
                cTree.SelectedNode = cTree.Nodes[0].Nodes[0];
                // The timer starts only after setup, just before the first button opens a dialog.
                cAnswer.Start();
                void ExportThenImport(int iTab, string strFile, Action clear)
                {
                    Field<TabControl>(cMain, "dataTabControl").SelectedIndex = iTab;
                    // Export and import share the folder and file name, so the import reads the
                    // file just written.
                    SESettings.Default.ExportInitDir = SESettings.Default.ImportInitDir = strDir;
                    SESettings.Default.ExportFileName = SESettings.Default.ImportFileName = strFile;
                    Click(cMain, "exportIRToolStripButton_Click");
                    Assert.True(File.Exists(Path.Combine(strDir, strFile)), strFile);
                    // The grid is emptied before the import, so the values asserted afterwards can
                    // only come from the file.
                    clear();
                    Click(cMain, "importIRToolStripButton_Click");
                }
                // Rules first, since an item import empties the rule grid.
                BindingList<RuleGridData> blRules = Field<BindingList<RuleGridData>>(cMain, "m_blRules");
                ExportThenImport(1, "Rules.xlsx", blRules.Clear);
                Assert.Equal("high", blRules.Single().RuleName);
                // Tab 0 is the item grid, and its file takes an upper-case .CSV name.
                ExportThenImport(0, "ITEMS.CSV", () => Field<ItemGridView>(cMain, "m_cGrid").ClearAll(false));
                Assert.Equal("flow", Field<ItemGridView>(cMain, "m_cGrid").GetGridList().Single().ItmName);
            }
            finally
            {
                // The timer is disposed first, so it stops answering dialogs before the window
                // goes away.
                cAnswer.Dispose();
                cMain.Dispose();
                SESettings.Default.ExportInitDir = strOld[0];
                SESettings.Default.ExportFileName = strOld[1];
                SESettings.Default.ImportInitDir = strOld[2];
                SESettings.Default.ImportFileName = strOld[3];
                // Save persists the restored settings.
                SESettings.Default.Save();
                // Deletes the random parent folder, which takes the Upper folder and both exported
                // files with it.
                Directory.Delete(Path.GetDirectoryName(strDir), true);
            }
        }
    }

    /// <summary>
    /// xUnit never runs tests in the same collection in parallel with each other.
    /// </summary>
    [Collection("gateway")]
    public class RegistersFormTests
    {
        [Fact]
        public void ReadFillsEveryRowOrLeavesTheReadError()
        {
            RegistersForm cForm = new RegistersForm();
            BindingList<RegGridData> blRegs = FormTests.Field<BindingList<RegGridData>>(cForm, "m_blRegs");
            cForm.ReadRegs();
            // Every register row must get a non-empty status, and the failure message names the
            // row's RegType.
            Assert.All(blRegs, x => Assert.False(string.IsNullOrEmpty(x.RegStatus), x.RegType));
            // Address 67 must read 3, and address 48 must start with "ver".
            Assert.Equal("3", blRegs.Single(x => x.RegAddr == 67).RegStatus);
            Assert.StartsWith("ver", blRegs.Single(x => x.RegAddr == 48).RegStatus);

            RegisterStatus cReg = FormTests.Field<RegisterStatus>(cForm, "m_cReg");
            // Changing the slave ID on the form's shared RegisterStatus makes the read fail. Every
            // row then shows that object's ErrMsg.
            cReg.SlaveID = 2;
            cForm.ReadRegs();
            Assert.All(blRegs, x => Assert.Equal(cReg.ErrMsg, x.RegStatus));
            cForm.Dispose();
        }
    }
}
