/*
 * Shows a DLT645 device's items in a WinForms DataGridView and keeps the grid's list and the
 * device's item list in step. The constructor takes the grid and device. InitGridView turns each
 * ItemNode into a DLT645ItemGrid row, binds the rows and then lays out the columns. AddItem,
 * DelItem and UpdateItem change the device and the bound BindingList together, so the grid
 * refreshes through binding and not by redrawing.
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

    public class DLT6452007GridView : ItemGridView
    {
        /// <summary>
        /// Only stores the grid and device and starts an empty row list; nothing is bound until
        /// InitGridView runs.
        /// </summary>
        public DLT6452007GridView(DataGridView cGrid, DeviceNode cDevice)
        {
            this.m_cGrid = cGrid;
            this.m_blItms = new BindingList<DLT645ItemGrid>();
            this.m_cDevice = cDevice;
        }

        public override void InitGridView()
        {
            foreach (ItemNode node in this.m_cDevice.ItemList)
            {
                // The cast requires CreateGridData to return a DLT645ItemGrid for every node of
                // this device; any other row type throws InvalidCastException.
                this.m_blItms.Add((DLT645ItemGrid) ItemGridData.CreateGridData(node));
            }
            this.m_cGrid.DataSource = this.m_blItms;
            // InitDisplay looks columns up by bound property name, so it has to run after
            // DataSource is set, once those columns exist.
            this.InitDisplay();
        }

        public override void AddItem(ItemGridData cItem)
        {
            // The device receives the node built from cItem before the cast below, so cItem must
            // be a DLT645ItemGrid.
            this.m_cDevice.AddItem(cItem.GenItemNode());
            this.m_blItms.Add((DLT645ItemGrid) cItem);
        }

        public override void DelItem(BindingList<RuleGridData> blRules)
        {
            List<string> list = new List<string>();
            // DelRules fills list with item names; each name then removes its first matching row
            // and the device item of that name.
            this.DelRules(list, blRules);
            for (int i = 0; i < list.Count; i++)
            {
                using (IEnumerator<DLT645ItemGrid> enumerator = this.m_blItms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        DLT645ItemGrid current = enumerator.Current;
                        // Names are matched by exact, case-sensitive string equality against
                        // ItmName.
                        if (!list[i].Equals(current.ItmName)) continue;
                        this.m_blItms.Remove(current);
                        this.m_cDevice.DelItem(list[i]);
                        // Leaving the loop right after Remove is required: advancing an enumerator
                        // over a BindingList that has just changed throws
                        // InvalidOperationException. It also means only the first row with a
                        // duplicate name is removed per entry.
                        break;
                    }
                }
            }
        }

        protected override void InitDisplay()
        {
            // num hands out consecutive DisplayIndex values, so the eight visible columns appear
            // in the order set below, 0 to 7.
            int num = 0;
            foreach (DataGridViewColumn column in this.m_cGrid.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // A name missing from the bound type makes the indexer return null and this line
            // throw.
            this.m_cGrid.Columns["ItmID"].Visible = true;
            this.m_cGrid.Columns["ItmID"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmID"].HeaderText = Resources.GridItmID;
            // FillWeight values are relative: under fill sizing, ItmName's 170 makes it 1.7 times
            // as wide as ItmID's 100, and Report's 50 half as wide.
            this.m_cGrid.Columns["ItmID"].FillWeight = 100f;
            this.m_cGrid.Columns["ItmName"].Visible = true;
            this.m_cGrid.Columns["ItmName"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmName"].HeaderText = Resources.GridItmName;
            this.m_cGrid.Columns["ItmName"].FillWeight = 170f;
            this.m_cGrid.Columns["ItmAlias"].Visible = true;
            this.m_cGrid.Columns["ItmAlias"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmAlias"].HeaderText = Resources.GridItmAlias;
            this.m_cGrid.Columns["ItmAlias"].FillWeight = 170f;
            this.m_cGrid.Columns["ItmAddr"].Visible = true;
            // This column's header comes from GridAddrField, not GridItmAddr.
            this.m_cGrid.Columns["ItmAddr"].HeaderText = Resources.GridAddrField;
            this.m_cGrid.Columns["ItmAddr"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmAddr"].FillWeight = 100f;
            this.m_cGrid.Columns["DataCode"].Visible = true;
            this.m_cGrid.Columns["DataCode"].DisplayIndex = num++;
            this.m_cGrid.Columns["DataCode"].HeaderText = Resources.GridDataCode;
            this.m_cGrid.Columns["DataCode"].FillWeight = 100f;
            this.m_cGrid.Columns["ItmType"].Visible = true;
            this.m_cGrid.Columns["ItmType"].DisplayIndex = num++;
            this.m_cGrid.Columns["ItmType"].HeaderText = Resources.GridItmType;
            this.m_cGrid.Columns["ItmType"].FillWeight = 100f;
            this.m_cGrid.Columns["Freq"].Visible = true;
            this.m_cGrid.Columns["Freq"].DisplayIndex = num++;
            this.m_cGrid.Columns["Freq"].HeaderText = Resources.GridFreq;
            this.m_cGrid.Columns["Freq"].FillWeight = 100f;
            this.m_cGrid.Columns["Report"].Visible = true;
            this.m_cGrid.Columns["Report"].DisplayIndex = num++;
            this.m_cGrid.Columns["Report"].HeaderText = Resources.GridReport;
            this.m_cGrid.Columns["Report"].FillWeight = 50f;
            // Columns from here on stay bound but hidden; they get header text but no
            // DisplayIndex.
            this.m_cGrid.Columns["Edian"].Visible = false;
            this.m_cGrid.Columns["Edian"].HeaderText = Resources.GridEdian;
            this.m_cGrid.Columns["Mathop"].Visible = false;
            this.m_cGrid.Columns["Mathop"].HeaderText = Resources.GridMathop;
            this.m_cGrid.Columns["MathValA"].Visible = false;
            this.m_cGrid.Columns["MathValA"].HeaderText = Resources.GridValA;
            this.m_cGrid.Columns["MathValB"].Visible = false;
            this.m_cGrid.Columns["MathValB"].HeaderText = Resources.GridValB;
            this.m_cGrid.Columns["AlterPost"].Visible = false;
            this.m_cGrid.Columns["AlterPost"].HeaderText = Resources.GridAlterPost;
            this.m_cGrid.Columns["RW"].Visible = false;
            this.m_cGrid.Columns["RW"].HeaderText = Resources.GridRW;
            this.m_cGrid.Columns["TypeTag"].Visible = false;
            this.m_cGrid.Columns["TypeTag"].HeaderText = Resources.GridTypeTag;
        }

        public override void UpdateItem(string strName, int index, ItemGridData cItem, BindingList<RuleGridData> blRules)
        {
            this.UpdateBase(strName, cItem, blRules);
            // Assigning by index raises a change notification, so the grid redraws that row. index
            // must lie in 0 to Count-1, and the row gets the result of Clone, not cItem itself.
            this.m_blItms[index] = (DLT645ItemGrid) cItem.Clone();
        }
    }
}
