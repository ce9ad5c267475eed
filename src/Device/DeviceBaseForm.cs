/*
 * Base form for device configuration dialogs, with two factories that choose a concrete form by
 * protocol tag. One builds a form for a new device from a sequence number, a UID and an ID list.
 * The other wraps an existing device node for editing. The protected device, UID and ID-list
 * fields are shared with the subclasses, and DevNode exposes the device.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ElroTia.DataClass;

namespace ElroTia.Device
{
    /// <summary>
    /// 设备配置界面的基类。
    /// </summary>
    public class DeviceBaseForm : Form
    {
        /// <summary>
        /// Device node shown by the form and returned through DevNode.
        /// </summary>
        protected DeviceNode m_cDevice;
        protected uint m_uiDevUID;
        protected List<uint> m_lIDs;

        public DeviceNode DevNode
        {
            get { return m_cDevice; }
        }

        /// <summary>
        /// 创建设备窗体界面的静态方法，通过协议名称创建（添加）。
        /// </summary>
        public static DeviceBaseForm CreateDevForm(string strType, uint uiSeq, uint uiUID, List<uint> ls)
        {
            DeviceBaseForm cFormDevice = null;
            // Tag matching is exact and case-sensitive. Any tag other than the five listed returns
            // null, so callers must check the result. strType must not be null, because Equals is
            // called on it.
            if (strType.Equals("FX-SERIAL"))
            {
                cFormDevice = new FXSerialDevForm(uiSeq, uiUID, ls);
            }
            else if (strType.Equals("MODBUS-RTU"))
            {
                cFormDevice = new ModbusRTUDevForm(uiSeq, uiUID, ls);
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                cFormDevice = new SiemensPPIDevForm(uiSeq, uiUID, ls);
            }
            else if (strType.Equals("DLT645"))
            {
                cFormDevice = new DLT645DevForm(uiSeq, uiUID, ls);
            }
            else if (strType.Equals("Mhaq-TX"))
            {
                cFormDevice = new MhaqTXDevForm(uiSeq, uiUID, ls);
            }
            return cFormDevice;
        }

        /// <summary>
        /// 创建设备窗体界面的静态方法，通过设备创建（编辑）。
        /// </summary>
        public static DeviceBaseForm CreateDevForm(DeviceNode cDevice, List<uint> ls)
        {
            DeviceBaseForm cFormDevice = null;
            // Each cast needs the node's runtime type to agree with its TypeTag. On a mismatch the
            // cast throws InvalidCastException instead of returning null.
            if (cDevice.TypeTag.Equals("FX-SERIAL"))
            {
                cFormDevice = new FXSerialDevForm((FXSerialDevice)cDevice, ls);
            }
            else if (cDevice.TypeTag.Equals("MODBUS-RTU"))
            {
                cFormDevice = new ModbusRTUDevForm((ModbusRTUDevice)cDevice, ls);
            }
            else if (cDevice.TypeTag.Equals("SIEMENS-PPI"))
            {
                cFormDevice = new SiemensPPIDevForm((SiemensPPIDevice)cDevice, ls);
            }
            else if (cDevice.TypeTag.Equals("DLT645"))
            {
                cFormDevice = new DLT645DevForm((DLT645Device)cDevice, ls);
            }
            else if (cDevice.TypeTag.Equals("Mhaq-TX"))
            {
                cFormDevice = new MhaqTXDevForm((MhaqTXDevice)cDevice, ls);
            }
            return cFormDevice;
        }
    }
}
