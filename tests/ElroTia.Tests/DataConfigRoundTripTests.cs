/*
 * Round-trip tests for the saved data configuration: each test builds a DataConfig in memory with
 * the Add helpers, serializes it with Save, parses it back with Open and compares the two field by
 * field. The helpers must run parent first (AddChannel, then AddDevice, then AddItem or AddRule),
 * because each new node takes its index or type tag from its parent before it is added. Two tests
 * check that editing a copied grid row or rule leaves the original and the stored node untouched.
 * The last three tests corrupt bytes of a saved file and expect Open to return null, with Patch
 * keeping the CRC valid so that only the later format check can refuse the file.
 */
using System;
using System.Collections.Generic;
using ElroTia.Comm;
using ElroTia.DataClass;
using Xunit;

namespace ElroTia.Tests
{
    /// <summary>
    /// A data configuration per protocol through File > Save (SaveAsHex writes the first iSize
    /// bytes of DataConfig.ToBinStream) and File > Open (LoadFile reads the file into a 1 MiB
    /// buffer for DataConfBuilder), and the files the builder rejects.
    /// </summary>
    public class DataConfigRoundTripTests
    {
        private static byte[] Save(DataConfig cConf)
        {
            int index;
            // ToBinStream reports in index how many bytes of aBuffer are meaningful, and only that
            // many are copied.
            byte[] aBuffer = cConf.ToBinStream(out index);
            // 1048576 is 1024 * 1024; every byte after index stays zero, so the builder sees the
            // same zero tail it gets from a file read into its buffer.
            byte[] buf = new byte[1048576];
            Array.Copy(aBuffer, buf, index);
            return buf;
        }

        private static DataConfig Open(byte[] buf)
        {
            // Casting null yields null, so a refused file reaches the tests as null rather than as
            // an exception.
            return (DataConfig)new DataConfBuilder(buf).CreateConf();
        }

        private static ChannelNode AddChannel(DataConfig cConf, string strType, byte bySerial)
        {
            // The channel ID comes from cConf.Index before AddChannel, so the order of AddChannel
            // calls decides the IDs.
            ChannelNode cChn = ChannelNode.CreateChannel(strType, cConf.Index);
            // This name sets the offsets used by the refusal tests: for MODBUS-RTU, two 3-byte
            // UTF-8 characters, a space and 10 ASCII characters make 17 bytes, so changing the
            // name shifts C_PROT.
            cChn.Name = "通道 " + strType;
            cChn.Serial.Serial = bySerial;
            cChn.Serial.Baud = 115200;
            // Parity, data bits and stop bits are stored as ASCII characters ('O', '7', '2'), not
            // as numbers; BadParityIsRefused expects the 'O' at C_PROT + 8.
            cChn.Serial.Parity = (byte)'O';
            cChn.Serial.DataBits = (byte)'7';
            cChn.Serial.Stop = (byte)'2';
            cConf.AddChannel(cChn);
            return cChn;
        }

        private static DeviceNode AddDevice(ChannelNode cChn, byte byID)
        {
            // The device is created from the channel's TypeTag, so its concrete class follows the
            // protocol; the tests cast it to FXSerialDevice or SiemensPPIDevice.
            DeviceNode cDev = DeviceNode.CreateDevice(cChn.TypeTag, cChn.Index);
            cDev.Name = "设备" + byID;
            cDev.DevID = byID;
            cChn.AddDevice(cDev);
            return cDev;
        }

        private static T AddItem<T>(DeviceNode cDev, string strName, string strAlias, byte byType, uint uiFreq, bool bReport, bool bRW) where T : ItemNode
        {
            // CreateItem chooses the item class from the device's TypeTag; the cast at the return
            // throws InvalidCastException if T is not that class.
            ItemNode cItm = ItemNode.CreateItem(cDev.TypeTag, cDev.ItemIndex);
            cItm.Name = strName;
            cItm.Alias = strAlias;
            cItm.DType = byType;
            cItm.Freq = uiFreq;
            cItm.Report = bReport;
            cItm.RW = bRW;
            cDev.AddItem(cItm);
            // The returned object is the one the device stores, so callers can set protocol fields
            // such as Addr after AddItem and the change still reaches the saved file.
            return (T)cItm;
        }

