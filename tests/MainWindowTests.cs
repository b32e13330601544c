/*
 * Exercises the main window's controls and checks which device calls each change produces. The
 * inherited Calls helper clears the log, runs an action and returns the logged lines. Most tests
 * compare the exact list, so an extra or reordered call fails them. xUnit builds a new instance
 * for every test, so each test gets a fresh window, but static settings such as the language carry
 * over between tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using MainWindow = SingleChannelECG.SingleChannelECG;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// The main window against the device stand-in (stubs/device), which writes each call it gets
    /// to the file named by SECG_DEVICE_LOG.
    /// </summary>
    public class MainWindowTests : MainWindowFixture
    {
        [Fact]
        public void ConnectsAndReadsTheVersionsFromTheDevice()
        {
            // Get is expected to return the window the fixture created.
            Assert.Same(form, MainWindow.Get());
            Assert.Equal("4.2", form.FWVersion);
            Assert.Equal("4.0", form.HWVersion);
        }

        [Theory]
        [InlineData(MAIN_OUTPUT_SELECT.SINE, "", "SetOutputFunc 1")]
        [InlineData(MAIN_OUTPUT_SELECT.SPECIAL, "IEC227W", "SetSpecialWave227 3|SetOutputFunc 8")]
        [InlineData(MAIN_OUTPUT_SELECT.SPECIAL, "IEC251W", "SetSpecialWave251 3|SetOutputFunc 8")]
        public void CheckingAnOutputSendsItsFunction(MAIN_OUTPUT_SELECT output, string special, string expected)
        {
            // The waveform and its number are set first because checking the special output sends
            // them before SetOutputFunc, and Change is always the last call in the expected list.
            form.SpecialWaveForm = special;
            form.SpecialWaveFormNo = 3;
            string[] calls = Calls(() => form.checkMainOutput[(int)output].Checked = true);
            Assert.Equal(expected.Split('|').Concat(new[] { "Change" }), calls);
        }

        [Fact]
        public void SpecialOutputPlaysTheEcgFileOnlyWhileItIsTheChosenWaveform()
        {
            form.SpecialWaveForm = "ECGFile";
            // With this Tag, output 8 sends function 9 only while SpecialWaveForm is ECGFile;
            // after switching to IEC227W, calling Change sends 8.
            form.checkMainOutput[8].Tag = PelbeNor.OutputFunction.Output_ECG_File;
            Assert.Contains("SetOutputFunc 9", Calls(() => form.checkMainOutput[8].Checked = true));
            form.SpecialWaveForm = "IEC227W";
            Assert.Contains("SetOutputFunc 8", Calls(() => form.Change()));
        }

        [Fact]
        public void EachLeadIsSentOnItsOwn()
        {
            Assert.Equal(new[] { "SetOutputLead 3 1" }, Calls(() => form.checkOutputLead[3].Checked = true));
            Assert.Equal(new[] { "SetOutputLead 9 1" }, Calls(() => form.checkOutputLead[9].Checked = true));
            Assert.Equal(new[] { "SetOutputLead 3 0" }, Calls(() => form.checkOutputLead[3].Checked = false));
        }

        [Fact]
        public void FrequencyAndRateFollowEachOtherAndTheLastWriteWins()
        {
            // Rate and frequency are linked by a factor of 60: 120 bpm gives 2 Hz, and 0.5 Hz
            // gives 30 bpm.
            Assert.Equal(new[] { "SetAmplitude 2.5" }, Calls(() => form.numAmplitude.Value = 2.5M));
            Assert.Contains("SetFrequency 2", Calls(() => form.numBPM.Value = 120));
            Assert.Equal(2M, form.numFrequency.Value);
            Calls(() => form.numFrequency.Value = 0.5M);
            Assert.Equal(30M, form.numBPM.Value);
            // 3301 is above the rate control's maximum, so the control throws instead of clamping
            // the value.
            Assert.Throws<ArgumentOutOfRangeException>(() => form.numBPM.Value = 3301);
        }

        [Fact]
        public void TheAssistantsHighestValuesReachTheDevice()
        {
            Assert.Equal(new[] { "SetAmplitude 10" }, Calls(() => form.numAmplitude.Value = 10));
            Assert.Equal(new[] { "SetAmplitude -10" }, Calls(() => form.numAmplitude.Value = -10));
            // 3300 bpm is sent as 55 Hz (3300 / 60).
            Assert.Contains("SetFrequency 55", Calls(() => form.numBPM.Value = 3300));
            Assert.Equal(new[] { "SetTWave 2.5" }, Calls(() => form.numTWaveAmplitude.Value = 2.5M));
        }

        [Fact]
        public void ApplicationExitClosesTheDeviceAndEndsTheGraph()
        {
            // Mono's Exit closes the window without FormClosed and disposes it.
            string[] calls = Calls(() =>
            {
                Application.Exit();
                Pump(300);
            });
            // Close must be the last logged call, so nothing is sent after the device is closed.
            Assert.Equal("Close", calls.Last());
        }

        [Fact]
        public void DCOffsetAndItsModesAreSent()
        {
            Assert.Equal(new[] { "SetDCOffsetVariableMode 1" }, Calls(() => form.checkDCVariable.Checked = true));
            Assert.Equal(new[] { "SetDCOffsetCommoneMode 1" }, Calls(() => form.checkCommonMode.Checked = true));
            Assert.Equal(new[] { "SetDCOffset -1000" }, Calls(() => form.numDCOffset.Value = -1000));
        }

        [Fact]
        public void PacingModeIsSentOnceAndTheRateFollowsTheEcgWhileSynchronised()
        {
            // Each pacing setting gives exactly one call. While synchronised, an ECG rate change
            // also sends that rate for pacing, and turning sync off sends the pacing control's own
            // 60.
            Assert.Equal(new[] { "SetPacingPulseMode 2" }, Calls(() => form.PacingDouble250ms.Checked = true));
            Assert.Equal(new[] { "SetPacingAmplitude -700" }, Calls(() => form.numPacingAmplitude.Value = -700));
            Assert.Contains("SetPacingRate 90", Calls(() => form.numBPM.Value = 90));
            Assert.Equal(new[] { "SetPacingRate 60" }, Calls(() => form.checkPacingSyncStatus.Checked = false));
            Assert.Equal(new[] { "SetPacingRate 100" }, Calls(() => form.numPacingRate.Value = 100));
        }

        [Fact]
        public void ResetSendsTheDefaultsAndKeepsTheLeadsOnlyWhenPartial()
        {
            form.checkMainOutput[1].Checked = true;
            form.checkOutputLead[2].Checked = true;
            form.numAmplitude.Value = 3;
            form.N60Hz.Checked = true;
            // Reset(false) sends each default once and sends the checked leads again, with
            // function 0 second to last; Reset(true) switches the leads off instead.
            string[] calls = Calls(() => form.Reset(false));
            Assert.Contains("SetAmplitude 1", calls);
            Assert.Contains("SetOutputLead 2 1", calls);
            Assert.Equal("SetOutputFunc 0", calls[calls.Length - 2]);
            Assert.Equal(1, calls.Count(c => c.StartsWith("SetAmplitude")));
            Assert.True(form.checkMainOutput[0].Checked && form.N50Hz.Checked);
            Assert.Contains("SetOutputLead 2 0", Calls(() => form.Reset(true)));
            Assert.False(form.checkOutputLead[2].Checked);
        }

        [Fact]
        public void GraphShowsTheDevicePointsAtTheChosenScale()
        {
            ZedGraphControl graph = form.Controls.OfType<ZedGraphControl>().Single();
            form.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SQUARE].Checked = true;
            Pump(400);
            // After events have been pumped long enough for device data to arrive, some plotted
            // point must reach a magnitude of 0.5.
            Assert.Contains(Enumerable.Range(0, graph.GraphPane.CurveList[0].Points.Count),
                i => Math.Abs(graph.GraphPane.CurveList[0].Points[i].Y) == 0.5);

            form.Graph20.Checked = true;
            // Scale changes are applied by calling the handlers directly. The 20 setting puts the
            // axis top at 1.25, and choosing 4 clears the other two and moves the bottom to -5.
            form.UpdateGraphScale(form, null);
            Assert.Equal(1.25, graph.GraphPane.YAxis.Scale.Max);
            form.Graph4ValueChanged();
            Assert.True(form.Graph4.Checked && !form.Graph20Checked() && !form.Graph10Checked());
            Assert.Equal(-5, graph.GraphPane.YAxis.Scale.Min);
        }

        [Fact]
        public void ChosenLanguageIsStoredForTheNextStart()
        {
            ToolStripMenuItem language = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
            // Each menu item carries its language code in Tag. Clicking one stores that code and
            // leaves exactly one item checked.
            ToolStripMenuItem hans = language.DropDownItems.OfType<ToolStripMenuItem>().Single(i => (string)i.Tag == "zh-Hans");
            hans.PerformClick();
            Assert.Equal("zh-Hans", LanguageSet.GetLang());
            Assert.True(hans.Checked);
            Assert.Equal(1, language.DropDownItems.OfType<ToolStripMenuItem>().Count(i => i.Checked));
        }
    }
}
