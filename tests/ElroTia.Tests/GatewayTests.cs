/*
 * Runs the serial communication code against a gateway process that one xUnit collection fixture
 * starts on a pseudo-terminal and registers with the SESerial singleton before any test runs.
 * Tests that use the gateway open the port with SEOpen and close it in a finally block, so the
 * shared port is not left open after a failed assertion. The round-trip test downloads a data,
 * parameter and DTU configuration, uploads each back and compares serialized bytes. The version
 * test needs no gateway.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElroTia.Comm;
using ElroTia.DataClass;
using ElroTia.Forms;
using Xunit;

namespace ElroTia.Tests
{
    /// <summary>
    /// Starts the gateway stand-in on a pty pair and hands its other end to SESerial, as the main
    /// window does with the port from the settings.
    /// </summary>
    public class GatewayFixture : IDisposable
    {
        private readonly Process m_cGateway;
        public readonly string Port;

        public GatewayFixture()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up the parent directories of the test binaries until one holds
            // stubs/gateway/start.sh.
            while (!File.Exists(Path.Combine(strDir, "stubs", "gateway", "start.sh")))
            {
                strDir = Path.GetDirectoryName(strDir.TrimEnd('/'));
            }
            // The port path carries the test process id (for example egw-1234 in the temp folder),
            // so concurrent test runs get separate devices.
            Port = Path.Combine(Path.GetTempPath(), "egw-" + Process.GetCurrentProcess().Id);
            ProcessStartInfo cInfo = new ProcessStartInfo("bash", "\"" + Path.Combine(strDir, "stubs", "gateway", "start.sh") + "\" --gateway-only " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            m_cGateway = Process.Start(cInfo);
            // Blocks until the script writes its first line of output before SESerial is given the
            // port; the line's text is discarded.
            m_cGateway.StandardOutput.ReadLine();
            SESerial.Instance.Init(new SerialPort(Port, 9600, Parity.None, 8, StopBits.One));
        }

        public void Dispose()
        {
            // Sends SIGTERM through the kill command, then waits up to five seconds for the script
            // process to end.
            Process.Start("kill", "-TERM " + m_cGateway.Id).WaitForExit();
            m_cGateway.WaitForExit(5000);
        }
    }

    /// <summary>
    /// xUnit creates one GatewayFixture for every class in the "gateway" collection and does not
    /// run those classes in parallel, so they never compete for the port.
    /// </summary>
    [CollectionDefinition("gateway")]
    public class GatewayCollection : ICollectionFixture<GatewayFixture> { }

    [Collection("gateway")]
    public class GatewayTests
    {
        /// <summary>
        /// Builds one channel with one device (ID 7) holding an item at slave 3, address 40, and a
        /// rule that refers to that item by its name "flow"; internal so other tests can reuse it.
        /// </summary>
        internal static DataConfig SampleData()
        {
            DataConfig cConf = new DataConfig(true);
            ChannelNode cChn = ChannelNode.CreateChannel("MODBUS-RTU", 1);
            cConf.AddChannel(cChn);
            DeviceNode cDev = DeviceNode.CreateDevice("MODBUS-RTU", 1);
            cDev.DevID = 7;
            cDev.Name = "meter";
            cChn.AddDevice(cDev);
            ModbusRTUItemGrid cItem = (ModbusRTUItemGrid)ItemGridData.CreateGridData("MODBUS-RTU", 1);
            cItem.ItmName = "flow";
            cItem.SlaveID = "3";
            cItem.ItmAddr = "40";
            cDev.AddItem(cItem.GenItemNode());
            cDev.AddRule(new RuleGridData(1) { RuleName = "high", ItemRef = "flow", CoeL1 = "9", CoeL2 = "", RuleNote = "" }.GenRuleNode());
            return cConf;
        }

        /// <summary>
        /// ToBinStream reports the written length through iSize; only those first bytes are
        /// compared, so two configurations match on their serialized content.
        /// </summary>
        private static byte[] Bytes(ConfBase cConf)
        {
            int iSize;
            return cConf.ToBinStream(out iSize).Take(iSize).ToArray();
        }

        [Fact]
        public void DownloadThenUploadGivesTheSameConfigurations()
        {
            SEConfComm cComm = new SEConfComm(new ToolStripProgressBar());
            DataConfig cData = SampleData();
            SEParamConfig cParam = new SEParamConfig(true);
            DTUParamConfig cDTU = new DTUParamConfig(true);
            Assert.True(SESerial.Instance.SEOpen());
            try
            {
                cComm.DataSetter(cData);
                // Each download sizes the progress bar from the part count of the configuration
                // just set, plus one.
                cComm.InitBar(cComm.Parts + 1, 0, 0);
                Assert.True(cComm.DownloadConf(), cComm.ErrMsg);
                cComm.ParamSetter(cParam);
                cComm.InitBar(cComm.Parts + 1, 0, 0);
                Assert.True(cComm.DownloadConf(), cComm.ErrMsg);
                cComm.DTUSetter(cDTU);
                cComm.InitBar(cComm.Parts + 1, 0, 0);
                Assert.True(cComm.DownloadConf(), cComm.ErrMsg);

                // Before each upload a fresh empty configuration of the same type is set; the
                // uploaded data is then rebuilt by the matching builder and reserialized, so equal
                // bytes mean the gateway returned what was written.
                cComm.DataSetter(new DataConfig(true));
                cComm.InitBar(50, 0, 0);
                Assert.Equal(Bytes(cData), Bytes(new DataConfBuilder(cComm.UploadConf(3)).CreateConf()));
                cComm.ParamSetter(new SEParamConfig(true));
                cComm.InitBar(50, 0, 0);
                Assert.Equal(Bytes(cParam), Bytes(new ParamConfBuilder(cComm.UploadConf(3)).CreateConf()));
                cComm.DTUSetter(new DTUParamConfig(true));
                cComm.InitBar(50, 0, 0);
                Assert.Equal(Bytes(cDTU), Bytes(new DTUParamBuilder(cComm.UploadConf(3)).CreateConf()));
            }
            finally
            {
                SESerial.Instance.SEClose();
            }
        }

        /// <summary>
        /// The downloads read the gateway's version and check the system error only from
        /// "ver 99.99" on; a version written "DLT645-1997 V1.10" must compare too.
        /// </summary>
        [Fact]
        public void DownloadComparesAVersionWithALeadingV()
        {
            VerInfo cValidVer = new VerInfo("ver 99.99");
            // The comparison is numeric: 1.10 is below 99.99 and 100.2 is above it, whereas
            // comparing the strings would put "100.2" before "99.99".
            Assert.False(new VerInfo("DLT645-1997 V1.10") >= cValidVer);
            Assert.True(new VerInfo("DLT645-2007 V100.2") >= cValidVer);
        }

        [Fact]
        public void RegisterReadAndTheNoReplyError()
        {
            RegisterStatus cReg = new RegisterStatus();
            Assert.True(SESerial.Instance.SEOpen());
            try
            {
                // Reads one register at address 67 from the default slave; TestStat is expected to
                // decode the reply to "3".
                byte[] szData = cReg.ReadRegisters(67, 1);
                Assert.True(szData != null, cReg.ErrMsg);
                Assert.Equal("3", cReg.TestStat(szData));

                // Slave 2 gets no answer, so ReadRegisters returns null and ErrMsg must hold a
                // message.
                cReg.SlaveID = 2;
                Assert.Null(cReg.ReadRegisters(67, 1));
                Assert.NotEqual("", cReg.ErrMsg);
            }
            finally
            {
                SESerial.Instance.SEClose();
            }
        }

        [Fact]
        public void TestWindowShowsTheDecodedValues()
        {
            List<ItemGridData> lItems = new List<ItemGridData>();
            // Six default MODBUS-RTU grid rows numbered 1 to 6, one for each expected value.
            for (uint i = 1; i <= 6; i++)
            {
                lItems.Add(ItemGridData.CreateGridData("MODBUS-RTU", i));
            }
            TestForm cForm = new TestForm(lItems, 1, 1);
            cForm.Show();
            // Calls the private click handler through reflection as a button click would, then
            // DoEvents lets queued window messages run before the private binding list is read.
            typeof(TestForm).GetMethod("testButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cForm, new object[] { cForm, EventArgs.Empty });
            Application.DoEvents();
            BindingList<TestGridData> blVals = (BindingList<TestGridData>)typeof(TestForm).GetField("m_blItms", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cForm);
            cForm.Close();
            // Values and qualities are checked in row order; only the sixth row is expected to
            // have bad quality.
            Assert.Equal(new[] { "1234", "25.500", "100000", "-5", "-3.250", "1" }, blVals.Select(x => x.Val));
            Assert.Equal(new[] { "good", "good", "good", "good", "good", "bad" }, blVals.Select(x => x.Quality));
        }
    }
}