        private static RuleNode AddRule(DeviceNode cDev, string strItmName)
        {
            // The rule ID comes from cDev.RuleIndex before AddRule; L1 and L2 are strings, and
            // "-1.5" is the value EditingACopiedRowLeavesTheOriginal checks.
            RuleNode cRule = new RuleNode(cDev.RuleIndex)
            {
                Name = "越限",
                ItmName = strItmName,
                Rule = 9,
                L1 = "-1.5",
                L2 = "20",
                Level = 11,
                Note = "备注"
            };
            cDev.AddRule(cRule);
            return cRule;
        }

        /// <summary>
        /// Only fields shared by all protocols are compared here; item RW and protocol-specific
        /// fields are checked by each test.
        /// </summary>
        private static void AssertChannel(ChannelNode cExp, ChannelNode cAct)
        {
            Assert.Equal(cExp.TypeTag, cAct.TypeTag);
            Assert.Equal(cExp.GetType(), cAct.GetType());
            Assert.Equal(cExp.Name, cAct.Name);
            Assert.Equal(cExp.DevType, cAct.DevType);
            Assert.Equal(cExp.DrvType, cAct.DrvType);
            Assert.Equal(cExp.Serial.Serial, cAct.Serial.Serial);
            Assert.Equal(cExp.Serial.Baud, cAct.Serial.Baud);
            Assert.Equal(cExp.Serial.Parity, cAct.Serial.Parity);
            Assert.Equal(cExp.Serial.DataBits, cAct.Serial.DataBits);
            Assert.Equal(cExp.Serial.Stop, cAct.Serial.Stop);
            Assert.Equal(cExp.DevCnt, cAct.DevCnt);
            // The loops use the expected counts only after those counts were asserted equal, so
            // indexing the parsed lists cannot run past their end.
            for (int i = 0; i < cExp.DevCnt; i++)
            {
                DeviceNode cDev = cExp.DevList[i], cBack = cAct.DevList[i];
                Assert.Equal(cDev.DevID, cBack.DevID);
                Assert.Equal(cDev.Name, cBack.Name);
                Assert.Equal(cDev.ItemCnt, cBack.ItemCnt);
                for (int j = 0; j < cDev.ItemCnt; j++)
                {
                    ItemNode cItm = cDev.ItemList[j], cItmBack = cBack.ItemList[j];
                    Assert.Equal(cItm.ItemID, cItmBack.ItemID);
                    Assert.Equal(cItm.Name, cItmBack.Name);
                    Assert.Equal(cItm.Alias, cItmBack.Alias);
                    Assert.Equal(cItm.DType, cItmBack.DType);
                    Assert.Equal(cItm.Freq, cItmBack.Freq);
                    Assert.Equal(cItm.Report, cItmBack.Report);
                }
                Assert.Equal(cDev.RuleCnt, cBack.RuleCnt);
                for (int j = 0; j < cDev.RuleCnt; j++)
                {
                    RuleNode cRule = cDev.RuleList[j], cRuleBack = cBack.RuleList[j];
                    Assert.Equal(cRule.RuleID, cRuleBack.RuleID);
                    Assert.Equal(cRule.Name, cRuleBack.Name);
                    Assert.Equal(cRule.ItmID, cRuleBack.ItmID);
                    Assert.Equal(cRule.ItmName, cRuleBack.ItmName);
                    Assert.Equal(cRule.Rule, cRuleBack.Rule);
                    Assert.Equal(cRule.L1, cRuleBack.L1);
                    Assert.Equal(cRule.L2, cRuleBack.L2);
                    Assert.Equal(cRule.Level, cRuleBack.Level);
                    Assert.Equal(cRule.Note, cRuleBack.Note);
                }
            }
        }

        /// <summary>
        /// Two ExtraSets match when the operation and both operand strings match; an empty DataB
        /// must come back empty, not null.
        /// </summary>
        private static void AssertExtra(ExtraSet cExp, ExtraSet cAct)
        {
            Assert.Equal(cExp.OPType, cAct.OPType);
            Assert.Equal(cExp.DataA, cAct.DataA);
            Assert.Equal(cExp.DataB, cAct.DataB);
        }

