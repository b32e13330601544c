using System.Drawing;
using System.Windows.Forms;
using ZedGraphControl = ZedGraph.ZedGraphControl;

namespace SingleChannelECG
{
    partial class SingleChannelECG
    {
        private System.ComponentModel.IContainer components = null;

        public RadioButton[] checkMainOutput;
        public CheckBox[] checkOutputLead;
        public Label SelectedSpecialWaveform;
        public NumericUpDown numAmplitude, numFrequency, numBPM, numPulseWidth, numDCOffset;
        public NumericUpDown numQRSDuration, numTWaveAmplitude, numPacingAmplitude, numPacingDuration;
        public NumericUpDown numPacingOvershootTimeConstant, numPacingRate, numMainsNoiseAmplitude;
        public NumericUpDown numDynamicRangeAmplitude, numDynamicRangeFrequency, ScanStartFreq, ScanStopFreq, ScanDuration;
        public CheckBox checkDCVariable, checkCommonMode, checkInputImpedance, checkPacingSyncStatus;
        public CheckBox checkBaselineTest, checkNoise100uV, checkAAMIDriftTest, checkDynamicRangeTest, checkFrequencyScan;
        public RadioButton PacingSinglePulse, PacingDouble150ms, PacingDouble250ms, N50Hz, N60Hz, N80Hz, N100Hz;
        public RadioButton Graph4, Graph10, Graph20;
        public Button btnAssistant, btnAssistant2, btnAssistant3;
        private Button btnSpecialWaveforms, btnWaveDlg, btnACP;
        private CheckBox checkPlayLoop;
        private ZedGraphControl graph;
        private ToolStripMenuItem[] menuLanguage;
        private ToolStripStatusLabel status;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plain layout in four columns with the waveform graph below. Values and event handlers
        /// are set in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();

            GroupBox output = Group("Output", 8, 30, 200, 298);
            string[] outputs = { "Off", "Sine", "Triangle", "Square", "Rectangle pulse", "Triangle pulse",
                "Exponential", "ECG (IEC 60601-2-27)", "Special waveform" };
            checkMainOutput = new RadioButton[outputs.Length];
            for (int i = 0; i < outputs.Length; i++)
                checkMainOutput[i] = Radio(output, outputs[i], 10, 18 + 22 * i);
            SelectedSpecialWaveform = new Label { Location = new Point(10, 220), Size = new Size(184, 20) };
            output.Controls.Add(SelectedSpecialWaveform);
            btnSpecialWaveforms = Btn(output, "Special waveforms...", 10, 242, 180, btnSpecialWaveforms_Click);
            checkPlayLoop = Check(output, "Loop ECG file", 10, 270, 180);

            GroupBox leads = Group("Leads", 8, 332, 200, 138);
            string[] leadNames = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6", "RL" };
            checkOutputLead = new CheckBox[leadNames.Length];
            for (int i = 0; i < leadNames.Length; i++)
                checkOutputLead[i] = Check(leads, leadNames[i], 10 + 95 * (i / 5), 20 + 22 * (i % 5));

            GroupBox param = Group("Parameters", 216, 30, 280, 130);
            numAmplitude = Num(param, "Amplitude (mV)", 0, -10, 10, 2);
            numFrequency = Num(param, "Frequency (Hz)", 1, 0.05M, 55, 2);
            numBPM = Num(param, "Rate (BPM)", 2, 3, 3300, 0);
            numPulseWidth = Num(param, "Pulse width (ms)", 3, 1, 1000, 0);

            GroupBox dc = Group("DC offset", 216, 166, 280, 130);
            checkDCVariable = Check(dc, "Variable", 10, 20);
            checkCommonMode = Check(dc, "Common mode to RL/N", 10, 44, 260);
            numDCOffset = Num(dc, "DC offset (mV)", 2, -1000, 1000, 0);
            checkInputImpedance = Check(dc, "Input impedance 620 kOhm / 4.7 nF", 10, 98, 260);

            GroupBox baseline = Group("Baseline and noise", 216, 302, 280, 168);
            checkBaselineTest = Check(baseline, "Baseline reset test (1 Vpp)", 10, 20, 260);
            checkNoise100uV = Check(baseline, "Mains noise", 10, 44, 260);
            checkAAMIDriftTest = Check(baseline, "AAMI drift test", 10, 68, 260);
            numMainsNoiseAmplitude = Num(baseline, "Mains noise (mVpp)", 3, 0, 10, 2);
            Panel mains = new Panel { Location = new Point(6, 124), Size = new Size(268, 36) };
            baseline.Controls.Add(mains);
            N50Hz = Radio(mains, "50Hz", 2, 6, 64);
            N60Hz = Radio(mains, "60Hz", 68, 6, 64);
            N80Hz = Radio(mains, "80Hz", 134, 6, 64);
            N100Hz = Radio(mains, "100Hz", 200, 6, 64);

