namespace ElroTia.DataClass
{
    /// <summary>
    /// 数据测试值/结构体
    /// </summary>
    internal struct TestValPair
    {
        /// <summary>
        /// 数据类型
        /// </summary>
        public byte m_byDType;
        /// <summary>
        /// 数据测试值
        /// </summary>
        public byte[] m_szVal;
        /// <summary>
        /// 测试值是否可用
        /// </summary>
        public int m_iStatus;
    }
}
