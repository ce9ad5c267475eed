/*
 * Runs a dialog that creates a new channel or edits an existing one: the user picks a device type
 * and a driver, and the matching driver settings form is embedded in the right-hand panel. The
 * device and driver combo boxes are filled from static dictionaries, so the key of the selected
 * item is the DevType or DrvType value stored on the channel. When the device selection changes,
 * SelectDrvCombo refills the driver list and SelectDrvForm then swaps the embedded form. On OK,
 * the name and the embedded form are checked, a ChannelNode is built or updated, and the result is
 * exposed through ChnNode.
 */
namespace ElroTia.Channel {
   using System;
   using System.Collections.Generic;
   using System.Windows.Forms;
   using global::ElroTia.DataClass;

   public partial class ChannelConfigForm : Form {

      public ChannelConfigForm() {
         InitializeComponent();
      }

      /// <summary>
      /// Opens the dialog for a new channel: bySeq goes into the read-only ID box, and OK later
      /// parses it back into the channel sequence.
      /// </summary>
      public ChannelConfigForm(byte bySeq) {
         InitializeComponent();

         chnIDTextBox.Text = bySeq.ToString();
         chnNameTextBox.Text = "";

         chnDevTypeComboBox.DataSource = new BindingSource(m_dicDev, null);
         chnDevTypeComboBox.DisplayMember = "Value";
         chnDevTypeComboBox.ValueMember = "Key";
         // The default device is key 0, Modbus, and the default driver is key 0, MODBUS-RTU, which
         // matches the "MODBUS-RTU" form created below.
         chnDevTypeComboBox.Text = m_dicDev[0];
         chnDrvTypeComboBox.DataSource = new BindingSource(m_dicModbus, null);
         chnDrvTypeComboBox.DisplayMember = "Value";
         chnDrvTypeComboBox.ValueMember = "Key";
         chnDrvTypeComboBox.Text = m_dicModbus[0];

         // Init the related form
         m_ChnForm = ChannelBaseForm.CreateChnForm("MODBUS-RTU");
         // A Form can only be added as a child control once TopLevel is false; Clear removes any
         // form the panel held before.
         m_ChnForm.TopLevel = false;
         m_ChnForm.Dock = DockStyle.Fill;
         splitContainer2.Panel1.Controls.Clear();
         splitContainer2.Panel1.Controls.Add(m_ChnForm);
         m_ChnForm.Show();

         // Init the out related reference
         m_cChannel = null;
      }

      /// <summary>
      /// Opens the dialog for an existing channel; the fields are filled from cChannel and the same
      /// node is kept in m_cChannel for OKButton_Click to update.
      /// </summary>
      public ChannelConfigForm(ChannelNode cChannel) {
         InitializeComponent();

         chnIDTextBox.Text = cChannel.Seq.ToString();
         chnNameTextBox.Text = cChannel.Name;

         chnDevTypeComboBox.DataSource = new BindingSource(m_dicDev, null);
         chnDevTypeComboBox.DisplayMember = "Value";
         chnDevTypeComboBox.ValueMember = "Key";
         // The indexer throws KeyNotFoundException when DevType is not a key of m_dicDev (0, 1, 2,
         // 4 or 5); key 3 is not in the table.
         chnDevTypeComboBox.Text = m_dicDev[cChannel.DevType];
         chnDevTypeComboBox.Enabled = false;

         // The device text decides which driver table DrvType is looked up in; for example, DevDLT
         // with DrvType 2 shows DLT645_2007.
         if (chnDevTypeComboBox.Text.Equals(ChnResources.DevModbus)) {
            chnDrvTypeComboBox.DataSource = new BindingSource(m_dicModbus, null);
            chnDrvTypeComboBox.DisplayMember = "Value";
            chnDrvTypeComboBox.ValueMember = "Key";
            chnDrvTypeComboBox.Text = m_dicModbus[cChannel.DrvType];
         } else if (chnDevTypeComboBox.Text.Equals(ChnResources.DevMTBS)) {
            chnDrvTypeComboBox.DataSource = new BindingSource(m_dicMTBS, null);
            chnDrvTypeComboBox.DisplayMember = "Value";
            chnDrvTypeComboBox.ValueMember = "Key";
            chnDrvTypeComboBox.Text = m_dicMTBS[cChannel.DrvType];
         } else if (chnDevTypeComboBox.Text.Equals(ChnResources.DevSiemens)) {
            chnDrvTypeComboBox.DataSource = new BindingSource(m_dicSiemens, null);
            chnDrvTypeComboBox.DisplayMember = "Value";
            chnDrvTypeComboBox.ValueMember = "Key";
            chnDrvTypeComboBox.Text = m_dicSiemens[cChannel.DrvType];
         } else if (chnDevTypeComboBox.Text.Equals(ChnResources.DevDLT) ) {
            chnDrvTypeComboBox.DataSource = new BindingSource(m_dicDLT, null);
            chnDrvTypeComboBox.DisplayMember = "Value";
            chnDrvTypeComboBox.ValueMember = "Key";
            chnDrvTypeComboBox.Text = m_dicDLT[cChannel.DrvType];
         } else if (chnDevTypeComboBox.Text.Equals(ChnResources.DevMhaq)) {
             chnDrvTypeComboBox.DataSource = new BindingSource(m_dicMHAQ, null);
             chnDrvTypeComboBox.DisplayMember = "Value";
             chnDrvTypeComboBox.ValueMember = "Key";
             chnDrvTypeComboBox.Text = m_dicMHAQ[cChannel.DrvType];
         }
        // Both combos stay disabled while editing, so the device and driver of an existing channel
        // cannot be changed here, and the embedded form is built from the channel itself.
        chnDrvTypeComboBox.Enabled = false;

         // Init the related form
         m_ChnForm = ChannelBaseForm.CreateChnForm(cChannel);
         m_ChnForm.TopLevel = false;
         m_ChnForm.Dock = DockStyle.Fill;
         splitContainer2.Panel1.Controls.Clear();
         splitContainer2.Panel1.Controls.Add(m_ChnForm);
         m_ChnForm.Show();

         // Init the out related reference
         m_cChannel = cChannel;
      }

