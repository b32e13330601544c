/*
 * Builds a small two-record EDF+ file on disk and checks that the reader parses its header and
 * converts the ECG signal's digital samples to millivolts. It then creates the waveform dialog to
 * check that choosing a PhysioNet database enables and fills the record list, and that exactly the
 * two header entries of the waveform list are disabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SingleChannelECG.Tests
{
    public class SpecialWaveformsTests
    {
        /// <summary>
        /// Writes an EDF+ file: an annotation signal of 2 samples and then an ECG signal of 4 samples
        /// per 2 s record (digital -2048..2047 over -20.48..20.47 mV), in 2 records.
        /// </summary>
        internal static string WriteEdf(string path, short[] ecg)
        {
            var h = new StringBuilder();
            // EDF header fields are fixed-width ASCII, so each value is right-padded with spaces
            // to its field width.
            Action<string, int> f = (v, w) => h.Append(v.PadRight(w));
            f("0", 8); f("X", 80); f("Startdate X", 80); f("01.01.26", 8); f("00.00.00", 8);
            // The header length of 768 bytes is 256 for the fixed part plus 256 for each of the 2
            // signals; the values after EDF+C are 2 records, 2 seconds per record and 2 signals.
            f("768", 8); f("EDF+C", 44); f("2", 8); f("2", 8); f("2", 4);
            foreach (var v in new[] { "EDF Annotations", "ECG II" }) f(v, 16);
            f("", 160);
            f("", 8); f("mV", 8);
            f("-1", 8); f("-20.48", 8); f("1", 8); f("20.47", 8);
            f("-32768", 8); f("-2048", 8); f("32767", 8); f("2047", 8);
            f("", 160);
            // Samples per record for each signal: 2 for annotations and 4 for ECG.
            f("2", 8); f("4", 8); f("", 64);
            var data = new List<byte>(Encoding.ASCII.GetBytes(h.ToString()));
            for (int r = 0; r < 2; r++)
            {
                // Four zero bytes fill the two 16-bit annotation samples, which come before the
                // ECG samples in each record.
                data.AddRange(new byte[4]);
                // BitConverter writes bytes in machine order, which matches EDF's little-endian
                // samples on little-endian hosts.
                for (int n = 0; n < 4; n++) data.AddRange(BitConverter.GetBytes(ecg[r * 4 + n]));
            }
            File.WriteAllBytes(path, data.ToArray());
            return path;
        }

        internal static readonly short[] Ecg = { 0, 100, -100, 2047, -2048, 1, 2, 3 };

        [Fact]
        public void EdfFileReadsTheHeaderAndScalesSamplesToPhysicalValues()
        {
            var edf = new EDFFile();
            edf.readFile(WriteEdf(Path.GetTempFileName(), Ecg));

            Assert.Equal(new[] { "EDF Annotations", "ECG II" }, edf.Header.Signals.ConvertAll(s => s.ToString()));
            Assert.Equal(2.0, edf.Header.DurationOfDataRecordInSeconds);
            Assert.Equal(4, edf.Header.Signals[1].NumberOfSamplesPerDataRecord);
            List<float> mV = edf.retrieveSignalSampleValues(edf.Header.Signals[1]);
            // The scale is 40.95 mV over 4095 steps, which is 0.01 mV per step with zero offset,
            // so 100 becomes 1.0 and -2048 becomes -20.48; rounding hides float error.
            Assert.Equal(new[] { 0.0, 1.0, -1.0, 20.47, -20.48, 0.01, 0.02, 0.03 }, mV.ConvertAll(v => Math.Round(v, 4)));
        }

        [Fact]
        public void PhysionetDatabaseListsItsRecords()
        {
            var dlg = new SpecialWaveforms(false);
            var database = (ComboBox)dlg.Controls.Find("comboBox_PhysioNetDatabase", true)[0];
            var record = (ComboBox)dlg.Controls.Find("comboRecord", true)[0];
            Assert.False(record.Enabled);

            database.SelectedIndex = 0;

            Assert.True(record.Enabled);
            Assert.Contains("r01", record.Items.Cast<string>());
            Assert.DoesNotContain(record.Items.Cast<string>(), r => r.StartsWith("http"));
        }

        [Fact]
        public void WaveformListHasTheTwoStandardsHeadersWhereTheIndexMappingExpectsThem()
        {
            var dlg = new SpecialWaveforms(false);
            Assert.Equal(18, dlg.btnSpecialWaveform.Length);
            for (int i = 0; i < 18; i++)
                Assert.Equal(i != 0 && i != 11, dlg.btnSpecialWaveform[i].Enabled);
            Assert.Equal("Special IEC 60601-2-51 Waveforms", dlg.btnSpecialWaveform[11].Text);
        }
    }
}