            GroupBox pacing = Group("ECG and pacing", 504, 30, 280, 276);
            numQRSDuration = Num(pacing, "QRS duration (ms)", 0, 10, 250, 0);
            numTWaveAmplitude = Num(pacing, "T wave (mV)", 1, -1, 2.5M, 2);
            numPacingAmplitude = Num(pacing, "Pacing amplitude (mV)", 2, -700, 700, 1);
            numPacingDuration = Num(pacing, "Pacing duration (ms)", 3, 0.1M, 10, 1);
            numPacingOvershootTimeConstant = Num(pacing, "Overshoot time const. (ms)", 4, 0, 100, 0);
            numPacingRate = Num(pacing, "Pacing rate (BPM)", 5, 10, 300, 0);
            checkPacingSyncStatus = Check(pacing, "Pacing synchronised with ECG", 10, 178, 260);
            PacingSinglePulse = Radio(pacing, "Single pulse", 10, 204);
            PacingDouble150ms = Radio(pacing, "Double pulse 150 ms", 10, 226);
            PacingDouble250ms = Radio(pacing, "Double pulse 250 ms", 10, 248);

            GroupBox dynamic = Group("Dynamic range test", 504, 312, 280, 104);
            checkDynamicRangeTest = Check(dynamic, "Enable", 10, 20);
            numDynamicRangeAmplitude = Num(dynamic, "Amplitude (mV)", 1, 0, 10, 2);
            numDynamicRangeFrequency = Num(dynamic, "Frequency (Hz)", 2, 0, 1000, 2);

            GroupBox scan = Group("Frequency scan", 792, 30, 280, 130);
            checkFrequencyScan = Check(scan, "Enable", 10, 20);
            ScanStartFreq = Num(scan, "Start (Hz)", 1, 0.05M, 500, 2);
            ScanStopFreq = Num(scan, "Stop (Hz)", 2, 0.05M, 500, 2);
            ScanDuration = Num(scan, "Duration (s)", 3, 1, 300, 0);

            GroupBox display = Group("Display", 792, 166, 280, 100);
            Graph20 = Radio(display, "20mm/mV", 10, 20, 100);
            Graph10 = Radio(display, "10mm/mV", 10, 44, 100);
            Graph4 = Radio(display, "5mm/mV", 10, 68, 100);
            foreach (RadioButton r in new[] { Graph20, Graph10, Graph4 })
                r.Click += UpdateGraphScale;
            btnWaveDlg = Btn(display, "Waveform window", 120, 20, 150, btnWaveDlg_Click);

            btnAssistant = Btn(this, "Assistant (IEC)", 792, 276, 280, btnAssistant_Click);
            btnAssistant2 = Btn(this, "Assistant II", 792, 310, 280, btnAssistant2_Click);
            btnAssistant3 = Btn(this, "Assistant III (GB)", 792, 344, 280, btnAssistant3_Click);
            btnACP = Btn(this, "Auto-cycle pacing", 792, 378, 280, btnACP_Click);

            graph = new ZedGraphControl { Location = new Point(8, 478), Size = new Size(1064, 226) };
            graph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(graph);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem language = new ToolStripMenuItem("Language");
            menuLanguage = new[] { new ToolStripMenuItem("English") { Tag = "en" },
                new ToolStripMenuItem("简体中文") { Tag = "zh-Hans" }, new ToolStripMenuItem("繁體中文") { Tag = "zh-Hant" } };
            foreach (ToolStripMenuItem item in menuLanguage)
            {
                item.Click += menuLanguage_Click;
                language.DropDownItems.Add(item);
            }
            ToolStripMenuItem help = new ToolStripMenuItem("Help");
            help.DropDownItems.Add("About...", null, btnAbout_Click);
            menu.Items.AddRange(new ToolStripItem[] { language, help });
            MainMenuStrip = menu;
            Controls.Add(menu);

            StatusStrip statusStrip = new StatusStrip();
            status = new ToolStripStatusLabel("Not connected");
            statusStrip.Items.Add(status);
            Controls.Add(statusStrip);

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1080, 734);
            StartPosition = FormStartPosition.CenterScreen;
            Load += SingleChannelECG_Load;
            FormClosing += SingleChannelECG_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }

        GroupBox Group(string text, int x, int y, int w, int h)
        {
            GroupBox g = new GroupBox { Text = text, Location = new Point(x, y), Size = new Size(w, h) };
            Controls.Add(g);
            return g;
        }

        NumericUpDown Num(Control parent, string text, int row, decimal min, decimal max, int places)
        {
            parent.Controls.Add(new Label { Text = text, Location = new Point(8, 24 + 26 * row), Size = new Size(170, 20) });
            NumericUpDown n = new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = places,
                Increment = places > 0 ? 0.1M : 1, Location = new Point(182, 20 + 26 * row), Size = new Size(88, 22) };
            parent.Controls.Add(n);
            return n;
        }

        CheckBox Check(Control parent, string text, int x, int y, int w = 90)
        {
            CheckBox c = new CheckBox { Text = text, Location = new Point(x, y), Size = new Size(w, 22) };
            parent.Controls.Add(c);
            return c;
        }

        RadioButton Radio(Control parent, string text, int x, int y, int w = 180)
        {
            RadioButton r = new RadioButton { Text = text, Location = new Point(x, y), Size = new Size(w, 22) };
            parent.Controls.Add(r);
            return r;
        }

        Button Btn(Control parent, string text, int x, int y, int w, System.EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(x, y), Size = new Size(w, 28) };
            b.Click += click;
            parent.Controls.Add(b);
            return b;
        }
    }
}
