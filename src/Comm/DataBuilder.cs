/*
 * Five builders turn a flat byte configuration image into serial-protocol channel, device and item
 * objects. Each builder overrides the ChannelBuilder hooks BuildChnSelf, BuildDevSelf,
 * BuildItmSelf and BuildItmTail. Each hook reads its fields from szData starting at the ref cursor
 * iStart, then writes the advanced cursor back so the next hook starts where this one stopped.
 * Multi-byte integers are stored low byte first, and strings are UTF-8 bytes ended by a zero byte.
 * The channel hook also takes the channel's serial index out of DataConfig.s_dicSerial and builds
 * the node label from SerialConf.s_dicSerial.
 */
using System;
using System.Collections.Generic;
using ElroTia.DataClass;

namespace ElroTia.Comm
{
    /// <summary>
    /// Builder for DLT645 channels. The channel given to the constructor is kept in the inherited
    /// m_cChn, and every hook casts it back to DLT645Channel.
    /// </summary>
    internal class DLT6452007Builder : ChannelBuilder
    {
        public DLT6452007Builder(DLT645Channel cChn) 
        {
            m_cChn = cChn;
        }

        /// <summary>
        /// Channel layout is 16 bytes: a serial index byte, a 4-byte baud, then parity, data bits
        /// and stop bytes, then four 16-bit values for reply timeout, channel timeout, send timeout
        /// and buffer. For example, a call with iStart 10 leaves iStart at 26.
        /// </summary>
        protected override void BuildChnSelf(byte[] szData, ref int iStart)
        {
            int i = iStart;

            (m_cChn as DLT645Channel).Serial.Serial = szData[i++];
            // ChnID is set to the serial index itself. NodeLabel joins the channel name, a comma,
            // and the SerialConf.s_dicSerial entry for that index.
            DataConfig.s_dicSerial.Remove((m_cChn as DLT645Channel).Serial.Serial);
            (m_cChn as DLT645Channel).ChnID = (m_cChn as DLT645Channel).Serial.Serial;
            (m_cChn as DLT645Channel).NodeLabel = (m_cChn as DLT645Channel).Name + ","
                + SerialConf.s_dicSerial[(m_cChn as DLT645Channel).Serial.Serial];
            (m_cChn as DLT645Channel).Serial.Baud = ((uint)szData[i + 3] << 24) + ((uint)szData[i + 2] << 16) + ((uint)szData[i + 1] << 8) + szData[i];
            // The baud bytes are assembled low byte first. For example, 80 25 00 00 gives 0x2580,
            // which is 9600.
            i += 4;
            (m_cChn as DLT645Channel).Serial.Parity = szData[i++];
            (m_cChn as DLT645Channel).Serial.DataBits = szData[i++];
            (m_cChn as DLT645Channel).Serial.Stop = szData[i++];
            (m_cChn as DLT645Channel).RpyTimeout = (UInt16)((szData[i + 1] << 8) + szData[i]);
            // The two bytes just read are combined as low then high. For example, E8 03 gives
            // 1000. The three values after this one use the same rule.
            i += 2;
            (m_cChn as DLT645Channel).ChTimeout = (UInt16)((szData[i + 1] << 8) + szData[i]);
            i += 2;
            (m_cChn as DLT645Channel).SndTimeout = (UInt16)((szData[i + 1] << 8) + szData[i]);
            i += 2;
            (m_cChn as DLT645Channel).Buff = (UInt16)((szData[i + 1] << 8) + szData[i]);
            i += 2;
            // Writing the cursor back is what lets the caller find the next section, so any field
            // added above must also advance i.
            iStart = i;
        }

        /// <summary>
        /// The device section holds only a zero-terminated UTF-8 name.
        /// </summary>
        protected override void BuildDevSelf(byte[] szData, ref int iStart, DeviceNode cDev)
        {
            int i = iStart;
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cDev as DLT645Device).Name = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            // Steps over the zero terminator so the cursor lands on the first byte after the name.
            i++;
            iStart = i;
        }

