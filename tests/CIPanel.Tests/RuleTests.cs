/*
 * The rules, branches and error paths that the jobs rest on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArtTechnology.ArtDAQ;
using CommonUtility;
using Xunit;

namespace CIPanel.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Controls that test cases expect to be enabled only in finite and continuous modes;
        /// single-point mode (index 0) disables all of them.
        /// </summary>
        static readonly string[] TimedControls = { "textBox_samplelen", "textBox_samplerate", "sampClk_comboBox", "sampEdge_comboBox", "numericUpDown_timeout" };

        [Theory]
        [InlineData(0, SampleQuantityMode.HWTimedSinglePoint, false, 1)]
        [InlineData(1, SampleQuantityMode.FiniteSamples, true, 100)]
        [InlineData(2, SampleQuantityMode.ContinuousSamples, true, 100)]
        public void SampleModeSetsTheModeTheEnablesAndTheGridSize(int index, SampleQuantityMode mode, bool enabled, int cells)
        {
            using (PanelHost host = new PanelHost("边沿计数"))
            {
                // Selecting a different index first makes the next selection a real change, since
                // setting SelectedIndex to its current value raises no change event; for index 0
                // this selects 1, then 0.
                host.Select("sampleMode_comboBox", (index + 1) % 3);
                host.Select("sampleMode_comboBox", index);
                Assert.Equal(mode, host.Panel.CISampleParam.sampleMode);
                Assert.All(TimedControls, name => Assert.Equal(enabled, host.Get<Control>(name).Enabled));
                // Single-point mode shrinks both grids to one cell, while the other modes show
                // 100, the same as the default samplePerChan checked below.
                Assert.Equal(cells, host.Cells().Length);
                Assert.Equal(cells, host.Cells("DataArray_textBoxArray1").Length);
            }
        }

        public static IEnumerable<object[]> KindsAndChoice
        {
            // Pairs each kind in JobTests.Kinds with whether it expects the clock type choice;
            // only "频率", "半周期" and "两边沿间隔" get true.
            get { return JobTests.Kinds.Keys.Select(kind => new object[] { kind, kind == "频率" || kind == "半周期" || kind == "两边沿间隔" }); }
        }

        [Theory, MemberData(nameof(KindsAndChoice))]
        public void ClockTypeIsOfferedOnlyToItsKinds(string kind, bool offered)
        {
            using (PanelHost host = new PanelHost(kind))
            {
                // The clock tab is brought forward first because Visible on a control reads false
                // while its tab page is not shown.
                host.Get<TabControl>("ao_tabControl").SelectedTab = host.Get<TabPage>("tabPage_clock");
                host.Select("sampleMode_comboBox", 1);
                Assert.Equal(offered, host.Get<ComboBox>("clockType_comboBox").Visible);
                Assert.Equal(offered, host.Get<Label>("clockType_label").Visible);
                // Kinds with the choice keep clkType 0 and a usable sample clock box; the others
                // are set to 1 with that box disabled.
                Assert.Equal(offered ? 0 : 1, host.Panel.CISampleParam.clkType);
                Assert.Equal(!offered, host.Get<ComboBox>("sampClk_comboBox").Enabled);

                // Single-point mode hides the choice even for the kinds that offer it.
                host.Select("sampleMode_comboBox", 0);
                Assert.False(host.Get<ComboBox>("clockType_comboBox").Visible);
            }
        }

        [Fact]
        public void ClockTypeIsFixedToTheSampleClockWhenTheDeviceCannotChangeIt()
        {
            // Timing support 0, unlike the host's default Change flag, makes "频率" behave like a
            // kind without the choice.
            CI_Panel panel = new CI_Panel("CI_Task", "频率", new List<string> { "Dev1(SIM)" }, new List<string> { "Dev1/ctr0" },
                new List<DeviceAttribute> { PanelHost.Device(0x3, 0, 1u << 5) });
            using (PanelHost host = new PanelHost(panel))
            {
                host.Get<TabControl>("ao_tabControl").SelectedTab = host.Get<TabPage>("tabPage_clock");
                host.Select("sampleMode_comboBox", 1);
                Assert.False(host.Get<ComboBox>("clockType_comboBox").Visible);
                Assert.Equal(1, panel.CISampleParam.clkType);
            }
        }

        [Fact]
        public void MeasurementMethodEnablesItsOwnBoxes()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                TextBox measTime = host.Get<TextBox>("measTime_freq_textBox");
                TextBox divisor = host.Get<TextBox>("divisor_textBox");
                // Index 1 enables only the measurement time box, index 2 only the divisor box, and
                // index 0 neither.
                host.Select("measType_freq_comboBox", 1);
                Assert.Equal(new[] { true, false }, new[] { measTime.Enabled, divisor.Enabled });
                host.Select("measType_freq_comboBox", 2);
                Assert.Equal(new[] { false, true }, new[] { measTime.Enabled, divisor.Enabled });
                host.Select("measType_freq_comboBox", 0);
                Assert.Equal(new[] { false, false }, new[] { measTime.Enabled, divisor.Enabled });
            }
        }

        [Fact]
        public void TextThatDoesNotParseKeepsThePreviousSampleValue()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                // Non-numeric text and a negative length are both rejected, so the defaults of 100
                // samples and 1000.0 per second stay.
                host.Text("textBox_samplelen", "abc");
                host.Text("textBox_samplelen", "-5");
                host.Text("textBox_samplerate", "x");
                Assert.Equal(100, host.Panel.CISampleParam.samplePerChan);
                Assert.Equal(1000.0, host.Panel.CISampleParam.sampleRate);
            }
        }

        /// <summary>
        /// Returns the distinct differences between neighbouring cells, e.g. cells 5, 6, 7 give { 1
        /// }; every cell must already hold a number or uint.Parse fails.
        /// </summary>
        static int[] Steps(PanelHost host)
        {
            uint[] counts = host.Cells().Select(uint.Parse).ToArray();
            return counts.Skip(1).Select((count, i) => (int)(count - counts[i])).Distinct().ToArray();
        }

        [Fact]
        public void RateChangedWhileRunningRestartsTheReadWithIt()
        {
            using (PanelHost host = new PanelHost("边沿计数"))
            {
                // Set before Run so the read starts with these choices.
                host.Select("counterDir_comboBox", 1);
                host.Select("sampleMode_comboBox", 2);
                host.Run();
                // Waits until the continuous read has filled every cell.
                PanelHost.Pump(() => host.Cells().All(cell => cell != ""));
                Assert.Equal(new[] { 1 }, Steps(host));

                host.Text("textBox_samplerate", "500");
                // Halving the rate from 1000 doubles the step between samples from 1 to 2, which
                // can only show once the read restarts with the new rate.
                PanelHost.Pump(() => Steps(host).SequenceEqual(new[] { 2 }));
                // Sampling is still true, so the rate change restarted the read instead of
                // stopping it.
                Assert.True(host.Sampling);
                // Stops the read so Dispose starts from a stopped panel.
                host.Run();
            }
        }

        [Fact]
        public void DeviceRefusingTheSampleClockShowsItsError()
        {
            using (PanelHost host = new PanelHost("边沿计数"))
            {
                host.Select("sampleMode_comboBox", 1);
                // With a rate of 0 the device rejects the sample clock once Run starts the task.
                host.Text("textBox_samplerate", "0");
                host.Run();
                PanelHost.Pump(() => host.Get<Button>("button_displayError").Visible);
                Assert.Contains("ArtDAQ error -200077", (string)PanelHost.Field(host.Panel, "m_errorMessage"));
                // The run button shows "运行" again only after the reader thread has stopped.
                host.WaitIdle();
                Assert.Equal("运行", host.RunText);
            }
        }
    }
}
