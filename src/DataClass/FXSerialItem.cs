/*
 * Holds one FX-SERIAL data point, which adds an address text to ItemNode. ToBinStream writes the
 * fields in a fixed order: ID, zero-terminated UTF-8 name, alias and address, then type, frequency
 * and control byte. Assign copies the base fields and then the address. init starts the address as
 * an empty string.
 */
using System.Collections;
using System.Text;

namespace ElroTia.DataClass
{
    /// <summary>
    /// FX-SERIAL协议配置数据项
    /// </summary>
    /// <version>1.0 2016/11/03 : 初始版本</version>
    public class FXSerialItem : ItemNode
    {
        /// <summary>
        /// Kept as text because FX-SERIAL addresses mix a letter and digits. init sets it to "", so
        /// encoding it does not fail on null.
        /// </summary>
        private string m_strAddr;
        /// <summary>
        /// 生成构造函数
        /// </summary>
        public FXSerialItem()
        {
            init();
            m_uiSeq = 1u;
        }
        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="uiSeq">FX-SERIAL协议配置数据项配置序号</param>
        public FXSerialItem(uint uiSeq)
        {
            init();
            m_uiSeq = uiSeq;
        }
        /// <summary>
        /// PLC点地址
        /// </summary>
        public string Addr
        {
            get { return m_strAddr; }
            set { m_strAddr = value; }
        }
        /// <summary>
        /// 获取当前对象的二进制序列
        /// </summary>
        /// <param name="iSize">对象二进制序列大小</param>
        /// <returns>当前对象的二进制序列</returns>
        public override byte[] ToBinStream(out int iSize)
        {
            // Layout: 2-byte ID, name, alias and address as UTF-8 each followed by a zero byte,
            // type byte, 4-byte frequency, control byte.
            ArrayList bin = new ArrayList();

            //添加ID和name
            bin.Add((byte)(m_uiID & 0xFF));
            // Only the low 16 bits of the ID are written, low byte first: ID 258 gives 02 01.
            bin.Add((byte)((m_uiID >> 8) & 0xFF));
            foreach (byte by in Encoding.UTF8.GetBytes(m_strName))
            {
                bin.Add(by);
            }
            // The zero byte ends the variable-length name, so a reader can find where the alias
            // starts.
            bin.Add((byte)0);
            foreach (byte by in Encoding.UTF8.GetBytes(m_strAlias))
            {
                bin.Add(by);
            }
            bin.Add((byte)0);

            //添加print addr
            foreach(byte by in Encoding.UTF8.GetBytes(m_strAddr))
            {
                bin.Add(by);
            }
            bin.Add((byte)0);

            //添加数据类型和频率,添加控制字
            bin.Add((byte)m_byType);
            // The frequency is written in four bytes, low byte first: 1000 gives E8 03 00 00.
            bin.Add((byte)(m_uiFreq & 0xFF));
            bin.Add((byte)((m_uiFreq >> 8) & 0xFF));
            bin.Add((byte)((m_uiFreq >> 16) & 0xFF));
            bin.Add((byte)((m_uiFreq >> 24) & 0xFF));
            // The control byte is last and carries whatever flag bits the base type keeps in
            // m_byCon.
            bin.Add((byte)m_byCon);

            iSize = bin.Count;
            return (byte[])bin.ToArray(typeof(byte));
        }

        /// <summary>
        /// 将参数对象的值复制到当前对象
        /// </summary>
        /// <param name="obj">FX-SERIAL协议数据项</param>
        public override void Assign(ItemNode obj)
        {
            base.Assign(obj);
            // The cast throws InvalidCastException if obj is not an FXSerialItem.
            m_strAddr = ((FXSerialItem)obj).Addr;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            base.init();
            m_strTag = "FX-SERIAL";
            m_strAddr = "";
        }
    }
}
