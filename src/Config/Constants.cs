/*
 * Compile-time constants for the configurator: defaults for the serial, DTU and parameter dialogs;
 * input checks; configuration-file type codes, versions, size and count limits; storage names; and
 * Modbus function codes and register addresses. Input checks pair a *_RGX pattern for the text's
 * shape with MIN/MAX or length limits for its value, because patterns such as ^[1-9][0-9]*$ accept
 * numbers of any size. The class holds no state. Every member is const, so its value is compiled
 * into each caller, and callers must be rebuilt when a value changes. System.IO.Ports is imported
 * only for the Parity and StopBits enums.
 */
using System.IO.Ports;

namespace ElroTia.Config
{
    /// <summary>
    /// The members are accessed as Constants.Name, and no instance is ever needed.
    /// </summary>
    public class Constants
    {
        // 新建文件时对应的字符串
        public const string C_STR_NODE_CHN = "channel";
        public const string C_STR_NODE_DEV = "device";

        // 系统支持的语言
        public const string C_LANG_ZH_HANS = "zh-Hans";
        public const string C_LANG_EN_US = "en-US";

        // 串口参数默认值
        public const string C_SERIAL_PORT = "COM1";
        public const int C_SERIAL_BAUD = 9600;
        /// <summary>
        /// C# allows an enum value to be stored in a const int only through a cast. Callers cast
        /// back to get the enum, so (Parity)C_SERIAL_PARITY gives Parity.None and
        /// (StopBits)C_SERIAL_STOPBITS gives StopBits.One.
        /// </summary>
        public const int C_SERIAL_PARITY = (int)Parity.None;
        public const int C_SERIAL_DATABITS = 8;
        public const int C_SERIAL_STOPBITS = (int)StopBits.One;
        public const int C_SERIAL_RECV_RTY = 3;
        public const int C_SERIAL_RECV_DELAY = 50;

        // 通信参数重试次数
        public const int C_COMM_REG_RTY = 2;

        // 通信寄存器延时
        public const int C_COMM_REG_DELAY = 100;

        // 通信通道数量重试次数
        public const int C_COMM_CONF_RTY = 2;

        // 通信通道数量读延时
        public const int C_COMM_CONF_RDELAY = 20;

        // 通信通道数量写延时
        public const int C_COMM_CONF_WDELAY = 500;

        // 与设备建立通信测试输出
        public const ushort C_COMM_TEST_ADDR = 0x43;
        public const ushort C_COMM_TEST_LEN = 1;
        /// <summary>
        /// This string holds the same three numbers as C_COMM_SE_VAL, C_COMM_DTU_VAL and
        /// C_COMM_EZ_VAL below, so edit the string and the three ints together.
        /// </summary>
        public const string C_COMM_TEST_VAL = "3,4,5";
        public const int C_COMM_SE_VAL = 3;
        public const int C_COMM_DTU_VAL = 4;
        public const int C_COMM_EZ_VAL = 5;

        // 文件选择弹出框默认值
        public const string C_FDLG_INIT_DIR = ".";
        public const string C_FDLG_FILE_NAME = "";

