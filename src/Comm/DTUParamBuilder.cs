/*
 * Parses a binary DTU parameter file into a DTUParamConfig. DetectFile checks the header: a
 * little-endian total length in bytes 0–3, a CRC16-Modbus over bytes 6 up to that length stored
 * high byte first in bytes 4–5, and the file type in byte 6. CreateConf then walks the payload
 * from byte 9 with one running index, filling the single config object created in the constructor,
 * so the order of reads below is the file layout. CreateConf does not repeat the length and CRC
 * checks, so DetectFile is the step that checks length and CRC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ElroTia.DataClass;
using ElroTia.Config;

namespace ElroTia.Comm
{
    class DTUParamBuilder : IConfBuilder
    {
        /// <summary>
        /// Raw file bytes, held by reference.
        /// </summary>
        private byte[] m_szData;

        /// <summary>
        /// Created empty in the constructor and filled by CreateConf; its FileType is the value
        /// expected at byte 6 in both CreateConf and DetectFile.
        /// </summary>
        private DTUParamConfig m_cConf;

        public DTUParamBuilder(byte[] szData)
        {
            m_szData = szData;

            m_cConf = new DTUParamConfig(false);
        }

        public ConfBase CreateConf()
        {
            int iIndex = 0;
            // Skips the 4-byte length and the 2-byte CRC of the header.
            iIndex += 6;

            if (m_szData[iIndex++] != m_cConf.FileType)
            {
                return null;
            }
            
            // The version comes from byte 7 alone. A file newer than the DTUFVer setting is
            // rejected, and the same value gates the optional fields at the end.
            UInt16 wVer = m_szData[iIndex];
            if (SESettings.Default.DTUFVer < wVer)
            {
                return null;
            }

            // Moves past bytes 7 and 8, so the payload starts at byte 9.
            iIndex += 2;

            //参数
            m_cConf.Serial.Serial = m_szData[iIndex++];//serial
            // Four bytes, little-endian: for example 80 25 00 00 gives 0x2580 = 9600.
            m_cConf.Serial.Baud = (UInt32)((m_szData[iIndex + 3] << 24)
                + (m_szData[iIndex + 2] << 16)
                + (m_szData[iIndex + 1] << 8)
                + m_szData[iIndex]);//baud
            iIndex += 4;

            m_cConf.Serial.Parity = m_szData[iIndex++];

            m_cConf.Serial.DataBits = m_szData[iIndex++];

            m_cConf.Serial.Stop = m_szData[iIndex++];

            // 16-bit values are little-endian, low byte first.
            m_cConf.RpyTimeout = (UInt16)((m_szData[iIndex + 1] << 8) + m_szData[iIndex]);
            iIndex += 2;

            m_cConf.ChTimeout = (UInt16)((m_szData[iIndex + 1] << 8) + m_szData[iIndex]);
            iIndex += 2;

            m_cConf.SendDelay = (UInt16)((m_szData[iIndex + 1] << 8) + m_szData[iIndex]);
            iIndex += 2;

            m_cConf.DTUMode = m_szData[iIndex++];

            m_cConf.Protocol = m_szData[iIndex++];

            // Strings are UTF-8 ending in a zero byte. The loop stops at the zero and the += 1
            // after it steps over it. An empty string is a single zero byte.
            List<byte> lsTemp = new List<byte>();
            while (m_szData[iIndex] != 0)
            {
                lsTemp.Add(m_szData[iIndex++]);
            }
            m_cConf.ParamIP = System.Text.Encoding.UTF8.GetString(lsTemp.ToArray());
            iIndex += 1;

            lsTemp.Clear();
            while (m_szData[iIndex] != 0)
            {
                lsTemp.Add(m_szData[iIndex++]);
            }
            m_cConf.DTUIP2 = System.Text.Encoding.UTF8.GetString(lsTemp.ToArray());
            iIndex += 1;

            // Count byte, then that many raw bytes shown as hex pairs separated by spaces. For
            // example 01 AB becomes "01 AB". TrimEnd drops the last space, and a count of 0 gives
            // an empty string.
            m_cConf.Encrypt = m_szData[iIndex++];
            m_cConf.EncryptLen = m_szData[iIndex++];
            string strSub = "";
            for (int i = 0; i < m_cConf.EncryptLen; i++)
            {
                strSub += m_szData[iIndex++].ToString("X2") + " ";
            }
            m_cConf.EncryptText = strSub.TrimEnd();

            //无线参数
            m_cConf.ParamNet = m_szData[iIndex++];

            m_cConf.ParamMobile = m_szData[iIndex++];

            m_cConf.ParamSim = m_szData[iIndex++];

            lsTemp.Clear();
            while (m_szData[iIndex] != 0)
            {
                lsTemp.Add(m_szData[iIndex++]);
            }
            m_cConf.ParamAPN = Encoding.UTF8.GetString(lsTemp.ToArray());
            iIndex += 1;

            lsTemp.Clear();
            while (m_szData[iIndex] != 0)
            {
                lsTemp.Add(m_szData[iIndex++]);
            }
            m_cConf.APNUser = System.Text.Encoding.UTF8.GetString(lsTemp.ToArray());
            iIndex += 1;

            lsTemp.Clear();
            while (m_szData[iIndex] != 0)
            {
                lsTemp.Add(m_szData[iIndex++]);
            }
            m_cConf.APNPwd = System.Text.Encoding.UTF8.GetString(lsTemp.ToArray());
            iIndex += 1;

            // Unlike the other hex fields, these bytes are joined without spaces, so 01 AB gives
            // "01AB".
            m_cConf.EnterpriseLen = m_szData[iIndex++];
            strSub = "";
            for (int i = 0; i < m_cConf.EnterpriseLen; i++)
            {
                strSub += m_szData[iIndex++].ToString("X2");
            }
            m_cConf.EnterpriseText = strSub.TrimEnd();

            // Same little-endian 32-bit layout as the baud rate.
            m_cConf.ParamHeartbeat = (UInt32)((m_szData[iIndex + 3] << 24)
                + (m_szData[iIndex + 2] << 16)
                + (m_szData[iIndex + 1] << 8)
                + m_szData[iIndex]);
            iIndex += 4;

            m_cConf.HeartBeatLen = m_szData[iIndex++];
            strSub = "";
            for (int i = 0; i < m_cConf.HeartBeatLen; i++)
            {
                strSub += m_szData[iIndex++].ToString("X2") + " ";
            }
            m_cConf.HeartBeatText = strSub.TrimEnd();

            lsTemp.Clear();
            while (m_szData[iIndex] != 0)
            {
                lsTemp.Add(m_szData[iIndex++]);
            }
            m_cConf.DTUUser = System.Text.Encoding.UTF8.GetString(lsTemp.ToArray());
            iIndex += 1;

            lsTemp.Clear();
            while (m_szData[iIndex] != 0)
            {
                lsTemp.Add(m_szData[iIndex++]);
            }
            m_cConf.DTUPwd = System.Text.Encoding.UTF8.GetString(lsTemp.ToArray());
            iIndex += 1;

            m_cConf.AlarmLen = m_szData[iIndex++];
            strSub = "";
            for (int i = 0; i < m_cConf.AlarmLen; i++)
            {
                strSub += m_szData[iIndex++].ToString("X2") + " ";
            }
            m_cConf.AlarmText = strSub.TrimEnd();

            // Later fields are read only when the file version allows them. The 32-bit upload
            // interval needs version 3 or above, and the model byte needs version 4 or above.
            // Older files leave both as constructed.
            if (3 <= wVer)
            {
                m_cConf.UploadInternal = (UInt32)((m_szData[iIndex + 3] << 24)
                + (m_szData[iIndex + 2] << 16)
                + (m_szData[iIndex + 1] << 8)
                + m_szData[iIndex]);
                iIndex += 4;
            }

            if (4 <= wVer)
            {
                m_cConf.Model = m_szData[iIndex++];
            }

            return m_cConf;
        }

        /// <summary>
        /// Checks length bounds, CRC and file type without reading the payload. The length must be
        /// at least 10 and no more than the array length. For a length of 20 the CRC covers bytes 6
        /// to 19 (14 bytes). The stored CRC is high byte first, unlike the payload fields.
        /// </summary>
        public bool DetectFile()
        {
            int iIndex = 0;
            uint uiLen = (uint)((m_szData[iIndex + 3] << 24) + (m_szData[iIndex + 2] << 16) + (m_szData[iIndex + 1] << 8) + m_szData[iIndex]);
            if (uiLen > m_szData.Length || uiLen < 10 || m_szData.Length < 10)
            {
                return false;
            }

            iIndex += 4;

            byte[] bysCRC = new byte[uiLen - 6];
            for (int i = 6; i < uiLen; i++)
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
    }
}