      /// <summary>
      /// Under Mono, ShowDialog disables every other open form, the embedded panel too.
      /// </summary>
      protected override void OnShown(EventArgs e) {
         base.OnShown(e);
         if (m_ChnForm != null) {
            m_ChnForm.Enabled = true;
         }
      }

      /// <summary>
      /// Is null until OK succeeds for a new channel; when editing, it holds the node passed in, or
      /// whatever AssignChannel put into the ref.
      /// </summary>
      public ChannelNode ChnNode {
         get {
            return m_cChannel;
         }
      }

      #region 内部方法

      /// <summary>
      /// Check the channel name for duplication, a must job before assignment.
      /// </summary>
      private bool CheckName() {

         bool bError;
         int iError = 0;

         // The trailing spaces are trimmed before the check, and the second argument is a length
         // limit of 19. The returned index selects the message in s_dicError.
         iError = ConfFormGuide.DetectNameText(chnNameTextBox.Text.TrimEnd(), 20 - 1, out bError);
         // Tying Visible to bError also hides an earlier error message once the name passes.
         chnNameChkLabel.Visible = bError;
         if (bError) {
            chnNameChkLabel.Text = "*" + ConfFormGuide.s_dicError[iError];
            return false;
         }
         return true;
      }

      /// <summary>
      /// Check the form input is good or not before create a channel
      /// </summary>
      private bool CheckInput() {
         // && stops at the first failure, so the embedded form's CheckInput only runs when the
         // name is valid.
         if (CheckName() && m_ChnForm.CheckInput()) {
            return true;
         }
         return false;
      }

      /// <summary>
      /// Turns the display texts of the two combos into a CreateChannel type key and returns null
      /// for any pair it does not know.
      /// </summary>
      private ChannelNode GenChannel(string strDev, string strDrv, byte bySeq) {

         if(strDev.Equals(ChnResources.DevModbus)) {
            if (strDrv.Equals(ChnResources.ModbusRTU)) {
               return ChannelNode.CreateChannel("MODBUS-RTU", bySeq);
            } else {
               return null;
            }
         } else if(strDev.Equals(ChnResources.DevMTBS)) {
            if (strDrv.Equals(ChnResources.FXSerial)) {
               return ChannelNode.CreateChannel("FX-SERIAL", bySeq);
            } else {
               return null;
            }
         } else if(strDev.Equals(ChnResources.DevSiemens)) {
            if(strDrv.Equals(ChnResources.SiemensPPI)) {
               return ChannelNode.CreateChannel("SIEMENS-PPI", bySeq);
            } else {
               return null;
            }
         } else if (strDev.Equals(ChnResources.DevDLT)) {
            // DLT is the only device with two drivers, and each driver gets its own channel type
            // here.
            if (strDrv.Equals(ChnResources.DLT645_2007)) {
               return ChannelNode.CreateChannel("DLT645-2007", bySeq);
        } else if (strDrv.Equals(ChnResources.DLT645_1997)) {
               return ChannelNode.CreateChannel("DLT645-1997", bySeq);
            } else {
               return null;
            }
         } else if(strDev.Equals(ChnResources.DevMhaq)) {
            if (strDrv.Equals(ChnResources.MhaqTX)) {
               return ChannelNode.CreateChannel("Mhaq-TX", bySeq);
            } else {
               return null;
            }
         } else {
            return null;
         }
      }

