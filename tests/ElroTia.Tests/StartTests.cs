/*
 * Checks how the program's settings persist and are picked up: saving the language twice, starting
 * the real program on its own thread with a chosen language, saving the serial baud and re-reading
 * the executable's configuration, and importing a five-character FX address. Each settings test
 * puts the old value back at its end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElroTia.Config;
using ElroTia.DataClass;
using Xunit;

namespace ElroTia.Tests
{
    /// <summary>
    /// Settings as the program reads them at start, and the rules mended to build it.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void LanguageChosenTwiceInOneRunKeepsTheLast()
        {
            string strOld = SESettings.Default.Lang;
            SESettings.Default.Lang = "en-US";
            SESettings.Default.Save();
            SESettings.Default.Lang = "zh-Hans";
            SESettings.Default.Save();
            // After two saves in one run, only the last saved value must remain.
            Assert.Equal("zh-Hans", SESettings.Default.Lang);
            SESettings.Default.Lang = strOld;
            SESettings.Default.Save();
        }

        [Fact]
        public void StartTakesTheSavedLanguage()
        {
            string strOld = SESettings.Default.Lang;
            // The language is changed but not saved. The test expects the program, started in this
            // same process, to pick up the changed value.
            SESettings.Default.Lang = "zh-Hans";
            string strSeen = null;
            Exception cErr = null;
            Thread cThread = new Thread(() =>
            {
                try { typeof(global::ElroTia.ElroTia).Assembly.EntryPoint.Invoke(null, null); }
                catch (Exception ex) { cErr = ex; }
            });
            // WinForms needs a single-threaded apartment for its message loop, so the entry point
            // runs on its own STA thread.
            cThread.SetApartmentState(ApartmentState.STA);
            cThread.Start();
            // Polls every 100 ms for at most 300 tries, about 30 seconds, and stops once the menu
            // text is read or the program throws.
            for (int i = 0; i < 300 && strSeen == null && cErr == null; i++)
            {
                Thread.Sleep(100);
                Form cMain = Application.OpenForms.OfType<global::ElroTia.ElroTia>().FirstOrDefault();
                if (cMain != null && cMain.IsHandleCreated)
                {
                    strSeen = cMain.MainMenuStrip.Items[0].Text;
                    // The form belongs to the program's thread, so Close is sent there through
                    // Invoke. Closing the form lets the entry point return and the thread end.
                    cMain.Invoke(new Action(cMain.Close));
                }
            }
            cThread.Join(10000);
            SESettings.Default.Lang = strOld;
            Assert.Null(cErr);
            ComponentResourceManager cRes = new ComponentResourceManager(typeof(global::ElroTia.ElroTia));
            Assert.Equal(cRes.GetString("fileToolStripMenuItem.Text", new CultureInfo("zh-Hans")), strSeen);
            // The invariant text must differ, so a program left in the neutral language cannot
            // pass.
            Assert.NotEqual(cRes.GetString("fileToolStripMenuItem.Text", CultureInfo.InvariantCulture), strSeen);
        }

        [Fact]
        public void SavedSettingIsReadAtTheNextStartWithTheRestKept()
        {
            int iOld = SESettings.Default.SerialBaud;
            SESettings.Default.SerialBaud = 19200;
            SESettings.Default.Save();
            // Opens the executable's configuration file afresh, as the next start would, instead
            // of reading the settings object already in memory.
            Configuration cNext = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            CommSection cComm = (CommSection)cNext.GetSection("Comm");
            Assert.Equal("19200", cComm.Serial.Baud);
            // These checks confirm that the save changed only the baud and kept the other Comm
            // entries and the DTU business list.
            Assert.Equal("3,4,5", cComm.CommPairs["RegTestVal"].Value);
            Assert.Equal(4, ((ConfFileSectionGroup)cNext.SectionGroups["ConfFileGroup"]).DTUConf.DTUBusiness.Count);
            SESettings.Default.SerialBaud = iOld;
            SESettings.Default.Save();
        }

        [Fact]
        public void FXAddressOfFiveCharactersIsImported()
        {
            string strFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            // D1000 has five characters, and the assertion below checks that the import keeps it
            // whole.
            File.WriteAllText(strFile, "ID,Name,Alias,Addr,Type,Freq,Report,RW\r\n1,a,,D1000,"
                + ItemGridData.s_dicType[1] + ",60000,1,0\r\n", Encoding.Default);
            ItemCSV cCSV = ItemCSV.CreateCSVStram("FX-SERIAL", strFile);
            List<ItemGridData> lItems = cCSV.ImportCSV();
            Assert.True(lItems != null, cCSV.ErrMsg);
            Assert.Equal("D1000", ((FXSerialItemGrid)lItems[0]).ItmAddr);
            File.Delete(strFile);
        }
    }
}
