/*
 * Parses a binary parameter file into an SEParamConfig. The header is read as in the other
 * builders, and the payload is read from byte 9 with one running index. It holds a zero-terminated
 * server address, network and cellular bytes and an APN, followed by blocks that exist only in
 * newer versions. CreateConf does not run DetectFile, so length and CRC checking is that method's
 * separate step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ElroTia.DataClass;
using ElroTia.Config;

namespace ElroTia.Comm
{
    class ParamConfBuilder : IConfBuilder
    {
        private byte[] m_szData;
        
        private SEParamConfig m_cConf;

        public ParamConfBuilder(byte[] szData)
        {
            m_szData = szData;
            
            m_cConf = new SEParamConfig(false);
        }

        public ConfBase CreateConf()
        {
            int iIndex = 0;
            iIndex += 6;

            if (m_szData[iIndex++] != m_cConf.FileType)
            {
                return null;
            }
                        
            // Version byte 7; files newer than the PFVer setting are rejected.
            UInt16 wVer = m_szData[iIndex];
            if (SESettings.Default.PFVer < wVer)
            {
                return null;
            }

            iIndex += 2;

            // Zero-terminated UTF-8; the += 1 after the loop steps over the terminator.
            List<byte> lsIP = new List<byte>();
            while (m_szData[iIndex] != 0)
            {
                lsIP.Add(m_szData[iIndex++]);
            }
            m_cConf.ParamIP = Encoding.UTF8.GetString(lsIP.ToArray());

            iIndex += 1;

            m_cConf.ParamNet = m_szData[iIndex++];

            m_cConf.Cellular.ParamMobile = m_szData[iIndex++];
            m_cConf.Cellular.ParamSim = m_szData[iIndex++];

            lsIP.Clear();
            while (m_szData[iIndex] != 0)
            {
                lsIP.Add(m_szData[iIndex++]);
            }
            m_cConf.Cellular.ParamAPN = Encoding.UTF8.GetString(lsIP.ToArray());

            iIndex += 1;

            // Version 2 adds a GPS byte and two 32-bit little-endian values, the GPS time and the
            // heartbeat. Older files leave these as constructed.
            if (2 <= wVer)
            {
                m_cConf.ParamGPS = m_szData[iIndex++];
                m_cConf.ParamGPSTime = (UInt32)((m_szData[iIndex + 3] << 24)
                    + (m_szData[iIndex + 2] << 16)
                    + (m_szData[iIndex + 1] << 8)
                    + m_szData[iIndex]);
                iIndex += 4;

                m_cConf.ParamHeartbeat = (UInt32)((m_szData[iIndex + 3] << 24)
                    + (m_szData[iIndex + 2] << 16)
                    + (m_szData[iIndex + 1] << 8)
                    + m_szData[iIndex]);
                iIndex += 4;
            }

            // Version 3 adds four IPv4 addresses of 4 bytes each. ParseIPAddr does not move the
            // index, hence the += 4 after each call.
            if (3 <= wVer)
            {
                m_cConf.WAN.IP = ParseIPAddr(iIndex);
                iIndex += 4;

                m_cConf.WAN.Mask = ParseIPAddr(iIndex);
                iIndex += 4;

                m_cConf.WAN.DNS = ParseIPAddr(iIndex);
                iIndex += 4;

                m_cConf.WAN.GW = ParseIPAddr(iIndex);
                iIndex += 4;
            }

            return m_cConf;
        }

        /// <summary>
        /// Accepts only when three checks pass. The length in bytes 0–3 must lie between 10 and the
        /// array length. The CRC16-Modbus of bytes 6 to length-1 must equal bytes 4–5 read high
        /// byte first. Byte 6 must be this file type.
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
        /// This file type has no content checks, so it always passes.
        /// </summary>
        public bool DetectConfigObj()
        {
            return true;
        }

        private string ParseIPAddr(int index)
        {
            byte[] bys = new byte[4];

            bys[0] = m_szData[index + 3];
            bys[1] = m_szData[index + 2];
            bys[2] = m_szData[index + 1];
            bys[3] = m_szData[index];

            return string.Join('.'.ToString(), bys);
        }
    }
}
