/*
 * The editable grid row for an FX-SERIAL point, kept as strings, with a backing FXSerialItem in
 * m_cItem. The sequence constructor makes a new backing item with default type, frequency and
 * report values. The item constructor wraps an existing item. GenItemNode pushes the row's values
 * into the backing item. ToStrArr produces the row's CSV fields.
 */
using System;
using System.Collections.Generic;
using ElroTia.Config;

namespace ElroTia.DataClass
{
    /// <summary>
    /// FX-SERIAL协议配置数据项
    /// </summary>
    /// <version>1.0 2016/11/03 : 初始版本</version>
    public class FXSerialItemGrid : ItemGridData
    {       
        /// <summary>
        /// 生成构造函数
        /// </summary>
        public FXSerialItemGrid()
        {
            init();
        }
        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="uiSeq">FX-SERIAL协议配置数据项配置序号</param>
        public FXSerialItemGrid(uint uiSeq)
        {
            init();
            // A new backing item is made for this sequence number; the grid fields below then hold
            // its display defaults.
            m_cItem = ItemNode.CreateItem("FX-SERIAL", uiSeq);
            ItmID = uiSeq.ToString();
            ItmType = s_dicType[0x01];
            Freq = SESettings.Default.ItemFreq.ToString();
            Report = true;
        }
        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="cItem">FX-SERIAL协议配置数据项数据结构</param>
        public FXSerialItemGrid(FXSerialItem cItem)
        {
            // Wraps the given item itself, so later GenItemNode calls write into that same object.
            init(cItem);
        }

        /// <summary>
        /// 读写地址
        /// </summary>
        public String ItmAddr
        {
            get;
            set;
        }
        /// <summary>
        /// 生成配置数据项数据结构
        /// </summary>
        /// <returns>配置数据项数据结构</returns>
        public override ItemNode GenItemNode()
        {
            // The base fills the shared fields first, then the address is copied. The returned
            // node is m_cItem itself, not a new copy.
            base.GenItemNode();
            ((FXSerialItem)m_cItem).Addr = ItmAddr;
            return (FXSerialItem)m_cItem;
        }
        /// <summary>
        /// 转换成存储点表的存储结构，用于点表存储转换
        /// </summary>
        /// <returns>存储结构</returns>
        public override List<string> ToStrArr()
        {
            // m_lAttr is reused, so the list from a previous call is cleared and refilled. Callers
            // must copy it if they keep it. The seven values match GenGridData's columns 1 to 7;
            // the ID is not included.
            m_lAttr.Clear();

            m_lAttr.Add(ItmName.ToString());
            m_lAttr.Add(ItmAlias.ToString());

            m_lAttr.Add(ItmAddr.ToString());
            m_lAttr.Add(ItmType.ToString());
            m_lAttr.Add(Freq.ToString());
            m_lAttr.Add((Report == true)?"1" : "0");
            m_lAttr.Add((RW == true) ? "1" : "0");

            return m_lAttr;
        }
        /// <summary>
        /// 深复制
        /// </summary>
        /// <returns>复制后的新对象</returns>
        public override object Clone()
        {
            // A member-wise copy is passed to DeepCopy, so the result does not share the copied
            // parts with this row.
            return DeepCopy((ItemGridData)this.MemberwiseClone());
        }
        protected override void init()
        {
            base.init();
            TypeTag = "FX-SERIAL";
            // The address starts as "" so that ToStrArr's ToString call has a value.
            ItmAddr = "";
            Report = true;
        }
        protected override void init(ItemNode cItem)
        {
            base.init(cItem);
            ItmAddr = ((FXSerialItem)cItem).Addr;
            // The given item becomes the backing node after the base and address fields are read
            // from it.
            m_cItem = cItem;
        }
    }
}
