using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LiveUpdate;
using PelbeNor;
using ZedGraph;

namespace SingleChannelECG
{
    /// <summary>
    /// The main output choices; the value is the index into SingleChannelECG.checkMainOutput.
    /// </summary>
    public enum MAIN_OUTPUT_SELECT
    {
        OFF, SINE, TRIANGLE, SQUARE, RECTANGLE_PULSE, TRIANGLE_PULSE, EXPONENTIAL, ECG_2_27, SPECIAL
    }

    /// <summary>
    /// The program's main window: it drives the simulator through PelbeNor.SECG40. Every control
    /// change is sent to the device at once; device calls are serialized on LiveUpdateLock.theLock.
    /// </summary>
    public partial class SingleChannelECG : Form
    {
        static SingleChannelECG instance;

        public static SingleChannelECG Get()
        {
            return instance;
        }

        /// <summary>
        /// Read from the device when it connects; FWVersion is null for hardware without firmware
        /// update support.
        /// </summary>
        public string FWVersion { get; private set; }
        public string HWVersion { get; private set; }

        public string SpecialWaveForm = "";
        public int SpecialWaveFormNo;
        public int[] ATC;
        public int ATCMax;
        public double[] ECGFile;
        public double ECGFileFreq;
        public double ECGFileMax;
        /// <summary>
        /// Time period of the output in seconds (the whole file while an ECG file plays).
        /// </summary>
        public double tp;

        // The library holds only function pointers: the delegates live in these fields.
        ConnectedCallback connectedCb;
        TimeAmplitudeCallback timeAmpCb, pacingTimeAmpCb;
        SyncFreqCallback syncFreqCb;
        SyncMainFuncCallback syncMainFuncCb;
        RawDataStopCallback rawDataStopCb;
        ErrorCallback errorCb;

        // Points from the device's thread: curve 0 the output, curve 1 the pacing. graphTimer moves
        // them into the graphs on the UI thread; it is one of the window's components, so it
        // stops when the window is disposed, however the window ends.
        readonly List<PointPair>[] pending = { new List<PointPair>(), new List<PointPair>() };
        readonly Timer graphTimer;
        const double GraphSeconds = 5;
        // The pop-out waveform window (GraphDlg) and its graph, fed like the main one while open.
        Form waveDlg;
        HttpServer httpServer;
        ZedGraphControl waveGraph;

        // The device setter of each control; SendSettings runs every setter once.
        readonly Dictionary<Control, Action> setterOf = new Dictionary<Control, Action>();
        readonly List<Action> setters = new List<Action>();
        // quiet: controls are changed without sending; linking: frequency and BPM follow each other.
        bool quiet, linking;