        [Fact]
        public void ModbusRTURoundTrip()
        {
            DataConfig cConf = new DataConfig(true);
            ModbusRTUChannel cChn = (ModbusRTUChannel)AddChannel(cConf, "MODBUS-RTU", 2);
            cChn.RpyTimeout = 1000;
            cChn.ChTimeout = 30;
            cChn.SndTimeout = 40;
            cChn.Buff = 512;
            DeviceNode cDev = AddDevice(cChn, 9);
            // The arguments are name, alias, type byte, frequency, report and RW; an empty alias
            // checks that an empty string survives the round trip.
            ModbusRTUItem cItm1 = AddItem<ModbusRTUItem>(cDev, "温度", "", 5, 61000, false, true);
            cItm1.SlaveID = 3;
            cItm1.Addr = 0x1234;
            cItm1.FCode = 4;
            cItm1.Extra = new ExtraSet(ExtraType.E_EXTRA_LINEAR, "2.5", "-1");
            cItm1.Edian = true;
            cItm1.BCD = true;
            ModbusRTUItem cItm2 = AddItem<ModbusRTUItem>(cDev, "开关", "sw", 1, 60000, true, false);
            cItm2.SlaveID = 247;
            // 0xFFFE needs both bytes of Addr, so a write that keeps only one byte would fail this
            // round trip.
            cItm2.Addr = 0xFFFE;
            cItm2.FCode = 1;
            cItm2.Extra = new ExtraSet(ExtraType.E_EXTRA_MASK, "0x00FF", "");
            cItm2.AlterPost = true;
            AddRule(cDev, "开关");

            // Save then Open runs the full path: ToBinStream, a copy into the 1 MiB buffer, then
            // DataConfBuilder.
            DataConfig cBack = Open(Save(cConf));

            Assert.NotNull(cBack);
            Assert.Equal(1, cBack.ChannelCnt);
            AssertChannel(cChn, cBack.ChannelList[0]);
            ModbusRTUChannel cChnBack = (ModbusRTUChannel)cBack.ChannelList[0];
            // The four channel timing values are compared as one array, so a failure shows all
            // four.
            Assert.Equal(new ushort[] { 1000, 30, 40, 512 }, new ushort[] { cChnBack.RpyTimeout, cChnBack.ChTimeout, cChnBack.SndTimeout, cChnBack.Buff });
            for (int i = 0; i < 2; i++)
            {
                // Each parsed item is compared with the object still held by the original device.
                ModbusRTUItem cItm = (ModbusRTUItem)cDev.ItemList[i], cItmBack = (ModbusRTUItem)cChnBack.DevList[0].ItemList[i];
                Assert.Equal(cItm.RW, cItmBack.RW);
                Assert.Equal(cItm.SlaveID, cItmBack.SlaveID);
                Assert.Equal(cItm.Addr, cItmBack.Addr);
                Assert.Equal(cItm.FCode, cItmBack.FCode);
                AssertExtra(cItm.Extra, cItmBack.Extra);
                Assert.Equal(cItm.Edian, cItmBack.Edian);
                Assert.Equal(cItm.AlterPost, cItmBack.AlterPost);
                Assert.Equal(cItm.BCD, cItmBack.BCD);
            }
        }

        [Fact]
        public void FXSerialRoundTrip()
        {
            DataConfig cConf = new DataConfig(true);
            ChannelNode cChn = AddChannel(cConf, "FX-SERIAL", 1);
            FXSerialDevice cDev = (FXSerialDevice)AddDevice(cChn, 3);
            cDev.Addr = 12;
            AddItem<FXSerialItem>(cDev, "X0", "输入", 1, 70000, true, false).Addr = "X0";
            AddItem<FXSerialItem>(cDev, "D100", "", 7, 60000, false, true).Addr = "D100";
            AddRule(cDev, "D100");

            DataConfig cBack = Open(Save(cConf));

            Assert.NotNull(cBack);
            AssertChannel(cChn, cBack.ChannelList[0]);
            FXSerialDevice cDevBack = (FXSerialDevice)cBack.ChannelList[0].DevList[0];
            // The device's station address lives on the device record, so it is read from the
            // parsed device, not from an item.
            Assert.Equal(12, cDevBack.Addr);
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(((FXSerialItem)cDev.ItemList[i]).Addr, ((FXSerialItem)cDevBack.ItemList[i]).Addr);
                Assert.Equal(cDev.ItemList[i].RW, cDevBack.ItemList[i].RW);
            }
        }