      /// <summary>
      /// Refills the driver combo for a newly chosen device and preselects its default driver; for
      /// DLT that is DLT645_2007 (key 2), not the lower key 1.
      /// </summary>
      private void SelectDrvCombo(string strDev) {

         if (strDev.Equals(ChnResources.DevModbus)) {
            chnDrvTypeComboBox.DataSource = new BindingSource(m_dicModbus, null);
            chnDrvTypeComboBox.DisplayMember = "Value";
            chnDrvTypeComboBox.ValueMember = "Key";
            chnDrvTypeComboBox.Text = ChnResources.ModbusRTU;
         } else if (strDev.Equals(ChnResources.DevMTBS)) {
            chnDrvTypeComboBox.DataSource = new BindingSource(m_dicMTBS, null);
            chnDrvTypeComboBox.DisplayMember = "Value";
            chnDrvTypeComboBox.ValueMember = "Key";
            chnDrvTypeComboBox.Text = ChnResources.FXSerial;
         } else if (strDev.Equals(ChnResources.DevSiemens)) {
            chnDrvTypeComboBox.DataSource = new BindingSource(m_dicSiemens, null);
            chnDrvTypeComboBox.DisplayMember = "Value";
            chnDrvTypeComboBox.ValueMember = "Key";
            chnDrvTypeComboBox.Text = ChnResources.SiemensPPI;
         } else if (strDev.Equals(ChnResources.DevDLT)) {
            chnDrvTypeComboBox.DataSource = new BindingSource(m_dicDLT, null);
            chnDrvTypeComboBox.DisplayMember = "Value";
            chnDrvTypeComboBox.ValueMember = "Key";
            chnDrvTypeComboBox.Text = ChnResources.DLT645_2007;
        } else if (strDev.Equals(ChnResources.DevMhaq)) {
             chnDrvTypeComboBox.DataSource = new BindingSource(m_dicMHAQ, null);
             chnDrvTypeComboBox.DisplayMember = "Value";
             chnDrvTypeComboBox.ValueMember = "Key";
             chnDrvTypeComboBox.Text = ChnResources.MhaqTX;
         }
      }

      /// <summary>
      /// Replaces the embedded driver form with a new one for the chosen device and driver; the
      /// form it drops is disposed first.
      /// </summary>
      private void SelectDrvForm(string strDev, string strDrv) {

         // Dispose old one
         if (m_ChnForm != null) {
            m_ChnForm.Dispose();
         }

         if (strDev.Equals(ChnResources.DevModbus)) {
            if(strDrv.Equals(ChnResources.ModbusRTU)) {
               m_ChnForm = ChannelBaseForm.CreateChnForm("MODBUS-RTU");
            }
         } else if (strDev.Equals(ChnResources.DevMTBS)) {
            if(strDrv.Equals(ChnResources.FXSerial)) {
               m_ChnForm = ChannelBaseForm.CreateChnForm("FX-SERIAL");
            }
         } else if (strDev.Equals(ChnResources.DevSiemens)) {
            if(strDrv.Equals(ChnResources.SiemensPPI)) {
               m_ChnForm = ChannelBaseForm.CreateChnForm("SIEMENS-PPI");
            }
         } else if (strDev.Equals(ChnResources.DevDLT))  {
             // Both DLT drivers share a single "DLT645" form, so the driver text is not checked in
             // this branch.
             m_ChnForm = ChannelBaseForm.CreateChnForm("DLT645");
         } else if (strDev.Equals(ChnResources.DevMhaq)) {
            if (strDrv.Equals(ChnResources.MhaqTX)) {
                m_ChnForm = ChannelBaseForm.CreateChnForm("Mhaq-TX");
            }
        }

         m_ChnForm.TopLevel = false;
         m_ChnForm.Dock = DockStyle.Fill;
         splitContainer2.Panel1.Controls.Clear();
         splitContainer2.Panel1.Controls.Add(m_ChnForm);
         m_ChnForm.Show();
      }

