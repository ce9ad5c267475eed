/*
 * Main window of a configuration tool that edits a tree of channels and devices, each device
 * holding items and rules, and moves that configuration between binary files, CSV or Excel sheets,
 * and a unit reached over a serial port. Tree nodes carry their model object in Tag and are told
 * apart only by Name, "channel" or "device"; selecting a device loads its items into an
 * ItemGridView and its rules into the bound list m_blRules. Every transfer goes through one
 * SEConfComm: a Setter call picks the configuration, SESerial opens the port, register reads check
 * the unit, and the port is closed and the bar reset afterwards. Dialog edits are copied into
 * SESettings and saved at once, and a failed save ends the process. m_bTest records whether the
 * items were last synced by a successful transfer, and the test button asks before running when
 * they were not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using ElroTia.Channel;
using ElroTia.Comm;
using ElroTia.Config;
using ElroTia.DataClass;
using ElroTia.Device;
using ElroTia.Forms;
using ElroTia.DTU;
using ElroTia.Item;
using ElroTia.Properties;


namespace ElroTia
{
	
	/// <summary>
	/// The form owns the in-memory configuration (m_cDataConf, m_cParamConf, m_cDTUConf) and keeps
	/// the tree, the two grids and the toolbar enable states in step with it.
	/// </summary>
	public class ElroTia : Form
	{
		
		/// <summary>
		/// InitializeComponent must run first, because InitSerial configures serialPort and hands
		/// commProgressBar to SEConfComm, and InitGridView sets properties on grids it creates. An
		/// empty m_strCurrentFile means no file has been opened or saved yet, which the save
		/// handlers treat as "write to the Data folder".
		/// </summary>
		public ElroTia()
		{
			this.InitializeComponent();
			this.InitSerial();
			this.InitConfigData();
			this.InitGridView();
			this.m_iTVClicks = 0;
			this.m_bTest = false;
			this.m_strCurrentFile = "";
		}

		
		private void InitConfigData()
		{
			try
			{
				// Each config object is built with true as its argument; a throw from any of them
				// is treated as damaged settings.
				this.m_cDataConf = new DataConfig(true);
				this.m_cParamConf = new SEParamConfig(true);
				this.m_cDTUConf = new DTUParamConfig(true);
				// m_cGrid stays null until the first device is selected, so every other use of it
				// either checks for null or runs only when a device is selected.
				this.m_cGrid = null;
				// One BindingList lives for the form's whole life; it is cleared and refilled
				// rather than replaced, so the grid binding set in devTreeView_AfterSelect always
				// points at the current rules.
				this.m_blRules = new BindingList<RuleGridData>();
			}
			catch (Exception ex)
			{
				// A configuration that cannot be built is treated as fatal: the message is shown
				// and the process exits with code 0 instead of running with half-initialised
				// state.
				MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				System.Environment.Exit(0);
			}
		}

		
		/// <summary>
		/// The grids, and the import, export and test buttons, stay disabled until a device is
		/// selected in the tree.
		/// </summary>
		private void InitGridView()
		{
			this.itemDataGridView.AllowUserToAddRows = false;
			this.itemDataGridView.Enabled = false;
			this.itemDataGridView.ColumnHeadersVisible = false;
			this.ruleDataGridView.AllowUserToAddRows = false;
			this.ruleDataGridView.Enabled = false;
			this.ruleDataGridView.ColumnHeadersVisible = false;
			this.importIRToolStripButton.Enabled = false;
			this.exportIRToolStripButton.Enabled = false;
			this.testToolStripButton.Enabled = false;
		}

		
		private void InitSerial()
		{
			try
			{
				// The port settings persisted by AssginSerialConf are read back here, so the last
				// choice made in SerialForm is restored at start-up.
				this.serialPort.PortName = SESettings.Default.SPort;
				this.serialPort.BaudRate = SESettings.Default.SerialBaud;
				this.serialPort.Parity = SESettings.Default.SerialParity;
				this.serialPort.DataBits = SESettings.Default.SerialDBits;
				this.serialPort.StopBits = SESettings.Default.SerialSBits;
				// UpdateSerialLabel also sets m_bCommSet to true, so once the constructor returns
				// the flag is already true; nothing in this class sets it back to false.
				this.UpdateSerialLabel();
				// SESerial is a shared instance that is bound to this form's serialPort; every
				// later SEOpen and SEClose acts on this same port object.
				SESerial.Instance.Init(this.serialPort);
				// The SEConfComm drives commProgressBar through its InitBar, BarVal and BarMax
				// members, which is why the transfer methods below set those instead of touching
				// the bar directly.
				this.m_cComm = new SEConfComm(this.commProgressBar);
			}
			catch (Exception ex)
			{
				MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				System.Environment.Exit(0);
			}
		}

		
		private void AddChannel()
		{
			Console.WriteLine("Add a channel ...");
			// No more than two channels may exist: with ChannelCnt at 2 the add is refused before
			// any dialog opens.
			if (this.m_cDataConf.ChannelCnt >= 2U)
			{
				MyMsgBox.Show(Resources.MsgErrNoMoreChn, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				return;
			}
			// The form is seeded with DataConfig.Index and, on OK, exposes the new node through
			// ChnNode.
			ChannelConfigForm cAddChnForm = new ChannelConfigForm(this.m_cDataConf.Index);
			if (System.Windows.Forms.DialogResult.OK == cAddChnForm.ShowDialog(this))
			{
				TreeNode cNode = new TreeNode();
				// "channel" is the marker every handler tests to tell channel nodes from device
				// nodes; changing it breaks those checks.
				cNode.Name = "channel";
				cNode.Tag = cAddChnForm.ChnNode;
				cNode.Text = cAddChnForm.ChnNode.NodeLabel;
				cNode.ContextMenuStrip = this.rTreeChnContextMenuStrip;
				// The node is put in the tree before DataConfig learns of it, and selecting it
				// afterwards raises devTreeView_AfterSelect, which disables the grids because a
				// channel is not a device.
				this.devTreeView.Nodes.Add(cNode);
				this.m_cDataConf.AddChannel(cAddChnForm.ChnNode);
				this.devTreeView.SelectedNode = cNode;
			}
			else
			{
				Console.WriteLine("Add a channel canceled.");
			}
			// The dialog is disposed explicitly on both outcomes, as ShowDialog leaves a modal
			// form undisposed.
			cAddChnForm.Dispose();
		}

		
		/// <summary>
		/// Removes the channel from DataConfig and the tree. Its serial key is put back into
		/// DataConfig.s_dicSerial with the value from SerialConf.s_dicSerial, also when that key is
		/// already present.
		/// </summary>
		private void DelChannel(TreeNode cNode)
		{
			Console.WriteLine("Delete a channel ...");
			DialogResult res = MyMsgBox.Show(Resources.MsgTipDelChn, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				// The toolbar handler already filters to channel nodes, but the context menu path
				// passes SelectedNode unchecked, so the name is tested again here.
				if (cNode.Name.Equals("channel"))
				{
				    // The channel is taken out of DataConfig by its Seq before the tree node is
				    // removed, while the Tag can still be read from the node.
				    this.m_cDataConf.DelChannel(((ChannelNode)cNode.Tag).Seq);
				    DataConfig.s_dicSerial[((ChannelNode)cNode.Tag).Serial.Serial] = SerialConf.s_dicSerial[((ChannelNode)cNode.Tag).Serial.Serial];
				    this.devTreeView.Nodes.Remove(cNode);
				}
				else
				{
					Console.WriteLine("Delete a channel canceled.");
				}
			}
			else
			{
				Console.WriteLine("Delete a channel canceled.");
			}
		}

		
		private void EditChannel(TreeNode cNode)
		{
			Console.WriteLine("Edit a channel ...");
			ChannelConfigForm channelConfigForm = new ChannelConfigForm((ChannelNode)cNode.Tag);
			if (System.Windows.Forms.DialogResult.OK == channelConfigForm.ShowDialog(this))
			{
				cNode.Text = ((ChannelNode)cNode.Tag).NodeLabel;
				Console.WriteLine("Edit a channel OK.");
			}
			else
			{
				Console.WriteLine("Edit a channel canceled.");
			}
			channelConfigForm.Dispose();
		}

        
		private void AddDevice(TreeNode cNode)
		{
			Console.WriteLine("Add a device ...");
			// Adding from a device node adds a sibling: the call moves up to the parent channel,
			// so cNode is always a channel from here on.
			if (cNode.Name.Equals("device"))
			{
				cNode = cNode.Parent;
			}
			ChannelNode cChnNode = (ChannelNode)cNode.Tag;
			// A channel holds at most 255 devices; at 255 the add is refused before the dialog
			// opens.
			if (cChnNode.DevCnt >= 255U)
			{
				MyMsgBox.Show(Resources.MsgErrNoMoreDev, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				return;
			}

            // The device form is picked by the channel's TypeTag and given the channel's Index,
            // DevUID and current DevIDList, so it can build a device that fits this channel.
            DeviceBaseForm cAddDevForm = DeviceBaseForm.CreateDevForm(cChnNode.TypeTag, cChnNode.Index, cChnNode.DevUID, cChnNode.DevIDList());

             if (System.Windows.Forms.DialogResult.OK == cAddDevForm.ShowDialog(this))
			{
				TreeNode cNode2 = new TreeNode();
				cNode2.Name = "device";
				cNode2.Tag = cAddDevForm.DevNode;
				cNode2.Text = cAddDevForm.DevNode.Name;
				cNode2.ContextMenuStrip = this.rTreeDevContextMenuStrip;
				cNode.Nodes.Add(cNode2);
				// The channel is expanded so the new device is visible; the following SelectedNode
				// assignment then loads its (empty) items and rules through
				// devTreeView_AfterSelect.
				cNode.Expand();
				((ChannelNode)cNode.Tag).AddDevice(cAddDevForm.DevNode);
				this.devTreeView.SelectedNode = cNode2;
			}
			else
			{
				Console.WriteLine("Add a device canceled.");
			}
			cAddDevForm.Dispose();
		}

		
		private void DelDevice(TreeNode cNode)
		{
			Console.WriteLine("Delete a device ...");
			DialogResult res = MyMsgBox.Show(Resources.MsgTipDelDev, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				// Same re-check as in DelChannel: the context menu path reaches here without
				// filtering the node type.
				if (cNode.Name.Equals("device"))
				{
					TreeNode cChnNode = cNode.Parent;
					((ChannelNode)cChnNode.Tag).DelDevice(((DeviceNode)cNode.Tag).Seq);
					cChnNode.Nodes.Remove(cNode);
				}
				else
				{
					Console.WriteLine("Delete a device canceled.");
				}
			}
			else
			{
				Console.WriteLine("Delete a device canceled.");
			}
		}

		
		private void EditDevice(TreeNode cNode)
		{
			Console.WriteLine("Edit a device ...");
			// A device node's Parent is always a channel node, as AddDevice and UpdateDisplay only
			// attach devices under channels.
			ChannelNode cChnNode = (ChannelNode)cNode.Parent.Tag;
            // This overload opens the form on the existing DeviceNode, with the channel's ID list
            // passed alongside it.
            DeviceBaseForm cEditDevForm = DeviceBaseForm.CreateDevForm((DeviceNode)cNode.Tag, cChnNode.DevIDList());
			if (System.Windows.Forms.DialogResult.OK == cEditDevForm.ShowDialog(this))
			{
				// The DeviceNode that the form worked on is handed back to the channel under its
				// own Seq, and the tree label is refreshed from its Name.
				cChnNode.UpdateDevice(((DeviceNode)cNode.Tag).Seq, (DeviceNode)cNode.Tag);
				cNode.Text = ((DeviceNode)cNode.Tag).Name;
			}
			else
			{
				Console.WriteLine("Edit a device canceled.");
			}
			cEditDevForm.Dispose();
		}

		
		private void EditSelectedNode()
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			if (cNode == null)
			{
				return;
			}
			// The two tests are not exclusive in form, but a node has only one Name, so at most
			// one edit opens; nodes with any other name do nothing.
			if (cNode.Name.Equals("device"))
			{
				this.EditDevice(cNode);
			}
			if (cNode.Name.Equals("channel"))
			{
				this.EditChannel(cNode);
			}
		}

		
		private void ReadSelectedDevItems(DeviceNode cDevice)
		{
			// A new ItemGridView is created for the device on every selection and replaces the
			// previous one, so m_cGrid always belongs to the selected device.
			this.m_cGrid = ItemGridView.CreateGridView(this.itemDataGridView, cDevice);
			this.m_cGrid.InitGridView();
		}

		
		private void ReadSelectedDevRules(DeviceNode cDevice)
		{
			// The list is cleared and refilled in place so the grid bound to it redraws; one
			// RuleGridData wrapper is made per RuleNode in the device's RuleList order.
			this.m_blRules.Clear();
			foreach (RuleNode cRuleNode in cDevice.RuleList)
			{
				this.m_blRules.Add(new RuleGridData(cRuleNode));
			}
		}

		
		private List<string> ListRuleColumns()
		{
			// The header texts are collected in column order; they come from the resources applied
			// in InitializeComponent and are handed to RuleCSV for both import and export.
			List<string> lColumns = new List<string>();
			for (int i = 0; i < this.ruleDataGridView.Columns.Count; i++)
			{
				lColumns.Add(this.ruleDataGridView.Columns[i].HeaderText);
			}
			return lColumns;
		}

		
		private void AddItem(DeviceNode cDevice)
		{
			Console.WriteLine("Add an item ...");
			// The new row is seeded from the device type and its next ItemIndex, and the form also
			// gets the existing item names.
			ItemGridData cItem = ItemGridData.CreateGridData(cDevice.TypeTag, cDevice.ItemIndex);
			ItemBaseForm cAddItem = ItemBaseForm.CreateItemForm(cItem, cDevice.ItmNames);
            if (System.Windows.Forms.DialogResult.OK == cAddItem.ShowDialog(this))
			{
				// The item only enters the grid after OK; adding an item makes the last transfer
				// stale, so m_bTest is cleared.
				this.m_cGrid.AddItem(cItem);
				this.m_bTest = false;
			}
			else
			{
				Console.WriteLine("Add an item canceled.");
			}
			cAddItem.Dispose();
		}

		
		private void AddRule(TreeNode cNode)
		{
			Console.WriteLine("Add a rule ...");
			DeviceNode cDevice = (DeviceNode)cNode.Tag;
			// A rule needs at least one item on the device; with ItemCnt at 0 the user is told so
			// and no form opens.
			if (cDevice.ItemCnt <= 0U)
			{
				MyMsgBox.Show(Resources.MsgTipAddRule, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				return;
			}
			// The rule is numbered from the device's RuleIndex before the form edits it.
			RuleGridData cRule = new RuleGridData(cDevice.RuleIndex);
			RuleConfForm cAddRuleForm = new RuleConfForm(cRule, cDevice.ItmNames);
			if (System.Windows.Forms.DialogResult.OK == cAddRuleForm.ShowDialog(this))
			{
				// Rules are held twice, as a RuleGridData in the bound list for display and as a
				// RuleNode in the device; both are added so they stay in step.
				this.m_blRules.Add(cRule);
				cDevice.AddRule(cRule.GenRuleNode());
			}
			else
			{
				Console.WriteLine("Add a rule canceled.");
			}
			cAddRuleForm.Dispose();
		}

		
		private void DelItem(DeviceNode cDevice, bool isSelectedTip = true)
		{
			Console.WriteLine("Delete an item ...");
			// Callers that have already checked the selection, such as the Delete key handlers,
			// pass false to skip the "nothing selected" message.
			if (isSelectedTip)
			{
				int iSelectedCnt = this.itemDataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
				if (0 >= iSelectedCnt)
				{
					MyMsgBox.Show(Resources.MsgTipDelItemA, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
					return;
				}
			}
			DialogResult res = MyMsgBox.Show(Resources.MsgTipDelItemB, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				// The grid removes the selected items itself and is also handed m_blRules, so the
				// rule list can change together with the items.
				this.m_cGrid.DelItem(this.m_blRules);
				this.m_bTest = false;
			}
		}

		
		private void DelRule(DeviceNode cDevice, bool isSelectedTip = true)
		{
			Console.WriteLine("Delete a rule ...");
			if (isSelectedTip)
			{
				int iSelectedCnt = this.ruleDataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
				if (0 >= iSelectedCnt)
				{
					MyMsgBox.Show(Resources.MsgTipDelRule, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
					return;
				}
			}
			// The IDs are collected first and the rows removed afterwards, because removing from
			// the bound list changes ruleDataGridView.SelectedRows while it would be enumerated.
			List<ushort> lRuleIDs = new List<ushort>();
			foreach (DataGridViewRow cRow in this.ruleDataGridView.SelectedRows)
			{
				if (!cRow.IsNewRow)
				{
					// The RuleID cell value is parsed back to ushort; the column named "RuleID" is
					// bound to RuleGridData.RuleID in InitializeComponent.
					lRuleIDs.Add(ushort.Parse(cRow.Cells["RuleID"].Value.ToString()));
				}
			}
			for (int index = 0; index < lRuleIDs.Count; index++)
			{
				foreach (RuleGridData cData in this.m_blRules)
				{
					// Example: with rows holding IDs 3 and 5 selected, lRuleIDs is [3, 5]; each
					// pass finds the matching RuleGridData by parsing its RuleID string, removes
					// it from the list and from the device.
					if (lRuleIDs[index] == ushort.Parse(cData.RuleID))
					{
						this.m_blRules.Remove(cData);
						cDevice.DelRule(lRuleIDs[index]);
						// The break is required: removing from the BindingList while its foreach
						// is still running would make the enumerator throw.
						break;
					}
				}
			}
		}

		
		private void EditItem(DeviceNode cDevice, int index)
		{
			Console.WriteLine("Edit an item ...");
			// The item is fetched by row index and edited in place by the form.
			ItemGridData cData = this.m_cGrid.GetItemAt(index);
			// The name is captured before the form runs, because the form can change ItmName and
			// UpdateItem needs the old name to find what to update.
			string strItmName = cData.ItmName;
			ItemBaseForm cAddItem = ItemBaseForm.CreateItemForm(cData, cDevice.ItmNames);
            if (System.Windows.Forms.DialogResult.OK == cAddItem.ShowDialog(this))
			{
				// UpdateItem receives the old name, the row, the edited data and the rule list, so
				// rules can follow the edited item.
				this.m_cGrid.UpdateItem(strItmName, index, cData, this.m_blRules);
				this.m_bTest = false;
			}
			else
			{
				Console.WriteLine("Edit an item canceled.");
			}
			cAddItem.Dispose();
		}

		
		private void EditRule(DeviceNode cDevice, int index)
		{
			Console.WriteLine("Edit a rule ...");
			// cData is the very object held in m_blRules, so the form edits the list entry
			// directly.
			RuleGridData cData = this.m_blRules[index];
			RuleConfForm cAddRuleForm = new RuleConfForm(cData, cDevice.ItmNames);
			if (System.Windows.Forms.DialogResult.OK == cAddRuleForm.ShowDialog(this))
			{
				// The device copy is rebuilt from the edited data with GenRuleNode under the
				// entry's RuleID.
				cDevice.UpdateRule(ushort.Parse(this.m_blRules[index].RuleID), cData.GenRuleNode());
				// Assigning through the indexer makes the BindingList raise a change notification,
				// so the bound grid redraws the row; a clone is stored instead of the same
				// reference.
				this.m_blRules[index] = (RuleGridData)cData.Clone();
			}
			else
			{
				Console.WriteLine("Edit a rule canceled.");
			}
			cAddRuleForm.Dispose();
		}

		
		private void UpdateSerialLabel()
		{
			// The label is the TipSerial text followed by port, baud, parity, data bits and stop
			// bits joined by commas, for example TipSerial + "COM3,9600,None,8,1".
			string str = Resources.TipSerial;
			str = str + this.serialPort.PortName + ",";
			str = str + this.serialPort.BaudRate.ToString() + ",";
			str = str + this.serialPort.Parity.ToString() + ",";
			str = str + this.serialPort.DataBits.ToString() + ",";
			// StopBits is written as its enum number rather than its name, so One shows as 1 and
			// Two as 2.
			str += ((int)this.serialPort.StopBits).ToString();
			this.serialSetStateLabel.Text = str;
			this.m_bCommSet = true;
		}

		
		private bool CommSet()
		{
			Console.WriteLine("Setting serial parameters ...");
			// SerialForm receives the live serialPort and edits its properties; on OK those values
			// are persisted and the label rebuilt.
			SerialForm cSerialForm = new SerialForm(this.serialPort);
			if (System.Windows.Forms.DialogResult.OK == cSerialForm.ShowDialog(this))
			{
				this.AssginSerialConf();
				this.UpdateSerialLabel();
			}
			else
			{
				Console.WriteLine("Setting serial parameters canceled.");
			}
			cSerialForm.Dispose();
			// The flag is returned whether the dialog was accepted or cancelled; since
			// UpdateSerialLabel has already set it during start-up, it is true here.
			return this.m_bCommSet;
		}

		
		private void SetParams()
		{
			Console.WriteLine("Setting system parameters ...");
			// ParamForm edits m_cParamConf in place and is told whether serial settings exist via
			// m_bCommSet.
			ParamForm cParamsForm = new ParamForm(this.m_cParamConf, this.m_bCommSet);
			if (System.Windows.Forms.DialogResult.OK == cParamsForm.ShowDialog(this))
			{
				try
				{
					// Each value is copied from the edited config into SESettings and saved in one
					// go; any failure ends the process like other settings failures in this class.
					SESettings.Default.Cloud = this.m_cParamConf.ParamIP;
					SESettings.Default.NetType = this.m_cParamConf.ParamNet;
					SESettings.Default.Company = this.m_cParamConf.Cellular.ParamMobile;
					SESettings.Default.Sim = this.m_cParamConf.Cellular.ParamSim;
					SESettings.Default.APN = this.m_cParamConf.Cellular.ParamAPN;
					SESettings.Default.IP = this.m_cParamConf.WAN.IP;
					SESettings.Default.Mask = this.m_cParamConf.WAN.Mask;
					SESettings.Default.GW = this.m_cParamConf.WAN.GW;
					SESettings.Default.DNS = this.m_cParamConf.WAN.DNS;
					SESettings.Default.GPS = this.m_cParamConf.ParamGPS;
					SESettings.Default.GPSTime = this.m_cParamConf.ParamGPSTime;
					SESettings.Default.Heartbeat = this.m_cParamConf.ParamHeartbeat;
					SESettings.Default.Save();
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					System.Environment.Exit(0);
				}
			}
			cParamsForm.Dispose();
		}

        
		private void SetDTUParams()
		{
			Console.WriteLine("Setting DTU parameters ...");
			// DTUForm edits m_cDTUConf in place; on OK every DTU field is copied to SESettings and
			// saved.
			DTUForm cDTUParamsForm = new DTUForm(this.m_cDTUConf, this.m_bCommSet);
			if (System.Windows.Forms.DialogResult.OK == cDTUParamsForm.ShowDialog(this))
			{
				try
				{
					// The DTU IP is read from ParamIP while the second address has its own DTUIP2
					// member.
					SESettings.Default.DTUIP1 = this.m_cDTUConf.ParamIP;
					SESettings.Default.DTUIP2 = this.m_cDTUConf.DTUIP2;
					SESettings.Default.DTUMode = this.m_cDTUConf.DTUMode;
					SESettings.Default.DTUSPort = this.m_cDTUConf.Serial.Serial;
					SESettings.Default.DTUBaud = this.m_cDTUConf.Serial.Baud;
					SESettings.Default.DTUParity = this.m_cDTUConf.Serial.Parity;
					SESettings.Default.DTUDBits = this.m_cDTUConf.Serial.DataBits;
					SESettings.Default.DTUSBits = this.m_cDTUConf.Serial.Stop;
					SESettings.Default.DTURpyTimeout = this.m_cDTUConf.RpyTimeout;
					SESettings.Default.DTUChTimeout = this.m_cDTUConf.ChTimeout;
					SESettings.Default.DTUSndDelay = this.m_cDTUConf.SendDelay;
					SESettings.Default.DTUProto = this.m_cDTUConf.Protocol;

					// Network, carrier, SIM, APN and encryption settings follow the serial and
					// timing values.
					SESettings.Default.DTUNetType = this.m_cDTUConf.ParamNet;
					SESettings.Default.DTUCarrier = this.m_cDTUConf.ParamMobile;
					SESettings.Default.DTUSim = this.m_cDTUConf.ParamSim;
					SESettings.Default.DTUAPN = this.m_cDTUConf.ParamAPN;
					SESettings.Default.DTUAPNUser = this.m_cDTUConf.APNUser;
					SESettings.Default.DTUAPNPwd = this.m_cDTUConf.APNPwd;
					SESettings.Default.DTUEncryptMode = this.m_cDTUConf.Encrypt;
					SESettings.Default.DTUEncryptText = this.m_cDTUConf.EncryptText;
					SESettings.Default.DTUEnterpriseCode = this.m_cDTUConf.EnterpriseText;

					// Heartbeat, upload, login and alarm settings close the list before one Save
					// writes everything.
					SESettings.Default.DTUHBSTime = this.m_cDTUConf.ParamHeartbeat;
					SESettings.Default.DTUHBSText = this.m_cDTUConf.HeartBeatText;
					SESettings.Default.DTUUploadInternal = this.m_cDTUConf.UploadInternal;
					SESettings.Default.DTUUser = this.m_cDTUConf.DTUUser;
					SESettings.Default.DTUPwd = this.m_cDTUConf.DTUPwd;
					SESettings.Default.DTUAlarmText = this.m_cDTUConf.AlarmText;
					SESettings.Default.DTUModel = this.m_cDTUConf.Model;

					SESettings.Default.Save();
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					System.Environment.Exit(0);
				}
			}
			cDTUParamsForm.Dispose();
		}

		
		private void DownloadDataConf()
		{
			// DataSetter selects the data configuration for the next DownloadConf and makes its
			// FileSize and Parts available; the size is read before the user is even asked.
			this.m_cComm.DataSetter(this.m_cDataConf);
			int iFize = this.m_cComm.FileSize;
			DialogResult res = MyMsgBox.Show(Resources.MsgTipDwDataConf, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				// If the port cannot be opened the method returns quietly, with nothing to close
				// and the bar untouched.
				if (!SESerial.Instance.SEOpen())
				{
					return;
				}
				RegisterStatus cVer = new RegisterStatus();
				// One register at address 67 is read and TestStat turns it into the unit's type
				// number, parsed as an int.
				byte[] buf = cVer.ReadRegisters(67, 1);
				if (buf == null)
				{
					MyMsgBox.Show(Resources.MsgErrDwDataPre + cVer.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				}
				else
				{
					int iType = int.Parse(cVer.TestStat(buf));
					bool isKnownType = true;
					// Type 3 takes its item and size limits from the SE settings, type 5 from the
					// EZ settings; any other type is rejected and nothing is sent.
					if (3 == iType)
					{
						// These limits are stored in static fields of DataConfig, so they stay set
						// for later calls, including DownloadAllConf, which reads s_iTotalCount
						// without setting it.
						DataConfig.s_iTotalCount = (int)SESettings.Default.SEIRLimitCnt;
						DataConfig.s_iMaxSize = SESettings.Default.SEMaxSize;
					}
					else if (5 == iType)
					{
						DataConfig.s_iTotalCount = (int)SESettings.Default.EZIRLimitCnt;
						DataConfig.s_iMaxSize = SESettings.Default.EZMaxSize;
					}
					else
					{
						isKnownType = false;
						MyMsgBox.Show(Resources.MsgErrDwDataPre + Resources.MsgErrDevType, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					}
					if (isKnownType)
					{
						// The download is refused if the packed file is larger than the unit's
						// size limit or there are more items than it allows; for example FileSize
						// 60000 against a limit of 51200 fails here.
						if (DataConfig.s_iMaxSize < iFize || DataConfig.s_iTotalCount < this.m_cDataConf.ItemTotal)
						{
							MyMsgBox.Show(Resources.MsgErrFileLimit, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
						}
						else
						{
							// The bar gets one step more than the configuration has parts, leaving
							// the last step for the post-download checks.
							this.m_cComm.InitBar(this.m_cComm.Parts + 1, 0, 0);
							if (!this.m_cComm.DownloadConf())
							{
								MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
							}
							else
							{
								// After a successful download, 16 registers from address 48 are
								// read for the unit's version string.
								buf = cVer.ReadRegisters(48, 16);
								if (buf == null)
								{
									MyMsgBox.Show(Resources.MsgErrDwDataPre + cVer.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
								}
								else
								{
									bool isOk = true;
									VerInfo cHostVer = new VerInfo(cVer.VersionStat(buf));
									VerInfo cValidVer = new VerInfo("ver 99.99");
									// The error register check runs only when the reported version
									// compares at or above the version parsed from "ver 99.99";
									// below that, a successful download is accepted without it.
									if (cHostVer >= cValidVer)
									{
										buf = cVer.ReadRegisters(37, 1);
										if (buf == null)
										{
											MyMsgBox.Show(Resources.MsgErrDwDataPre + cVer.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
											isOk = false;
										}
										else
										{
											string strErr = cVer.SysErrStat(buf);
											// SysErrStat is compared with the first entry of
											// RegisterStatus.s_dicErr; any other text is shown as
											// the failure reason.
											if (RegisterStatus.s_dicErr[0] != strErr)
											{
												MyMsgBox.Show(Resources.MsgErrDwDataPre + strErr, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
												isOk = false;
											}
										}
									}
									if (isOk)
									{
										this.m_cComm.BarVal = this.m_cComm.BarMax;
										MyMsgBox.Show(Resources.MsgTipDwDataConfSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
										// A checked download means the unit matches this
										// configuration, so the test button stops asking for
										// confirmation.
										this.m_bTest = true;
									}
								}
							}
						}
					}
				}
				// Once opened, the port is closed and the bar reset on every outcome: read
				// failure, wrong type, limit error, download error or success.
				SESerial.Instance.SEClose();
				this.m_cComm.BarVal = 0;
			}
		}

		
		private void DownloadParamConf()
		{
			// Only the parameter configuration is sent here; no type or version registers are
			// read.
			this.m_cComm.ParamSetter(this.m_cParamConf);
			DialogResult res = MyMsgBox.Show(Resources.MsgTipDwParamConf, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				if (!SESerial.Instance.SEOpen())
				{
					return;
				}
				// As with the data download, the bar spans Parts plus one step.
				this.m_cComm.InitBar(this.m_cComm.Parts + 1, 0, 0);
				if (!this.m_cComm.DownloadConf())
				{
					MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				}
				else
				{
					this.m_cComm.BarVal = this.m_cComm.BarMax;
					MyMsgBox.Show(Resources.MsgTipDwParamConfSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				}
				SESerial.Instance.SEClose();
				this.m_cComm.BarVal = 0;
			}
		}

		
		private void DownloadAllConf()
		{
			// The confirmation comes first here, before anything is packed.
			DialogResult res = MyMsgBox.Show(Resources.MsgTipDwAllConf, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				int iTotalParts = 0;
				// Both configurations are packed in turn only to count their parts; DataSetter is
				// called last, so the first DownloadConf below sends the data configuration.
				this.m_cComm.ParamSetter(this.m_cParamConf);
				iTotalParts += this.m_cComm.Parts;
				this.m_cComm.DataSetter(this.m_cDataConf);
				int iFize = this.m_cComm.FileSize;
				// The size limit here is a fixed 51200 bytes, checked before the port is opened,
				// so an oversized configuration returns without touching the serial line.
				if (51200 < iFize || DataConfig.s_iTotalCount < this.m_cDataConf.ItemTotal)
				{
					MyMsgBox.Show(Resources.MsgErrFileLimit, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					return;
				}
				iTotalParts += this.m_cComm.Parts;
				if (!SESerial.Instance.SEOpen())
				{
					return;
				}
				RegisterStatus cVer = new RegisterStatus();
				byte[] buf = cVer.ReadRegisters(67, 1);
				if (buf == null)
				{
					MyMsgBox.Show(Resources.MsgErrDwDataPre + cVer.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				}
				else
				{
					int iType = int.Parse(cVer.TestStat(buf));
					// Only type 3 is accepted for a full download; type 5 is rejected with the
					// device-type message.
					if (3 != iType)
					{
						MyMsgBox.Show(Resources.MsgErrDwDataPre + Resources.MsgErrDevType, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					}
					else
					{
						// The bar spans both configurations plus two steps; for example 3
						// parameter parts and 10 data parts give a maximum of 15.
						this.m_cComm.InitBar(iTotalParts + 2, 0, 0);
						if (!this.m_cComm.DownloadConf())
						{
							MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
						}
						else
						{
							// One step marks the end of the data part before the version check.
							this.m_cComm.BarVal++;
							buf = cVer.ReadRegisters(48, 16);
							if (buf == null)
							{
								MyMsgBox.Show(Resources.MsgErrDwDataPre + cVer.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
							}
							else
							{
								bool isOk = true;
								VerInfo cHostVer = new VerInfo(cVer.VersionStat(buf));
								VerInfo cValidVer = new VerInfo("ver 99.99");
								if (cHostVer >= cValidVer)
								{
									buf = cVer.ReadRegisters(37, 1);
									if (buf == null)
									{
										MyMsgBox.Show(Resources.MsgErrDwDataPre + cVer.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
										isOk = false;
									}
									else
									{
										// The error register is read here as a number; any
										// non-zero value stops the parameter download and is shown
										// as "errno-" followed by the value.
										int iErrno = int.Parse(cVer.SysErrStat(buf));
										if (0 != iErrno)
										{
											MyMsgBox.Show(Resources.MsgErrDwDataPre + "errno-" + iErrno.ToString(), "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
											isOk = false;
										}
									}
								}
								if (isOk)
								{
									// ParamSetter is called again to switch SEConfComm to the
									// parameter configuration before the second DownloadConf, so
									// data is always sent before parameters.
									this.m_cComm.ParamSetter(this.m_cParamConf);
									if (!this.m_cComm.DownloadConf())
									{
										MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
									}
									else
									{
										this.m_cComm.BarVal = this.m_cComm.BarMax;
										MyMsgBox.Show(Resources.MsgTipDwAllConfSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
										this.m_bTest = true;
									}
								}
							}
						}
					}
				}
				// The single port session covers both downloads and is closed once at the end.
				SESerial.Instance.SEClose();
				this.m_cComm.BarVal = 0;
			}
		}

		
		private void UploadDataConf()
		{
			// DataSetter is called before the question, so SEConfComm is already set up for data
			// when the user confirms.
			this.m_cComm.DataSetter(this.m_cDataConf);
			DialogResult res = MyMsgBox.Show(Resources.MsgTipUpDataConf, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				if (!SESerial.Instance.SEOpen())
				{
					return;
				}
				// The bar is given a fixed 50 steps because the size of the incoming data is not
				// yet known.
				this.m_cComm.InitBar(50, 0, 0);
				byte[] buf = this.m_cComm.UploadConf(3);
				if (buf == null)
				{
					MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					// On a failed read the port is closed and the bar reset here, as this branch
					// returns before the shared cleanup.
					SESerial.Instance.SEClose();
					this.m_cComm.BarVal = 0;
					return;
				}
				// The port is closed before the bytes are parsed, so parsing errors leave no open
				// port behind.
				SESerial.Instance.SEClose();
				DataConfBuilder cConfBuilder = new DataConfBuilder(buf);
				// CreateConf returns null for bytes it cannot parse; the current configuration and
				// view are then kept as they were.
				DataConfig cDataConf = (DataConfig)cConfBuilder.CreateConf();
				if (cDataConf == null)
				{
					MyMsgBox.Show(Resources.MsgErrDataConfFormat, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				}
				else
				{
					this.m_cComm.BarVal++;
					// The old view is cleared before the new configuration is assigned, then
					// UpdateDisplay rebuilds the tree from the new one.
					this.ReInitView();
					this.m_cDataConf = cDataConf;
					this.m_cComm.BarVal++;
					this.UpdateDisplay();
					this.m_cComm.BarVal = this.m_cComm.BarMax;
					MyMsgBox.Show(Resources.MsgTipUpDataConfSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
					this.m_bTest = true;
				}
			}
			// The bar is reset on every path, including when the user answered No.
			this.m_cComm.BarVal = 0;
		}

	   
		private void UploadParamConf()
		{
			this.m_cComm.ParamSetter(this.m_cParamConf);
			DialogResult res = MyMsgBox.Show(Resources.MsgTipUpParamConf, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				if (!SESerial.Instance.SEOpen())
				{
					return;
				}
				// Five bar steps cover the parameter read.
				this.m_cComm.InitBar(5, 0, 0);
				// The returned bytes are parsed by ParamConfBuilder; null means the transfer
				// itself failed and ErrMsg holds why.
				byte[] buf = this.m_cComm.UploadConf(3);
				if (buf == null)
				{
					MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					SESerial.Instance.SEClose();
					this.m_cComm.BarVal = 0;
					return;
				}
				SESerial.Instance.SEClose();
				ParamConfBuilder cConfBuilder = new ParamConfBuilder(buf);
				SEParamConfig cParamConf = (SEParamConfig)cConfBuilder.CreateConf();
				if (cParamConf == null)
				{
					MyMsgBox.Show(Resources.MsgErrParamConfFormat, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					this.m_cComm.BarVal = 0;
				}
				else
				{
					this.m_cComm.BarVal++;
					// The uploaded parameters replace m_cParamConf; the settings file is not
					// updated here, only in SetParams.
					this.m_cParamConf = cParamConf;
					this.m_cComm.BarVal = this.m_cComm.BarMax;
					MyMsgBox.Show(Resources.MsgTipUpParamConfSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				}
			}
			this.m_cComm.BarVal = 0;
		}

		
		private void UploadAllConf()
		{
			DialogResult res = MyMsgBox.Show(Resources.MsgTipUpAllConf, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
			if (System.Windows.Forms.DialogResult.Yes == res)
			{
				int iTotalParts = 0;
				// ParamSetter is needed before the first UploadConf so the parameter block is what
				// gets read, and its Parts are counted.
				this.m_cComm.ParamSetter(this.m_cParamConf);
				iTotalParts += this.m_cComm.Parts;
				if (!SESerial.Instance.SEOpen())
				{
					return;
				}
				// The bar is given 100 steps for both reads together.
				this.m_cComm.InitBar(100, 0, 0);
				// Parameters are read first; only if they parse is the data block requested in the
				// same port session.
				byte[] buf = this.m_cComm.UploadConf(52);
				if (buf == null)
				{
					MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				}
				else
				{
					ParamConfBuilder cParamConfBuilder = new ParamConfBuilder(buf);
					SEParamConfig cParamConf = (SEParamConfig)cParamConfBuilder.CreateConf();
					if (cParamConf == null)
					{
						MyMsgBox.Show(Resources.MsgErrParamConfFormat, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					}
					else
					{
						this.m_cComm.BarVal++;
						this.m_cParamConf = cParamConf;
						this.m_cComm.BarVal++;
						// Two is added to the parameter parts count, and the sum plus three is
						// passed to the data read; with 3 parameter parts that is UploadConf(8).
						iTotalParts += 2;
						// DataSetter switches SEConfComm to the data configuration before the
						// second read.
						this.m_cComm.DataSetter(this.m_cDataConf);
						buf = this.m_cComm.UploadConf(iTotalParts + 3);
						if (buf == null)
						{
							MyMsgBox.Show(this.m_cComm.ErrMsg, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
						}
						else
						{
							DataConfBuilder cConfBuilder = new DataConfBuilder(buf);
							DataConfig cDataConf = (DataConfig)cConfBuilder.CreateConf();
							if (cDataConf == null)
							{
								MyMsgBox.Show(Resources.MsgErrDataConfFormat, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
							}
							else
							{
								this.m_cComm.BarVal++;
								// As in UploadDataConf, the old view is cleared, the parsed
								// configuration assigned, and the tree rebuilt from it.
								this.ReInitView();
								this.m_cDataConf = cDataConf;
								this.m_cComm.BarVal++;
								this.UpdateDisplay();
								this.m_cComm.BarVal = this.m_cComm.BarMax;
								MyMsgBox.Show(Resources.MsgTipUpAllConfSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
								this.m_bTest = true;
							}
						}
					}
				}
				SESerial.Instance.SEClose();
				this.m_cComm.BarVal = 0;
			}
		}

		
		private bool ImportItems(string strFile, ref string strErr, bool isCSV = true)
		{
			// The reader is chosen by the selected device's TypeTag, so a device node must be
			// selected; the import button is only enabled when one is.
			ItemCSV cItemCSV = ItemCSV.CreateCSVStram(((DeviceNode)this.devTreeView.SelectedNode.Tag).TypeTag, strFile);
			List<ItemGridData> lItems;
			if (isCSV)
			{
				lItems = cItemCSV.ImportCSV();
			}
			else
			{
				lItems = cItemCSV.ImportExcel();
			}
			// A null list means the file could not be read, and its message is passed back through
			// strErr; nothing has been cleared yet at this point.
			if (lItems == null)
			{
				strErr = cItemCSV.ErrMsg;
				return false;
			}
			// An item import replaces everything: the rule list and the grid are cleared before
			// the new items are added.
			this.m_blRules.Clear();
			this.m_cGrid.ClearAll(false);
			// The bar runs to item count plus one and is forced to its maximum at the end; for 20
			// items, Maximum is 21, 20 steps are added, then Value is set to 21.
			this.commProgressBar.Maximum = lItems.Count + 1;
			this.commProgressBar.Minimum = 0;
			this.commProgressBar.Value = 0;
			foreach (ItemGridData cItem in lItems)
			{
				this.m_cGrid.AddItem(cItem);
				this.commProgressBar.Value++;
			}
			this.commProgressBar.Value = this.commProgressBar.Maximum;
			return true;
		}

		
		private bool ImportRules(string strFile, List<string> lNames, ref string strErr, bool isCSV = true)
		{
			// Rule sheets are read and written against the grid's current header texts from
			// ListRuleColumns.
			RuleCSV cRuleCSV = new RuleCSV(strFile, this.ListRuleColumns());
			List<RuleGridData> lRules;
			if (isCSV)
			{
				// The selected device's item names are passed to the reader with the file.
				lRules = cRuleCSV.ImportCSV(lNames);
			}
			else
			{
				lRules = cRuleCSV.ImportExcel(lNames);
			}
			if (lRules == null)
			{
				strErr = cRuleCSV.ErrMsg;
				return false;
			}
			// Rules in the list and in the device are both cleared, then each imported rule is
			// added to both, so the two stay in step.
			this.m_blRules.Clear();
			((DeviceNode)this.devTreeView.SelectedNode.Tag).ClearRules();
			this.commProgressBar.Maximum = lRules.Count + 1;
			this.commProgressBar.Minimum = 0;
			this.commProgressBar.Value = 0;
			foreach (RuleGridData cRule in lRules)
			{
				this.m_blRules.Add(cRule);
				((DeviceNode)this.devTreeView.SelectedNode.Tag).AddRule(cRule.GenRuleNode());
				this.commProgressBar.Value++;
			}
			this.commProgressBar.Value = this.commProgressBar.Maximum;
			return true;
		}

		
		private void ImportCSV(string strFile, List<string> lNames = null)
		{
			// The open tab decides whether the file holds items or rules; any tab other than
			// ItemTabPage is treated as the rule tab.
			string strCurTab = this.dataTabControl.SelectedTab.Name;
			string strErr = "";
			bool isSucc;
			bool isItem = false;
			if (strCurTab.Equals("ItemTabPage"))
			{
				isSucc = this.ImportItems(strFile, ref strErr, true);
				isItem = true;
			}
			else
			{
				isSucc = this.ImportRules(strFile, lNames, ref strErr, true);
			}
			if (!isSucc)
			{
				MyMsgBox.Show(strErr, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
			}
			else
			{
				MyMsgBox.Show(Resources.MsgTipImportSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				this.commProgressBar.Value = 0;
				// Only an item import clears m_bTest; rules do not affect the test state here.
				if (isItem)
				{
					this.m_bTest = false;
				}
				try
				{
					// The folder and file name are remembered so the next import dialog opens on
					// them.
					SESettings.Default.ImportInitDir = Path.GetDirectoryName(strFile);
					SESettings.Default.ImportFileName = Path.GetFileName(strFile);
					SESettings.Default.Save();
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					System.Environment.Exit(0);
				}
			}
		}

		
		private void ExportCSV(string strFile)
		{
			bool isSucc;
			string strErr;
			if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage"))
			{
				// Items are exported from the grid's current list for the selected device's type.
				ItemCSV cItemCSV = ItemCSV.CreateCSVStram(((DeviceNode)this.devTreeView.SelectedNode.Tag).TypeTag, strFile);
				isSucc = cItemCSV.ExportCSV(this.m_cGrid.GetGridList());
				strErr = cItemCSV.ErrMsg;
			}
			else
			{
				RuleCSV cRuleCSV = new RuleCSV(strFile, this.ListRuleColumns());
				// The rules are copied into a plain List before being handed to the writer.
				isSucc = cRuleCSV.ExportCSV(new List<RuleGridData>(this.m_blRules));
				strErr = cRuleCSV.ErrMsg;
			}
			if (!isSucc)
			{
				MyMsgBox.Show(strErr, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
			}
			else
			{
				try
				{
					// Only a successful export updates the remembered export folder and file name.
					SESettings.Default.ExportInitDir = Path.GetDirectoryName(strFile);
					SESettings.Default.ExportFileName = Path.GetFileName(strFile);
					SESettings.Default.Save();
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					System.Environment.Exit(0);
				}
			}
		}

		
		/// <summary>
		/// Same flow as ImportCSV, with the readers switched to Excel mode.
		/// </summary>
		private void ImportExcel(string strFile, List<string> lNames = null)
		{
			string strCurTab = this.dataTabControl.SelectedTab.Name;
			string strErr = "";
			bool isSucc;
			bool isItem = false;
			if (strCurTab.Equals("ItemTabPage"))
			{
				isSucc = this.ImportItems(strFile, ref strErr, false);
				isItem = true;
			}
			else
			{
				isSucc = this.ImportRules(strFile, lNames, ref strErr, false);
			}
			if (!isSucc)
			{
				MyMsgBox.Show(strErr, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
			}
			else
			{
				MyMsgBox.Show(Resources.MsgTipImportSuc, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				this.commProgressBar.Value = 0;
				if (isItem)
				{
					this.m_bTest = false;
				}
				try
				{
					SESettings.Default.ImportInitDir = Path.GetDirectoryName(strFile);
					SESettings.Default.ImportFileName = Path.GetFileName(strFile);
					SESettings.Default.Save();
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					System.Environment.Exit(0);
				}
			}
		}

		
		/// <summary>
		/// Same flow as ExportCSV, writing through the Excel methods of the same readers.
		/// </summary>
		private void ExportExcel(string strFile)
		{
			bool isSucc;
			string strErr;
			if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage"))
			{
				ItemCSV cItemCSV = ItemCSV.CreateCSVStram(((DeviceNode)this.devTreeView.SelectedNode.Tag).TypeTag, strFile);
				isSucc = cItemCSV.ExportExcel(this.m_cGrid.GetGridList());
				strErr = cItemCSV.ErrMsg;
			}
			else
			{
				RuleCSV cRuleCSV = new RuleCSV(strFile, this.ListRuleColumns());
				isSucc = cRuleCSV.ExportExcel(new List<RuleGridData>(this.m_blRules));
				strErr = cRuleCSV.ErrMsg;
			}
			if (!isSucc)
			{
				MyMsgBox.Show(strErr, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
			}
			else
			{
				try
				{
					SESettings.Default.ExportInitDir = Path.GetDirectoryName(strFile);
					SESettings.Default.ExportFileName = Path.GetFileName(strFile);
					SESettings.Default.Save();
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					System.Environment.Exit(0);
				}
			}
		}

		
		private bool SaveAsHex(string strPath, ConfBase cConf)
		{
			BinaryWriter bw;
			try
			{
				// FileMode.Create replaces an existing file; only IOException is caught, so other
				// exceptions from the constructor are left to the caller.
				bw = new BinaryWriter(new FileStream(strPath, FileMode.Create));
			}
			catch (IOException ex)
			{
				MyMsgBox.Show(ex.Message + "\n" + Resources.MsgErrCreateFile, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				return false;
			}
			try
			{
				int index;
				// ToBinStream returns a buffer and, through index, how many of its bytes are used;
				// only the first index bytes are written.
				byte[] aBuffer = cConf.ToBinStream(out index);
				for (int i = 0; i < index; i++)
				{
					bw.Write(aBuffer[i]);
				}
			}
			catch (IOException ex)
			{
				MyMsgBox.Show(ex.Message + "\n" + Resources.MsgErrWriteFile, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				// The writer is closed on the error path too, so the file handle is not left open.
				bw.Close();
				return false;
			}
			bw.Close();
			return true;
		}

		
		private void SaveFile(string strPath, ConfBase cConf, bool isBak = true)
		{
			// An empty path means no current file: the config is written to Data under its own
			// FileName, relative to the working directory.
			if (strPath.Equals(""))
			{
				strPath = Path.Combine("Data", cConf.FileName);
				try
				{
					if (!Directory.Exists("Data"))
					{
						Directory.CreateDirectory("Data");
					}
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(ex.Message + "\n" + Resources.MsgErrCreateDir, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					return;
				}
				// Before overwriting, the old file is copied to the same name with ".bak" added,
				// replacing any earlier backup; paths given by the caller are written without this
				// backup.
				if (isBak && File.Exists(strPath))
				{
					File.Copy(strPath, strPath + ".bak", true);
				}
			}
			// The result of SaveAsHex is not checked here; a failure has already been reported in
			// its own message box.
			this.SaveAsHex(strPath, cConf);
		}

		
		private void LoadFile(string strPath)
		{
			BinaryReader br;
			try
			{
				br = new BinaryReader(new FileStream(strPath, FileMode.Open, FileAccess.Read));
			}
			catch (IOException ex)
			{
				MyMsgBox.Show(ex.Message + "\n" + Resources.MsgErrOpenFile, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				return;
			}
			try
			{
				// Up to 1048576 bytes (1 MiB) are read into a zero-filled buffer; a longer file is
				// cut at that length, and the whole buffer is handed to the builder.
				byte[] buf = new byte[1048576];
				br.Read(buf, 0, 1048576);
				DataConfBuilder cConfBuilder = new DataConfBuilder(buf);
				DataConfig cDataConf = (DataConfig)cConfBuilder.CreateConf();
				// An unparsable file leaves the current configuration, view and file name
				// untouched.
				if (cDataConf == null)
				{
					MyMsgBox.Show(Resources.MsgErrFileFault, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					br.Close();
					return;
				}
				// The view is cleared before the new configuration is assigned, and UpdateDisplay
				// rebuilds the tree from it.
				this.ReInitView();
				this.m_cDataConf = cDataConf;
				this.UpdateDisplay();
			}
			catch (IOException ex)
			{
				MyMsgBox.Show(ex.Message + "\n" + Resources.MsgErrReadFile, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				br.Close();
				return;
			}
			br.Close();
			// The path only becomes the current file after a successful load; the title then reads
			// "path - " followed by the program name.
			this.m_strCurrentFile = strPath;
			this.SetProgramText(this.m_strCurrentFile + " - ");
		}

		
		private void ReInitView()
		{
			// Both rule stores are cleared and the item grid, if one exists yet, is emptied before
			// the tree is cleared.
			this.ruleDataGridView.Rows.Clear();
			this.m_blRules.Clear();
			if (this.m_cGrid != null)
			{
				this.m_cGrid.ClearGrid(true);
			}
			this.itemDataGridView.Enabled = false;
			this.itemDataGridView.ColumnHeadersVisible = false;
			this.ruleDataGridView.Enabled = false;
			this.ruleDataGridView.ColumnHeadersVisible = false;
			this.importIRToolStripButton.Enabled = false;
			this.exportIRToolStripButton.Enabled = false;
			// Clearing the tree last means any selection event raised here already sees empty
			// grids.
			this.devTreeView.Nodes.Clear();
		}

		
		private void UpdateDisplay()
		{
			// Channels become root nodes and their devices child nodes, with the same names, tags
			// and context menus that AddChannel and AddDevice use.
			foreach (ChannelNode cChnNode in this.m_cDataConf.ChannelList)
			{
				TreeNode cNode = new TreeNode();
				cNode.Name = "channel";
				cNode.Tag = cChnNode;
				cNode.Text = cChnNode.NodeLabel;
				cNode.ContextMenuStrip = this.rTreeChnContextMenuStrip;
				this.devTreeView.Nodes.Add(cNode);
				foreach (DeviceNode cDevNode in cChnNode.DevList)
				{
					TreeNode cNode2 = new TreeNode();
					cNode2.Name = "device";
					cNode2.Tag = cDevNode;
					cNode2.Text = cDevNode.Name;
					cNode2.ContextMenuStrip = this.rTreeDevContextMenuStrip;
					cNode.Nodes.Add(cNode2);
				}
				// Each channel is selected in turn, so the last channel ends up selected; since it
				// is a channel, devTreeView_AfterSelect leaves the grids disabled.
				this.devTreeView.SelectedNode = cNode;
			}
		}

		
		private void AssginSerialConf()
		{
			try
			{
				// The live port settings are stored so InitSerial restores them on the next start.
				SESettings.Default.SPort = this.serialPort.PortName;
				SESettings.Default.SerialBaud = this.serialPort.BaudRate;
				SESettings.Default.SerialParity = this.serialPort.Parity;
				SESettings.Default.SerialDBits = this.serialPort.DataBits;
				SESettings.Default.SerialSBits = this.serialPort.StopBits;
				SESettings.Default.Save();
			}
			catch (Exception ex)
			{
				MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				System.Environment.Exit(0);
			}
		}

		
		private void SwitchLang(string strLang)
		{
			// Choosing the language already in use does nothing; otherwise only the setting is
			// saved and a message shown, and the form's texts are not changed here.
			if (strLang.Equals(SESettings.Default.Lang))
			{
				return;
			}
			SESettings.Default.Lang = strLang;
			SESettings.Default.Save();
			MyMsgBox.Show(Resources.MsgTipSwitchLang, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
		}

		
		private void SetProgramText(string strText)
		{
			// The title is the given prefix followed by s_strProgram; callers pass the current
			// file path and " - ".
			this.Text = strText + ElroTia.s_strProgram;
		}

		
		private void OpenFileBtn()
		{
			this.dataOpenFileDialog.InitialDirectory = SESettings.Default.OpenInitDir;
			// The file name is cleared each time so the dialog does not offer the previous file.
			this.dataOpenFileDialog.FileName = "";
			if (this.dataOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string strPath = this.dataOpenFileDialog.FileName;
				try
				{
					// The folder is remembered before the file is loaded, so it is kept even if
					// loading then fails.
					SESettings.Default.OpenInitDir = Path.GetDirectoryName(strPath);
					SESettings.Default.Save();
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					System.Environment.Exit(0);
				}
				this.LoadFile(strPath);
			}
		}

		
		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.OpenFileBtn();
		}

		
		private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With no current file the user confirms first, and then both the parameter and the
			// data configuration are written to the Data folder under their own file names, each
			// with a backup.
			if (this.m_strCurrentFile.Equals(""))
			{
				DialogResult res = MyMsgBox.Show(Resources.MsgTipSaveFile, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
				if (System.Windows.Forms.DialogResult.Yes != res)
				{
					return;
				}
				this.SaveFile(this.m_strCurrentFile, this.m_cParamConf, true);
			}
			// With a current file only the data configuration is written, straight to that path
			// and without a backup.
			this.SaveFile(this.m_strCurrentFile, this.m_cDataConf, true);
		}

		
		private void binFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog starts from the last Save As folder and name.
			this.dataSaveFileDialog.InitialDirectory = SESettings.Default.SaveAsInitDir;
			this.dataSaveFileDialog.FileName = SESettings.Default.SaveAsFileName;
			if (this.dataSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string strPath = this.dataSaveFileDialog.FileName;
				try
				{
					SESettings.Default.SaveAsInitDir = Path.GetDirectoryName(strPath);
					SESettings.Default.SaveAsFileName = Path.GetFileName(strPath);
					SESettings.Default.Save();
				}
				catch (Exception ex)
				{
					MyMsgBox.Show(Resources.MsgErrConfigDmg + ex.Message, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
					System.Environment.Exit(0);
				}
				// Only the data configuration is written; on success the chosen path becomes the
				// current file and appears in the title.
				if (this.SaveAsHex(strPath, this.m_cDataConf))
				{
					this.m_strCurrentFile = strPath;
					this.SetProgramText(this.m_strCurrentFile + " - ");
				}
			}
		}

		
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		
		private void netConfToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.SetParams();
		}

		
		private void commSetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.CommSet();
		}

		
		private void upParamToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.UploadParamConf();
		}

		
		private void upDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.UploadDataConf();
		}

		
		private void upAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.UploadAllConf();
		}

		
		private void dwnParamToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DownloadParamConf();
		}

		
		private void dwnDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DownloadDataConf();
		}

		
		private void dwnAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DownloadAllConf();
		}

		
		private void readRegToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The registers dialog is modal and disposed when it closes.
			RegistersForm cRegistersForm = new RegistersForm();
			cRegistersForm.ShowDialog(this);
			cRegistersForm.Dispose();
		}

		
		private void dtuParamsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.SetDTUParams();
		}

		
		private void CHSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The language tag is one of the two names SwitchLang stores in settings.
			this.SwitchLang("zh-Hans");
		}

		
		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.SwitchLang("en-US");
		}

		
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SEAboutBox cAboutBox = new SEAboutBox();
			cAboutBox.ShowDialog(this);
			cAboutBox.Dispose();
		}

		
		private void openToolStripButton_Click(object sender, EventArgs e)
		{
			this.OpenFileBtn();
		}

		
		private void saveToolStripButton_Click(object sender, EventArgs e)
		{
			// Same logic as SaveToolStripMenuItem_Click.
			if (this.m_strCurrentFile.Equals(""))
			{
				DialogResult res = MyMsgBox.Show(Resources.MsgTipSaveFile, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
				if (System.Windows.Forms.DialogResult.Yes != res)
				{
					return;
				}
				this.SaveFile(this.m_strCurrentFile, this.m_cParamConf, true);
			}
			this.SaveFile(this.m_strCurrentFile, this.m_cDataConf, true);
		}

		
		private void addChnToolStripButton_Click(object sender, EventArgs e)
		{
			this.AddChannel();
		}

		
		private void delChnToolStripButton_Click(object sender, EventArgs e)
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			// Does nothing unless a channel node is selected.
			if (cNode == null || !cNode.Name.Equals("channel"))
			{
				return;
			}
			this.DelChannel(cNode);
		}

		
		private void addDevToolStripButton_Click(object sender, EventArgs e)
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			// An empty tree and a missing selection get different messages; a selected device is
			// accepted because AddDevice moves up to its channel.
			if (this.devTreeView.Nodes.Count == 0)
			{
				MyMsgBox.Show(Resources.MsgTipAddDevA, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				return;
			}
			if (cNode == null)
			{
				MyMsgBox.Show(Resources.MsgTipAddDevB, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				return;
			}
			this.AddDevice(cNode);
		}

		
		private void delDevToolStripButton_Click(object sender, EventArgs e)
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			if (cNode == null || !cNode.Name.Equals("device"))
			{
				return;
			}
			this.DelDevice(cNode);
		}

		
		private void addIRToolStripButton_Click(object sender, EventArgs e)
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			// An empty tree, or a selected channel with no devices, means there is nowhere to add
			// to.
			if (this.devTreeView.Nodes.Count == 0 || (cNode != null && cNode.Name.Equals("channel") && cNode.Nodes.Count == 0))
			{
				MyMsgBox.Show(Resources.MsgTipAddItemA, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				return;
			}
			// Items and rules belong to a device, so any other selection is refused with the same
			// message.
			if (cNode == null || !cNode.Name.Equals("device"))
			{
				MyMsgBox.Show(Resources.MsgTipAddItemA, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Information);
				return;
			}
			// The open tab decides between adding an item and adding a rule.
			if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage"))
			{
				this.AddItem((DeviceNode)cNode.Tag);
				return;
			}
			if (this.dataTabControl.SelectedTab.Name.Equals("RuleTabPage"))
			{
				this.AddRule(cNode);
			}
		}

		
		private void delIRToolStripButton_Click(object sender, EventArgs e)
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			if (cNode == null || !cNode.Name.Equals("device"))
			{
				return;
			}
			// The button is disabled while the delete runs and re-enabled afterwards, so it cannot
			// be pressed again during the confirmation.
			this.delIRToolStripButton.Enabled = false;
			if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage"))
			{
				// Delete is only attempted when the open grid has rows.
				if (0 < this.m_cGrid.Count)
				{
					this.DelItem((DeviceNode)cNode.Tag, true);
				}
			}
			else if (this.dataTabControl.SelectedTab.Name.Equals("RuleTabPage") && 0 < this.m_blRules.Count)
			{
				this.DelRule((DeviceNode)cNode.Tag, true);
			}
			this.delIRToolStripButton.Enabled = true;
		}

		
		private void exportIRToolStripButton_Click(object sender, EventArgs e)
		{
			this.exportSaveFileDialog.InitialDirectory = SESettings.Default.ExportInitDir;
			this.exportSaveFileDialog.FileName = SESettings.Default.ExportFileName;
			if (System.Windows.Forms.DialogResult.OK == this.exportSaveFileDialog.ShowDialog())
			{
				// Only the extension is lowercased, so the checks match .CSV, .Xls and so on; the
				// path is written and remembered as chosen.
				string strPath = this.exportSaveFileDialog.FileName;
				// The path is chosen first and the extension then decides between the CSV and
				// Excel writers; any other extension gets an error.
				string ext = Path.GetExtension(strPath).ToLower();
				if (ext.Equals(".csv"))
				{
					this.ExportCSV(strPath);
				}
				else if (".xls;.xlsx".Contains(ext))
				{
					this.ExportExcel(strPath);
				}
				else
				{
					MyMsgBox.Show(Resources.MsgErrFileType, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				}
			}
			// The export dialog is disposed after each use.
			this.exportSaveFileDialog.Dispose();
		}

		
		private void importIRToolStripButton_Click(object sender, EventArgs e)
		{
			this.importOpenFileDialog.InitialDirectory = SESettings.Default.ImportInitDir;
			this.importOpenFileDialog.FileName = SESettings.Default.ImportFileName;
			if (System.Windows.Forms.DialogResult.OK == this.importOpenFileDialog.ShowDialog())
			{
				string strPath = this.importOpenFileDialog.FileName;
				string ext = Path.GetExtension(strPath).ToLower();
				if (ext.Equals(".csv"))
				{
					// The selected device's item names go with the import, for rules as well as
					// items.
					this.ImportCSV(strPath, ((DeviceNode)this.devTreeView.SelectedNode.Tag).ItmNames);
				}
				else if (".xls;.xlsx".Contains(ext))
				{
					this.ImportExcel(strPath, ((DeviceNode)this.devTreeView.SelectedNode.Tag).ItmNames);
				}
				else
				{
					MyMsgBox.Show(Resources.MsgErrFileType, "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
				}
			}
			this.importOpenFileDialog.Dispose();
		}

		
		private void testToolStripButton_Click(object sender, EventArgs e)
		{
			// When the items have not been synced by a successful transfer, the user must confirm
			// before testing.
			if (!this.m_bTest)
			{
				DialogResult res = MyMsgBox.Show(Resources.MsgTipTest, "", MyMsgBox.MyButtons.YesNo, MyMsgBox.MyIcon.Question);
				if (System.Windows.Forms.DialogResult.Yes != res)
				{
					return;
				}
			}
			List<ItemGridData> lItems = this.m_cGrid.GetGridList();
			// Channel IDs and then device IDs are assigned before they are read, so ChnID and
			// DevID match the current order of the tree.
			this.m_cDataConf.SetChannelID();
			((ChannelNode)this.devTreeView.SelectedNode.Parent.Tag).SetDeviceID();
			// The test runs against the selected device's items, its channel's ID and its own ID;
			// the button is only enabled while a device is selected.
			TestForm cTestForm = new TestForm(lItems, ((ChannelNode)this.devTreeView.SelectedNode.Parent.Tag).ChnID, ((DeviceNode)this.devTreeView.SelectedNode.Tag).DevID);
			cTestForm.ShowDialog();
			cTestForm.Dispose();
		}

		
		private void serialToolStripButton_Click(object sender, EventArgs e)
		{
			this.CommSet();
		}

		
		private void paramsToolStripButton_Click(object sender, EventArgs e)
		{
			this.SetParams();
		}

		
		private void regsToolStripButton_Click(object sender, EventArgs e)
		{
			RegistersForm cRegistersForm = new RegistersForm();
			cRegistersForm.ShowDialog(this);
			cRegistersForm.Dispose();
		}

		
		private void dwnToolStripButton_Click(object sender, EventArgs e)
		{
			this.DownloadDataConf();
		}

		
		private void upToolStripButton_Click(object sender, EventArgs e)
		{
			this.UploadDataConf();
		}

		
		private void helpToolStripButton_Click(object sender, EventArgs e)
		{
			SEAboutBox cAboutBox = new SEAboutBox();
			cAboutBox.ShowDialog(this);
			cAboutBox.Dispose();
		}

		
		private void rTCDelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Context menu entries act on SelectedNode, which devTreeView_NodeMouseClick sets to
			// the right-clicked node before the menu opens.
			this.DelChannel(this.devTreeView.SelectedNode);
		}

		
		private void rTCEditToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.EditChannel(this.devTreeView.SelectedNode);
		}

		
		private void rTCAddDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// AddDevice also accepts a device node by moving up to its channel.
			this.AddDevice(this.devTreeView.SelectedNode);
		}

		
		private void rTDDelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DelDevice(this.devTreeView.SelectedNode);
		}

		
		private void rTDEditToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.EditDevice(this.devTreeView.SelectedNode);
		}

		
		private void addIRToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This entry sits in the device context menu, so the selected node is a device here.
			TreeNode cNode = this.devTreeView.SelectedNode;
			if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage"))
			{
				this.AddItem((DeviceNode)cNode.Tag);
				return;
			}
			if (this.dataTabControl.SelectedTab.Name.Equals("RuleTabPage"))
			{
				this.AddRule(cNode);
			}
		}

		
		private void rGDelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			if (cNode == null || !cNode.Name.Equals("device"))
			{
				return;
			}
			if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage"))
			{
				this.DelItem((DeviceNode)cNode.Tag, true);
				return;
			}
			if (this.dataTabControl.SelectedTab.Name.Equals("RuleTabPage"))
			{
				this.DelRule((DeviceNode)cNode.Tag, true);
			}
		}

		
		private void rGEditToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			if (cNode == null || !cNode.Name.Equals("device"))
			{
				return;
			}
			if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage"))
			{
				// CurrentRow matches the right-clicked row, because the CellContextMenuStripNeeded
				// handlers set CurrentCell to it before showing the menu.
				this.EditItem((DeviceNode)cNode.Tag, this.itemDataGridView.CurrentRow.Index);
				return;
			}
			if (this.dataTabControl.SelectedTab.Name.Equals("RuleTabPage"))
			{
				this.EditRule((DeviceNode)cNode.Tag, this.ruleDataGridView.CurrentRow.Index);
			}
		}

		
		private void devTreeView_DoubleClick(object sender, EventArgs e)
		{
			// Double-click edits the node; the expand and collapse handlers below keep the same
			// double-click from toggling it.
			this.EditSelectedNode();
		}

		
		private void devTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode cNode = this.devTreeView.SelectedNode;
			// A device selection enables both grids and loads its items and rules; any other
			// selection, including none, empties and disables them.
			if (cNode != null && cNode.Name.Equals("device"))
			{
				this.itemDataGridView.Enabled = true;
				this.itemDataGridView.ColumnHeadersVisible = true;
				this.ReadSelectedDevItems((DeviceNode)cNode.Tag);
				this.ruleDataGridView.Enabled = true;
				this.ruleDataGridView.ColumnHeadersVisible = true;
				this.ReadSelectedDevRules((DeviceNode)cNode.Tag);
				// The same BindingList instance is bound on each selection; its contents were just
				// replaced by ReadSelectedDevRules.
				this.ruleDataGridView.DataSource = this.m_blRules;
				this.testToolStripButton.Enabled = true;
				this.exportIRToolStripButton.Enabled = true;
				// Import is allowed on the item tab, or on the rule tab only when the device has
				// items.
				if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage") || 0 < this.m_cGrid.Count)
				{
					this.importIRToolStripButton.Enabled = true;
					return;
				}
				this.importIRToolStripButton.Enabled = false;
				return;
			}
			else
			{
				// m_cGrid is null until the first device has been selected.
				if (this.m_cGrid != null)
				{
					this.m_cGrid.ClearGrid(true);
				}
				this.itemDataGridView.Enabled = false;
				this.itemDataGridView.ColumnHeadersVisible = false;
				this.m_blRules.Clear();
				this.ruleDataGridView.Enabled = false;
				this.ruleDataGridView.ColumnHeadersVisible = false;
				this.importIRToolStripButton.Enabled = false;
				this.exportIRToolStripButton.Enabled = false;
				this.testToolStripButton.Enabled = false;
				return;
			}
		}

		
		private void devTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// A right-click does not select a node on its own, so the clicked node is selected
				// here before its context menu acts on SelectedNode.
				TreeNode tn = ((TreeView)sender).GetNodeAt(e.X, e.Y);
				if (tn != null)
				{
					((TreeView)sender).SelectedNode = tn;
				}
			}
		}

		
		private void devTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			// The click count of the last mouse press is kept until the next press, and read by
			// the expand and collapse handlers.
			this.m_iTVClicks = e.Clicks;
		}

		
		private void devTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			// A press with more than one click, that is a double-click, cancels the collapse so
			// double-click only opens the editor.
			if (this.m_iTVClicks > 1)
			{
				e.Cancel = true;
			}
		}

		
		private void devTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// Same rule as BeforeCollapse for expanding.
			if (this.m_iTVClicks > 1)
			{
				e.Cancel = true;
			}
		}

		
		private void itemDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// Any earlier row selection is cleared first, so a right-click leaves at most one row
			// selected.
			foreach (object obj in ((DataGridView)sender).SelectedRows)
			{
				DataGridViewRow dgRow = (DataGridViewRow)obj;
				dgRow.Selected = false;
			}
			// Only a row header (column index below 0) of a real row gets the menu; right-clicks
			// on cells or headers show none.
			if (e.ColumnIndex < 0 && e.RowIndex >= 0)
			{
				e.ContextMenuStrip = this.rGridContextMenuStrip;
				((DataGridView)sender).Rows[e.RowIndex].Selected = true;
				((DataGridView)sender).CurrentCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[0];
			}
		}

		
		private void itemDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Double-clicking a data cell edits that row; header rows and row headers are filtered
			// out by the index test.
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				this.EditItem((DeviceNode)this.devTreeView.SelectedNode.Tag, e.RowIndex);
			}
		}

		
		private void itemDataGridView_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Double-clicking the row header of the last row adds a new item; with 5 items that is
			// row index 4.
			if (e.RowIndex == this.m_cGrid.Count - 1)
			{
				this.AddItem((DeviceNode)this.devTreeView.SelectedNode.Tag);
			}
		}

		
		private void itemDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// The grid is never allowed to delete rows itself; deletions go through DelItem so the
			// model and rules stay in step.
			e.Cancel = true;
		}

		
		private void itemDataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// The key is ignored unless the grid has focus and holds rows.
			if (!this.itemDataGridView.Focused)
			{
				return;
			}
			if (0 >= this.itemDataGridView.Rows.Count)
			{
				return;
			}
			if (Keys.Delete == e.KeyCode)
			{
				int iSelectedCnt = this.itemDataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
				if (0 >= iSelectedCnt)
				{
					return;
				}
				TreeNode cNode = this.devTreeView.SelectedNode;
				if (cNode == null || !cNode.Name.Equals("device"))
				{
					return;
				}
				// The selection is already known to be non-empty, so DelItem is told to skip its
				// own check while the toolbar button is held disabled.
				this.delIRToolStripButton.Enabled = false;
				this.DelItem((DeviceNode)cNode.Tag, false);
				this.delIRToolStripButton.Enabled = true;
			}
		}

		
		private void ruleDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// Same behaviour as the item grid's context-menu handler, for the rule grid.
			foreach (object obj in ((DataGridView)sender).SelectedRows)
			{
				DataGridViewRow dgRow = (DataGridViewRow)obj;
				dgRow.Selected = false;
			}
			if (e.ColumnIndex < 0 && e.RowIndex >= 0)
			{
				e.ContextMenuStrip = this.rGridContextMenuStrip;
				((DataGridView)sender).Rows[e.RowIndex].Selected = true;
				((DataGridView)sender).CurrentCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[0];
			}
		}

		
		private void ruleDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				// Double-click on a rule cell opens the rule editor for that row.
				this.EditRule((DeviceNode)this.devTreeView.SelectedNode.Tag, e.RowIndex);
			}
		}

		
		private void ruleDataGridView_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Double-clicking the row header of the last rule adds a new rule.
			if (e.RowIndex == this.m_blRules.Count - 1)
			{
				this.AddRule(this.devTreeView.SelectedNode);
			}
		}

		
		private void ruleDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// As for items, deletions go through DelRule so the device and the list stay in step.
			e.Cancel = true;
		}

		
		private void ruleDataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete on the rule grid follows the same checks as on the item grid and calls
			// DelRule without its selection prompt.
			if (!this.ruleDataGridView.Focused)
			{
				return;
			}
			if (0 >= this.ruleDataGridView.Rows.Count)
			{
				return;
			}
			if (Keys.Delete == e.KeyCode)
			{
				int iSelectedCnt = this.ruleDataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
				if (0 >= iSelectedCnt)
				{
					return;
				}
				TreeNode cNode = this.devTreeView.SelectedNode;
				if (cNode == null || !cNode.Name.Equals("device"))
				{
					return;
				}
				this.delIRToolStripButton.Enabled = false;
				this.DelRule((DeviceNode)cNode.Tag, false);
				this.delIRToolStripButton.Enabled = true;
			}
		}

		
		private void dataTabControl_Selected(object sender, TabControlEventArgs e)
		{
			TabControl tab = (TabControl)sender;
			string strCurTab = tab.SelectedTab.Name;
			TreeNode cNode = this.devTreeView.SelectedNode;
			// Without a selected device neither import nor export is possible on any tab.
			if (cNode == null || !cNode.Name.Equals("device"))
			{
				this.importIRToolStripButton.Enabled = false;
				this.exportIRToolStripButton.Enabled = false;
				return;
			}
			this.exportIRToolStripButton.Enabled = true;
			// Same import rule as devTreeView_AfterSelect: always on the item tab, and on the rule
			// tab only once the device has items.
			if (this.dataTabControl.SelectedTab.Name.Equals("ItemTabPage") || 0 < this.m_cGrid.Count)
			{
				this.importIRToolStripButton.Enabled = true;
				return;
			}
			this.importIRToolStripButton.Enabled = false;
		}

		
		private void ElroTia_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The port is closed when the window closes, whichever path opened it.
			this.serialPort.Close();
		}

		
		/// <summary>
		/// Standard form disposal; the components container also owns the serial port, binding
		/// sources and context menus created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		/// <summary>
		/// Builds and lays out every control, applies localised texts and sizes from the form's
		/// resources, and attaches the event handlers above; the rule grid does not generate
		/// columns and binds each fixed column to a RuleGridData property through DataPropertyName,
		/// and the "RuleID" column name is what DelRule reads cells by.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ElroTia));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			this.mainSplitContainer = new SplitContainer();
			this.deviceGroupBox = new GroupBox();
			this.devTreeView = new TreeView();
			this.dataTabControl = new TabControl();
			this.ItemTabPage = new TabPage();
			this.itemDataGridView = new DataGridView();
			this.RuleTabPage = new TabPage();
			this.ruleDataGridView = new DataGridView();
			this.RuleID = new DataGridViewTextBoxColumn();
			this.RuleName = new DataGridViewTextBoxColumn();
			this.ItemRef = new DataGridViewTextBoxColumn();
			this.RuleType = new DataGridViewTextBoxColumn();
			this.CoeL1 = new DataGridViewTextBoxColumn();
			this.CoeL2 = new DataGridViewTextBoxColumn();
			this.RuleLvl = new DataGridViewTextBoxColumn();
			this.RuleNote = new DataGridViewTextBoxColumn();
			this.ruleGridDataBindingSource = new BindingSource(this.components);
			this.btmStatusStrip = new StatusStrip();
			this.commProgressBar = new ToolStripProgressBar();
			this.serialSetStateLabel = new ToolStripStatusLabel();
			this.gridToolStrip = new ToolStrip();
			this.addIRToolStripButton = new ToolStripButton();
			this.delIRToolStripButton = new ToolStripButton();
			this.exportIRToolStripButton = new ToolStripButton();
			this.importIRToolStripButton = new ToolStripButton();
			this.testToolStripButton = new ToolStripButton();
			this.masterMenuStrip = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.openToolStripMenuItem = new ToolStripMenuItem();
			this.SaveToolStripMenuItem = new ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new ToolStripMenuItem();
			this.binFileToolStripMenuItem = new ToolStripMenuItem();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.setToolStripMenuItem = new ToolStripMenuItem();
			this.netConfToolStripMenuItem = new ToolStripMenuItem();
			this.commToolStripMenuItem = new ToolStripMenuItem();
			this.commSetToolStripMenuItem = new ToolStripMenuItem();
			this.upLoadToolStripMenuItem = new ToolStripMenuItem();
			this.upParamToolStripMenuItem = new ToolStripMenuItem();
			this.upDataToolStripMenuItem = new ToolStripMenuItem();
			this.upAllToolStripMenuItem = new ToolStripMenuItem();
			this.dwnloadToolStripMenuItem = new ToolStripMenuItem();
			this.dwnParamToolStripMenuItem = new ToolStripMenuItem();
			this.dwnDataToolStripMenuItem = new ToolStripMenuItem();
			this.dwnAllToolStripMenuItem = new ToolStripMenuItem();
			this.readRegToolStripMenuItem = new ToolStripMenuItem();
			this.dtuToolStripMenuItem = new ToolStripMenuItem();
			this.dtuParamsToolStripMenuItem = new ToolStripMenuItem();
			this.LangToolStripMenuItem = new ToolStripMenuItem();
			this.CHSToolStripMenuItem = new ToolStripMenuItem();
			this.englishToolStripMenuItem = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.masterToolStrip = new ToolStrip();
			this.openToolStripButton = new ToolStripButton();
			this.saveToolStripButton = new ToolStripButton();
			this.toolStripSeparator = new ToolStripSeparator();
			this.serialToolStripButton = new ToolStripButton();
			this.paramsToolStripButton = new ToolStripButton();
			this.regsToolStripButton = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.dwnToolStripButton = new ToolStripButton();
			this.upToolStripButton = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.addChnToolStripButton = new ToolStripButton();
			this.addDevToolStripButton = new ToolStripButton();
			this.delChnToolStripButton = new ToolStripButton();
			this.delDevToolStripButton = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.helpToolStripButton = new ToolStripButton();
			this.rTreeChnContextMenuStrip = new ContextMenuStrip(this.components);
			this.rTCDelToolStripMenuItem = new ToolStripMenuItem();
			this.rTCEditToolStripMenuItem = new ToolStripMenuItem();
			this.rTCAddDToolStripMenuItem = new ToolStripMenuItem();
			this.rTreeDevContextMenuStrip = new ContextMenuStrip(this.components);
			this.rTDDelToolStripMenuItem = new ToolStripMenuItem();
			this.rTDEditToolStripMenuItem = new ToolStripMenuItem();
			this.addIRToolStripMenuItem = new ToolStripMenuItem();
			this.rGridContextMenuStrip = new ContextMenuStrip(this.components);
			this.rGDelToolStripMenuItem = new ToolStripMenuItem();
			this.rGEditToolStripMenuItem = new ToolStripMenuItem();
			this.serialPort = new System.IO.Ports.SerialPort(this.components);
			this.dataOpenFileDialog = new OpenFileDialog();
			this.dataSaveFileDialog = new SaveFileDialog();
			this.exportSaveFileDialog = new SaveFileDialog();
			this.importOpenFileDialog = new OpenFileDialog();
			this.regGridDataBindingSource = new BindingSource(this.components);
			((ISupportInitialize)(this.mainSplitContainer)).BeginInit();
			this.mainSplitContainer.Panel1.SuspendLayout();
			this.mainSplitContainer.Panel2.SuspendLayout();
			this.mainSplitContainer.SuspendLayout();
			this.deviceGroupBox.SuspendLayout();
			this.dataTabControl.SuspendLayout();
			this.ItemTabPage.SuspendLayout();
			((ISupportInitialize)(this.itemDataGridView)).BeginInit();
			this.RuleTabPage.SuspendLayout();
			((ISupportInitialize)(this.ruleDataGridView)).BeginInit();
			((ISupportInitialize)(this.ruleGridDataBindingSource)).BeginInit();
			this.btmStatusStrip.SuspendLayout();
			this.gridToolStrip.SuspendLayout();
			this.masterMenuStrip.SuspendLayout();
			this.masterToolStrip.SuspendLayout();
			this.rTreeChnContextMenuStrip.SuspendLayout();
			this.rTreeDevContextMenuStrip.SuspendLayout();
			this.rGridContextMenuStrip.SuspendLayout();
			((ISupportInitialize)(this.regGridDataBindingSource)).BeginInit();
			this.SuspendLayout();
			this.mainSplitContainer.BackColor = Color.White;
			this.mainSplitContainer.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
			this.mainSplitContainer.Name = "mainSplitContainer";
			this.mainSplitContainer.Panel1.Controls.Add(this.deviceGroupBox);
			this.mainSplitContainer.Panel2.Controls.Add(this.dataTabControl);
			this.mainSplitContainer.Panel2.Controls.Add(this.btmStatusStrip);
			this.mainSplitContainer.Panel2.Controls.Add(this.gridToolStrip);
			this.deviceGroupBox.BackColor = Color.White;
			this.deviceGroupBox.Controls.Add(this.devTreeView);
			resources.ApplyResources(this.deviceGroupBox, "deviceGroupBox");
			this.deviceGroupBox.Name = "deviceGroupBox";
			this.deviceGroupBox.TabStop = false;
			resources.ApplyResources(this.devTreeView, "devTreeView");
			this.devTreeView.HideSelection = false;
			this.devTreeView.Name = "devTreeView";
			this.devTreeView.ShowNodeToolTips = true;
			this.devTreeView.BeforeCollapse += new TreeViewCancelEventHandler(this.devTreeView_BeforeCollapse);
			this.devTreeView.BeforeExpand += new TreeViewCancelEventHandler(this.devTreeView_BeforeExpand);
			this.devTreeView.AfterSelect += new TreeViewEventHandler(this.devTreeView_AfterSelect);
			this.devTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.devTreeView_NodeMouseClick);
			this.devTreeView.DoubleClick += new EventHandler(this.devTreeView_DoubleClick);
			this.devTreeView.MouseDown += new MouseEventHandler(this.devTreeView_MouseDown);
			this.dataTabControl.Controls.Add(this.ItemTabPage);
			this.dataTabControl.Controls.Add(this.RuleTabPage);
			resources.ApplyResources(this.dataTabControl, "dataTabControl");
			this.dataTabControl.Name = "dataTabControl";
			this.dataTabControl.SelectedIndex = 0;
			this.dataTabControl.Selected += new TabControlEventHandler(this.dataTabControl_Selected);
			this.ItemTabPage.BackColor = Color.Transparent;
			this.ItemTabPage.Controls.Add(this.itemDataGridView);
			resources.ApplyResources(this.ItemTabPage, "ItemTabPage");
			this.ItemTabPage.Name = "ItemTabPage";
			this.itemDataGridView.AllowUserToAddRows = false;
			this.itemDataGridView.AllowUserToResizeColumns = false;
			this.itemDataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.itemDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.itemDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Microsoft YaHei UI", 10f);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.itemDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.itemDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font("Microsoft YaHei UI", 10f);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.itemDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.itemDataGridView, "itemDataGridView");
			this.itemDataGridView.Name = "itemDataGridView";
			this.itemDataGridView.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new Font("Microsoft YaHei UI", 10f);
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.itemDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.itemDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.itemDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.itemDataGridView.RowTemplate.Height = 23;
			this.itemDataGridView.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.itemDataGridView_CellContextMenuStripNeeded);
			this.itemDataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.itemDataGridView_CellMouseDoubleClick);
			this.itemDataGridView.RowHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.itemDataGridView_RowHeaderMouseDoubleClick);
			this.itemDataGridView.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.itemDataGridView_UserDeletingRow);
			this.itemDataGridView.KeyDown += new KeyEventHandler(this.itemDataGridView_KeyDown);
			this.RuleTabPage.Controls.Add(this.ruleDataGridView);
			resources.ApplyResources(this.RuleTabPage, "RuleTabPage");
			this.RuleTabPage.Name = "RuleTabPage";
			this.RuleTabPage.UseVisualStyleBackColor = true;
			this.ruleDataGridView.AllowUserToAddRows = false;
			this.ruleDataGridView.AllowUserToResizeColumns = false;
			this.ruleDataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ruleDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
			this.ruleDataGridView.AutoGenerateColumns = false;
			this.ruleDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = SystemColors.Control;
			dataGridViewCellStyle7.Font = new Font("Microsoft YaHei UI", 10f);
			dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
			this.ruleDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.ruleDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ruleDataGridView.Columns.AddRange(new DataGridViewColumn[]
			{
				this.RuleID,
				this.RuleName,
				this.ItemRef,
				this.RuleType,
				this.CoeL1,
				this.CoeL2,
				this.RuleLvl,
				this.RuleNote
			});
			this.ruleDataGridView.DataSource = this.ruleGridDataBindingSource;
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = SystemColors.Window;
			dataGridViewCellStyle8.Font = new Font("Microsoft YaHei UI", 10f);
			dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
			this.ruleDataGridView.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(this.ruleDataGridView, "ruleDataGridView");
			this.ruleDataGridView.Name = "ruleDataGridView";
			this.ruleDataGridView.ReadOnly = true;
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = SystemColors.Control;
			dataGridViewCellStyle9.Font = new Font("Microsoft YaHei UI", 10f);
			dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
			this.ruleDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.ruleDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ruleDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle10;
			this.ruleDataGridView.RowTemplate.Height = 23;
			this.ruleDataGridView.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.ruleDataGridView_CellContextMenuStripNeeded);
			this.ruleDataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.ruleDataGridView_CellMouseDoubleClick);
			this.ruleDataGridView.RowHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.ruleDataGridView_RowHeaderMouseDoubleClick);
			this.ruleDataGridView.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.ruleDataGridView_UserDeletingRow);
			this.ruleDataGridView.KeyDown += new KeyEventHandler(this.ruleDataGridView_KeyDown);
			this.RuleID.DataPropertyName = "RuleID";
			resources.ApplyResources(this.RuleID, "RuleID");
			this.RuleID.Name = "RuleID";
			this.RuleID.ReadOnly = true;
			this.RuleID.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.RuleName.DataPropertyName = "RuleName";
			this.RuleName.FillWeight = 150f;
			resources.ApplyResources(this.RuleName, "RuleName");
			this.RuleName.Name = "RuleName";
			this.RuleName.ReadOnly = true;
			this.RuleName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ItemRef.DataPropertyName = "ItemRef";
			this.ItemRef.FillWeight = 150f;
			resources.ApplyResources(this.ItemRef, "ItemRef");
			this.ItemRef.Name = "ItemRef";
			this.ItemRef.ReadOnly = true;
			this.ItemRef.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.RuleType.DataPropertyName = "RuleType";
			resources.ApplyResources(this.RuleType, "RuleType");
			this.RuleType.Name = "RuleType";
			this.RuleType.ReadOnly = true;
			this.RuleType.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.CoeL1.DataPropertyName = "CoeL1";
			resources.ApplyResources(this.CoeL1, "CoeL1");
			this.CoeL1.Name = "CoeL1";
			this.CoeL1.ReadOnly = true;
			this.CoeL1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.CoeL2.DataPropertyName = "CoeL2";
			resources.ApplyResources(this.CoeL2, "CoeL2");
			this.CoeL2.Name = "CoeL2";
			this.CoeL2.ReadOnly = true;
			this.CoeL2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.RuleLvl.DataPropertyName = "RuleLvl";
			resources.ApplyResources(this.RuleLvl, "RuleLvl");
			this.RuleLvl.Name = "RuleLvl";
			this.RuleLvl.ReadOnly = true;
			this.RuleLvl.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.RuleNote.DataPropertyName = "RuleNote";
			resources.ApplyResources(this.RuleNote, "RuleNote");
			this.RuleNote.Name = "RuleNote";
			this.RuleNote.ReadOnly = true;
			this.RuleNote.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ruleGridDataBindingSource.DataSource = typeof(RuleGridData);
			resources.ApplyResources(this.btmStatusStrip, "btmStatusStrip");
			this.btmStatusStrip.BackColor = Color.White;
			this.btmStatusStrip.ImageScalingSize = new Size(20, 20);
			this.btmStatusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.commProgressBar,
				this.serialSetStateLabel
			});
			this.btmStatusStrip.Name = "btmStatusStrip";
			this.btmStatusStrip.RenderMode = ToolStripRenderMode.Professional;
			this.btmStatusStrip.ShowItemToolTips = true;
			this.btmStatusStrip.SizingGrip = false;
			resources.ApplyResources(this.commProgressBar, "commProgressBar");
			this.commProgressBar.ForeColor = Color.LawnGreen;
			this.commProgressBar.Name = "commProgressBar";
			resources.ApplyResources(this.serialSetStateLabel, "serialSetStateLabel");
			this.serialSetStateLabel.Margin = new Padding(10, 3, 10, 2);
			this.serialSetStateLabel.Name = "serialSetStateLabel";
			this.gridToolStrip.BackColor = Color.White;
			resources.ApplyResources(this.gridToolStrip, "gridToolStrip");
			this.gridToolStrip.ImageScalingSize = new Size(20, 20);
			this.gridToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.addIRToolStripButton,
				this.delIRToolStripButton,
				this.exportIRToolStripButton,
				this.importIRToolStripButton,
				this.testToolStripButton
			});
			this.gridToolStrip.Name = "gridToolStrip";
			resources.ApplyResources(this.addIRToolStripButton, "addIRToolStripButton");
			this.addIRToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.addIRToolStripButton.Image = Resources.增加数据项;
			this.addIRToolStripButton.Name = "addIRToolStripButton";
			this.addIRToolStripButton.Click += new EventHandler(this.addIRToolStripButton_Click);
			resources.ApplyResources(this.delIRToolStripButton, "delIRToolStripButton");
			this.delIRToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.delIRToolStripButton.Image = Resources.删除;
			this.delIRToolStripButton.Name = "delIRToolStripButton";
			this.delIRToolStripButton.Click += new EventHandler(this.delIRToolStripButton_Click);
			this.exportIRToolStripButton.Alignment = ToolStripItemAlignment.Right;
			resources.ApplyResources(this.exportIRToolStripButton, "exportIRToolStripButton");
			this.exportIRToolStripButton.Image = Resources.导出;
			this.exportIRToolStripButton.Name = "exportIRToolStripButton";
			this.exportIRToolStripButton.Click += new EventHandler(this.exportIRToolStripButton_Click);
			this.importIRToolStripButton.Alignment = ToolStripItemAlignment.Right;
			resources.ApplyResources(this.importIRToolStripButton, "importIRToolStripButton");
			this.importIRToolStripButton.Image = Resources.导入;
			this.importIRToolStripButton.Name = "importIRToolStripButton";
			this.importIRToolStripButton.Click += new EventHandler(this.importIRToolStripButton_Click);
			this.testToolStripButton.Alignment = ToolStripItemAlignment.Right;
			resources.ApplyResources(this.testToolStripButton, "testToolStripButton");
			this.testToolStripButton.Image = Resources.测试;
			this.testToolStripButton.Name = "testToolStripButton";
			this.testToolStripButton.Click += new EventHandler(this.testToolStripButton_Click);
			this.masterMenuStrip.BackColor = Color.White;
			resources.ApplyResources(this.masterMenuStrip, "masterMenuStrip");
			this.masterMenuStrip.ImageScalingSize = new Size(20, 20);
			this.masterMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.fileToolStripMenuItem,
				this.setToolStripMenuItem,
				this.commToolStripMenuItem,
				this.dtuToolStripMenuItem,
				this.LangToolStripMenuItem,
				this.helpToolStripMenuItem
			});
			this.masterMenuStrip.Name = "masterMenuStrip";
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.openToolStripMenuItem,
				this.SaveToolStripMenuItem,
				this.saveAsToolStripMenuItem,
				this.exitToolStripMenuItem
			});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
			this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
			this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
			resources.ApplyResources(this.SaveToolStripMenuItem, "SaveToolStripMenuItem");
			this.SaveToolStripMenuItem.Click += new EventHandler(this.SaveToolStripMenuItem_Click);
			this.saveAsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.binFileToolStripMenuItem
			});
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
			this.binFileToolStripMenuItem.Name = "binFileToolStripMenuItem";
			resources.ApplyResources(this.binFileToolStripMenuItem, "binFileToolStripMenuItem");
			this.binFileToolStripMenuItem.Click += new EventHandler(this.binFileToolStripMenuItem_Click);
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
			this.setToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.netConfToolStripMenuItem
			});
			this.setToolStripMenuItem.Name = "setToolStripMenuItem";
			resources.ApplyResources(this.setToolStripMenuItem, "setToolStripMenuItem");
			this.netConfToolStripMenuItem.Name = "netConfToolStripMenuItem";
			resources.ApplyResources(this.netConfToolStripMenuItem, "netConfToolStripMenuItem");
			this.netConfToolStripMenuItem.Click += new EventHandler(this.netConfToolStripMenuItem_Click);
			this.commToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.commSetToolStripMenuItem,
				this.upLoadToolStripMenuItem,
				this.dwnloadToolStripMenuItem,
				this.readRegToolStripMenuItem
			});
			this.commToolStripMenuItem.Name = "commToolStripMenuItem";
			resources.ApplyResources(this.commToolStripMenuItem, "commToolStripMenuItem");
			this.commSetToolStripMenuItem.Name = "commSetToolStripMenuItem";
			resources.ApplyResources(this.commSetToolStripMenuItem, "commSetToolStripMenuItem");
			this.commSetToolStripMenuItem.Click += new EventHandler(this.commSetToolStripMenuItem_Click);
			this.upLoadToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.upParamToolStripMenuItem,
				this.upDataToolStripMenuItem,
				this.upAllToolStripMenuItem
			});
			this.upLoadToolStripMenuItem.Name = "upLoadToolStripMenuItem";
			resources.ApplyResources(this.upLoadToolStripMenuItem, "upLoadToolStripMenuItem");
			this.upParamToolStripMenuItem.Name = "upParamToolStripMenuItem";
			resources.ApplyResources(this.upParamToolStripMenuItem, "upParamToolStripMenuItem");
			this.upParamToolStripMenuItem.Click += new EventHandler(this.upParamToolStripMenuItem_Click);
			this.upDataToolStripMenuItem.Name = "upDataToolStripMenuItem";
			resources.ApplyResources(this.upDataToolStripMenuItem, "upDataToolStripMenuItem");
			this.upDataToolStripMenuItem.Click += new EventHandler(this.upDataToolStripMenuItem_Click);
			this.upAllToolStripMenuItem.Name = "upAllToolStripMenuItem";
			resources.ApplyResources(this.upAllToolStripMenuItem, "upAllToolStripMenuItem");
			this.upAllToolStripMenuItem.Click += new EventHandler(this.upAllToolStripMenuItem_Click);
			this.dwnloadToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.dwnParamToolStripMenuItem,
				this.dwnDataToolStripMenuItem,
				this.dwnAllToolStripMenuItem
			});
			this.dwnloadToolStripMenuItem.Name = "dwnloadToolStripMenuItem";
			resources.ApplyResources(this.dwnloadToolStripMenuItem, "dwnloadToolStripMenuItem");
			this.dwnParamToolStripMenuItem.Name = "dwnParamToolStripMenuItem";
			resources.ApplyResources(this.dwnParamToolStripMenuItem, "dwnParamToolStripMenuItem");
			this.dwnParamToolStripMenuItem.Click += new EventHandler(this.dwnParamToolStripMenuItem_Click);
			this.dwnDataToolStripMenuItem.Name = "dwnDataToolStripMenuItem";
			resources.ApplyResources(this.dwnDataToolStripMenuItem, "dwnDataToolStripMenuItem");
			this.dwnDataToolStripMenuItem.Click += new EventHandler(this.dwnDataToolStripMenuItem_Click);
			this.dwnAllToolStripMenuItem.Name = "dwnAllToolStripMenuItem";
			resources.ApplyResources(this.dwnAllToolStripMenuItem, "dwnAllToolStripMenuItem");
			this.dwnAllToolStripMenuItem.Click += new EventHandler(this.dwnAllToolStripMenuItem_Click);
			this.readRegToolStripMenuItem.Name = "readRegToolStripMenuItem";
			resources.ApplyResources(this.readRegToolStripMenuItem, "readRegToolStripMenuItem");
			this.readRegToolStripMenuItem.Click += new EventHandler(this.readRegToolStripMenuItem_Click);
			this.dtuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.dtuParamsToolStripMenuItem
			});
			this.dtuToolStripMenuItem.Name = "dtuToolStripMenuItem";
			resources.ApplyResources(this.dtuToolStripMenuItem, "dtuToolStripMenuItem");
			this.dtuParamsToolStripMenuItem.Name = "dtuParamsToolStripMenuItem";
			resources.ApplyResources(this.dtuParamsToolStripMenuItem, "dtuParamsToolStripMenuItem");
			this.dtuParamsToolStripMenuItem.Click += new EventHandler(this.dtuParamsToolStripMenuItem_Click);
			this.LangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.CHSToolStripMenuItem,
				this.englishToolStripMenuItem
			});
			this.LangToolStripMenuItem.Name = "LangToolStripMenuItem";
			resources.ApplyResources(this.LangToolStripMenuItem, "LangToolStripMenuItem");
			this.CHSToolStripMenuItem.Name = "CHSToolStripMenuItem";
			resources.ApplyResources(this.CHSToolStripMenuItem, "CHSToolStripMenuItem");
			this.CHSToolStripMenuItem.Click += new EventHandler(this.CHSToolStripMenuItem_Click);
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.aboutToolStripMenuItem
			});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
			this.masterToolStrip.BackColor = Color.White;
			resources.ApplyResources(this.masterToolStrip, "masterToolStrip");
			this.masterToolStrip.ImageScalingSize = new Size(20, 20);
			this.masterToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.openToolStripButton,
				this.saveToolStripButton,
				this.toolStripSeparator,
				this.serialToolStripButton,
				this.paramsToolStripButton,
				this.regsToolStripButton,
				this.toolStripSeparator3,
				this.dwnToolStripButton,
				this.upToolStripButton,
				this.toolStripSeparator1,
				this.addChnToolStripButton,
				this.addDevToolStripButton,
				this.delChnToolStripButton,
				this.delDevToolStripButton,
				this.toolStripSeparator2,
				this.helpToolStripButton
			});
			this.masterToolStrip.Name = "masterToolStrip";
			resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
			this.openToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.openToolStripButton.Image = Resources.打开;
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Click += new EventHandler(this.openToolStripButton_Click);
			resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
			this.saveToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.saveToolStripButton.Image = Resources.保存;
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Click += new EventHandler(this.saveToolStripButton_Click);
			this.toolStripSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
			resources.ApplyResources(this.serialToolStripButton, "serialToolStripButton");
			this.serialToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.serialToolStripButton.Image = Resources.串口设置;
			this.serialToolStripButton.Name = "serialToolStripButton";
			this.serialToolStripButton.Click += new EventHandler(this.serialToolStripButton_Click);
			resources.ApplyResources(this.paramsToolStripButton, "paramsToolStripButton");
			this.paramsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.paramsToolStripButton.Image = Resources.网络参数;
			this.paramsToolStripButton.Name = "paramsToolStripButton";
			this.paramsToolStripButton.Click += new EventHandler(this.paramsToolStripButton_Click);
			resources.ApplyResources(this.regsToolStripButton, "regsToolStripButton");
			this.regsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.regsToolStripButton.Image = Resources.寄存器;
			this.regsToolStripButton.Name = "regsToolStripButton";
			this.regsToolStripButton.Click += new EventHandler(this.regsToolStripButton_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			resources.ApplyResources(this.dwnToolStripButton, "dwnToolStripButton");
			this.dwnToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.dwnToolStripButton.Image = Resources.下载;
			this.dwnToolStripButton.Name = "dwnToolStripButton";
			this.dwnToolStripButton.Click += new EventHandler(this.dwnToolStripButton_Click);
			resources.ApplyResources(this.upToolStripButton, "upToolStripButton");
			this.upToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.upToolStripButton.Image = Resources.上传;
			this.upToolStripButton.Name = "upToolStripButton";
			this.upToolStripButton.Click += new EventHandler(this.upToolStripButton_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			resources.ApplyResources(this.addChnToolStripButton, "addChnToolStripButton");
			this.addChnToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.addChnToolStripButton.Image = Resources.增加通道;
			this.addChnToolStripButton.Name = "addChnToolStripButton";
			this.addChnToolStripButton.Click += new EventHandler(this.addChnToolStripButton_Click);
			resources.ApplyResources(this.addDevToolStripButton, "addDevToolStripButton");
			this.addDevToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.addDevToolStripButton.Image = Resources.增加设备;
			this.addDevToolStripButton.Name = "addDevToolStripButton";
			this.addDevToolStripButton.Click += new EventHandler(this.addDevToolStripButton_Click);
			resources.ApplyResources(this.delChnToolStripButton, "delChnToolStripButton");
			this.delChnToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.delChnToolStripButton.Image = Resources.删除通道;
			this.delChnToolStripButton.Name = "delChnToolStripButton";
			this.delChnToolStripButton.Click += new EventHandler(this.delChnToolStripButton_Click);
			resources.ApplyResources(this.delDevToolStripButton, "delDevToolStripButton");
			this.delDevToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.delDevToolStripButton.Image = Resources.删除设备;
			this.delDevToolStripButton.Name = "delDevToolStripButton";
			this.delDevToolStripButton.Click += new EventHandler(this.delDevToolStripButton_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
			this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.helpToolStripButton.Image = Resources.关于;
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Click += new EventHandler(this.helpToolStripButton_Click);
			resources.ApplyResources(this.rTreeChnContextMenuStrip, "rTreeChnContextMenuStrip");
			this.rTreeChnContextMenuStrip.ImageScalingSize = new Size(20, 20);
			this.rTreeChnContextMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.rTCDelToolStripMenuItem,
				this.rTCEditToolStripMenuItem,
				this.rTCAddDToolStripMenuItem
			});
			this.rTreeChnContextMenuStrip.Name = "rTreeChncontextMenuStrip";
			this.rTCDelToolStripMenuItem.Name = "rTCDelToolStripMenuItem";
			resources.ApplyResources(this.rTCDelToolStripMenuItem, "rTCDelToolStripMenuItem");
			this.rTCDelToolStripMenuItem.Click += new EventHandler(this.rTCDelToolStripMenuItem_Click);
			this.rTCEditToolStripMenuItem.Name = "rTCEditToolStripMenuItem";
			resources.ApplyResources(this.rTCEditToolStripMenuItem, "rTCEditToolStripMenuItem");
			this.rTCEditToolStripMenuItem.Click += new EventHandler(this.rTCEditToolStripMenuItem_Click);
			this.rTCAddDToolStripMenuItem.Name = "rTCAddDToolStripMenuItem";
			resources.ApplyResources(this.rTCAddDToolStripMenuItem, "rTCAddDToolStripMenuItem");
			this.rTCAddDToolStripMenuItem.Click += new EventHandler(this.rTCAddDToolStripMenuItem_Click);
			resources.ApplyResources(this.rTreeDevContextMenuStrip, "rTreeDevContextMenuStrip");
			this.rTreeDevContextMenuStrip.ImageScalingSize = new Size(20, 20);
			this.rTreeDevContextMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.rTDDelToolStripMenuItem,
				this.rTDEditToolStripMenuItem,
				this.addIRToolStripMenuItem
			});
			this.rTreeDevContextMenuStrip.Name = "rEditContextMenuStrip";
			this.rTDDelToolStripMenuItem.Name = "rTDDelToolStripMenuItem";
			resources.ApplyResources(this.rTDDelToolStripMenuItem, "rTDDelToolStripMenuItem");
			this.rTDDelToolStripMenuItem.Click += new EventHandler(this.rTDDelToolStripMenuItem_Click);
			this.rTDEditToolStripMenuItem.Name = "rTDEditToolStripMenuItem";
			resources.ApplyResources(this.rTDEditToolStripMenuItem, "rTDEditToolStripMenuItem");
			this.rTDEditToolStripMenuItem.Click += new EventHandler(this.rTDEditToolStripMenuItem_Click);
			this.addIRToolStripMenuItem.Name = "addIRToolStripMenuItem";
			resources.ApplyResources(this.addIRToolStripMenuItem, "addIRToolStripMenuItem");
			this.addIRToolStripMenuItem.Click += new EventHandler(this.addIRToolStripMenuItem_Click);
			resources.ApplyResources(this.rGridContextMenuStrip, "rGridContextMenuStrip");
			this.rGridContextMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.rGDelToolStripMenuItem,
				this.rGEditToolStripMenuItem
			});
			this.rGridContextMenuStrip.Name = "rGridContextMenuStrip";
			this.rGDelToolStripMenuItem.Name = "rGDelToolStripMenuItem";
			resources.ApplyResources(this.rGDelToolStripMenuItem, "rGDelToolStripMenuItem");
			this.rGDelToolStripMenuItem.Click += new EventHandler(this.rGDelToolStripMenuItem_Click);
			this.rGEditToolStripMenuItem.Name = "rGEditToolStripMenuItem";
			resources.ApplyResources(this.rGEditToolStripMenuItem, "rGEditToolStripMenuItem");
			this.rGEditToolStripMenuItem.Click += new EventHandler(this.rGEditToolStripMenuItem_Click);
			this.serialPort.ReadBufferSize = 8192;
			this.serialPort.WriteBufferSize = 8192;
			this.dataOpenFileDialog.InitialDirectory = ".";
			resources.ApplyResources(this.dataOpenFileDialog, "dataOpenFileDialog");
			resources.ApplyResources(this.dataSaveFileDialog, "dataSaveFileDialog");
			resources.ApplyResources(this.exportSaveFileDialog, "exportSaveFileDialog");
			resources.ApplyResources(this.importOpenFileDialog, "importOpenFileDialog");
			this.regGridDataBindingSource.DataSource = typeof(RegGridData);
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.mainSplitContainer);
			base.Controls.Add(this.masterToolStrip);
			base.Controls.Add(this.masterMenuStrip);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MainMenuStrip = this.masterMenuStrip;
			base.Name = "ElroTia";
			base.FormClosing += new FormClosingEventHandler(this.ElroTia_FormClosing);
			this.mainSplitContainer.Panel1.ResumeLayout(false);
			this.mainSplitContainer.Panel2.ResumeLayout(false);
			this.mainSplitContainer.Panel2.PerformLayout();
			((ISupportInitialize)(this.mainSplitContainer)).EndInit();
			this.mainSplitContainer.ResumeLayout(false);
			this.deviceGroupBox.ResumeLayout(false);
			this.dataTabControl.ResumeLayout(false);
			this.ItemTabPage.ResumeLayout(false);
			((ISupportInitialize)(this.itemDataGridView)).EndInit();
			this.RuleTabPage.ResumeLayout(false);
			((ISupportInitialize)(this.ruleDataGridView)).EndInit();
			((ISupportInitialize)(this.ruleGridDataBindingSource)).EndInit();
			this.btmStatusStrip.ResumeLayout(false);
			this.btmStatusStrip.PerformLayout();
			this.gridToolStrip.ResumeLayout(false);
			this.gridToolStrip.PerformLayout();
			this.masterMenuStrip.ResumeLayout(false);
			this.masterMenuStrip.PerformLayout();
			this.masterToolStrip.ResumeLayout(false);
			this.masterToolStrip.PerformLayout();
			this.rTreeChnContextMenuStrip.ResumeLayout(false);
			this.rTreeDevContextMenuStrip.ResumeLayout(false);
			this.rGridContextMenuStrip.ResumeLayout(false);
			((ISupportInitialize)(this.regGridDataBindingSource)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		

		/// <summary>
		/// The channel and device tree, replaced wholesale on load and upload.
		/// </summary>
		private DataConfig m_cDataConf;

		
		/// <summary>
		/// Parameter configuration edited by ParamForm and sent or read by the parameter transfers.
		/// </summary>
		private SEParamConfig m_cParamConf;

		
		/// <summary>
		/// DTU settings edited only through DTUForm and persisted to SESettings.
		/// </summary>
		private DTUParamConfig m_cDTUConf;

		
		/// <summary>
		/// Item grid of the selected device; null until a device is first selected, and recreated
		/// on each selection.
		/// </summary>
		private ItemGridView m_cGrid;

		
		/// <summary>
		/// Rules of the selected device as shown in the rule grid, kept in step with the device's
		/// own rule list by every rule edit.
		/// </summary>
		private BindingList<RuleGridData> m_blRules;

		
		/// <summary>
		/// Set by UpdateSerialLabel and passed to ParamForm and DTUForm.
		/// </summary>
		private bool m_bCommSet;

		
		/// <summary>
		/// True after a successful download or upload, false after any item change or item import;
		/// the test button asks for confirmation while it is false.
		/// </summary>
		private bool m_bTest;

		
		/// <summary>
		/// Shared transfer object; each use first selects a configuration with ParamSetter or
		/// DataSetter.
		/// </summary>
		private SEConfComm m_cComm;

		
		/// <summary>
		/// Click count of the last mouse press on the tree, used to block expand and collapse on
		/// double-click.
		/// </summary>
		private int m_iTVClicks;

		
		/// <summary>
		/// Path of the loaded or saved binary file; empty means saves go to the Data folder.
		/// </summary>
		private string m_strCurrentFile;

		
		private IContainer components;

		
		private MenuStrip masterMenuStrip;

		
		private ToolStripMenuItem fileToolStripMenuItem;

		
		private ToolStripMenuItem openToolStripMenuItem;

		
		private ToolStripMenuItem SaveToolStripMenuItem;

		
		private ToolStripMenuItem saveAsToolStripMenuItem;

		
		private ToolStripMenuItem binFileToolStripMenuItem;

		
		private ToolStripMenuItem exitToolStripMenuItem;

		
		private ToolStripMenuItem setToolStripMenuItem;

		
		private ToolStripMenuItem netConfToolStripMenuItem;

		
		private ToolStripMenuItem commToolStripMenuItem;

		
		private ToolStripMenuItem commSetToolStripMenuItem;

		
		private ToolStripMenuItem upLoadToolStripMenuItem;

		
		private ToolStripMenuItem upParamToolStripMenuItem;

		
		private ToolStripMenuItem upDataToolStripMenuItem;

		
		private ToolStripMenuItem upAllToolStripMenuItem;

		
		private ToolStripMenuItem dwnloadToolStripMenuItem;

		
		private ToolStripMenuItem dwnParamToolStripMenuItem;

		
		private ToolStripMenuItem dwnDataToolStripMenuItem;

		
		private ToolStripMenuItem dwnAllToolStripMenuItem;

		
		private ToolStripMenuItem readRegToolStripMenuItem;

		
		private ToolStripMenuItem helpToolStripMenuItem;

		
		private ToolStripMenuItem aboutToolStripMenuItem;

		
		private ToolStrip masterToolStrip;

		
		private ToolStripButton openToolStripButton;

		
		private ToolStripButton saveToolStripButton;

		
		private ToolStripSeparator toolStripSeparator;

		
		private ToolStripButton serialToolStripButton;

		
		private ToolStripButton paramsToolStripButton;

		
		private ToolStripButton regsToolStripButton;

		
		private ToolStripSeparator toolStripSeparator3;

		
		private ToolStripButton dwnToolStripButton;

		
		private ToolStripButton upToolStripButton;

		
		private ToolStripSeparator toolStripSeparator1;

		
		private ToolStripButton addDevToolStripButton;

		
		private ToolStripButton delDevToolStripButton;

		
		private ToolStripSeparator toolStripSeparator2;

		
		private ToolStripButton helpToolStripButton;

		
		private SplitContainer mainSplitContainer;

		
		private GroupBox deviceGroupBox;

		
		private TreeView devTreeView;

		
		private ToolStrip gridToolStrip;

		
		private ToolStripButton addIRToolStripButton;

		
		private ToolStripButton delIRToolStripButton;

		
		private ToolStripButton exportIRToolStripButton;

		
		private ToolStripButton importIRToolStripButton;

		
		private StatusStrip btmStatusStrip;

		
		private ToolStripProgressBar commProgressBar;

		
		private ToolStripStatusLabel serialSetStateLabel;

		
		private ToolStripButton addChnToolStripButton;

		
		private ToolStripButton delChnToolStripButton;

		
		private TabControl dataTabControl;

		
		private TabPage ItemTabPage;

		
		private DataGridView itemDataGridView;

		
		private TabPage RuleTabPage;

		
		private DataGridView ruleDataGridView;

		
		private ContextMenuStrip rTreeChnContextMenuStrip;

		
		private ToolStripMenuItem rTCDelToolStripMenuItem;

		
		private ToolStripMenuItem rTCEditToolStripMenuItem;

		
		private ToolStripMenuItem rTCAddDToolStripMenuItem;

		
		private ContextMenuStrip rTreeDevContextMenuStrip;

		
		private ToolStripMenuItem rTDDelToolStripMenuItem;

		
		private ToolStripMenuItem rTDEditToolStripMenuItem;

		
		private ToolStripMenuItem addIRToolStripMenuItem;

		
		private BindingSource ruleGridDataBindingSource;

		
		private BindingSource regGridDataBindingSource;

		
		private ContextMenuStrip rGridContextMenuStrip;

		
		private ToolStripMenuItem rGDelToolStripMenuItem;

		
		private ToolStripMenuItem rGEditToolStripMenuItem;

		
		/// <summary>
		/// Created by the designer with 8192-byte read and write buffers and configured from
		/// settings in InitSerial.
		/// </summary>
		private System.IO.Ports.SerialPort serialPort;

		
		private OpenFileDialog dataOpenFileDialog;

		
		private SaveFileDialog dataSaveFileDialog;

		
		private SaveFileDialog exportSaveFileDialog;

		
		private OpenFileDialog importOpenFileDialog;

		
		private ToolStripMenuItem LangToolStripMenuItem;

		
		private ToolStripMenuItem CHSToolStripMenuItem;

		
		private ToolStripMenuItem englishToolStripMenuItem;

		
		private DataGridViewTextBoxColumn RuleID;

		
		private DataGridViewTextBoxColumn RuleName;

		
		private DataGridViewTextBoxColumn ItemRef;

		
		private DataGridViewTextBoxColumn RuleType;

		
		private DataGridViewTextBoxColumn CoeL1;

		
		private DataGridViewTextBoxColumn CoeL2;

		
		private DataGridViewTextBoxColumn RuleLvl;

		
		private DataGridViewTextBoxColumn RuleNote;

		
		private ToolStripButton testToolStripButton;

		
		private ToolStripMenuItem dtuToolStripMenuItem;

		
		private ToolStripMenuItem dtuParamsToolStripMenuItem;

		
		/// <summary>
		/// Program name appended to the window title by SetProgramText.
		/// </summary>
		internal static string s_strProgram = "E Master";
	}
}
