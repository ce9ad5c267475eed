/*
 * Shows a device's items in a DataGridView as FXSerialItemGrid rows and keeps the device and the
 * bound list in step. InitGridView builds one row per ItemNode of the device, binds the list, then
 * lays out the columns. AddItem, DelItem and UpdateItem change the device and the BindingList
 * together, and the grid redraws from the list's change notifications. InitGridView must run
 * before the others, because InitDisplay looks up columns that exist only once the grid is bound.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Windows.Forms;

using ElroTia.Properties;
using ElroTia.DataClass;

namespace ElroTia.Item
{
    public class FXSerialGridView : ItemGridView
    {
        /// <summary>
        /// Only stores the grid, a new empty list and the device in the inherited fields; nothing
        /// is bound or shown until InitGridView.
        /// </summary>
        public FXSerialGridView(DataGridView cGrid, DeviceNode cDevice)
        {
            m_cGrid = cGrid;
            m_blItms = new BindingList<FXSerialItemGrid>();
            m_cDevice = cDevice;
        }

        public override void InitGridView()
        {
            foreach (ItemNode item in m_cDevice.ItemList)
            {
                // CreateGridData is typed to return the base row type, so the cast needs an
                // FXSerialItemGrid for every node or it throws InvalidCastException.
                m_blItms.Add((FXSerialItemGrid)FXSerialItemGrid.CreateGridData(item));
            }
            // Binding comes before InitDisplay because the grid generates its columns from the
            // bound type, and InitDisplay reaches them by property name.
            m_cGrid.DataSource = m_blItms;
            InitDisplay();
        }
        public override void AddItem(ItemGridData cItem)
        {
            // The device receives the node built by GenItemNode, while the list keeps cItem
            // itself, which must be an FXSerialItemGrid.
            m_cDevice.AddItem(cItem.GenItemNode());
            m_blItms.Add((FXSerialItemGrid)cItem);
        }
        public override void DelItem(BindingList<RuleGridData> blRules)
        {
            List<string> strRules = new List<string>();
            // DelRules is handed the empty list and blRules; each string left in strRules is then
            // treated as the name of an item to delete.
            DelRules(strRules, blRules);
            for (int i = 0; i < strRules.Count; i++)
            {
                // Per name, only the first row whose ItmName matches is removed. The break after
                // Remove is needed because moving on in a foreach over a BindingList after
                // changing it throws InvalidOperationException.
                foreach (FXSerialItemGrid item in m_blItms)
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
            // index must lie in 0..Count-1 or the BindingList indexer throws; the slot gets what
            // Clone returns rather than cItem, and the assignment refreshes that grid row.
            m_blItms[index] = (FXSerialItemGrid)cItem.Clone();
        }

        protected override void InitDisplay()
        {
            int nIndex = 0;
            foreach (DataGridViewColumn col in m_cGrid.Columns)
            {
                // With sorting off on every column, the order on screen stays the order of
                // m_blItms.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Each visible column takes the next DisplayIndex from nIndex: ItmID 0, ItmName 1,
            // ItmAlias 2, ItmAddr 3, ItmType 4, Freq 5, RW 6, Report 7. FillWeight is relative:
            // when columns fill the grid, the weights total 960, so ItmName gets 200/960, about
            // 21%. A name with no column makes the indexer return null and the access throw.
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

            m_cGrid.Columns["ItmAddr"].Visible = true;
            m_cGrid.Columns["ItmAddr"].DisplayIndex = nIndex++;
            m_cGrid.Columns["ItmAddr"].HeaderText = Resources.GridItmAddr;
            m_cGrid.Columns["ItmAddr"].FillWeight = 100;

            m_cGrid.Columns["ItmType"].Visible = true;
            m_cGrid.Columns["ItmType"].DisplayIndex = nIndex++;
            m_cGrid.Columns["ItmType"].HeaderText = Resources.GridItmType;
            m_cGrid.Columns["ItmType"].FillWeight = 100;

            m_cGrid.Columns["Freq"].Visible = true;
            m_cGrid.Columns["Freq"].DisplayIndex = nIndex++;
            m_cGrid.Columns["Freq"].HeaderText = Resources.GridFreq;
            m_cGrid.Columns["Freq"].FillWeight = 100;

            m_cGrid.Columns["RW"].Visible = true;
            m_cGrid.Columns["RW"].DisplayIndex = nIndex++;
            m_cGrid.Columns["RW"].HeaderText = Resources.GridRW;
            m_cGrid.Columns["RW"].FillWeight = 80;

            m_cGrid.Columns["Report"].Visible = true;
            m_cGrid.Columns["Report"].DisplayIndex = nIndex++;
            m_cGrid.Columns["Report"].HeaderText = Resources.GridReport;
            m_cGrid.Columns["Report"].FillWeight = 80;

            // TypeTag stays in the grid but hidden; it gets a header text but no DisplayIndex, so
            // it keeps its generated position.
            m_cGrid.Columns["TypeTag"].Visible = false;
            m_cGrid.Columns["TypeTag"].HeaderText = Resources.GridTypeTag;

        }
    }
}
