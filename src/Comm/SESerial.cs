using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Threading;
using ElroTia.DataClass;
using ElroTia.Forms;


namespace ElroTia.Comm
{
    /// <summary>
    /// Process-wide serial port wrapper; every member except Init assumes Init has already supplied
    /// a SerialPort, otherwise m_cSerial is null.
    /// </summary>
    internal class SESerial
    {
        private SerialPort m_cSerial;

        private static readonly SESerial m_cSESerial = new SESerial();

        /// <summary>
        /// Display tables that map a setting value to its UI text; 9600 is listed first, so it is
        /// the first entry enumerated.
        /// </summary>
        public static Dictionary<int, string> s_dicBaud = new Dictionary<int, string>()
        {
            {9600, "9600"}, {600, "600"}, {1200, "1200"},{2400, "2400"}, {4800, "4800"}, {19200, "19200"},{38400, "38400"}, {57600, "57600"}, {115200, "115200"},{256000, "256000"}
        };
        public static Dictionary<Parity, string> s_dicParity = new Dictionary<Parity, string>()
        {
            {Parity.None, "None"}, {Parity.Even, "Even"},{Parity.Odd, "Odd"}
           , {Parity.Mark, "Mark"},{Parity.Space, "Space"}
        };
        public static Dictionary<int, string> s_dicBits = new Dictionary<int,string>()
        {
            {8, "8"}, {7, "7"}
        };
        public static Dictionary<StopBits, string> s_dicStop = new Dictionary<StopBits, string>()
        {
            {StopBits.One, "1"}, {StopBits.Two, "2"}
        };

        /// <summary>
        /// Singleton
        /// </summary>
        private SESerial()
        {

        }
        /// <summary>
        /// The only way to reach the single instance, because the constructor is private.
        /// </summary>
        public static SESerial Instance
        {
            get
            {
                return m_cSESerial;
            }
        }

        /// <summary>
        /// Initialize with the SerialPort object.
        /// </summary>
        /// <param name="cSerial">SerialPort object to use.</param>
        public void Init(SerialPort cSerial)
        {
            // The port is only referenced here, not opened; settings applied to cSerial before
            // SEOpen take effect when it opens.
            m_cSerial = cSerial;
        }

        /// <summary>
        /// Open serial port according to predefined settings.
        /// </summary>
        /// <returns>If success, TRUE; else FALSE.</returns>
        public bool SEOpen()
        {
            try
            {
                m_cSerial.Open();
            }
            catch (Exception e)
            {
                // Open failures are reported to the user in a dialog, so this must be called on
                // the UI thread.
                MyMsgBox.Show(Properties.Resources.MsgErrSerialOpen + e.Message
                    , "", MyMsgBox.MyButtons.OK, MyMsgBox.MyIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Send a number of data to the serial port.
        /// </summary>
        /// <param name="szData">Byte array of data to send. It should be not less than the iLen.</param>
        /// <param name="iLen">Data length to send.</param>
        /// <param name="iOffset">Data start position of the array. By default is 0.</param>
        public void SESend(byte[] szData, int iLen, int iOffset=0)
        {
            try
            {
                // Write failures are only logged to the console; the caller cannot tell whether
                // any bytes were sent.
                m_cSerial.Write(szData, iOffset, iLen);
            }
            catch(Exception e)
            {
                Console.WriteLine("Serial send exception: " + e.Message);
            }
        }

        /// <summary>
        /// Receive a number of data from serial port.
        /// </summary>
        /// <param name="szData">Byte array to hold the data received. It should be not less than than the iCnt.</param>
        /// <param name="iOffset">Data start position to put the data read in the byte array.</param>
        /// <param name="iCnt">Count of the data expected to receive.</param>
        /// <returns>Count of data received.</returns>
        private static readonly int s_iRetry = Config.SESettings.Default.SerialRecvRty;
        /// <summary>
        /// Both values are read once, when the class is first used, so changing the settings
        /// afterwards has no effect until restart.
        /// </summary>
        private static readonly int s_iDelay = Config.SESettings.Default.SerialRecvDelay;
        /// <summary>
        /// Waits for incoming data, then performs a single read of at most iCnt bytes and advances
        /// iOffset by the count read; returns 0 on timeout or error.
        /// </summary>
        public int SERecv(byte[] szData, ref int iOffset, int iCnt)
        {
            int iRecv = 0;
            int i = 0;
            try
            {
                // The loop runs up to s_iRetry + 1 times, so with 3 retries and a 50 ms delay it
                // gives up after about 200 ms.
                while (s_iRetry >= i)
                {
                    iRecv = m_cSerial.BytesToRead;
                    if (0 == iRecv)
                    {
                        i++;
                        Thread.Sleep(s_iDelay);
                        continue;
                    }
                    else
                    {
                        // Read returns as soon as any bytes are available and may return fewer
                        // than iCnt, so callers must loop until they have a full frame.
                        iRecv = m_cSerial.Read(szData, iOffset, iCnt);
                        iOffset += iRecv;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Serial receive exception: " + e.Message);
                // On an exception 0 is returned and iOffset keeps its value, because the increment
                // below Read never ran.
                return 0;
            }

            return iRecv;
        }

        /// <summary>
        /// Discard the Out buffer of serial port.
        /// </summary>
        public void DiscardOutBuffer()
        {
            try
            {
                m_cSerial.DiscardOutBuffer();
            }
            catch (Exception e)
            {
                Console.WriteLine("Serial discard out buffer: " + e.Message);
            }
        }

        /// <summary>
        /// Discard the In buffer of serial port.
        /// </summary>
        public void DiscardInBuffer()
        {
            try
            {
                m_cSerial.DiscardInBuffer();
            }
            catch (Exception e)
            {
                Console.WriteLine("Serial discard in buffer: " + e.Message);
            }
        }

        /// <summary>
        /// Close the serial port.
        /// </summary>
        public void SEClose()
        {
            // Close is not wrapped in try/catch, unlike the other calls, so exceptions from it
            // reach the caller.
            m_cSerial.Close();
        }
    }

}
