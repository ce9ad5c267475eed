/*
 * Holds one communication channel's settings and its device list, and keeps device IDs consistent
 * as devices are added, removed or changed. The static CreateChannel overloads pick a concrete
 * channel class from a protocol string. AddDevice, DelDevice and UpdateDevice each change
 * m_lDevList and report the change to the shared DevIDUnit m_cIDs. DelDevice and UpdateDevice then
 * call SetDeviceID, which rewrites every device's DevID from m_cIDs. init gives the fields their
 * defaults, including a fresh device list and ID registry, and subclasses supply ToBinStream.
 */
using System;
using System.Collections.Generic;

namespace ElroTia.DataClass
{
    /// <summary>
    /// 通道定义
    /// </summary>
    public abstract class ChannelNode : IDataProcess<ChannelNode>
    {
        protected string m_strTag;      // 通道标签
        protected string m_strLabel;    // 自定义标签（树显示用）
        /// <summary>
        /// Returned as ChnID; init starts it at 1.
        /// </summary>
        protected byte m_byID;              // 通道ID
        protected byte m_bySeq;             // 通道序列
        protected string m_strName;         // 通道名称
        protected byte m_byDevType;         // 测量设备类型，"TRANS", "BREAK",
        //"TRANSFRMER", "DISPLAY", "KEY", "SWITCH"
        protected ushort m_ushDrvType;      // 通信协议类型:
        protected SerialConf m_cSerial;     // 串口配置，波特率，校验类型，起始位，数据位，停止位
        protected List<DeviceNode> m_lDevList;  // 设备列表
        /// <summary>
        /// Mirrors m_lDevList.Count after each add or delete; the byte cast wraps, so 256 devices
        /// would read as 0.
        /// </summary>
        protected byte m_byDevCnt;          // 设备数量
        /// <summary>
        /// Starts at 1 in init and ClearData and grows by one on each AddDevice; DelDevice does not
        /// lower it, so after three adds and one delete it is 4.
        /// </summary>
        protected uint m_uiDevIdx;          // 设备索引(设备ID号)（保证设备ID的全局唯一性）
        /// <summary>
        /// Registry of device Seq and DevID pairs; DevUID reads and writes its Seq, and SetDeviceID
        /// takes each device's new DevID from it.
        /// </summary>
        protected DevIDUnit m_cIDs;   // 设备ID号 — 序列值（此序列值包含在DeviceNode的Seq中）
        /// <summary>
        /// 导出通道的连续二进制流，跨平台同一，windows平台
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
        /// 树上显示的标签
        /// </summary>
        public string NodeLabel
        {
            get
            {
                return m_strLabel;
            }
            set
            {
                m_strLabel = value;
            }

        }
        /// <summary>
        /// 模拟量采集器uid
        /// </summary>
        public byte ChnID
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
        /// 设备UID
        /// </summary>
        public uint DevUID
        {
            get
            {
                return m_cIDs.Seq;
            }
            set
            {
                m_cIDs.Seq = value;
            }
        }
        /// <summary>
        /// 通道序列
        /// </summary>
        public byte Seq
        {
            get
            {
                return m_bySeq;
            }
            set
            {
                m_bySeq = value;
            }
        }
        /// <summary>
        /// 通道名称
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
        /// 采集设备类型
        /// </summary>
        public byte DevType
        {
            get
            {
                return m_byDevType;
            }
            set
            {
                m_byDevType = value;
            }
        }
        /// <summary>
        /// 通信协议类型
        /// </summary>
        public ushort DrvType
        {
            get
            {
                return m_ushDrvType;
            }
            set
            {
                m_ushDrvType = value;
            }
        }
        /// <summary>
        /// 串口配置，波特率，校验类型，起始位，数据位，停止位
        /// </summary>
        public SerialConf Serial
        {
            get
            {
                return m_cSerial;
            }
            set
            {
                // Copies the incoming settings into the existing SerialConf through Assign instead
                // of keeping the caller's object.
                m_cSerial.Assign(value);
            }
        }
        /// <summary>
        /// 测量设备列表
        /// </summary>
        public List<DeviceNode> DevList
        {
            get
            {
                // Returns the live list; adding to it directly skips the bookkeeping in AddDevice,
                // so DevCnt, Index and m_cIDs would not follow.
                return m_lDevList;
            }
        }
        /// <summary>
        /// 设备数量
        /// </summary>
        public byte DevCnt
        {
            get
            {
                return m_byDevCnt;
            }
        }
        /// <summary>
        /// 设备索引，自动维护序列唯一性
        /// </summary>
        public uint Index
        {
            get
            {
                return m_uiDevIdx;
            }
            set
            {
                m_uiDevIdx = value;
            }
        }
        /// <summary>
        /// 根据协议类型创建通道实例
        /// </summary>
        /// <param name="strType">协议类型</param>
        /// <returns>通道指针</returns>
        public static ChannelNode CreateChannel(string strType)
        {
            // Matching is exact and case-sensitive, so any other string, such as "modbus-rtu",
            // gives null; a null strType throws NullReferenceException.
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUChannel();
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialChannel();
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIChannel();
            }
            else if (strType.Equals("DLT645-2007"))
            {
                return new DLT6452007Channel();
            }
            else if (strType.Equals("DLT645-1997"))
            {
                return new DLT6451997Channel();
            }
            else if (strType.Equals("Mhaq-TX"))
            {
                return new MhaqTXChannel();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据协议类型创建通道实例
        /// </summary>
        /// <param name="strType">协议类型</param>
        /// <param name="bySeq">序列号</param>
        /// <returns>通道指针</returns>
        public static ChannelNode CreateChannel(string strType, byte bySeq)
        {
            // Same mapping as the overload above, passing bySeq to the chosen constructor.
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUChannel(bySeq);
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialChannel(bySeq);
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIChannel(bySeq);
            }
            else if (strType.Equals("DLT645-2007"))
            {
                return new DLT6452007Channel(bySeq);
            }
            else if (strType.Equals("DLT645-1997"))
            {
                return new DLT6451997Channel(bySeq);
            }
            else if (strType.Equals("Mhaq-TX"))
            {
                return new MhaqTXChannel(bySeq);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public virtual void ClearData()
        {
            // Returns the list and counters to their starting values; m_bySeq also goes back to 1
            // here, which init does not set.
            m_lDevList.Clear();
            m_byDevCnt = 0;
            m_uiDevIdx = 1;
            m_bySeq = 1;
        }
        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="cDev">另一个设备实例</param>
        public void AddDevice(DeviceNode cDev)
        {
            // The new device's Seq and DevID are registered in m_cIDs, so later renumbering and ID
            // checks include it.
            m_lDevList.Add(cDev);
            m_cIDs.AddDevID(cDev.Seq, cDev.DevID);  // 增加ID
            m_byDevCnt = (byte)m_lDevList.Count;
            m_uiDevIdx++;
        }
        /// <summary>
        /// 删除特定序列号的设备
        /// </summary>
        /// <param name="bySeq">序列号</param>
        public void DelDevice(uint bySeq)
        {
            // Only the first device whose Seq matches is removed and the loop stops right after
            // Remove; a Seq that matches nothing leaves everything unchanged.
            foreach (DeviceNode dev in m_lDevList)
            {
                if (bySeq == dev.Seq)
                {
                    m_lDevList.Remove(dev);
                    m_cIDs.DelDevID(bySeq); // 移除设备
                    // The count is refreshed before the remaining devices are renumbered from
                    // m_cIDs.
                    m_byDevCnt = (byte)m_lDevList.Count;
                    // 重新设置设备ID
                    SetDeviceID();
                    break;
                }
            }
        }
        /// <summary>
        /// 修改特定序列号的设备
        /// </summary>
        /// <param name="uiSeq">请求序列号</param>
        /// <param name="cDev">新配置设备数据项</param>
        public void UpdateDevice(uint uiSeq, DeviceNode cDev)
        {
            foreach (DeviceNode dev in m_lDevList)
            {
                if (uiSeq == dev.Seq)
                {
                    // The matched device takes cDev's values through its Assign, and its registry
                    // entry is changed to cDev.DevID before all devices are renumbered.
                    dev.Assign(cDev);
                    m_cIDs.UpdateDevID(uiSeq, cDev.DevID);  // 修改ID
                    // 重新设置设备ID
                    SetDeviceID();
                    break;
                }
            }
        }
        /// <summary>
        /// 设备ID合法性验证
        /// </summary>
        /// <returns>设备ID异常设备对应的序列清单</returns>
        public List<uint> DevIDList()
        {
            // The result comes straight from m_cIDs, which holds the Seq and DevID pairs passed in
            // by AddDevice, DelDevice and UpdateDevice.
            return m_cIDs.IDList();
        }
        /// <summary>
        /// 复制通道obj数据到本类
        /// </summary>
        /// <param name="obj">复制源头</param>
        public virtual void Assign(ChannelNode obj)
        {
            // Copies sequence, name, device type, protocol and serial settings; this channel keeps
            // its tag, label, channel ID, device list and ID registry.
            this.m_bySeq = obj.m_bySeq;
            this.m_strName = obj.m_strName;
            this.m_byDevType = obj.m_byDevType;
            this.m_ushDrvType = obj.m_ushDrvType;
            this.m_cSerial.Assign(obj.m_cSerial);
        }
        /// <summary>
        /// 设备修改后，设置设备ID，从小到大（唯一性），从1开始连续
        /// 查询完所有设备列表后，可调用该方法，重新设置设备ID
        /// </summary>
        public virtual void SetDeviceID()
        {
            for (int i = 0; i < m_lDevList.Count; i++)
            {
                // Each device's DevID becomes the value m_cIDs gives for its Seq, cast to byte, so
                // values above 255 wrap around.
                m_lDevList[i].DevID = (byte)m_cIDs.GetDevUID(m_lDevList[i].Seq);
            }
        }
        /// <summary>
        /// 初始化变量值
        /// </summary>
        protected virtual void init()
        {
            // Defaults: empty strings, channel ID 1, an empty device list with count 0, index 1
            // and a new DevIDUnit.
            m_strTag = "";
            m_strLabel = "";
            m_byID = 1;
            m_strName = "";
            m_lDevList = new List<DeviceNode>();
            m_byDevCnt = 0;
            m_uiDevIdx = 1;
            m_cIDs = new DevIDUnit();
        }
    }
}
