/*
 * Binds a device's items to a WinForms grid as MhaqTXItemGrid rows and keeps the device and the
 * bound list in step. InitGridView converts each ItemNode of the device into a row, binds the
 * list, then lays out the columns. AddItem, DelItem and UpdateItem change the device's item list
 * and the bound list together, so the grid shows changes without being rebound.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using ElroTia.Properties;
using ElroTia.DataClass;

namespace ElroTia.Item
{
	public class MhaqTXGridView : ItemGridView
	{
		public MhaqTXGridView(DataGridView cGrid, DeviceNode cDevice)
		{
			m_cGrid = cGrid;
			m_blItms = new BindingList<MhaqTXItemGrid>();
			m_cDevice = cDevice;
		}

		public override void InitGridView()
		{
			foreach (ItemNode cItem in m_cDevice.ItemList)
			{
				// The cast throws InvalidCastException if CreateGridData returns any other grid
				// type for an item.
				m_blItms.Add((MhaqTXItemGrid)ItemGridData.CreateGridData(cItem));
			}

			// InitDisplay runs only after binding, because it looks up columns by the names of the
			// bound row properties.
			m_cGrid.DataSource = m_blItms;

			InitDisplay();
		}

		public override void AddItem(ItemGridData cItem)
		{
			// The device receives a node generated from the row before the row becomes visible in
			// the grid.
			m_cDevice.AddItem(cItem.GenItemNode());
			m_blItms.Add((MhaqTXItemGrid)cItem);
		}

		public override void DelItem(BindingList<RuleGridData> blRules)
		{
			List<string> listItemNames = new List<string>();

			// listItemNames starts empty, so only names that DelRules adds to it are removed
			// below.
			DelRules(listItemNames, blRules);

			for (int nIndex = 0; nIndex < listItemNames.Count; nIndex++)
			{
				foreach (MhaqTXItemGrid cItem in m_blItms)
				{
					if (listItemNames[nIndex].Equals(cItem.ItmName))
					{
						// The break after Remove matters. Continuing the foreach over a list that
						// has just changed would throw InvalidOperationException.
						m_blItms.Remove(cItem);
						m_cDevice.DelItem(listItemNames[nIndex]);
						break;
					}
				}
			}
		}

		public override void UpdateItem(string strName, int index, ItemGridData cItem, BindingList<RuleGridData> blRules)
		{
			UpdateBase(strName, cItem, blRules);

			// The slot receives the result of Clone() rather than cItem itself.
			m_blItms[index] = (MhaqTXItemGrid)cItem.Clone();
		}

		protected override void InitDisplay()
		{
			int iCol = 0;

			foreach (DataGridViewColumn column in m_cGrid.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			m_cGrid.Columns["ItmID"].Visible = true;
			// iCol advances only for visible columns, giving display indices 0 to 7 from ItmID
			// through Report. Hidden columns keep their default position.
			m_cGrid.Columns["ItmID"].DisplayIndex = iCol++;
			m_cGrid.Columns["ItmID"].HeaderText = Resources.GridItmID;
			m_cGrid.Columns["ItmID"].FillWeight = 100;

			m_cGrid.Columns["ItmName"].Visible = true;
			m_cGrid.Columns["ItmName"].DisplayIndex = iCol++;
			m_cGrid.Columns["ItmName"].HeaderText = Resources.GridItmName;
			// FillWeight is relative, so in fill mode ItmName takes twice the width of a
			// weight-100 column.
			m_cGrid.Columns["ItmName"].FillWeight = 200;

			m_cGrid.Columns["ItmAlias"].Visible = true;
			m_cGrid.Columns["ItmAlias"].DisplayIndex = iCol++;
			m_cGrid.Columns["ItmAlias"].HeaderText = Resources.GridItmAlias;
			m_cGrid.Columns["ItmAlias"].FillWeight = 200;

			m_cGrid.Columns["ItmAddr"].Visible = true;
			m_cGrid.Columns["ItmAddr"].DisplayIndex = iCol++;
			m_cGrid.Columns["ItmAddr"].HeaderText = Resources.GridItmAddr;
			m_cGrid.Columns["ItmAddr"].FillWeight = 100;

			m_cGrid.Columns["ItmType"].Visible = true;
			m_cGrid.Columns["ItmType"].DisplayIndex = iCol++;
			m_cGrid.Columns["ItmType"].HeaderText = Resources.GridItmType;
			m_cGrid.Columns["ItmType"].FillWeight = 100;

			m_cGrid.Columns["Mathop"].Visible = false;
			m_cGrid.Columns["Mathop"].HeaderText = Resources.GridMathop;

			m_cGrid.Columns["MathValA"].Visible = false;
			m_cGrid.Columns["MathValA"].HeaderText = Resources.GridValA;

			m_cGrid.Columns["MathValB"].Visible = false;
			m_cGrid.Columns["MathValB"].HeaderText = Resources.GridValB;

			m_cGrid.Columns["Freq"].Visible = true;
			m_cGrid.Columns["Freq"].DisplayIndex = iCol++;
			m_cGrid.Columns["Freq"].HeaderText = Resources.GridFreq;
			m_cGrid.Columns["Freq"].FillWeight = 100;

			m_cGrid.Columns["RW"].Visible = true;
			m_cGrid.Columns["RW"].DisplayIndex = iCol++;
			m_cGrid.Columns["RW"].HeaderText = Resources.GridRW;
			m_cGrid.Columns["RW"].FillWeight = 80;

			m_cGrid.Columns["Report"].Visible = true;
			m_cGrid.Columns["Report"].DisplayIndex = iCol++;
			m_cGrid.Columns["Report"].HeaderText = Resources.GridReport;
			m_cGrid.Columns["Report"].FillWeight = 80;

			m_cGrid.Columns["TypeTag"].Visible = false;
			m_cGrid.Columns["TypeTag"].HeaderText = Resources.GridTypeTag;
		}
	}
}
