/*
 * Shows a Siemens PPI device's items in a WinForms DataGridView and keeps the bound list and the
 * device's item list in step. InitGridView builds SiemensPPIItemGrid rows from the device's
 * ItemNodes, binds them and lays out the columns. AddItem, DelItem and UpdateItem apply each
 * change to both the device and the BindingList.
 */
namespace ElroTia.Item
{
    using global::ElroTia;
    using global::ElroTia.DataClass;
    using global::ElroTia.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SiemensPPIGridView : ItemGridView
    {
        public SiemensPPIGridView(DataGridView cGrid, DeviceNode cDevice)
        {
            this.m_cGrid = cGrid;
            this.m_blItms = new BindingList<SiemensPPIItemGrid>();
            this.m_cDevice = cDevice;
        }

        public override void InitGridView()
        {
            foreach (ItemNode node in this.m_cDevice.ItemList)
            {
                // The cast requires CreateGridData to return a SiemensPPIItemGrid for every node
                // here.
                this.m_blItms.Add((SiemensPPIItemGrid) ItemGridData.CreateGridData(node));
            }
            this.m_cGrid.DataSource = this.m_blItms;
            // Column lookups by name in InitDisplay depend on DataSource having been set first.
            this.InitDisplay();
        }

        public override void AddItem(ItemGridData cItem)
        {
            // The node reaches the device before cItem is cast, so cItem must be a
            // SiemensPPIItemGrid.
            this.m_cDevice.AddItem(cItem.GenItemNode());
            this.m_blItms.Add((SiemensPPIItemGrid) cItem);
        }

        public override void DelItem(BindingList<RuleGridData> blRules)
        {
            List<string> list = new List<string>();
            // Each name that DelRules puts in list removes the first row whose ItmName equals it
            // exactly, plus the device item of that name.
            this.DelRules(list, blRules);
            for (int i = 0; i < list.Count; i++)
            {
                using (IEnumerator<SiemensPPIItemGrid> enumerator = this.m_blItms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        SiemensPPIItemGrid current = enumerator.Current;
                        if (!list[i].Equals(current.ItmName)) continue;
                        this.m_blItms.Remove(current);
                        this.m_cDevice.DelItem(list[i]);
                        // Stop enumerating as soon as the list has changed, or the next MoveNext
                        // throws.
                        break;
                    }
                }
            }
        }

        protected override void InitDisplay()
        {
            // Visible columns get DisplayIndex 0 to 7 in the order below.
            int num = 0;
            foreach (DataGridViewColumn column in this.m_cGrid.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.m_cGrid.Columns["ItmID"].Visible = true;
            this.m_cGrid.Columns["ItmID"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmID"].HeaderText = Resources.GridItmID;
            this.m_cGrid.Columns["ItmID"].FillWeight = 100f;
            this.m_cGrid.Columns["ItmName"].Visible = true;
            this.m_cGrid.Columns["ItmName"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmName"].HeaderText = Resources.GridItmName;
            // Name and alias use weight 200 against 100 for ID, so under fill sizing each is twice
            // as wide. RW and Report at 80 are the narrowest.
            this.m_cGrid.Columns["ItmName"].FillWeight = 200f;
            this.m_cGrid.Columns["ItmAlias"].Visible = true;
            this.m_cGrid.Columns["ItmAlias"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmAlias"].HeaderText = Resources.GridItmAlias;
            this.m_cGrid.Columns["ItmAlias"].FillWeight = 200f;
            this.m_cGrid.Columns["ItmAddr"].Visible = true;
            this.m_cGrid.Columns["ItmAddr"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmAddr"].HeaderText = Resources.GridItmAddr;
            this.m_cGrid.Columns["ItmAddr"].FillWeight = 100f;
            this.m_cGrid.Columns["ItmType"].Visible = true;
            this.m_cGrid.Columns["ItmType"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmType"].HeaderText = Resources.GridItmType;
            this.m_cGrid.Columns["ItmType"].FillWeight = 100f;
            this.m_cGrid.Columns["Freq"].Visible = true;
            this.m_cGrid.Columns["Freq"].DisplayIndex = num++;
            this.m_cGrid.Columns["Freq"].HeaderText = Resources.GridFreq;
            this.m_cGrid.Columns["Freq"].FillWeight = 100f;
            // Unlike the DLT645 view, RW is shown here, ahead of Report.
            this.m_cGrid.Columns["RW"].Visible = true;
            this.m_cGrid.Columns["RW"].DisplayIndex = num++;
            this.m_cGrid.Columns["RW"].HeaderText = Resources.GridRW;
            this.m_cGrid.Columns["RW"].FillWeight = 80f;
            this.m_cGrid.Columns["Report"].Visible = true;
            this.m_cGrid.Columns["Report"].DisplayIndex = num++;
            this.m_cGrid.Columns["Report"].HeaderText = Resources.GridReport;
            this.m_cGrid.Columns["Report"].FillWeight = 80f;
            // TypeTag stays bound but hidden and keeps no display position.
            this.m_cGrid.Columns["TypeTag"].Visible = false;
            this.m_cGrid.Columns["TypeTag"].HeaderText = Resources.GridTypeTag;
        }

        public override void UpdateItem(string strName, int index, ItemGridData cItem, BindingList<RuleGridData> blRules)
        {
            this.UpdateBase(strName, cItem, blRules);
            // The row at index is replaced with the result of Clone, so a change to cItem
            // afterwards does not reach the list. index must be in range.
            this.m_blItms[index] = (SiemensPPIItemGrid) cItem.Clone();
        }
    }
}
