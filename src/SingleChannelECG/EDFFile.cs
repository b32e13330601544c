using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SingleChannelECG
{
    /// <summary>
    /// One signal of an EDF file as its header describes it.
    /// </summary>
    public class EDFSignal
    {
        public string Label;
        public int NumberOfSamplesPerDataRecord;
        internal double PhysicalMinimum, PhysicalMaximum, DigitalMinimum, DigitalMaximum;
        /// <summary>
        /// Samples of the signals before this one in each data record.
        /// </summary>
        internal int SampleOffset;

        public override string ToString()
        {
            return Label;
        }
    }

    public class EDFHeader
    {
        public List<EDFSignal> Signals = new List<EDFSignal>();
        public double DurationOfDataRecordInSeconds;
        internal int NumberOfBytesInHeader, NumberOfDataRecords, SamplesPerDataRecord;
    }

    /// <summary>
    /// Reader of European Data Format (EDF, EDF+) files: a 256-byte header, 256 header bytes per
    /// signal, then data records of little-endian 16-bit samples, signal after signal.
    /// </summary>
    public class EDFFile
    {
        public EDFHeader Header;
        private byte[] data;

        public void readFile(string path)
        {
            data = File.ReadAllBytes(path);
            Header = new EDFHeader();
            Header.NumberOfBytesInHeader = (int)Number(184, 8);
            Header.NumberOfDataRecords = (int)Number(236, 8);
            Header.DurationOfDataRecordInSeconds = Number(244, 8);
            int ns = (int)Number(252, 4);
            // Each header field is stored for all signals before the next field starts.
            for (int i = 0; i < ns; i++)
            {
                EDFSignal sig = new EDFSignal();
                sig.Label = Text(256 + i * 16, 16);
                sig.PhysicalMinimum = Number(256 + ns * 104 + i * 8, 8);
                sig.PhysicalMaximum = Number(256 + ns * 112 + i * 8, 8);
                sig.DigitalMinimum = Number(256 + ns * 120 + i * 8, 8);
                sig.DigitalMaximum = Number(256 + ns * 128 + i * 8, 8);
                sig.NumberOfSamplesPerDataRecord = (int)Number(256 + ns * 216 + i * 8, 8);
                sig.SampleOffset = Header.SamplesPerDataRecord;
                Header.SamplesPerDataRecord += sig.NumberOfSamplesPerDataRecord;
                Header.Signals.Add(sig);
            }
        }

        /// <summary>
        /// The signal's samples of all data records in physical units (the header's linear map
        /// from the digital to the physical range).
        /// </summary>
        public List<float> retrieveSignalSampleValues(EDFSignal sig)
        {
            double gain = (sig.PhysicalMaximum - sig.PhysicalMinimum) / (sig.DigitalMaximum - sig.DigitalMinimum);
            List<float> values = new List<float>(Header.NumberOfDataRecords * sig.NumberOfSamplesPerDataRecord);
            for (int r = 0; r < Header.NumberOfDataRecords; r++)
            {
                int pos = Header.NumberOfBytesInHeader + (r * Header.SamplesPerDataRecord + sig.SampleOffset) * 2;
                for (int n = 0; n < sig.NumberOfSamplesPerDataRecord; n++, pos += 2)
                {
                    short digital = (short)(data[pos] | data[pos + 1] << 8);
                    values.Add((float)((digital - sig.DigitalMinimum) * gain + sig.PhysicalMinimum));
                }
            }
            return values;
        }

        private string Text(int offset, int length)
        {
            return Encoding.ASCII.GetString(data, offset, length).Trim();
        }

        private double Number(int offset, int length)
        {
            return double.Parse(Text(offset, length), CultureInfo.InvariantCulture);
        }
    }
}
