using System.Collections.Generic;

namespace ElroTia.DataClass
{
    /// <summary>
    /// 实体数据处理基类接口
    /// </summary>
    internal interface IDataProcess<T>
    {
        /// <summary>
        /// iSize is returned with the array so callers can use the byte count without relying on
        /// the array length.
        /// </summary>
        byte[] ToBinStream(out int iSize);
        /// <summary>
        /// Copies state from obj into this instance.
        /// </summary>
        void Assign(T obj);
    }

    /// <summary>
    /// 表格数据接口
    /// </summary>
    public interface IGridDataProc
    {
        /// <summary>
        /// 数据对象转成字符串数组，以便应用与DataGridView
        /// </summary>
        List<string> ToStrArr();
    }


}
