/*
 * Holds one device's settings with its data items and rules, and keeps counts, next-index counters
 * and a name list in step with those lists. The CreateDevice overloads choose a concrete device
 * class from a protocol string. Items are added, removed and updated by name, and rules by Seq.
 * m_lItmNames shadows the item names so that duplicates can be looked up. SetItemRuleID numbers
 * items and rules by list position and links each rule to its item through the item name, so its
 * result reflects the lists' order at the moment it is called.
 */
using System;
using System.Collections.Generic;

namespace ElroTia.DataClass
{
    /// <summary>
    /// 设备树描述类
    /// </summary>
    public abstract class DeviceNode : IDataProcess<DeviceNode>
    {
        protected string m_strTag;  // 类型标签值
        /// <summary>
        /// Overwritten by the owning channel's SetDeviceID; init starts it at 1.
        /// </summary>
        protected byte m_byID;      // 设备ID
        protected uint m_uiSeq;     // 设备序列
        protected string m_strName; // 设备名称
        protected List<ItemNode> m_lItmList;    // 数据项列表
        /// <summary>
        /// Kept equal to m_lItmList.Count by AddItem and DelItem; SetItemRuleID loops up to this
        /// value, so it must not exceed the list length.
        /// </summary>
        protected uint m_uiItmCnt;  // 数据项数量
        /// <summary>
        /// Starts at 1 and grows with each AddItem; DelItem does not lower it.
        /// </summary>
        protected uint m_uiItmIdx;  // 数据项索引(ID号)
        protected List<RuleNode> m_lRuleList;   // 规则项列表
        /// <summary>
        /// Set from m_lRuleList.Count through a ushort cast, so it wraps past 65535 rules;
        /// SetItemRuleID loops over rules up to this value.
        /// </summary>
        protected uint m_uiRuleCnt; // 规则项数量
        protected uint m_uiRuleIdx; // 规则项索引(ID号)
        /// <summary>
        /// One entry per added item name; DelItem removes one matching entry and UpdateItem renames
        /// every matching entry.
        /// </summary>
        protected List<string> m_lItmNames; // 数据项名称清单（用于查找重复）
        /// <summary>
        /// 导出设备的连续二进制流，跨平台同一，windows平台
        /// </summary>
        /// <param name="iSize">生成的字节流数组占用的空间</param>
        /// <returns>一个连续缓存区</returns>
        public abstract byte[] ToBinStream(out int iSize);
        /// <summary>
        /// 读取配置项类型
        /// </summary>
        public string TypeTag
        {
            get
            {
                return m_strTag;
            }
        }
        /// <summary>
        /// 设备ID
        /// </summary>
        public byte DevID
        {
            get
            {
                return m_byID;
            }
            set
            {
                m_byID = value;
            }
        }
        /// <summary>
        /// 唯一序号
        /// </summary>
        public uint Seq
        {
            get
            {
                return m_uiSeq;
            }
            set
            {
                m_uiSeq = value;
            }
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        /// <summary>
        /// 数据项列表
        /// </summary>
        public List<ItemNode> ItemList
        {
            get
            {
                return m_lItmList;
            }
        }
        /// <summary>
        /// 数据项数量
        /// </summary>
        public uint ItemCnt
        {
            get
            {
                return m_uiItmCnt;
            }
        }
        /// <summary>
        /// 数据项索引
        /// </summary>
        public uint ItemIndex
        {
            get
            {
                return m_uiItmIdx;
            }
            set
            {
                m_uiItmIdx = value;
            }
        }
        /// <summary>
        /// 规则项列表
        /// </summary>
        public List<RuleNode> RuleList
        {
            get
            {
                return m_lRuleList;
            }
        }
        /// <summary>
        /// 规则项数量
        /// </summary>
        public uint RuleCnt
        {
            get
            {
                return m_uiRuleCnt;
            }
        }
        /// <summary>
        /// 规则项索引
        /// </summary>
        public uint RuleIndex
        {
            get
            {
                return m_uiRuleIdx;
            }
            set
            {
                m_uiRuleIdx = value;
            }
        }
        /// <summary>
        /// 数据项名称列表
        /// </summary>
        public List<string> ItmNames
        {
            get
            {
                return m_lItmNames;
            }
        }
        /// <summary>
        /// 按协议类型构造DeviceNode类
        /// </summary>
        /// <param name="strType">协议类型</param>
        /// <returns>设备指针</returns>
        public static DeviceNode CreateDevice(string strType)
        {
            // The one-argument overload has no Mhaq-TX branch, so that string returns null here
            // while the overload below accepts it; unknown or differently cased strings also give
            // null.
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUDevice();
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialDevice();
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIDevice();
            }
            else if (strType.Equals("DLT645"))
            {
                return new DLT645Device();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 按协议类型构造DeviceNode类
        /// </summary>
        /// <param name="strType">协议类型</param>
        /// <param name="uiSeq">序列号</param>
        /// <returns>设备指针</returns>
        public static DeviceNode CreateDevice(string strType, uint uiSeq)
        {
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUDevice(uiSeq);
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialDevice(uiSeq);
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIDevice(uiSeq);
            }
            else if (strType.Equals("DLT645"))
            {
                return new DLT645Device(uiSeq);
            }
            else if (strType.Equals("Mhaq-TX"))
            {
                return new MhaqTXDevice(uiSeq);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public void ClearData()
        {
            // Empties rules and items, resets both counts to 0 and both indices to 1, and clears
            // the name list so it stays in step with the empty item list.
            m_lRuleList.Clear();
            m_uiRuleCnt = 0;
            m_uiRuleIdx = 1;
            m_lItmList.Clear();
            m_uiItmCnt = 0;
            m_uiItmIdx = 1;
            m_lItmNames.Clear();
        }
        /// <summary>
        /// 清除规则
        /// </summary>
        public void ClearRules()
        {
            // Only rules are reset; items, their count, index and names are untouched.
            m_lRuleList.Clear();
            m_uiRuleCnt = 0;
            m_uiRuleIdx = 1;
        }
        /// <summary>
        /// 添加一个数据项
        /// </summary>
        /// <param name="cItem">数据项</param>
        public virtual void AddItem(ItemNode cItem)
        {
            // The item's name is recorded in m_lItmNames next to it; no duplicate check is made
            // here.
            m_lItmList.Add(cItem);
            m_lItmNames.Add(cItem.Name);
            m_uiItmCnt = (uint)m_lItmList.Count;
            m_uiItmIdx++;
        }
        /// <summary>
        /// 按名称删除一个数据项
        /// </summary>
        /// <param name="name">名称</param>
        public virtual void DelItem(string name)
        {
            // Removes the first item with an exactly equal name, and one matching entry from
            // m_lItmNames; the loop ends right after Remove, and an unknown name changes nothing.
            foreach (ItemNode item in m_lItmList)
            {
                if (name.Equals(item.Name))
                {
                    m_lItmList.Remove(item);
                    m_lItmNames.Remove(name);
                    m_uiItmCnt = (uint)m_lItmList.Count;
                    break;
                }
            }
        }
        /// <summary>
        /// 按名称修改一个数据项
        /// </summary>
        /// <param name="name">待修改名称</param>
        /// <param name="cItem">新数据项</param>
        public virtual void UpdateItem(string name, ItemNode cItem)
        {
            // Only the first item with the old name takes cItem's values, through that item's
            // Assign.
            foreach (ItemNode item in m_lItmList)
            {
                if (name.Equals(item.Name))
                {
                    item.Assign(cItem);
                    break;
                }
            }
            // Every entry equal to the old name is renamed to cItem.Name, even if no item matched
            // above; renaming "T1" to "T2" turns ["T1", "P"] into ["T2", "P"].
            for (int i = 0; i < m_lItmNames.Count; i++)
            {
                if (name.Equals(m_lItmNames[i]))
                {
                    m_lItmNames[i] = cItem.Name;
                }
            }
        }
        /// <summary>
        /// 添加一个设备的规则项
        /// </summary>
        /// <param name="cRule">规则项</param>
        public virtual void AddRule(RuleNode cRule)
        {
            m_lRuleList.Add(cRule);
            m_uiRuleCnt = (ushort)m_lRuleList.Count;
            // The index only grows; DelRule does not lower it.
            m_uiRuleIdx++;
        }
        /// <summary>
        /// 按序列删除一个规则项
        /// </summary>
        /// <param name="ushSeq">序列</param>
        public virtual void DelRule(ushort ushSeq)
        {
            // Removes only the first rule with the given Seq, then stops; an unmatched Seq changes
            // nothing.
            foreach (RuleNode rule in m_lRuleList)
            {
                if (ushSeq == rule.Seq)
                {
                    m_lRuleList.Remove(rule);
                    m_uiRuleCnt = (ushort)m_lRuleList.Count;
                    break;
                }
            }
        }
        /// <summary>
        /// 设置规则项对应的数据项ID
        /// </summary>
        public virtual void SetItemRuleID()
        {
            // 假设ID从1开始且连续
            for (int i = 0; i < m_uiItmCnt; i++)
            {
                // Items are numbered 1, 2, 3 by list position, overwriting earlier IDs; with items
                // [A, B], A gets 1 and B gets 2.
                m_lItmList[i].ItemID = (ushort)(i + 1);
            }
            for (int i = 0; i < m_uiRuleCnt; i++)
            {
                // Rules are numbered the same way, and each rule's ItmID is copied from the first
                // item whose name equals its ItmName; with the items above, a rule naming B gets
                // ItmID 2. Items are numbered first so that the copied IDs are the new ones, and a
                // rule that names no item keeps its old ItmID.
                m_lRuleList[i].RuleID = (ushort)(i + 1);
                foreach (ItemNode item in m_lItmList)
                {
                    if (m_lRuleList[i].ItmName.Equals(item.Name))
                    {
                        m_lRuleList[i].ItmID = item.ItemID;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 修改规则项
        /// </summary>
        /// <param name="ushReq">请求序列值</param>
        /// <param name="cRule">规则项</param>
        public virtual void UpdateRule(ushort ushReq, RuleNode cRule)
        {
            foreach (RuleNode rule in m_lRuleList)
            {
                if (ushReq == rule.Seq)
                {
                    // Only the first rule with Seq equal to ushReq is overwritten, through its
                    // Assign.
                    rule.Assign(cRule);
                    break;
                }
            }
        }
        /// <summary>
        /// 复制设备类obj到本类
        /// </summary>
        /// <param name="obj">复制源头</param>
        public virtual void Assign(DeviceNode obj)
        {
            // Copies the tag, sequence and name only; the ID, the item and rule lists, their
            // counts and their indices stay as they are.
            this.m_strTag = obj.TypeTag;
            this.m_uiSeq = obj.Seq;
            this.m_strName = obj.Name;
        }
        /// <summary>
        /// 初始化变量值
        /// </summary>
        protected virtual void init()
        {
            // Defaults: ID 1, an empty name, zero counts, indices at 1 and three new empty lists.
            m_byID = 1;
            m_strName = "";
            m_uiItmCnt = m_uiRuleCnt = 0;
            m_uiItmIdx = m_uiRuleIdx = 1;
            m_lItmList = new List<ItemNode>();
            m_lRuleList = new List<RuleNode>();
            m_lItmNames = new List<string>();
        }
    }
}
