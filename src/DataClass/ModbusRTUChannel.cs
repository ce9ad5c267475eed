/*
 * Holds one MODBUS RTU channel: serial settings plus reply, inter-frame and send timeouts and a
 * buffer size, all 16-bit. init sets the defaults. ToBinStream writes the channel header, the
 * serial block and the four 16-bit values, then the device count and every device after
 * SetDeviceID. Assign copies the base fields and then the four values.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace ElroTia.DataClass
{
    /// <summary>
    /// MODBUS RTU协议通道
    /// </summary>
    /// <version>1.0 : 重构</version>
    public class ModbusRTUChannel : ChannelNode
    {
        /// <summary>
        /// The reply, inter-frame and send timeouts, then the buffer size. Each is 16 bits and is
        /// written low byte first after the serial block.
        /// </summary>
        private UInt16 m_ushRpyTime;
        private UInt16 m_ushBitTime;
        private UInt16 m_ushSndTime;
        private UInt16 m_ushBuff;

        public ModbusRTUChannel()
        {
            init();
            m_bySeq = 1;
        }
        public ModbusRTUChannel(byte bySeq)
        {
            init();
            m_bySeq = bySeq;
        }
        ~ModbusRTUChannel()
        {
            ClearData();
        }

        /// <summary>
        /// 接收超时（200 ms);
        /// </summary>
        public UInt16 RpyTimeout
        {
            get { return m_ushRpyTime; }
            set { m_ushRpyTime = value; }
        }
        /// <summary>
        /// 帧间超时(10 ms);
        /// </summary>
        public UInt16 ChTimeout
        {
            get { return m_ushBitTime; }
            set { m_ushBitTime = value; }
        }
        /// <summary>
        /// 发送超时(20 ms)
        /// </summary>
        public UInt16 SndTimeout
        {
            get { return m_ushSndTime; }
            set { m_ushSndTime = value; }
        }
        /// <summary>
        /// 需要分配的缓存
        /// </summary>
        public UInt16 Buff
        {
            get { return m_ushBuff; }
            set { m_ushBuff = value; }
        }

        /// <summary>
        /// 获取当前对象的二进制序列
        /// </summary>
        /// <param name="iSize">对象二进制序列大小</param>
        /// <returns>当前对象的二进制序列</returns>
        public override byte[] ToBinStream(out Int32 iSize)
        {
            // Layout: ID, zero-terminated UTF-8 name, device type, 2-byte driver type, serial
            // block, reply timeout, inter-frame timeout, send timeout, buffer size, device count,
            // device streams.
            ArrayList bin = new ArrayList();
            int temp;

            bin.Add(m_byID);
            foreach (byte item in Encoding.UTF8.GetBytes(m_strName))
            {
                bin.Add(item);
            }
            bin.Add(new byte());

            bin.Add(m_byDevType);
            bin.Add((byte)(m_ushDrvType & 0xFF));
            bin.Add((byte)((m_ushDrvType >> 8) & 0xFF));

            // The serial block's length comes from SerialConf. Its size output goes unused because
            // bin.Count tracks the total.
            foreach (byte item in m_cSerial.ToBinStream(out temp))
            {
                bin.Add(item);
            }

            // Each value goes low byte first: the default reply timeout of 200 gives C8 00.
            bin.Add((byte)(m_ushRpyTime & 0xFF));
            bin.Add((byte)((m_ushRpyTime >> 8) & 0xFF));

            bin.Add((byte)(m_ushBitTime & 0xFF));
            bin.Add((byte)((m_ushBitTime >> 8) & 0xFF));

            bin.Add((byte)(m_ushSndTime & 0xFF));
            bin.Add((byte)((m_ushSndTime >> 8) & 0xFF));

            bin.Add((byte)(m_ushBuff & 0xFF));
            bin.Add((byte)((m_ushBuff >> 8) & 0xFF));

            //重设设备ID
            SetDeviceID();
            //写设备数目
            bin.Add(m_byDevCnt);
            //写设备信息
            foreach (DeviceNode node in m_lDevList)
            {
                foreach (byte item in node.ToBinStream(out temp))
                {
                    bin.Add(item);
                }
            }

            // iSize always equals the length of the returned array.
            iSize = bin.Count;
            return (byte[])bin.ToArray(typeof(byte));
        }

        /// <summary>
        /// 将参数对象的值复制到当前对象
        /// </summary>
        /// <param name="obj">MODBUS RTU协议通道</param>
        public override void Assign(ChannelNode obj)
        {
            base.Assign(obj);
            // The cast throws InvalidCastException if obj is not a ModbusRTUChannel.
            m_ushRpyTime = ((ModbusRTUChannel)obj).RpyTimeout;
            m_ushBitTime = ((ModbusRTUChannel)obj).ChTimeout;
            m_ushSndTime = ((ModbusRTUChannel)obj).SndTimeout;
            m_ushBuff = ((ModbusRTUChannel)obj).Buff;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            base.init();
            m_strTag = "MODBUS-RTU";
            m_byDevType = 0;
            m_ushDrvType = 0x0000;
            // Each init creates its own SerialConf, so channels do not share serial settings.
            m_cSerial = new SerialConf();
            m_cSerial.Serial = 1;
            m_cSerial.Baud = 9600;
            m_cSerial.Parity = 0x4E;
            m_cSerial.DataBits = 0x38;
            m_cSerial.Stop = 0x31;
            // The defaults match the units in the property notes: 200 ms reply, 10 ms between
            // frames, 20 ms send, and a buffer of 200.
            m_ushRpyTime = 200;
            m_ushBitTime = 10;
            m_ushSndTime = 20;
            m_ushBuff = 200;
        }
    }
}