        // 参数配置对话框参数默认值
        public const string C_PRM_CLOUD_DEFAULT = "";
        public const string C_DTU_IP1_DEFAULT = "";
        public const string C_DTU_IP2_DEFAULT = "";
        public const byte C_DTU_PROTO = 1;
        public const byte C_DTU_MODE = 0;
        public const byte C_DTU_SERIAL_PORT = 1;
        public const uint C_DTU_SERIAL_BAUD = 9600;
        /// <summary>
        /// These DTU serial settings are raw byte codes, not the enum-cast ints used by
        /// C_SERIAL_PARITY and C_SERIAL_STOPBITS. The two sets use different encodings and cannot
        /// be swapped for each other.
        /// </summary>
        public const byte C_DTU_SERIAL_PARITY = 0x4E;
        public const byte C_DTU_SERIAL_DATABITS = 0x38;
        public const byte C_DTU_SERIAL_STOPBITS = 0x31;
        public const ushort C_DTU_SERIAL_RPYTIMEOUT = 500;
        public const ushort C_DTU_SERIAL_CHTIMEOUT = 30;
        public const ushort C_DTU_SERIAL_SNDDELAY = 10;
        public const byte C_DTU_NETTYPE = 0x02;
        public const byte C_DTU_CARRIER = 0x01;
        public const byte C_DTU_SIM = 0x00;
        public const string C_DTU_APN = "cmnet";
        public const string C_DTU_APNUSER = "";
        public const string C_DTU_APNPWD = "";
        public const byte C_DTU_ENCRYPT = 2;
        public const string C_DTU_ENCRYPTTEXT = "";
        public const string C_DTU_BCODE = "";
        public const uint C_DTU_HBSTIME = 60000;
        public const string C_DTU_HBSTEXT = "";
        public const string C_DTU_USER = "";
        public const string C_DTU_PWD = "";
        public const string C_DTU_ALARMTEXT = "";
        public const byte C_PRM_NETTYPE = 2;
        public const byte C_PRM_COMPANY = 1;
        public const byte C_PRM_SIM = 0;
        public const string C_PRM_APN = "cmnet";
        public const string C_PRM_IP = "0.0.0.0";
        public const byte C_PRM_GPS = 0;
        public const uint C_PRM_GPS_TIME = 60000;
        public const uint C_PRM_HEARTBEAT = 300000;
        public const uint C_DTU_UPLOAD_INTERNALD = 600000;
        public const byte C_DTU_MODEL = 0;

        // 通道类型名定义
        public const string C_DEV_MODBUS_RTU = "MODBUS-RTU";
        public const string C_DEV_FX_SERIAL = "FX-SERIAL";
        public const string C_DEV_SIEMENS_PPI = "SIEMENS-PPI";
        public const string C_DEV_DLT645_2007 = "DLT645-2007";
        public const string C_DEV_DLT645_1997 = "DLT645-1997";
        public const string C_DEV_DLT645 = "DLT645"; // 兼容老的配置文件
        public const string C_DEV_MHAQ_TX = "Mhaq-TX";

        // 数据项采集周期初始化默认值
        public const uint C_ITEM_FREQ_DEFAULT = 60000;

        // 规则计算类型初始化默认值
        public const byte C_RULE_TYPE_DEFAULT = 1; // 直接赋值为量

        /// <summary>
        /// The type codes 1, 2 and 3 have the same values as C_COMM_FILE_DATA, C_COMM_FILE_PRM and
        /// C_COMM_FILE_SIGN in the communication section.
        /// </summary>
        public const byte C_CONF_FILE_TYPED = 1;
        public const byte C_CONF_FILE_TYPEP = 2;
        public const byte C_CONF_FILE_TYPES = 3;
        public const byte C_CONF_FILE_TYPEP_DTU = 18;
        public const uint C_CONF_HEAD_SIZE = 9;
        public const uint C_CONF_MIN_SIZE = 10;
        public const ushort C_CONF_DFILE_VER = 1;
        public const ushort C_CONF_PFILE_VER = 3;
        public const ushort C_CONF_DTUFILE_VER = 4;
        public const uint C_CONF_MAX_CHN = 2;
        /// <summary>
        /// 0xFF is 255, the same upper bound as C_DEV_STATION_MAX and C_ITM_SLAVEID_MAX.
        /// </summary>
        public const uint C_CONF_MAX_DEV = 0xFF;
        public const uint C_CONF_MAX_ITEM = 200;
        public const uint C_CONF_MAX_RULE = 200;
        /// <summary>
        /// In bytes, the limits are 1024 × 1024 = 1,048,576 for the general limit, 1024 × 50 =
        /// 51,200 for SE and 1024 × 1000 = 1,024,000 for EZ. The matching item and rule count
        /// limits are 200 and 2000.
        /// </summary>
        public const int C_CONF_SIZE_MAX = 1024 * 1024;
        public const int C_CONF_SE_SIZE_MAX = 1024 * 50;
        public const int C_CONF_EZ_SIZE_MAX = 1024 * 1000;
        public const uint C_CONF_SE_MAX_IRCNT = 200;
        public const uint C_CONF_EZ_MAX_IRCNT = 2000;
        public const string C_CONF_VER_D1 = "ver 99.99";

