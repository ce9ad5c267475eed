/*
 * Parses a binary data-configuration file into a DataConfig holding at most two channels. The
 * header layout matches the other builders: length, CRC, file type, a version byte at 7, and the
 * payload from byte 9. Unlike them, CreateConf runs DetectFile itself first. Each channel is read
 * in two stages from the same running index: GenChannel reads the common head and picks the
 * channel kind from the protocol and driver types, then a ChannelBuilder made for that node reads
 * the rest. After all channels are added, DetectConfigObj checks every channel's serial settings,
 * and any failure makes CreateConf return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ElroTia.DataClass;
using ElroTia.Config;

namespace ElroTia.Comm
{
    class DataConfBuilder : IConfBuilder
    {
        private byte[] m_szData;

        private DataConfig m_cConf;

        /// <summary>
        /// Builder for the channel being read; it is replaced on each pass of the channel loop.
        /// </summary>
        private ChannelBuilder m_cCBuilder;

        public DataConfBuilder(byte[] szData)
        {
            m_szData = szData;

            m_cConf = new DataConfig(false);
        }

        public ConfBase CreateConf()
        {
            if (!DetectFile())
            {
                return null;
            }

            int iIndex = 0;
            iIndex += 6;

            if (m_szData[iIndex++] != m_cConf.FileType)
            {
                return null;
            }

            UInt16 wVer = m_szData[iIndex];
            if (SESettings.Default.DFVer < wVer)
            {
                return null;
            }

            iIndex += 2;

            // One count byte. A count above 2 rejects the file, and 0 gives a config with no
            // channels.
            int iChnCnt = m_szData[iIndex++];
            if (2 < iChnCnt)
            {
                return null;
            }

            // Channels get sequence numbers starting at 1. Channels sit back to back, so both
            // GenChannel and BuildChannel must advance the shared index before the next pass.
            for (int i = 1; i <= iChnCnt; i++)
            {                
                ChannelNode cNode = GenChannel(ref iIndex, (byte)i);
                if (null == cNode)
                {
                    return null;
                }

                m_cCBuilder = ChannelBuilder.CreateChnBuilder(cNode);
                m_cCBuilder.BuildChannel(m_szData, ref iIndex);

                m_cConf.AddChannel(cNode);
            }

            if (!DetectConfigObj())
            {
                return null;
            }

            return m_cConf;
        }

        /// <summary>
        /// Reads the channel ID byte, the zero-terminated UTF-8 name, the protocol type byte and
        /// the little-endian 16-bit driver type. Only these protocol/driver pairs make a node: 0/0
        /// MODBUS-RTU, 1/1 FX-SERIAL, 2/1 SIEMENS-PPI, 4/2 DLT645-2007, 4/1 DLT645-1997 and 5/1
        /// Mhaq-TX. Every other pair returns null. For example, protocol 4 followed by bytes 02 00
        /// gives driver 2 and DLT645-2007.
        /// </summary>
        private ChannelNode GenChannel(ref int index, byte bySeq)
        {
            byte byChnID = m_szData[index++];

            List<byte> ls = new List<byte>();
            while (0 != m_szData[index])
            {
                ls.Add(m_szData[index++]);
            }
            string strChnName = Encoding.UTF8.GetString(ls.ToArray());
            index += 1;

            byte byProtType = m_szData[index++];
            UInt16 wDrvType = (UInt16)((m_szData[index + 1] << 8) + m_szData[index]);
            index += 2;

            ChannelNode cNode = null;
            if (0 == byProtType)
            {
                if (0 == wDrvType)
                {
                    cNode = ChannelNode.CreateChannel("MODBUS-RTU", bySeq);
                }
            }
            else if (1 == byProtType)
            {
                if (1 == wDrvType)
                {
                    cNode = ChannelNode.CreateChannel("FX-SERIAL", bySeq);
                }
            }
            else if (2 == byProtType)
            {
                if (1 == wDrvType)
                {
                    cNode = ChannelNode.CreateChannel("SIEMENS-PPI", bySeq);
                }
            }
            else if (4 == byProtType)
            {
                if (2 == wDrvType)
                {
                    cNode = ChannelNode.CreateChannel("DLT645-2007", bySeq);
                }
                if (1 == wDrvType)
                {
                    cNode = ChannelNode.CreateChannel("DLT645-1997", bySeq);
                }             
            }
            else if (5 == byProtType)
            {
                if (1 == wDrvType)
                {
                    cNode = ChannelNode.CreateChannel("Mhaq-TX", bySeq);
                }
            }
            else
            {
                return null;
            }

            // A listed protocol type with an unmatched driver type reaches here with no node.
            if (null == cNode)
            {
                return null;
            }

            cNode.ChnID = byChnID;
            cNode.Name = strChnName;
            cNode.DevType = byProtType;
            cNode.DrvType = wDrvType;

            return cNode;
        }

        /// <summary>
        /// Same header check as the other builders. The length in bytes 0–3 must lie between 10 and
        /// the array length. The CRC16-Modbus of bytes 6 to length-1 must match bytes 4–5 read high
        /// byte first. Byte 6 must equal this file type.
        /// </summary>
        public bool DetectFile()
        {
            int iIndex = 0;
            UInt32 dwLen = (UInt32)((m_szData[iIndex + 3] << 24) + (m_szData[iIndex + 2] << 16) + (m_szData[iIndex + 1] << 8) + m_szData[iIndex]);
            if (dwLen > m_szData.Length || dwLen < 10 || m_szData.Length < 10)
            {
                return false;
            }

            iIndex += 4;

            byte[] bysCRC = new byte[dwLen - 6];
            for (int i = 6; i < dwLen; i++)
            {
                bysCRC[i - 6] = m_szData[i];
            }

            UInt16 wCrc16 = (UInt16)((m_szData[iIndex] << 8) + m_szData[iIndex + 1]);
            if (wCrc16 != ConfBase.CRC16Modbus(bysCRC, bysCRC.Length))
            {
                return false;
            }

            iIndex += 2;

            //dwFileID
            if (m_cConf.FileType != m_szData[iIndex])
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects the whole file if any channel has a baud rate outside the ten listed values, or
        /// a parity, data-bits or stop byte outside its listed codes. With no channels it returns
        /// true.
        /// </summary>
        public bool DetectConfigObj()
        {
            foreach (ChannelNode cNode in m_cConf.ChannelList)
            {
                if ((600 != cNode.Serial.Baud) &&
                    (1200 != cNode.Serial.Baud) &&
                    (2400 != cNode.Serial.Baud) &&
                    (4800 != cNode.Serial.Baud) &&
                    (9600 != cNode.Serial.Baud) &&
                    (19200 != cNode.Serial.Baud) &&
                    (38400 != cNode.Serial.Baud) &&
                    (57600 != cNode.Serial.Baud) &&
                    (115200 != cNode.Serial.Baud) &&
                    (256000 != cNode.Serial.Baud))
                {
                    return false;
                }

                if ((0x45 != cNode.Serial.Parity) &&
                    (0x4E != cNode.Serial.Parity) &&
                    (0x4F != cNode.Serial.Parity))
                {
                    return false;
                }

                if ((0x37 != cNode.Serial.DataBits) &&
                    (0x38 != cNode.Serial.DataBits))
                {
                    return false;
                }

                if ((0x31 != cNode.Serial.Stop) &&
                    (0x32 != cNode.Serial.Stop))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