        public SingleChannelECG()
        {
            instance = this;
            InitializeComponent();
            graphTimer = new Timer(components) { Interval = 100 };
            FormControlEx.ControlEx.UpdateFormIcon(this);
            Text = Program.AssemblyTitleName;
            InitGraph();
            for (int i = 0; i < checkMainOutput.Length; i++)
                checkMainOutput[i].Tag = (OutputFunction)i;
            SetDefaults(true);
            checkPlayLoop.Checked = true;
            foreach (ToolStripMenuItem item in menuLanguage)
                item.Checked = (string)item.Tag == LanguageSet.GetLang();

            foreach (RadioButton r in checkMainOutput)
            {
                r.CheckedChanged += MainOutput_CheckedChanged;
                // The assistants pick the output with Select(); a Win32 radio button checks itself
                // when it gets the focus, Mono's does not.
                r.Enter += (sender, e) => ((RadioButton)sender).Checked = true;
            }
            numFrequency.ValueChanged += numFrequency_ValueChanged;
            numBPM.ValueChanged += numBPM_ValueChanged;
            for (int i = 0; i < checkOutputLead.Length; i++)
            {
                OutputLead lead = (OutputLead)i;
                CheckBox box = checkOutputLead[i];
                Bind(() => SECG40.SetOutputLead(lead, box.Checked), box);
            }
            Bind(() => SECG40.SetAmplitude((double)numAmplitude.Value), numAmplitude);
            Bind(() => SECG40.SetFrequency((double)numFrequency.Value), numFrequency);
            Bind(() => SECG40.SetPulseWidth((double)numPulseWidth.Value), numPulseWidth);
            Bind(() => SECG40.SetDCOffsetVariableMode(checkDCVariable.Checked), checkDCVariable);
            Bind(() => SECG40.SetDCOffsetCommoneMode(checkCommonMode.Checked), checkCommonMode);
            Bind(() => SECG40.SetDCOffset((int)numDCOffset.Value), numDCOffset);
            Bind(() => SECG40.SetInputImpedanceMode(checkInputImpedance.Checked), checkInputImpedance);
            Bind(() => SECG40.SetQRSDuration((double)numQRSDuration.Value), numQRSDuration);
            Bind(() => SECG40.SetTWave((double)numTWaveAmplitude.Value), numTWaveAmplitude);
            Bind(() => SECG40.SetPacingAmplitude((double)numPacingAmplitude.Value), numPacingAmplitude);
            Bind(() => SECG40.SetPacingDuration((double)numPacingDuration.Value), numPacingDuration);
            Bind(() => SECG40.SetOvershootTimeConstant((uint)numPacingOvershootTimeConstant.Value), numPacingOvershootTimeConstant);
            // While synchronised, the pacing follows the ECG rate.
            Bind(() => SECG40.SetPacingRate((uint)(checkPacingSyncStatus.Checked ? numBPM : numPacingRate).Value),
                numPacingRate, checkPacingSyncStatus, numBPM);
            Bind(() => SECG40.SetPacingPulseMode(PacingDouble150ms.Checked ? PacingPulse.Double150ms
                : PacingDouble250ms.Checked ? PacingPulse.Double250ms : PacingPulse.Single),
                PacingSinglePulse, PacingDouble150ms, PacingDouble250ms);
            Bind(() => SECG40.SetBaselineResetTest(checkBaselineTest.Checked ? BaselineTest.On : BaselineTest.Off), checkBaselineTest);
            Bind(() => SECG40.SetECG2_27_Noise(N60Hz.Checked ? ECG2_27_NoiseFreq.N60Hz : N80Hz.Checked ? ECG2_27_NoiseFreq.N80Hz
                : N100Hz.Checked ? ECG2_27_NoiseFreq.N100Hz : ECG2_27_NoiseFreq.N50Hz,
                checkNoise100uV.Checked ? (double)numMainsNoiseAmplitude.Value : 0),
                checkNoise100uV, numMainsNoiseAmplitude, N50Hz, N60Hz, N80Hz, N100Hz);
            Bind(() => SECG40.SetECG2_27_AAMIDriftTest(checkAAMIDriftTest.Checked), checkAAMIDriftTest);
            Bind(() => SECG40.SetDynamicRangeTest(checkDynamicRangeTest.Checked, (double)numDynamicRangeAmplitude.Value,
                (double)numDynamicRangeFrequency.Value), checkDynamicRangeTest, numDynamicRangeAmplitude, numDynamicRangeFrequency);
            Bind(() => SECG40.SetFreqScanSine(checkFrequencyScan.Checked, (double)ScanStartFreq.Value, (double)ScanStopFreq.Value,
                (int)ScanDuration.Value), checkFrequencyScan, ScanStartFreq, ScanStopFreq, ScanDuration);
            Bind(() => SECG40.EnablePlayRawDataLoop(checkPlayLoop.Checked), checkPlayLoop);
            graphTimer.Tick += graphTimer_Tick;
        }

        void Bind(Action setter, params Control[] controls)
        {
            setters.Add(setter);
            foreach (Control c in controls)
            {
                setterOf[c] = setterOf.TryGetValue(c, out Action a) ? a + setter : setter;
                if (c is NumericUpDown n)
                    n.ValueChanged += SettingChanged;
                else if (c is CheckBox b)
                    b.CheckedChanged += SettingChanged;
                else
                    ((RadioButton)c).CheckedChanged += SettingChanged;
            }
        }

        void SettingChanged(object sender, EventArgs e)
        {
            // A radio that goes off is followed by the one that goes on.
            if (quiet || (sender is RadioButton r && !r.Checked))
                return;
            lock (LiveUpdateLock.theLock)
                setterOf[(Control)sender]();
        }

        void SendSettings()
        {
            lock (LiveUpdateLock.theLock)
                foreach (Action setter in setters)
                    setter();
        }

        void numFrequency_ValueChanged(object sender, EventArgs e)
        {
            if (linking)
                return;
            linking = true;
            numBPM.Value = Math.Round(numFrequency.Value * 60);
            linking = false;
        }

        void numBPM_ValueChanged(object sender, EventArgs e)
        {
            if (linking)
                return;
            linking = true;
            numFrequency.Value = numBPM.Value / 60;
            linking = false;
        }

        void MainOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (!quiet && ((RadioButton)sender).Checked)
                OutputSignalChanged();
        }

