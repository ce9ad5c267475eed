/*
 * Edits the serial settings of an FX serial channel through five drop-downs, each bound to a
 * dictionary whose Key is the stored value and whose Value is the shown text. The parameterless
 * constructor preselects defaults for a new channel, and the other preselects an existing
 * channel's values. AssignChannel later copies each box's SelectedValue back into the channel. The
 * data-bit list follows parity: the 'N' entry binds m_dicBit and any other parity binds m_dicBits,
 * both at construction and whenever the user commits a new parity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElroTia.DataClass;

namespace ElroTia.Channel
{
    public partial class FXSerialChnForm : ChannelBaseForm
    {
        /// <summary>
        /// Channel passed to the editing constructor; the parameterless constructor leaves it null.
        /// </summary>
        private FXSerialChannel m_cFX;

        public FXSerialChnForm()
        {
            InitializeComponent();
            // Binding a dictionary gives KeyValuePair items, so "Value" is shown and "Key" is
            // returned by SelectedValue.
            this.chnSerialComboBox.DataSource = new BindingSource(DataConfig.s_dicSerial, null);
            this.chnSerialComboBox.DisplayMember = "Value";
            this.chnSerialComboBox.ValueMember = "Key";

            this.chnBaudComboBox.DataSource = new BindingSource(m_dicBaud, null);
            this.chnBaudComboBox.DisplayMember = "Value";
            this.chnBaudComboBox.ValueMember = "Key";
            // With DropDownList style, setting Text selects the item whose display text matches,
            // so the defaults are 9600 baud, parity 'E', data bits '7' and stop bit '1'.
            this.chnBaudComboBox.Text = m_dicBaud[9600];

            this.chnParityComboBox.DataSource = new BindingSource(m_dicParity, null);
            this.chnParityComboBox.DisplayMember = "Value";
            this.chnParityComboBox.ValueMember = "Key";
            this.chnParityComboBox.Text = m_dicParity[(byte)'E'];

            // Parity was just set to 'E', so this test fails here and m_dicBits is bound.
            if (m_dicParity[(byte)'N'].Equals(this.chnParityComboBox.Text))
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }
            this.chnBitsComboBox.DisplayMember = "Value";
            this.chnBitsComboBox.ValueMember = "Key";
            this.chnBitsComboBox.Text = m_dicBits[(byte)'7'];

            this.chnStopComboBox.DataSource = new BindingSource(m_dicStop, null);
            this.chnStopComboBox.DisplayMember = "Value";
            this.chnStopComboBox.ValueMember = "Key";
            this.chnStopComboBox.Text = m_dicStop[(byte)'1'];
        }

        public FXSerialChnForm(FXSerialChannel cChannel)
        {
            InitializeComponent();

            Dictionary<byte, string> dicSerial = new Dictionary<byte, string>(DataConfig.s_dicSerial);
            // Adds the channel's own port back to the offered list, since DataConfig.s_dicSerial
            // may not list it. The indexer also takes a port that is already listed, and throws
            // KeyNotFoundException if SerialConf.s_dicSerial lacks it.
            dicSerial[cChannel.Serial.Serial] = SerialConf.s_dicSerial[cChannel.Serial.Serial];

            this.chnSerialComboBox.DataSource = new BindingSource(dicSerial, null);
            this.chnSerialComboBox.DisplayMember = "Value";
            this.chnSerialComboBox.ValueMember = "Key";
            // Only selects the port when its name is known; otherwise the box keeps the binding's
            // first item.
            if (SerialConf.s_dicSerial.ContainsKey(cChannel.Serial.Serial))
            {
                this.chnSerialComboBox.Text = SerialConf.s_dicSerial[cChannel.Serial.Serial];
            }

            this.chnBaudComboBox.DataSource = new BindingSource(m_dicBaud, null);
            this.chnBaudComboBox.DisplayMember = "Value";
            this.chnBaudComboBox.ValueMember = "Key";
            // The indexer throws KeyNotFoundException if the channel holds a value missing from
            // the dictionary; the same holds for parity, data bits and stop bits below.
            this.chnBaudComboBox.Text = m_dicBaud[cChannel.Serial.Baud];

            this.chnParityComboBox.DataSource = new BindingSource(m_dicParity, null);
            this.chnParityComboBox.DisplayMember = "Value";
            this.chnParityComboBox.ValueMember = "Key";
            this.chnParityComboBox.Text = m_dicParity[cChannel.Serial.Parity];

            if (m_dicParity[(byte)'N'].Equals(this.chnParityComboBox.Text))
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }
            this.chnBitsComboBox.DisplayMember = "Value";
            this.chnBitsComboBox.ValueMember = "Key";
            this.chnBitsComboBox.Text = m_dicBits[cChannel.Serial.DataBits];

            this.chnStopComboBox.DataSource = new BindingSource(m_dicStop, null);
            this.chnStopComboBox.DisplayMember = "Value";
            this.chnStopComboBox.ValueMember = "Key";
            this.chnStopComboBox.Text = m_dicStop[cChannel.Serial.Stop];

            this.m_cFX = cChannel;
        }

        /// <summary>
        /// Always accepts, since each box only offers listed entries.
        /// </summary>
        public override bool CheckInput()
        {
            return true;
        }

        /// <summary>
        /// cChannel must be an FXSerialChannel, or the casts below throw InvalidCastException.
        /// </summary>
        public override void AssignChannel(ref ChannelNode cChannel)
        {
            base.AssignChannel(ref cChannel);
            // Label is the channel name, a comma and the shown port text, so a channel named Line1
            // on a port shown as COM3 becomes "Line1,COM3".
            cChannel.NodeLabel = cChannel.Name + "," + this.chnSerialComboBox.Text;

            ((FXSerialChannel)cChannel).Serial.Serial = (byte)this.chnSerialComboBox.SelectedValue;
            ((FXSerialChannel)cChannel).Serial.Baud = (uint)this.chnBaudComboBox.SelectedValue;
            ((FXSerialChannel)cChannel).Serial.Parity = (byte)this.chnParityComboBox.SelectedValue;
            ((FXSerialChannel)cChannel).Serial.DataBits = (byte)this.chnBitsComboBox.SelectedValue;
            ((FXSerialChannel)cChannel).Serial.Stop = (byte)this.chnStopComboBox.SelectedValue;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, so the Text assignments in the
        /// constructors do not run this handler.
        /// </summary>
        private void chnParityComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebinding replaces the data-bit list, and the selection moves to the new list's
            // first item, so the user must pick data bits again after changing parity.
            if (m_dicParity[(byte)'N'].Equals(((ComboBox)sender).Text))
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBit, null);
            }
            else
            {
                this.chnBitsComboBox.DataSource = new BindingSource(m_dicBits, null);
            }
            this.chnBitsComboBox.DisplayMember = "Value";
            this.chnBitsComboBox.ValueMember = "Key";
        }
    }
}
