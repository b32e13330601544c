/*
 * Runs a timed sweep through every combination of checked options, writing each one to the
 * simulator screen in SECG. Each ECGParameter is a row of option check boxes whose counter acts as
 * one wheel of an odometer. FindNextSettingReturnTrueIfLast turns the wheels with row 0 fastest,
 * and each T1 tick applies the current combination through ChangeSettingsOnMainScreen. CT is fixed
 * at construction and picks the rows LoadECGParameters builds and the SECG controls they drive.
 * Stop and Continue pause with the output off and then restore it. The step buttons move one
 * combination while paused, using the green highlight as their position, and export writes the
 * combinations to a text file.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FormControlEx;
using ProcedureLib;
using eJetMicro2CSharp;


#region ECGParameter Class

namespace SingleChannelECG
{
    public partial class AutocyclePacing : Form
    {
        //===========ECGParameter=========//
        private class ECGParameter
        {
            /// <summary>
            /// Row caption, shown in the label and written as a column header by the export.
            /// </summary>
            public string name;
            /// <summary>
            /// Number of options in the row. The constructors create this many check boxes, and
            /// NoSelectionMade and PutOnScreen loop up to it.
            /// </summary>
            public int length;
            /// <summary>
            /// Option values of a numeric row, read by CurrentSelectionD. Only the numeric
            /// constructor fills it.
            /// </summary>
            public decimal[] values;
            /// <summary>
            /// Option texts of a text row, read by CurrentSelectionS and compared against literal
            /// strings in ChangeSettingsOnMainScreen and the export. Only the text constructor
            /// fills it.
            /// </summary>
            public string[] settings;
            public string units;
            /// <summary>
            /// Index of the option the sweep is on. While FindNextSettingReturnTrueIfLast scans, it
            /// can briefly equal Selection.Length, one past the end. IsEndOfLine catches that value
            /// before any box is read at it.
            /// </summary>
            public int counter;
            /// <summary>
            /// Highest checked index of the row, filled by GetParameterMAXPoint for the backward
            /// step.
            /// </summary>
            public int counter_MAX;
            /// <summary>
            /// Lowest checked index of the row, filled by GetParameterMINPoint. It is the same
            /// position the sweep wraps back to.
            /// </summary>
            public int counter_MIN;
            /// <summary>
            /// Caption label. PutOnScreen places it on the form itself, not inside panel1.
            /// </summary>
            public Label L;
            /// <summary>
            /// One check box per option, in the same order as values or settings. Checked marks an
            /// option as part of the sweep. A LightGreen BackColor marks the option last applied,
            /// and several methods read that colour back as position state.
            /// </summary>
            public CheckBox[] Selection;
            /// <summary>
            /// Horizontal pixel step between this row's boxes inside panel1.
            /// </summary>
            public int Spacing;
            /// <summary>
            /// Set to "Numerical" or "Text" by whichever constructor built the row.
            /// </summary>
            public string Type;

            /// <summary>
            /// Constructor for numerical settings
            /// </summary>
            /// <param name="name"></param>
            /// <param name="length"></param>
            /// <param name="values"></param>
            /// <param name="units"></param>
            public ECGParameter(
                string name,
                int length,
                decimal[] values,
                string units
                )
            {
                this.name = name;
                this.length = length;
                this.values = new decimal[length];
                this.values = values;
                this.units = units;
                L = new Label();
                L.Text = name;

                // The display format depends only on the first value: if it is below 1, every box
                // shows one decimal place. Pacing durations start at 0.1, giving "0.1", "0.5",
                // "1.0" and "2.0 ms". Pacing amplitudes start at 2, giving whole numbers such as
                // "-700 mV". Overshoot times start at 0, so they also get one decimal, ending in
                // "100.0 ms (Method A)".
                string FM = "0";
                if (values[0] < 1)
                    FM = "0.0";


                // The boxes are created here, but only PutOnScreen positions them and adds them to
                // a container.
                Selection = new CheckBox[length];
                for (int e = 0; e < length; e++)
                {
                    Selection[e] = new CheckBox();
                    CheckBox C = Selection[e];
                    // Every box starts unchecked; LoadECGParameters checks the defaults for each
                    // cycle type afterwards.
                    C.Checked = false;
                    // The box caption is also what the export writes for this option, so changing
                    // the format changes the exported file as well.
                    C.Text = values[e].ToString(FM);
                    C.Size = new Size(50, 20);
                    // Only the last box carries the unit text, so it is widened from 50 to 70
                    // pixels to fit. For example, the AHR heart-rate row ends in "350 bpm".
                    if (e == length - 1) //Units to last selectrion
                    {
                        C.Text = C.Text + " " + units;
                        C.Size = new Size(70, 20);
                    }


                }

                // Equals the 50-pixel box width, so PutOnScreen lays numeric boxes edge to edge.
                Spacing = 50;
                Type = "Numerical";
            }
            /// <summary>
            /// Constructor for Text Settings
            /// </summary>
            /// <param name="name"></param>
            /// <param name="length"></param>
            /// <param name="settings"></param>
            public ECGParameter(
                string name,
                int length,
                string[] settings
                )
            {
                // Text rows keep no numeric values, so CurrentSelectionD must not be called on
                // them. Their strings are what ChangeSettingsOnMainScreen and the export compare.
                this.name = name;
                L = new Label();
                L.Text = name;
                this.length = length;
                this.settings = new string[length];
                this.settings = settings;

                Selection = new CheckBox[length];
                for (int e = 0; e < length; e++)
                {
                    Selection[e] = new CheckBox();
                    CheckBox C = Selection[e];
                    C.Checked = false;
                    C.Text = settings[e];
                    // Wider boxes for longer captions. With Spacing set to 150, PutOnScreen leaves
                    // 10 pixels between them.
                    C.Size = new Size(140, 20);
                }
                Spacing = 150;
                Type = "Text";
            }


            /// <summary>
            /// Value of the option at counter. Only numeric rows fill values, so call this on
            /// numeric rows only.
            /// </summary>
            public decimal CurrentSelectionD()
            {
                return values[counter];
            }
            /// <summary>
            /// Text of the option at counter. Only text rows fill settings.
            /// </summary>
            public string CurrentSelectionS()
            {
                return settings[counter];
            }
            /// <summary>
            /// True when the option at counter is checked. counter must be below Selection.Length,
            /// which is why FindNextSettingReturnTrueIfLast tests IsEndOfLine first and resets
            /// before calling this.
            /// </summary>
            public bool IsSelected()
            {
                return Selection[counter].Checked;
            }
            /// <summary>
            /// True only at the one-past-end position, Selection.Length. The sweep uses it to wrap
            /// the row and carry into the next one.
            /// </summary>
            public bool IsEndOfLine()
            {
                if (counter == Selection.Length)
                    return true;
                return false;
            }
        }
        #endregion
        //===========ECGParameter=========//

        ProcedureForm_eJet m_Parent_eJet = null;

        /// <summary>
        /// Simulator screen that each combination writes to. No constructor here assigns it, so it
        /// must be set before Start, Stop, Continue, Close or the step buttons run; all of them
        /// dereference it.
        /// </summary>
        public SingleChannelECG SECG = null;
        /// <summary>
        /// Fires NextSetting once per interval while a run is active. Its Enabled flag is also how
        /// Timer_check tells whether a run is going.
        /// </summary>
        System.Windows.Forms.Timer T1;
        /// <summary>
        /// Number of combinations applied so far. It is incremented inside
        /// ChangeSettingsOnMainScreen and compared with TotalTests on each tick.
        /// </summary>
        int TestsDone; 
        /// <summary>
        /// Product of the checked-box counts of all rows, computed at Start and at export.
        /// </summary>
        int TotalTests; 
        /// <summary>
        /// Rows of options built by LoadECGParameters. Their order matters, because
        /// ChangeSettingsOnMainScreen and the export address rows by fixed index.
        /// </summary>
        ECGParameter[] ECGParameters; 

        /// <summary>
        /// Cycle type chosen at construction. "ACP", "R1_101_13_auto", "YY1079_2008_4_1_4" and
        /// "AHR" each select a row layout, default checks and a way of applying settings.
        /// </summary>
        string CT;//cycle_type

        /// <summary>
        /// Step interval in seconds for AHR runs. 0 keeps the ChangeInterval default.
        /// </summary>
        int time_frame_global = 0; // time frame of AHR 

        /// <summary>
        /// When above 0, LoadECGParameters takes the checked options from the database instead of
        /// the built-in defaults.
        /// </summary>
        int testing_master_aid; // from ej_testing_master

        //backup temporary status
        int backupMainOutput;
        /// <summary>
        /// Pacing amplitude saved at Stop, because Stop zeroes it on SECG while paused.
        /// </summary>
        double backupPacingAmp;
        /// <summary>
        /// Chooses between the adult and child default checks for AHR. It is true unless the AHR
        /// constructor passes otherwise.
        /// </summary>
        bool AHR_if_adult_global = true;


        /// <summary>
        /// Auto Cycle Pacing
        /// </summary>
        /// <param name="CycleType"></param>
        public AutocyclePacing(
            string CycleType
            )
        {
            // InitializeComponent must come before SetUpScreen, which adds boxes to panel1 and may
            // set ChangeInterval and btnExport. Only this constructor also updates the form icon.
            InitializeComponent();
            ControlEx.UpdateFormIcon(this);
            this.CT = CycleType;
            SetUpScreen();
            SetUpTimer();
        }

        /// <summary>
        /// Auto Cycle Pacing 
        /// </summary>
        /// <param name="MasterAid">ej_testing_master_aid</param>
        /// <param name="p_Parent">eJet Form</param>
        public AutocyclePacing
            (
            int MasterAid,
            ProcedureForm_eJet p_Parent
            )
        {
            // Fixes the cycle type to "YY1079_2008_4_1_4". testing_master_aid is set before
            // SetUpScreen, so the database block in LoadECGParameters then replaces that type's
            // default checks with the stored ones. The parent is kept so FormClosing can restore
            // its window.
            this.m_Parent_eJet = p_Parent;
            InitializeComponent();
            CT = "YY1079_2008_4_1_4";
            this.testing_master_aid = MasterAid;
            SetUpScreen();
            SetUpTimer();
        }

        /// <summary>
        /// Auto Cycle Pacing 
        /// </summary>
        /// <param name="CycleType">ENUM use for select the cycle test func type</param>
        /// <param name="p_Parent">PARAM use for check parent form is alive</param>

        public AutocyclePacing(
            string CycleType ,
            ProcedureForm_eJet p_Parent
            )
        {
            // Keeps the parent only for FormClosing. testing_master_aid stays 0, so the built-in
            // defaults for CycleType are used.
            this.m_Parent_eJet = p_Parent;
            InitializeComponent();
            this.CT = CycleType;
            SetUpScreen();
            SetUpTimer();
        }

        /// <summary>
        /// Auto Cycle Pacing AHR
        /// </summary>
        /// <param name="CycleType">ENUM use for selected cycle auto test type</param>
        /// <param name="time_frame">interval between settings</param>
        /// <param name="AHR_if_adult">adult or child selection set</param>
        public AutocyclePacing
            (
            string CycleType,
            int time_frame,
            bool AHR_if_adult
            )
        {
            // time_frame and AHR_if_adult are stored before SetUpScreen because LoadECGParameters
            // reads them while building the AHR rows. A nonzero time_frame must lie within
            // ChangeInterval's range of 5 to 60; otherwise setting its Value throws
            // ArgumentOutOfRangeException.
            InitializeComponent();
            this.CT = CycleType;
            this.time_frame_global = time_frame;
            this.AHR_if_adult_global = AHR_if_adult;
            SetUpScreen();
            SetUpTimer();
        }

        #region Timer controls
        /// <summary>
        /// The timer is created disabled and with no interval. StartTimer sets the interval from
        /// ChangeInterval when a run begins.
        /// </summary>
        void SetUpTimer()
        {
            T1 = new System.Windows.Forms.Timer();
            T1.Enabled = false;
            T1.Tick += new EventHandler(NextSetting);
        }
        /// <summary>
        /// Multiplies together the number of checked boxes in each row and resets TestsDone to 0.
        /// With the "YY1079_2008_4_1_4" defaults the rows have 4, 2, 2, 3, 3 and 2 boxes checked,
        /// so TotalTests = 4×2×2×3×3×2 = 288. A row with nothing checked makes the product 0, which
        /// callers avoid by validating first.
        /// </summary>
        void ResetAndCountTotalTests()
        {
            TotalTests = 1;
            TestsDone = 0;
            int k = 0;// Selections made in each ECGParameterType
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
                {
                    if (ECGParameters[i].Selection[j].Checked)
                        k++;
                }
                TotalTests = k * TotalTests;
                k = 0;
            }
        }
        /// <summary>
        /// Puts each row's counter on its first checked box, so the sweep starts with the first
        /// checked option of every row.
        /// </summary>
        void GetAllParametersStartingPoint()
        {
            for (int i = 0; i < ECGParameters.Length; i++)
                GetParameterStartingPoint(i);
        }
        /// <summary>
        /// The highest and lowest checked indices of every row are recorded for the second backward
        /// step in Back_ward_Click.
        /// </summary>
        void GetAllParametersMAXPoint()
        {
            for (int i = 0; i < ECGParameters.Length; i++)
                GetParameterMAXPoint(i);
        }
        void GetAllParametersMINPoint()
        {
            for (int i = 0; i < ECGParameters.Length; i++)
                GetParameterMINPoint(i);
        }
        /// <summary>
        /// Leaves counter unchanged when the row has no checked box.
        /// </summary>
        void GetParameterStartingPoint(int i)
        {
            for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
            {
                if (ECGParameters[i].Selection[j].Checked)
                {
                    ECGParameters[i].counter = j;
                    return;
                }
            }
        }
        /// <summary>
        /// Scans from the end, so the first hit is the highest checked index.
        /// </summary>
        void GetParameterMAXPoint(int i)
        {
            for (int j = ECGParameters[i].Selection.Length - 1; 0 <= j; j--)
            {
                if (ECGParameters[i].Selection[j].Checked)
                {
                    ECGParameters[i].counter_MAX = j;
                    return;
                }
            }
        }
        void GetParameterMINPoint(int i)
        {
            for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
            {
                if (ECGParameters[i].Selection[j].Checked)
                {
                    ECGParameters[i].counter_MIN = j;
                    return;
                }
            }
        }
        /// <summary>
        /// Stops at the first empty row and shows a single error. Through NoSelectionMade it also
        /// moves every row it passes to its first checked box.
        /// </summary>
        bool EachParameterHasOneSelected()
        {
            bool c = true;
            for (int i = 0; i < ECGParameters.Length; i++)
                if (NoSelectionMade(ECGParameters[i]))
                {
                    ShowNoSelectionError();
                    c = false;
                    break;
                }
            return c;
        }
        /// <summary>
        /// ChangeInterval is in seconds, from 5 to 60 in steps of 5. For example, 10 gives an
        /// interval of 10000 ms.
        /// </summary>
        void StartTimer()
        {
            T1.Interval = (int)ChangeInterval.Value * 1000;
            T1.Enabled = true;
        }

        /// <summary>
        /// Sets the values that stay fixed for the whole run: T-wave amplitude 0 for AHR and 0.2
        /// for the pacing types, QRS amplitude 1, and the ECG_2_27 main output. For pacing types,
        /// ChangeSettingsOnMainScreen overwrites amplitude and T wave from row 5 on every step.
        /// </summary>
        void SetUpMainScreen()
        { //Sets up the main screen for the CT ( Cycle Tests) that are not changing parameters within cycle tests
            if (CT == "AHR") SECG.numTWaveAmplitude.Value = 0;
            if (CT == "ACP") SECG.numTWaveAmplitude.Value = (decimal)0.2;
            if (CT == "R1_101_13_auto") SECG.numTWaveAmplitude.Value = (decimal)0.2;
            if (CT == "YY1079_2008_4_1_4") SECG.numTWaveAmplitude.Value = (decimal)0.2;
            SECG.numAmplitude.Value = 1;
            

            // checkMainOutput is indexed by the MAIN_OUTPUT_SELECT enumeration. OFF is used at the
            // end of a run and at Stop; ECG_2_27 is used here.
            SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.ECG_2_27].Checked = true;
        }

        /// <summary>
        /// Each call applies one combination and then moves the counters on. As a result, the
        /// counters always point at the next pending combination, and the green highlight marks the
        /// one just applied. With TotalTests 2: Start applies the first combination (TestsDone 1),
        /// the first tick applies the second (TestsDone 2), and the second tick sees 2 == 2 and
        /// finishes.
        /// </summary>
        void NextSetting(object O, EventArgs E)
        {

            // When every combination has been applied, the timer stops, the selection is unlocked
            // for a new run, output 0 is selected on the simulator, and the finish message is shown.
            if (TestsDone == TotalTests)									// finished all tests ?
            {
                T1.Enabled = false;
                panel1.Enabled = true;
                ChangeInterval.Enabled = true;
                Select_All.Enabled = true;
                Clear_All.Enabled = true;
                // Selecting OFF and calling SECG.Change() leaves the simulator quiet after the
                // last combination. The timer is disabled first, so no later tick runs.
                SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked = true;
                SECG.Change();
                UpdateTestsCompleteIndication();
                // The culture name must be exactly "zh-Hans" or "zh-Hant" to get Chinese text.
                // Other names, such as "zh-CN", fall through to the English message, as in every
                // culture check in this class.
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    MessageBox.Show("所有组合完成", "测试结束");
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    MessageBox.Show("所有組合完成", "測試結束");
                }
                else
                    MessageBox.Show("All combinations complete", "End of test");

                return;
            }

            // The progress label is updated before ChangeSettingsOnMainScreen increments
            // TestsDone. During a run it therefore shows the count from before the current step.
            UpdateTestsCompleteIndication();
            ChangeSettingsOnMainScreen();
            HighlightCurrentSettings();
            // The wrap flag returned here is not used. Completion is detected instead when
            // TestsDone reaches TotalTests on the following tick.
            FindNextSettingReturnTrueIfLast();
        }

        /// <summary>
        /// The percentage is TestsDone / TotalTests × 100 with one decimal. For example, 36 of 288
        /// shows 12.5%.
        /// </summary>
        void UpdateTestsCompleteIndication()
        {

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                TestStatus.Text = ("测试完成: " + TestsDone.ToString() + " out of " + TotalTests.ToString() + "    " +
                 (((float)TestsDone / (float)TotalTests) * 100).ToString("0.0") + "%");
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                TestStatus.Text = ("測試完成: " + TestsDone.ToString() + " out of " + TotalTests.ToString() + "    " +
                 (((float)TestsDone / (float)TotalTests) * 100).ToString("0.0") + "%");

            }
            else
                TestStatus.Text = ("Tests complete: " + TestsDone.ToString() + " out of " + TotalTests.ToString() + "    " +
                    (((float)TestsDone / (float)TotalTests) * 100).ToString("0.0") + "%");
        }



        /// <summary>
        /// The highlight is more than display. check_Back_ward, check_After_ward, Check_Highlight
        /// and Back_ward_Click read BackColor to learn which combination was last applied.
        /// </summary>
        void HighlightCurrentSettings()
        {
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
                {
                    if (j == ECGParameters[i].counter)
                        ECGParameters[i].Selection[j].BackColor = Color.LightGreen;
                    else
                        ECGParameters[i].Selection[j].BackColor = BackColor;
                }
            }
        }
        /// <summary>
        /// Advances the rows like an odometer, with row 0 turning fastest. Within a row, the
        /// counter steps forward until it lands on a checked box. If it runs past the end, it wraps
        /// to the first checked box and the loop carries into the next row; otherwise the loop
        /// stops. Returns true when the last row wraps, meaning every combination has been visited
        /// and all counters are back at the start.
        /// </summary>
        bool FindNextSettingReturnTrueIfLast()
        {
            bool L = false;
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                bool b = false; // beyond first item 
                bool SettingFound = false;
                // Each row needs at least one checked box, because after wrapping IsSelected is
                // read at the reset position; Start and export check this first. Example: row 0
                // has {0,2} checked out of three and row 1 has {1}. From (0,1) the next call gives
                // (2,1). The call after that wraps row 0 to 0 and carries into row 1, which wraps
                // back to 1, and the call returns true.
                while (SettingFound == false)										//Incremental Intervals
                {
                    ECGParameters[i].counter++;
                    if (ECGParameters[i].IsEndOfLine())
                    {
                        b = true;
                        GetParameterStartingPoint(i);	// reset back to the first item that is checked in setting line i
                        if (i == ECGParameters.Length - 1)
                            L = true;
                    }
                    if (ECGParameters[i].IsSelected())
                        SettingFound = true;
                }
                // No wrap in this row means no carry, so the higher rows keep their current
                // options.
                if (b == false)
                    break;
            }
            return L;
        }
        /// <summary>
        /// The three pacing cycle types apply rows 0 to 5 in the same way, and AHR applies rows 0
        /// to 2. Whatever CT is, TestsDone is incremented exactly once per call, and
        /// Back_ward_Click relies on that when it corrects the count.
        /// </summary>
        void ChangeSettingsOnMainScreen()
        {
            if (CT == "ACP")
            {
                SECG.numPacingAmplitude.Value = ECGParameters[0].CurrentSelectionD();
                SECG.numPacingDuration.Value = ECGParameters[1].CurrentSelectionD();
                // Both the English and the Chinese text of the synchronised option are accepted,
                // so the comparison works for whichever culture built the rows. Synchronised
                // pacing runs at a base rate of 60 BPM. Otherwise sync is turned off, the pacing
                // rate is 80 and the base rate is 30.
                if (ECGParameters[2].CurrentSelectionS() == "Synchronised" || ECGParameters[2].CurrentSelectionS() == "同步")
                {
                    SECG.checkPacingSyncStatus.Checked = true;
                    SECG.numBPM.Value = 60; //Set HR to 60
                }
                else
                {
                    SECG.checkPacingSyncStatus.Checked = false;
                    SECG.numPacingRate.Value = 80; //Set HR to 80
                    SECG.numBPM.Value = 30;
                }
                // The pulse count is matched by its text in each of the three languages, and the
                // matching SECG pulse control is set to checked.
                if (ECGParameters[3].CurrentSelectionS() == "Single" || ECGParameters[3].CurrentSelectionS() == "单一" || ECGParameters[3].CurrentSelectionS() == "單一" )
                    SECG.PacingSinglePulse.Checked = true;
                if (ECGParameters[3].CurrentSelectionS() == "Double -150ms" || ECGParameters[3].CurrentSelectionS() == "双脉冲-超前150ms" || ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前150ms" )
                    SECG.PacingDouble150ms.Checked = true;
                if (ECGParameters[3].CurrentSelectionS() == "Double -250ms" || ECGParameters[3].CurrentSelectionS() == "双脉冲-超前250ms" || ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前250ms")
                    SECG.PacingDouble250ms.Checked = true;
                SECG.numPacingOvershootTimeConstant.Value = ECGParameters[4].CurrentSelectionD();

                // Row 5 has the texts "On" and "Off" in every culture. Anything other than "On"
                // removes the QRS and T wave by setting both amplitudes to zero.
                if (ECGParameters[5].CurrentSelectionS() == "On")
                {
                    SECG.numAmplitude.Value = (decimal)1.0; //Set the ECG output to 1.0
                    SECG.numTWaveAmplitude.Value = (decimal)0.2;//Set QTWave as 0.2*QRS
                }
                else
                {
                    SECG.numAmplitude.Value = (decimal)0;
                    SECG.numTWaveAmplitude.Value = (decimal)0;
                }
            }
            // Same mapping as the ACP branch; only the default checks in LoadECGParameters differ.
            if (CT == "R1_101_13_auto")
            {
                SECG.numPacingAmplitude.Value = ECGParameters[0].CurrentSelectionD();
                SECG.numPacingDuration.Value = ECGParameters[1].CurrentSelectionD();
                if (ECGParameters[2].CurrentSelectionS() == "Synchronised" || ECGParameters[2].CurrentSelectionS() == "同步")
                {
                    SECG.checkPacingSyncStatus.Checked = true;
                    SECG.numBPM.Value = 60; //Set HR to 60
                }
                else
                {
                    SECG.checkPacingSyncStatus.Checked = false;
                    SECG.numPacingRate.Value = 80; //Set HR to 80
                    SECG.numBPM.Value = 30;
                }
                if (ECGParameters[3].CurrentSelectionS() == "Single" || ECGParameters[3].CurrentSelectionS() == "单一" || ECGParameters[3].CurrentSelectionS() == "單一")
                    SECG.PacingSinglePulse.Checked = true;
                if (ECGParameters[3].CurrentSelectionS() == "Double -150ms" || ECGParameters[3].CurrentSelectionS() == "双脉冲-超前150ms" || ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前150ms")
                    SECG.PacingDouble150ms.Checked = true;
                if (ECGParameters[3].CurrentSelectionS() == "Double -250ms" || ECGParameters[3].CurrentSelectionS() == "双脉冲-超前250ms" || ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前250ms")
                    SECG.PacingDouble250ms.Checked = true;
                SECG.numPacingOvershootTimeConstant.Value = ECGParameters[4].CurrentSelectionD();

                if (ECGParameters[5].CurrentSelectionS() == "On")
                {
                    SECG.numAmplitude.Value = (decimal)1.0; //Set the ECG output to 1.0
                    SECG.numTWaveAmplitude.Value = (decimal)0.2;//Set QTWave as 0.2*QRS
                }
                else
                {
                    SECG.numAmplitude.Value = (decimal)0;
                    SECG.numTWaveAmplitude.Value = (decimal)0;
                }
            }
            // Also reached from the constructor that takes a master id, because that constructor
            // fixes CT to this value.
            if (CT == "YY1079_2008_4_1_4")
            {
                SECG.numPacingAmplitude.Value = ECGParameters[0].CurrentSelectionD();
                SECG.numPacingDuration.Value = ECGParameters[1].CurrentSelectionD();
                if (ECGParameters[2].CurrentSelectionS() == "Synchronised" || ECGParameters[2].CurrentSelectionS() == "同步")
                {
                    SECG.checkPacingSyncStatus.Checked = true;
                    SECG.numBPM.Value = 60; //Set HR to 60
                }
                else
                {
                    SECG.checkPacingSyncStatus.Checked = false;
                    SECG.numPacingRate.Value = 80; //Set HR to 80
                    SECG.numBPM.Value = 30;
                }
                if (ECGParameters[3].CurrentSelectionS() == "Single" || ECGParameters[3].CurrentSelectionS() == "单一" || ECGParameters[3].CurrentSelectionS() == "單一")
                    SECG.PacingSinglePulse.Checked = true;
                if (ECGParameters[3].CurrentSelectionS() == "Double -150ms" || ECGParameters[3].CurrentSelectionS() == "双脉冲-超前150ms" || ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前150ms")
                    SECG.PacingDouble150ms.Checked = true;
                if (ECGParameters[3].CurrentSelectionS() == "Double -250ms" || ECGParameters[3].CurrentSelectionS() == "双脉冲-超前250ms" || ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前250ms")
                    SECG.PacingDouble250ms.Checked = true;
                SECG.numPacingOvershootTimeConstant.Value = ECGParameters[4].CurrentSelectionD();

                if (ECGParameters[5].CurrentSelectionS() == "On")
                {
                    SECG.numAmplitude.Value = (decimal)1.0; //Set the ECG output to 1.0
                    SECG.numTWaveAmplitude.Value = (decimal)0.2;//Set QTWave as 0.2*QRS
                }
                else
                {
                    SECG.numAmplitude.Value = (decimal)0;
                    SECG.numTWaveAmplitude.Value = (decimal)0;
                }
            }

            // AHR rows are all numeric: heart rate, QRS amplitude and QRS duration go straight to
            // SECG.
            if (CT == "AHR")
            {
                SECG.numBPM.Value = ECGParameters[0].CurrentSelectionD();
                SECG.numAmplitude.Value = ECGParameters[1].CurrentSelectionD();
                SECG.numQRSDuration.Value = ECGParameters[2].CurrentSelectionD();
            }
            TestsDone++;
        }

        /// <summary>
        /// Static because it uses only the UI culture and MessageBox.
        /// </summary>
        static void ShowNoSelectionError()
        {
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                MessageBox.Show("每一行必需至少一项目被选择", "请检查: auto loop settings");
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                MessageBox.Show("每一行必需至少一項目被選擇", "請檢查: auto loop settings");
            }
            else
                MessageBox.Show("Each row must have at least one item selected", "Message: Please review auto loop settings");
        }

        /// <summary>
        /// Returns true when no box in the row is checked. As a side effect, it moves counter to
        /// the first checked box when one exists.
        /// </summary>
        bool NoSelectionMade(ECGParameter E)
        {
            bool found = false;
            for (int i = 0; i < E.length; i++)
            {
                if (E.Selection[i].Checked)
                {
                    found = true;
                    E.counter = i;
                    break;
                }
            }
            return !found;
        }
        #endregion
        #region Load ECGParameters
        /// <summary>
        /// The rows must be built before PutOnScreen positions their controls.
        /// </summary>
        void SetUpScreen()
        {
            LoadECGParameters();
            PutOnScreen();
        }
        /// <summary>
        /// The cycle-type blocks below are separate if statements, not else-if. For the master-id
        /// constructor, both the "YY1079_2008_4_1_4" block and the database block run. The later
        /// block replaces ECGParameters, so only its controls reach the screen.
        /// </summary>
        void LoadECGParameters()
        {
            //************For Pacing Tests****************//
            if (CT == "ACP")
            {
                // This row order is the index order that ChangeSettingsOnMainScreen and the export
                // rely on: amplitude, duration, synchronisation, pulses, overshoot, QRS/T. Every
                // culture branch must keep the same option order and counts, so that an index
                // means the same option in every language.
                ECGParameters = new ECGParameter[6]; //More than 1 parameter allows the auto testing to cycle through a large number of different outputs
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏间期", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步设定", 2, new String[] { "同步", "不同步，设在80bpm" });
                    ECGParameters[3] = new ECGParameter("脉冲数", 3, new String[] { "单一", "双脉冲-超前150ms", "双脉冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("过冲时间", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信号", 2, new String[] { "On", "Off" });
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏間期", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步設定", 2, new String[] { "同步", "不同步，設在80bpm" });
                    ECGParameters[3] = new ECGParameter("脈冲數", 3, new String[] { "單一", "雙脈冲-超前150ms", "雙脈冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("過冲時間", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信號", 2, new String[] { "On", "Off" });
                }
                else
                {
                    ECGParameters[0] = new ECGParameter("Pacing Amplitude", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("Pacing Duration", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("Synchronisation", 2, new String[] { "Synchronised", "Asynchonised at 80bpm" });
                    ECGParameters[3] = new ECGParameter("Number of Pulses", 3, new String[] { "Single", "Double -150ms", "Double -250ms" });
                    ECGParameters[4] = new ECGParameter("Overshoot time", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T", 2, new String[] { "On", "Off" });
                }
                // The constructor has already unchecked every box, so ACP opens with nothing
                // checked. Start refuses to run until at least one box per row is checked.
                ECGParameters[1].Selection[1].Checked = false;
                ECGParameters[1].Selection[2].Checked = false;
                ECGParameters[5].Selection[1].Checked = false;
            }




            //************For Pacing Tests****************//
            //R1_101-13 automation
            if (CT == "R1_101_13_auto")
            {
                // Default checks: every amplitude, durations 0.1 and 2 ms, both sync modes, all
                // pulse counts, all overshoot times, and QRS/T on and off. That gives 10×2×2×3×6×2
                // = 1440 combinations at a 10-second interval.
                ECGParameters = new ECGParameter[6]; //More than 1 parameter allows the auto testing to cycle through a large number of different outputs
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏间期", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步设定", 2, new String[] { "同步", "不同步，设在80bpm" });
                    ECGParameters[3] = new ECGParameter("脉冲数", 3, new String[] { "单一", "双脉冲-超前150ms", "双脉冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("过冲时间", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信号", 2, new String[] { "On", "Off" });
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏間期", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步設定", 2, new String[] { "同步", "不同步，設在80bpm" });
                    ECGParameters[3] = new ECGParameter("脈冲數", 3, new String[] { "單一", "雙脈冲-超前150ms", "雙脈冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("過冲時間", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信號", 2, new String[] { "On", "Off" });
                }
                else
                {
                    ECGParameters[0] = new ECGParameter("Pacing Amplitude", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("Pacing Duration", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("Synchronisation", 2, new String[] { "Synchronised", "Asynchonised at 80bpm" });
                    ECGParameters[3] = new ECGParameter("Number of Pulses", 3, new String[] { "Single", "Double -150ms", "Double -250ms" });
                    ECGParameters[4] = new ECGParameter("Overshoot time", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T", 2, new String[] { "On", "Off" });
                }
                ECGParameters[1].Selection[1].Checked = false;
                ECGParameters[1].Selection[2].Checked = false;
                ECGParameters[5].Selection[1].Checked = false;

                ECGParameters[0].Selection[0].Checked = true; // 2mV
                ECGParameters[0].Selection[1].Checked = true; // -2mV
                ECGParameters[0].Selection[2].Checked = true; // 100mV
                ECGParameters[0].Selection[3].Checked = true; //-100mV
                ECGParameters[0].Selection[4].Checked = true; // 300mV
                ECGParameters[0].Selection[5].Checked = true; //-300mV
                ECGParameters[0].Selection[6].Checked = true; // 500mV
                ECGParameters[0].Selection[7].Checked = true; // -500mV
                ECGParameters[0].Selection[8].Checked = true; // 700mV
                ECGParameters[0].Selection[9].Checked = true; // -700mV

                ECGParameters[1].Selection[0].Checked = true; // 0.1ms
                ECGParameters[1].Selection[3].Checked = true; // 2ms

                ECGParameters[2].Selection[0].Checked = true; // Synchronized
                ECGParameters[2].Selection[1].Checked = true; // Asynchronzied at 80bpm


                ECGParameters[3].Selection[0].Checked = true; // Single
                ECGParameters[3].Selection[1].Checked = true; // Double -150ms
                ECGParameters[3].Selection[2].Checked = true; // Double - 250ms 

                ECGParameters[4].Selection[0].Checked = true; // 0ms
                ECGParameters[4].Selection[1].Checked = true; // 4ms
                ECGParameters[4].Selection[2].Checked = true; // 10ms
                ECGParameters[4].Selection[3].Checked = true; // 20ms
                ECGParameters[4].Selection[4].Checked = true; // 50ms
                ECGParameters[4].Selection[5].Checked = true; // 100ms


                ECGParameters[5].Selection[0].Checked = true; // On
                ECGParameters[5].Selection[1].Checked = true; // Off


                // Sets the default step to 10 seconds; the user can still change it before Start.
                ChangeInterval.Value = 10;
            }
            //============202009 MIT五處起搏測試============//
            if (CT == "YY1079_2008_4_1_4")
            {
                // Same rows as R1_101_13_auto but with fewer defaults: amplitudes ±2 and ±700 mV
                // and overshoot times 0, 4 and 100 ms. That gives 4×2×2×3×3×2 = 288 combinations.
                ECGParameters = new ECGParameter[6]; //More than 1 parameter allows the auto testing to cycle through a large number of different outputs
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏间期", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步设定", 2, new String[] { "同步", "不同步，设在80bpm" });
                    ECGParameters[3] = new ECGParameter("脉冲数", 3, new String[] { "单一", "双脉冲-超前150ms", "双脉冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("过冲时间", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信号", 2, new String[] { "On", "Off" });
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏間期", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步設定", 2, new String[] { "同步", "不同步，設在80bpm" });
                    ECGParameters[3] = new ECGParameter("脈冲數", 3, new String[] { "單一", "雙脈冲-超前150ms", "雙脈冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("過冲時間", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信號", 2, new String[] { "On", "Off" });
                }
                else
                {
                    ECGParameters[0] = new ECGParameter("Pacing Amplitude", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("Pacing Duration", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("Synchronisation", 2, new String[] { "Synchronised", "Asynchonised at 80bpm" });
                    ECGParameters[3] = new ECGParameter("Number of Pulses", 3, new String[] { "Single", "Double -150ms", "Double -250ms" });
                    ECGParameters[4] = new ECGParameter("Overshoot time", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T", 2, new String[] { "On", "Off" });
                }
                ECGParameters[1].Selection[1].Checked = false;
                ECGParameters[1].Selection[2].Checked = false;
                ECGParameters[5].Selection[1].Checked = false;

                ECGParameters[0].Selection[0].Checked = true; // 2mV
                ECGParameters[0].Selection[1].Checked = true; // -2mV
                ECGParameters[0].Selection[8].Checked = true; // 700mV
                ECGParameters[0].Selection[9].Checked = true; // -700mV

                ECGParameters[1].Selection[0].Checked = true; // 0.1ms
                ECGParameters[1].Selection[3].Checked = true; // 2ms

                ECGParameters[2].Selection[0].Checked = true; // Synchronized
                ECGParameters[2].Selection[1].Checked = true; // Asynchronzied at 80bpm


                ECGParameters[3].Selection[0].Checked = true; // Single
                ECGParameters[3].Selection[1].Checked = true; // Double -150ms
                ECGParameters[3].Selection[2].Checked = true; // Double - 250ms 

                ECGParameters[4].Selection[0].Checked = true; // 0ms
                ECGParameters[4].Selection[1].Checked = true; // 4ms
                ECGParameters[4].Selection[5].Checked = true; // 100ms


                ECGParameters[5].Selection[0].Checked = true; // On
                ECGParameters[5].Selection[1].Checked = true; // Off


                ChangeInterval.Value = 10;
            }

            //============202009end============//
            //============202104 自動測試設定============//
            if (testing_master_aid > 0)
            {
                // The rows are rebuilt from scratch and every box is cleared below. As a result,
                // only the options stored for this master id end up checked, and the defaults set
                // in this block are overwritten.
                ECGParameters = new ECGParameter[6]; //More than 1 parameter allows the auto testing to cycle through a large number of different outputs
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏间期", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步设定", 2, new String[] { "同步", "不同步，设在80bpm" });
                    ECGParameters[3] = new ECGParameter("脉冲数", 3, new String[] { "单一", "双脉冲-超前150ms", "双脉冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("过冲时间", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信号", 2, new String[] { "On", "Off" });
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏間期", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步設定", 2, new String[] { "同步", "不同步，設在80bpm" });
                    ECGParameters[3] = new ECGParameter("脈冲數", 3, new String[] { "單一", "雙脈冲-超前150ms", "雙脈冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("過冲時間", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信號", 2, new String[] { "On", "Off" });
                }
                else
                {
                    ECGParameters[0] = new ECGParameter("Pacing Amplitude", 10, // m, 1:length, 2:colulm # of type decimal 
                    new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("Pacing Duration", 4, new decimal[] { (decimal)0.1, (decimal)0.5, (decimal)1, (decimal)2 }, "ms");
                    ECGParameters[2] = new ECGParameter("Synchronisation", 2, new String[] { "Synchronised", "Asynchonised at 80bpm" });
                    ECGParameters[3] = new ECGParameter("Number of Pulses", 3, new String[] { "Single", "Double -150ms", "Double -250ms" });
                    ECGParameters[4] = new ECGParameter("Overshoot time", 6, new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T", 2, new String[] { "On", "Off" });
                }
                ECGParameters[1].Selection[1].Checked = false;
                ECGParameters[1].Selection[2].Checked = false;
                ECGParameters[5].Selection[1].Checked = false;

                ECGParameters[0].Selection[0].Checked = true; // 2mV
                ECGParameters[0].Selection[1].Checked = true; // -2mV
                ECGParameters[0].Selection[8].Checked = true; // 700mV
                ECGParameters[0].Selection[9].Checked = true; // -700mV

                ECGParameters[1].Selection[0].Checked = true; // 0.1ms
                ECGParameters[1].Selection[3].Checked = true; // 2ms

                ECGParameters[2].Selection[0].Checked = true; // Synchronized
                ECGParameters[2].Selection[1].Checked = true; // Asynchronzied at 80bpm


                ECGParameters[3].Selection[0].Checked = true; // Single
                ECGParameters[3].Selection[1].Checked = true; // Double -150ms
                ECGParameters[3].Selection[2].Checked = true; // Double - 250ms 

                ECGParameters[4].Selection[0].Checked = true; // 0ms
                ECGParameters[4].Selection[1].Checked = true; // 4ms
                ECGParameters[4].Selection[5].Checked = true; // 100ms


                ECGParameters[5].Selection[0].Checked = true; // On
                ECGParameters[5].Selection[1].Checked = true; // Off


                ChangeInterval.Value = 10;

                // The loop bounds equal the option counts of the six rows: 10, 4, 2, 3, 6 and 2.
                for (int index_row = 0; index_row < 10; index_row++)
                    ECGParameters[0].Selection[index_row].Checked = false;
                for (int index_row = 0; index_row < 4; index_row++)
                    ECGParameters[1].Selection[index_row].Checked = false;
                for (int index_row = 0; index_row < 2; index_row++)
                    ECGParameters[2].Selection[index_row].Checked = false;
                for (int index_row = 0; index_row < 3; index_row++)
                    ECGParameters[3].Selection[index_row].Checked = false;
                for (int index_row = 0; index_row < 6; index_row++)
                    ECGParameters[4].Selection[index_row].Checked = false;
                for (int index_row = 0; index_row < 2; index_row++)
                    ECGParameters[5].Selection[index_row].Checked = false;

                // One query per row reads the stored selections whose
                // ecg_parameter_master_rowindex equals the row index and whose is_selected is 1.
                // Each arrary_index is a box index within that row and must be below the row's
                // option count, for example 0 to 9 for row 0. A row with no stored entries stays
                // empty, and Start then shows the no-selection error.
                for (int row = 0; row < 6; row++)//ECGParameters
                {
                    DataView DV = DBfunc.db_getDV(" select * from testing_auto_pacing_default_mater "
                        + " where testing_master_aid = " + testing_master_aid.ToString()
                        + " and is_selected= 1 and  ecg_parameter_master_rowindex=" + row);
                    if (DV.Count > 0)
                    {
                        for (int row_pacing_setting = 0; row_pacing_setting < DV.Count; row_pacing_setting++)
                        {
                            int arrary_index = Convert.ToInt32(DBfunc.DBNull_str(DV[row_pacing_setting]["arrary_index"], ""));
                            ECGParameters[row].Selection[arrary_index].Checked = true;
                        }
                    }
                }

            }

            //============202104END 自動測試設定============//
            //************For AHR Test 心率自动测试****************//
            if (CT == "AHR")
            {

                // The export writes pacing-specific columns from rows 2 and 5, which the three AHR
                // rows do not have, so the button is hidden.
                btnExport.Visible = false;
                ECGParameters = new ECGParameter[3]; //More than 1 parameter allows the auto testing to cycle through a large number of different outputs
                // Heart rates for row 0. There are nine values, so the row gets nine boxes, with
                // "350 bpm" last.
                decimal[] Arr = new decimal[] { 15, 30, 60, 120, 180, 200, 250, 300, 350 };

                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    this.Text = "自动心率测试";
                    ECGParameters[0] = new ECGParameter("心率", Arr.Length, Arr, "bpm");
                    ECGParameters[1] = new ECGParameter("QRS 振幅", 4, new decimal[] { (decimal)0.5, 1, 2, 5 }, "mV");
                    ECGParameters[2] = new ECGParameter("QRS 间期", 5, new decimal[] { 40, 70, 80, 100, 120 }, "ms");
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    this.Text = "自動心率測試";
                    ECGParameters[0] = new ECGParameter("心率", Arr.Length, Arr, "bpm");
                    ECGParameters[1] = new ECGParameter("QRS 振幅", 4, new decimal[] { (decimal)0.5, 1, 2, 5 }, "mV");
                    ECGParameters[2] = new ECGParameter("QRS 間期", 5, new decimal[] { 40, 70, 80, 100, 120 }, "ms");
                }
                else
                {
                    this.Text = "AUTO HEART RATE TESTING";
                    ECGParameters[0] = new ECGParameter("Heart Rate", Arr.Length, Arr, "bpm");
                    ECGParameters[1] = new ECGParameter("QRS Amplitude", 4, new decimal[] { (decimal)0.5, 1, 2, 5 }, "mV");
                    ECGParameters[2] = new ECGParameter("QRS Duration", 5, new decimal[] { 40, 70, 80, 100, 120 }, "ms");
                }


                // 0 means no interval was given, and the designer default of 30 seconds stays. Any
                // other value must be within 5 to 60.
                if (time_frame_global != 0)  // dynamic adjust the time_frame from Form global
                    ChangeInterval.Value = time_frame_global;



                // Adult defaults: rates 15 to 180, all four amplitudes, and QRS 70, 100 and 120
                // ms. Child defaults swap 180 for 200 bpm and use QRS 40, 80 and 120 ms. Both give
                // 5×4×3 = 60 combinations.
                if (AHR_if_adult_global)
                {
                    ECGParameters[0].Selection[0].Checked = true; //15bpm
                    ECGParameters[0].Selection[1].Checked = true; //30bpm
                    ECGParameters[0].Selection[2].Checked = true; //60bpm
                    ECGParameters[0].Selection[3].Checked = true; //120bpm
                    ECGParameters[0].Selection[4].Checked = true; //180bpm

                    ECGParameters[1].Selection[0].Checked = true; //0.5mV
                    ECGParameters[1].Selection[1].Checked = true; //1mV
                    ECGParameters[1].Selection[2].Checked = true; //2mV
                    ECGParameters[1].Selection[3].Checked = true; //5mV

                    ECGParameters[2].Selection[1].Checked = true; //70 ms
                    ECGParameters[2].Selection[3].Checked = true; //100 ms
                    ECGParameters[2].Selection[4].Checked = true; //120 ms

                }
                else
                {
                    ECGParameters[0].Selection[0].Checked = true; //15bpm
                    ECGParameters[0].Selection[1].Checked = true; //30bpm
                    ECGParameters[0].Selection[2].Checked = true; //60bpm
                    ECGParameters[0].Selection[3].Checked = true; //120bpm
                    ECGParameters[0].Selection[5].Checked = true; //200bpm

                    ECGParameters[1].Selection[0].Checked = true; //0.5mV
                    ECGParameters[1].Selection[1].Checked = true; //1mV
                    ECGParameters[1].Selection[2].Checked = true; //2mV
                    ECGParameters[1].Selection[3].Checked = true; //5mV

                    ECGParameters[2].Selection[0].Checked = true; //40 ms
                    ECGParameters[2].Selection[2].Checked = true; //80 ms
                    ECGParameters[2].Selection[4].Checked = true; //120 ms
                }
            }
        }
        /// <summary>
        /// Row i sits at y = i×25+10. Labels go on the form at x = 10, and boxes go into panel1 at
        /// x = j×Spacing, so panel1.Enabled locks every box at once. Example: row 2 of a pacing
        /// layout is a text row, so its second box is at (150, 60) inside panel1.
        /// </summary>
        void PutOnScreen() //based on the above settings, ddsplay these on the main screens
        {
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                ECGParameter P = ECGParameters[i];
                P.L.Location = new Point(10, (0 + i) * 25 + 10);

                this.Controls.Add(P.L);

                for (int j = 0; j < P.length; j++)
                {
                    CheckBox S = P.Selection[j];
                    S.Location = new Point(0 + j * P.Spacing, (0 + i) * 25 + 10); //origin Panel 為主畫面每次設定設定後選項仍存在
                    panel1.Controls.Add(S);

                }
            }
        }
        #endregion
        #region Form Controls
        private void CloseAuto_Click(object sender, EventArgs e)
        {
            // The timer stops first so that no tick can re-apply a combination after the output is
            // switched off and the pacing amplitude is zeroed.
            T1.Stop();
            //Reset Main Screen to blank, as it was on first opening.
            SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked = true;
            SECG.numPacingAmplitude.Value = 0;
            SECG.Change();
            Close();
        }
        private void Group1Button_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void AutocyclePacing_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the constructors that receive a parent set it. The parent's window returns to
            // Normal state whenever this form closes, whatever closed it.
            if (this.m_Parent_eJet != null)
            {
                this.m_Parent_eJet.WindowState = FormWindowState.Normal;
            }
        }

        #region 手動控制按鈕


        /// <summary>
        /// dry api for select_all , clear_all
        /// </summary>
        /// <param name="select_type">TRUE:ALL FALSE:CLEAR</param>
        void ECGParameters_select_All_change(bool select_type)
        {
            // Sets every box in every row to the same state; the caller decides whether this is
            // allowed.
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                ECGParameter P = ECGParameters[i];
                for (int j = 0; j < P.length; j++)
                {
                    P.Selection[j].Checked = select_type;
                }
            }
        }

        /// <summary>
        /// Select All
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Select_All_Click(object sender, EventArgs e)
        {
            // Blocked only while the timer runs. Start also disables this button until the run
            // finishes.
            if (Timer_check()) return;
            ECGParameters_select_All_change(true);
        }

        /// <summary>
        /// Clear All
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clear_All_Click(object sender, EventArgs e)
        {
            // Same guard as Select_All_Click.
            if (Timer_check()) return;
            ECGParameters_select_All_change(false);
        }

        /// <summary>
        /// Check this check_Back_ward is the first one
        /// </summary>
        /// <returns></returns>
        bool check_Back_ward()
        {
            // Returns false only when every row's first checked box is highlighted, meaning the
            // last applied combination is the very first one and there is nothing before it. Every
            // row needs a checked box, because arry_list[0] is read.
            bool system_alarm = false;
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                int[] arry_list = get_checked_list(i);
                int index_checked = arry_list[0];
                if (ECGParameters[i].Selection[index_checked].BackColor != System.Drawing.Color.LightGreen)
                {
                    system_alarm = true;
                    return system_alarm;
                }
            }
            return system_alarm;
        }

        /// <summary>
        /// Check this check_Back_ward is the last one
        /// </summary>
        /// <returns></returns>
        bool check_After_ward()
        {
            // Returns false only when every row's last checked box is highlighted, meaning the
            // last applied combination is the final one, so a forward step is refused.
            bool system_alarm = false;
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                int[] arry_list = get_checked_list(i);
                int seek_last = arry_list.Length - 1;
                int index_checked = arry_list[seek_last];
                if (ECGParameters[i].Selection[index_checked].BackColor != System.Drawing.Color.LightGreen)
                {
                    system_alarm = true;
                    return system_alarm;
                }
            }
            return system_alarm;
        }

        /// <summary>
        /// Find the checked group list (array of number)
        /// </summary>
        /// <param name="i">the group from which list</param>
        /// <returns>Array of number of checked item</returns>
        int[] get_checked_list(int i)
        {
            // Grows the array by one for each checked box, so the result lists the checked indices
            // in ascending order. For example, boxes 0, 1, 8 and 9 checked give {0, 1, 8, 9}. A
            // row with nothing checked gives an empty array.
            int arry_row = 0;
            int[] arr_list = new int[arry_row];
            for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
            {
                if (ECGParameters[i].Selection[j].Checked)
                {
                    Array.Resize(ref arr_list, arry_row + 1);
                    arr_list[arry_row] = j;
                    arry_row++;
                }
            }
            return arr_list;
        }

        /// <summary>
        /// step forward one selection (add add not run this one )
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void After_ward_Click(object sender, EventArgs e)
        {
            // NextSetting advances after applying, so the counters already point at the pending
            // combination. Stepping forward therefore means applying the counters as they are and
            // then advancing them once more.
            if (!check_After_ward())
            {
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    MessageBox.Show("已经到底端", "错误讯息");
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    MessageBox.Show("已經到底端", "錯誤訊息");
                }
                else
                    MessageBox.Show("Has been to the bottom", "Error Messages");
                return;
            }

            //重設底圖
            SECG.checkMainOutput[backupMainOutput].Checked = true;
            // Restores the output and pacing amplitude saved by Stop before writing the next
            // combination, so the step is actually generated even though the timer stays off.
            SECG.numPacingAmplitude.Value = (decimal)backupPacingAmp;
            SECG.Change();
            // Applies the pending combination and highlights it. This increments TestsDone, which
            // matches the one-step advance.
            ChangeSettingsOnMainScreen();
            HighlightCurrentSettings();

            //調整待產生參數
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                // The same odometer step as FindNextSettingReturnTrueIfLast, but over the list of
                // checked indices. A row that is not at its last checked box moves to the next one
                // and ends the loop. A row at its last checked box wraps to its first, and the
                // step carries into the next row.
                int[] arry_list = get_checked_list(i);
                bool system_alarm = false;
                for (int k = 0; k < arry_list.Length; k++)
                {
                    bool jump_to_forward = false;
                    int j = arry_list[k];
                    if (k == arry_list.Length - 1)
                    {
                        jump_to_forward = true;
                    }
                    if (j == ECGParameters[i].counter)
                    {
                        if (jump_to_forward)
                        {
                            ECGParameters[i].counter = arry_list[0];
                        }
                        else
                        {
                            ECGParameters[i].counter = arry_list[k + 1];
                            system_alarm = true;
                            break;
                        }
                    }
                }
                if (system_alarm)
                    break;
            }

            UpdateTestsCompleteIndication();
            return;
        }

        /// <summary>
        /// Back settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Back_ward_Click(object sender, EventArgs e)
        {
            // The counters point one combination ahead of the highlight, so going back takes two
            // steps. First the counters step back to the highlighted combination, and the
            // highlight moves one further back. That earlier combination is then applied from a
            // temporary copy of the counters. Finally the counters are restored, so the next tick
            // re-applies the combination that was undone.
            if (!check_Back_ward())
            {
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    MessageBox.Show("已经到顶端", "错误讯息");
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    MessageBox.Show("已經到頂端", "錯誤訊息");
                }
                else
                    MessageBox.Show("Has been to the top", "Error Messages");
                return;
            }
            //0.清除底圖選項
            SECG.checkMainOutput[backupMainOutput].Checked = true;
            SECG.numPacingAmplitude.Value = (decimal)backupPacingAmp;
            SECG.Change();

            //1.調整待產生參數

            for (int i = 0; i < ECGParameters.Length; i++)
            {
                // Reverse odometer step. A row that is not at its first checked box moves to the
                // previous one and ends the loop. A row at its first checked box wraps to its last
                // and borrows from the next row. Afterwards the counters name the combination that
                // is currently highlighted.
                int[] arry_list = get_checked_list(i);
                bool system_alarm = false;
                for (int k = arry_list.Length - 1; k >= 0; k--)
                {
                    bool jump_to_forward = false;
                    int j = arry_list[k];
                    if (k == 0)
                    {
                        jump_to_forward = true;
                    }
                    if (j == ECGParameters[i].counter)
                    {
                        if (jump_to_forward)
                        {
                            ECGParameters[i].counter = arry_list[arry_list.Length - 1];
                        }
                        else
                        {
                            ECGParameters[i].counter = arry_list[k - 1];
                            system_alarm = true;
                            break;
                        }
                    }
                }
                if (system_alarm)
                    break;
            }

            //2.重新調整hightlight

            bool jump_now = false;
            // Moves the green highlight back one combination in the same way, row by row. The
            // highlighted box is cleared. If it was the first checked box, the last checked one is
            // lit and the borrow moves to the next row; otherwise the previous checked box is lit
            // and the loop stops.
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                int[] arry_list = get_checked_list(i);
                bool Nohightlight = false;
                for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
                {
                    if (ECGParameters[i].Selection[j].BackColor == System.Drawing.Color.LightGreen)
                    {
                        Nohightlight = true;
                        ECGParameters[i].Selection[j].BackColor = BackColor;
                        if (j == arry_list[0])
                        {
                            int last_item = arry_list[arry_list.Length - 1];
                            ECGParameters[i].Selection[last_item].BackColor = System.Drawing.Color.LightGreen;
                        }
                        else
                        {
                            for (int k = arry_list.Length - 1; 0 < k; k--)
                            {
                                if (arry_list[k] == j)
                                {
                                    j = arry_list[k - 1];
                                    ECGParameters[i].Selection[j].BackColor = System.Drawing.Color.LightGreen;
                                    break;
                                }
                            }
                            jump_now = true;
                        }
                    }
                    if (Nohightlight)
                        break;
                }
                if (jump_now)
                    break;
            }

            //3.儲存現有部分
            GetAllParametersMAXPoint();
            // counter_MIN and counter_MAX give the wrap points for the second backward step below.
            // memory_counter keeps the counters from step 1 so they can be put back after
            // applying.
            GetAllParametersMINPoint();
            bool level_up = false;

            int[] memory_counter = new int[ECGParameters.Length];
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                memory_counter[i] = ECGParameters[i].counter;
            }

            //4.計算剩餘測試量
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                // Second reverse step, this time on the counters. A row at counter_MIN wraps to
                // counter_MAX and borrows from the next row. Otherwise the row moves to its
                // previous checked index, and level_up ends the loop. The counters then name the
                // newly highlighted combination.
                int[] arry_list = get_checked_list(i);
                if (ECGParameters[i].counter == ECGParameters[i].counter_MIN)
                {
                    ECGParameters[i].counter = ECGParameters[i].counter_MAX;
                }
                else
                {
                    bool system_alarm = false;
                    for (int j = 0; j < arry_list.Length; j++)
                    {
                        if (arry_list[j] == ECGParameters[i].counter)
                        {
                            // j is at least 1 here, because counter differs from counter_MIN,
                            // which is the first entry of arry_list.
                            ECGParameters[i].counter = arry_list[j - 1];
                            system_alarm = true;
                            level_up = true;
                        }
                        if (system_alarm)
                            break;
                    }
                }
                if (level_up)
                    break;
            }

            //5.執行動作
            ChangeSettingsOnMainScreen();

            //6.恢復計算
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                // Puts back the counters from step 1, so the next tick or forward step re-applies
                // the combination that was just undone.
                ECGParameters[i].counter = memory_counter[i];
            }


            // ChangeSettingsOnMainScreen has just added one, so two decrements give a net step of
            // one back. Example: after five applied combinations, TestsDone is 5. Applying the
            // fourth makes it 6, and the decrements leave 4, which matches the four combinations
            // now applied.
            TestsDone--;
            TestsDone--;
            UpdateTestsCompleteIndication();
            return;
        }

        /// <summary>
        /// 檢查是否有目標輸入，沒有輸入則提出警告
        /// </summary>
        /// <returns></returns>
        bool Check_CheckBox()
        {
            // Unlike EachParameterHasOneSelected, this checks every row and shows the error once
            // for each empty row. It returns false if any row is empty. No_checkbox is true when
            // the current row has a checked box.
            bool No_checkbox = false;
            bool return_status = true;
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
                {
                    if (ECGParameters[i].Selection[j].Checked)
                    {
                        No_checkbox = true;
                        break;
                    }
                }
                if (No_checkbox == false)
                {
                    return_status = No_checkbox;
                    ShowNoSelectionError();
                }
                No_checkbox = false;
            }
            return return_status;
        }
        #endregion


        #region ControlDisableEnable when the timer is running
        bool Timer_check()
        {
            // The message appears while the timer runs or while Continue is enabled, which is the
            // paused state. The return value reflects only the timer.
            if (T1.Enabled || ContinueTest.Enabled)
            {
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    MessageBox.Show("程式执行中,无法变更设定", "错误讯息");
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    MessageBox.Show("程式執行中,無法變更設定", "錯誤訊息");
                }
                else
                    MessageBox.Show("Can not change the setting,beacuse program is being executed", "Error Messages");
            }
            return T1.Enabled;
        }
        #endregion

        /// <summary>
        /// Order matters here. The rows are validated, the fixed screen values are set, TotalTests
        /// is counted and the counters are put on their first checked boxes, all before NextSetting
        /// compares TestsDone with TotalTests. NextSetting is called directly so the first
        /// combination is generated at once instead of one interval after Start.
        /// </summary>
        void onStartClick(object sender, EventArgs e)
        {
            if (!EachParameterHasOneSelected())
                return;
            SetUpMainScreen();
            ResetAndCountTotalTests();
            GetAllParametersStartingPoint();
            StartTimer();
            NextSetting(this, null);
            TestStop.Enabled = true;
            ContinueTest.Enabled = false;
            // The step buttons stay hidden while running; only Stop shows them again.
            Back_ward.Visible = false;
            After_ward.Visible = false;
            // Disabling panel1 locks every option box at once, because PutOnScreen placed them all
            // inside it.
            panel1.Enabled = false;
            ChangeInterval.Enabled = false;
            Select_All.Enabled = false;
            Clear_All.Enabled = false;
        }

        private void TestStop_Click(object sender, EventArgs e)
        {
            // Back and forward are offered only if some option is highlighted, which means at
            // least one combination has been applied.
            if (Check_Highlight())
            {
                Back_ward.Visible = true;
                After_ward.Visible = true;
            }

            T1.Enabled = false; //Stop the timer
            // Remembers the first checked main output so that Continue and the step buttons can
            // restore it. If none is checked, backupMainOutput keeps its previous value.
            for (int i = 0; i < SECG.checkMainOutput.Length; i++)
            {
                if (SECG.checkMainOutput[i].Checked)
                {
                    backupMainOutput = i;
                    break;
                }
            }
            backupPacingAmp = (double)SECG.numPacingAmplitude.Value;
            // The output is switched off and the pacing amplitude zeroed so nothing is generated
            // while paused. The timer was disabled first, so no tick can undo this.
            SECG.checkMainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked = true;
            SECG.numPacingAmplitude.Value = 0;
            SECG.Change();
            TestStop.Enabled = false;
            ContinueTest.Enabled = true;

        }

        private void Continue_Click(object sender, EventArgs e)
        {
            // The rows are validated again before the run resumes.
            if (Check_CheckBox() == false)   //檢查是否遺漏輸入
                return;
            if (Check_Highlight())
            {
                Back_ward.Visible = false;
                After_ward.Visible = false;
            }

            // Re-enabling the timer starts a fresh interval, so the next combination follows a
            // full interval after Continue.
            T1.Enabled = true;
            SECG.checkMainOutput[backupMainOutput].Checked = true;
            SECG.numPacingAmplitude.Value = (decimal)backupPacingAmp;
            SECG.Change();
            TestStop.Enabled = true;
            ContinueTest.Enabled = false;
        }

        /// <summary>
        /// check the "re_start"  button ,has write the type
        /// </summary>
        /// <returns></returns>
        bool Check_Highlight()
        {
            // Returns true as soon as any box is LightGreen. Highlights are not cleared when a run
            // finishes, so after a completed run this stays true.
            bool Nohightlight = false;
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
                {
                    if (ECGParameters[i].Selection[j].BackColor == Color.LightGreen)
                    {
                        Nohightlight = true;
                        return Nohightlight;
                    }
                }
            }
            return Nohightlight;
        }

        #region Export

        /// <summary>
        /// Walks the same odometer as a run but writes each combination to a tab-separated text
        /// file instead of applying it. TotalTests and TestsDone are reset, and the counters are
        /// returned to the first checked boxes before the walk.
        /// </summary>
        private void onExportClick(object sender, EventArgs e) {
            if (!EachParameterHasOneSelected()) return;

            string filename;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (sfd.ShowDialog() != DialogResult.OK) return;

            ResetAndCountTotalTests();
            GetAllParametersStartingPoint();

            filename = sfd.FileName;
            StreamWriter F = new StreamWriter(filename);

            try {
                // Header line: the row names, then a BPM column.
                for (int i = 0; i < ECGParameters.Length; i++) F.Write(ECGParameters[i].name + "\t");
                F.Write("BPM"); F.WriteLine("");

                // Writes one line per combination: the box captions, including the unit on a row's
                // last option, then a BPM column. The column is "--" when QRS/T is off, and
                // otherwise 60 or 30, following the synchronisation row as
                // ChangeSettingsOnMainScreen does. Rows 2 and 5 are read by index, so the layout
                // must be a six-row pacing one. The loop ends when the last row wraps, after
                // exactly TotalTests lines (288 for the YY defaults), with the counters back at
                // the start.
                do {
                    for (int i = 0; i < ECGParameters.Length; i++) F.Write(ECGParameters[i].Selection[ECGParameters[i].counter].Text + "\t");
                    if (ECGParameters[5].CurrentSelectionS() == "Off") F.Write("--");
                    else if (ECGParameters[2].CurrentSelectionS() == "Synchronised" || ECGParameters[2].CurrentSelectionS() == "同步") F.Write("60"); 
                    else F.Write("30");  

                    F.WriteLine("");
                }
                while (!FindNextSettingReturnTrueIfLast());
            }
            catch (Exception E) {
                // On a write error, the message shows the exception and the file is closed with
                // whatever had already been written.
                MessageBox.Show(E.ToString(), "Write " + filename + " failed");
                F.Close();
                return;
            }

            F.Close();

            // TotalTests comes from ResetAndCountTotalTests and equals the number of combination
            // lines written.
            MessageBox.Show("Total " + TotalTests.ToString() + " combinations exported");
        }
        #endregion



    }
}
