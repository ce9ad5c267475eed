/*
 * Shows a device's items in a DataGridView as ModbusRTUItemGrid rows, keeping the device's item
 * list and the bound BindingList in step. InitGridView turns each ItemNode into a row, binds the
 * list and then arranges the generated columns. AddItem, DelItem and UpdateItem change the device
 * and the list together, so the grid follows through the list's change notifications. Only seven
 * columns are shown; the math, frequency, access, byte-order, report and encoding columns stay
 * bound but hidden.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Windows.Forms;

using ElroTia.Properties;
using ElroTia.DataClass;

namespace ElroTia.Item
{
    public class ModbusRTUGridView : ItemGridView
    {
        /// <summary>
        /// The constructor only fills the inherited fields with the grid, a fresh empty list and
        /// the device; the grid is not bound until InitGridView runs.
        /// </summary>
        public ModbusRTUGridView(DataGridView cGrid, DeviceNode cDevice)
        {
            m_cGrid = cGrid;
            m_blItms = new BindingList<ModbusRTUItemGrid>();
            m_cDevice = cDevice;
        }

        public override void InitGridView()
        {
            foreach (ItemNode item in m_cDevice.ItemList)
            {
                // The cast requires CreateGridData to produce a ModbusRTUItemGrid for each node;
                // any other row type throws InvalidCastException.
                m_blItms.Add((ModbusRTUItemGrid)ModbusRTUItemGrid.CreateGridData(item));
            }
            // The list must be bound before InitDisplay, which reaches the columns by property
            // name, and those columns appear only when the grid generates them from the bound
            // type.
            m_cGrid.DataSource = m_blItms;            
            InitDisplay();
        }
        public override void AddItem(ItemGridData cItem)
        {
            // The device is given the node from GenItemNode, and the list stores cItem itself,
            // which has to be a ModbusRTUItemGrid for the cast to succeed.
            m_cDevice.AddItem(cItem.GenItemNode());
            m_blItms.Add((ModbusRTUItemGrid)cItem);
        }
        public override void DelItem(BindingList<RuleGridData> blRules)
        {
            List<string> strRules = new List<string>();            
            // DelRules gets the empty list along with blRules; whatever strings it leaves in
            // strRules are used below as item names to remove.
            DelRules(strRules, blRules);
            for (int i = 0; i < strRules.Count; i++)
            {
                // For each name, only the first row with that ItmName is removed, and the device
                // is told only when such a row exists. Breaking right after Remove matters:
                // continuing the foreach over a changed BindingList throws
                // InvalidOperationException.
                foreach (ModbusRTUItemGrid item in m_blItms)
                {
                    if (strRules[i].Equals(item.ItmName))
                    {
                        m_blItms.Remove(item);                        
                        m_cDevice.DelItem(strRules[i]);
                        break;
                    }
                }
            }
        }

        public override void UpdateItem(string strName, int index, ItemGridData cItem, BindingList<RuleGridData> blRules)
        {
            UpdateBase(strName, cItem, blRules);
            // index has to be within 0..Count-1, or the indexer throws; the slot is replaced by
            // the result of Clone instead of cItem, and the grid redraws that row.
            m_blItms[index] = (ModbusRTUItemGrid)cItem.Clone();
        }

        protected override void InitDisplay()
        {
            int nIndex = 0;
            foreach (DataGridViewColumn col in m_cGrid.Columns)
            {
                // Sorting is disabled on every column so the rows on screen stay in m_blItms
                // order.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Visible columns take DisplayIndex values in sequence from nIndex: ItmID 0, ItmName
            // 1, ItmAlias 2, SlaveID 3, ItmAddr 4, ItmType 5, FCode 6. When columns fill the grid,
            // the weights total 880, so ItmName and ItmAlias each take 200/880, about 23%, and
            // FCode takes 80/880, about 9%.
            m_cGrid.Columns["ItmID"].Visible = true;
            m_cGrid.Columns["ItmID"].DisplayIndex = nIndex++;
            m_cGrid.Columns["ItmID"].HeaderText = Resources.GridItmID;
            m_cGrid.Columns["ItmID"].FillWeight = 100;

            m_cGrid.Columns["ItmName"].Visible = true;
            m_cGrid.Columns["ItmName"].DisplayIndex = nIndex++;
            m_cGrid.Columns["ItmName"].HeaderText = Resources.GridItmName;
            m_cGrid.Columns["ItmName"].FillWeight = 200;

            m_cGrid.Columns["ItmAlias"].Visible = true;
            m_cGrid.Columns["ItmAlias"].DisplayIndex = nIndex++;
            m_cGrid.Columns["ItmAlias"].HeaderText = Resources.GridItmAlias;
            m_cGrid.Columns["ItmAlias"].FillWeight = 200;

            m_cGrid.Columns["SlaveID"].Visible = true;
            m_cGrid.Columns["SlaveID"].DisplayIndex = nIndex++;
            m_cGrid.Columns["SlaveID"].HeaderText = Resources.GridSlaveID;
            m_cGrid.Columns["SlaveID"].FillWeight = 100;

            m_cGrid.Columns["ItmAddr"].Visible = true;
            m_cGrid.Columns["ItmAddr"].DisplayIndex = nIndex++;
            m_cGrid.Columns["ItmAddr"].HeaderText = Resources.GridItmAddr;
            m_cGrid.Columns["ItmAddr"].FillWeight = 100;

            m_cGrid.Columns["ItmType"].Visible = true;
            m_cGrid.Columns["ItmType"].DisplayIndex = nIndex++;
            m_cGrid.Columns["ItmType"].HeaderText = Resources.GridItmType;
            m_cGrid.Columns["ItmType"].FillWeight = 100;

            m_cGrid.Columns["FCode"].Visible = true;
            m_cGrid.Columns["FCode"].DisplayIndex = nIndex++;
            m_cGrid.Columns["FCode"].HeaderText = Resources.GridFCode;
            m_cGrid.Columns["FCode"].FillWeight = 80;

            // From here on, columns are hidden but still get header text, so they read correctly
            // if made visible later. Hidden columns get no DisplayIndex and keep their generated
            // order.
            m_cGrid.Columns["Mathop"].Visible = false;
            m_cGrid.Columns["Mathop"].HeaderText = Resources.GridMathop;

            m_cGrid.Columns["MathValA"].Visible = false;
            m_cGrid.Columns["MathValA"].HeaderText = Resources.GridValA;

            m_cGrid.Columns["MathValB"].Visible = false;
            m_cGrid.Columns["MathValB"].HeaderText = Resources.GridValB;

            m_cGrid.Columns["Freq"].Visible = false;
            m_cGrid.Columns["Freq"].HeaderText = Resources.GridFreq;

            m_cGrid.Columns["RW"].Visible = false;
            m_cGrid.Columns["RW"].HeaderText = Resources.GridRW;

            m_cGrid.Columns["Edian"].Visible = false;
            m_cGrid.Columns["Edian"].HeaderText = Resources.GridEdian;

            m_cGrid.Columns["Report"].Visible = false;
            m_cGrid.Columns["Report"].HeaderText = Resources.GridReport;

            m_cGrid.Columns["AlterPost"].Visible = false;
            m_cGrid.Columns["AlterPost"].HeaderText = Resources.GridAlterPost;

            m_cGrid.Columns["BCD"].Visible = false;
            m_cGrid.Columns["BCD"].HeaderText = Resources.GridBCD;

            // A missing column name, here or above, makes the Columns indexer return null and the
            // property access throw, so each name must match a property of ModbusRTUItemGrid.
            m_cGrid.Columns["TypeTag"].Visible = false;
            m_cGrid.Columns["TypeTag"].HeaderText = Resources.GridTypeTag;

        }
    }
}
