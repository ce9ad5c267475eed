/*
 * Talks to one slave device over the shared SESerial port using Modbus RTU-style frames.
 * ReadRegisters and WriteRegisters each build a request, send it, wait a configured delay, then
 * collect and check the reply, retrying a configured number of times. The receive loops ask the
 * port for exactly the number of bytes the Detect methods report as still missing, until the frame
 * is complete, invalid, or the port returns nothing. A successful read returns the whole raw
 * frame, header and CRC included, so the public status decoders take that frame and read their
 * fields from index 3. The most recent failure text is kept in m_strErr and exposed through
 * ErrMsg.
 */
using ElroTia.Config;
using ElroTia.DataClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ElroTia.Comm
{
    class RegisterStatus
    {
        /// <summary>
        /// The receive helpers set this on every attempt: resource error text after a bad reply, an
        /// empty string after a good one. A successful retry therefore clears an earlier error.
        /// </summary>
        private string m_strErr;

        public RegisterStatus()
        {
            // The defaults are slave address 1, function 0x03 (read holding registers) and 0x10
            // (write multiple registers). Callers may change them before sending, and the reply
            // checks compare against these same properties.
            SlaveID = 1;
            RFCode = 0x03;
            WFCode = 0x10;
            m_strErr = "";
        }

        public byte SlaveID { get; set; }
        public byte RFCode { get; set; }
        public byte WFCode { get; set; }
        public string ErrMsg { get { return m_strErr; } }

        /// <summary>
        /// Returns the complete validated reply frame. For example, reading 2 registers yields 9
        /// bytes: slave, function, byte count 4, four data bytes and two CRC bytes. Returns null
        /// when all s_iRetry attempts fail, and also when s_iRetry is zero or less.
        /// </summary>
        public byte[] ReadRegisters(ushort ushAddr, ushort ushCount)
        {
            int iTryAdd = 0;
            // The request is built once and resent unchanged on each retry.
            byte[] szRequest = ReadRequest(ushAddr, ushCount);
            List<byte> lsData = new List<byte>();

            while(iTryAdd < s_iRetry)
            {
                SESerial.Instance.DiscardOutBuffer();
                SESerial.Instance.SESend(szRequest, szRequest.Length, 0);
                // Gives the device s_iDelay milliseconds to answer before reading starts.
                System.Threading.Thread.Sleep(s_iDelay);
                // The list is cleared on each attempt so that only the bytes of the last,
                // successful frame are returned.
                lsData.Clear();
                if (!RecvRReply(lsData, RFCode, ref m_strErr))
                {
                    ++iTryAdd;
                    System.Threading.Thread.Sleep(20);
                    continue;
                }
                return lsData.ToArray();
            }

            return null;
        }

        /// <summary>
        /// szVal must hold at least ushCount*2 bytes, with each register's high byte first. Returns
        /// true once a reply echoing the same address and count arrives with a matching CRC, and
        /// false after all retries fail.
        /// </summary>
        public bool WriteRegisters(ushort ushAddr, ushort ushCount, byte[] szVal)
        {
            int iTryAdd = 0;
            byte[] szRequest = WriteRequest(ushAddr, ushCount, szVal);

            while (iTryAdd < s_iRetry)
            {
                SESerial.Instance.DiscardInBuffer();
                SESerial.Instance.SESend(szRequest, szRequest.Length, 0);
                System.Threading.Thread.Sleep(s_iDelay);
                // No register data comes back from a write, so success depends only on the echo
                // check.
                if (!RecvWReply(WFCode, ushAddr, ushCount, ref m_strErr))
                {
                    ++iTryAdd;
                    System.Threading.Thread.Sleep(20);
                    continue;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// The frame is slave, function, address high/low and count high/low, followed by the CRC16
        /// low byte first, 8 bytes in total.
        /// </summary>
        private byte[] ReadRequest(ushort ushAddr, ushort ushCount)
        {
            List<byte> lsReq = new List<byte>();

            lsReq.Add(SlaveID);
            lsReq.Add(RFCode);
            lsReq.Add((byte)((ushAddr >> 8) & 0xFF));
            lsReq.Add((byte)(ushAddr & 0xFF));
            lsReq.Add((byte)((ushCount >> 8) & 0xFF));
            lsReq.Add((byte)(ushCount & 0xFF));

            // The CRC covers only the six header bytes added so far, before the CRC itself is
            // appended.
            uint uiCRC = global::ElroTia.DataClass.ConfBase.CRC16Modbus(lsReq.ToArray(), lsReq.Count);

            lsReq.Add((byte)(uiCRC & 0xFF));
            lsReq.Add((byte)((uiCRC>> 8) & 0xFF));

            return lsReq.ToArray();
        }

        /// <summary>
        /// Uses the same header as a read, plus a byte count and the data. For example, ushCount=2
        /// gives byte count 4 and a 13-byte frame: 7 header bytes, 4 data bytes and 2 CRC bytes.
        /// </summary>
        private byte[] WriteRequest(ushort ushAddr, ushort ushCount, byte[] szVal)
        {
            List<byte> lsReq = new List<byte>();

            lsReq.Add(SlaveID);
            lsReq.Add(WFCode);
            lsReq.Add((byte)((ushAddr >> 8) & 0xFF));
            lsReq.Add((byte)(ushAddr & 0xFF));
            lsReq.Add((byte)((ushCount >> 8) & 0xFF));
            lsReq.Add((byte)(ushCount & 0xFF));
            int iByteCnt = ushCount * 2;
            // Only the low 8 bits are stored, so this field holds the true count only while
            // ushCount is 127 or less.
            lsReq.Add((byte)(iByteCnt & 0xFF));

            for (int i = 0; i < iByteCnt; ++i)
            {
                lsReq.Add(szVal[i]);
            }

            uint uiCRC = global::ElroTia.DataClass.ConfBase.CRC16Modbus(lsReq.ToArray(), lsReq.Count);

            lsReq.Add((byte)(uiCRC & 0xFF));
            lsReq.Add((byte)((uiCRC >> 8) & 0xFF));

            return lsReq.ToArray();
        }

        /// <summary>
        /// iFlag holds the number of bytes still needed. It starts at 3 for the header, and
        /// DetectRReply then raises it to cover the data and CRC. A value of 0 means the frame is
        /// complete, and -1 means a mismatch, which also ends the loop.
        /// </summary>
        private bool RecvRReply(List<byte> ls, byte byCode, ref string strTip)
        {
            int iRet = 0;
            int iFlag = 3;              //前 3 字节：设备地址(1) + 功能码(1) + 字节数(1)
            int iLen = 0;
            byte[] szData = new byte[512];

            while(iFlag > 0)
            {
                // iLen is passed by reference and iFlag is the number of bytes requested. A return
                // of 0 means nothing arrived, which stops reading and counts as failure because
                // iFlag is still nonzero.
                iRet = SESerial.Instance.SERecv(szData, ref iLen, iFlag);
                if(0 == iRet)
                {
                    break;
                }

                iFlag = DetectRReply(szData, byCode, ref iLen);
            }

            // Any nonzero flag is a failure, whether bytes are still missing or a mismatch
            // returned -1. The input buffer is flushed so leftover bytes do not spoil the next
            // attempt.
            if(0 != iFlag)
            {
                strTip = global::ElroTia.Properties.Resources.MsgErrRegRpy;
                SESerial.Instance.DiscardInBuffer();
                return false;
            }

            // DetectRReply has already cut iLen to the exact frame length, so any extra trailing
            // bytes are not copied.
            for(int i = 0; i < iLen; ++i)
            {
                ls.Add(szData[i]);
            }

            strTip = "";
            SESerial.Instance.DiscardInBuffer();
            return true;
        }

        /// <summary>
        /// Uses the same incremental loop as RecvRReply, but the reply has a fixed length.
        /// DetectWReply only returns the missing byte count, 0 or -1, and nothing is copied out.
        /// </summary>
        private bool RecvWReply(byte byCode, ushort ushAddr, ushort ushCnt, ref string strTip)
        {
            int iRet = 0;
            int iFlag = 8;          //all 8 bytes
            int iLen = 0;
            byte[] szData = new byte[512];

            while (iFlag > 0)
            {
                iRet = SESerial.Instance.SERecv(szData, ref iLen, iFlag);
                if (0 == iRet)
                {
                    break;
                }

                iFlag = DetectWReply(szData, byCode, ushAddr, ushCnt, ref iLen);
            }

            if (0 != iFlag)
            {
                strTip = global::ElroTia.Properties.Resources.MsgErrRegRpy;
                SESerial.Instance.DiscardInBuffer();
                return false;
            }

            strTip = "";
            SESerial.Instance.DiscardInBuffer();
            return true;
        }

        /// <summary>
        /// Returns how many more bytes are needed, 0 for a complete frame with matching slave,
        /// function and CRC, or -1 on any mismatch. For example, header 01 03 04 gives a frame
        /// length of 3+4+2=9. With 5 bytes held it returns 4; with 9 it checks the CRC over bytes
        /// 0..6 against bytes 7 (low) and 8 (high).
        /// </summary>
        private int DetectRReply(byte[] szData, byte byCode, ref int iLen)
        {
            //analyze frame received
            int iFirst = 0;
            int iFrmLen = 3;

            if (iLen < iFrmLen)
            {
                return iFrmLen - iLen;
            }

            if(SlaveID != szData[iFirst++])
            {
                return -1;
            }

            if(byCode != szData[iFirst++])
            {
                return -1;
            }

            // The device's byte count decides the frame length. It is at most 255, so the frame
            // fits in the 512-byte buffer.
            int iByteCnt = szData[iFirst++];
            iFrmLen += iByteCnt + 2;
            if(iLen < iFrmLen)
            {
                return iFrmLen - iLen;
            }
            iFirst += iByteCnt;

            // The received CRC is read low byte first, the same order in which requests append it.
            int iCRCNR = (szData[iFirst + 1] << 8) + szData[iFirst];
            int iCRCCalc = (int)global::ElroTia.DataClass.ConfBase.CRC16Modbus(szData, iFirst);
            if(iCRCNR != iCRCCalc)
            {
                return -1;
            }

            // Cuts the length to the frame itself so the caller ignores any extra bytes received.
            iLen = iFrmLen;
            return 0;
        }

        /// <summary>
        /// A write reply is 8 bytes: slave, function, echoed address, echoed count and a CRC over
        /// the first 6 bytes. Any field that differs from what was sent returns -1.
        /// </summary>
        private int DetectWReply(byte[] szData, byte byCode, ushort ushAddr, ushort ushCnt, ref int iLen)
        {
            //analyze frame received
            int iFirst = 0;
            int iFrmLen = 8;

            if (iLen < iFrmLen)
            {
                return iFrmLen - iLen;
            }

            if (SlaveID != szData[iFirst++])
            {
                return -1;
            }

            if (byCode != szData[iFirst++])
            {
                return -1;
            }

            ushort ushAddrRpy = (ushort)((szData[iFirst] << 8) + szData[iFirst + 1]);
            if (ushAddr != ushAddrRpy)
            {
                return -1;
            }
            iFirst += 2;

            ushort ushCntRpy = (ushort)((szData[iFirst] << 8) + szData[iFirst + 1]);
            if (ushCnt != ushCntRpy)
            {
                return -1;
            }
            iFirst += 2;

            int iCRCNR = (szData[iFirst + 1] << 8) + szData[iFirst];
            int iCRCCalc = (int)global::ElroTia.DataClass.ConfBase.CRC16Modbus(szData, iFirst);
            if (iCRCNR != iCRCCalc)
            {
                return -1;
            }

            iLen = iFrmLen;
            return 0;
        }

        //一个字，下标 3
        private string Parse1Word(byte[] szData)
        {
            // Reads the first data register as an unsigned big-endian value; for example, 01 2C
            // gives 300.
            int iFirst = 3;
            ushort ushData = (ushort)((szData[iFirst] << 8) + szData[iFirst + 1]);
            return ushData.ToString();
        }

        /// <summary>
        /// Treats the first register as the low word and the second as the high word. For example,
        /// data bytes 00 01 00 02 give 0x00020001 = 131073.
        /// </summary>
        private string Parse2Word(byte[] szData)
        {
            int iFirst = 3;
            int iHigh = (szData[iFirst + 2] << 8) + szData[iFirst + 3];
            int iLow = (szData[iFirst] << 8) + szData[iFirst + 1];
            UInt32 uiData = (UInt32)( (iHigh << 16) + (UInt32)iLow );
            return uiData.ToString();
        }

        /// <summary>
        /// Combines four registers into one 64-bit value, lowest word first, with each word
        /// big-endian. The frame needs at least 11 bytes.
        /// </summary>
        private string Parse4Word(byte[] szData)
        {
            int iFirst = 3;

            Int64 ulHigh = (szData[iFirst + 6] << 8) + szData[iFirst + 7];
            UInt64 ulWH = (UInt64)((szData[iFirst + 4] << 8) + szData[iFirst + 5]);
            UInt64 ulWL = (UInt64)((szData[iFirst + 2] << 8) + szData[iFirst + 3]);
            UInt64 ulLow = (UInt64)((szData[iFirst] << 8) + szData[iFirst + 1]);

            UInt64 ulData = (UInt64)(ulHigh<<48) + (ulWH<<32) + (ulWL<<16) + ulLow;
            return ulData.ToString();
        }

        /// <summary>
        /// Treats the first register as a code and looks up its text. A value missing from the
        /// table yields the RegUnknown resource text rather than an exception.
        /// </summary>
        private string Parse1WordDic(byte[] szData, Dictionary<ushort, string> dic)
        {
            int iFirst = 3;
            ushort ushData = (ushort)((szData[iFirst] << 8) + szData[iFirst + 1]);

            if(dic.ContainsKey(ushData))
            {
                return dic[ushData];
            }

            return global::ElroTia.Properties.Resources.RegUnknown;
        }

        /// <summary>
        /// Reads text stored two bytes per register with the two bytes of each register swapped.
        /// For example, data 42 41 43 00 gives 'A', 'B' and then a NUL character. Decoding stops at
        /// the first zero byte, and that zero is kept in the result.
        /// </summary>
        private string ParseString(byte[] szData, int iOffset = 0)
        {
            int iFirst = 2;
            int iBytesCnt = szData[iFirst++];
            List<byte> bys = new List<byte>();

            // iOffset skips that many data bytes. The loop counter also starts at iOffset, so the
            // total stays bounded by the byte count.
            iFirst += iOffset;
            for (int i = iOffset; i < iBytesCnt; i += 2)
            {
                if(0 == szData[iFirst + 1])
                {
                    bys.Add(szData[iFirst + 1]);
                    break;
                }
                bys.Add(szData[iFirst + 1]);
                if (0 == szData[iFirst])
                {
                    bys.Add(szData[iFirst]);
                    break;
                }
                bys.Add(szData[iFirst]);
                iFirst += 2;
            }

            return UTF8Encoding.UTF8.GetString(bys.ToArray());
        }

        /// <summary>
        /// Returns only the data bytes: the 3-byte header is skipped and exactly byte-count bytes
        /// are taken, which leaves out the CRC.
        /// </summary>
        private byte[] ParseByteAry(byte[] szData)
        {
            int iBytesCnt = szData[2];
            return szData.Skip(3).Take(iBytesCnt).ToArray();
        }

        /* slave status second*/

        public string DTUStat(byte[] szData)
        {
            // Like every decoder below, this expects the full frame from ReadRegisters, with
            // register data starting at index 3.
            return Parse1WordDic(szData, s_dicDTU);
        }

        public string NowScanCycStat(byte[] szData)
        {
            return Parse2Word(szData);
        }

        public string LowerScanCycStat(byte[] szData)
        {
            return Parse2Word(szData);
        }

        public string UpperScanCycStat(byte[] szData)
        {
            return Parse2Word(szData);
        }

        public string RunTimeStat(byte[] szData)
        {
            // Scales the 64-bit value by 0.001, so 12345 becomes "12.345".
            return ((double)(UInt64.Parse(Parse4Word(szData)) * 0.001)).ToString();
        }

        /// <summary>
        /// After the header come the year as a register, single bytes for month, day, hour and
        /// minute, and then the seconds as a full register. The output has no zero padding.
        /// </summary>
        public string TimeStat(byte[] szData)
        {
            int iFirst = 3;

            string strY = ((ushort)((szData[iFirst] << 8) + szData[iFirst + 1])).ToString();
            iFirst += 2;
            string strM = szData[iFirst++].ToString();
            string strD = szData[iFirst++].ToString();
            string strH = szData[iFirst++].ToString();
            string strMi = szData[iFirst++].ToString();
            string strS = ((ushort)((szData[iFirst] << 8) + szData[iFirst + 1])).ToString();
            return strY + "/" + strM + "/" + strD + " " +strH+":"+strMi+":"+strS;
        }

        //485通信状态，一个字
        public string RSStat(byte[] szData)
        {
            return Parse1WordDic(szData, s_dicRS);
        }

        //2G模块，通信状态
        public string s2GStat(byte[] szData)
        {
            return Parse1Word(szData);
        }

        //GPRS教育网2ATTACH状态，一个字
        public string GPRSStat(byte[] szData)
        {
            return Parse1WordDic(szData, s_dicGPRS);
        }

        //MQTT Attach状态，一个字
        public string MqttStat(byte[] szData)
        {
            return Parse1WordDic(szData, s_dicMqtt);
        }

        //GPS 通信状态，一个字
        public string GPSStat(byte[] szData)
        {
            return Parse1WordDic(szData, s_dicGPS);
        }

        //通信测试，一个字
        public string TestStat(byte[] szData)
        {
            return Parse1Word(szData);
        }

        //代理编号，16字节长字符串
        public string AgentIDStat(byte[] szData)
        {
            return ParseString(szData, 0);
        }

        //系统错误，一个字
        public string SysErrStat(byte[] szData)
        {
            return Parse1WordDic(szData, s_dicErr);
        }

        //软件版本号，22字节长的字符串
        public string VersionStat(byte[] szData)
        {
            return ParseString(szData, 0);
        }

        //2G模块固件版本号，一个字
        public string FirmStat(byte[] szData)
        {
            return Parse1Word(szData);
        }

        //丢弃报文个数，2个字
        public string DroppedTimes(byte[] szData)
        {
            return Parse2Word(szData);
        }

        //当前发送命令ID，一个字
        public string CurrentCmd(byte[] szData)
        {
            return Parse1Word(szData);
        }

        //上次发送命令ID，一个字
        public string LastCmd(byte[] szData)
        {
            return Parse1Word(szData);
        }

        public string s2GReply(byte[] szData)
        {
            // Skips the first two registers (4 bytes) of the data before decoding the text.
            return ParseString(szData, 4);
        }

        public string CCID(byte[] szData)
        {
            return ParseString(szData, 0);
        }

        public byte[] TestVals(byte[] szData)
        {
            return ParseByteAry(szData);
        }

        /// <summary>
        /// These are shared, mutable static tables that map register codes to resource strings. The
        /// status decoders pass them to Parse1WordDic, and any code not listed shows as unknown.
        /// </summary>
        public static Dictionary<ushort, string> s_dicDTU = new Dictionary<ushort, string>()
        {
            {0x01, global::ElroTia.Properties.Resources.RegDTU_1 }, {0x02, global::ElroTia.Properties.Resources.RegDTU_2 },
        };

        public static Dictionary<ushort, string> s_dicRS = new Dictionary<ushort, string>()
        {
            {0x0, global::ElroTia.Properties.Resources.RegRS_0 }, {0x01, global::ElroTia.Properties.Resources.RegRS_1 },
        };

        public static Dictionary<ushort, string> s_dicGPRS = new Dictionary<ushort, string>()
        {
            {0x0, global::ElroTia.Properties.Resources.RegGPRS_0 }, { 0x1, global::ElroTia.Properties.Resources.RegGPRS_1 },{ 0x2, global::ElroTia.Properties.Resources.RegGPRS_2 },
        };

        public static Dictionary<ushort, string> s_dicMqtt = new Dictionary<ushort, string>()
        {
            {0x0, global::ElroTia.Properties.Resources.RegMqtt_0 },{ 0x1, global::ElroTia.Properties.Resources.RegMqtt_1 } ,
        };

        public static Dictionary<ushort, string> s_dicGPS = new Dictionary<ushort, string>()
        {
            {0x0, global::ElroTia.Properties.Resources.RegGPS_0 },{ 0x1, global::ElroTia.Properties.Resources.RegGPS_1 } ,
        };

        public static Dictionary<ushort, string> s_dicErr = new Dictionary<ushort, string>()
        {
            {0x0, global::ElroTia.Properties.Resources.RegSysErr_0 },{ 0x1, global::ElroTia.Properties.Resources.RegSysErr_1 } ,
            { 0x2, global::ElroTia.Properties.Resources.RegSysErr_2 },{ 0x3, global::ElroTia.Properties.Resources.RegSysErr_3 } ,
            { 0x4, global::ElroTia.Properties.Resources.RegSysErr_4 },
        };

        /// <summary>
        /// Read once when the type is first used, so changing the settings later does not alter the
        /// retry count or the post-send delay in milliseconds.
        /// </summary>
        static private readonly int s_iRetry = SESettings.Default.RegRetry;
        static private readonly int s_iDelay = SESettings.Default.RegDelay;
    }
}
