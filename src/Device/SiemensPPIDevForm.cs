/*
 * Dialog that creates or edits a Siemens PPI device with an ID, a station address and a name. The
 * constructors fill the three boxes and keep the device, the list of IDs in use and the starting
 * ID in base-class fields. CheckID, CheckStationID and CheckName validate the boxes and toggle red
 * error labels, and the Validated handlers rerun them as focus leaves each box. OKButton_Click
 * copies the values into the device and closes with DialogResult.OK only after all three checks
 * pass, so a rejected entry leaves the device unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElroTia.DataClass;

namespace ElroTia.Device
{
    public partial class SiemensPPIDevForm : DeviceBaseForm
    {
        public SiemensPPIDevForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new device gets station 2 and a read-only suggested ID. Its object is created from
        /// "SIEMENS-PPI" and uiSeq.
        /// </summary>
        public SiemensPPIDevForm(uint uiSeq, uint uiUID, List<uint> ls)
        {
            InitializeComponent();
            m_lIDs = ls;
            m_uiDevUID = uiUID;
            devIDTextBox.Text = uiUID.ToString();
            devStationTextBox.Text = "2";
            devNameTextBox.Text = "";
            m_cDevice = DeviceNode.CreateDevice("SIEMENS-PPI", uiSeq);
        }

        public SiemensPPIDevForm(SiemensPPIDevice cDevice, List<uint> ls)
        {
            InitializeComponent();
            m_lIDs = ls;
            m_uiDevUID = cDevice.DevID;
            // Editing unlocks the ID box, and the station box is filled from the device's stored
            // address.
            devIDTextBox.ReadOnly = false;
            devIDTextBox.Text = cDevice.DevID.ToString();
            devStationTextBox.Text = cDevice.Addr.ToString();
            devNameTextBox.Text = cDevice.Name;
            m_cDevice = cDevice;
        }

        private bool CheckID()
        {
            bool IsErr;
            string str_ID = devIDTextBox.Text;
            str_ID = str_ID.Trim();
            int nRelt = ConfFormGuide.DetectNumRange(str_ID, "^([1-9][0-9]*)$", 1, 255, out IsErr);
            devIDChkLabel.Visible = IsErr;
            if (IsErr)
            {
                devIDChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRelt];
                // For result codes 3 and 4 the label also shows the range, for example
                // "*message(1~255)".
                if (3 == nRelt || 4 == nRelt)
                {
                    devIDChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRelt] + "("
                        + 1.ToString() + "~" + 255.ToString() + ")";
                }
                return false;
            }
            else
            {
                uint on_ID = uint.Parse(str_ID);
                // The starting ID is exempt from the duplicate test. For example, when editing
                // device 3 with IDs {3, 9} in use, 3 passes and 9 is rejected.
                if (on_ID != m_uiDevUID && m_lIDs.Contains(on_ID))
                {
                    devIDChkLabel.Text = "*"
                        + global::ElroTia.Properties.Resources.ErrTipDevIDRepeat;
                    devIDChkLabel.Visible = true;
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        private bool CheckName()
        {
            bool IsErr;
            int nRelt = ConfFormGuide.DetectNameText(devNameTextBox.Text.TrimEnd((Char[])null), 19, out IsErr);
            devNameChkLabel.Visible = IsErr;
            if (IsErr)
            {
                devNameChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRelt];
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool CheckStationID()
        {
            bool IsErr;
            // Unlike the device ID, the station may be 0. The pattern matches "0" alone or digits
            // without a leading zero, so "07" does not match it.
            int nRelt = ConfFormGuide.DetectNumRange(devStationTextBox.Text.Trim(), "^(0|[1-9][0-9]*)$", 0, 255, out IsErr);
            devStationChkLabel.Visible = IsErr;
            if (IsErr)
            {
                devStationChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRelt];
                if (3 == nRelt || 4 == nRelt)
                {
                    devStationChkLabel.Text = "*" + ConfFormGuide.s_dicError[nRelt] + "("
                        + 0.ToString() + "~" + 255.ToString() + ")";
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool CheckInput()
        {
            // Checks run as name, then station, then ID, and && stops at the first failure, so
            // labels for later boxes are not refreshed.
            if (CheckName() && CheckStationID() && CheckID())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }
            ((SiemensPPIDevice)m_cDevice).Addr = byte.Parse(devStationTextBox.Text);
            m_cDevice.DevID = (byte)uint.Parse(devIDTextBox.Text);
            m_cDevice.Name = devNameTextBox.Text;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Reruns the station check when focus leaves the box, so its error label updates before OK
        /// is pressed.
        /// </summary>
        private void devStationTextBox_Validated(object sender, EventArgs e)
        {
            CheckStationID();
        }

        private void devNameTextBox_Validated(object sender, EventArgs e)
        {
            //使用“无障碍检错”则需要手动确认该文本框的检错结果
            CheckName();
        }

        private void devIDTextBox_Validated(object sender, EventArgs e)
        {
            //使用“无障碍检错”则需要手动确认该文本框的检错结果
            CheckID();
        }
    }
}
