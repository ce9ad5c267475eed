/*
 * Holds one MODBUS RTU device, which adds no fields to DeviceNode. ToBinStream writes the ID, the
 * zero-terminated name, the item count and item streams, then the rule count and rule streams.
 * SetItemRuleID runs before any item or rule is written. init sets only the protocol tag. The
 * destructor calls ClearData.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace ElroTia.DataClass
{
    /// <summary>
    /// MODBUS RTU协议配置设备
    /// </summary>
    /// <version>1.0 : 重构</version>
    public class ModbusRTUDevice : DeviceNode
    {
        public ModbusRTUDevice()
        {
            init();
            m_uiSeq = 1;
        }
        public ModbusRTUDevice(uint uiSeq)
        {
            init();
            m_uiSeq = uiSeq;
        }
        ~ModbusRTUDevice()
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
            // Layout: ID byte, UTF-8 name, zero byte, 2-byte item count, items, 2-byte rule count,
            // rules.
            ArrayList bin = new ArrayList();
            int temp;

            bin.Add(m_byID);
            foreach (byte item in Encoding.UTF8.GetBytes(m_strName))
            {
                bin.Add(item);
            }
            bin.Add(new byte());
            //写数据项数
            bin.Add((byte)(m_uiItmCnt & 0xFF));
            // Only the low 16 bits are written, low byte first. 300 items give 2C 01, and counts
            // above 65535 wrap. SetItemRuleID then runs before the items are written, so any IDs
            // it reassigns are the ones serialized.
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
            // The rule count uses the same two-byte, low-first encoding.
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
        /// <param name="obj">MODBUS RTU协议设备</param>
        public override void Assign(DeviceNode obj)
        {
            // Only the base copy runs, because this device has no extra fields.
            base.Assign(obj);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            base.init();
            // Only the tag differs from the base defaults.
            m_strTag = "MODBUS-RTU";
        }
    }
}
