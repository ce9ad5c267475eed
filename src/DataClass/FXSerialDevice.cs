/*
 * Holds one FX-SERIAL device, which adds a one-byte PLC station address to DeviceNode. ToBinStream
 * writes the device ID, the station, the name, the item count and items, then the rule count and
 * rules. SetItemRuleID runs before any item or rule is serialized. Assign copies the base fields
 * and then the station. The destructor calls ClearData.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace ElroTia.DataClass
{
    /// <summary>
    /// FX-SERIAL协议配置设备
    /// </summary>
    /// <version>1.0 : 重构</version>
    public class FXSerialDevice : DeviceNode
    {
        /// <summary>
        /// PLC station byte. init sets it to 1, and ToBinStream writes it right after the ID.
        /// </summary>
        private byte m_byAddr;
        public FXSerialDevice()
        {
            init();
            m_uiSeq = 1;
        }
        public FXSerialDevice(uint uiSeq)
        {
            init();
            m_uiSeq = uiSeq;
        }
        ~FXSerialDevice()
        {
            ClearData();
        }

        /// <summary>
        /// FX-SERIAL PLC站点
        /// </summary>
        public byte Addr
        {
            get { return m_byAddr; }
            set { m_byAddr = value; }
        }

        /// <summary>
        /// 获取当前对象的二进制序列
        /// </summary>
        /// <param name="iSize">对象二进制序列大小</param>
        /// <returns>当前对象的二进制序列</returns>
        public override byte[] ToBinStream(out Int32 iSize)
        {
            // Layout: ID, station, UTF-8 name with a zero terminator, 2-byte item count, item
            // streams, 2-byte rule count, rule streams.
            ArrayList bin = new ArrayList();
            int temp;

            bin.Add(m_byID);
            bin.Add(m_byAddr);
            foreach (byte item in Encoding.UTF8.GetBytes(m_strName))
            {
                bin.Add(item);
            }
            bin.Add(new byte());

            //写数据项数
            bin.Add((byte)(m_uiItmCnt & 0xFF));
            // Only the low 16 bits of the count are written, low byte first: 300 gives 2C 01, and
            // counts above 65535 wrap. SetItemRuleID then runs before the items are written, so
            // any IDs it reassigns are the ones written out.
            bin.Add((byte)((m_uiItmCnt >> 8) & 0xFF));

            //重设数据项计算规则的ID
            SetItemRuleID();
            //写数据项
            foreach (ItemNode node in m_lItmList)
            {
                foreach (byte item in node.ToBinStream(out temp))
                {
                    bin.Add(item);
                }
            }

            //写计算规则数
            bin.Add((byte)((m_uiRuleCnt) & 0xFF));
            // The rule count uses the same two-byte, low-first encoding as the item count.
            bin.Add((byte)((m_uiRuleCnt >> 8) & 0xFF));

            //写计算规则
            foreach (RuleNode rule in m_lRuleList)
            {
                foreach (byte item in rule.ToBinStream(out temp))
                {
                    bin.Add(item);
                }
            }
            iSize = bin.Count;
            return (byte[])bin.ToArray(typeof(byte));
        }

        /// <summary>
        /// 将参数对象的值复制到当前对象
        /// </summary>
        /// <param name="obj">FX-SERIAL协议设备</param>
        public override void Assign(DeviceNode obj)
        {
            base.Assign(obj);
            // The cast throws InvalidCastException if obj is not an FXSerialDevice. The base copy
            // runs first.
            m_byAddr = ((FXSerialDevice)obj).Addr;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            base.init();
            m_strTag = "FX-SERIAL";
            m_byAddr = 0x01;
        }
    }
}