        // 配置文件保存
        public const string C_SOFT_DATA_DIR = "Data";
        public const string C_DATA_CONF_FILE = "data";
        public const string C_DATA_FILE_NAME = "EDataConfig";
        public const string C_PARAM_CONF_FILE = "params";
        public const string C_PARAM_FILE_NAME = "EParamConfig";
        public const string C_SIGN_CONF_FILE = "signature";
        // 导入导出配置
        public const string C_FILE_CSV_FILTER = "CSV (*.csv)|*.csv";

        // DTU参数配置文件保存
        public const string C_DTUPARAM_CONF_FILE = "dtu_params";
        public const string C_DTUPARAM_FILE_NAME = "DTUParamConfig";

        // 串口通道初始化默认字符串
        public const string C_CHN_DEFAULT_PRE = "串口";
        public const string C_CHN_DEFAULT_232 = "(RS232)";
        public const string C_CHN_DEFAULT_485 = "(RS485)";

        // MODBUS默认参数
        public const ushort C_MODBUS_RPY_TIMEOUTD = 200;
        public const ushort C_MODBUS_CH_TIMEOUTD = 10;
        public const ushort C_MODBUS_SND_TIMEOUTD = 20;
        public const ushort C_MODBUS_BUFFD = 200;

        // DLT645-2007默认参数
        public const ushort C_DLT645_RPY_TIMEOUTD = 600;
        public const ushort C_DLT645_CH_TIMEOUTD = 10;
        public const ushort C_DLT645_SND_TIMEOUTD = 20;
        public const ushort C_DLT645_BUFFD = 200;

        // LIST VIEW 数据采集项节点
        public const string C_GD_ITMID = "ItmID";
        public const string C_GD_ITMNAME = "ItmName";
        public const string C_GD_ITMALIAS = "ItmAlias";
        public const string C_GD_SLAVEID = "SlaveID";
        public const string C_GD_ITMADDR = "ItmAddr";
        public const string C_GD_ITMTYPE = "ItmType";
        public const string C_GD_FCODE = "FCode";
        public const string C_GD_MATHOP = "Mathop";
        public const string C_GD_MATHVALA = "MathValA";
        public const string C_GD_MATHVALB = "MathValB";
        public const string C_GD_FREQ = "Freq";
        public const string C_GD_RW = "RW";
        public const string C_GD_EDIAN = "Edian";
        public const string C_GD_REPORT = "Report";
        public const string C_GD_ALTERPOST = "AlterPost";
        public const string C_GD_BCD = "BCD";
        public const string C_GD_TYEPTAG = "TypeTag"; //上传给云平台的数据类型
        public const string C_GD_DATACODE = "DataCode"; // 数据标识

        // APN 运营商相关的APN
        // 联通APN
        public const string C_APN_L_UNIWAP = "uniwap";
        public const string C_APN_L_UNINET = "uninet";
        public const string C_APN_L_NJM = "unim2m.njm2mapn";
        public const string C_APN_L_GZM = "unim2m.gzm2mapn";
        // 移动
        public const string C_APN_Y_CMWAP = "cmwap";
        public const string C_APN_Y_CMNET = "cmnet";
        public const string C_APN_Y_CMMTM = "cmmtm";
        public const string C_APN_Y_CMIOT = "cmiot";
        // 电信
        public const string C_APN_D_CTWAP = "ctwap";
        public const string C_APN_D_CTM2M = "ctm2m";
        public const string C_APN_D_CTLTE = "ctlte";

