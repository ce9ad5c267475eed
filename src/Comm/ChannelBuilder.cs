/*
 * Parses a channel's configuration out of a byte buffer into its node tree. The static factory
 * picks a protocol-specific subclass from the channel's type tag, then BuildChannel reads the
 * channel head, the protocol's own section and a tail holding the devices; each device in turn
 * reads its ID, its own section, its items and its rules. Every step receives the shared read
 * position by ref and writes it back just past the bytes it consumed, so the steps must run in
 * this fixed order and each override must leave iStart exactly after its own bytes. Counts and IDs
 * are little-endian and text fields are zero-terminated UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ElroTia.DataClass;
using ElroTia.Config;
using ElroTia.Properties;

namespace ElroTia.Comm
{
    abstract class ChannelBuilder
    {
        protected ChannelNode m_cChn;

        /// <summary>
        /// Returns null for any tag not listed; if the node's runtime type does not match its tag,
        /// the cast throws InvalidCastException.
        /// </summary>
        public static ChannelBuilder CreateChnBuilder(ChannelNode cChn)
        {
            if (cChn.TypeTag.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUBuilder((ModbusRTUChannel)cChn);
            }
            else if (cChn.TypeTag.Equals("FX-SERIAL"))
            {
                return new FXSerialBuilder((FXSerialChannel)cChn);
            }
            else if(cChn.TypeTag.Equals(SiemensPPIItemGrid.TYPE_TAG))
            {
                return new SiemensPPIBuilder((SiemensPPIChannel)cChn);
            }
            else if (cChn.TypeTag.Equals("DLT645"))
            {
                return new DLT6452007Builder((DLT645Channel)cChn);
            }
            else if (cChn.TypeTag.Equals("Mhaq-TX"))
            {
                return new MhaqTXBuilder((MhaqTXChannel)cChn);
            }
            else
            {
                return null;
            }
        }

        public virtual void BuildChannel(Byte[] szData, ref Int32 iStart)
        {
            this.BuildChnHead(szData, ref iStart);
            this.BuildChnSelf(szData, ref iStart);
            this.BuildChnTail(szData, ref iStart);
        }

        /// <summary>
        /// Empty by default, so the channel section begins directly with the subclass's own bytes
        /// unless a subclass overrides this.
        /// </summary>
        protected virtual void BuildChnHead(Byte[] szData, ref Int32 iStart)
        {
        }

        protected virtual void BuildChnTail(Byte[] szData, ref Int32 iStart)
        {
            Int32 i = iStart;
            // The device count is one byte, so at most 255 devices; they are numbered from 1, and
            // a count of 0 adds none.
            for (Int32 j = szData[i++], k = 1; k <= j; k++)
            {
                DeviceNode cDev = DeviceNode.CreateDevice(m_cChn.TypeTag, (UInt32)k);
                BuildDevice(szData, ref i, cDev);
                m_cChn.AddDevice(cDev);
            }

            // The local cursor is written back only once all devices have been read.
            iStart = i;
        }

        protected abstract void BuildChnSelf(Byte[] szData, ref Int32 iStart);

        protected virtual void BuildDevice(Byte[] szData, ref Int32 iStart, DeviceNode cDev)
        {
            this.BuildDevHead(szData, ref iStart, cDev);
            this.BuildDevSelf(szData, ref iStart, cDev);
            this.BuildDevTail(szData, ref iStart, cDev);
        }

        protected virtual void BuildDevHead(Byte[] szData, ref Int32 iStart, DeviceNode cDev)
        {
            Int32 i = iStart;
            // The device ID occupies a single byte.
            cDev.DevID = szData[i++];
            iStart = i;
        }

        protected virtual void BuildDevTail(Byte[] szData, ref Int32 iStart, DeviceNode cDev)
        {
            Int32 i = iStart;

            // Two-byte little-endian count: bytes 0x2C, 0x01 give 0x012C = 300 items.
            UInt16 ushItmCnt = (UInt16)((szData[i + 1] << 8) + (szData[i]));
            i += 2;
            for (Int32 j = 1; j <= ushItmCnt; j++)
            {
                ItemNode cItm = ItemNode.CreateItem(m_cChn.TypeTag, (UInt32)j);
                BuildItem(szData, ref i, cItm);
                cDev.AddItem(cItm);
            }
            // Rules come after all items, so BuildRule sees the device's complete item list when
            // it resolves item names.
            UInt16 ushRuleCnt = (UInt16)((szData[i + 1] << 8) + (szData[i]));
            i += 2;
            for (Int32 j = 1; j <= ushRuleCnt; j++)
            {
                RuleNode cRule = new RuleNode((UInt32)j);
                BuildRule(szData, ref i, cDev.ItemList, cRule);
                cDev.AddRule(cRule);
            }

            iStart = i;
        }

        protected abstract void BuildDevSelf(Byte[] szData, ref Int32 iStart, DeviceNode cDev);

        protected virtual void BuildItem(Byte[] szData, ref Int32 iStart, ItemNode cItm)
        {
            this.BuildItmHead(szData, ref iStart, cItm);
            this.BuildItmSelf(szData, ref iStart, cItm);
            this.BuildItmTail(szData, ref iStart, cItm);
        }

        protected virtual void BuildItmHead(Byte[] szData, ref Int32 iStart, ItemNode cItm)
        {
            Int32 i = iStart;

            // The ID is taken from the buffer and overrides the sequence number given to
            // CreateItem.
            UInt16 ushOldID = (UInt16)((szData[i + 1] << 8) + (szData[i]));
            i += 2;
            cItm.ItemID = ushOldID;
            
            List<Byte> lbyName = new List<Byte>();
            // Collects bytes up to the zero terminator; an empty name is a lone zero byte and
            // yields "". A missing terminator runs off the array and throws
            // IndexOutOfRangeException.
            while (szData[i] != 0)
            {
                lbyName.Add(szData[i++]);
            }
            cItm.Name = Encoding.UTF8.GetString(lbyName.ToArray());
            // Skips the terminator so the alias starts on the next byte.
            i++;
            lbyName.Clear();
            while (szData[i] != 0)
            {
                lbyName.Add(szData[i++]);
            }
            cItm.Alias = Encoding.UTF8.GetString(lbyName.ToArray());
            i++;

            iStart = i;
        }

        protected abstract void BuildItmSelf(Byte[] szData, ref Int32 iStart, ItemNode cItm);

        protected virtual void BuildItmTail(Byte[] szData, ref Int32 iStart, ItemNode cItm)
        {
            Int32 i = iStart;
            // Four-byte little-endian frequency: E8 03 00 00 gives 1000.
            cItm.Freq = ((UInt32)(szData[i + 3] << 24) + (UInt32)(szData[i + 2] << 16) + (UInt32)(szData[i + 1] << 8) + (UInt32)(szData[i]));
            i += 4;

            iStart = i;
        }

        protected virtual void BuildRule(Byte[] szData, ref Int32 iStart, List<ItemNode> lItms, RuleNode cRule)
        {
            Int32 i = iStart;
            UInt16 ushOldID = (UInt16)((szData[i + 1] << 8) + (szData[i]));
            i += 2;
            cRule.RuleID = ushOldID;
            List<Byte> lbyName = new List<Byte>();
            while (szData[i] != 0)
            {
                lbyName.Add(szData[i++]);
            }
            cRule.Name = Encoding.UTF8.GetString(lbyName.ToArray());
            i++;
            // The referenced item ID is read here, but the cursor only moves past it after the
            // name lookup.
            UInt16 ushItmID = (UInt16)((szData[i + 1] << 8) + (szData[i]));
            cRule.ItmID = ushItmID;
            // Copies the name of the first item with this ID; with no match, ItmName is left as it
            // was.
            foreach (ItemNode itm in lItms)
            {
                if (ushItmID == itm.ItemID)
                {
                    cRule.ItmName = itm.Name;
                    break;
                }
            }
            i += 2;
            // After the item ID come a one-byte rule code, the text fields L1 and L2, a one-byte
            // level and a note, all read in that order.
            cRule.Rule = szData[i++];
            lbyName.Clear();
            while (szData[i] != 0)
            {
                lbyName.Add(szData[i++]);
            }
            cRule.L1 = Encoding.UTF8.GetString(lbyName.ToArray());
            i++;
            lbyName.Clear();
            while (szData[i] != 0)
            {
                lbyName.Add(szData[i++]);
            }
            cRule.L2 = Encoding.UTF8.GetString(lbyName.ToArray());
            i++;
            cRule.Level = szData[i++];
            lbyName.Clear();
            while (szData[i] != 0)
            {
                lbyName.Add(szData[i++]);
            }
            cRule.Note = Encoding.UTF8.GetString(lbyName.ToArray());
            i++;

            iStart = i;
        }
    }
}
