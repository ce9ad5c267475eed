/*
 * Holds one FX-SERIAL channel and flattens it into bytes. init sets the protocol tag, the device
 * and driver type codes and a new SerialConf with default settings. ToBinStream writes the channel
 * header, the serial block, the device count and then every device's own stream, after SetDeviceID
 * has run. The destructor calls ClearData.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace ElroTia.DataClass
{
    /// <summary>
    /// FX-SERIAL协议配置通道
    /// </summary>
    /// <version>1.0 : 重构</version>
    public class FXSerialChannel : ChannelNode
    {
        public FXSerialChannel()
        {
            init();
            m_bySeq = 1;
        }
        public FXSerialChannel(byte bySeq)
        {
            init();
            m_bySeq = bySeq;
        }
        ~FXSerialChannel()
        {
            ClearData();
        }

        /// <summary>
        /// 获取当前对象的二进制序列
        /// </summary>
        /// <param name="iSize">对象二进制序列大小</param>
        /// <returns>当前对象的二进制序列</returns>
        public override byte[] ToBinStream(out Int32 iSize)
        {
            // Layout: ID byte, UTF-8 name with a zero terminator, device type byte, driver type
            // low byte first, serial block, device count byte, then each device in list order. A
            // driver type of 0x0001 is written as 01 00.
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

            // The serial block length is whatever SerialConf produces. Its size output is
            // discarded because bin.Count tracks the total.
            foreach (byte item in m_cSerial.ToBinStream(out temp))
            {
                bin.Add(item);
            }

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
        /// <param name="obj">FX-SERIAL协议通道</param>
        public override void Assign(ChannelNode obj)
        {
            // Adds nothing beyond the base copy, because this channel has no extra fields.
            base.Assign(obj);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            base.init();
            m_strTag = "FX-SERIAL";
            m_byDevType = 0x01;
            m_ushDrvType = 0x0001;
            // A new SerialConf is created on each init, so every channel holds its own serial
            // settings object.
            m_cSerial = new SerialConf();
            m_cSerial.Serial = 1;
            m_cSerial.Baud = 9600;
            m_cSerial.Parity = 0x45;
            m_cSerial.DataBits = 0x37;
            m_cSerial.Stop = 0x31;
        }
    }
}