        // ============参数相关定义===============
        // 设备APN 
        public const string C_PRM_CLOUD_RGX = @"";
        public const int C_PRM_CLOUD_MAX_LEN = 63;
        // 设备GPS时间
        public const string C_PRM_GPSTIME_RGX = @"^[1-9][0-9]*$";
        /// <summary>
        /// 4294967 × 1000 = 4,294,967,000 is the largest multiple of 1000 that fits in a uint
        /// (4,294,967,295), so multiplying an accepted value by 1000 cannot overflow. The minimum
        /// of 60 gives 60 × 1000 = 60000, which equals the default C_PRM_GPS_TIME. The regex
        /// rejects 0 and leading zeros.
        /// </summary>
        public const uint C_PRM_GPSTIME_MIN = 60;
        public const uint C_PRM_GPSTIME_MAX = 4294967;
        // 设备HEARTBEAT 时间
        public const string C_PRM_HEARTBEAT_RGX = @"^[1-9][0-9]*$";
        public const uint C_PRM_HEARTBEAT_MIN = 20;
        public const uint C_PRM_HEARTBEAT_MAX = 4294967;
        // IP ADDR 
        public const int C_PRM_IP_MAX_LEN = 15;
        public const string C_PRM_IP_RGX =
            @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$";

        // ============DTU参数定义=================
        // 串口默认值
        public const ushort C_DTU_RPY_TIMEOUTD = 500;
        public const ushort C_DTU_CH_TIMEOUTD = 30;
        public const ushort C_DTU_SND_DELAY = 10;
        // ENCRPTY TEXT
        public const int C_CONF_DTU_ENCRYPT_LEN = 50;
        public const int C_CONF_DTU_COMP_LEN = 50;
        // RGST TEXT
        public const int C_CONF_DTU_RGST_LEN = 50;
        // HBST TEXT
        public const int C_CONF_DTU_HBS_LEN = 50;
        // ALARM TEXT
        public const int C_CONF_DTU_ALM_LEN = 50;
        // 域名
        public const int C_DTU_CLOUD_MAX_LEN = 63;
        // HBS TIME
        public const string C_DTU_HBS_TIME_RGX = @"^[1-9][0-9]*$";
        public const uint C_DTU_HBS_TIME_MIN = 20;
        public const uint C_DTU_HBS_TIME_MAX = 4294967;
        // 注册包内容
        public const string C_DTU_RGST_TEXT_RGX = @"^([0-9a-fA-F]{2}[ ])*[0-9a-fA-F]{2}[ ]?$";
        public const int C_DTU_RGST_TEXT_MAX = 150;     // 最大长度限制为单包长度
        // 心跳包内容
        public const string C_DTU_HBS_TEXT_RGX = @"^([0-9a-fA-F]{2}[ ])*[0-9a-fA-F]{2}[ ]?$";
        public const int C_DTU_HBS_TEXT_MAX = 150;      // 最大长度限制为单包长度
        // 报警包内容
        public const string C_DTU_ALARM_RGX = @"^([0-9a-fA-F]{2}[ ])*[0-9a-fA-F]{2}[ ]?$";
        public const int C_DTU_ALARM_MAX = 150;         // 最大长度限制为单包长度
        // 登陆用户名
        public const int C_DTU_USER_MAX_LEN = 6;
        // 登陆密码
        public const int C_DTU_PWD_MAX_LEN = 6;
        // 串口参数，设备响应超时
        public const string C_DTU_RPY_TIMEOUT_RGX = @"^(0|[1-9][0-9]*)$";
        /// <summary>
        /// Unlike the channel timeouts below, the DTU timeouts accept 0. Both the regex and the MIN
        /// of 0 allow it, and leading zeros such as "05" are rejected.
        /// </summary>
        public const uint C_DTU_RPY_TIMEOUT_MAX = 0xFFFF;
        public const uint C_DTU_RPY_TIMEOUT_MIN = 0;
        // 串口参数，通道响应超时
        public const string C_DTU_CH_TIMEOUT_RGX = @"^(0|[1-9][0-9]*)$";
        public const uint C_DTU_CH_TIMEOUT_MAX = 0xFFFF;
        public const uint C_DTU_CH_TIMEOUT_MIN = 0;
        // 串口参数，帧间延时
        public const string C_DTU_SND_TIMEOUT_RGX = @"^(0|[1-9][0-9]*)$";
        public const uint C_DTU_SND_TIMEOUT_MAX = 0xFFFF;
        public const uint C_DTU_SND_TIMEOUT_MIN = 0;
        // 专网APN 用户名
        public const int C_DTU_APNUSER_MAX_LEN = 49;
        // 专网APN 密码
        public const int C_DTU_APNPWD_MAX_LEN = 49;
        // 加密秘钥
        public const string C_DTU_ENCRYPT_TEXT_RGX = @"^([0-9a-fA-F]{2}[ ])*[0-9a-fA-F]{2}[ ]?$";
        public const int C_DTU_ENCRYPT_TEXT_MAX = 150;      // 最大长度限制为单包长度
        // 上传周期
        public const string C_DTU_UP_INTERNAL_RGX = @"^[1-9][0-9]*$";
        public const uint C_DTU_UP_INTERNAL_MIN = 1;
        /// <summary>
        /// 4294967295 is uint.MaxValue, so this bound never rejects a value that parses as a uint.
        /// Only the regex and the MIN of 1 restrict the input.
        /// </summary>
        public const uint C_DTU_UP_INTERNAL_MAX = 4294967295;
        // 业务代码
        public const string C_DTU_BUSSINESS_RGX = @"^[0-9A-F]{10}$";
        public const int C_DTU_BUSSINESS_MAX = 10;
        // 乡测厂家编号
        public const string C_DTU_MODEL_RGX = @"^(0|[1-9][0-9]*)$";
        public const uint C_DTU_MODEL_MIN = 0;
        public const uint C_DTU_MODEL_MAX = 255;

