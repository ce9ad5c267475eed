/*
 * Moves a configuration file between this program and a device over the SESerial port in blocks of
 * 230 bytes, advancing a toolstrip progress bar. For download, one of the three setters serializes
 * a config and splits it into parts. DownloadConf then sends each part with CommSendW, which
 * builds a write frame and retries until a matching reply arrives. For upload, CommSendR sends
 * read requests and keeps the data of each reply. The total part count comes from the device's
 * replies, so UploadConf reads part 1 before it knows how many parts to fetch. Frames carry 16-bit
 * little-endian counts and end with a CRC16-Modbus stored low byte first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using ElroTia.DataClass;
using ElroTia.Config;

namespace ElroTia.Comm
{
    class SEConfComm
    {
        public static readonly byte s_byDevID = 0x01;

        public static readonly byte s_byFuncW = 0x15;

        public static readonly byte s_byFuncR = 0x14;

        public static readonly int s_iBlockSize = 230;

        /// <summary>
        /// The retry count and the delays (milliseconds, as passed to Thread.Sleep) are read from
        /// settings once, when the class is first used.
        /// </summary>
        private static int s_iRetry = SESettings.Default.ConfRetry;

        private static int s_iRDelay = SESettings.Default.ConfRDelay;

        private static int s_iWDelay = SESettings.Default.ConfWDelay;

        /// <summary>
        /// Config being moved. Frames and error texts use its FileType, so a setter must assign it
        /// before upload as well as download.
        /// </summary>
        private global::ElroTia.DataClass.ConfBase m_cConf;

        /// <summary>
        /// Part count. DivideData sets it for download, and each read reply overwrites it during
        /// upload.
        /// </summary>
        private int m_iParts;

        /// <summary>
        /// Bytes in the last part when the size is not a multiple of 230, otherwise 0.
        /// </summary>
        private int m_iLeft;

        private byte[] m_szData;

        /// <summary>
        /// Serialized size as reported by ToBinStream.
        /// </summary>
        private int m_iSize;

        private ToolStripProgressBar m_cBar;

        private string m_strErrMsg;

        public SEConfComm(ToolStripProgressBar cBar)
        {
            m_cBar = cBar;
            m_strErrMsg = "";
        }

        public int Parts
        {
            get
            {
                return m_iParts;
            }
        }

        public int FileSize
        {
            get
            {
                return m_iSize;
            }
        }

        public int BarMax
        {
            get
            {
                return m_cBar.Maximum;
            }
            set
            {
                m_cBar.Maximum = value;
            }
        }

        public int BarVal
        {
            get
            {
                return m_cBar.Value;
            }
            set
            {
                m_cBar.Value = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return m_strErrMsg;
            }
        }

        /// <summary>
        /// Each setter serializes the config, clears the last error and recomputes the parts, so
        /// one of them must run before a transfer.
        /// </summary>
        public void DataSetter(DataConfig cConf)
        {
            m_cConf = cConf;

            m_szData = m_cConf.ToBinStream(out m_iSize);

            m_strErrMsg = "";

            DivideData();
        }

        public void ParamSetter(SEParamConfig cConf)
        {
            m_cConf = cConf;

            m_szData = m_cConf.ToBinStream(out m_iSize);

            m_strErrMsg = "";

            DivideData();
        }

        public void DTUSetter(DTUParamConfig cConf)
        {
            m_cConf = cConf;

            m_szData = m_cConf.ToBinStream(out m_iSize);

            m_strErrMsg = "";

            DivideData();
        }

        public void InitBar(int iMax, int iMin, int iVal)
        {
            m_cBar.Maximum = iMax;
            m_cBar.Minimum = iMin;
            m_cBar.Value = 0;
        }

        /// <summary>
        /// Sends parts 1 to m_iParts in order and stops at the first part that fails every retry,
        /// leaving ErrMsg set. The bar advances by one per part, so its range must be set
        /// beforehand.
        /// </summary>
        public bool DownloadConf()
        {
            for (int i = 1; i <= m_iParts; i++)
            {
                if (!CommSendW(i))
                {
                    return false;
                }

                Thread.Sleep(20);

                m_cBar.Value += 1;
            }

            return true;
        }

        /// <summary>
        /// The first read reply sets m_iParts, so the loop bound is known only after part 1. The
        /// bar maximum then becomes the part count plus iStep, leaving iStep steps for later work.
        /// Returns the joined payloads, or null if any part fails.
        /// </summary>
        public byte[] UploadConf(int iStep = 3)
        {
            //第一部分数据读取
            byte[] bysBuf = CommSendR(1);
            if (null == bysBuf)
            {
                return null;
            }
            m_cBar.Value += 1;

            m_cBar.Maximum = m_iParts + iStep;
            List<byte> lsConf = new List<byte>();
            foreach (byte by in bysBuf)
            {
                lsConf.Add(by);
            }

            for (int i = 2; i <= m_iParts; i++)
            {
                bysBuf = CommSendR(i);
                if (null == bysBuf)
                {
                    return null;
                }

                foreach (byte by in bysBuf)
                {
                    lsConf.Add(by);
                }

                m_cBar.Value += 1;
            }

            return lsConf.ToArray();
        }

        /// <summary>
        /// Builds the frame once and sends it up to s_iRetry times. Each try clears the output
        /// buffer, sends, waits the write delay, then reads the reply. If s_iRetry is 0 or less,
        /// nothing is sent and the result is false.
        /// </summary>
        public bool CommSendW(int iPart)
        {
            int iRetry = 0;

            byte[] data = FormatFileStream(iPart);
                        
            while (iRetry < s_iRetry)
            {
                SESerial.Instance.DiscardOutBuffer();
                SESerial.Instance.SESend(data, data.Length, 0);

                Thread.Sleep(s_iWDelay);                

                if (!RecvWriteReply(iPart, ref m_strErrMsg))
                {
                    iRetry += 1;

                    Thread.Sleep(20);
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same retry pattern as CommSendW but with the read delay. ls is cleared on each try so a
        /// failed partial reply does not mix into the next.
        /// </summary>
        public byte[] CommSendR(int iPart)
        {
            int iRetry = 0;
            byte[] data = FormatReadStream(iPart);

            List<byte> ls = new List<byte>();
            while (iRetry < s_iRetry)
            {
                SESerial.Instance.DiscardOutBuffer();
                SESerial.Instance.SESend(data, data.Length, 0);

                Thread.Sleep(s_iRDelay);

                ls.Clear();
                if (!RecvReadReply(ls, iPart, ref m_strErrMsg))
                {
                    iRetry += 1;

                    Thread.Sleep(20);
                }
                else
                {
                    return ls.ToArray();
                }
            }

            return null;
        }

        /// <summary>
        /// Example: 500 bytes gives 2 full parts and 40 left over, so 3 parts. 460 bytes gives
        /// exactly 2 parts with m_iLeft 0, and the last part is then a full block.
        /// </summary>
        protected void DivideData()
        {
            m_iParts = m_iSize / s_iBlockSize;
            m_iLeft = m_iSize % s_iBlockSize;

            if (0 != m_iLeft)
            {
                m_iParts += 1;
            }
        }

        /// <summary>
        /// Loops until DetectWReply returns 0 (complete and valid) or -1 (invalid), or until SERecv
        /// returns 0. A positive result is the number of bytes still missing and is asked for next.
        /// The input buffer is cleared on both outcomes so stale bytes do not reach the next reply.
        /// </summary>
        private bool RecvWriteReply(int iPart, ref string strTip)
        {
            int iLen = 0, iWantLen = 11, iRwLen = 0;

            byte[] bys = new byte[512];

            while (iWantLen > 0)
            {
                iLen = SESerial.Instance.SERecv(bys, ref iRwLen, iWantLen);
                if (0 == iLen)
                {
                    break;
                }

                iWantLen = DetectWReply(bys, iRwLen, iPart);
            }

            // The error text depends on the file type: types 2 and 1 have their own texts, and
            // every other type uses the DTU text.
            if (0 != iWantLen)
            {
                if (2 == m_cConf.FileType)
                {
                    strTip = Properties.Resources.MsgErrDwParam;
                }
                else if (1 == m_cConf.FileType)
                {
                    strTip = Properties.Resources.MsgErrDwData;
                }
                else
                {
                    strTip = Properties.Resources.MsgErrDwDTUParams;
                }

                SESerial.Instance.DiscardInBuffer();

                return false;
            }

            SESerial.Instance.DiscardInBuffer();

            strTip = "";

            return true;
        }

        /// <summary>
        /// Same receive loop as RecvWriteReply, starting from the 9-byte header. DetectRReply
        /// raises the wanted count once it has read the data length, and cuts iRwLen to the frame
        /// length.
        /// </summary>
        private bool RecvReadReply(List<byte> ls, int iPart, ref string strTip)
        {
            int iLen = 0, iWantLen = 9, iRwLen = 0;

            byte[] bys = new byte[512];

            while (iWantLen > 0)
            {
                iLen = SESerial.Instance.SERecv(bys, ref iRwLen, iWantLen);
                if (0 == iLen)
                {
                    break;
                }

                iWantLen = DetectRReply(bys, ref iRwLen, iPart);
            }

            if (0 != iWantLen)
            {
                if (2 == m_cConf.FileType)
                {
                    strTip = Properties.Resources.MsgErrUpParam;
                }
                else if (1 == m_cConf.FileType)
                {
                    strTip = Properties.Resources.MsgErrUpData;
                }
                else
                {
                    strTip = Properties.Resources.MsgErrUpDTUParams;
                }

                SESerial.Instance.DiscardInBuffer();

                return false;
            }

            //去头尾
            for (int i = 9; i < (iRwLen - 2); i++)
            {
                // Keeps bytes 9 to iRwLen-3, dropping the 9-byte header and the 2-byte CRC; a
                // 241-byte reply yields 230 data bytes.
                ls.Add(bys[i]);
            }

            SESerial.Instance.DiscardInBuffer();

            strTip = "";

            return true;
        }

        /// <summary>
        /// The write frame holds ID, write function, file type, total parts, part number and block
        /// length, each count 16-bit little-endian. Then come the block and the CRC16-Modbus of all
        /// earlier bytes, low byte first. Part n takes data from offset (n-1)*230. With 500 bytes,
        /// part 3 carries 40 bytes from offset 460, for a frame of 9 + 40 + 2 = 51 bytes.
        /// </summary>
        private byte[] FormatFileStream(int iPartIdx)
        {
            List<byte> lsTemp = new List<byte>();

            lsTemp.Add(s_byDevID);
            lsTemp.Add(s_byFuncW);
            lsTemp.Add(m_cConf.FileType);

            lsTemp.Add((byte)(m_iParts & 0xFF));
            lsTemp.Add((byte)((m_iParts >> 8) & 0xFF));

            lsTemp.Add((byte)(iPartIdx & 0xFF));
            lsTemp.Add((byte)((iPartIdx >> 8) & 0xFF));

            int iBlockLen;
            // Every part before the last is full. The last part carries m_iLeft bytes, or a full
            // block when the size divides evenly.
            if (iPartIdx < m_iParts)
            {
                lsTemp.Add((byte)(s_iBlockSize & 0xFF));
                lsTemp.Add((byte)((s_iBlockSize >> 8) & 0xFF));

                iBlockLen = s_iBlockSize;
            }
            else
            {
                if (0 != m_iLeft)
                {
                    lsTemp.Add((byte)(m_iLeft & 0xFF));
                    lsTemp.Add((byte)((m_iLeft >> 8) & 0xFF));

                    iBlockLen = m_iLeft;
                }
                else
                {
                    lsTemp.Add((byte)(s_iBlockSize & 0xFF));
                    lsTemp.Add((byte)((s_iBlockSize >> 8) & 0xFF));

                    iBlockLen = s_iBlockSize;
                }
            }

            for (int i = 0; i < iBlockLen; i++)
            {
                lsTemp.Add(m_szData[i + ((iPartIdx - 1) * s_iBlockSize)]);
            }

            UInt16 us = (UInt16)DataClass.ConfBase.CRC16Modbus(lsTemp.ToArray(), lsTemp.Count);
            lsTemp.Add((byte)(us & 0xFF));
            lsTemp.Add((byte)((us >> 8) & 0xFF));

            return lsTemp.ToArray();
        }

        /// <summary>
        /// Checks an 11-byte write reply. ID, function, file type, total and current part must
        /// match what was sent. The length must be 230 for earlier parts, and m_iLeft or 230 for
        /// the last. The CRC covers the first 9 bytes and is stored low byte first. Returns the
        /// bytes still needed, 0 when valid, or -1.
        /// </summary>
        private int DetectWReply(byte[] bys, int iLen, int iPartIdx)
        {
            int iIndex = 0;

            //报文长度至少为11字节
            if (iLen < 11)
            {
                return 11 - iLen;
            }

            byte bySeId = bys[iIndex++];
            byte byFunc = bys[iIndex++];
            byte byCType = bys[iIndex++];
            int iTtlParts = (bys[iIndex + 1] << 8) + bys[iIndex];
            iIndex += 2;

            int iCurParts = (bys[iIndex + 1] << 8) + bys[iIndex];
            iIndex += 2;

            int iReplyLen = (bys[iIndex + 1] << 8) + bys[iIndex];
            iIndex += 2;

            if (s_byDevID != bySeId)
            {
                return -1;
            }
            if (s_byFuncW != byFunc)
            {
                return -1;
            }
            if (m_cConf.FileType != byCType)
            {
                return -1;
            }
            if (m_iParts != iTtlParts)
            {
                return -1;
            }
            if (iPartIdx != iCurParts)
            {
                return -1;
            }

            if (iPartIdx < m_iParts)
            {
                if (s_iBlockSize != iReplyLen)
                {
                    return -1;
                }
            }
            else
            {
                if ((m_iLeft != iReplyLen) && (s_iBlockSize != iReplyLen))
                {
                    return -1;
                }
            }

            //CRC校验
            UInt16 wCrc16 = (UInt16)((bys[iIndex + 1] << 8) + bys[iIndex]);
            if (wCrc16 != DataClass.ConfBase.CRC16Modbus(bys, iIndex))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The read request is 9 bytes: ID, read function, file type, current part count, part
        /// number, and CRC low byte first. The count sent with part 1 is whatever m_iParts holds
        /// before the first reply.
        /// </summary>
        private byte[] FormatReadStream(int iPartIdx)
        {
            List<byte> lsTemp = new List<byte>();

            lsTemp.Add(s_byDevID);
            lsTemp.Add(s_byFuncR);
            lsTemp.Add(m_cConf.FileType);

            lsTemp.Add((byte)(m_iParts & 0xFF));
            lsTemp.Add((byte)((m_iParts >> 8) & 0xFF));

            lsTemp.Add((byte)(iPartIdx & 0xFF));
            lsTemp.Add((byte)((iPartIdx >> 8) & 0xFF));

            UInt16 us = (UInt16)DataClass.ConfBase.CRC16Modbus(lsTemp.ToArray(), lsTemp.Count);
            lsTemp.Add((byte)(us & 0xFF));
            lsTemp.Add((byte)((us >> 8) & 0xFF));

            return lsTemp.ToArray();
        }

        /// <summary>
        /// Checks the 9-byte header, then asks for the data and CRC it announces: a length of 230
        /// needs 9 + 230 + 2 = 241 bytes. The reply's total overwrites m_iParts. Before the last
        /// part the length must be 230; on the last it need only be even. On success iLen is cut to
        /// the frame length so trailing bytes are ignored.
        /// </summary>
        private int DetectRReply(byte[] bys, ref int iLen, int iPartIdx)
        {
            int iIndex = 0;
            int iWantLen = 9;

            //报文长度至少为9字节
            if (iLen < iWantLen)
            {
                return iWantLen - iLen;
            }

            byte bySeId = bys[iIndex++];
            byte byFunc = bys[iIndex++];
            byte byCType = bys[iIndex++];

            if (s_byDevID != bySeId)
            {
                return -1;
            }
            if (s_byFuncR != byFunc)
            {
                return -1;
            }
            if (m_cConf.FileType != byCType)
            {
                return -1;
            }

            //这两个参数是在读取参数的返回帧中得到的
            m_iParts = (bys[iIndex + 1] << 8) + bys[iIndex];
            iIndex += 2;

            int iCurParts = (bys[iIndex + 1] << 8) + bys[iIndex];
            iIndex += 2;

            int iReplyLen = (bys[iIndex + 1] << 8) + bys[iIndex];
            iIndex += 2;
            
            //乱序返回帧的情况
            if (iPartIdx != iCurParts)
            {
                return -1;
            }
            //返回帧中的数据长度
            if (iCurParts < m_iParts)
            {
                if (s_iBlockSize != iReplyLen)
                {
                    return -1;
                }
            }
            else
            {
                //最后一帧可能是最后一块，也可能是一块，这里没有办法判定
                if (0 != iReplyLen % 2)
                {
                    return -1;
                }
            }

            iWantLen += iReplyLen + 2;
            if (iLen < iWantLen)
            {
                return iWantLen - iLen;
            }

            //CRC校验
            iIndex += iReplyLen;
            // The CRC covers header and data and is read low byte first, directly after the data.
            UInt16 wCrc16 = (UInt16)((bys[iIndex + 1] << 8) + bys[iIndex]);
            if (wCrc16 != DataClass.ConfBase.CRC16Modbus(bys, iIndex))
            {
                return -1;
            }

            iLen = iWantLen;

            return 0;
        }
    }
}