        /// <summary>
        /// Sends the special waveform and the checked output to the device and applies them.
        /// </summary>
        public void Change()
        {
            // Output 8 plays the chosen special source; the special-waveform dialog sets
            // Output_ECG_File itself.
            if (SpecialWaveForm != "ECGFile")
                checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Tag = SpecialWaveForm == "JJG_Hysteresis" ? OutputFunction.Output_JJG_Hysteresis
                    : SpecialWaveForm == "YY1079_600Ramp" ? OutputFunction.Output_YY1079_600Ramp
                    : SpecialWaveForm == "ATC" ? OutputFunction.Output_ATC : OutputFunction.Output_Special;
            RadioButton output = Array.Find(checkMainOutput, r => r.Checked);
            lock (LiveUpdateLock.theLock)
            {
                if (SpecialWaveForm == "IEC227W")
                    SECG40.SetSpecialWave227((SpecialWave227)SpecialWaveFormNo);
                else if (SpecialWaveForm == "IEC251W")
                    SECG40.SetSpecialWave251((SpecialWave251)SpecialWaveFormNo);
                // The ATC samples are written and loaded only when output 8 is to play them.
                else if (SpecialWaveForm == "ATC" && output == checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL])
                    SECG40.LoadECGbin(WriteATC(ATC));
                if (output != null)
                    SECG40.SetOutputFunc((OutputFunction)output.Tag);
                SECG40.Change();
                tp = SECG40.GetTimePeriod();
            }
        }

        /// <summary>
        /// The ATC samples, in the temp folder in the .bin layout of an ECG file: big-endian rate
        /// and count, then the samples.
        /// </summary>
        static string WriteATC(int[] samples)
        {
            // Load ATC keeps no sample rate from the .atc file (only its samples), so they are
            // written at 500 Hz.
            int n = samples.Length;
            List<byte> bin = new List<byte> { 500 >> 8, 500 & 0xFF, (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n };
            foreach (int v in samples)
                bin.AddRange(new[] { (byte)(v >> 8), (byte)v });
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ATC.bin");
            System.IO.File.WriteAllBytes(file, bin.ToArray());
            return file;
        }

        /// <summary>
        /// After the output was chosen or its function changed: applied, and the graph starts
        /// afresh.
        /// </summary>
        public void OutputSignalChanged()
        {
            Change();
            lock (pending)
                foreach (List<PointPair> list in pending)
                    list.Clear();
            foreach (ZedGraphControl z in Graphs())
                foreach (CurveItem curve in z.GraphPane.CurveList)
                    ((IPointListEdit)curve.Points).Clear();
        }

        public void SetPlayRawDataEnableLoop()
        {
            lock (LiveUpdateLock.theLock)
                setterOf[checkPlayLoop]();
        }

        /// <summary>
        /// Back to the defaults (those of the assistants' SECGResetDefault) with the output off,
        /// sent to the device. Reset(false) keeps the leads and the chosen special waveform.
        /// </summary>
        public void Reset(bool all)
        {
            quiet = true;
            SetDefaults(all);
            quiet = false;
            SendSettings();
            Change();
        }

        void SetDefaults(bool all)
        {
            checkMainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked = true;
            numAmplitude.Value = 1;
            numFrequency.Value = 1;
            numBPM.Value = 60;
            numPulseWidth.Value = 100;
            checkDCVariable.Checked = checkCommonMode.Checked = false;
            numDCOffset.Value = 0;
            checkInputImpedance.Checked = true;
            numQRSDuration.Value = 100;
            numPacingAmplitude.Value = 0;
            numPacingDuration.Value = 2;
            numTWaveAmplitude.Value = 0.2M;
            numPacingOvershootTimeConstant.Value = 0;
            numPacingRate.Value = 60;
            PacingSinglePulse.Checked = true;
            checkPacingSyncStatus.Checked = true;
            checkBaselineTest.Checked = checkNoise100uV.Checked = checkAAMIDriftTest.Checked = false;
            numMainsNoiseAmplitude.Value = 0.1M;
            N50Hz.Checked = true;
            checkDynamicRangeTest.Checked = false;
            numDynamicRangeAmplitude.Value = 1;
            numDynamicRangeFrequency.Value = 40;
            checkFrequencyScan.Checked = false;
            ScanStartFreq.Value = 0.67M;
            ScanStopFreq.Value = 150;
            ScanDuration.Value = 30;
            if (all)
            {
                foreach (CheckBox lead in checkOutputLead)
                    lead.Checked = false;
                SpecialWaveForm = "";
                SelectedSpecialWaveform.Text = "";
            }
        }

        #region Device

        void SingleChannelECG_Load(object sender, EventArgs e)
        {
            // Every callback comes on a device thread; each is brought to the UI thread.
            connectedCb = connected => BeginInvoke(new Action(() => Connected(connected)));
            timeAmpCb = (time, amplitude) => AddPoint(0, time, amplitude);
            pacingTimeAmpCb = (time, amplitude) => AddPoint(1, time, amplitude);
            syncFreqCb = frequency => BeginInvoke(new Action(() => status.Text = "Frequency scan: " + frequency.ToString("0.00") + " Hz"));
            syncMainFuncCb = function => BeginInvoke(new Action(() => SyncMainFunc(function)));
            rawDataStopCb = () => BeginInvoke(new Action(() => status.Text = "ECG file playback ended"));
            errorCb = code => BeginInvoke(new Action(() => status.Text = "Device error " + code));
            lock (LiveUpdateLock.theLock)
            {
                SECG40.RegisterTimeAmpCB(timeAmpCb);
                SECG40.RegisterPacingTimeAmpCB(pacingTimeAmpCb);
                SECG40.RegisterSyncFreqCB(syncFreqCb);
                SECG40.RegisterSyncMainFuncCB(syncMainFuncCb);
                SECG40.RegisterRawDataStopCB(rawDataStopCb);
                SECG40.RegisterErrorCallback(errorCb);
                SECG40.Init(connectedCb);
            }
            graphTimer.Start();
            StartServices();
        }

        // Mono's Application.Exit closes the window without FormClosed; FormClosing comes on both.
        void SingleChannelECG_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopServices();
            lock (LiveUpdateLock.theLock)
                SECG40.Close();
        }

        /// <summary>
        /// On connect the versions are read and the window's settings are sent to the device.
        /// </summary>
        void Connected(bool connected)
        {
            if (!connected)
            {
                FWVersion = HWVersion = null;
                status.Text = "Not connected";
                return;
            }
            string serial, info;
            lock (LiveUpdateLock.theLock)
            {
                FWVersion = SECG40.IsVersion4() ? Marshal.PtrToStringAnsi(SECG40.GetFWVersion()) : null;
                HWVersion = Marshal.PtrToStringAnsi(SECG40.GetHWVersion());
                serial = Marshal.PtrToStringAnsi(SECG40.GetSerialNumber());
                info = Marshal.PtrToStringAnsi(SECG40.GetHWInfo());
            }
            status.Text = "Connected: " + info + ", S/N " + serial + ", F/W " + FWVersion + ", H/W " + HWVersion;
            SendSettings();
            Change();
        }

        /// <summary>
        /// The device changed its output by itself (end of a file or a scan): the radio follows
        /// without sending it back.
        /// </summary>
        void SyncMainFunc(OutputFunction function)
        {
            quiet = true;
            checkMainOutput[Math.Min((int)function, (int)MAIN_OUTPUT_SELECT.SPECIAL)].Checked = true;
            quiet = false;
        }

        #endregion

        #region Graph

        void InitGraph()
        {
            GraphPane pane = graph.GraphPane;
            // Curve 0 is the output (blue), curve 1 the pacing (violet), as in GraphDlg.
            pane.AddCurve("", new PointPairList(), Color.Blue, SymbolType.None);
            pane.AddCurve("", new PointPairList(), Color.DarkViolet, SymbolType.None);
            pane.Title.Text = "Output";
            pane.YAxis.Title.Text = "mV";
            pane.XAxis.Title.Text = "Time (s)";
            pane.XAxis.Scale.Min = 0;
            pane.XAxis.Scale.Max = GraphSeconds;
            pane.XAxis.Scale.MajorStep = 1;
            pane.XAxis.Scale.MinorStep = 0.2;
            pane.XAxis.MajorGrid.IsVisible = pane.XAxis.MinorGrid.IsVisible = true;
            pane.XAxis.MajorGrid.Color = pane.XAxis.MinorGrid.Color = Color.Pink;
            Graph10.Checked = true;
            UpdateGraphScale(this, null);
        }

        void AddPoint(int curve, double time, double amplitude)
        {
            lock (pending)
                pending[curve].Add(new PointPair(time, amplitude));
        }

        IEnumerable<ZedGraphControl> Graphs()
        {
            yield return graph;
            if (waveGraph != null)
                yield return waveGraph;
        }

        /// <summary>
        /// Draws the points that came since the last tick as a sweep over GraphSeconds.
        /// </summary>
        void graphTimer_Tick(object sender, EventArgs e)
        {
            PointPair[][] points = new PointPair[pending.Length][];
            lock (pending)
                for (int i = 0; i < pending.Length; i++)
                {
                    points[i] = pending[i].ToArray();
                    pending[i].Clear();
                }
            foreach (ZedGraphControl z in Graphs())
            {
                for (int i = 0; i < points.Length; i++)
                {
                    IPointListEdit list = (IPointListEdit)z.GraphPane.CurveList[i].Points;
                    foreach (PointPair p in points[i])
                    {
                        double x = p.X % GraphSeconds;
                        if (list.Count > 0 && x < list[list.Count - 1].X)
                            list.Clear();
                        list.Add(new PointPair(x, p.Y));
                    }
                }
                z.Invalidate();
            }
        }

        /// <summary>
        /// Applies the checked mm/mV scale to the graphs; the Graph radios' Click handler, also
        /// called directly with a null EventArgs.
        /// </summary>
        public void UpdateGraphScale(object sender, EventArgs e)
        {
            // The trace is 50 mm high: 20 mm/mV shows +/-1.25 mV, 10 mm/mV +/-2.5, 5 mm/mV +/-5.
            double mV = 25.0 / (Graph20.Checked ? 20 : Graph10.Checked ? 10 : 5);
            foreach (ZedGraphControl z in Graphs())
            {
                z.GraphPane.YAxis.Scale.Min = -mV;
                z.GraphPane.YAxis.Scale.Max = mV;
                z.AxisChange();
                z.Invalidate();
            }
        }

        public bool Graph20Checked()
        {
            return Graph20.Checked;
        }

        public bool Graph10Checked()
        {
            return Graph10.Checked;
        }

        public void Graph20ValueChanged()
        {
            Graph20.Checked = true;
            UpdateGraphScale(this, null);
        }

        public void Graph10ValueChanged()
        {
            Graph10.Checked = true;
            UpdateGraphScale(this, null);
        }

        public void Graph4ValueChanged()
        {
            Graph4.Checked = true;
            UpdateGraphScale(this, null);
        }

        public void CloseWaveDlg()
        {
            if (waveDlg != null)
                waveDlg.Close();
            waveDlg = null;
            waveGraph = null;
        }

        #endregion

        /// <summary>
        /// Stores the language; Program.Main applies it at the next start.
        /// </summary>
        void menuLanguage_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem chosen = (ToolStripMenuItem)sender;
            LanguageSet.SetLang((string)chosen.Tag);
            foreach (ToolStripMenuItem item in menuLanguage)
                item.Checked = item == chosen;
            status.Text = "The language applies at the next start.";
        }

        void StartServices()
        {
            httpServer = new HttpServer(10);
            httpServer.Start(general.http_port());
            // Queued behind the connect callback, so the device's firmware version is known.
            BeginInvoke(new Action(() => LiveUpdate.LiveUpdateCheck.Run(FWVersion)));
        }

        void StopServices()
        {
            httpServer.Dispose();
        }

        void btnSpecialWaveforms_Click(object sender, EventArgs e)
        {
            new SpecialWaveforms(true) { SECG = this }.ShowDialog();
        }

        void btnWaveDlg_Click(object sender, EventArgs e)
        {
            if (waveDlg != null)
                return;
            GraphDlg dlg = new GraphDlg(this);
            waveDlg = dlg;
            waveGraph = dlg.GetZedGraph();
            UpdateGraphScale(this, null);
            dlg.Show();
        }

        void btnACP_Click(object sender, EventArgs e)
        {
            using (AutocyclePacing acp = new AutocyclePacing("ACP") { SECG = this })
                acp.ShowDialog();
        }

        void btnAbout_Click(object sender, EventArgs e)
        {
            new MivoZa.AboutBox().ShowDialog();
        }

        /// <summary>
        /// The assistants are modeless; their FormClosed handlers enable the three buttons again.
        /// </summary>
        void OpenAssistant(Func<Form> create)
        {
            btnAssistant.Enabled = btnAssistant2.Enabled = btnAssistant3.Enabled = false;
            create().Show();
        }

        void btnAssistant_Click(object sender, EventArgs e)
        {
            OpenAssistant(() => new ProcedureForm(this));
        }

        void btnAssistant2_Click(object sender, EventArgs e)
        {
            OpenAssistant(() => new ProcedureForm_eJet(this));
        }

        void btnAssistant3_Click(object sender, EventArgs e)
        {
            OpenAssistant(() => new ProcedureForm(this, true));
        }
    }
}