        // 比较特殊的BID， 导入厂家参数时替换用户名密码
        public const string C_DTU_BID_PRIRORA = "0795560844";
        public const string C_DTU_BID_MIDEVEL = "0667863672";
        public const string C_DTU_BID_LANVOTIX = "0752744977";
        public const string C_DTU_BID_LORRETRA = "0742171271";

        // ============串口通道相关定义==============
        // 名称最大字符 根据E3.6 相关定义
        public const int C_CHN_NAME_MAX_LEN = 19;
        // 接收超时
        public const string C_CHN_RPY_TIMEOUT_RGX = @"^[1-9][0-9]*$";
        /// <summary>
        /// Channel timings require at least 1. The regex rejects "0" outright, and the MIN values
        /// of 1 agree with it.
        /// </summary>
        public const uint C_CHN_RPY_TIMEOUT_MAX = 0xFFFF;
        public const uint C_CHN_RPY_TIMEOUT_MIN = 0x1;
        // 字节超时
        public const string C_CHN_CH_TIMEOUT_RGX = @"^[1-9][0-9]*$";
        public const uint C_CHN_CH_TIMEOUT_MAX = 0xFFFF;
        public const uint C_CHN_CH_TIMEOUT_MIN = 1;
        // 发送延时
        public const string C_CHN_SND_TIMEOUT_RGX = @"^[1-9][0-9]*$";
        public const uint C_CHN_SND_TIMEOUT_MAX = 0xFFFF;
        public const uint C_CHN_SND_TIMEOUT_MIN = 1;
        // 缓冲区长度
        public const string C_CHN_BUFF_RGX = @"^[1-9][0-9]*$";
        public const uint C_CHN_BUFF_MAX = 0xFFFF;
        public const uint C_CHN_BUFF_MIN = 1;

        // ============SE设备相关定义==============
        // 名称最大字符 根据E3.6 相关定义
        public const int C_DEV_NAME_MAX_LEN = 19;
        // 设备从机地址
        public const string C_DEV_STATION_RGX = @"^(0|[1-9][0-9]*)$"; // 电能表通讯地址范围为(0-255)
        public const uint C_DEV_STATION_MAX = 0xFF;
        public const uint C_DEV_STATION_MIN = 0;
        // Modbus 首先使用此定义， 在设备类型没有协商完毕时使用
        public const string C_DEV_ID_RGX = @"^([1-9][0-9]*)$";
        public const uint C_DEV_ID_MIN = 1;
        public const uint C_DEV_ID_MAX = 0xFF;