        [Fact]
        public void SiemensPPIRoundTrip()
        {
            DataConfig cConf = new DataConfig(true);
            ChannelNode cChn = AddChannel(cConf, "SIEMENS-PPI", 2);
            SiemensPPIDevice cDev = (SiemensPPIDevice)AddDevice(cChn, 2);
            cDev.Addr = 31;
            AddItem<SiemensPPIItem>(cDev, "VW10", "字", 3, 65000, true, true).Addr = "VW10";
            AddItem<SiemensPPIItem>(cDev, "Q0.1", "", 1, 60000, false, false).Addr = "Q0.1";
            AddRule(cDev, "VW10");

            DataConfig cBack = Open(Save(cConf));

            Assert.NotNull(cBack);
            AssertChannel(cChn, cBack.ChannelList[0]);
            SiemensPPIDevice cDevBack = (SiemensPPIDevice)cBack.ChannelList[0].DevList[0];
            Assert.Equal(31, cDevBack.Addr);
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(((SiemensPPIItem)cDev.ItemList[i]).Addr, ((SiemensPPIItem)cDevBack.ItemList[i]).Addr);
                Assert.Equal(cDev.ItemList[i].RW, cDevBack.ItemList[i].RW);
            }
        }

        /// <summary>
        /// Both DLT645 drivers, one per serial port, so the second channel is parsed from where
        /// the first one ends.
        /// </summary>
        [Fact]
        public void DLT645BothDriversRoundTrip()
        {
            DataConfig cConf = new DataConfig(true);
            foreach (string strType in new string[] { "DLT645-2007", "DLT645-1997" })
            {
                // The serial port byte is cConf.Index at the moment of the call, so the two
                // channels get different ports; both driver types are handled as DLT645Channel.
                DLT645Channel cChn = (DLT645Channel)AddChannel(cConf, strType, cConf.Index);
                // RpyTimeout depends on the channel index, so a parsed channel that repeats or
                // swaps the other's data fails the comparison below.
                cChn.RpyTimeout = (ushort)(700 + cConf.Index);
                cChn.ChTimeout = 15;
                cChn.SndTimeout = 25;
                cChn.Buff = 300;
                DeviceNode cDev = AddDevice(cChn, 4);
                DLT645Item cItm1 = AddItem<DLT645Item>(cDev, "正向有功", "Ep", 4, 90000, true, false);
                // The meter address is a 12-character digit string and DataCode a 32-bit value,
                // for example 0x0201FF00.
                cItm1.Addr = "123456789012";
                cItm1.DataCode = 0x00010000;
                cItm1.Extra = new ExtraSet(ExtraType.E_EXTRA_RATE, "0.01", "");
                cItm1.AlterPost = true;
                DLT645Item cItm2 = AddItem<DLT645Item>(cDev, "电压", "", 5, 60000, false, false);
                cItm2.Addr = "000000000001";
                cItm2.DataCode = 0x0201FF00;
                cItm2.Edian = true;
                AddRule(cDev, "正向有功");
            }

            DataConfig cBack = Open(Save(cConf));

            Assert.NotNull(cBack);
            // The second channel can only be found if parsing the first stops exactly at its last
            // byte.
            Assert.Equal(2, cBack.ChannelCnt);
            for (int c = 0; c < 2; c++)
            {
                DLT645Channel cChn = (DLT645Channel)cConf.ChannelList[c], cChnBack = (DLT645Channel)cBack.ChannelList[c];
                AssertChannel(cChn, cChnBack);
                // RpyTimeout is taken from the original channel because it differs per channel;
                // the other three values are the same for both.
                Assert.Equal(new ushort[] { cChn.RpyTimeout, 15, 25, 300 }, new ushort[] { cChnBack.RpyTimeout, cChnBack.ChTimeout, cChnBack.SndTimeout, cChnBack.Buff });
                for (int i = 0; i < 2; i++)
                {
                    DLT645Item cItm = (DLT645Item)cChn.DevList[0].ItemList[i], cItmBack = (DLT645Item)cChnBack.DevList[0].ItemList[i];
                    Assert.Equal(cItm.Addr, cItmBack.Addr);
                    Assert.Equal(cItm.DataCode, cItmBack.DataCode);
                    AssertExtra(cItm.Extra, cItmBack.Extra);
                    Assert.Equal(cItm.Edian, cItmBack.Edian);
                    Assert.Equal(cItm.AlterPost, cItmBack.AlterPost);
                }
            }
        }

        [Fact]
        public void MhaqTXRoundTrip()
        {
            DataConfig cConf = new DataConfig(true);
            ChannelNode cChn = AddChannel(cConf, "Mhaq-TX", 1);
            // The device record holds no station address (MhaqTXDevice.Addr), so it is not
            // compared.
            DeviceNode cDev = AddDevice(cChn, 6);
            // This item has a non-empty alias and RW set, while the second item has neither, so
            // both values of each flag are written.
            MhaqTXItem cItm1 = AddItem<MhaqTXItem>(cDev, "流量", "F", 5, 62000, true, true);
            cItm1.Addr = "R0102";
            cItm1.Extra = new ExtraSet((ExtraType)4, "16", "");
            MhaqTXItem cItm2 = AddItem<MhaqTXItem>(cDev, "状态", "", 2, 60000, false, false);
            cItm2.Addr = "S1";
            AddRule(cDev, "状态");

            DataConfig cBack = Open(Save(cConf));

            Assert.NotNull(cBack);
            AssertChannel(cChn, cBack.ChannelList[0]);
            for (int i = 0; i < 2; i++)
            {
                MhaqTXItem cItm = (MhaqTXItem)cDev.ItemList[i], cItmBack = (MhaqTXItem)cBack.ChannelList[0].DevList[0].ItemList[i];
                Assert.Equal(cItm.Addr, cItmBack.Addr);
                AssertExtra(cItm.Extra, cItmBack.Extra);
                Assert.Equal(cItm.RW, cItmBack.RW);
            }
        }

        /// <summary>
        /// An item edited in the grid is copied into the stored one (DeviceNode.UpdateItem), so
        /// its flags and math operation must reach the saved file.
        /// </summary>
        [Fact]
        public void EditedItemsKeepTheirFlagsAndMathThroughSaveAndOpen()
        {
            DataConfig cConf = new DataConfig(true);
            DeviceNode cModbus = AddDevice(AddChannel(cConf, "MODBUS-RTU", 1), 1);
            AddItem<ModbusRTUItem>(cModbus, "温度", "", 5, 60000, true, false);
            // This node is never added to the device, so the saved values can only come from
            // UpdateItem copying it into the stored item named "温度".
            ModbusRTUItem cEdit = (ModbusRTUItem)ItemNode.CreateItem(cModbus.TypeTag, 1);
            cEdit.Name = "温度";
            cEdit.Report = false;
            cEdit.RW = true;
            cEdit.Edian = true;
            // The edited Report, RW and Edian are the opposite of the stored item's Report true,
            // RW false and default Edian, so an update that copied nothing would fail the check
            // below.
            cModbus.UpdateItem("温度", cEdit);
            DeviceNode cMhaq = AddDevice(AddChannel(cConf, "Mhaq-TX", 2), 2);
            AddItem<MhaqTXItem>(cMhaq, "流量", "", 5, 60000, true, false).Addr = "R0102";
            MhaqTXItem cMath = (MhaqTXItem)ItemNode.CreateItem(cMhaq.TypeTag, 1);
            cMath.Name = "流量";
            cMath.Addr = "R0102";
            cMath.Extra = new ExtraSet(ExtraType.E_EXTRA_LINEAR, "2.5", "-1");
            cMhaq.UpdateItem("流量", cMath);

            DataConfig cBack = Open(Save(cConf));

            ModbusRTUItem cItm = (ModbusRTUItem)cBack.ChannelList[0].DevList[0].ItemList[0];
            // The expected values are Report false, RW true and Edian true, in that order.
            Assert.Equal(new bool[] { false, true, true }, new bool[] { cItm.Report, cItm.RW, cItm.Edian });
            // The expected ExtraSet is the one on cMath, which was never stored directly, so this
            // shows UpdateItem carried the math operation into the stored item.
            AssertExtra(cMath.Extra, ((MhaqTXItem)cBack.ChannelList[1].DevList[0].ItemList[0]).Extra);
        }

        /// <summary>
        /// The grid keeps a copy of each edited row (Clone); changing the copy must leave the
        /// row it came from, and the stored item and rule, as they were.
        /// </summary>
        [Fact]
        public void EditingACopiedRowLeavesTheOriginal()
        {
            DataConfig cConf = new DataConfig(true);
            DeviceNode cDev = AddDevice(AddChannel(cConf, "FX-SERIAL", 1), 1);
            AddItem<FXSerialItem>(cDev, "a", "", 3, 60000, true, false).Addr = "D100";
            // CreateGridData builds a grid row from the stored item; its string attributes are
            // captured in lAttr before any copy is made.
            FXSerialItemGrid cRow = (FXSerialItemGrid)ItemGridData.CreateGridData(cDev.ItemList[0]);
            List<string> lAttr = cRow.ToStrArr();
            // Only the copy is changed; the original row and the stored item must keep name "a"
            // and address "D100".
            FXSerialItemGrid cCopy = (FXSerialItemGrid)cRow.Clone();
            cCopy.ItmName = "b";
            cCopy.ItmAddr = "D200";
            // ToStrArr and GenItemNode on the copy are called only for their side effects; their
            // results are discarded, and the assertions fail if either writes into the original
            // row or the stored item.
            cCopy.ToStrArr();
            cCopy.GenItemNode();
            // Index 0 of the attribute list is the name and index 2 the address.
            Assert.Equal(new[] { "a", "D100" }, new[] { lAttr[0], lAttr[2] });
            Assert.Equal("D100", ((FXSerialItem)cDev.ItemList[0]).Addr);

            RuleGridData cRule = new RuleGridData(AddRule(cDev, "a"));
            RuleGridData cRuleCopy = (RuleGridData)cRule.Clone();
            cRuleCopy.CoeL1 = "7";
            // GenRuleNode on the edited copy must not write CoeL1 "7" into the stored rule, whose
            // L1 must stay "-1.5".
            cRuleCopy.GenRuleNode();
            Assert.Equal("-1.5", cDev.RuleList[0].L1);
        }

        /// <summary>
        /// Offset of the channel's protocol byte: the 10 header bytes, the channel ID, then its
        /// name "通道 MODBUS-RTU" as 17 UTF-8 bytes and a zero.
        /// </summary>
        private const int C_PROT = 10 + 1 + 18;

        private static byte[] SavedModbus()
        {
            // One MODBUS-RTU channel with one device and one item keeps the file small and matches
            // the name length that C_PROT assumes.
            DataConfig cConf = new DataConfig(true);
            DeviceNode cDev = AddDevice(AddChannel(cConf, "MODBUS-RTU", 1), 1);
            AddItem<ModbusRTUItem>(cDev, "a", "", 1, 60000, true, false);
            return Save(cConf);
        }

        /// <summary>
        /// Changes one byte of a saved file and stores a CRC that fits the change, so only the
        /// check after the CRC can refuse it.
        /// </summary>
        private static void Patch(byte[] buf, int iIndex, byte byVal)
        {
            buf[iIndex] = byVal;
            // The first four bytes hold the total file length, low byte first; for example, bytes
            // 0x40, 0x00, 0x00, 0x00 give 64.
            int iLen = buf[0] + (buf[1] << 8) + (buf[2] << 16) + (buf[3] << 24);
            // The CRC covers the bytes after the 4-byte length and the 2-byte CRC itself, so the
            // body runs from offset 6 to iLen - 1.
            byte[] aBody = new byte[iLen - 6];
            Array.Copy(buf, 6, aBody, 0, aBody.Length);
            ushort ushCrc = (ushort)ConfBase.CRC16Modbus(aBody, aBody.Length);
            // The CRC is stored high byte first, the reverse of the length's byte order.
            buf[4] = (byte)(ushCrc >> 8);
            buf[5] = (byte)ushCrc;
        }

        [Fact]
        public void BadCrcIsRefused()
        {
            byte[] buf = SavedModbus();
            // A byte of the channel name, which the CRC covers.
            buf[12]++;
            // The CRC is left unchanged after the edit, so the builder must reject the file on the
            // CRC mismatch.
            Assert.Null(Open(buf));
        }

        [Fact]
        public void UnknownChannelTypeIsRefused()
        {
            byte[] buf = SavedModbus();
            // Checking the original protocol byte first makes a layout change fail here instead of
            // patching the wrong byte.
            Assert.Equal(0, buf[C_PROT]);
            Patch(buf, C_PROT, 3);
            Assert.Null(Open(buf));
        }

        [Fact]
        public void BadParityIsRefused()
        {
            // The protocol byte, 2 driver bytes, the port and 4 baud bytes come before parity.
            byte[] buf = SavedModbus();
            // Finding the 'O' set in AddChannel confirms the offset; 'X' is then written as a
            // parity the builder must refuse.
            Assert.Equal((byte)'O', buf[C_PROT + 8]);
            Patch(buf, C_PROT + 8, (byte)'X');
            Assert.Null(Open(buf));
        }
    }
}
