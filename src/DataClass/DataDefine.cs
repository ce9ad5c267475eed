namespace ElroTia.DataClass
{
    /// <summary>
    /// 串口速度
    /// </summary>
    public enum SerialBaud : int
    {
        ///<summary>
        ///9600
        ///</summary>
        E_BT_9600 = 9600,
        ///<summary>
        ///600
        ///</summary>
        E_BT_600 = 600,
        ///<summary>
        /// 1200
        ///</summary>
        E_BT_1200 = 1200,
        ///<summary>
        /// 2400
        ///</summary>
        E_BT_2400 = 2400,
        ///<summary>
        /// 4800
        ///</summary>
        E_BT_4800 = 4800,
        ///<summary>
        /// 19.2
        ///</summary>
        E_BT_19200 = 19200,
        ///<summary>
        /// 38.4
        ///</summary>
        E_BT_38400 = 38400,
        ///<summary>
        /// 57.6
        ///</summary>
        E_BT_57600 = 57600,
        ///<summary>
        /// 115.2
        ///</summary>
        E_BT_115200 = 115200,
        /// <summary>
        /// 256.0
        /// </summary>
        E_BT_256000 = 256000,
    }

    /// <summary>
    /// 串口奇偶模式
    /// </summary>
    public enum SerialParity : int
    {
        /// <summary>
        /// None
        /// </summary>
        E_PARITY_N = (byte)'N',
        /// <summary>
        /// Even 
        /// </summary>
        E_PARITY_E = (byte)'E',
        /// <summary>
        /// Odd
        /// </summary>
        E_PARITY_O = (byte)'O',
    }

    /// <summary>
    /// 数据位
    /// </summary>
    public enum SerialBit : int
    {
        /// <summary>
        /// Data bits are stored as the ASCII digit rather than the count, so 8 data bits is the
        /// value 56 and not 8.
        /// </summary>
        E_DATA_BIT_8 = (byte)'8',
        E_DATA_BIT_7 = (byte)'7',
    }

    /// <summary>
    /// 停止位
    /// </summary>
    public enum SerialStop : int
    { 
        /// <summary>
        /// Stop bits are also ASCII digits: one stop bit is stored as 49.
        /// </summary>
        E_STOP_1 = '1',
        E_STOP_2 = '2',
    }

    /// <summary>
    /// 设备协议类型
    /// </summary>
    public enum DeviceProto : int
    {
        ///<summary>
        /// ModbusRTU协议设备
        ///</summary>
        E_DEV_MODBUS = 0,
        ///<summary>
        /// 三菱FX系列协议
        ///</summary>
        E_DEV_FX = 1,
        /// <summary>
        /// 西门子PPI
        /// </summary>
        E_DEV_SIEMENS =2,
        /// <summary>
        /// 电能表协议
        /// </summary>
        E_DEV_DLT =4,
        /// <summary>
        /// 门磁协议
        /// </summary>
        E_DEV_MHAQ = 5,
    }


    /// <summary>
    /// 测试Modbus协议功能码
    /// </summary>
    public enum ModbusFuncCode : int
    {
        /// <summary>
        /// 默认值 无效不进行协议测试
        /// </summary>
        E_FCODE_NONE =0,
        /// <summary>
        /// 功能码01(0x01) 测试线圈是否动作
        /// </summary>
        E_FCODE_01 =1,
        /// <summary>
        /// 功能码02(0x02) 离散输入量读取测试
        /// </summary>
        E_FCODE_02 =2,
        /// <summary>
        /// 功能码03(0x03) 保持寄存器读取测试
        /// </summary>
        E_FCODE_03 =3,
        /// <summary>
        /// 功能码04(0x04) 输入寄存器读取测试
        /// </summary>
        E_FCODE_04 =4,
    }

    /// <summary>
    /// Modbus协议类型
    /// </summary>
    public enum ModbusType : int
    {
        /// <summary>
        /// RTU
        /// </summary>
        E_MODBUS_RTU = 0,
        /// <summary>
        /// ASCII
        /// </summary>
        E_MODBUS_ASCII = 1,
        /// <summary>
        /// TCP
        /// </summary>
        E_MODBUS_TCP = 2,
    }

    /// <summary>
    /// 西门子协议类型
    /// </summary>
    public enum SiemensType : int
    {
        /// <summary>
        /// PPI
        /// </summary>
        E_SIEMENS_PPI =1,
    }

    /// <summary>
    /// 电表协议类型
    /// </summary>
    public enum DLTType : int
    {
        ///<summary>
        ///DLT 645-1997
        ///</summary>
        E_DLT645_1997 =1,
        ///<summary>
        ///DLT 645-2007
        ///</summary>
        E_DLT645_2007 =2,
    }

    /// <summary>
    /// 门磁型号
    /// </summary>
    public enum MhaqType : int
    {
        E_MHQA_TX = 1,
    }

    /// <summary>
    /// 三菱协议类型
    /// </summary>
    public enum FXType : int
    {
        /// <summary>
        /// 默认FX编程模式
        /// </summary>
        E_FX_PROGRAM =0,
        /// <summary>
        /// FX串口模式
        /// </summary>
        E_FX_SERIAL =1,
    }
    /// <summary>
    /// 表数据类型
    /// </summary>
    public enum ItemDataType : int
    {
        /// <summary>
        /// Zero means no data type, so a default-initialised field reads as unset.
        /// </summary>
        E_DATA_NONE = 0,
        //bool
        E_DATA_BOOL = 1,
        //byte
        E_DATA_BYTE = 2,
        //word
        E_DATA_WORD= 3,
        //dword
        E_DATA_DWORD= 4,
        //float
        E_DATA_FLOAT = 5,
        //double
        E_DATA_DOUBLE = 6,
        //int 16
        E_DATA_INT16 = 7,
        //int 32
        E_DATA_INT32 = 8,
        /// <summary>
        /// int 64
        /// </summary>
        E_DATA_INT64 =9,
        /// <summary>
        /// uint64
        /// </summary>
        E_DATA_UINT64 =10,
        /// <summary>
        /// 字符串
        /// </summary>
        E_DATA_STRING =11,

    }

    /// <summary>
    /// 规则等级
    /// </summary>
    public enum RuleLevel : int
    {
        /// <summary>
        /// 无效
        /// </summary>
        E_RULE_LVL_NONE = 0,
        /// <summary>
        /// Levels run 8 to 12 with a gap after zero, so level n is stored as n plus 7.
        /// </summary>
        E_RULE_LVL_1 =8,
        E_RULE_LVL_2 =9,
        E_RULE_LVL_3 =10,
        E_RULE_LVL_4 = 11,
        E_RULE_LVL_5 = 12,
    }

    /// <summary>
    /// 变化值样式
    /// </summary>
    public enum ExtraType : int
    {
        /// <summary>
        /// Zero means no change-value handling.
        /// </summary>
        E_EXTRA_NONE = 0,
        /// <summary>
        /// 差比
        /// </summary>
        E_EXTRA_RATE = 1,
        /// <summary>
        /// 差值
        /// </summary>
        E_EXTRA_MASK = 2,
        /// <summary>
        /// 线性
        /// </summary>
        E_EXTRA_LINEAR = 3,
    }

    /// <summary>
    /// 无线网络类型
    /// </summary>
    public enum PrmNetType : int
    {
        /// <summary>
        /// Zero means no network; values 1 and 3 are not assigned.
        /// </summary>
        E_NET_NONE = 0,
        /// <summary>
        /// wap,internet,3gnet
        /// </summary>
        E_NET_2G = 2,
        /// <summary>
        /// 4G卡类型 LTE
        /// </summary>
        E_NET_4G = 4,

        /// <summary>
        /// 有线网络
        /// </summary>
        E_NET_WIRE = 5,
    }

    /// <summary>
    /// 运营商类型
    /// </summary>
    public enum NetBusiness : int
    {
        /// <summary>
        /// Zero means no carrier selected.
        /// </summary>
        E_BS_NONE = 0,
        /// <summary>
        /// 移动
        /// </summary>
        E_BS_YIDONG = 1,
        /// <summary>
        /// 联通
        /// </summary>
        E_BS_LIANTONG = 2,
        /// <summary>
        /// 电信
        /// </summary>
        E_BS_DIANXIN = 3,
    }

    /// <summary>
    /// LET卡类型 CU为通用卡， T为+T卡
    /// </summary>
    public enum SimCardType : int
    {
        /// <summary>
        /// 通用卡
        /// </summary>
        E_SIM_COMMMON = 0,
        /// <summary>
        /// +T卡
        /// </summary>
        E_SIM_TNET = 1,
    }

    /// <summary>
    /// 数传网络类型
    /// </summary>
    public enum DTUProto : int
    {
        /// <summary>
        /// TCP
        /// </summary>
        E_PROTO_TCP = 1,
        /// <summary>
        /// UDP
        /// </summary>
        E_PROTO_UDP= 2
    }

    /// <summary>
    /// GPS使能
    /// </summary>
    public enum GPSState : int
    {
        /// <summary>
        /// 关闭
        /// </summary>
        E_GPS_OFF = 0,
        /// <summary>
        /// 打开
        /// </summary>
        E_GPS_ON = 1
    }

    /// <summary>
    /// 数传加密方式
    /// </summary>
    public enum DTUEncrypt : int
    {
        /// <summary>
        /// 不开启加密
        /// </summary>
        E_ENCRYPT_NONE =0,
        /// <summary>
        /// 本地加密
        /// </summary>
        E_ENCRYPT_LOCAL =1,
        /// <summary>
        /// 云端加密
        /// </summary>
        E_ENCRYPT_CLOUD =2,
    }

}