        // ============采集项相关定义==============
        // 名称最大字符 根据E3.6 相关定义
        public const int C_ITM_NAME_MAX_LEN = 29;
        public const int C_ITM_ALIAS_MAX_LEN = 29;
        // 从机地址
        public const string C_ITM_SLAVEID_RGX = @"^(0|[1-9][0-9]*)$"; // 目前最大设备地址为0xFF
        public const uint C_ITM_SLAVEID_MAX = 0xFF;
        public const uint C_ITM_SLAVEID_MIN = 0;

        // 数据采集项地址
        public const string C_ITM_ADDR_RGX = @"^((0[xX][0-9a-fA-F]{1,4})|(0|[1-9][0-9]*))$";
        public const uint C_ITM_ADDR_MAX = 0xFFFF;
        public const uint C_ITM_ADDR_MIN = 0;

        // 三菱地址
        public const string C_ITM_FXSER_ADDR_RGX = @"^[XYSTCDM]?[0-9]{1,4}$";
        public const int C_ITM_FXSER_ADDR_LEN = 9;

        // 西门子地址
        // SM 															    特殊寄存器						
        // I 																输入寄存器
        // Q 																输出寄存器
        // M 																辅助寄存器
        // V 																数据寄存器
        public const string C_ITM_PPI_ADDR_RGX =
        @"^(((S|SM|AI|AQ|I|Q|M|V)(0|[1-9][0-9]*)[.][0-7])|((S|SM|AI|AQ|I|Q|M|V)[BWD](0|[1-9][0-9]*))|([TC](0|[1-9][0-9]*)))$";
        public const int C_ITM_PPI_ADDR_LEN = 9;

        // 用于接收格式检查，不可如此过长
        public const int C_EXTRA_FLOAT_MAX_LEN = 19;
        public const int C_EXTRA_HEX_MAX_LEN = 10;
        /// <summary>
        /// An optional minus sign, an integer without leading zeros and an optional fraction.
        /// "-1.5" and "0.25" pass, while "01", "1." and ".5" fail.
        /// </summary>
        public const string C_EXTRA_FlOAT_RGX = @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$";
        public const string C_EXTRA_HEX_RGX = @"0[xX][0-9a-fA-F]+$";


        // 数据采集项采集周期
        public const string C_ITM_FREQ_RGX = @"^[1-9][0-9]*$";
        public const uint C_ITM_FREQ_MAX = 0xFFFFFFFF;
        /// <summary>
        /// 10 × 6000 = 60000. Any period below that is rejected, and the upper bound is
        /// uint.MaxValue.
        /// </summary>
        public const uint C_ITM_FREQ_MIN = 10 * 6000;

        // 数据采集项地址 DLT 2007 专有
        public const string C_ITM_DLT_ADDR_RGX = @"^[0-9]{12}$";
        public const int C_ITM_DLT_ADDR_MAX_LEN = 12;

        // 数据采集项数据标识 DLT 2007 针对DTU专用
        public const string C_ITM_DATA_CODE_RGX =
            @"0[xX][0-9a-fA-F]+$";
        public const uint C_ITM_DATA_CODE_MAX = 0xFFFFFFFF;
        public const uint C_ITM_DATA_CODE_MIN = 0;
        // ============规则相关定义==============
        // 名称最大字符  缺省规则名字符，根据E3.90 相关定义不用传到设备
        public const int C_RULE_NAME_MAX_LEN = 29;
        // 常量L的最大长度
        public const int C_RULE_L_MAX_LEN = 19;
        /// <summary>
        /// This is the same pattern as C_EXTRA_FlOAT_RGX, and the length limit of 19 matches
        /// C_EXTRA_FLOAT_MAX_LEN, so a constant L is validated like any other float input.
        /// </summary>
        public const string C_RULE_L_RGX = @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$";
        // 备注
        public const int C_RULE_NOTE_MAX_LEN = 29;

        // 下位机一包数据最大230字节
        public const int C_COMM_PART_LEN_MAX = 230;