      #endregion

      #region 成员变量
        private ChannelNode m_cChannel;
        private ChannelBaseForm m_ChnForm;

        /// <summary>
        /// Static and shared by all instances. The keys are byte values because OKButton_Click
        /// unboxes SelectedValue with (byte), and a key of any other type would throw
        /// InvalidCastException.
        /// </summary>
        private static Dictionary<byte, string> m_dicDev = new Dictionary<byte, string>() { 
                                         { 0,ChnResources.DevModbus},{ 1,ChnResources.DevMTBS},
                                         { 2,ChnResources.DevSiemens},{4,ChnResources.DevDLT},
                                         { 5,ChnResources.DevMhaq}
                                          };
        /// <summary>
        /// Driver keys are ushort values for the (ushort) unbox of SelectedValue in OKButton_Click.
        /// Modbus starts at key 0, while the other devices start at key 1.
        /// </summary>
        private static Dictionary<ushort, string> m_dicModbus = new Dictionary<ushort, string>() { { 0,ChnResources.ModbusRTU}       
                                        };
        private static Dictionary<ushort, string> m_dicMTBS = new Dictionary<ushort, string>() { { 1,ChnResources.FXSerial}       };
        private static Dictionary<ushort, string> m_dicSiemens = new Dictionary<ushort, string>() { { 1,ChnResources.SiemensPPI}     };
        private static Dictionary<ushort, string> m_dicDLT = new Dictionary<ushort, string>() { { 1,ChnResources.DLT645_1997}, { 2,ChnResources.DLT645_2007}  };
       private static Dictionary<ushort, string> m_dicMHAQ = new Dictionary<ushort, string>() { { 1,ChnResources.MhaqTX} };
        #endregion

      /// <summary>
      /// Runs when the name box loses focus, so the error label updates before OK is pressed; the
      /// result of CheckName is ignored here.
      /// </summary>
      private void chnNameTextBox_Validated( object sender, EventArgs e ) {
         CheckName();
      }

      /// <summary>
      /// Does nothing if validation fails, which leaves the dialog open with DialogResult unset.
      /// </summary>
      private void OKButton_Click( object sender, EventArgs e ) {

         #region 检查
         if (!CheckInput()) {
            return;
         }
         #endregion

         #region 赋值FORM
         if (m_cChannel == null) {
            // Parsing the ID text is safe from bad input only because the box is read-only and was
            // filled from a byte.
            m_cChannel = GenChannel(chnDevTypeComboBox.Text, chnDrvTypeComboBox.Text, byte.Parse(chnIDTextBox.Text));
         } else {
            // The serial entry is put back here for AssignChannel and taken out again after it;
            // the indexer also takes an entry that is there already.
            DataConfig.s_dicSerial[m_cChannel.Serial.Serial] = SerialConf.s_dicSerial[m_cChannel.Serial.Serial];
         }

         m_cChannel.Name = chnNameTextBox.Text;
         // These unboxing casts depend on the key types of m_dicDev (byte) and the driver tables
         // (ushort).
         m_cChannel.DevType = (byte)chnDevTypeComboBox.SelectedValue;
         m_cChannel.DrvType = (ushort)chnDrvTypeComboBox.SelectedValue;

         // AssignChannel takes the node by ref and may replace m_cChannel, so ChnNode can return a
         // different object from the one that was passed in.
         m_ChnForm.AssignChannel(ref m_cChannel);
         m_cChannel.ChnID = m_cChannel.Serial.Serial;
         // ChnID is taken from the serial that AssignChannel set, and that serial entry is then
         // removed from DataConfig.s_dicSerial for both new and edited channels.
         DataConfig.s_dicSerial.Remove(m_cChannel.Serial.Serial);
         #endregion

         // Setting DialogResult to OK lets the caller of ShowDialog tell a confirmed edit from a
         // cancelled one before it reads ChnNode.
         DialogResult = DialogResult.OK;
         this.Close();
      }

      private void chnDevTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e) {
        // SelectDrvCombo has to run first: it sets the driver text to the new device's default,
        // and SelectDrvForm then reads that text.
        SelectDrvCombo(chnDevTypeComboBox.Text);
        SelectDrvForm(chnDevTypeComboBox.Text, chnDrvTypeComboBox.Text);
      }

      private void chnDrvTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e) {
         SelectDrvForm(chnDevTypeComboBox.Text, chnDrvTypeComboBox.Text);
      }
   }
}
