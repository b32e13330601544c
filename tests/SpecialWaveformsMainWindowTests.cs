using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// Needs the main window and the device stand-in (device.wtq).
    /// </summary>
    public class SpecialWaveformsMainWindowTests : System.IDisposable
    {
        readonly SingleChannelECG main = new SingleChannelECG();

        public SpecialWaveformsMainWindowTests()
        {
            main.Show();
        }

        public void Dispose()
        {
            main.Close();
        }

        SpecialWaveforms Open()
        {
            var dlg = new SpecialWaveforms(false) { SECG = main };
            dlg.Show();
            return dlg;
        }

        [Theory]
        [InlineData(10, "IEC227W", 9)]
        [InlineData(12, "IEC251W", 0)]
        public void WaveformButtonSelectsItsStandardAndNumber(int button, string kind, int number)
        {
            SpecialWaveforms dlg = Open();
            dlg.btnSpecialWaveform[button].PerformClick();

            Assert.Equal(kind, dlg.SECG.SpecialWaveForm);
            Assert.Equal(number, dlg.SECG.SpecialWaveFormNo);
            Assert.Equal(dlg.btnSpecialWaveform[button].Text, dlg.SECG.SelectedSpecialWaveform.Text);
            Assert.True(dlg.SECG.checkMainOutput[8].Checked);
            Assert.True(dlg.IsDisposed);
        }

        [Fact]
        public void JjgHysteresisSetsItsPulse()
        {
            SpecialWaveforms dlg = Open();
            dlg.Controls.OfType<Button>().First(b => b.Text == "JJG Hysteresis Test Signal").PerformClick();

            Assert.Equal("JJG_Hysteresis", dlg.SECG.SpecialWaveForm);
            Assert.Equal(new decimal[] { 1, 3, 50 }, new[] { dlg.SECG.numFrequency.Value, dlg.SECG.numAmplitude.Value, dlg.SECG.numPulseWidth.Value });
            Assert.True(dlg.SECG.checkMainOutput[8].Checked);
        }

        [Fact]
        public void CachedPhysionetRecordPlaysTheChosenChannelWithoutDownload()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(root + "adfecgdb");
            SpecialWaveformsTests.WriteEdf(root + "adfecgdb/r01.edf", SpecialWaveformsTests.Ecg);
            general.EDFStoragePath = root;
            SpecialWaveforms dlg = Open();

            ((ComboBox)dlg.Controls.Find("comboBox_PhysioNetDatabase", true)[0]).SelectedIndex = 0;
            ((ComboBox)dlg.Controls.Find("comboRecord", true)[0]).SelectedItem = "r01";
            var channel = (ComboBox)dlg.Controls.Find("comboChannel", true)[0];
            Assert.Equal(new[] { "ECG II" }, channel.Items.Cast<string>());
            channel.SelectedIndex = 0;

            Assert.Equal(new[] { 0.0, 1.0, -1.0, 20.47 }, dlg.SECG.ECGFile.Take(4).Select(v => System.Math.Round(v, 4)));
            Assert.Equal(2.0, dlg.SECG.ECGFileFreq);
            Assert.Equal("ECGFile", dlg.SECG.SpecialWaveForm);
            Assert.Equal(PelbeNor.OutputFunction.Output_ECG_File, dlg.SECG.checkMainOutput[8].Tag);
            Assert.True(dlg.SECG.checkMainOutput[8].Checked);
            Assert.True(dlg.IsDisposed);
        }

        [Fact]
        public void GraphWindowMirrorsTheMainWindowScale()
        {
            SingleChannelECG secg = main;
            var graph = new GraphDlg(secg);

            Assert.Equal(secg.Graph20Checked(), graph.Graph20.Checked);
            Assert.Equal(!secg.Graph20Checked() && secg.Graph10Checked(), graph.Graph10.Checked);
            Assert.Equal(2, graph.GetZedGraph().GraphPane.CurveList.Count);
        }
    }
}