        // 通信部分相关
        public const byte C_COMM_DEV_ID = 0x01;
        /// <summary>
        /// 0x14 and 0x15 are the standard Modbus Read File Record and Write File Record function
        /// codes. The C_COMM_FILE_* values choose the data, parameter or signature file.
        /// </summary>
        public const byte C_COMM_FUNC_W = 0x15;
        public const byte C_COMM_FUNC_R = 0x14;
        public const byte C_COMM_FILE_DATA = 0x01;
        public const byte C_COMM_FILE_PRM = 0x02;
        public const byte C_COMM_FILE_SIGN = 0x03;
        public const int C_COMM_W_RPY_SIZE = 11;
        public const int C_COMM_R_RPY_HEAD = 9;
        public const int C_COMM_STAT_RRPY_HEAD = 3;
        public const int C_COMM_STAT_WRPY_HEAD = 8;

        // 非标准MODBUS相关
        public const byte C_COMM_FCODE_03 = 0x03;
        public const byte C_COMM_FCODE_10 = 0x10;
        public const int C_COMM_TESTVAL_SIZEW = 6;
        /// <summary>
        /// The byte size of 12 is the word size of 6 times two bytes per 16-bit register.
        /// </summary>
        public const int C_COMM_TESTVAL_SIZEB = 12;
        public const int C_COMM_TESTVAL_OFFSETB = 4;
        public const int C_COMM_TESTVAL_VSZW = 4;
        public const int C_COMM_TESTVAL_RCNT = 15; // 测试值后5个是 Frmcnt LstAcc InitCpt Cpt

        // DTU 寄存器相关
        public const ushort C_REG_ADDR_DTU = 0;
        /// <summary>
        /// Each gap between neighbouring addresses limits a field's width. NSCYC, LSCYC and USCYC
        /// sit two registers apart, RUNTIME and TIME get four each, and AGTID has the sixteen
        /// registers up to SYSERR. Moving an address can overlap the next field.
        /// </summary>
        public const ushort C_REG_ADDR_NSCYC = 1;
        public const ushort C_REG_ADDR_LSCYC = 3;
        public const ushort C_REG_ADDR_USCYC = 5;
        public const ushort C_REG_ADDR_RUNTIME = 7;
        public const ushort C_REG_ADDR_TIME = 11;
        public const ushort C_REG_ADDR_RS485 = 15; // 交采信息直读开关，默认为0xaa
        public const ushort C_REG_ADDR_RS232 = 16;
        public const ushort C_REG_ADDR_2G = 17;
        public const ushort C_REG_ADDR_GPRS = 18;
        public const ushort C_REG_ADDR_MQTT = 19;
        public const ushort C_REG_ADDR_GPS = 20;
        public const ushort C_REG_ADDR_AGTID = 21;
        public const ushort C_REG_ADDR_SYSERR = 37;
        public const ushort C_REG_ADDR_VER = 48;	// 固件版本,ASCII码，共计4字节长度
        public const ushort C_REG_ADDR_FIRM = 64;	// 固件名
        public const ushort C_REG_ADDR_SETYPE = 67;
        public const ushort C_REG_ADDR_DROP = 108;
        public const ushort C_REG_ADDR_CCID = 110;	// CCID固件名

        // 通用定义
        public const ushort C_REG_ADDR_TESTVAL = 0x8010;
        public const ushort C_REG_ADDR_TESTDEV = 0x8000;

        // WEB通信相关
        public const ushort C_REG_ADDR_CRTCMD = 0xF000;
        public const ushort C_REG_ADDR_LASTCMD = 0xF001;
        public const ushort C_REG_ADDR_2GRPY = 0xF002;

        // 自定义参数间隔时间 单位100ms
        public const string C_REG_INTERNAL_RGX = @"^[1-9][0-9]*$";
        /// <summary>
        /// With a unit of 100 ms, the minimum of 1 allows a 100 ms interval, and the regex rejects
        /// 0 and leading zeros.
        /// </summary>
        public const int C_REG_INTERNAL_MIN = 1;
        public const int C_REG_LOAD_INTERNAL = 1000;
    }
}
