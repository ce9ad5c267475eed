/*
 * Declares the contract for creating a ConfBase configuration and for two boolean detection
 * checks.
 */
using ElroTia.DataClass;

namespace ElroTia.Comm
{
    ///<summary>
    ///配置建造接口类
    ///</summary>
    internal interface IConfBuilder
    {
        ConfBase CreateConf();

        bool DetectFile();
        bool DetectConfigObj();

    }
}
