/*
 * Round-trips three generated MODBUS-RTU items and two rules through ItemCSV and RuleCSV
 * spreadsheet export and import, using random .xlsx files in the temp folder. Each record is
 * compared before and after as its ToStrArr fields joined by "|". A second test checks that a
 * single bad field makes the item import return null, with an error that names the row.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElroTia.DataClass;
using Xunit;

namespace ElroTia.Tests
{
    /// <summary>
    /// Items and rules through the Excel import and export that the grid toolbar runs, with the
    /// interop stand-in writing real .xls / .xlsx files.
    /// </summary>
    public class ExcelTests
    {
        /// <summary>
        /// Eight column heads. The same list goes to the RuleCSV that exports and to the RuleCSV
        /// that imports.
        /// </summary>
        private static readonly List<string> s_lRuleHeads = new List<string> { "ID", "Name", "Item", "Type", "L1", "L2", "Level", "Note" };

        /// <summary>
        /// Builds items 1 to 3 with addresses 101 to 103. Item 2 has an empty alias and Report
        /// false, so the round trip also covers an empty cell and a false flag.
        /// </summary>
        private static List<ItemGridData> ModbusItems()
        {
            List<ItemGridData> lItems = new List<ItemGridData>();
            for (uint i = 1; i <= 3; i++)
            {
                ModbusRTUItemGrid cItem = (ModbusRTUItemGrid)ItemGridData.CreateGridData("MODBUS-RTU", i);
                cItem.ItmName = "item" + i;
                cItem.ItmAlias = i == 2 ? "" : "alias " + i;
                cItem.SlaveID = "1";
                cItem.ItmAddr = (100 + i).ToString();
                cItem.ItmType = ItemGridData.s_dicType[(byte)i];
                cItem.Report = i != 2;
                lItems.Add(cItem);
            }
            return lItems;
        }

        /// <summary>
        /// The extension is what Workbook.SaveAs tests to choose between .xlsx and .xls output.
        /// </summary>
        private static string TempFile(string strExt)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + strExt);
        }

        [Fact]
        public void ItemsAndRulesRoundTrip()
        {
            string strItems = TempFile(".xlsx"), strRules = TempFile(".xlsx");
            List<ItemGridData> lItems = ModbusItems();
            Assert.True(ItemCSV.CreateCSVStram("MODBUS-RTU", strItems).ExportExcel(lItems));
            ItemCSV cItemCSV = ItemCSV.CreateCSVStram("MODBUS-RTU", strItems);
            // The import uses a fresh ItemCSV, so nothing from the exporting instance is involved.
            List<ItemGridData> lBack = cItemCSV.ImportExcel();
            // ErrMsg becomes the assertion message, so a failed import reports its own reason.
            Assert.True(lBack != null, cItemCSV.ErrMsg);
            Assert.Equal(lItems.Select(x => string.Join("|", x.ToStrArr())), lBack.Select(x => string.Join("|", x.ToStrArr())));

            // The first rule has an empty CoeL2 and a comma inside its note. The second rule has a
            // negative CoeL1 and its type taken from s_dicRule[7].
            RuleGridData cRule = new RuleGridData(1) { RuleName = "high", ItemRef = "item1", CoeL1 = "1.5", CoeL2 = "", RuleNote = "note, with comma" };
            RuleGridData cRule2 = new RuleGridData(2) { RuleName = "band", ItemRef = "item3", RuleType = RuleGridData.s_dicRule[7], CoeL1 = "-2", CoeL2 = "8", RuleNote = "" };
            List<string> lExpect = new List<string> { string.Join("|", cRule.ToStrArr()), string.Join("|", cRule2.ToStrArr()) };
            Assert.True(new RuleCSV(strRules, s_lRuleHeads).ExportExcel(new List<RuleGridData> { cRule, cRule2 }));
            RuleCSV cRuleCSV = new RuleCSV(strRules, s_lRuleHeads);
            // The item names passed in include both rules' ItemRef values.
            List<RuleGridData> lRules = cRuleCSV.ImportExcel(new List<string> { "item1", "item3" });
            Assert.True(lRules != null, cRuleCSV.ErrMsg);
            Assert.Equal(lExpect, lRules.Select(x => string.Join("|", x.ToStrArr())));
            File.Delete(strItems);
            File.Delete(strRules);
        }

        [Fact]
        public void BadRowAbortsWithItsLineNumber()
        {
            string strFile = TempFile(".xlsx");
            List<ItemGridData> lItems = ModbusItems();
            // A non-numeric frequency on the second item.
            lItems[1].Freq = "abc";
            Assert.True(ItemCSV.CreateCSVStram("MODBUS-RTU", strFile).ExportExcel(lItems));
            ItemCSV cCSV = ItemCSV.CreateCSVStram("MODBUS-RTU", strFile);
            Assert.Null(cCSV.ImportExcel());
            // The message must contain CSVErrLine followed by 3, the line expected for the second
            // item.
            Assert.Contains(global::ElroTia.Properties.Resources.CSVErrLine + 3, cCSV.ErrMsg);
            File.Delete(strFile);
        }
    }
}
