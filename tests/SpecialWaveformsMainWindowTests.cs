/*
 * Tests the special waveform dialog against the main window: which waveform it selects, what it
 * sets on the window and which device calls follow. Each dialog is shown non-modally with SECG set
 * to the fixture's window, and most actions are expected to dispose it. File-based tests write
 * input to the temp folder or a root Physionet folder and then check the load call, the output
 * function that follows and the samples the window keeps.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// Needs the main window and the device stand-in (device.wtq).
    /// </summary>
    public class SpecialWaveformsMainWindowTests : MainWindowFixture
    {
        SpecialWaveforms Open()
        {
            var dlg = new SpecialWaveforms(false) { SECG = form };
            dlg.Show();
            return dlg;
        }

        [Theory]
        [InlineData(10, "IEC227W", 9)]
        [InlineData(12, "IEC251W", 0)]
        public void WaveformButtonSelectsItsStandardAndNumber(int button, string kind, int number)
        {
            SpecialWaveforms dlg = Open();
            // Button 10 is expected to pick IEC227W number 9 and button 12 IEC251W number 0; both
            // check output 8 and close the dialog.
            dlg.btnSpecialWaveform[button].PerformClick();

            Assert.Equal(kind, dlg.SECG.SpecialWaveForm);
            Assert.Equal(number, dlg.SECG.SpecialWaveFormNo);
            Assert.Equal(dlg.btnSpecialWaveform[button].Text, dlg.SECG.SelectedSpecialWaveform.Text);
            Assert.True(dlg.SECG.checkMainOutput[8].Checked);
            Assert.True(dlg.IsDisposed);
        }

        [Fact]
        public void JjgHysteresisSetsItsPulseAndSendsItsOwnFunction()
        {
            SpecialWaveforms dlg = Open();
            string[] calls = Calls(() => dlg.Controls.OfType<Button>().First(b => b.Text == "JJG Hysteresis Test Signal").PerformClick());

            Assert.Equal("JJG_Hysteresis", dlg.SECG.SpecialWaveForm);
            Assert.Equal(new decimal[] { 1, 3, 50 }, new[] { dlg.SECG.numFrequency.Value, dlg.SECG.numAmplitude.Value, dlg.SECG.numPulseWidth.Value });
            Assert.True(dlg.SECG.checkMainOutput[8].Checked);
            // The function is the call before last, and the last call is expected to be Change.
            Assert.Equal("SetOutputFunc 10", calls[calls.Length - 2]);
        }

        [Fact]
        public void LoadedAtcSamplesPlayOnceOutput8IsChecked()
        {
            // As Load ATC leaves them.
            form.ATC = new[] { 0, 1000, -1000 };
            form.SpecialWaveForm = "ATC";
            // With ATC chosen, checking output 8 writes the samples to ATC.bin in the temp folder,
            // loads that file and then selects function 12.
            string[] calls = Calls(() => form.checkMainOutput[8].Checked = true);

            string bin = Path.Combine(Path.GetTempPath(), "ATC.bin");
            Assert.Equal(new[] { "LoadECGbin " + bin, "SetOutputFunc 12", "Change" }, calls);
            Assert.Equal(new byte[] { 0x01, 0xF4, 0, 0, 0, 3, 0, 0, 0x03, 0xE8, 0xFC, 0x18 }, File.ReadAllBytes(bin));
        }

        [Fact]
        public void PhysionetRecordOnDiskPlaysTheChosenChannelByItsIndexInTheFile()
        {
            // Remembering whether the root folder already existed lets cleanup remove either the
            // single file or the whole folder tree.
            bool existed = Directory.Exists("/Physionet");
            Directory.CreateDirectory("/Physionet/SECG/adfecgdb");
            SpecialWaveformsTests.WriteEdf("/Physionet/SECG/adfecgdb/r01.edf", SpecialWaveformsTests.Ecg);
            try
            {
                SpecialWaveforms dlg = Open();
                ((ComboBox)dlg.Controls.Find("comboBox_PhysioNetDatabase", true)[0]).SelectedIndex = 0;
                ((ComboBox)dlg.Controls.Find("comboRecord", true)[0]).SelectedItem = "r01";
                var channel = (ComboBox)dlg.Controls.Find("comboChannel", true)[0];
                Assert.Equal(new[] { "ECG II" }, channel.Items.Cast<EDFSignal>().Select(s => s.Label));
                // Choosing a channel is what loads and plays the record; the call carries the file
                // path and the channel's index.
                string[] calls = Calls(() => channel.SelectedIndex = 0);

                Assert.Equal(new[] { "LoadECGedf /Physionet/SECG/adfecgdb/r01.edf 1", "SetOutputFunc 9", "Change" }, calls);
                Assert.Equal(new[] { 0.0, 1.0, -1.0, 20.47 }, dlg.SECG.ECGFile.Take(4).Select(v => System.Math.Round(v, 4)));
                Assert.Equal(2.0, dlg.SECG.ECGFileFreq);
                Assert.True(dlg.IsDisposed);
            }
            finally
            {
                if (existed)
                    File.Delete("/Physionet/SECG/adfecgdb/r01.edf");
                else
                    Directory.Delete("/Physionet", true);
            }
        }

        [Fact]
        public void EcgFileWithAnUpperCaseExtensionLoadsAndPlays()
        {
            string file = Path.Combine(Path.GetTempPath(), "SINE.TXT");
            File.WriteAllLines(file, new[] { "500", "3", "0", "1000", "-1000" });
            SpecialWaveforms dlg = Open();
            // The handler is registered before the click because the file dialog blocks in
            // ShowDialog. Its timer fills the empty name box with the path and then presses Open.
            WhenOpen<Form>(files =>
            {
                files.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
                files.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            }, "DialogForm");
            string[] calls = Calls(() => dlg.Controls.OfType<Button>().First(b => b.Text == "Load ECG File").PerformClick());

            // Only the first three calls are compared; the upper-case .TXT extension must still be
            // loaded as text.
            Assert.Equal(new[] { "LoadECGtxt " + file, "EnablePlayRawDataLoop 1", "SetOutputFunc 9" }, calls.Take(3));
            Assert.Equal(new[] { 0.0, 1000, -1000 }, form.ECGFile);
            Assert.Equal("SINE.TXT", form.SelectedSpecialWaveform.Text);
            Assert.True(dlg.IsDisposed);
        }

        [Fact]
        public void GraphWindowMirrorsTheMainWindowScale()
        {
            SingleChannelECG secg = form;
            // The graph window should copy the main window's 20 and 10 choices, with 10 counting
            // only while 20 is off, and it should show two curves.
            var graph = new GraphDlg(secg);

            Assert.Equal(secg.Graph20Checked(), graph.Graph20.Checked);
            Assert.Equal(!secg.Graph20Checked() && secg.Graph10Checked(), graph.Graph10.Checked);
            Assert.Equal(2, graph.GetZedGraph().GraphPane.CurveList.Count);
        }
    }
}
