/*
 * Base for the per-protocol item editing dialogs, with a factory that picks the dialog from the
 * item's TypeTag.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using ElroTia.DataClass;

namespace ElroTia.Item
{
    public partial class ItemBaseForm : Form
    {
        /// <summary>
        /// Names already in use, set by subclass dialogs such as FXSerialItmForm for duplicate-name
        /// checks.
        /// </summary>
        protected List<string> m_lNames;

        public static ItemBaseForm CreateItemForm(ItemGridData cGItem, List<string> lNames)
        {
            // Tags are compared exactly. An unknown tag returns null, and an item whose runtime
            // type does not match its tag fails the cast.
            if (cGItem.TypeTag.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUItmForm((ModbusRTUItemGrid)cGItem, lNames);
            }
            else if (cGItem.TypeTag.Equals("FX-SERIAL"))
            {
                return new FXSerialItmForm((FXSerialItemGrid)cGItem, lNames);
            }
            else if (cGItem.TypeTag.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIItmForm((SiemensPPIItemGrid)cGItem, lNames);
            }
            else if (cGItem.TypeTag.Equals("DLT645"))
            {
                return new DLT645ItmForm((DLT645ItemGrid)cGItem, lNames);
            }
            else if (cGItem.TypeTag.Equals("Mhaq-TX"))
            {
                return new MhaqTXItemForm((MhaqTXItemGrid)cGItem, lNames);
            }
            return null;
        }
    }
}
