/*
 * Drives the simulator form passed to the constructor by writing values into its controls through
 * a set of small setter methods. On load it fills a standard list from testing_header and, for the
 * selected standard and language, a procedure list from testing_master. Picking a procedure sends
 * the embedded browser to a local page carrying that procedure's aid. When the page has loaded and
 * HttpServer.actiontype is "WindowOpenTesting", the parameters HttpServer holds as strings are
 * applied to the simulator, and a run window or a dedicated dialog is opened, chosen by
 * windows_form_type_aid and the aid. Before each navigation and on closing, the output is switched
 * off, the HttpServer strings are cleared and the simulator is reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;//ListDictionary

using SingleChannelECG;
using eJetMicro2CSharp;

namespace SingleChannelECG
{
    /// <summary>
    /// Description of ProcedureForm_eJet.
    /// </summary>
    public partial class ProcedureForm_eJet : Form
    {
        /// <summary>
        /// Run window created in webrowser_select_variable_Navigated. Navigating closes it and the
        /// checkbox handler shows or hides it, and both test for null and IsDisposed first because
        /// the user may already have closed it.
        /// </summary>
        private ProcedureFormRun_eJet RunForm;
        /// <summary>
        /// Title and content sizes and positions for the two text boxes of the ShowSetting window,
        /// applied in show_testing_sequence before any text is filled in.
        /// </summary>
        private System.Drawing.Size m_sTestSeq2LineTitleSize = new System.Drawing.Size(685, 45);
        private System.Drawing.Point m_sTestSeq2LineTitleLoc = new System.Drawing.Point(12, 1);
        private System.Drawing.Size m_sTestSeq2LineContentSize = new System.Drawing.Size(950, 525);
        private System.Drawing.Point m_sTestSeq2LineContentLoc = new System.Drawing.Point(12, 46);
        /// <summary>
        /// Simulator form that every setter in this class writes to. It is assigned in the
        /// constructor, so none of the setters can be used on an instance built without it.
        /// </summary>
        private SingleChannelECG formSECG;
        private const int c_nSECGWaveFormHeight = 210;//SECG轉成1Vpp時要高為210

        /// <summary>
        /// Database language code, read once when the form is built. It filters the testing_header
        /// and testing_master queries and picks the label texts in Load_language. The Navigated
        /// handler reads its own fresh copy instead.
        /// </summary>
        string language_code = general.get_current_language_code_for_db();

        /// <summary>
        /// Named checkbox states for the DC offset and input impedance setters; SECGResetDefault
        /// passes constbInputImpedance_Checked to switch input impedance on.
        /// </summary>
        public const bool constbDCVariable_Checked = true;
        public const bool constbDCVariable_Unchecked = false;
        public const bool constbDCCommon_Checked = true;
        public const bool constbDCCommon_Unchecked = false;
        public const bool constbInputImpedance_Checked = true; 
        public const bool constbInputImpedance_Unchecked = false;

        /// <summary>
        /// Only the position of a name matters to SpecialWaveformSetting. The entries starting with
        /// "=" are section headers at indexes 0 and 11, and the waveforms of each section follow
        /// them. For example, "AAMI 3C - IEC A3" at index 3 becomes waveform 2 of the IEC227W set,
        /// and "CAL10000 (2mVpp)" at index 13 becomes waveform 1 of the IEC251W set. Inserting or
        /// reordering entries changes the numbers sent to the simulator.
        /// </summary>
        public readonly string[] arraystrSpecialWaveform = new string[]{ 
            //IEC 60601-2-27:2011 Second Edition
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
            //IEC60601-2-51 : 2003 For single parameter finger pulse oximeters
            "=Special IEC 60601-2-51 Waveforms",
            "CAL05000 (1mVpp)",
            "CAL10000 (2mVpp)",
            "CAL15000 (3mVpp)",
            "CAL20000 (4mVpp)",
            "CAL30000 (6mVpp)",
            "CAL50000 (10mVpp)"
        };

        /// <summary>
        /// Test sequence window last opened by the button. btn_testing_sequence_Click closes it
        /// before opening another, and TestSeqFormClosed clears it.
        /// </summary>
        private ShowSetting m_TestSeqForm = null;

        public ProcedureForm_eJet(SingleChannelECG form)
        {
            // The designer sets a fixed title. The culture checks below replace it only for
            // zh-Hans and zh-Hant, so any other UI culture keeps the designer text. The title
            // follows the thread's UI culture, while the group and button labels follow
            // language_code in Load_language.
            InitializeComponent();
            formSECG = form;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                this.Text = "SECG 标准辅助 II";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                this.Text = "SECG 標準輔助 II";
            }

            // The trial suffix is appended after the base title has been chosen. Any culture other
            // than the two Chinese ones gets the English suffix.
            if (AssistantLicence.GetActiveFeature() == AssistantFeature_E.Trial)
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    this.Text += " - 试用";
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    this.Text += " - 試用";
                }
                else
                {
                    //en-US
                    this.Text += " - Try";
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, a'b becomes a''b. Every text value placed in a
        /// query in this class goes through this method.
        /// </summary>
        static string sql_text(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The enum's integer value is used as an index into checkMainOutput, so the order of that
        /// array has to match MAIN_OUTPUT_SELECT. The matching control is selected with Select
        /// rather than by setting Checked.
        /// </summary>
        public void SECGMainOutputEnable(MAIN_OUTPUT_SELECT enumMainOutputSelect)
        {
            int i = (int)enumMainOutputSelect;
            formSECG.checkMainOutput[i].Select(); 
        }

        /// <summary>
        /// Writes amplitude, frequency and BPM in that order. If any assignment throws, all three
        /// are overwritten with 1, 1 and 60, so a rejected value never leaves a mix of new and old
        /// settings. The other setters have no such fallback.
        /// </summary>
        public void SetParameter(decimal decAmplitude, decimal decFreqHz, int intFreqBPM)
        {
            try
            {
                formSECG.numAmplitude.Value = decAmplitude;
                formSECG.numFrequency.Value = decFreqHz;
                formSECG.numBPM.Value = intFreqBPM;
            }
            catch
            {
                formSECG.numAmplitude.Value = (decimal)1.0;
                formSECG.numFrequency.Value = (decimal)1.0;
                formSECG.numBPM.Value = 60;
            }
        }

        /// <summary>
        /// Writes the seven pacing values straight into the simulator's controls, with the sync
        /// flag set before the pacing rate. There is no catch here, so a value the control rejects
        /// throws to the caller.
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
        /// Checks one of the three graph-scale controls and then asks the simulator to recompute
        /// its scale. Enum values other than the three handled leave both the selection and the
        /// scale untouched.
        /// </summary>
        public void DisplayResChange(DISPLAY enumDisplaySetting)
        {
            switch (enumDisplaySetting)
            {
                case DISPLAY.D4MM:
                    formSECG.Graph4.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                case DISPLAY.D10MM:
                    formSECG.Graph10.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                case DISPLAY.D20MM:
                    formSECG.Graph20.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                default:
                    break;
            }
        }

        public void PulseWidth(decimal dPulseWidth)
        {
            formSECG.numPulseWidth.Value = dPulseWidth;
        }

        /// <summary>
        /// Sets the variable and common-mode flags before the offset value.
        /// set_secg_value_stanadard_form limits the offset to the range -1000 to 1000 before
        /// calling this.
        /// </summary>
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
        /// The ten flags go to indexes 0 to 9 of checkOutputLead in the order RA, LA, LL, V1 to V6,
        /// RL. Every lead is written on each call, so any lead not passed as true is switched off
        /// and earlier selections do not carry over.
        /// </summary>
        public void SECGOOutputLeadSelect( 
            bool bRA,
            bool bLA,
            bool bLL,
            bool bV1,
            bool bV2,
            bool bV3,
            bool bV4,
            bool bV5,
            bool bV6,
            bool bRL)
        {
            formSECG.checkOutputLead[0].Checked = bRA; //LEAD_E.RA
            formSECG.checkOutputLead[1].Checked = bLA; //LEAD_E.LA
            formSECG.checkOutputLead[2].Checked = bLL; //LEAD_E.LL
            formSECG.checkOutputLead[3].Checked = bV1; //LEAD_E.V1
            formSECG.checkOutputLead[4].Checked = bV2; //LEAD_E.V2
            formSECG.checkOutputLead[5].Checked = bV3; //LEAD_E.V3
            formSECG.checkOutputLead[6].Checked = bV4; //LEAD_E.V4
            formSECG.checkOutputLead[7].Checked = bV5; //LEAD_E.V5
            formSECG.checkOutputLead[8].Checked = bV6; //LEAD_E.V6
            formSECG.checkOutputLead[9].Checked = bRL; //LEAD_E.RL
        }
        /// <summary>
        /// Turns one LEAD_E value into a set of flags with at most one true. None clears every
        /// lead, and values not listed fall to the default branch, which leaves the leads as they
        /// were.
        /// </summary>
        public void SECGOOutputLeadSelect(LEAD_E v) 
        {
            switch (v)
            {
                case LEAD_E.RA:
                    SECGOOutputLeadSelect(true, false, false, false, false, false, false, false, false, false);
                    break;
                case LEAD_E.LA:
                    SECGOOutputLeadSelect(false, true, false, false, false, false, false, false, false, false);
                    break;
                case LEAD_E.LL:
                    SECGOOutputLeadSelect(false, false, true, false, false, false, false, false, false, false);
                    break;
                case LEAD_E.V1:
                    SECGOOutputLeadSelect(false, false, false, true, false, false, false, false, false, false);
                    break;
                case LEAD_E.V2:
                    SECGOOutputLeadSelect(false, false, false, false, true, false, false, false, false, false);
                    break;
                case LEAD_E.V3:
                    SECGOOutputLeadSelect(false, false, false, false, false, true, false, false, false, false);
                    break;
                case LEAD_E.V4:
                    SECGOOutputLeadSelect(false, false, false, false, false, false, true, false, false, false);
                    break;
                case LEAD_E.V5:
                    SECGOOutputLeadSelect(false, false, false, false, false, false, false, true, false, false);
                    break;
                case LEAD_E.V6:
                    SECGOOutputLeadSelect(false, false, false, false, false, false, false, false, true, false);
                    break;
                case LEAD_E.RL:
                    SECGOOutputLeadSelect(false, false, false, false, false, false, false, false, false, true);
                    break;
                case LEAD_E.None:
                    SECGOOutputLeadSelect(false, false, false, false, false, false, false, false, false, false);
                    break;
                // All turns on every lead except RL.
                case LEAD_E.All:
                    SECGOOutputLeadSelect(true, true, true, true, true, true, true, true, true, false);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Writes the pacing settings, including the three pulse-shape flags, each on its own. The
        /// callers in this class pass one of those flags as true: single pulse. The int arguments
        /// widen implicitly to the controls' values.
        /// </summary>
        public void SetParameterPacing(//Test seq.3
            int intQRSDuration,
            int intPacingAmplitude,
            decimal decimalPacingDuration,
            decimal decimalTWaveAmplitude,
            int intPacingOverShootTC,
            int intPacingRate,

            bool bSinglePulse,
            bool bDoublePulse150ms,
            bool bDoublePulse250ms,
            bool bPacingSyncStatus)
        {
            formSECG.numQRSDuration.Value = intQRSDuration;//Test seq.3 40-240(ms)
            formSECG.numPacingAmplitude.Value = intPacingAmplitude;//Test seq.3 0-700(mV)
            formSECG.numPacingDuration.Value = decimalPacingDuration;//Test seq.3 2(ms)
            formSECG.numTWaveAmplitude.Value = decimalTWaveAmplitude;//Test seq.3 +/- 0.2 (mV)
            formSECG.numPacingOvershootTimeConstant.Value = intPacingOverShootTC;//Test seq.3 0 ms
            formSECG.numPacingRate.Value = intPacingRate;//Test seq.3 30 60 rate m3
            formSECG.PacingSinglePulse.Checked = bSinglePulse;//Test seq.3 1 internal pacer checked m3
            formSECG.PacingDouble150ms.Checked = bDoublePulse150ms;//Test seq.3 2
            formSECG.PacingDouble250ms.Checked = bDoublePulse250ms;//Test seq.3 2
            formSECG.checkPacingSyncStatus.Checked = bPacingSyncStatus;//Test seq.3 3 M3 Monitoring performance
        }

        //Test seq.4 checkBaselineTest 1mV amplitude, checkNoise100uV 100(uV) noise added, 60 Hz mains noise
        public void BaselineSetting(bool bBaseline1VCheck, bool bNoise100uVCheck, decimal dMainsNoiseAmp, bool b50Hz, bool b60Hz, bool b80Hz, bool b100Hz)
        {
            formSECG.checkBaselineTest.Checked = bBaseline1VCheck;
            formSECG.checkNoise100uV.Checked = bNoise100uVCheck;
            formSECG.numMainsNoiseAmplitude.Value = dMainsNoiseAmp;
            formSECG.N50Hz.Checked = b50Hz;
            formSECG.N60Hz.Checked = b60Hz;
            formSECG.N80Hz.Checked = b80Hz;
            formSECG.N100Hz.Checked = b100Hz;
        }

        public void set_AAMIDriftTest(bool AAMIDriftTest_Checked)
        {
            formSECG.checkAAMIDriftTest.Checked = AAMIDriftTest_Checked;
        }
        /// <summary>
        /// Amplitude and frequency are written before the enable flag. A rejected value is
        /// swallowed by the empty catch, which skips the remaining assignments. For example, a bad
        /// amplitude leaves frequency and the enable flag as they were.
        /// </summary>
        public void DynamicTestSetting(bool bEnable, decimal dAmp,decimal dFreq)
        { 
            try
            {
                formSECG.numDynamicRangeAmplitude.Value = dAmp;
                formSECG.numDynamicRangeFrequency.Value = dFreq;
                formSECG.checkDynamicRangeTest.Checked = bEnable;
            }
            catch
            {
            }
        }

        //Test seq.7
        public void FreqScan(bool bScanEnable, decimal dStartFreq, decimal dStopFreq, decimal dDuration)
        {
            formSECG.ScanStartFreq.Value = dStartFreq;
            formSECG.ScanStopFreq.Value = dStopFreq;
            formSECG.ScanDuration.Value = dDuration;
            formSECG.checkFrequencyScan.Checked = bScanEnable;
        }

        /// <summary>
        /// Switches the main output off first, then puts every group back to fixed defaults: 1
        /// amplitude, 1 Hz, 60 BPM, pulse width 100, DC offset 0 with both flags off, input
        /// impedance on, all leads off, single-pulse synced pacing, 0.1 mains noise at 50 Hz,
        /// dynamic test off at 1 and 40, a scan from 0.67 to 150 over 30, and drift off. Most of
        /// these match the fallbacks in set_secg_value_stanadard_form. It is called when the form
        /// has closed.
        /// </summary>
        public void SECGResetDefault()
        {
            //m2:201.7.9.2.11(c)
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            SetParameter(1, 1, 60);
            PulseWidth(100);
            DCOffsetSetting(false, false, 0);
            InputImpedanceSetting(constbInputImpedance_Checked);
            SECGOOutputLeadSelect(false, false, false, false, false, false, false, false, false, false);
            SetParameterPacing(
                100,
                0,
                2,
                (decimal)0.2,
                0,
                60,
                true,
                false,
                false,
                true);
            BaselineSetting(false, false, (decimal)0.1, true, false, false, false);
            DynamicTestSetting(false, 1, 40);
            FreqScan(false, (decimal)0.67, 150, 30);
            set_AAMIDriftTest(false);
        }

        #region Information previously appended to InitializeComponent, but removed to prevent graphic editing.
        void ProcedureForm_eJet_Load(object sender, EventArgs e)
        {
            // Labels are set first. The standard list is filled before the procedure list because
            // the procedure query filters on the selected standard's code.
            Load_language();
            load_comb_comb_testing_header();
            load_comb_SelectTestMasterName();

            // Runs last. Setting Checked here raises chk_show_RunResultForm_CheckedChanged when
            // the state changes, and that handler writes the same value back to
            // ProcedureFromInitial.
            initial_chk_show_RunResultForm();
        }
        /// <summary>
        /// Reads the stored flag in row aid=1. When the query does not return exactly one row, the
        /// table is rebuilt with a single row holding 'Y' and then read again. A value of 'Y'
        /// checks the box and anything else unchecks it.
        /// </summary>
        private void initial_chk_show_RunResultForm()
        {
            string SQLcommand = " select * from ProcedureFromInitial where aid=1 ";
            DataView ProcedureFromInitialDV = DBfunc.db_getDV(SQLcommand);
            if (ProcedureFromInitialDV.Count != 1)
            {
                // The table is dropped and created again with only the one row, so a missing row
                // results in the checkbox being switched on.
                DBfunc.DB_doCommand(" DROP TABLE ProcedureFromInitial ");
                DBfunc.DB_doCommand(" CREATE TABLE ProcedureFromInitial (aid int, store_value varchar(50), description_this varchar(100), PRIMARY KEY (aid)) ");
                DBfunc.DB_doCommand(" insert into ProcedureFromInitial (aid,store_value,description_this) VALUES (1,'Y','For Initail value for chk_show_RunResultForm') ");
                // If the new read still does not return one row, the checkbox keeps its designer
                // state, which is unchecked.
                ProcedureFromInitialDV = DBfunc.db_getDV(SQLcommand);
                if (ProcedureFromInitialDV.Count == 1)
                {
                    if (DBfunc.DBNull_str(ProcedureFromInitialDV[0]["store_value"]) == "Y")
                    {
                        chk_show_RunResultForm.Checked = true;
                    }
                    else
                    {
                        chk_show_RunResultForm.Checked = false;
                    }
                }
            }
            else
            {
                if (DBfunc.DBNull_str(ProcedureFromInitialDV[0]["store_value"]) == "Y")
                {
                    chk_show_RunResultForm.Checked = true;
                }
                else
                {
                    chk_show_RunResultForm.Checked = false;
                }
            }
        }
        
        /// <summary>
        /// Binds an empty two-column table before filling it. Rows added to the bound table then
        /// appear in the combo box, with the name shown and the header code as the value. Rows come
        /// in sequence order for the current language.
        /// </summary>
        void load_comb_comb_testing_header()
        {
            DataTable dtbox = new DataTable();
            dtbox.Columns.Add(new DataColumn("Display", typeof(string)));
            dtbox.Columns.Add(new DataColumn("Id", typeof(string)));
            comb_testing_header.DataSource = dtbox; 
            comb_testing_header.DisplayMember = "Display";  
            comb_testing_header.ValueMember = "Id";
            string SQLcommand = " select *  from testing_header  where language_code='" + sql_text(language_code) +"' order by sequence ";
            DataView DV = DBfunc.db_getDV(SQLcommand);

            for (int r = 0; r < DV.Count; r++)
            {
                string testing_header_name = DBfunc.DBNull_str(DV[r]["testing_header_name"]);
                string testing_header_code = DBfunc.DBNull_str(DV[r]["testing_header_code"]);
                // Compared against the code column, not the displayed name. A header with this
                // code never reaches the list, so it cannot be selected here.
                if (testing_header_code == "IEC 60601-2-26: 2012") // 沒有包含在這個版本 (see CheckoutLicence)
                {
                    continue;
                }
                // Appends a blank row and fills it through the last row's index: column 0 gets the
                // name and column 1 the code.
                dtbox.Rows.Add(dtbox.NewRow()); 
                dtbox.Rows[dtbox.Rows.Count - 1][0] = testing_header_name;
                dtbox.Rows[dtbox.Rows.Count - 1][1] = testing_header_code;
            } 
            if (DV.Count > 0)
            {
                // Setting the index raises comb_testing_header_SelectedIndexChanged, which stores
                // the header code and reloads the procedure list.
                comb_testing_header.SelectedIndex = 0; 
            }
        }
        /// <summary>
        /// Lists the procedures of the selected standard in the current language, in sequence
        /// order, showing testing_name with the integer aid as the value. The combo box is bound
        /// only when rows exist. An empty result unbinds it and blanks the browser page, so no
        /// procedure from the previous standard stays on screen.
        /// </summary>
        void load_comb_SelectTestMasterName()
        { 
            DataTable dtbox = new DataTable();
            dtbox.Columns.Add(new DataColumn("Display", typeof(string)));
            dtbox.Columns.Add(new DataColumn("Id", typeof(int)));

            string testing_header_code = get_testing_header_code();
            string SQLcommand = " select *  from testing_master  where testing_header_code='" + sql_text(testing_header_code) + "' and language_code='" + sql_text(language_code) + "' order by sequence ";
            DataView DV = DBfunc.db_getDV(SQLcommand);
            if (DV.Count > 0)
            {
                comb_SelectTestMasterName.DataSource = dtbox;
                comb_SelectTestMasterName.DisplayMember = "Display";
                comb_SelectTestMasterName.ValueMember = "Id";
            } 
            // The query text is copied into textBox1.
            textBox1.Text = SQLcommand;
            for (int r = 0; r < DV.Count; r++)
            {
                dtbox.Rows.Add(dtbox.NewRow()); 
                dtbox.Rows[r][0] = DBfunc.DBNull_str(DV[r]["testing_name"]);
                // The aid is read with a "0" fallback and converted with Convert.ToInt32, so the
                // Id column holds integers and later SQL built from SelectedValue gets a number.
                dtbox.Rows[r][1] = Convert.ToInt32(DBfunc.DBNull_str(DV[r]["aid"],"0"));
            } 
            if (DV.Count > 0)
            {
                // Selecting the first row raises comb_SelectTestMasterName_SelectedIndexChanged,
                // which sends the browser to that procedure's page.
                comb_SelectTestMasterName.SelectedIndex = 0; 
            }
            else
            {
                // Clears the binding, the selection and any leftover items, then empties the
                // browser document.
                comb_SelectTestMasterName.DataSource = null;
                comb_SelectTestMasterName.SelectedIndex = -1;
                comb_SelectTestMasterName.Items.Clear();
                webrowser_select_variable.DocumentText = "";
            }  
        }
        /// <summary>
        /// Does nothing when nothing is selected. The licence check covers every procedure except
        /// the one at index 0. When a standard's licence checkout fails, the activation dialog is
        /// shown. If it does not return OK, this form closes. In either case the method returns
        /// without navigating, so the user must select again after activating. Otherwise the
        /// browser goes to the local start location with the aid as query text: aid 167 gives
        /// "...?testing_master_aid=167".
        /// </summary>
        void comb_SelectTestMasterName_SelectedIndexChanged(object sender, EventArgs e)
        { 
            if (comb_SelectTestMasterName.SelectedIndex != -1)
            {
                if (comb_SelectTestMasterName.SelectedIndex != 0)
                {
                    // 判斷該Group是否允許被授權
                    string testing_header_code = get_testing_header_code();
                    if (testing_header_code == "YY1079-2008" && AssistantLicence.CheckoutLicence(AssistantFeature_E.YY_1079_2008) == false)
                    {
                        AssistantActiveDlg regWindow = new AssistantActiveDlg(false);
                        if (System.Windows.Forms.DialogResult.OK != regWindow.ShowDialog())
                        {
                            // Closing runs the FormClosing and FormClosed handlers, which switch
                            // the output off and reset the simulator.
                            this.Close();
                        }
                        return;
                    }
                    else if (testing_header_code == "YY1139-2013" && AssistantLicence.CheckoutLicence(AssistantFeature_E.YY_1139_2013) == false)
                    {
                        AssistantActiveDlg regWindow = new AssistantActiveDlg(false);
                        if (System.Windows.Forms.DialogResult.OK != regWindow.ShowDialog())
                        {
                            this.Close();
                        }
                        return;
                    }
                    else if (testing_header_code == "YY0782-2010" && AssistantLicence.CheckoutLicence(AssistantFeature_E.YY_0782_2010) == false)
                    {
                        AssistantActiveDlg regWindow = new AssistantActiveDlg(false);
                        if (System.Windows.Forms.DialogResult.OK != regWindow.ShowDialog())
                        {
                            this.Close();
                        }
                        return;
                    }
                    else if (testing_header_code == "YY0885-2013" && AssistantLicence.CheckoutLicence(AssistantFeature_E.YY_0885_2013) == false)
                    {
                        AssistantActiveDlg regWindow = new AssistantActiveDlg(false);
                        if (System.Windows.Forms.DialogResult.OK != regWindow.ShowDialog())
                        {
                            this.Close();
                        }
                        return;
                    }
                    else if (testing_header_code == "JJG 760-2003" && AssistantLicence.CheckoutLicence(AssistantFeature_E.JJG_760_2003) == false)
                    {
                        AssistantActiveDlg regWindow = new AssistantActiveDlg(false);
                        if (System.Windows.Forms.DialogResult.OK != regWindow.ShowDialog())
                        {
                            this.Close();
                        }
                        return;
                    }
                    else if (testing_header_code == "JJG 1042-2008" && AssistantLicence.CheckoutLicence(AssistantFeature_E.JJG_1042_2008) == false)
                    {
                        AssistantActiveDlg regWindow = new AssistantActiveDlg(false);
                        if (System.Windows.Forms.DialogResult.OK != regWindow.ShowDialog())
                        {
                            this.Close();
                        }
                        return;
                    }
                    else if (testing_header_code == "IEC 60601-2-26: 2012" && AssistantLicence.CheckoutLicence(AssistantFeature_E.IEC60601_2_26_EEG) == false)
                    {
                        AssistantActiveDlg regWindow = new AssistantActiveDlg(false);
                        if (System.Windows.Forms.DialogResult.OK != regWindow.ShowDialog())
                        {
                            this.Close();
                        }
                        return;
                    }
                }

                // SelectedValue is taken from the bound Id column, so this is the procedure's
                // integer aid as text.
                string testing_master_aid_str = comb_SelectTestMasterName.SelectedValue.ToString();
                string url = general.http_start_location() + "?" +
                "testing_master_aid=" + testing_master_aid_str;

                // DisplayType is cleared before every navigation. The page is only requested when
                // the aid text is numeric.
                HttpServer.DisplayType = "";
                if (general.IsNumeric(testing_master_aid_str) == true)
                {
                    webrowser_select_variable.Navigate(url);
                }
            }
        }
        /// <summary>
        /// Also stores the code in HttpServer.Current_testing_header_Code as a side effect. It
        /// calls ToString on SelectedValue, so a standard must already be selected.
        /// </summary>
        string get_testing_header_code()
        {
            HttpServer.Current_testing_header_Code = comb_testing_header.SelectedValue.ToString();
            return comb_testing_header.SelectedValue.ToString();
        }

        /// <summary>
        /// The designer checks this radio button and hides it, and nothing in this class changes
        /// it, so the selected standard's code is returned. If it were unchecked, the empty string
        /// would make the Navigated query match no procedure.
        /// </summary>
        string get_current_testing_header()
        {
            if (radio_testing_header_YY1079_2008.Checked)
            {
                return get_testing_header_code();
            }
            return "";
        }

        /// <summary>
        /// Applies a full parameter set from the HttpServer strings. Each numeric value is used
        /// only when general.IsNumeric accepts it, and otherwise the local default stands. The
        /// order is: basic signal, pulse width, leads, special waveform, pacing, baseline, drift,
        /// DC offset, input impedance, main output, dynamic range and frequency scan. The
        /// dynamic-range values are read early but applied after the main output is chosen.
        /// </summary>
        public void set_secg_value_stanadard_form()
        {
            //set_secg_value
            decimal decAmplitude = 1;
            if (general.IsNumeric(HttpServer.Amplitude))
            {
                decAmplitude = Convert.ToDecimal(HttpServer.Amplitude);
            }
            decimal decFreqHz = 1;
            if (general.IsNumeric(HttpServer.FrequencyHz))
            {
                decFreqHz = Convert.ToDecimal(HttpServer.FrequencyHz);
            }
            int intFreqBPM = 60;
            if (general.IsNumeric(HttpServer.FrequencyBMP))
            {
                // BPM keeps only the part before the decimal point, and the truncated text is
                // written back to HttpServer. For example, "72.5" becomes "72" and then 72.
                HttpServer.FrequencyBMP = HttpServer.FrequencyBMP.Split(new char[] { '.' })[0];
                intFreqBPM = Convert.ToInt32(HttpServer.FrequencyBMP);
            }
            SetParameter(decAmplitude, decFreqHz, intFreqBPM);


            int intQRS_Duration = 100;
            if (general.IsNumeric(HttpServer.QRS_Duration))
            {
                // QRS duration has no truncation step, so its text must be a whole number for
                // Convert.ToInt32 to accept it.
                intQRS_Duration = Convert.ToInt32(HttpServer.QRS_Duration);
            }
            decimal decPacingAmplitude;
            decPacingAmplitude = 0;
            if (general.IsNumeric(HttpServer.PacingAmplitude))
            {
                decPacingAmplitude = Convert.ToDecimal(HttpServer.PacingAmplitude);
            }
            decimal decPacingDuration = 2.0M;
            if (general.IsNumeric(HttpServer.PacingDuration))
            {
                decPacingDuration = Convert.ToDecimal(HttpServer.PacingDuration);
            }
            string specialwaveformStr = "";
            // Kept in a local because HttpServer.specialwaveform is tested again before the
            // waveform is applied.
            specialwaveformStr = HttpServer.specialwaveform;

            decimal decT_wave = 0.2M;
            if (general.IsNumeric(HttpServer.T_wave))
            {
                decT_wave = Convert.ToDecimal(HttpServer.T_wave);
            }

            //set_Parameter pulse width
            decimal decPulseWidth_ms = 100;
            if (general.IsNumeric(HttpServer.PulseWidth_ms))
            {
                decPulseWidth_ms = Convert.ToDecimal(HttpServer.PulseWidth_ms);
            }
            // Pulse width is applied straight away, before the lead and waveform settings.
            PulseWidth(decPulseWidth_ms);
            //set_Parameter pulse width end. LEAD_E_Type

            if (HttpServer.LEAD_E_Type.Length <= 2)
            {
                // A value of two characters or fewer is taken as one lead name. An unknown value,
                // or the empty string left by set_request_value_to_default, falls to the default
                // branch, which switches every lead off.
                switch (HttpServer.LEAD_E_Type)
                {
                    case "RA":
                        SECGOOutputLeadSelect(LEAD_E.RA);
                        break;
                    case "LA":
                        SECGOOutputLeadSelect(LEAD_E.LA);
                        break;
                    case "LL":
                        SECGOOutputLeadSelect(LEAD_E.LL);
                        break;
                    case "V1":
                        SECGOOutputLeadSelect(LEAD_E.V1);
                        break;
                    case "V2":
                        SECGOOutputLeadSelect(LEAD_E.V2);
                        break;
                    case "V3":
                        SECGOOutputLeadSelect(LEAD_E.V3);
                        break;
                    case "V4":
                        SECGOOutputLeadSelect(LEAD_E.V4);
                        break;
                    case "V5":
                        SECGOOutputLeadSelect(LEAD_E.V5);
                        break;
                    case "V6":
                        SECGOOutputLeadSelect(LEAD_E.V6);
                        break;
                    case "RL":
                        SECGOOutputLeadSelect(LEAD_E.RL);
                        break;
                    default:
                        SECGOOutputLeadSelect(LEAD_E.None);
                        break;
                }
            }
            else
            {
                // A longer value is read as a comma-separated list with exact, case-sensitive
                // matches. "RA,LA,LL" switches on the first three leads. "RA, LA" leaves LA off
                // because of the space. "All" has three letters, so it comes here, matches no
                // token and turns every lead off.
                string[] LEAD_E_Type_Split = HttpServer.LEAD_E_Type.Split(new char[] { ',' });
                bool bRA = false, bLA = false, bLL = false;
                bool bV1 = false, bV2 = false, bV3 = false, bV4 = false, bV5 = false, bV6 = false;
                bool bRL = false;
                for (int i = 0; i < LEAD_E_Type_Split.Length; i++)
                {
                    if (LEAD_E_Type_Split[i] == "RA")
                    {
                        bRA = true;
                    }
                    if (LEAD_E_Type_Split[i] == "LA")
                    {
                        bLA = true;
                    }
                    if (LEAD_E_Type_Split[i] == "LL")
                    {
                        bLL = true;
                    }
                    if (LEAD_E_Type_Split[i] == "V1")
                    {
                        bV1 = true;
                    }
                    if (LEAD_E_Type_Split[i] == "V2")
                    {
                        bV2 = true;
                    }
                    if (LEAD_E_Type_Split[i] == "V3")
                    {
                        bV3 = true;
                    }
                    if (LEAD_E_Type_Split[i] == "V4")
                    {
                        bV4 = true;
                    }
                    if (LEAD_E_Type_Split[i] == "V5")
                    {
                        bV5 = true;
                    }
                    if (LEAD_E_Type_Split[i] == "V6")
                    {
                        bV6 = true;
                    }
                    if (LEAD_E_Type_Split[i] == "RL")
                    {
                        bRL = true;
                    }
                }
                SECGOOutputLeadSelect(bRA, bLA, bLL, bV1, bV2, bV3, bV4, bV5, bV6, bRL);
            }

            // A special waveform is set only when one was supplied. This happens after the leads
            // and before the pacing values.
            if (HttpServer.specialwaveform != "")
            {
                SpecialWaveformSetting(specialwaveformStr);
            }

            // Pacing uses the parsed QRS duration, pacing amplitude, pacing duration and T-wave,
            // with fixed overshoot 0, pacing rate 100 and sync off.
            PaceSetting(intQRS_Duration,
            decPacingAmplitude,
             decPacingDuration,
            decT_wave,
            0M, 100, false);

            //	Test seq.4 checkBaselineTest 1mV amplitude, checkNoise100uV 100(uV) noise added, 60 Hz mains noise.
            bool bBaseline1VCheck = false;
            bool bNoise100uVCheck = false;
            // The check flags count as on only when their text is exactly "1". Any other value,
            // including "", means off.
            if (HttpServer.bBaseline1VCheck == "1")
            {
                bBaseline1VCheck = true;
            }
            if (HttpServer.bNoise100uVCheck == "1")
            {
                bNoise100uVCheck = true;
            }

            decimal dMainsNoiseAmp = (decimal)0.1;
            if (general.IsNumeric(HttpServer.dMainsNoiseAmp))
            {
                dMainsNoiseAmp = Convert.ToDecimal(HttpServer.dMainsNoiseAmp);
            }

            // Mains frequency defaults to 50 Hz. Text that is empty or matches none of the four
            // cases keeps that default.
            bool b50Hz = true;
            bool b60Hz = false;
            bool b80Hz = false;
            bool b100Hz = false;

            if (HttpServer.BaselineSetting50Hz60Hz80Hz100Hz != "")
            {
                switch (HttpServer.BaselineSetting50Hz60Hz80Hz100Hz)
                {
                    case "50Hz":
                        b50Hz = true;
                        b60Hz = false;
                        b80Hz = false;
                        b100Hz = false;
                        break;
                    case "60Hz":
                        b50Hz = false;
                        b60Hz = true;
                        b80Hz = false;
                        b100Hz = false;
                        break;
                    case "80Hz":
                        b50Hz = false;
                        b60Hz = false;
                        b80Hz = true;
                        b100Hz = false;
                        break;
                    case "100Hz":
                        b50Hz = false;
                        b60Hz = false;
                        b80Hz = false;
                        b100Hz = true;
                        break;
                    default:
                        break;
                }
            }

            BaselineSetting(bBaseline1VCheck,
            bNoise100uVCheck, dMainsNoiseAmp, b50Hz, b60Hz, b80Hz, b100Hz);


            bool Linearity_and_Dynamic_Range_Test_Checked = false;
            if (HttpServer.Linearity_and_Dynamic_Range_Test_Checked == "1")
            {
                Linearity_and_Dynamic_Range_Test_Checked = true;
            }

            decimal dLinearity_and_Dynamic_Range_Test_Amplitude = (decimal)1.0;
            if (general.IsNumeric(HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude))
            {
                dLinearity_and_Dynamic_Range_Test_Amplitude = Convert.ToDecimal(HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude);
            }
            decimal dLinearity_and_Dynamic_Range_Test_Frequency = 40;
            if (general.IsNumeric(HttpServer.Linearity_and_Dynamic_Range_Test_Frequency))
            {
                dLinearity_and_Dynamic_Range_Test_Frequency = Convert.ToDecimal(HttpServer.Linearity_and_Dynamic_Range_Test_Frequency);
            }

            bool bAAMIDriftTest_Checked = false;
            if (HttpServer.AAMIDriftTest_Checked == "1")
            {
                bAAMIDriftTest_Checked = true;
            }
            set_AAMIDriftTest(bAAMIDriftTest_Checked);

            bool DCOffset_variable = false;
            if (HttpServer.DCVariable_Checked == "1")
            {
                DCOffset_variable = true;
            }
            bool DCOffset_common_mode = false;
            if (HttpServer.DCCommon_Checked == "1")
            {
                DCOffset_common_mode = true;
            }
            int DCSetting_ValueInt = 0;
            if (general.IsNumeric(HttpServer.DCSetting_Value))
            {
                DCSetting_ValueInt = Convert.ToInt32(HttpServer.DCSetting_Value);
                // The offset is limited to the range -1000 to 1000 before it is applied: "1500"
                // becomes 1000 and "-2000" becomes -1000. The text must be a whole number for
                // Convert.ToInt32.
                if (DCSetting_ValueInt > 1000)
                    DCSetting_ValueInt = 1000;
                if (DCSetting_ValueInt < -1000)
                    DCSetting_ValueInt = -1000;
            }
            DCOffsetSetting(
                DCOffset_variable,
                DCOffset_common_mode,
                DCSetting_ValueInt);

            // Input impedance stays on unless the text is exactly "0", so the cleared value ""
            // leaves it on.
            bool bInputImpedance_Checked = true; 
            if (HttpServer.bInputImpedance_Checked == "0")
            {
                bInputImpedance_Checked = false; 
            }
            InputImpedanceSetting(bInputImpedance_Checked);


            // The output is chosen by its enum name. Any other text, including "", leaves the main
            // output as it was, which after the reset at the start of Navigated is the simulator's
            // reset state.
            switch (HttpServer.MAIN_OUTPUT_SELECT)
            {
                case "OFF":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
                    break;
                case "SINE":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
                    break;
                case "TRIANGLE":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);
                    break;
                case "SQUARE":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SQUARE);
                    break;
                case "RECTANGLE_PULSE":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);
                    break;
                case "TRIANGLE_PULSE":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);
                    break;
                case "EXPONENTIAL":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.EXPONENTIAL);
                    break;
                case "ECG_2_27":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
                    break;
                case "SPECIAL":
                    SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SPECIAL);
                    break;
                default:

                    break;
            }



            //m2:201.7.9.2.15(b)
            DynamicTestSetting(Linearity_and_Dynamic_Range_Test_Checked, dLinearity_and_Dynamic_Range_Test_Amplitude,
                dLinearity_and_Dynamic_Range_Test_Frequency);

            //m2:201.7.9.2.15(a)
            bool bScanEnable = false;
            if (HttpServer.bScanEnable == "1")
            {
                bScanEnable = true;
            }
            // Scan defaults are 0.67 to 150 over a duration of 30, the same values
            // SECGResetDefault uses.
            decimal dStartFreq = (decimal)0.67;
            if (general.IsNumeric(HttpServer.dStartFreq))
            {
                dStartFreq = Convert.ToDecimal(HttpServer.dStartFreq);
            }
            decimal dStopFreq = 150;
            if (general.IsNumeric(HttpServer.dStopFreq))
            {
                dStopFreq = Convert.ToDecimal(HttpServer.dStopFreq);
            }
            decimal dDuration = 30;
            if (general.IsNumeric(HttpServer.dDuration))
            {
                dDuration = Convert.ToDecimal(HttpServer.dDuration);
            }
            FreqScan(bScanEnable, dStartFreq, dStopFreq, dDuration);
        
        }

        /// <summary>
        /// Acts only when HttpServer.actiontype is "WindowOpenTesting". It resets the simulator,
        /// applies the basic signal and pulse width, minimises this form and looks up the procedure
        /// by aid, language and standard. If no row is found, a message is shown and the method
        /// stops with those first values already applied. Otherwise it opens the run window and
        /// branches on windows_form_type_aid: "1" applies the full parameter set, "3" runs the
        /// auto-pacing dialog, and every value other than "1" also goes through the aid-specific
        /// cases below.
        /// </summary>
        void webrowser_select_variable_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (HttpServer.actiontype != "WindowOpenTesting")
            {
                return;
            }

            // The reset comes before any value is written, so settings from the previous procedure
            // do not carry over.
            set_to_initail_value();

            //set_secg_value
            decimal decAmplitude = 1;
            if (general.IsNumeric(HttpServer.Amplitude))
            {
                decAmplitude = Convert.ToDecimal(HttpServer.Amplitude);
            }
            decimal decFreqHz = 1;
            if (general.IsNumeric(HttpServer.FrequencyHz))
            {
                decFreqHz = Convert.ToDecimal(HttpServer.FrequencyHz);
            }
            int intFreqBPM = 60;
            if (general.IsNumeric(HttpServer.FrequencyBMP))
            {
                // Same truncation as in set_secg_value_stanadard_form: "72.5" becomes 72.
                HttpServer.FrequencyBMP = HttpServer.FrequencyBMP.Split(new char[] { '.' })[0];
                intFreqBPM = Convert.ToInt32(HttpServer.FrequencyBMP);
            }


            int intQRS_Duration = 100;
            if (general.IsNumeric(HttpServer.QRS_Duration))
            {
                intQRS_Duration = Convert.ToInt32(HttpServer.QRS_Duration);
            }
            decimal decPacingAmplitude;
            decPacingAmplitude = 0;
            if (general.IsNumeric(HttpServer.PacingAmplitude))
            {
                decPacingAmplitude = Convert.ToDecimal(HttpServer.PacingAmplitude);
            }


            SetParameter(decAmplitude, decFreqHz, intFreqBPM);

            string specialwaveformStr = "";
            specialwaveformStr = HttpServer.specialwaveform;

            //set_Parameter pulse width
            decimal decPulseWidth_ms = 100;
            if (general.IsNumeric(HttpServer.PulseWidth_ms))
            {
                decPulseWidth_ms = Convert.ToDecimal(HttpServer.PulseWidth_ms);
            }
            PulseWidth(decPulseWidth_ms);
            //set_Parameter pulse width end. LEAD_E_Type

            decimal T_wave = 0.2M;
            // This local bool hides the form's DialogResult property inside this method. It is
            // still false at the check below, so every pass that gets there creates a run window.
            bool DialogResult = false;
            this.WindowState = FormWindowState.Minimized;

            string testing_master_aid = HttpServer.testing_master_aid;
            int testing_master_aid_int;
            // TryParse leaves 0 when the text is not a number, so a non-numeric aid queries aid=0
            // and leads to the error message.
            int.TryParse(testing_master_aid, out testing_master_aid_int);
            string language_code = general.get_current_language_code_for_db();
            string testing_header_code = get_current_testing_header();
            
            // The aid is placed in the query as an integer. Language and standard code are quoted
            // through sql_text.
            string SQLcommand = " select * from testing_master " +
                             " where aid=" + testing_master_aid_int +
                             " and language_code='" + sql_text(language_code) + "' " +
                             " and testing_header_code='" + sql_text(testing_header_code) + "' ";
            DataView DV = DBfunc.db_getDV(SQLcommand);

            if (DV.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("system error=638502");
                return;
            } 

            if (DialogResult == false)
            {
                // The run window starts at the 20 mm display setting with a T-wave of 0.2.
                RunForm = new ProcedureFormRun_eJet(this, DISPLAY.D20MM, T_wave);
                RunForm.Show();

                // Follows the saved checkbox. The hidden state combines minimised, zero opacity
                // and no taskbar button, so the window stays open but cannot be seen.
                if (chk_show_RunResultForm.Checked == true)
                {
                    RunForm.WindowState = FormWindowState.Normal;
                    RunForm.Opacity = 100;
                    RunForm.ShowInTaskbar = true;
                }
                else
                {
                    RunForm.WindowState = FormWindowState.Minimized;
                    RunForm.Opacity = 0;
                    RunForm.ShowInTaskbar = false;
                }
            }  

            // Type "1" procedures take every parameter from the HttpServer strings.
            if (DBfunc.DBNull_str(DV[0]["windows_form_type_aid"]) == "1")
            {
                set_secg_value_stanadard_form();   
            }

            // Type "3" resets the simulator, switches on the leads listed in the first row of
            // testing_auto_pacing_lead_setting (comma-separated, matched exactly), then runs the
            // auto-pacing dialog modally. If there is no such row, the leads stay off after the
            // reset.
            if (DBfunc.DBNull_str(DV[0]["windows_form_type_aid"]) == "3")
            {
                DialogResult = true;

                set_to_initail_value();
                string testing_master_aid_str = HttpServer.testing_master_aid;
                int testing_master_aid_str_int;
                int.TryParse(testing_master_aid_str, out testing_master_aid_str_int);

                SQLcommand = " select * from testing_auto_pacing_lead_setting where testing_master_aid=" + testing_master_aid_str_int + "   ";
                DataView TAPLSDV = DBfunc.db_getDV(SQLcommand);
                if (TAPLSDV.Count > 0)
                {
                    string[] LEAD_E_Type_Split = DBfunc.DBNull_str(TAPLSDV[0]["LEAD_E"]).Split(new char[] { ',' });
                    bool bRA = false, bLA = false, bLL = false;
                    bool bV1 = false, bV2 = false, bV3 = false, bV4 = false, bV5 = false, bV6 = false;
                    bool bRL = false;
                    for (int i = 0; i < LEAD_E_Type_Split.Length; i++)
                    {
                        if (LEAD_E_Type_Split[i] == "RA")
                        {
                            bRA = true;
                        }
                        if (LEAD_E_Type_Split[i] == "LA")
                        {
                            bLA = true;
                        }
                        if (LEAD_E_Type_Split[i] == "LL")
                        {
                            bLL = true;
                        }
                        if (LEAD_E_Type_Split[i] == "V1")
                        {
                            bV1 = true;
                        }
                        if (LEAD_E_Type_Split[i] == "V2")
                        {
                            bV2 = true;
                        }
                        if (LEAD_E_Type_Split[i] == "V3")
                        {
                            bV3 = true;
                        }
                        if (LEAD_E_Type_Split[i] == "V4")
                        {
                            bV4 = true;
                        }
                        if (LEAD_E_Type_Split[i] == "V5")
                        {
                            bV5 = true;
                        }
                        if (LEAD_E_Type_Split[i] == "V6")
                        {
                            bV6 = true;
                        }
                        if (LEAD_E_Type_Split[i] == "RL")
                        {
                            bRL = true;
                        }
                    }
                    SECGOOutputLeadSelect(bRA, bLA, bLL, bV1, bV2, bV3, bV4, bV5, bV6, bRL);
                }

                AutocyclePacing AutocyclePacingForm;
                // The aid is converted with Convert.ToInt32 here, not TryParse, so the text must
                // be numeric on this path. The simulator form is passed through the SECG property
                // before the dialog is shown.
                AutocyclePacingForm = new AutocyclePacing(Convert.ToInt32(HttpServer.testing_master_aid),
                    this);
                AutocyclePacingForm.SECG = formSECG;
                AutocyclePacingForm.ShowDialog();
                // ShowDialog has returned by this point, and the dialog is closed explicitly.
                AutocyclePacingForm.Close();
            }

            // Every type other than "1", type "3" included, goes on to the aid-specific cases.
            // Aids without a case are left with only what has already been applied.
            if (DBfunc.DBNull_str(DV[0]["windows_form_type_aid"]) != "1")
            {

                switch (HttpServer.testing_master_aid)
                {
                    // Aid "1" uses lead LA and the 2-27 ECG output. Its T-wave is read directly
                    // from HttpServer.T_wave, without the IsNumeric fallback used elsewhere,
                    // before the pacing values are applied.
                    case "1":
                        SECGOOutputLeadSelect(LEAD_E.LA);

                        SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
                        T_wave = Convert.ToDecimal(HttpServer.T_wave);
                        PaceSetting(intQRS_Duration,
                            decPacingAmplitude, 2, T_wave, 0M, 100, false);

                        break;
                    // Aid "2" switches the output off, selects lead LA, and then lets
                    // SpecialWaveformSetting select the special output with the named waveform.
                    case "2": // 暴風測試-高頻
                        SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
                        SECGOOutputLeadSelect(LEAD_E.LA);
                        SpecialWaveformSetting(specialwaveformStr);
                        break;
                    // Aid "3" resets the simulator and sets lead LA, 1 amplitude, 1 Hz, 80 BPM,
                    // the default pacing values and the 2-27 ECG output. It then runs its dialog
                    // modally, and afterwards switches the output off and resets again, so the
                    // simulator is not left generating.
                    case "3": // 201.7.9.2.9 定心性測試
                        DialogResult = true;

                        set_to_initail_value();
                        LEAD_E lead = LEAD_E.LA;
                        SECGOOutputLeadSelect(lead);
                        SetParameter(1, 1, 80);
                        SetParameterPacing(
                            100,
                            0,
                            2,
                            (decimal)0.2,
                            0,
                            60,
                            true,
                            false,
                            false,
                            true);
                        SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
                        {
                            string BPM_range_type = HttpServer.BPM_range_type; // inner_span_60_220 or outer_span_55_100_160_225
                            // With bpm fixed at 3, the chain below skips "< 0" and "< 2" and stops
                            // at "< 4", so the dialog gets the 10 mm display.
                            double bpm = 3;
                            DISPLAY NEW_DISPLAY = DISPLAY.D20MM;
                            if (bpm < 0)
                            {
                                NEW_DISPLAY = DISPLAY.D10MM;
                            }
                            else if (bpm < 2)
                            {
                                NEW_DISPLAY = DISPLAY.D20MM;
                            }
                            else if (bpm < 4)
                            {
                                NEW_DISPLAY = DISPLAY.D10MM;
                            }
                            else
                            {
                                NEW_DISPLAY = DISPLAY.D4MM;
                            }

                            RunDlg201_7_9_2_9_101b_5 aForm = new RunDlg201_7_9_2_9_101b_5(this,
                                BPM_range_type,
                                NEW_DISPLAY);
                            // Point is a struct, so this is a copy. Changing its Y places the
                            // dialog at the simulator's X and at Y 35 without moving the
                            // simulator.
                            System.Drawing.Point nNewPoint = formSECG.Location;
                            nNewPoint.Y = 35;
                            aForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            aForm.Location = nNewPoint;

                            aForm.ShowDialog();
                            aForm.Dispose();
                        }

                        //執行数据：201.7.9.2.9
                        SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
                        set_to_initail_value();

                        break; //case "3":
                    // Aid "4" follows the same steps as aid "3", but with a T-wave of 0.0. The
                    // dialog receives the special waveform name instead of the BPM range type.
                    case "4": // 201.7.9.2.9 斜率測試
                        DialogResult = true;

                        set_to_initail_value();
                        // The variable lead was declared in case "3", and all switch sections
                        // share one scope, so it is reused here and assigned before use.
                        lead = LEAD_E.LA;
                        SECGOOutputLeadSelect(lead);
                        SetParameter(1, 1, 80);
                        SetParameterPacing(
                            100,
                            0,
                            2,
                            (decimal)0.0,
                            0,
                            60,
                            true,
                            false,
                            false,
                            true);
                        SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
                        {
                            // With bpm fixed at 1, the chain stops at "< 2", so this dialog gets
                            // the 20 mm display.
                            double bpm = 1;
                            DISPLAY NEW_DISPLAY = DISPLAY.D20MM;
                            if (bpm < 0)
                            {
                                NEW_DISPLAY = DISPLAY.D10MM;
                            }
                            else if (bpm < 2)
                            {
                                NEW_DISPLAY = DISPLAY.D20MM;
                            }
                            else if (bpm < 4)
                            {
                                NEW_DISPLAY = DISPLAY.D10MM;
                            }
                            else
                            {
                                NEW_DISPLAY = DISPLAY.D4MM;
                            }

                            RunDlg201_7_9_2_9_101b_6 aForm = new RunDlg201_7_9_2_9_101b_6(this,
                                specialwaveformStr,
                                NEW_DISPLAY);

                            System.Drawing.Point nNewPoint = formSECG.Location;
                            nNewPoint.Y = 35;
                            aForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            aForm.Location = nNewPoint;

                            aForm.ShowDialog();
                            aForm.Dispose();
                        }

                        //執行数据：201.7.9.2.9
                        SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
                        set_to_initail_value();

                        break;//case "4":
                    // Aid "167" resets the simulator, selects the 600 mV ramp as the special
                    // output and runs its dialog at the 4 mm display. Afterwards it switches the
                    // output off and resets.
                    case "167": // YY1079 4.2.8.1 诱 发测试
                        DialogResult = true;

                        set_to_initail_value();

                        Ramp600Setting();


                        RunDlgYY1079_4_2_8_1 aForm1 = new RunDlgYY1079_4_2_8_1(this,
                            DISPLAY.D4MM);

                        System.Drawing.Point nNewPoint1 = formSECG.Location;
                        nNewPoint1.Y = 35;
                        aForm1.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                        aForm1.Location = nNewPoint1;
                        aForm1.ShowDialog();
                        aForm1.Dispose();

                        //執行数据：YY1079_4_2_8_1
                        SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
                        set_to_initail_value();
                        break;
                    default:
                        break;
                }



            }
        }

        /// <summary>
        /// Runs after FormClosing. It clears the two HttpServer mode strings, restores every
        /// simulator default, recomputes the graph scale for the restored settings and enables the
        /// three assistant buttons on the simulator form again.
        /// </summary>
        void ProcedureForm_eJet_FormClosed(object sender, FormClosedEventArgs e)
        {
            HttpServer.DisplayType = "";
            HttpServer.actiontype = "";
            SECGResetDefault();
            formSECG.UpdateGraphScale(formSECG, null);
            //for reopen
            formSECG.btnAssistant.Enabled = true;
            formSECG.btnAssistant2.Enabled = true;
            formSECG.btnAssistant3.Enabled = true;
        }

        /// <summary>
        /// Blanks every parameter string so that the next read falls back to its default through
        /// the IsNumeric and "1" checks. It sets every blink flag and ResetGlobalRunningTime to "0"
        /// and clears GoToProcedure and the count-up fields. It is called before each navigation
        /// and when the form is closing.
        /// </summary>
        public void set_request_value_to_default()
        {
            HttpServer.DisplayType = "";
            HttpServer.actiontype = "";
            HttpServer.LEAD_E_Type = "";
            HttpServer.MAIN_OUTPUT_SELECT = "";

            HttpServer.Amplitude = ""; //decAmplitude
            HttpServer.FrequencyHz = ""; //decFreqHz
            HttpServer.FrequencyBMP = ""; //intFreqBPM

            //SetParameterPacing
            HttpServer.QRS_Duration = ""; // intQRS_Duration
            HttpServer.PacingAmplitude = ""; // decPacingAmplitude
            HttpServer.T_wave = ""; // decT_wave


            //set_Parameter pulse width
            HttpServer.specialwaveform = ""; //specialwaveformStr
            HttpServer.PulseWidth_ms = ""; //decPulseWidth_ms
            HttpServer.bBaseline1VCheck = "";
            HttpServer.bNoise100uVCheck = "";
            HttpServer.dMainsNoiseAmp = "";
            HttpServer.BaselineSetting50Hz60Hz80Hz100Hz = "";

            HttpServer.AAMIDriftTest_Checked = ""; //bAAMIDriftTest_Checked

            HttpServer.Linearity_and_Dynamic_Range_Test_Checked = ""; //Linearity_and_Dynamic_Range_Test_Checked
            HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude = ""; //dLinearity_and_Dynamic_Range_Test_Amplitude
            HttpServer.Linearity_and_Dynamic_Range_Test_Frequency = ""; //dLinearity_and_Dynamic_Range_Test_Frequency
            //DC Offset m2:201.7.9.2.14(a)
            HttpServer.DCVariable_Checked = "";
            HttpServer.DCCommon_Checked = "";
            HttpServer.DCSetting_Value = "";
            //雜訊與雜散
            HttpServer.bInputImpedance_Checked = "";


            // Blink flags are reset to "0", not to the empty string used for the values.
            HttpServer.LEAD_E_Type_if_Blink = "0";
            HttpServer.MAIN_OUTPUT_SELECT_if_Blink = "0";
            HttpServer.Amplitude_if_Blink = "0";
            HttpServer.FrequencyHz_if_Blink = "0";
            HttpServer.FrequencyBMP_if_Blink = "0";
            HttpServer.QRS_Duration_if_Blink = "0";
            HttpServer.PacingAmplitude_if_Blink = "0";
            HttpServer.T_wave_if_Blink = "0";
            HttpServer.specialwaveform_if_Blink = "0";
            HttpServer.PulseWidth_ms_if_Blink = "0";
            HttpServer.bBaseline1VCheck_if_Blink = "0";
            HttpServer.Linearity_and_Dynamic_Range_Test_Checked_if_Blink = "0";
            HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude_if_Blink = "0";
            HttpServer.Linearity_and_Dynamic_Range_Test_Frequency_if_Blink = "0";
            HttpServer.bNoise100uVCheck_if_Blink = "0";
            HttpServer.dMainsNoiseAmp_if_Blink = "0";
            HttpServer.BaselineSetting50Hz60Hz80Hz100Hz_if_Blink = "0";
            HttpServer.AAMIDriftTest_Checked_if_Blink = "0";
            HttpServer.DCVariable_Checked_if_Blink = "0";
            HttpServer.DCCommon_Checked_if_Blink = "0";
            HttpServer.DCSetting_Value_if_Blink = "0";
            HttpServer.bInputImpedance_Checked_if_Blink = "0";

            //m2:201.7.9.2.10
            HttpServer.PacingDuration = ""; //decPacingDuration
            HttpServer.PacingDuration_if_Blink = "0";

            //m2:201.7.9.2.15(a)
            HttpServer.bScanEnable = "";
            HttpServer.dStartFreq = "";
            HttpServer.dStopFreq = "";
            HttpServer.dDuration = "";

            HttpServer.bScanEnable_if_Blink = "0";
            HttpServer.dStartFreq_if_Blink = "0";
            HttpServer.dStopFreq_if_Blink = "0";
            HttpServer.dDuration_if_Blink = "0";

            HttpServer.GoToProcedure = "";


            HttpServer.CountUpTimerAndClickToGoProcedure_if_show = "";
            HttpServer.CountUpTimerAndClickToGoProcedure_go_to_procedure = "";

            HttpServer.ResetGlobalRunningTime = "0";


            // Each self-defined parameter is blanked in place, so the list keeps its length.
            for (int i = 0; i < HttpServer.SelfDefineParameter.Count; i++)
            {
                HttpServer.SelfDefineParameter[i] = "";
            }
            
        }

        /// <summary>
        /// Hands the reset to the simulator form. The procedure flows call it before applying new
        /// values and again after their dialogs close.
        /// </summary>
        public void set_to_initail_value()
        {
            formSECG.Reset(true);
        }

        /// <summary>
        /// "JJG_Hysteresis" is handled on its own, with a label in the UI culture's language. Any
        /// other name is looked up in arraystrSpecialWaveform. Indexes 1 to 10 give IEC227W
        /// waveform index-1, and indexes 12 and up give IEC251W waveform index-12. For example,
        /// "AAMI 4B - IEC B2" at index 8 gives 7, and "CAL50000 (10mVpp)" at index 17 gives 5. An
        /// unknown name or a header (index 0 or 11) leaves the waveform number and set unchanged,
        /// but its text still becomes the label and the special output is still selected.
        /// </summary>
        public void SpecialWaveformSetting(string strSpecialWaveform)
        {
            if (strSpecialWaveform == "JJG_Hysteresis")
            {
                formSECG.SpecialWaveForm = "JJG_Hysteresis";
                if ("zh-Hans" == System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
                {//简体中文
                    formSECG.SelectedSpecialWaveform.Text = "JJG滞后测试信号";
                }
                else if ("zh-Hant" == System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
                {//繁体中文
                    formSECG.SelectedSpecialWaveform.Text = "JJG滯後測試信號";
                }
                else
                {//en-US
                    formSECG.SelectedSpecialWaveform.Text = "JJG Hysteresis Signal";
                }
                // checkMainOutput follows the order of MAIN_OUTPUT_SELECT, as in
                // SECGMainOutputEnable, so the enum value picks the SPECIAL output.
                formSECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked = true;
                formSECG.Change();
                return;
            }


            int intSpecialWaveformIndex = 0;
            for (int i = 0; i < arraystrSpecialWaveform.Length; i++)
            {
                // The loop runs to the end without breaking. With the unique names in the array,
                // the result is the single matching index, or 0 when nothing matches.
                if (strSpecialWaveform.Equals(arraystrSpecialWaveform[i])) { intSpecialWaveformIndex = i; }
            }
            if (0 < intSpecialWaveformIndex && intSpecialWaveformIndex < 11)
            {
                formSECG.SpecialWaveFormNo = intSpecialWaveformIndex - 1;
                formSECG.SpecialWaveForm = "IEC227W";
            }
            if (11 < intSpecialWaveformIndex)
            {
                formSECG.SpecialWaveFormNo = intSpecialWaveformIndex - 12;
                formSECG.SpecialWaveForm = "IEC251W";
            }
            formSECG.SelectedSpecialWaveform.Text = strSpecialWaveform;
            formSECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Select();
            // Change runs after both the waveform fields and the output selection have been set.
            formSECG.Change();
        }

        /// <summary>
        /// Selects the 600 mV ramp by key and label, checks the special output, then calls Change
        /// once all three are set, in the same order as the hysteresis branch of
        /// SpecialWaveformSetting.
        /// </summary>
        public void Ramp600Setting()
        {
            formSECG.SpecialWaveForm = "YY1079_600Ramp";
            formSECG.SelectedSpecialWaveform.Text = "YY1079 600mV Ramp";
            formSECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.SPECIAL].Checked = true;
            formSECG.Change();
        }
        /// <summary>
        /// Builds the sequence window and sizes its text boxes first. If no procedure is selected,
        /// or no row is found for the current language, the window is returned without being shown.
        /// Otherwise the procedure name becomes the title and its stored sequence text the body.
        /// </summary>
        ShowSetting show_testing_sequence()
        { 
            ShowSetting testSeqForm = new ShowSetting(this);
            testSeqForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeqForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeqForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeqForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // A standard with no procedures leaves nothing selected: the window is returned unshown.
            if (comb_SelectTestMasterName.SelectedValue == null)
            {
                return testSeqForm;
            }
            string testing_master_aid_str = comb_SelectTestMasterName.SelectedValue.ToString();

            // The aid comes from the integer Id column of the bound table, so it is a number when
            // placed in the query.
            string SQLcommand = " select * from testing_master where aid=" + testing_master_aid_str + " and language_code='" + sql_text(general.get_current_language_code_for_db()) + "' ";
            DataView DV = DBfunc.db_getDV(SQLcommand);
            if (DV.Count <= 0)
            {
                return testSeqForm;
            }

            testSeqForm.tboxSECGConfigTitle.Text = DBfunc.DBNull_str(DV[0]["testing_name"]);
            string strTestSeq = DBfunc.DBNull_str(DV[0]["testing_sequence"]);
            // Stored line feeds become CRLF pairs so the multiline text box breaks lines. Eight
            // more pairs are added at the end of the text.
            strTestSeq = strTestSeq.Replace("\n", "\r\n");
            testSeqForm.tboxSECGConfig.Text = strTestSeq + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n";

            testSeqForm.Show();
            return testSeqForm;
        }
        /// <summary>
        /// The previous window is closed before a new one is made, so at most one is tracked. A
        /// window returned unshown is still stored.
        /// </summary>
        void btn_testing_sequence_Click(object sender, EventArgs e)
        {
            if (m_TestSeqForm != null)
            {
                m_TestSeqForm.Close();
                m_TestSeqForm = null;
            }

            m_TestSeqForm = show_testing_sequence();
        }

        private void Load_language()
        {
            // Uses the database language code, not the UI culture. Codes other than the three
            // listed keep the designer texts.
            switch (language_code)
            {
                case "en-US":
                    group_testing_header_select.Text = "Select Document";
                    group_test_value_select.Text = "Parameter Setting";
                    btn_testing_sequence.Text = "Testing Sequence";
                    chk_show_RunResultForm.Text = "Show Running Parameter Form";
                    break;
                case "zh-CN":
                    group_testing_header_select.Text = "测试操作标准选择";
                    group_test_value_select.Text = "参数设定";
                    btn_testing_sequence.Text = "测试步骤";
                    chk_show_RunResultForm.Text = "显示测试参数窗口";
                    break;
                case "zh-TW":
                    group_testing_header_select.Text = "測試操作標準選擇";
                    group_test_value_select.Text = "參數設定";
                    btn_testing_sequence.Text = "測試步驟";
                    chk_show_RunResultForm.Text = "顯示測試參數視窗";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the reference so the next button click does not try to close a window that is
        /// already gone.
        /// </summary>
        public void TestSeqFormClosed()
        {
            m_TestSeqForm = null;
        }

        /// <summary>
        /// Stores the new standard's code and copies its displayed name to the hidden radio button.
        /// It then reloads the procedure list, which selects the first procedure and sends the
        /// browser to it. A standard must be selected, because SelectedValue is read with ToString.
        /// </summary>
        void comb_testing_header_SelectedIndexChanged(object sender, EventArgs e)
        {
            HttpServer.Current_testing_header_Code = comb_testing_header.SelectedValue.ToString();
            radio_testing_header_YY1079_2008.Text = comb_testing_header.Text.ToString();
            load_comb_SelectTestMasterName();
        }

        /// <summary>
        /// Switches the output off, clears the HttpServer strings and resets the simulator. The
        /// FormClosed handler then applies the full defaults on top.
        /// </summary>
        void ProcedureForm_eJet_FormClosing(object sender, FormClosingEventArgs e)
        {
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_request_value_to_default();
            set_to_initail_value();
        }
        /// <summary>
        /// Runs before every page load. It closes a live run window, switches the output off,
        /// blanks the HttpServer values that the Navigated handler reads and resets the simulator,
        /// so no earlier procedure's settings or window remain.
        /// </summary>
        void webrowser_select_variable_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (RunForm != null && RunForm.IsDisposed == false)
            {
                RunForm.Close();
            }
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_request_value_to_default();
            set_to_initail_value();
        }
        /// <summary>
        /// Shows or hides a live run window the same way the Navigated handler does, then saves the
        /// choice. An unchecked box is saved as an empty value, which
        /// initial_chk_show_RunResultForm reads back as unchecked because only 'Y' counts as
        /// checked.
        /// </summary>
        void chk_show_RunResultForm_CheckedChanged(object sender, EventArgs e)
        {
            if (RunForm != null && RunForm.IsDisposed == false)
            {
                if (chk_show_RunResultForm.Checked == true)
                {
                    RunForm.WindowState = FormWindowState.Normal;
                    RunForm.Opacity = 100;
                    RunForm.ShowInTaskbar = true;
                }
                else
                {
                    RunForm.WindowState = FormWindowState.Minimized;
                    RunForm.Opacity = 0;
                    RunForm.ShowInTaskbar = false;
                }
            }

            string SQLcommand = "";
            if (chk_show_RunResultForm.Checked == true)
            {
                SQLcommand = " update ProcedureFromInitial set store_value='Y' where aid=1 ";
            }
            else
            {
                SQLcommand = " update ProcedureFromInitial set store_value='' where aid=1 ";
            }
            DBfunc.DB_doCommand(SQLcommand);
        }
        #endregion


    
    }
}
