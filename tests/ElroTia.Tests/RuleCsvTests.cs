/*
 * Writes rule rows to a temporary CSV file with RuleCSV and reads them back, checking that every
 * field survives and that an import fails when a rule refers to an item missing from the given
 * item name list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElroTia.DataClass;
using Xunit;

namespace ElroTia.Tests
{
    /// <summary>
    /// Rules through the rule grid's CSV export and import. The program hands RuleCSV the header
    /// texts of the rule grid's eight columns (ListRuleColumns); the column names stand in for them.
    /// </summary>
    public class RuleCsvTests
    {
        private static readonly List<string> s_lRuleHeads = new List<string> { "RuleID", "RuleName", "ItemRef", "RuleType", "CoeL1", "CoeL2", "RuleLvl", "RuleNote" };

        private static readonly List<string> s_lItmNames = new List<string> { "温度", "开关" };

        /// <summary>
        /// A random file name in the temp folder keeps the two tests from sharing a file.
        /// </summary>
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        }

        [Fact]
        public void RulesRoundTrip()
        {
            string strFile = TempFile();
            // The first rule's name holds a comma and double quotes, and its note holds a CR LF
            // pair, so the round trip also covers CSV quoting of those characters.
            List<RuleGridData> lRules = new List<RuleGridData>
            {
                new RuleGridData(1) { RuleName = "越限, \"高\"", ItemRef = "温度", RuleType = RuleGridData.s_dicRule[9], CoeL1 = "-1.5", CoeL2 = "20",
                    RuleLvl = RuleGridData.s_dicLevel[11], RuleNote = "备\r\n注" },
                new RuleGridData(2) { RuleName = "断开", ItemRef = "开关", RuleType = RuleGridData.s_dicRule[2], CoeL1 = "0", CoeL2 = "",
                    RuleLvl = RuleGridData.s_dicLevel[8], RuleNote = "" }
            };
            // Each rule becomes a single string of its RuleID and ToStrArr fields joined by "|",
            // built before export so it can be compared with the imported rules.
            List<string> lExpect = lRules.Select(x => x.RuleID + "|" + string.Join("|", x.ToStrArr())).ToList();
            Assert.True(new RuleCSV(strFile, s_lRuleHeads).ExportCSV(lRules));
            RuleCSV cCSV = new RuleCSV(strFile, s_lRuleHeads);
            List<RuleGridData> lBack = cCSV.ImportCSV(s_lItmNames);
            File.Delete(strFile);
            // ErrMsg becomes the failure message when the import returns null.
            Assert.True(lBack != null, cCSV.ErrMsg);
            Assert.Equal(lExpect, lBack.Select(x => x.RuleID + "|" + string.Join("|", x.ToStrArr())));
        }

        [Fact]
        public void RuleOnUnknownItemGivesItsLineAndNoRules()
        {
            string strFile = TempFile();
            // Only the third rule refers to an item that is not in s_lItmNames.
            List<RuleGridData> lRules = new List<RuleGridData>
            {
                new RuleGridData(1) { RuleName = "a", ItemRef = "温度", CoeL1 = "1" },
                new RuleGridData(2) { RuleName = "b", ItemRef = "开关", CoeL1 = "1" },
                new RuleGridData(3) { RuleName = "c", ItemRef = "压力", CoeL1 = "1" }
            };
            Assert.True(new RuleCSV(strFile, s_lRuleHeads).ExportCSV(lRules));
            RuleCSV cCSV = new RuleCSV(strFile, s_lRuleHeads);
            Assert.Null(cCSV.ImportCSV(s_lItmNames));
            File.Delete(strFile);
            Assert.Contains(global::ElroTia.Properties.Resources.CSVErrLine + 4, cCSV.ErrMsg);
        }
    }
}
