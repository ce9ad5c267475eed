/*
 * Tests the per-protocol CSV export and import by writing item rows to a temporary file, reading
 * them back through a second ItemCSV made for the same type tag, and comparing every column as
 * text. Round trips cover five protocols. Two further tests feed hand-written or invalid rows, to
 * check how the import reads an address with a leading space and how it reports a bad line. Each
 * test deletes its file after the import.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ElroTia.DataClass;
using Xunit;

namespace ElroTia.Tests
{
    /// <summary>
    /// Items per protocol through the grid toolbar's CSV export and import
    /// (ItemCSV.CreateCSVStram with the device's type tag).
    /// </summary>
    public class ItemCsvTests
    {
        private static string TempFile()
        {
            // A random name in the temp folder keeps tests that run at the same time from sharing
            // a file; the .csv extension is added after the random part.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        }

        /// <summary>
        /// Exports the rows, imports the file and checks every column and the row IDs.
        /// </summary>
        private static void RoundTrip(string strType, List<ItemGridData> lItems)
        {
            string strFile = TempFile();
            // Each row is flattened to "ID|col|col…" before export, so the later comparison also
            // catches reordered rows or IDs that the import renumbered.
            List<string> lExpect = lItems.Select(x => x.ItmID + "|" + string.Join("|", x.ToStrArr())).ToList();
            Assert.True(ItemCSV.CreateCSVStram(strType, strFile).ExportCSV(lItems));
            // A fresh instance reads the file, so nothing held by the exporting instance can make
            // the comparison pass.
            ItemCSV cCSV = ItemCSV.CreateCSVStram(strType, strFile);
            List<ItemGridData> lBack = cCSV.ImportCSV();
            File.Delete(strFile);
            // When the import returns null, the reader's ErrMsg becomes the assertion's failure
            // message.
            Assert.True(lBack != null, cCSV.ErrMsg);
            Assert.Equal(lExpect, lBack.Select(x => x.ItmID + "|" + string.Join("|", x.ToStrArr())));
        }

        [Fact]
        public void ModbusRTURoundTrip()
        {
            // The first row's alias holds a comma and double quotes, which checks that quoting
            // survives the round trip. The second row uses hex text for the address and MathValA,
            // and both must come back unchanged as text.
            RoundTrip("MODBUS-RTU", new List<ItemGridData>
            {
                new ModbusRTUItemGrid(1) { ItmName = "温度", ItmAlias = "t, \"1\"", SlaveID = "3", ItmAddr = "4660", ItmType = ItemGridData.s_dicType[5],
                    FCode = ModbusRTUItemGrid.s_dicFCode[4], Mathop = ItemGridData.s_dicExtra[3], MathValA = "2.5", MathValB = "-1",
                    Freq = "61000", Report = false, RW = true, Edian = true, BCD = true },
                new ModbusRTUItemGrid(2) { ItmName = "开关", ItmAlias = "", SlaveID = "247", ItmAddr = "0xFFFE", ItmType = ItemGridData.s_dicType[1],
                    FCode = ModbusRTUItemGrid.s_dicFCode[1], Mathop = ItemGridData.s_dicExtra[2], MathValA = "0x00FF", MathValB = "",
                    Freq = "60000", Report = true, RW = false, AlterPost = true }
            });
        }

        [Fact]
        public void FXSerialRoundTrip()
        {
            RoundTrip("FX-SERIAL", new List<ItemGridData>
            {
                new FXSerialItemGrid(1) { ItmName = "X0", ItmAlias = "输入", ItmAddr = "X17", ItmType = ItemGridData.s_dicType[1], Freq = "70000", Report = true, RW = false },
                new FXSerialItemGrid(2) { ItmName = "D100", ItmAlias = "", ItmAddr = "D100", ItmType = ItemGridData.s_dicType[7], Freq = "60000", Report = false, RW = true }
            });
        }

        [Fact]
        public void SiemensPPIRoundTrip()
        {
            RoundTrip("SIEMENS-PPI", new List<ItemGridData>
            {
                new SiemensPPIItemGrid(1) { ItmName = "VW10", ItmAlias = "字", ItmAddr = "VW10", ItmType = ItemGridData.s_dicType[3], Freq = "65000", Report = true, RW = true },
                new SiemensPPIItemGrid(2) { ItmName = "Q0.1", ItmAlias = "", ItmAddr = "Q0.1", ItmType = ItemGridData.s_dicType[1], Freq = "60000", Report = false, RW = false }
            });
        }

        [Fact]
        public void DLT645RoundTrip()
        {
            RoundTrip("DLT645", new List<ItemGridData>
            {
                new DLT645ItemGrid(1) { ItmName = "正向有功", ItmAlias = "Ep", ItmAddr = "123456789012", DataCode = "0x00010000", ItmType = ItemGridData.s_dicType[4],
                    Mathop = ItemGridData.s_dicExtra[1], MathValA = "0.01", MathValB = "", Freq = "90000", Report = true, AlterPost = true },
                new DLT645ItemGrid(2) { ItmName = "电压", ItmAlias = "", ItmAddr = "000000000001", DataCode = "0x0201FF00", ItmType = ItemGridData.s_dicType[5],
                    Mathop = ItemGridData.s_dicExtra[0], MathValA = "", MathValB = "", Freq = "60000", Report = false, Edian = true }
            });
        }

        [Fact]
        public void MhaqTXRoundTrip()
        {
            RoundTrip("Mhaq-TX", new List<ItemGridData>
            {
                new MhaqTXItemGrid(1) { ItmName = "流量", ItmAlias = "F", ItmAddr = "R0102", ItmType = ItemGridData.s_dicType[5],
                    Mathop = ItemGridData.s_dicExtra[4], MathValA = "16", MathValB = "", Freq = "62000", Report = true, RW = true },
                new MhaqTXItemGrid(2) { ItmName = "状态", ItmAlias = "", ItmAddr = "S1", ItmType = ItemGridData.s_dicType[2],
                    Mathop = ItemGridData.s_dicExtra[0], MathValA = "", MathValB = "", Freq = "60000", Report = false, RW = false }
            });
        }

        /// <summary>
        /// A hand-edited row with a space before the hex register address passes the check, so
        /// the item the import adds must take the same address.
        /// </summary>
        [Fact]
        public void ModbusHexAddressAfterASpaceImports()
        {
            string strFile = TempFile();
            // A one-word first line fills the header position. The data row puts a space before
            // 0x10 in the address column.
            File.WriteAllLines(strFile, new string[] { "ID", "1,a,,1, 0x10," + ItemGridData.s_dicType[1] + ",01,0,,,60000,1,0,0,0,0" }, Encoding.Default);
            List<ItemGridData> lBack = ItemCSV.CreateCSVStram("MODBUS-RTU", strFile).ImportCSV();
            File.Delete(strFile);
            // GenItemNode turns the grid row into a ModbusRTUItem. Its Addr must be 16, the value
            // of 0x10, which shows the leading space did not change how the hex text is read.
            Assert.Equal(0x10, ((ModbusRTUItem)lBack[0].GenItemNode()).Addr);
        }

        [Fact]
        public void BadRowGivesItsLineAndNoItems()
        {
            string strFile = TempFile();
            List<ItemGridData> lItems = new List<ItemGridData>
            {
                new FXSerialItemGrid(1) { ItmName = "a", ItmAddr = "D1", Freq = "60000" },
                new FXSerialItemGrid(2) { ItmName = "b", ItmAddr = "W1", Freq = "60000" }
            };
            // Export must succeed for both rows, so the address W1 is only rejected on import.
            Assert.True(ItemCSV.CreateCSVStram("FX-SERIAL", strFile).ExportCSV(lItems));
            ItemCSV cCSV = ItemCSV.CreateCSVStram("FX-SERIAL", strFile);
            // The valid first row is not returned either: the whole import is expected to yield
            // null.
            Assert.Null(cCSV.ImportCSV());
            File.Delete(strFile);
            // The header is line 1, so the second item is line 3.
            Assert.Contains(global::ElroTia.Properties.Resources.CSVErrLine + 3, cCSV.ErrMsg);
        }
    }
}
