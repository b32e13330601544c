/*
 * Lets the user pick a special output waveform and writes the choice into the SECG form the caller
 * assigns. The choices are a button from an embedded list, two extra buttons, an ATC file, a text
 * or binary sample file, a local EDF file, or a record downloaded from a database listing. Each
 * path stores samples or a waveform name in SECG, updates its selected-waveform label and special
 * output checkbox, then closes this form. EDF sources take two steps: choosing a file or record
 * parses it and fills the channel list, and only the channel choice loads samples and closes. A
 * download runs asynchronously while a polling loop pumps messages, and static flags carry its
 * outcome back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using FormControlEx;


namespace SingleChannelECG
{
    public partial class SpecialWaveforms : Form
    {
        /// <summary>
        /// Filled from the first line of the chosen database's resource list. Record file names are
        /// appended to it to build the download address, and its second-to-last path segment names
        /// the local folder.
        /// </summary>
        private string physioNetWebUrl = "";
        /// <summary>
        /// Full local path of the EDF file being read. The channel handler ignores selections while
        /// this is null or empty.
        /// </summary>
        private string edfLocalFile;
        /// <summary>
        /// Text shown as the selected waveform: the bare file name for a local file, or folder,
        /// backslash and record file name for a downloaded record.
        /// </summary>
        private string edfFilePath;
        /// <summary>
        /// Parsed EDF file kept between the file or record step and the channel step, which looks
        /// signals up in it.
        /// </summary>
        private EDFFile edfFileInput;

        /// <summary>
        /// Every handler uses this without a null check, so the creator must assign it before the
        /// form is shown.
        /// </summary>
        public SingleChannelECG SECG;
        public Button[] btnSpecialWaveform;

        /// <summary>
        /// Builds one button per line of the embedded waveform list, then adds two more buttons
        /// below the last list button.
        /// </summary>
        public SpecialWaveforms(bool ATCOK)
        {
            InitializeComponent();

            ControlEx.UpdateFormIcon(this);

            InitPhysionetDatabaseList();

            using StreamReader sr = new StreamReader(
                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SingleChannelECG.SpecialWaveFormsList.txt"));

            // Create array of 20 strings at most, assumes content won't break this int a bad way
            // There are 20 available slots in the form only hence the limitation of 20
            string[] txt = new string[20];
            // After the loop, i is the number of lines read and becomes the button count.
            int i=0;
            while (!sr.EndOfStream)
                txt[i++] = sr.ReadLine();

            btnSpecialWaveform = new Button[i];
            for (int j=0; j<i; j++)
            {
                btnSpecialWaveform[j] = new Button();
                Button btn = btnSpecialWaveform[j];

                this.Controls.Add(btn);
                // Buttons 0 to 10 form the left column at x 10 and buttons 11 and up form a second
                // column at x 180, both in 24 px rows from y 10. Button 10 lands at y 250, and
                // button 15 lands at y 106 in the second column.
                if (j < 11)
                    btn.Location = new Point(10, j * 24 + 10);
                if (j > 10)
                    btn.Location = new Point(180, (j-11) * 24 + 10);
                btn.Width = 150;
                // A line starting with '=' becomes a disabled white button showing the rest of the
                // line, so it works as a heading rather than a selectable waveform.
                if (txt[j][0] == '=')
                {
                    txt[j] = txt[j].Substring(1);
                    btn.Enabled = false;
                    btn.BackColor = Color.White;
                }
                btn.Text = txt[j];
                btn.Click += onSpecialWaveformClick;
            }

            // Placed 48 px, two rows, below the last list button in whichever column that button
            // sits. Indexing i - 1 needs the list to hold at least one line.
            Button btnJJGHysteresis = new Button();
            this.Controls.Add(btnJJGHysteresis);
            Point p = btnSpecialWaveform[i - 1].Location;
            p.Y += 48;
            btnJJGHysteresis.Location = p;
            btnJJGHysteresis.Width = btnSpecialWaveform[i - 1].Width;
            // The label text is picked from the UI culture name, with English for any culture
            // other than the two Chinese ones.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                btnJJGHysteresis.Text = "JJG滞后测试信号";
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                btnJJGHysteresis.Text = "JJG滯後測試信號";
            else
                btnJJGHysteresis.Text = "JJG Hysteresis Test Signal";
            btnJJGHysteresis.BackColor = Color.White;
            btnJJGHysteresis.Click += onJJGHysteresisSignalClick;

            // Placed three rows below the last list button and hidden, so its handler only runs if
            // something makes it visible.
            Button btnRamp600 = new Button();
            this.Controls.Add(btnRamp600);
            p = btnSpecialWaveform[i - 1].Location;
            p.Y += 72;
            btnRamp600.Location = p;
            btnRamp600.Width = btnSpecialWaveform[i - 1].Width;
            btnRamp600.Text = "600 mV Ramp";
            btnRamp600.BackColor = Color.White;
            btnRamp600.Click += onRamp600Click;
            btnRamp600.Visible = false;
        }

        /// <summary>
        /// Loads samples from an ATC file into SECG.ATC and records the largest absolute sample in
        /// SECG.ATCMax.
        /// </summary>
        void LoadATC_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "ECG files (*.atc)|*.atc";
            openFileDialog1.ShowDialog();
             
			// An empty file name means the dialog was cancelled.
			if (openFileDialog1.FileName == "")
				return;//cancel

            byte[] data = File.ReadAllBytes(openFileDialog1.FileName);

            // The 32-bit value at byte 312, halved, is used as the count of 16-bit samples
            // starting at byte 316. A value of 2000 gives 1000 samples read from bytes 316 to
            // 2315.
            int Length = BitConverter.ToInt32(data, 312) / 2;
            SECG.ATC = new int[Length];
            SECG.ATCMax = 0;
            for (int i = 0; i < Length; i++)
            {
                SECG.ATC[i] = BitConverter.ToInt16(data, i * 2 + 316);
                if (Math.Abs(SECG.ATC[i]) > SECG.ATCMax) SECG.ATCMax = Math.Abs(SECG.ATC[i]);
            }
            SECG.SpecialWaveForm = "ATC";
            SECG.SelectedSpecialWaveform.Text = (new FileInfo(openFileDialog1.FileName)).Name;
            // When output 8 is already checked, the samples are applied here; otherwise they
            // play once it is chosen.
            if (SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked)
                SECG.OutputSignalChanged();
            Close();
        }

        private void InitPhysionetDatabaseList()
        {
            // Each line of the embedded list becomes one entry, and the entry's position selects
            // that database's own resource later on.
            string[] itemList = Utils.LoadRescFileLines("SingleChannelECG.PhysionetDatabases.DatabaseList.txt");
            foreach (string item in itemList)
                comboBox_PhysioNetDatabase.Items.Add(item);
        }

        /// <summary>
        /// Loads the record list for the chosen database. Entry n (zero-based) reads resource
        /// "n+1.txt", so the third entry reads "3.txt". Its first line is kept as the base address
        /// and the remaining lines become record names.
        /// </summary>
        private void comboBox_PhysioNetDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_PhysioNetDatabase.SelectedIndex == -1)
                return;
            comboRecord.Items.Clear();
            string[] itemList = Utils.LoadRescFileLines("SingleChannelECG.PhysionetDatabases." + (comboBox_PhysioNetDatabase.SelectedIndex + 1).ToString() + ".txt");
            physioNetWebUrl = itemList[0];
            for (int i = 1; i < itemList.Length; i++)
                comboRecord.Items.Add(itemList[i]);
            comboRecord.Enabled = true;
        }

        /// <summary>
        /// Static, so all instances share one download state. The completion handler is static and
        /// can only reach these fields.
        /// </summary>
        static String s_Uri;
        static bool s_IsDownloading = false;
        static bool s_IsDownloadFailed = false;
        static String s_sDownloadFailed = null;

        /// <summary>
        /// Shows download progress as a whole percentage.
        /// </summary>
        void client_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                System.Action invoker = () => { label_Percent.Text = e.ProgressPercentage.ToString() + " %"; };
                invoker();
            }
            else
                label_Percent.Text = e.ProgressPercentage.ToString() + " %";
        }

        /// <summary>
        /// Marks a cancelled or errored download as failed before clearing s_IsDownloading, so the
        /// waiting loop sees the failure as soon as it exits.
        /// </summary>
        static void client_DownloadFileCompleted(Object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                s_IsDownloadFailed = true;
                s_sDownloadFailed = e.Error.Message;
            }
            s_IsDownloading = false;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link label's own text is what gets launched. If that fails, the exception
                // text is used as the message box caption.
                linkLabel1.LinkVisited = true;
                // Navigate to a URL.
                System.Diagnostics.Process.Start(linkLabel1.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open link that was clicked.", ex.ToString());
            }
        }

        /// <summary>
        /// Loads a .txt, .bin or .edf sample file. Text and binary files are clipped, stored and
        /// applied at once. EDF files only fill the channel list and leave the form open.
        /// </summary>
        private void onLoadECGClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "ECG Files(*.txt,*.bin,*.edf)| *.txt; *.bin; *.edf";
            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName == "")
                return;//abort

            if ((new FileInfo(openFileDialog1.FileName)).Extension.ToLower() == ".txt")
            {
                string[] stringLines = File.ReadAllLines(openFileDialog1.FileName);
                try
                {
                    SECG.ECGFileFreq = Convert.ToDouble(stringLines[0]);
                    int ECGFileSamples = Convert.ToInt32(stringLines[1]);           // Sample count sanity check

                    SECG.ECGFile = new double[ECGFileSamples];
                    int i = 0;
                    // Lines that fail to parse are skipped by the inner catch. Reading stops once
                    // the expected count is filled, so extra lines are ignored.
                    for (int n = 2; n < stringLines.Length; n++)
                        try
                        {
                            SECG.ECGFile[i] = Convert.ToDouble(stringLines[n]);
                            if (++i >= ECGFileSamples)
                                break;
                        }
                        catch { }
                    // If the header says 3 samples but only 2 lines parse, i ends at 2 and the
                    // load is refused.
                    if (i != ECGFileSamples)
                    {
                        MessageBox.Show("Number of samples not correct\r\n\r\n" +
                                        "The second line of the text file indicates the number of samples.\r\n" +
                                        "This is crossed checked against the actual number of samples to verify the file format is as expected",
                                        "Error reading file (Sample count not correct)");
                        return;
                    }
                    PelbeNor.SECG40.LoadECGtxt(openFileDialog1.FileName);
                }
                catch 
                {
                    MessageBox.Show("Unable to convert file contents to ECG data, please check the format. \r\n\r\n" +
                                         "The expected format is text numerical data, one number per line (Windows LF,CR)\r\n" +
                                         "The first line is sample rate, second line is the number of samples,\r\n" +
                                         "and the following lines are samples in uV, one sample per line",
                        "Error reading file");
                    return;
                }
            }
            if ((new FileInfo(openFileDialog1.FileName)).Extension.ToLower() == ".bin")
            {
                Byte[] data = File.ReadAllBytes(openFileDialog1.FileName);
                // The header is big-endian: a 16-bit rate in bytes 0 and 1, then a 32-bit sample
                // count in bytes 2 to 5.
                SECG.ECGFileFreq = (data[0] << 8) | data[1];
                int ECGFileSamples = (data[2] << 24) | (data[3] << 16) | (data[4] << 8) | data[5];

                // Each sample takes 2 bytes after the 6-byte header, so 1000 samples need a file
                // of exactly 2006 bytes.
                if (data.Length != ECGFileSamples * 2 + 6)
                {
                    MessageBox.Show("Number of samples not correct\r\n\r\n" +
                                    "Bytes 3-6 indicate the number of samples.\r\n" +
                                    "(stored Bidendian, high byte first)\r\n" +
                                    "This is crossed checked against the actual number of samples to verify the file format is as expected",
                                    "Error reading file (Sample count not correct)");
                    return;
                }

                SECG.ECGFile = new double[ECGFileSamples];
                for (int i = 0; i < ECGFileSamples; i++)
                    SECG.ECGFile[i] = (Int16)(data[2 * i + 6] << 8 | data[2 * i + 7]);
                PelbeNor.SECG40.LoadECGbin(openFileDialog1.FileName);
            }
            // Only this branch has the else below, so text and binary loads both fall through to
            // the clipping step.
            if ((new FileInfo(openFileDialog1.FileName)).Extension.ToLower() == ".edf")
            {
                Cursor cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                edfFilePath = (new FileInfo(openFileDialog1.FileName)).Name;
                edfLocalFile = openFileDialog1.FileName;
                edfFileInput = new EDFFile();
                edfFileInput.readFile(openFileDialog1.FileName);

                comboChannel.Items.Clear();
                foreach (EDFSignal sig in edfFileInput.Header.Signals)
                {
                    // Any signal whose label contains "nnotation" is left out, which matches both
                    // "Annotation" and "annotation". This is why list positions can differ from
                    // positions in the file.
                    if (!sig.Label.Contains("nnotation"))
                        comboChannel.Items.Add(sig);
                }
                // The assignment enables the channel list only when it has entries, and in that
                // case the record list is disabled.
                if (comboChannel.Enabled = (comboChannel.Items.Count > 0))
                    comboRecord.Enabled = false;

                Cursor.Current = cur;

                // Returns without Close so the form stays open for the channel choice, which loads
                // the samples and closes.
                PelbeNor.SECG40.LoadECGedf(openFileDialog1.FileName, 0);
                return;
            }
            else
            {
                // The peak is measured before clipping, then samples are clipped to ±5000.
                bool clipped = false;
                double max = 0;
                for (int i = 0; i < SECG.ECGFile.Length; i++)
                {
                    if (Math.Abs(SECG.ECGFile[i]) > max) max = Math.Abs(SECG.ECGFile[i]);
                    if (SECG.ECGFile[i] > 5000)
                    {
                        SECG.ECGFile[i] = 5000;
                        clipped = true;
                    }
                    if (SECG.ECGFile[i] < -5000)
                    {
                        SECG.ECGFile[i] = -5000;
                        clipped = true;
                    }
                }
                // ECGFileMax is the pre-clipping peak divided by 1000, capped at 5.0. A 1500 peak
                // gives 1.5 and a 7200 peak gives 5.0.
                SECG.ECGFileMax = Math.Min(max / 1000.0, 5.0);
                if (clipped)
                    MessageBox.Show("SECG range is limited to +/-5mV (5000uV)\r\nData in the file was found to exceed this range. \r\n" +
                                        "Users should check the data format. Some ECG recordings have \r\na high dc offset which may be removed by pre-processing the data.\r\n" +
                                        "The output will be allowed with values clipped to +/-5mV",
                                    "Warning: SECG Range exceeded");

                SECG.SpecialWaveForm = "ECGFile";
                SECG.SelectedSpecialWaveform.Text = (new FileInfo(openFileDialog1.FileName)).Name;
                SECG.SetPlayRawDataEnableLoop();
                // The tag is set whether or not the special output is checked. If it is checked,
                // the output function is applied directly; otherwise checking the box is left to
                // apply it.
                SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Tag = PelbeNor.OutputFunction.Output_ECG_File;
                if (SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked)
                {
                    PelbeNor.SECG40.SetOutputFunc(PelbeNor.OutputFunction.Output_ECG_File);
                    SECG.OutputSignalChanged();
                }
                else
                    SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked = true;
            }
            Close();
        }

        private void onRecordSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboRecord.SelectedIndex == -1)
                return;
            // Empty segments are dropped, so for "x/db/ver/" the segments are x, db and ver, and
            // sDir is "db".
            string[] sItems = physioNetWebUrl.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string sDir = sItems[sItems.Length - 2];
            string sFile = comboRecord.SelectedItem.ToString() + ".edf";
            edfFilePath = sDir + "\\" + sFile;
            // Joined by plain concatenation, so EDFStoragePath must already end with a separator.
            // A record already on disk is reused without downloading.
            edfLocalFile = general.EDFStoragePath + edfFilePath;

            // Download if local file doesn't exist
            if (!File.Exists(edfLocalFile))
            {
                String sLocalDir = Path.GetDirectoryName(edfLocalFile);
                if (!Directory.Exists(sLocalDir))
                    try
                    {
                        Directory.CreateDirectory(sLocalDir);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(sLocalDir + "\n\n" + ex.Message, "Create local folder failed");
                        return;
                    }

                // The download address is the database base address plus the record file name.
                s_Uri = physioNetWebUrl + sFile;

                Uri url = new Uri(s_Uri);
                using System.Net.WebClient client = new System.Net.WebClient();
                client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted);
                client.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(client_DownloadProgressChanged);

                try
                {
                    // Flags are reset before the call so a failure left over from an earlier
                    // download is not reported again.
                    s_IsDownloading = true;
                    s_IsDownloadFailed = false;
                    s_sDownloadFailed = null;
                    client.DownloadFileAsync(url, edfLocalFile);
                    System.Threading.Thread.Sleep(100);
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Network Downloading Failed");
                    return;
                }

                // The form is disabled so it cannot be used while waiting. The sleep and DoEvents
                // loop keeps messages flowing so the client's progress and completion events can
                // run and clear s_IsDownloading.
                this.Enabled = false;
                while (s_IsDownloading)
                {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                }
                this.Enabled = true;

                // The partial file is deleted so the next selection downloads again instead of
                // reading a truncated copy as cached.
                if (s_IsDownloadFailed)
                {
                    if (File.Exists(edfLocalFile))
                    {
                        try
                        {
                            File.Delete(edfLocalFile);
                        }
                        catch (System.Exception ex)
                        {
                            String sCaption = "Remove partial downloading file failed";
                            System.Windows.Forms.MessageBox.Show(edfLocalFile + "\n\n" + ex.Message, sCaption);
                        }
                    }
                    if (s_sDownloadFailed != null)
                        System.Windows.Forms.MessageBox.Show(s_sDownloadFailed, "Network Downloading Failed");
                    return;
                }
            }

            // Read sgnal-list
            comboChannel.Items.Clear();
            Cursor cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // The record is parsed here and the list is filled with non-annotation signals;
            // samples are only loaded when a channel is picked.
            edfFileInput = new EDFFile();
            edfFileInput.readFile(edfLocalFile);
            foreach (EDFSignal sig in edfFileInput.Header.Signals)
            {
                if (!sig.Label.Contains("nnotation"))
                    comboChannel.Items.Add(sig);
            }
            comboChannel.Enabled = (comboChannel.Items.Count > 0);

            Cursor.Current = cur;
        }

        private void onChannelSelectedIndexChanged(object sender, EventArgs e)
        {
            // Channel choices do nothing until a record or a local file has set the path.
            if (String.IsNullOrEmpty(edfLocalFile))
                return;
            // Read specified signal, by its index in the file (the list leaves out annotations)
            int index = edfFileInput.Header.Signals.IndexOf(comboChannel.SelectedItem as EDFSignal);
            // Not found when nothing is selected or the selected item is not in the parsed file's
            // signal list.
            if (index == -1)
                return;
            EDFSignal sig = edfFileInput.Header.Signals[index];
            List<float> list = edfFileInput.retrieveSignalSampleValues(sig);
            SECG.ECGFile = new double[list.Count];
            for (int i = 0; i < list.Count; i++)
                SECG.ECGFile[i] = list[i];
            // The rate is samples per data record divided by record length. 360 samples per 1 s
            // record gives 360 Hz, and 2500 per 10 s gives 250 Hz.
            SECG.ECGFileFreq = (double)sig.NumberOfSamplesPerDataRecord / edfFileInput.Header.DurationOfDataRecordInSeconds;
            SECG.SpecialWaveForm = "ECGFile";
            SECG.SelectedSpecialWaveform.Text = edfFilePath;
            PelbeNor.SECG40.LoadECGedf(edfLocalFile, index);
            SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Tag = PelbeNor.OutputFunction.Output_ECG_File;
            if (SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked)
            {
                PelbeNor.SECG40.SetOutputFunc(PelbeNor.OutputFunction.Output_ECG_File);
                SECG.OutputSignalChanged();
            }
            else
                SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked = true;
            Close();
        }

        /// <summary>
        /// Finds which list button raised the click. If none matches, the index stays 0.
        /// </summary>
        void onSpecialWaveformClick(object sender, EventArgs e)
        {
            int selectedIndex = 0;
            for (int i=0; i<btnSpecialWaveform.Length; i++)
                if (sender.Equals(btnSpecialWaveform[i]))
                    selectedIndex=i;
            
            // Buttons 1 to 10 map to IEC227W waveforms 0 to 9. Every other index, including 0,
            // takes the IEC251W branch with 12 subtracted, so button 13 gives waveform 1.
            if (selectedIndex > 0 && selectedIndex < 11)        // 0 isn't a IEC227-10% WF
            {
                SECG.SpecialWaveFormNo = selectedIndex - 1;
                SECG.SpecialWaveForm = "IEC227W";
            }
            else
            {
                SECG.SpecialWaveFormNo = selectedIndex - 12;
                SECG.SpecialWaveForm = "IEC251W";
            }

            SECG.SelectedSpecialWaveform.Text = btnSpecialWaveform[selectedIndex].Text;
            SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked = true;
            // The special output is checked before Change runs, after the waveform name and number
            // are set.
            SECG.Change();
            Close();                        
        }

        void onJJGHysteresisSignalClick(object sender, EventArgs e)
        {
            // Resets SECG, then sets frequency 1, amplitude 3 and pulse width 50 before naming the
            // JJG waveform.
            SECG.Reset(false);
            SECG.numFrequency.Value = 1;
            SECG.numAmplitude.Value = 3;
            SECG.numPulseWidth.Value = 50;
            SECG.SpecialWaveForm = "JJG_Hysteresis";
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                SECG.SelectedSpecialWaveform.Text = "JJG滞后测试信号";
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                SECG.SelectedSpecialWaveform.Text = "JJG滯後測試信號";
            else
                SECG.SelectedSpecialWaveform.Text = "JJG Hysteresis Signal";
            SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked = true;
            SECG.Change();
            Close();  
        }

        void onRamp600Click(object sender, EventArgs e)
        {
            // Like the JJG handler, but without setting any numeric controls after the reset.
            SECG.Reset(false);
            SECG.SpecialWaveForm = "YY1079_600Ramp";
            SECG.SelectedSpecialWaveform.Text = "YY1079 600mV Ramp";
            SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked = true;
            SECG.Change();
            Close();  
        }
    }
}
