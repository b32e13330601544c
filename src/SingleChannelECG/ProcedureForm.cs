/*
 * Drives the single-channel ECG generator form through standard test procedures. Three hosted
 * procedure controls raise run and reference events, and this form's handlers check the licence
 * before writing the generator's settings directly into the public controls of formSECG. A run
 * first brings the main form forward and applies SECGResetDefault. It then calls a rule method
 * that sets waveform, lead, amplitude and output, opens a modal run dialog at the main form's X
 * position, and on return turns the output off. A reference request opens a ShowSetting form
 * instead; one is tracked at a time in m_TestSeqForm, with the standard and rule it shows.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tcIEC60601;
        public SingleChannelECG formSECG;
        const int c_nSECGWaveFormHeight = 210;
        /// <summary>
        /// Title and content areas for a two-line test-sequence layout. The title starts at y 1 and
        /// is 45 high, so it ends at y 46, exactly where the content area at
        /// m_sTestSeq2LineContentLoc begins.
        /// </summary>
        System.Drawing.Size m_sTestSeq2LineTitleSize = new System.Drawing.Size(685, 45);
        System.Drawing.Point m_sTestSeq2LineTitleLoc = new System.Drawing.Point(12, 1);
        System.Drawing.Size m_sTestSeq2LineContentSize = new System.Drawing.Size(990, 525);
        System.Drawing.Point m_sTestSeq2LineContentLoc = new System.Drawing.Point(12, 46);
        public System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// The three procedure controls, one per standard, are hosted through ElementHost controls.
        /// AddIn_Load subscribes this form's handlers to their run and reference triggers.
        /// </summary>
        public ProcedureLib.uc2_25 uc2_25Procedure;
        public System.Windows.Forms.Integration.ElementHost elementHost3;
        public ProcedureLib.uc2_47 uc2_47Procedure;
        public System.Windows.Forms.Integration.ElementHost elementHost2;
        public ProcedureLib.uc2_27 uc2_27Procedure;

        /// <summary>
        /// Named booleans passed to DCOffsetSetting and InputImpedanceSetting, as in
        /// RUN_2_25_4_103, so that call sites read as checkbox states rather than bare true and
        /// false.
        /// </summary>
        public const bool constbDCVariable_Checked = true;
        public const bool constbDCVariable_Unchecked = false;
        public const bool constbDCCommon_Checked = true;
        public const bool constbDCCommon_Unchecked = false;
        public const bool constbInputImpedance_Checked = true;
        public const bool constbInputImpedance_Unchecked = false;

        /// <summary>
        /// Form size recorded in AddIn_Load once the form is loaded.
        /// </summary>
        double oldWidth;
        double oldHeight;

        /// <summary>
        /// The reference form currently open, or null when none is open. REF_2_25 compares
        /// m_eTestSeqIEC and the rule field for that standard against a new request to decide
        /// whether to re-activate this form or replace it. TestSeqFormClosed sets it back to null.
        /// </summary>
        ShowSetting m_TestSeqForm = null;

        IEC_STANDARD_E m_eTestSeqIEC;
        RUN_2_25_E     m_eTestSeqRule2_25;
        RUN_2_27_E     m_eTestSeqRule2_27;
        RUN_2_47_E     m_eTestSeqRule2_47;

        /// <summary>
        /// Set from the constructor argument. It selects the GB or YY tab titles and the GB licence
        /// features in the run and reference handlers.
        /// </summary>
        bool isGBAssistant;
        /////////////////////////////////
        // NAME: Constructor
        /////////////////////////////////
        public ProcedureForm()
        {
            // The parameterless constructor builds the controls and icon only. formSECG stays
            // null, so any handler that writes generator settings needs the other constructor.
            InitializeComponent();

            FormControlEx.ControlEx.UpdateFormIcon(this);
        }

        /// <summary>
        /// Entries starting with '=' are group headers. SpecialWaveformSetting relies on their
        /// positions: index 0 heads the 2-27 waveforms at 1 to 10, and index 11 heads the 2-51
        /// waveforms at 12 to 17. Inserting or removing an entry shifts every waveform number sent
        /// to formSECG.
        /// </summary>
        readonly string[] arraystrSpecialWaveform = new string[] {	
			"=Special IEC 60601-2-27 Waveforms",
			"AAMI 3A / IEC A1",
			"AAMI 3B - IEC A2",
			"AAMI 3C - IEC A3",
			"AAMI 3D - IEC A4",
			"AAMI 4A - IEC B1", 
			"AAMI 4A - IEC B1 x2",
			"AAMI 4A - IEC B1 /2", 
			"AAMI 4B - IEC B2",
			"AAMI 4B - IEC B2 x2",
			"AAMI 4B - IEC B2 /2", 
            "=Special IEC 60601-2-51 Waveforms",
            "CAL05000 (1mVpp)",
			"CAL10000 (2mVpp)",
			"CAL15000 (3mVpp)",
			"CAL20000 (4mVpp)",
			"CAL30000 (6mVpp)",
			"CAL50000 (10mVpp)"
			};

        /// <summary>
        /// Keeps the generator form that all setting helpers write to, and the GB flag. It then
        /// builds the window title from the UI culture and the licence state.
        /// </summary>
        public ProcedureForm(SingleChannelECG form, bool fromIII = false)
        {
            InitializeComponent();

            FormControlEx.ControlEx.UpdateFormIcon(this);

            formSECG = form;
            isGBAssistant = fromIII;
            // Only the exact culture names zh-Hans and zh-Hant change the title. Any other culture
            // keeps the designer title.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                Text = "SECG 标准辅助";
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                Text = "SECG 標準輔助";

            // The trial suffix is added only when GetActiveFeature returns 0. The if-else chain
            // inside picks the suffix language: simplified, traditional, or English for any other
            // culture.
            if (AssistantLicence.GetActiveFeature() == 0)
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                    Text = Text + " - 试用";
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                    Text = Text + " - 試用";
                else
                    Text = Text + " - Try";

            // The GB variant renames all three tabs. SelectedAssistant then returns these names
            // unchanged, because they contain no ':'.
            if (isGBAssistant)
            {
                tabPage1.Text = "GB9706.225";
                tabPage2.Text = "GB9706.227";
                tabPage3.Text = "YY9706.247";
            }
        }

        /// <summary>
        /// Hooks each procedure control's run and reference triggers to the matching handler. Both
        /// triggers of a control pass its rule enum. The controls must already exist, which
        /// InitializeComponent in the constructor ensures.
        /// </summary>
        private void AddIn_Load(System.Object sender, System.EventArgs e)
        {
            uc2_47Procedure.OnRunTrigger += new ProcedureLib.uc2_47.RunTrigger2_47(RUN_2_47);
            uc2_47Procedure.OnRefTrigger += new ProcedureLib.uc2_47.RunTrigger2_47(REF_2_47);
            uc2_25Procedure.OnRunTrigger += new ProcedureLib.uc2_25.RunTrigger2_25(RUN_2_25);
            uc2_25Procedure.OnRefTrigger += new ProcedureLib.uc2_25.RunTrigger2_25(REF_2_25);
            uc2_27Procedure.OnRunTrigger += new ProcedureLib.uc2_27.RunTrigger2_27(RUN_2_27);
            uc2_27Procedure.OnRefTrigger += new ProcedureLib.uc2_27.RunTrigger2_27(REF_2_27);

            oldWidth = Width;
            oldHeight = Height;
        }


        /// <summary>
        /// Brings the generator to a common baseline before any rule-specific setup. The main
        /// output is switched off first, so no signal is produced while the other settings change.
        /// All leads are cleared, pacing is set to a single synced pulse, and the baseline, dynamic
        /// range and frequency scan tests are disabled.
        /// </summary>
        public void SECGResetDefault()
        {
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            SetParameter(1, 1, 60);                        // Amplitude = 1, Frequency = 1Hz, BPM = 60 
            PulseWidth(100);                                // Pulse Width = 100 					
            DCOffsetSetting(false, false, 0);            //DC Variable = Unchecked, Common Mode = Unchecked, DC Offset = 0 
            InputImpedanceSetting(true);                //Input Impedance = Checked
            SECGOOutputLeadSelect(false, false, false, false, false,    //RA LA LL
                                  false, false, false, false, false);   //V1 V2 V3 V4 V5 V6 RL
            SetParameterPacing(100,                        //QRS duration = 100ms, 
                                0,                        //Pacing Amp = 0 
                               2,                        // Pacing Pulse width = 2ms
                               0.2M,                    // T wave amplitude = 0.2mV
                               0,                        //Overshoot time const
                               60,                        // Pacing rate = 60BPM
                               true,                    // Single pulse
                               false,                     // Double pulse 150ms 
                               false,                    // Double pulse 250ms 
                               true);                    //pacing-sync = checked

            BaselineSetting(false,            //1Vpp
                            false,            // 100uVpp
                            0.1M,                //Mains noise amplitude = 0.1mVpp
                            true,                //50Hz
                            false,                //60Hz
                            false,                //80Hz
                            false);                //100Hz

            DynamicTestSetting(false,        //disable
                                1,            //1Vpp
                                40);        // 40Hz

            FreqScan(false,                // Scan disabled
                    0.67M,        // Scan freq start frequency = 0.67Hz
                    150,            // Stop Freq = 150Hz
                    30);            // Duration = 30sec
        }
        public void SECGMainOutputEnable(MAIN_OUTPUT_SELECT enumMainOutputSelect)
        {
            // The enum's numeric value is used as an index into checkMainOutput, so the enum order
            // must match the order of that control array. For example, MAIN_OUTPUT_SELECT.OFF
            // selects whichever control sits at that enum's position.
            int idx = (int)enumMainOutputSelect;
            formSECG.checkMainOutput[idx].Select();
        }
        public void SpecialWaveformSetting(string strSpecialWaveform)
        {
            // Defaults to 0, the first header index. A string not in the list therefore fails both
            // range checks, and SpecialWaveFormNo and SpecialWaveForm keep their previous values.
            // The text is still shown and the special output is still selected. strSpecialWaveform
            // must not be null, since Equals is called on it.
            int selected = 0;
            for (int i = 0; i < arraystrSpecialWaveform.Length; ++i)
            {
                if (strSpecialWaveform.Equals(arraystrSpecialWaveform[i]))
                    selected = i;
            }
            // Indices 1 to 10 map to 2-27 waveform numbers 0 to 9. For example, "AAMI 4A - IEC B1"
            // at index 5 becomes number 4 of IEC227W.
            if (0 < selected && 11 > selected)
            {
                formSECG.SpecialWaveFormNo = selected - 1;
                formSECG.SpecialWaveForm = "IEC227W";
            }
            // Indices 12 to 17 map to 2-51 waveform numbers 0 to 5. For example, "CAL20000
            // (4mVpp)" at index 15 gives 15 - 12 = 3 of IEC251W. Index 11, the header itself,
            // matches neither range.
            if (11 < selected)
            {
                formSECG.SpecialWaveFormNo = selected - 12;
                formSECG.SpecialWaveForm = "IEC251W";
            }

            formSECG.SelectedSpecialWaveform.Text = strSpecialWaveform;
            // The special-waveform output is selected after SpecialWaveFormNo and SpecialWaveForm,
            // so that Change() sees the new waveform.
            formSECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Select();

            // Applies the waveform choice after the number, name, label and output selection are
            // all in place.
            formSECG.Change();
        }

        /// <summary>
        /// Writes amplitude, frequency in Hz and rate in BPM as given. The rule methods pass BPM as
        /// 60 times the frequency, for example 10 Hz with 600 BPM.
        /// </summary>
        public void SetParameter(decimal decAmplitude, decimal decFreqHz, int intFreqBPM)
        {
            formSECG.numAmplitude.Value = decAmplitude;
            formSECG.numFrequency.Value = decFreqHz;
            formSECG.numBPM.Value = intFreqBPM;
        }
        public void PulseWidth(decimal dPulseWidth)
        {
            formSECG.numPulseWidth.Value = dPulseWidth;
        }
        public void DCOffsetSetting(bool bVariable, bool bCommonMode, int intDCOffset)
        {
            formSECG.checkDCVariable.Checked = bVariable;
            formSECG.checkCommonMode.Checked = bCommonMode;
            formSECG.numDCOffset.Value = intDCOffset;
        }
        public void InputImpedanceSetting(bool bInputImpedance)
        {
            formSECG.checkInputImpedance.Checked = bInputImpedance;
        }
        /// <summary>
        /// Sets every lead checkbox, so any lead passed false is cleared. Index 0 to 9 follows the
        /// parameter order RA, LA, LL, V1 to V6, RL.
        /// </summary>
        public void SECGOOutputLeadSelect(bool bRA, bool bLA, bool bLL,
                                         bool bV1, bool bV2, bool bV3, bool bV4, bool bV5, bool bV6, bool bRL)
        {

            formSECG.checkOutputLead[0].Checked = bRA;
            formSECG.checkOutputLead[1].Checked = bLA;
            formSECG.checkOutputLead[2].Checked = bLL;
            formSECG.checkOutputLead[3].Checked = bV1;
            formSECG.checkOutputLead[4].Checked = bV2;
            formSECG.checkOutputLead[5].Checked = bV3;
            formSECG.checkOutputLead[6].Checked = bV4;
            formSECG.checkOutputLead[7].Checked = bV5;
            formSECG.checkOutputLead[8].Checked = bV6;
            formSECG.checkOutputLead[9].Checked = bRL;
        }

        /// <summary>
        /// Turns one lead enum into a full ten-flag selection through the overload above. Every
        /// named lead checks that lead alone and clears the other nine.
        /// </summary>
        public void SECGOOutputLeadSelect(LEAD_E v)
        {
            switch (v)
            {
                case LEAD_E.RA:
                    SECGOOutputLeadSelect(true, false, false,
                                          false, false, false, false, false, false, false);
                    break;
                case LEAD_E.LA:
                    SECGOOutputLeadSelect(false, true, false,
                                          false, false, false, false, false, false, false);
                    break;
                case LEAD_E.LL:
                    SECGOOutputLeadSelect(false, false, true,
                                          false, false, false, false, false, false, false);
                    break;
                case LEAD_E.V1:
                    SECGOOutputLeadSelect(false, false, false,
                                          true, false, false, false, false, false, false);
                    break;
                case LEAD_E.V2:
                    SECGOOutputLeadSelect(false, false, false,
                                          false, true, false, false, false, false, false);
                    break;
                case LEAD_E.V3:
                    SECGOOutputLeadSelect(false, false, false,
                                          false, false, true, false, false, false, false);
                    break;
                case LEAD_E.V4:
                    SECGOOutputLeadSelect(false, false, false,
                                          false, false, false, true, false, false, false);
                    break;
                case LEAD_E.V5:
                    SECGOOutputLeadSelect(false, false, false,
                                          false, false, false, false, true, false, false);
                    break;
                case LEAD_E.V6:
                    SECGOOutputLeadSelect(false, false, false,
                                          false, false, false, false, false, true, false);
                    break;
                case LEAD_E.RL:
                    SECGOOutputLeadSelect(false, false, false,
                                          false, false, false, false, false, false, true);
                    break;
                case LEAD_E.None:
                    SECGOOutputLeadSelect(false, false, false,
                                          false, false, false, false, false, false, false);
                    break;
                case LEAD_E.All:
                    // All checks every lead except RL.
                    SECGOOutputLeadSelect(true, true, true, true, true, true, true, true, true, false);
                    break;
                // Any other value leaves the lead selection unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the same pacing values as SetParameterPacing, but with the sync checkbox set
        /// before the rate. It leaves the single and double pulse checkboxes unchanged.
        /// </summary>
        public void PaceSetting(decimal dQRSDuration, decimal dPacingAmp, decimal dPacingDuration,
            decimal dTWaveAmp, decimal dOvershootTC, decimal dPacingRate, bool bSyncMain)
        {
            formSECG.numQRSDuration.Value = dQRSDuration;
            formSECG.numPacingAmplitude.Value = dPacingAmp;
            formSECG.numPacingDuration.Value = dPacingDuration;
            formSECG.numTWaveAmplitude.Value = dTWaveAmp;
            formSECG.numPacingOvershootTimeConstant.Value = dOvershootTC;
            formSECG.checkPacingSyncStatus.Checked = bSyncMain;
            formSECG.numPacingRate.Value = dPacingRate;
        }

        /// <summary>
        /// Writes the pacing numbers first, then the pulse-mode checkboxes and sync. The caller
        /// decides which pulse modes to check; nothing here keeps them mutually exclusive.
        /// </summary>
        public void SetParameterPacing(int intQRSDuration, int intPacingAmplitude,
                                        decimal decimalPacingDuration, decimal decimalTWaveAmplitude,
                                         int intPacingOverShootTC, int intPacingRate, bool bSinglePulse,
                                        bool bDoublePulse150ms, bool bDoublePulse250ms, bool bPacingSyncStatus)
        {
            formSECG.numQRSDuration.Value = intQRSDuration;
            formSECG.numPacingAmplitude.Value = intPacingAmplitude;
            formSECG.numPacingDuration.Value = decimalPacingDuration;
            formSECG.numTWaveAmplitude.Value = decimalTWaveAmplitude;
            formSECG.numPacingOvershootTimeConstant.Value = intPacingOverShootTC;
            formSECG.numPacingRate.Value = intPacingRate;

            formSECG.PacingSinglePulse.Checked = bSinglePulse;
            formSECG.PacingDouble150ms.Checked = bDoublePulse150ms;
            formSECG.PacingDouble250ms.Checked = bDoublePulse250ms;
            formSECG.checkPacingSyncStatus.Checked = bPacingSyncStatus;
        }

        /// <summary>
        /// Sets the baseline and noise checks, the mains noise amplitude and each mains frequency
        /// checkbox independently. The caller picks which frequencies are on; RUN_2_25_4_105_2
        /// checks exactly one.
        /// </summary>
        public void BaselineSetting(bool bBaseline1VCheck, bool bNoise100uVCheck, decimal dMainsNoiseAmp,
                                      bool b50Hz, bool b60Hz, bool b80Hz, bool b100Hz)
        {
            formSECG.checkBaselineTest.Checked = bBaseline1VCheck;
            formSECG.checkNoise100uV.Checked = bNoise100uVCheck;
            formSECG.numMainsNoiseAmplitude.Value = dMainsNoiseAmp;
            formSECG.N50Hz.Checked = b50Hz;
            formSECG.N60Hz.Checked = b60Hz;
            formSECG.N80Hz.Checked = b80Hz;
            formSECG.N100Hz.Checked = b100Hz;
        }

        public void DynamicTestSetting(bool bEnable, decimal dAmp, decimal dFreq)
        {
            // Amplitude and frequency are written before the enable checkbox, so the test is
            // switched on only after both hold their new values.
            formSECG.numDynamicRangeAmplitude.Value = dAmp;
            formSECG.numDynamicRangeFrequency.Value = dFreq;
            formSECG.checkDynamicRangeTest.Checked = bEnable;
        }

        public void FreqScan(bool bScanEnable, decimal dStartFreq, decimal dStopFreq, decimal dDuration)
        {
            // The start, stop and duration values are written before the enable checkbox, so a
            // scan is turned on only after its range and duration are set.
            formSECG.ScanStartFreq.Value = dStartFreq;
            formSECG.ScanStopFreq.Value = dStopFreq;
            formSECG.ScanDuration.Value = dDuration;
            formSECG.checkFrequencyScan.Checked = bScanEnable;
        }

        public void AmplitudeChange(decimal decAmplitude)
        {
            formSECG.numAmplitude.Value = decAmplitude;
        }

        /// <summary>
        /// Checks the chosen graph scale and asks formSECG to rescale, passing the main form as
        /// sender and null event arguments. Any value other than the three listed leaves the graph
        /// unchanged.
        /// </summary>
        public void DisplayResChange(DISPLAY enumDisplaySetting)
        {
            switch (enumDisplaySetting)
            {
                case DISPLAY.D20MM:
                    formSECG.Graph20.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                case DISPLAY.D10MM:
                    formSECG.Graph10.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                case DISPLAY.D4MM:
                    formSECG.Graph4.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clearing the reference lets the next REF_2_25 call open a new reference form instead of
        /// activating or closing a form that no longer exists.
        /// </summary>
        public void TestSeqFormClosed()
        {
            m_TestSeqForm = null;
        }

        /// <summary>
        /// Handles a run request from the 2-25 procedure control. The licence feature depends on
        /// the GB flag. Rule R4_101 runs even without a licence. Any other unlicensed rule shows
        /// the activation dialog, closes this form if that dialog is cancelled, and returns without
        /// touching the generator.
        /// </summary>
        private void RUN_2_25(RUN_2_25_E rule)
        {
            if (false == AssistantLicence.CheckoutLicence(isGBAssistant ? AssistantFeature_E.AssistantGB : AssistantFeature_E.Assistant225))
                if (rule != RUN_2_25_E.R4_101)
                {
                    AssistantActiveDlg dlg = new AssistantActiveDlg(false);
                    if (DialogResult.Cancel == dlg.ShowDialog())
                        Close();
                    return;
                }

            // A minimized main form is restored and activated, so the generator window is visible
            // while the test runs.
            if (formSECG.WindowState == FormWindowState.Minimized)
                formSECG.WindowState = FormWindowState.Normal;
            formSECG.Activate();

            // Every rule starts from SECGResetDefault, so settings left by an earlier test cannot
            // leak into this one. Most rule methods then also call ResetToDefaultValues.
            SECGResetDefault();

            switch (rule)
            {
                case RUN_2_25_E.R4_101:
                    RUN_2_25_4_101();
                    break;
                case RUN_2_25_E.R4_102_3_2:
                    RUN_2_25_4_102_3_2();
                    break;
                case RUN_2_25_E.R4_102_4:
                    RUN_2_25_4_102_4();
                    break;
                case RUN_2_25_E.R4_103:
                    RUN_2_25_4_103();
                    break;
                case RUN_2_25_E.R4_105_2:
                    RUN_2_25_4_105_2();
                    break;
                case RUN_2_25_E.R4_106_2:
                    RUN_2_25_4_106_2();
                    break;
                case RUN_2_25_E.R4_107_1_1_1A:
                    RUN_2_25_4_107_1_1_1A();
                    break;
                case RUN_2_25_E.R4_107_1_1_1B:
                    RUN_2_25_4_107_1_1_1B();
                    break;
                case RUN_2_25_E.R4_107_1_1_1C:
                    RUN_2_25_4_107_1_1_1C();
                    break;
                case RUN_2_25_E.R4_107_1_1_1D:
                    RUN_2_25_4_107_1_1_1D();
                    break;
                case RUN_2_25_E.R4_107_1_1_1E:
                    RUN_2_25_4_107_1_1_1E();
                    break;
                case RUN_2_25_E.R4_107_1_1_2:
                    RUN_2_25_4_107_1_1_2();
                    break;
                case RUN_2_25_E.R4_107_2:
                    RUN_2_25_4_107_2();
                    break;
                case RUN_2_25_E.R4_108_3_2:
                    RUN_2_25_4_108_3_2();
                    break;
                case RUN_2_25_E.R4_108_3_2_b:
                    RUN_2_25_4_108_3_2_b();
                    break;
                case RUN_2_25_E.R4_109A:
                    RUN_2_25_4_109A();
                    break;
                case RUN_2_25_E.R4_109B:
                    RUN_2_25_4_109B();
                    break;
                default:
                    break;
            }

            return;
        }

        /// <summary>
        /// Handles a reference request from the 2-25 control, with the same licence gate as
        /// RUN_2_25, including the R4_101 exemption. It opens the ShowSetting for the rule and does
        /// not change the generator.
        /// </summary>
        private void REF_2_25(RUN_2_25_E rule)
        {
            if (false == AssistantLicence.CheckoutLicence(isGBAssistant ? AssistantFeature_E.AssistantGB : AssistantFeature_E.Assistant225))
                if (rule != RUN_2_25_E.R4_101)
                {
                    AssistantActiveDlg dlg = new AssistantActiveDlg(false);
                    if (DialogResult.Cancel == dlg.ShowDialog())
                        Close();
                    return;
                }

            // A second request for the same 2-25 rule only brings the open form forward. A request
            // for any other rule or standard closes the open form before a new one is built.
            if (m_TestSeqForm != null)
            {
                if (m_eTestSeqIEC == IEC_STANDARD_E.IEC_2_25 && m_eTestSeqRule2_25 == rule)
                {
                    m_TestSeqForm.Activate();
                    return;
                }
                else
                {
                    m_TestSeqForm.Close();
                    m_TestSeqForm = null;
                }
            }

            ShowSetting showSetting = null;

            switch (rule)
            {
                case RUN_2_25_E.R4_101:
                    showSetting = REF_2_25_4_101();
                    break;
                case RUN_2_25_E.R4_102_3_2:
                    showSetting = REF_2_25_4_102_3_2();
                    break;
                case RUN_2_25_E.R4_102_4:
                    showSetting = REF_2_25_4_102_4();
                    break;
                case RUN_2_25_E.R4_103:
                    showSetting = REF_2_25_4_103();
                    break;
                case RUN_2_25_E.R4_105_2:
                    showSetting = REF_2_25_4_105_2();
                    break;
                case RUN_2_25_E.R4_106_2:
                    showSetting = REF_2_25_4_106_2();
                    break;
                case RUN_2_25_E.R4_107_1_1_1A:
                    showSetting = REF_2_25_4_107_1_1_1A();
                    break;
                case RUN_2_25_E.R4_107_1_1_1B:
                    showSetting = REF_2_25_4_107_1_1_1B();
                    break;
                case RUN_2_25_E.R4_107_1_1_1C:
                    showSetting = REF_2_25_4_107_1_1_1C();
                    break;
                case RUN_2_25_E.R4_107_1_1_1D:
                    showSetting = REF_2_25_4_107_1_1_1D();
                    break;
                case RUN_2_25_E.R4_107_1_1_1E:
                    showSetting = REF_2_25_4_107_1_1_1E();
                    break;
                case RUN_2_25_E.R4_107_1_1_2:
                    showSetting = REF_2_25_4_107_1_1_2();
                    break;
                case RUN_2_25_E.R4_107_2:
                    showSetting = REF_2_25_4_107_2();
                    break;
                case RUN_2_25_E.R4_108_3_2:
                    showSetting = REF_2_25_4_108_3_2();
                    break;
                case RUN_2_25_E.R4_108_3_2_b:
                    showSetting = REF_2_25_4_108_3_2_b();
                    break;
                case RUN_2_25_E.R4_109A:
                    showSetting = REF_2_25_4_109A();
                    break;
                case RUN_2_25_E.R4_109B:
                    showSetting = REF_2_25_4_109B();
                    break;
                default:
                    break;
            }

            // The new form is tracked only when the rule produced one. A rule with no case
            // therefore leaves m_TestSeqForm null, because any earlier form was already closed
            // above.
            if (null != showSetting)
            {
                m_eTestSeqIEC = IEC_STANDARD_E.IEC_2_25;
                m_TestSeqForm = showSetting;
                m_eTestSeqRule2_25 = rule;
            }
        }

        /// <summary>
        /// Same flow as RUN_2_25, but with the 2-27 licence features. R1_101_1 and R1_101_1_TEST
        /// are the rules allowed without a licence.
        /// </summary>
        private void RUN_2_27(RUN_2_27_E rule)
        {
            if (false == AssistantLicence.CheckoutLicence(isGBAssistant ? AssistantFeature_E.FEATURE_GB201_2_27 : AssistantFeature_E.FEATURE_201_2_27))
                if (rule != RUN_2_27_E.R1_101_1 && rule != RUN_2_27_E.R1_101_1_TEST)
                {
                    AssistantActiveDlg dlg = new AssistantActiveDlg(false);
                    if (DialogResult.Cancel == dlg.ShowDialog())
                        Close();
                    return;
                }

            if (formSECG.WindowState == FormWindowState.Minimized)
                formSECG.WindowState = FormWindowState.Normal;
            formSECG.Activate();

            SECGResetDefault();

            switch (rule)
            {
                case RUN_2_27_E.R201_7_9_2_9_101b_4:
                    RUN2_27_201_7_9_2_9_101b_4();
                    break;
                case RUN_2_27_E.R201_7_9_2_9_101b_5:
                    RUN2_27_201_7_9_2_9_101b_5();
                    break;
                case RUN_2_27_E.R201_7_9_2_9_101b_6:
                    RUN2_27_201_7_9_2_9_101b_6();
                    break;
                case RUN_2_27_E.R1_101_1:
                    RUN_2_27_1_101_1();
                    break;
                case RUN_2_27_E.R1_101_1_TEST:
                    RUN_2_27_1_101_1_TEST();
                    break;
                case RUN_2_27_E.R1_101_2:
                    RUN_2_27_1_101_2();
                    break;
                case RUN_2_27_E.R1_101_2_TEST:
                    RUN_2_27_1_101_2_TEST();
                    break;
                case RUN_2_27_E.R1_101_3:
                    RUN_2_27_1_101_3();
                    break;
                case RUN_2_27_E.R1_101_3_TEST:
                    RUN_2_27_1_101_3_TEST();
                    break;
                case RUN_2_27_E.R1_101_5:
                    RUN_2_27_1_101_5();
                    break;
                case RUN_2_27_E.R1_101_6A:
                    RUN_2_27_1_101_6A();
                    break;
                case RUN_2_27_E.R1_101_6B:
                    RUN_2_27_1_101_6B();
                    break;
                case RUN_2_27_E.R1_101_7:
                    RUN_2_27_1_101_7();
                    break;
                case RUN_2_27_E.R1_101_8A1:
                    RUN_2_27_1_101_8A1();
                    break;
                case RUN_2_27_E.R1_101_8A2:
                    RUN_2_27_1_101_8A2();
                    break;
                case RUN_2_27_E.R1_101_8B:
                    RUN_2_27_1_101_8B();
                    break;
                case RUN_2_27_E.R1_101_9:
                    RUN_2_27_1_101_9();
                    break;
                case RUN_2_27_E.R1_101_11:
                    RUN_2_27_1_101_11();
                    break;
                case RUN_2_27_E.R1_101_12:
                    RUN_2_27_1_101_12();
                    break;
                case RUN_2_27_E.R1_101_13:
                    RUN_2_27_1_101_13();
                    break;
                // The R1_101_13A rule maps to the method named with the _auto suffix.
                case RUN_2_27_E.R1_101_13A:
                    RUN_2_27_1_101_13_auto();
                    break;
                case RUN_2_27_E.R1_101_14:
                    RUN_2_27_1_101_14();
                    break;
                case RUN_2_27_E.R1_101_15L:
                    RUN_2_27_1_101_15L();
                    break;
                case RUN_2_27_E.R1_101_15U:
                    RUN_2_27_1_101_15U();
                    break;
                case RUN_2_27_E.R1_101_15A:
                    RUN_2_27_1_101_15A();
                    break;
                case RUN_2_27_E.R1_101_15N:
                    RUN_2_27_1_101_15N();
                    break;
                case RUN_2_27_E.R1_101_15S:
                    RUN_2_27_1_101_15S();
                    break;
                case RUN_2_27_E.R1_101_16:
                    RUN_2_27_1_101_16();
                    break;
                case RUN_2_27_E.R1_101_16_TEST:
                    RUN_2_27_1_101_16_TEST();
                    break;
                case RUN_2_27_E.R1_101_16_AR:
                    RUN_2_27_1_101_16_AR();
                    break;
                case RUN_2_27_E.R1_101_17:
                    RUN_2_27_1_101_17();
                    break;
                default:
                    break;
            }

            return;
        }

        /// <summary>
        /// Returns the selected tab's title up to its last ':'. For example, "Part: A: B" gives
        /// "Part: A", and a title without ':', such as the GB titles, is returned whole. Reading it
        /// with no tab selected indexes TabPages at -1.
        /// </summary>
        public string SelectedAssistant
        {
            get
            {
                String title = tcIEC60601.TabPages[tcIEC60601.SelectedIndex].Text;
                int index = title.LastIndexOf(':');
                if (-1 != index)
                    return (title.Substring(0, index));
                return title;
            }
        }

        /// <summary>
        /// Delegates to formSECG.Reset with true. The rule methods call it before and after their
        /// run dialog.
        /// </summary>
        private void ResetToDefaultValues()
        {
            formSECG.Reset(true);
        }

        /// <summary>
        /// Sets up the 4.101 sine test. The DC offset comes from the procedure control and is
        /// applied with DC variable checked. The signal is amplitude 1 at 10 Hz, where 10 x 60
        /// gives the 600 BPM, on lead RA. The step, duration and start and end points are read from
        /// the control and passed to the dialog.
        /// </summary>
        private void RUN_2_25_4_101()
        {
            ResetToDefaultValues();

            int dc_offset = uc2_25Procedure.Get4_101DCOffset();
            DCOffsetSetting(true, false, dc_offset);
            SetParameter(1, 10, 600);
            SECGOOutputLeadSelect(LEAD_E.RA);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            int step_mV = uc2_25Procedure.Get4_101_StepmV_Input();
            int duration_sec = uc2_25Procedure.Get4_101_DurationSecond_Input();
            int start_point = uc2_25Procedure.Get4_101_Start_Point_Input();
            int end_point = uc2_25Procedure.Get4_101_End_Point_Input();

            // The dialog is placed at the main form's X with Y fixed at 35. ShowDialog blocks
            // until the user closes it. Only after that is the output switched off and the
            // generator reset.
            RunDlg2_25_4_101 run = new RunDlg2_25_4_101(this, dc_offset, DISPLAY.D20MM, step_mV, duration_sec, start_point, end_point);
            Point loc = this.formSECG.Location;
            loc.Y = 35;
            run.StartPosition = FormStartPosition.Manual;
            run.Location = loc;
            run.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }

        /// <summary>
        /// Unlike the other 2-25 rule methods shown, this one does not call ResetToDefaultValues
        /// before or after. It relies on the SECGResetDefault done by RUN_2_25, and the generator
        /// keeps this test's settings after the dialog closes.
        /// </summary>
        private void RUN_2_25_4_102_3_2()
        {
            LEAD_E lead = uc2_25Procedure.Get4_102_3_2Lead();
            SECGOOutputLeadSelect(lead);

            // Each calibration value picks a special waveform and a display scale. 10000 gives 2
            // mVpp with D20MM, 20000 gives 4 mVpp with D10MM, and 50000 gives 10 mVpp with D4MM,
            // so the mVpp value times the scale number is 40 in every case. Any other value sets
            // no waveform, leaves the display at D20MM and does not turn the output on.
            int cal = uc2_25Procedure.Get4_102_3_2Cal();
            DISPLAY display = DISPLAY.D20MM;
            if (10000 == cal)
            {
                SpecialWaveformSetting("CAL10000 (2mVpp)");
                display = DISPLAY.D20MM;
            }
            else if (20000 == cal)
            {
                SpecialWaveformSetting("CAL20000 (4mVpp)");
                display = DISPLAY.D10MM;
            }
            else if (50000 == cal)
            {
                SpecialWaveformSetting("CAL50000 (10mVpp)");
                display = DISPLAY.D4MM;
            }

            RunDlg2_25_4_102_3_2 run = new RunDlg2_25_4_102_3_2(this, cal, lead, display);
            Point loc = this.formSECG.Location;
            loc.Y = 35;
            run.StartPosition = FormStartPosition.Manual;
            run.Location = loc;
            run.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
        }

        /// <summary>
        /// Sets a DC offset of 300 with variable and common mode unchecked, on lead RA. The main
        /// output stays off throughout, so the dialog runs with no waveform selected.
        /// </summary>
        private void RUN_2_25_4_102_4()
        {
            // Section 4.102.4
            ResetToDefaultValues();

            DCOffsetSetting(false, false, 300);
            SECGOOutputLeadSelect(LEAD_E.RA);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            RunDlg2_25_4_102_4 run = new RunDlg2_25_4_102_4(this);
            Point loc = this.formSECG.Location;
            loc.Y = 35;
            run.StartPosition = FormStartPosition.Manual;
            run.Location = loc;
            run.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// The input impedance checkbox is checked only when the chosen DC offset is 0. Both the DC
        /// offset and the impedance choice are passed to the dialog so it can show them.
        /// </summary>
        private void RUN_2_25_4_103()
        {
            ResetToDefaultValues();

            int dc_offset = uc2_25Procedure.Get4_103DCOffset();
            DCOffsetSetting(constbDCVariable_Unchecked, constbDCCommon_Unchecked, dc_offset);

            LEAD_E lead = uc2_25Procedure.Get4_103Lead();
            SECGOOutputLeadSelect(lead);

            double freq = uc2_25Procedure.Get4_103_Freq();
            // The frequency is written as 1 Hz, and the BPM is the procedure frequency times 60,
            // truncated. For example, 0.5 gives 30 and 0.67 gives 40.2, stored as 40.
            SetParameter(3.0M, 1, (int)((freq) * 60));
            bool impendance = ((dc_offset == 0) ? constbInputImpedance_Checked : constbInputImpedance_Unchecked);
            InputImpedanceSetting(impendance);

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_25_4_103 run = new RunDlg2_25_4_103(this, freq, dc_offset, lead, impendance, DISPLAY.D4MM);
            Point loc = this.formSECG.Location;
            loc.Y = 35;
            run.StartPosition = FormStartPosition.Manual;
            run.Location = loc;
            run.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }

        /// <summary>
        /// The lead is always RA with a sine output. A baseline frequency of 50 checks only the 50
        /// Hz mains box, and any other value checks only 60 Hz. Both cases use the baseline check
        /// with 0.1 mains amplitude.
        /// </summary>
        private void RUN_2_25_4_105_2()
        {
            ResetToDefaultValues();

            LEAD_E lead = LEAD_E.RA;
            SECGOOutputLeadSelect(lead);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            int baselinefreq = uc2_25Procedure.Get4_105_2BaselineFreq();
            if (50 == baselinefreq)
                BaselineSetting(true, false, 0.1M, true, false, false, false);
            else
                BaselineSetting(true, false, 0.1M, false, true, false, false);

            RunDlg2_25_4_105_2 run = new RunDlg2_25_4_105_2(this, baselinefreq, DISPLAY.D10MM);
            Point loc = this.formSECG.Location;
            loc.Y = 35;
            run.StartPosition = FormStartPosition.Manual;
            run.Location = loc;
            run.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        private void RUN_2_25_4_106_2()
        {
            ResetToDefaultValues();

            LEAD_E lead = uc2_25Procedure.Get4_106_2Lead();
            // RA, LA and LL (leads I, II and III) are each output together with V1. Other leads
            // use the single-lead selection.
            switch (lead)
            {
                case LEAD_E.RA:
                    SECGOOutputLeadSelect(true, false, false, true, false, false, false, false, false, false);
                    break;
                case LEAD_E.LA:
                    SECGOOutputLeadSelect(false, true, false, true, false, false, false, false, false, false);
                    break;
                case LEAD_E.LL:
                    SECGOOutputLeadSelect(false, false, true, true, false, false, false, false, false, false);
                    break;
                default:
                    SECGOOutputLeadSelect(lead);
                    break;
            }
            // A triangle wave of amplitude 2.5 at 30 Hz, with 30 x 60 = 1800 BPM.
            SetParameter(2.5M, 30, 1800);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            RunDlg2_25_4_106_2 run = new RunDlg2_25_4_106_2(this, lead, DISPLAY.D10MM);
            Point loc = formSECG.Location;
            loc.Y = 35;
            run.StartPosition = FormStartPosition.Manual;
            run.Location = loc;
            run.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// Runs either a frequency scan or a steady sine, depending on the procedure control. With
        /// a scan the frequency starts at 0.67 Hz, otherwise at 10 Hz. BPM is rounded rather than
        /// truncated: 0.67 x 60 + 0.5 = 40.7 gives 40, and 10 gives 600.
        /// </summary>
        private void RUN_2_25_4_107_1_1_1A()
        {
            ResetToDefaultValues();

            LEAD_E lead = uc2_25Procedure.Get4_107_1_1_1ALead();
            SECGOOutputLeadSelect(lead);

            bool freqscan = uc2_25Procedure.Get4_107_1_1_1AFreqScan();
            double freq = freqscan ? 0.67 : 10.0;
            SetParameter(1, (decimal)freq, (int)(freq * 60 + 0.5));    // 60 per minute

            bool quavito = uc2_25Procedure.Get4_107_1_1_1AQuavito();
            // With Quavito selected, the scan is not started. A steady sine is output and the
            // dialog runs in mode 'M' instead of 'A'.
            if (freqscan && !quavito)
                FreqScan(true, 0.67M, 40, 10);
            else
                SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            // The dialog receives amplitude 1 and the range 0.67 to 40, the same range FreqScan
            // uses. The mode is 'M' whenever Quavito is selected, even if the scan box is
            // unchecked, and 'A' otherwise.
            RunDlg2_25_4_107_1_1_1A run = new RunDlg2_25_4_107_1_1_1A(this, lead, freqscan, 1,
                0.67, 40, quavito ? 'M' : 'A', DISPLAY.D10MM);
            Point loc = this.formSECG.Location;
            loc.Y = 35;
            run.StartPosition = FormStartPosition.Manual;
            run.Location = loc;
            run.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// Variant B shares the dialog class with variant A. It uses amplitude 0.5 at 10 Hz, with
        /// 10 x 60 = 600 BPM, and the lead comes from the same 1A lead getter of the procedure
        /// control.
        /// </summary>
        private void RUN_2_25_4_107_1_1_1B()
        {
            ResetToDefaultValues();

            LEAD_E lead = uc2_25Procedure.Get4_107_1_1_1ALead();
            SECGOOutputLeadSelect(lead);
            SetParameter(0.5M, 10.0M, 600);

            bool freqscan = uc2_25Procedure.Get4_107_1_1_1BFreqScan();
            // With the scan on, the generator sweeps 40 to 100 over a duration of 10, and that
            // range is passed to the dialog in mode 'B'. With it off, a steady 10 Hz sine is
            // output.
            if (freqscan)
                FreqScan(true, 40, 100, 10);
            else
                SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_25_4_107_1_1_1A run = new RunDlg2_25_4_107_1_1_1A(this, lead, freqscan,
               0.5, 40, 100, 'B', DISPLAY.D10MM);
            Point loc = this.formSECG.Location;
            loc.Y = 35;
            run.StartPosition = FormStartPosition.Manual;
            run.Location = loc;
            run.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }
    }
}
