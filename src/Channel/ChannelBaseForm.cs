/*
 * Provides the common base for the per-protocol serial channel editors. Two CreateChnForm
 * factories pick a derived form from a protocol tag string or from an existing channel's TypeTag.
 * The virtual CheckInput and AssignChannel pair lets a caller validate a form and then copy its
 * values into a channel node. Public static dictionaries hold the selectable serial settings that
 * derived forms bind their combo boxes to; each key is the raw value written back into the channel
 * and each value is the display text. Parity, data-bit and stop-bit keys are ASCII character
 * codes, so eight data bits is stored as (byte)'8', which is 56, not 8.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElroTia.DataClass;

namespace ElroTia.Channel
{
    /// <summary>
    /// 子通道配置界面的基类。
    /// </summary>
    public class ChannelBaseForm : System.Windows.Forms.Form
    {
        #region 方法
        /// <summary>
        /// 检查界面合法性，基类默认覆盖。
        /// </summary>
        /// <returns>界面合法返回 true，否则返回 false</returns>
        public virtual bool CheckInput()
        {
            // Accepts any input by default; derived forms that validate override this.
            return true;
        }

        /// <summary>
        /// 给通道赋值，基类默认覆盖。
        /// </summary>
        /// <param name="cChannel">配置的通道</param>
        public virtual void AssignChannel(ref ChannelNode cChannel)
        {
        }
        #endregion

        #region 静态方法
        /// <summary>
        /// 创建通道窗体界面的静态方法，通过字符串创建。
        /// </summary>
        /// <param name="strType">子协议名称</param>
        /// <returns>子协议配置界面</returns>
        public static ChannelBaseForm CreateChnForm(string strType)
        {
            // Tags are compared with case-sensitive Equals, so "fx-serial" or an unknown tag
            // leaves this null and null is returned; a null strType throws NullReferenceException
            // on the first Equals.
            ChannelBaseForm cFormChannel = null;
            if (strType.Equals("FX-SERIAL"))
            {
                // The parameterless constructors fill the boxes with each form's fixed defaults
                // for a channel not yet configured.
                cFormChannel = new FXSerialChnForm();
            }
            else if (strType.Equals("MODBUS-RTU"))
            {
                cFormChannel = new ModbusRTUChnForm();
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                cFormChannel = new SiemensPPIChnForm();
            }
            else if (strType.Equals("DLT645"))
            {
                cFormChannel = new DLT645ChnForm();
            }
            else if (strType.Equals("Mhaq-TX"))
            {
                cFormChannel = new MhaqChnForm();
            }
            // A null result reaches the caller unchanged, so an unknown tag shows up there as a
            // null form rather than as an exception.
            return cFormChannel;
        }

        /// <summary>
        /// 创建通道窗体界面的静态方法，通过通道创建。
        /// </summary>
        /// <param name="cChannel">协议通道</param>
        /// <returns>子协议配置界面</returns>
        public static ChannelBaseForm CreateChnForm(ChannelNode cChannel)
        {
            // The cast in each branch throws InvalidCastException if the channel's runtime type
            // does not match its TypeTag; a null TypeTag throws NullReferenceException, and an
            // unmatched tag returns null.
            ChannelBaseForm cFormChannel = null;
            if (cChannel.TypeTag.Equals("FX-SERIAL"))
            {
                // For MhaqChnForm and SiemensPPIChnForm, a stored setting missing from the display
                // dictionaries throws KeyNotFoundException inside the constructor.
                cFormChannel = new FXSerialChnForm((FXSerialChannel)cChannel);
            }
            else if (cChannel.TypeTag.Equals("MODBUS-RTU"))
            {
                cFormChannel = new ModbusRTUChnForm((ModbusRTUChannel)cChannel);
            }
            else if (cChannel.TypeTag.Equals("SIEMENS-PPI"))
            {
                cFormChannel = new SiemensPPIChnForm((SiemensPPIChannel)cChannel);
            }
            else if (cChannel.TypeTag.Equals("DLT645"))
            {
                cFormChannel = new DLT645ChnForm((DLT645Channel)cChannel);
            }
            else if (cChannel.TypeTag.Equals("Mhaq-TX"))
            {
                cFormChannel = new MhaqChnForm((MhaqTXChannel)cChannel);
            }
            return cFormChannel;
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ChannelBaseForm";
        }
        #endregion

        #endregion

        #region 公共列表数据
        /// <summary>
        /// 可配置的波特率列表
        /// </summary>
        public static Dictionary<UInt32, string> m_dicBaud = new Dictionary<UInt32, string>
        {
            {9600, "9600"},
            {600, "600"},
            {1200, "1200"},
            {2400, "2400"},
            {4800, "4800"},
            {19200, "19200"},
            {38400, "38400"},
            {57600, "57600"},
            {115200, "115200"},
            {256000, "256000"}
        };

        /// <summary>
        /// 可配置的校验模式列表
        /// </summary>
        public static Dictionary<byte, string> m_dicParity = new Dictionary<byte, string>
        {
            {(byte)'N', "None"},
            {(byte)'E', "Even"},
            {(byte)'O', "Odd"}
        };

        /// <summary>
        /// 可配置的数据位列表
        /// </summary>
        public static Dictionary<byte, string> m_dicBits = new Dictionary<byte, string>
        {
            {(byte)'8', "8"},
            {(byte)'7', "7"}
        };

        /// <summary>
        /// 可配置的停止位列表
        /// </summary>
        public static Dictionary<byte, string> m_dicStop = new Dictionary<byte, string>
        {
            {(byte)'1', "1"},
            {(byte)'2', "2"}
        };

        /// <summary>
        /// 可配置的数据位列表
        /// </summary>
        public static Dictionary<byte, string> m_dicBit = new Dictionary<byte, string>
        {
            {(byte)'8', "8"},
        };
        #endregion
    }
}
