/*
 * Base for the per-protocol item tables. CreateGridView picks a subclass from the device's
 * TypeTag, and the shared members work on the item list, the DataGridView and the DeviceNode.
 * UpdateBase handles a rename and repoints rules that referenced the old name. DelRules drops
 * every rule tied to a selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ElroTia.DataClass;

namespace ElroTia.Item
{
    // Item数据表控件类
    public abstract class ItemGridView
    {
        protected DataGridView m_cGrid;
        /// <summary>
        /// Declared dynamic, so Count, Clear, indexing and enumeration are bound at run time
        /// against whatever list is stored here.
        /// </summary>
        protected dynamic m_blItms;
        protected DeviceNode m_cDevice;
        // 初始化表格显示，用于多态
        protected abstract void InitDisplay();
        // 初始化Device表控件
        public abstract void InitGridView();
        // 插入一行数据到控件
        public abstract void AddItem(ItemGridData cItem);
        // 删除所有选中行
        public abstract void DelItem(BindingList<RuleGridData> blRules);
        // 更新一行数据
        public abstract void UpdateItem(string strName, int index, ItemGridData cItem, BindingList<RuleGridData> blRules);
        // 创建DGV
        public static ItemGridView CreateGridView(DataGridView cGrid, DeviceNode cDevice)
        {
            if (cDevice.TypeTag.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUGridView(cGrid, cDevice);
            }
            else if (cDevice.TypeTag.Equals("FX-SERIAL"))
            {
                return new FXSerialGridView(cGrid, cDevice);
            }
            else if (cDevice.TypeTag.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIGridView(cGrid, cDevice);
            }
            else if (cDevice.TypeTag.Equals("DLT645"))
            {
                return new DLT6452007GridView(cGrid, cDevice);
            }
            else if (cDevice.TypeTag.Equals("Mhaq-TX"))
            {
                return new MhaqTXGridView(cGrid, cDevice);
            }
            // Unknown tags yield null, so callers must check the result before using it.
            return null;
        }

        public int Count
        { get { return m_blItms.Count; } }
        // 获取表格List
        public virtual List<ItemGridData> GetGridList()
        {
            // Copies the list but not the items, so edits to entries still reach the objects shown
            // in the grid.
            return new List<ItemGridData>(m_blItms);
        }
        // 清空控件显示
        public virtual void ClearGrid(bool bFlag = true)
        {
            m_blItms.Clear();
            if (bFlag)
            {
                // Passing false keeps the grid bound to the now-empty list.
                m_cGrid.DataSource = null;
            }
        }
        // 清空表格数据
        public virtual void ClearAll(bool bFlag = true)
        {
            ClearGrid(bFlag);
            m_cDevice.ClearData();
        }
        // 根据索引返回ItemGridData的引用
        public virtual ItemGridData GetItemAt(int index)
        {
            return m_blItms[index];
        }
        // 更新item及联动表格
        protected virtual void UpdateBase(String strName, ItemGridData cItem, BindingList<RuleGridData> blRules)
        {
            // strName is the name before the edit. Rules whose ItemRef still equals it are renamed
            // to cItem.ItmName and saved again in the device under their parsed RuleID.
            m_cDevice.UpdateItem(strName, cItem.GenItemNode());
            foreach (RuleGridData cRule in blRules)
            {
                if (strName.Equals(cRule.ItemRef))
                {
                    cRule.ItemRef = cItem.ItmName;
                    m_cDevice.UpdateRule(UInt16.Parse(cRule.RuleID), cRule.GenRuleNode());
                }
            }
        }
        // 删除rules
        protected virtual void DelRules(List<string> ls, BindingList<RuleGridData> blRules)
        {
            // Appends the names of the selected rows to the caller's list, skipping the grid's
            // new-entry row.
            foreach (DataGridViewRow cRow in m_cGrid.SelectedRows)
            {
                if (!cRow.IsNewRow)
                    ls.Add(cRow.Cells["ItmName"].Value.ToString());
            }
            List<string> RuleList = new List<string>();
            foreach (RuleGridData cRule in blRules)
            {
                if (ls.Contains(cRule.ItemRef))
                {
                    RuleList.Add(cRule.RuleID);
                }
            }
            // Rules are removed in a separate pass because a BindingList cannot change while
            // foreach walks it, and break ends each inner loop right after Remove. For example,
            // with rules 1 on A, 2 on C and 3 on B, selecting A and B deletes rules 1 and 3.
            for (int i = 0; i < RuleList.Count; i++)
            {
                foreach (RuleGridData cRule in blRules)
                {
                    if (RuleList[i].Equals(cRule.RuleID))
                    {
                        blRules.Remove(cRule);
                        m_cDevice.DelRule(UInt16.Parse(RuleList[i]));
                        break;
                    }
                }
            }
        }
    }
}