        /// <summary>
        /// Item layout: 8 address bytes, a 4-byte little-endian data code, a DType byte, an OPType
        /// byte, then the zero-terminated strings DataA and DataB.
        /// </summary>
        protected override void BuildItmSelf(byte[] szData, ref int iStart, ItemNode cItm)
        {
            int i = iStart;
            (cItm as DLT645Item).SetAddr(szData, i);
            // SetAddr reads from offset i. The builder assumes the address takes exactly eight
            // bytes, so the cursor skips eight here no matter what SetAddr reads.
            i += 8;
            (cItm as DLT645Item).DataCode = ((uint)szData[i + 3] << 24) + ((uint)szData[i + 2] << 16) + ((uint)szData[i + 1] << 8) + szData[i];
            i += 4;
            (cItm as DLT645Item).DType = szData[i++];
            (cItm as DLT645Item).Extra.OPType = szData[i++];
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as DLT645Item).Extra.DataA = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            // Clearing the list keeps DataA's bytes out of DataB.
            lstTemp_1.Clear();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as DLT645Item).Extra.DataB = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            iStart = i;
        }

        /// <summary>
        /// The base tail is read first, then one flag byte. Bit 0 sets Report, bit 2 (value 4) sets
        /// Edian and bit 3 (value 8) sets AlterPost. Bit 1 is not read for this protocol. For
        /// example, 0x05 gives Report true, Edian true and AlterPost false.
        /// </summary>
        protected override void BuildItmTail(byte[] szData, ref int iStart, ItemNode cItm)
        {
            // The base call must come first because the flag byte sits at the cursor the base call
            // leaves behind.
            base.BuildItmTail(szData, ref iStart, cItm);
            int i = iStart;
            (cItm as DLT645Item).Report = (szData[i] & 1) > 0 ? true : false;
            (cItm as DLT645Item).Edian = (szData[i] & 4) > 0 ? true : false;
            (cItm as DLT645Item).AlterPost = (szData[i] & 8) > 0 ? true : false;
            i++;
            iStart = i;
        }
    }


    /// <summary>
    /// Builder for MhaqTX channels. Its channel section carries only serial settings, with no
    /// timeouts or buffer.
    /// </summary>
    internal class MhaqTXBuilder : ChannelBuilder
    {
        public MhaqTXBuilder(MhaqTXChannel cChn) 
        {
            m_cChn = cChn;
        }

        /// <summary>
        /// Channel layout is 8 bytes: serial index, 4-byte little-endian baud, parity, data bits
        /// and stop. For example, iStart 0 becomes 8.
        /// </summary>
        protected override void BuildChnSelf(byte[] szData, ref int iStart)
        {
            int i = iStart;
            (m_cChn as MhaqTXChannel).Serial.Serial = szData[i++];
            DataConfig.s_dicSerial.Remove((m_cChn as MhaqTXChannel).Serial.Serial);
            (m_cChn as MhaqTXChannel).ChnID = m_cChn.Serial.Serial;
            (m_cChn as MhaqTXChannel).NodeLabel = (m_cChn as MhaqTXChannel).Name + ","
                + SerialConf.s_dicSerial[(m_cChn as MhaqTXChannel).Serial.Serial];
            (m_cChn as MhaqTXChannel).Serial.Baud = ((uint)szData[i + 3] << 24) + ((uint)szData[i + 2] << 16) + ((uint)szData[i + 1] << 8) + szData[i];
            i += 4;
            (m_cChn as MhaqTXChannel).Serial.Parity = szData[i++];
            (m_cChn as MhaqTXChannel).Serial.DataBits = szData[i++];
            (m_cChn as MhaqTXChannel).Serial.Stop = szData[i++];
            iStart = i;
        }

        protected override void BuildDevSelf(byte[] szData, ref int iStart, DeviceNode cDev)
        {
            int i = iStart;
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cDev as MhaqTXDevice).Name = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            iStart = i;
        }

        /// <summary>
        /// Item layout: a zero-terminated Addr string, a DType byte, an OPType byte, then the
        /// zero-terminated strings DataA and DataB.
        /// </summary>
        protected override void BuildItmSelf(byte[] szData, ref int iStart, ItemNode cItm)
        {
            int i = iStart;
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as MhaqTXItem).Addr = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            (cItm as MhaqTXItem).DType = szData[i++];
            (cItm as MhaqTXItem).Extra.OPType = szData[i++];
            // A fresh list is used here, which has the same effect as clearing it: DataA starts
            // empty.
            lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as MhaqTXItem).Extra.DataA = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            lstTemp_1.Clear();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as MhaqTXItem).Extra.DataB = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            iStart = i;
        }

        /// <summary>
        /// After the base tail, one flag byte follows. Bit 0 sets Report and bit 1 sets RW. For
        /// example, 0x03 sets both and 0x01 sets only Report.
        /// </summary>
        protected override void BuildItmTail(byte[] szData, ref int iStart, ItemNode cItm)
        {
            base.BuildItmTail(szData, ref iStart, cItm);
            int i = iStart;
            (cItm as MhaqTXItem).Report = (szData[i] & 1) > 0 ? true : false;
            (cItm as MhaqTXItem).RW = (szData[i] & 2) > 0 ? true : false;
            i++;
            iStart = i;
        }
    }


    /// <summary>
    /// Builder for FXSerial channels. Its channel section is the same 8-byte serial block as
    /// MhaqTX, its devices carry an address byte, and its items have no OPType, DataA or DataB.
    /// </summary>
    internal class FXSerialBuilder : ChannelBuilder
    {
        public FXSerialBuilder(FXSerialChannel cChn) 
        {
            m_cChn = cChn;
        }

        /// <summary>
        /// Reads the 8-byte serial block: index, little-endian baud, parity, data bits, stop.
        /// </summary>
        protected override void BuildChnSelf(byte[] szData, ref int iStart)
        {
            int i = iStart;
            (m_cChn as FXSerialChannel).Serial.Serial = szData[i++];
            DataConfig.s_dicSerial.Remove((m_cChn as FXSerialChannel).Serial.Serial);
            (m_cChn as FXSerialChannel).ChnID = m_cChn.Serial.Serial;
            (m_cChn as FXSerialChannel).NodeLabel = (m_cChn as FXSerialChannel).Name + ","
                + SerialConf.s_dicSerial[(m_cChn as FXSerialChannel).Serial.Serial];
            (m_cChn as FXSerialChannel).Serial.Baud = ((uint)szData[i + 3] << 24) + ((uint)szData[i + 2] << 16) + ((uint)szData[i + 1] << 8) + szData[i];
            i += 4;
            (m_cChn as FXSerialChannel).Serial.Parity = szData[i++];
            (m_cChn as FXSerialChannel).Serial.DataBits = szData[i++];
            (m_cChn as FXSerialChannel).Serial.Stop = szData[i++];
            iStart = i;
        }

        /// <summary>
        /// The device section is one Addr byte followed by the zero-terminated UTF-8 name. For
        /// example, bytes 05 41 00 give Addr 5 and Name "A", and the cursor moves by 3.
        /// </summary>
        protected override void BuildDevSelf(byte[] szData, ref int iStart, DeviceNode cDev)
        {
            int i = iStart;
            (cDev as FXSerialDevice).Addr = szData[i++];
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cDev as FXSerialDevice).Name = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            iStart = i;
        }

        /// <summary>
        /// The item section is only a zero-terminated Addr string and a DType byte.
        /// </summary>
        protected override void BuildItmSelf(byte[] szData, ref int iStart, ItemNode cItm)
        {
            int i = iStart;
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as FXSerialItem).Addr = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            (cItm as FXSerialItem).DType = szData[i++];
            iStart = i;
        }

        /// <summary>
        /// Same flag byte as MhaqTX: bit 0 sets Report and bit 1 sets RW.
        /// </summary>
        protected override void BuildItmTail(byte[] szData, ref int iStart, ItemNode cItm)
        {
            base.BuildItmTail(szData, ref iStart, cItm);
            int i = iStart;
            (cItm as FXSerialItem).Report = (szData[i] & 1) > 0 ? true : false;
            (cItm as FXSerialItem).RW = (szData[i] & 2) > 0 ? true : false;
            i++;
            iStart = i;
        }
    }


    /// <summary>
    /// Builder for Modbus RTU channels. Its channel section has the same 16-byte layout as DLT645,
    /// and its items carry a slave ID, a numeric address and a function code.
    /// </summary>
    internal class ModbusRTUBuilder : ChannelBuilder
    {
        public ModbusRTUBuilder(ModbusRTUChannel cChn) 
        {
            m_cChn = cChn;
        }

        /// <summary>
        /// Reads the serial index, 4-byte baud, parity, data bits and stop bits, then four 16-bit
        /// little-endian values for reply timeout, channel timeout, send timeout and buffer: 16
        /// bytes in all.
        /// </summary>
        protected override void BuildChnSelf(byte[] szData, ref int iStart)
        {
            int i = iStart;

            (m_cChn as ModbusRTUChannel).Serial.Serial = szData[i++];
            DataConfig.s_dicSerial.Remove((m_cChn as ModbusRTUChannel).Serial.Serial);
            (m_cChn as ModbusRTUChannel).ChnID = (m_cChn as ModbusRTUChannel).Serial.Serial;
            (m_cChn as ModbusRTUChannel).NodeLabel = (m_cChn as ModbusRTUChannel).Name + ","
                + SerialConf.s_dicSerial[(m_cChn as ModbusRTUChannel).Serial.Serial];
            (m_cChn as ModbusRTUChannel).Serial.Baud = ((uint)szData[i + 3] << 24) + ((uint)szData[i + 2] << 16) + ((uint)szData[i + 1] << 8) + szData[i];
            i += 4;
            (m_cChn as ModbusRTUChannel).Serial.Parity = szData[i++];
            (m_cChn as ModbusRTUChannel).Serial.DataBits = szData[i++];
            (m_cChn as ModbusRTUChannel).Serial.Stop = szData[i++];
            (m_cChn as ModbusRTUChannel).RpyTimeout = (UInt16)((szData[i + 1] << 8) + szData[i]);
            i += 2;
            (m_cChn as ModbusRTUChannel).ChTimeout = (UInt16)((szData[i + 1] << 8) + szData[i]);
            i += 2;
            (m_cChn as ModbusRTUChannel).SndTimeout = (UInt16)((szData[i + 1] << 8) + szData[i]);
            i += 2;
            (m_cChn as ModbusRTUChannel).Buff = (UInt16)((szData[i + 1] << 8) + szData[i]);
            i += 2;
            iStart = i;
        }

        /// <summary>
        /// The device section holds only a zero-terminated UTF-8 name. The cursor ends one byte
        /// past the terminator.
        /// </summary>
        protected override void BuildDevSelf(byte[] szData, ref int iStart, DeviceNode cDev)
        {
            int i = iStart;
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cDev as ModbusRTUDevice).Name = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            iStart = i;
        }

        /// <summary>
        /// Item layout: SlaveID byte, 16-bit little-endian Addr, DType, FCode and OPType bytes,
        /// then the zero-terminated strings DataA and DataB. For example, 01 10 00 gives SlaveID 1
        /// and Addr 16.
        /// </summary>
        protected override void BuildItmSelf(byte[] szData, ref int iStart, ItemNode cItm)
        {
            int i = iStart;
            (cItm as ModbusRTUItem).SlaveID = szData[i++];
            (cItm as ModbusRTUItem).Addr = (UInt16)((szData[i + 1] << 8) + szData[i]);
            i += 2;
            (cItm as ModbusRTUItem).DType = szData[i++];
            (cItm as ModbusRTUItem).FCode = szData[i++];
            (cItm as ModbusRTUItem).Extra.OPType = szData[i++];
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as ModbusRTUItem).Extra.DataA = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            // Clearing the list keeps DataA's bytes out of DataB.
            lstTemp_1.Clear();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as ModbusRTUItem).Extra.DataB = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            iStart = i;
        }

        /// <summary>
        /// Five flags come from one byte after the base tail: bit 0 Report, bit 1 RW, bit 2 Edian,
        /// bit 3 AlterPost and bit 4 BCD. For example, 0x12 (18) sets RW and BCD and leaves the
        /// other three false.
        /// </summary>
        protected override void BuildItmTail(byte[] szData, ref int iStart, ItemNode cItm)
        {
            base.BuildItmTail(szData, ref iStart, cItm);
            int i = iStart;
            (cItm as ModbusRTUItem).Report = (szData[i] & 1) > 0 ? true : false;
            (cItm as ModbusRTUItem).RW = (szData[i] & 2) > 0 ? true : false;
            (cItm as ModbusRTUItem).Edian = (szData[i] & 4) > 0 ? true : false;
            (cItm as ModbusRTUItem).AlterPost = (szData[i] & 8) > 0 ? true : false;
            (cItm as ModbusRTUItem).BCD = (szData[i] & 16) > 0 ? true : false;
            i++;
            iStart = i;
        }
    }


    /// <summary>
    /// Builder for Siemens PPI channels. It uses the same section layouts as FXSerial: an 8-byte
    /// serial block, an address byte before the device name, and items with an Addr string and a
    /// DType.
    /// </summary>
    internal class SiemensPPIBuilder : ChannelBuilder
    {
        public SiemensPPIBuilder(SiemensPPIChannel cChn) 
        {
            m_cChn = cChn;
        }

        /// <summary>
        /// Reads the serial index, then a 4-byte little-endian baud, then parity, data bits and
        /// stop bytes. The cursor advances by 8.
        /// </summary>
        protected override void BuildChnSelf(byte[] szData, ref int iStart)
        {
            int i = iStart;
            (m_cChn as SiemensPPIChannel).Serial.Serial = szData[i++];	
            DataConfig.s_dicSerial.Remove((m_cChn as SiemensPPIChannel).Serial.Serial);
            (m_cChn as SiemensPPIChannel).ChnID = m_cChn.Serial.Serial;
            (m_cChn as SiemensPPIChannel).NodeLabel = (m_cChn as SiemensPPIChannel).Name + ","
                + SerialConf.s_dicSerial[(m_cChn as SiemensPPIChannel).Serial.Serial];
            (m_cChn as SiemensPPIChannel).Serial.Baud = ((uint)szData[i + 3] << 24) + ((uint)szData[i + 2] << 16) + ((uint)szData[i + 1] << 8) + szData[i];
            i += 4;
            (m_cChn as SiemensPPIChannel).Serial.Parity = szData[i++];
            (m_cChn as SiemensPPIChannel).Serial.DataBits = szData[i++];
            (m_cChn as SiemensPPIChannel).Serial.Stop = szData[i++];	    
            iStart = i;
        }

        /// <summary>
        /// The device section is one Addr byte, then the zero-terminated UTF-8 name.
        /// </summary>
        protected override void BuildDevSelf(byte[] szData, ref int iStart, DeviceNode cDev)
        {
            int i = iStart;
            (cDev as SiemensPPIDevice).Addr = szData[i++];
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cDev as SiemensPPIDevice).Name = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            iStart = i;
        }

        /// <summary>
        /// The item section is a zero-terminated Addr string followed by one DType byte.
        /// </summary>
        protected override void BuildItmSelf(byte[] szData, ref int iStart, ItemNode cItm)
        {
            int i = iStart;
            List<byte> lstTemp_1 = new List<byte>();
            while (szData[i] != 0)
            {
                lstTemp_1.Add(szData[i++]);
            }
            (cItm as SiemensPPIItem).Addr = System.Text.Encoding.UTF8.GetString(lstTemp_1.ToArray());
            i++;
            (cItm as SiemensPPIItem).DType = szData[i++];
            iStart = i;
        }

        /// <summary>
        /// After the base tail, one flag byte follows: bit 0 sets Report and bit 1 sets RW. The
        /// cursor then moves past that single byte.
        /// </summary>
        protected override void BuildItmTail(byte[] szData, ref int iStart, ItemNode cItm)
        {
            base.BuildItmTail(szData, ref iStart, cItm);
            int i = iStart;
            (cItm as SiemensPPIItem).Report = (szData[i] & 1) > 0 ? true : false;
            (cItm as SiemensPPIItem).RW = (szData[i] & 2) > 0 ? true : false;
            i++;
            iStart = i;
        }
    }
}
