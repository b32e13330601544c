/*
 * Runs a set of signal-generator test procedures and builds the instruction windows that go with
 * them. Each RUN_ method resets to defaults, selects an output lead (read from uc2_25Procedure or
 * fixed to RA), sets amplitude and frequency plus any scan, pulse, offset or pace option, and
 * enables a main output. The exact order varies a little between procedures. It then shows a modal
 * run dialog pinned near the top of the screen in line with formSECG, and once the dialog closes
 * it switches the output off and resets again. Each REF_ method creates a non-modal ShowSetting
 * window with the shared two-line layout fields, fills its title and steps in Simplified Chinese,
 * Traditional Chinese or English by the current UI culture, and returns the shown window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        #region procedure
        /// <summary>
        /// 方法01
        /// </summary>
        private void RUN_2_25_4_107_1_1_1C()
        {
            // ResetToDefaultValues is called both first and last, so every procedure here starts
            // and ends from the same baseline state.
            ResetToDefaultValues();

            #region Select Channel
            // The lead comes from the getter named for method A, and method D does the same, so C
            // and D share that one lead choice.
            LEAD_E eSingleChLead = uc2_25Procedure.Get4_107_1_1_1ALead();
            SECGOOutputLeadSelect(eSingleChLead);
            #endregion

            #region Setting

            //sine wave 0.25mV 10Hz
            SetParameter(0.25M, 10, 600);

            #region TestSeq:Freq. scan output
            // SetParameter takes the amplitude in mV and the frequency in Hz, then the frequency
            // times 60 (10 Hz gives 600). When the scan flag is set, FreqScan sweeps 100 Hz to 150
            // Hz with period 10, as in step 3 of the method C instructions. Otherwise the fixed
            // 0.25 mV 10 Hz sine, used there for measuring Vref, is enabled.
            bool isFreqScan = uc2_25Procedure.Get4_107_1_1_1CFreqScan();
            if (isFreqScan)
            {
                // Only one branch runs, so in scan mode SECGMainOutputEnable(SINE) is not called
                // here.
                FreqScan(true, 100, 150, 10);
            }
            else
            {
                SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            }
            #endregion

            #endregion

            // Methods C and D share the RunDlg2_25_4_107_1_1_1A class, which tells them apart by
            // the letter 'C'. The amplitude 0.25 and the bounds 100 and 150 repeat the generator
            // values above, so they must be changed together with them.
            RunDlg2_25_4_107_1_1_1A runDlg = new RunDlg2_25_4_107_1_1_1A(
                this, eSingleChLead,
                isFreqScan,
                0.25,
                100d,
                150d,
                'C',
                DISPLAY.D10MM);
            // Point is a value type, so setting Y changes only this copy and leaves formSECG where
            // it is. The dialog takes formSECG's X with a fixed top of 35.
            Point formLoc = formSECG.Location;
            formLoc.Y = 35;
            // WinForms applies a Location set before showing only when StartPosition is Manual;
            // otherwise it places the dialog by its own rule.
            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc;
            // ShowDialog blocks until the operator closes the dialog. The generator keeps
            // outputting for the whole run, and the shutdown below executes only afterwards.
            runDlg.ShowDialog();

            // The output is switched off before the reset, so the signal stops as soon as the
            // dialog is dismissed.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// 方法02
        /// </summary>
        private void RUN_2_25_4_107_1_1_1D()
        {
            // Method D follows method C step for step, with a 0.5 mV sine and a 150 Hz to 500 Hz
            // scan that starts where C's sweep ends.
            ResetToDefaultValues();

            #region Select Channel
            // This uses the same method-A lead getter as method C.
            LEAD_E eSingleChLead = uc2_25Procedure.Get4_107_1_1_1ALead();
            SECGOOutputLeadSelect(eSingleChLead);
            #endregion

            #region Setting
            //sine wave 0.5mV 10Hz

            SetParameter(0.5M, 10, 600);

            #region TestSeq:Freq. scan output
            // The scan covers 150 Hz to 500 Hz with period 10, matching the method D instruction
            // text. Without the scan flag, the 0.5 mV 10 Hz sine stays on for the Vref reading.
            bool isFreqScan = uc2_25Procedure.Get4_107_1_1_1DFreqScan();
            if (isFreqScan)
            {
                FreqScan(true, 150, 500, 10);
            }
            else
            {
                SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            }
            #endregion
            #endregion

            // The dialog gets 0.5, the bounds 150 and 500, and the letter 'D'. These values must
            // track the SetParameter and FreqScan arguments above.
            RunDlg2_25_4_107_1_1_1A runDlg = new RunDlg2_25_4_107_1_1_1A(
                this, eSingleChLead,
                isFreqScan,
                0.5,
                150d,
                500d,
                'D',
                DISPLAY.D10MM);
            Point formLoc = formSECG.Location;
            formLoc.Y = 35;

            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc;
            // The procedure blocks here until the dialog is closed; the output then goes off and
            // defaults are restored.
            runDlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// 方法03
        /// </summary>
        private void RUN_2_25_4_107_1_1_1E()
        {
            // Method E drives a 1.5 mV, 1 Hz triangle pulse instead of a sine (1 × 60 = 60), and
            // the dialog uses D20MM rather than D10MM.
            ResetToDefaultValues();
            int iPulseWidth;

            #region Select Channel
            // Method E reads its lead from its own getter, not the method-A one.
            LEAD_E eSingleChLead = uc2_25Procedure.Get4_107_1_1_1ELead();
            SECGOOutputLeadSelect(eSingleChLead);
            #endregion

            #region Setting
            //1.5mV 1Hz
            SetParameter(1.5M, 1, 60);

            // The pulse width comes from the UI and is applied before the triangle-pulse output is
            // enabled. The same integer goes to the dialog, so the generator and the dialog work
            // from one value.
            iPulseWidth = uc2_25Procedure.Get4_107_1_1_1EPulseWidth();
            PulseWidth(iPulseWidth);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);
            #endregion

            // The dialog receives the pulse width ahead of the lead, in the order its constructor
            // expects.
            RunDlg2_25_4_107_1_1_1E runDlg = new RunDlg2_25_4_107_1_1_1E(
                this,
                iPulseWidth,
                eSingleChLead,
                DISPLAY.D20MM);
            Point formLoc = formSECG.Location;
            formLoc.Y = 35;
            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc;
            runDlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// 201.12.4.107.1.1.2
        /// </summary>
        private void RUN_2_25_4_107_1_1_2()
        {
            // This procedure has a fixed 3 mV 1 Hz rectangle pulse (1 × 60 = 60), and its only
            // operator choice is the lead.
            ResetToDefaultValues();

            #region Select Channel
            LEAD_E eSingleChLead = uc2_25Procedure.Get4_107_1_1_2Lead();
            SECGOOutputLeadSelect(eSingleChLead);
            #endregion

            #region Setting
            SetParameter(3, 1, 60);
            // The rectangle-pulse output is enabled only after lead and parameters are set, the
            // same order as most procedures here.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);
            #endregion

            RunDlg2_25_4_107_1_1_2 runDlg = new RunDlg2_25_4_107_1_1_2(
                this,
                eSingleChLead,
                DISPLAY.D10MM);
            Point formLoc = formSECG.Location;
            formLoc.Y = 35;
            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc;
            runDlg.ShowDialog();

            // The output turns off as soon as the dialog returns.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// 201.12.4.107.2
        /// </summary>
        private void RUN_2_25_4_107_2()
        {
            // Unlike the other procedures, this one enables the square output before the offset,
            // lead and amplitude are programmed.
            ResetToDefaultValues();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SQUARE);

            // The DC offset and the common-mode flag are both read from the UI before any offset
            // is applied.
            int iOffset = uc2_25Procedure.Get4_107_2DCOffset();
            bool isCommonModeTest = uc2_25Procedure.Get4_107_2CommonMode();

            // DC offset value whether is zero.
            if (iOffset != 0)
            {
                // A zero offset skips DCOffsetSetting entirely. Any non-zero value, positive or
                // negative, is applied together with the common-mode flag.
                DCOffsetSetting(false, isCommonModeTest, iOffset);
            }

            LEAD_E eSingleChLead = uc2_25Procedure.Get4_107_2Lead();
            SECGOOutputLeadSelect(eSingleChLead);

            // The amplitude comes from the UI at a fixed 2 Hz (2 × 60 = 120). The same decimal
            // goes to the dialog.
            decimal dRTIAmp = uc2_25Procedure.Get4_107_2Amplitude();
            SetParameter(
                dRTIAmp,
                2,
                120);

            // The dynamic-range value in mV goes both to DynamicTestSetting and to the dialog, so
            // both see the programmed value.
            decimal dRange = uc2_25Procedure.Get4_107_2DynamicRangeTest_mV();
            DynamicTestSetting(true, dRange, 40);

            // The dialog gets the offset, mode, lead, amplitude and range used above, and the
            // percent selection is read directly from the UI. It uses the D4MM display setting.
            RunDlg2_25_4_107_2 runDlg = new RunDlg2_25_4_107_2(
                this,
                iOffset,
                isCommonModeTest,
                eSingleChLead,
                DISPLAY.D4MM,
                dRTIAmp,
                dRange,
                uc2_25Procedure.Get4_107_2selected_percent());
            Point formLoc = formSECG.Location;
            formLoc.Y = 35;
            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc;
            runDlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }


        /// <summary>
        /// 201.12.4.108.3.2
        /// </summary>
        private void RUN_2_25_4_108_3_2()
        {
            // This procedure takes no operator input: lead RA and a 0.5 mV, 25 Hz triangle. The
            // third argument is written as 25 * 60 = 1500, the same frequency-times-60 pattern as
            // the other SetParameter calls.
            ResetToDefaultValues();
            SECGOOutputLeadSelect(LEAD_E.RA);
            SetParameter(0.5M, 25, 25 * 60);

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            // The dialog needs only this form and the display setting, since nothing here is
            // configurable.
            RunDlg2_25_4_108_3_2 runDlg = new RunDlg2_25_4_108_3_2(this, DISPLAY.D20MM);
            Point formLoc = formSECG.Location;
            formLoc.Y = 35;
            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc; 

            runDlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// 201.12.4.108.3.2.b
        /// </summary>
        private void RUN_2_25_4_108_3_2_b()
        {
            // The fixed triangle pulse on RA is 1 mV at 2 Hz (2 × 60 = 120).
            ResetToDefaultValues();

            SECGOOutputLeadSelect(LEAD_E.RA);
            SetParameter(1, 2, 120);
            // The pulse width of 50 is set before the triangle-pulse output is enabled, the same
            // order method E uses with its UI value.
            PulseWidth(50);

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);
            
            RunDlg2_25_4_108_3_2_b runDlg = new RunDlg2_25_4_108_3_2_b(this, DISPLAY.D20MM);
            Point formLoc = formSECG.Location;
            formLoc.Y = 35;
            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc;
            runDlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// 201.12.4.109A
        /// </summary>
        private void RUN_2_25_4_109A()
        {
            // The lead comes from the UI, and the sine is 1 mV at 40 Hz (40 × 60 = 2400).
            ResetToDefaultValues();
            LEAD_E eSingleChLead = uc2_25Procedure.Get4_109ALead();
            SECGOOutputLeadSelect(eSingleChLead);
            SetParameter(1, 40, 2400);
            // true: measure Vref, false: pacing
            bool isVref = uc2_25Procedure.Is4_109A_Vref();
            // In Vref mode PaceSetting is skipped. In pacing mode the pace parameters are added,
            // and the sine output is enabled in both modes.
            if (!isVref)
            {
                PaceSetting(100, 250, 2, 0.2M, 0, 100, false);
            }
            
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            // isVref goes to the dialog so it runs in the same mode the generator was set up for.
            RunDlg2_25_4_109A runDlg = new RunDlg2_25_4_109A(
                this,
                eSingleChLead,
                isVref,
                DISPLAY.D10MM);
            Point formLoc = formSECG.Location;
            formLoc.Y = 35;
            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc;
            runDlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }

        /// <summary>
        /// 201.12.4.109B
        /// </summary>
        private void RUN_2_25_4_109B()
        {
            ResetToDefaultValues();

            LEAD_E eSingleChLead = uc2_25Procedure.Get4_109BLead();
            SECGOOutputLeadSelect(eSingleChLead);
            
            // Vref mode uses amplitude 2 and pacing mode amplitude 0, so in pacing mode the
            // rectangle-pulse waveform itself is zero while PaceSetting is applied. The rate 1.67
            // pairs with 100, about 1.67 × 60.
            bool isVref = uc2_25Procedure.Is4_109B_Vref();
            SetParameter(isVref ? 2 : 0, 1.67M,100);

            if (!isVref)
            {
                // These pace arguments differ from the ones in RUN_2_25_4_109A, so the two
                // procedures cannot share one call.
                PaceSetting(100, 2, 0.5M, 0.2M, 0, 100, false);
            }

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);
            // The dialog gets the same lead and mode flag used for the generator setup above.
            RunDlg2_25_4_109B runDlg = new RunDlg2_25_4_109B(
                this,
                eSingleChLead,
                isVref,
                DISPLAY.D10MM);

            Point formLoc = formSECG.Location;
            formLoc.Y = 35; 

            runDlg.StartPosition = FormStartPosition.Manual;
            runDlg.Location = formLoc;
            runDlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            ResetToDefaultValues();
        }
        #endregion

        #region showSetting

        /// <summary>
        /// UI setting that in 201.12.4.101 is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_101()
        {
            // The two text boxes take the shared m_sTestSeq2Line size and location fields, so
            // changing those fields changes every instruction window built in this file.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // CultureInfo.Name is compared exactly. Only the neutral names zh-Hans and zh-Hant
            // pick Chinese; specific names such as zh-CN or zh-TW fall through to English.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.101 心电图机非正常工作的指示";
                frm.tboxSECGConfig.Text = "    1) 选择正弦波输出 (1 mV, 10 Hz) \r\n    2) 选择RA当导联线输出 \r\n    3) 设定直流偏压为1000 mV及-1000 mV，然后测量Vpp";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.101 心電圖機無法操作指標";
                frm.tboxSECGConfig.Text = "    1) 選擇正弦波輸出 (1 mV , 10 Hz) \r\n    2) 選擇RA當導聯綫輸出 \r\n    3) 設定直流偏壓爲1000 mV及-1000 mV，然後測量Vpp";
            }
            else
            {
                // Each language is a separate literal, and the English steps here are not the same
                // list as the Chinese ones, so each text must be edited on its own.
                frm.tboxSECGConfigTitle.Text = "201.12.4.101 Indication of inoperable electrocardiograph";
                frm.tboxSECGConfig.Text = "   1) Select sine 1mV, 10 Hz as output. \r\n   2) Select RA as output lead wire. \r\n   3) Select the DC offset values of Start Point, End Point, Step and Duration. \r\n   4) Measure lead II amplitude in mm, if amplitude ≤ 5mm (0.5mV RTI), \r\n        verify alarm point is before saturation. \r\n   5) Input DC offset step and duration from -300 mV to -1000 mV,  \r\n        repeat 4).";
            }

            // Show is non-modal, so the method returns at once with the open window, and the
            // caller holding the reference decides when to close it.
            frm.Show();
            return frm;
        }

        /// <summary>
        /// UI setting that in 201.12.4.102.3.2 is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_102_3_2()
        {
            // This uses the same layout and culture switch as REF_2_25_4_101; only the title and
            // step texts change.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.102.3.2 Goldberger及Wilson导联";
                frm.tboxSECGConfig.Text = "    1) 选择特殊波型输出 (CAL10000,CAL20000,CAL50000)\r\n    2) 选择 RA,LA,LL,V1,V2,V3,V4,V5 或 V6 当导联线输出 \r\n    3) 测量Vp (R波及S波的峰值电压)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.102.3.2 Goldberger及Wilson導聯";
                frm.tboxSECGConfig.Text = "    1) 選擇特殊波型輸出 (CAL10000,CAL20000,CAL50000)\r\n    2) 選擇 RA,LA,LL,V1,V2,V3,V4,V5 或 V6 當導聯綫輸出 \r\n    3) 測量Vp (R波及S波的峰值電壓)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.102.3.2 Goldberger and Wilson leads";
                frm.tboxSECGConfig.Text = "    1) Select special waveform (CAL10000,CAL20000,CAL50000)\r\n         as the output \r\n    2) Select RA,LA,LL,V1,V2,V3,V4,V5 or V6 as the output lead wire \r\n    3) Measure Vp (Peak voltage of R wave and S wave)";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// UI setting that in 201.12.4.102.4 is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_102_4()
        {
            // The layout and culture handling are unchanged; the texts describe applying a 300 mV
            // DC offset on RA.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.102.4 恢复时间";
                frm.tboxSECGConfig.Text = "    1) 选择RA当导联线输出 \r\n    2) 设定直流偏压为300 mV \r\n";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.102.4 恢复时间";
                frm.tboxSECGConfig.Text = "    1) 選擇RA當導聯綫輸出 \r\n    2) 設定直流偏壓爲300 mV \r\n";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.102.4 Recovery time";
                // The English text gives five operator steps, while the Chinese texts give two
                // setup steps.
                frm.tboxSECGConfig.Text = "  1) Apply 300mVdc to RA \r\n  2) Select Lead III on the EUT \r\n  3) Wait 1 minute \r\n  4) Select Lead II on the EUT \r\n  5) Confirm trace is within 3mm of the previous baseline after 2s";
            }
            
            frm.Show();
            return frm;
        }


        /// <summary>
        /// UI setting that in 201.12.4.103 is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_103()
        {
            // The layout and culture handling are unchanged; the texts list two sine settings,
            // 0.67 Hz and 40 Hz, each measured with +300 mV and -300 mV offsets.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.103 输入阻抗";
                frm.tboxSECGConfig.Text = "    1) 选择正弦波输出 (3 mV, 0.67 Hz) \r\n    2) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出及测量Vref \r\n    3) 加入620KΩ / 4.7nF阻抗 \r\n    4) 设定直流偏压为300 mV，然后测量Vpp \r\n    5) 设定直流偏压为 -300 mV，然后测量Vpp \r\n    6) 选择正弦波输出 (3 mV, 40 Hz) \r\n    7) 重复步骤 2)至步骤 5)"; ;
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.103 輸入阻抗";
                frm.tboxSECGConfig.Text = "    1) 選擇正弦波輸出 (3 mV, 0.67 Hz) \r\n    2) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯綫輸出及測量Vref \r\n    3) 加入620KΩ / 4.7nF阻抗 \r\n    4) 設定直流偏壓爲300 mV，然後測量Vpp \r\n    5) 設定直流偏壓爲 -300 mV，然後測量Vpp \r\n    6) 選擇正弦波輸出 (3 mV, 40 Hz) \r\n    7) 重複步驟 2)至步驟 5)"; ;
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.103 Input impedance";
                frm.tboxSECGConfig.Text = "    1) Select sine wave(3 mV,0.67 Hz) as the output \r\n    2) Select RA,LA,LL,V1,V2,V3,V4,V5 or V6 as the output lead wire\r\n         and measure Vref \r\n    3) Turn on 620KΩ / 4.7nF impedance \r\n    4) Set DC Offset to 300 mV and measure Vpp  \r\n    5) Set DC Offset to -300 mV and measure Vpp \r\n    6) Select sine wave (3 mV, 40 Hz) as the output \r\n    7) Repeat step 2) to step 5)"; ;
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// UI setting that in 201.12.4.105.2 is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_105_2()
        {
            // The layout and culture handling are unchanged; the texts describe a baseline-reset
            // test at 50 Hz or 60 Hz repeated twice.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.105.2 过载容忍度";
                frm.tboxSECGConfig.Text = "    1) 选择RA当导联线输出 \r\n    2) 设定基线重设测试频率，50Hz或60Hz \r\n    3) 等待10秒，然后关掉基线重设测试 \r\n    4) 重复两次步骤 2)至步骤 3)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.105.2 過載容忍度";
                frm.tboxSECGConfig.Text = "    1) 選擇RA當導聯綫輸出 \r\n    2) 設定基綫重設測試頻率，50Hz或60Hz \r\n    3) 等待10秒，然後關掉基綫重設測試 \r\n    4) 重複兩次步驟 2)至步驟 3)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.105.2 Overload tolerance";
                frm.tboxSECGConfig.Text = "    1) Select RA as the output lead wire \r\n    2) Set baseline reset test frequency to 50Hz or 60Hz \r\n    3) Wait for 10 seconds and turn baseline reset test off \r\n    4) Repeat step 2) to step 3) twice";
            }
            frm.Show();
            return frm;
        }

        /// <summary>
        /// UI setting that in 201.12.4.106.2 is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_106_2()
        {
            // The layout and culture handling are unchanged; the texts describe a 2.5 mV 30 Hz
            // triangle for crosstalk measurement.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.106.2 通道串扰";
                frm.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 \r\n    2) 选择三角波输出 (2.5 mV, 30 Hz) \r\n    3) 测量导联 I, II, III 的Vpp，及除了所选的V导联外的所有导联的Vpp";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.106.2 道間干擾";
                frm.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯綫輸出 \r\n    2) 選擇三角波輸出 (2.5 mV, 30 Hz) \r\n    3) 測量導聯 I, II, III 的Vpp，及除了所選的V導聯外的所有導聯的Vpp";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.106.2 Channel crosstalk";
                frm.tboxSECGConfig.Text = "    1) Select LL+V1, RA+V1, LA+V1, V1, V2, V3, V4, V5 or V6 \r\n         as the output lead wire \r\n    2) Select triangle wave(2.5 mV , 30 Hz) as the output \r\n    3) Measure Vpp of Lead I, III, II, and all leads except the selected\r\n         output V lead";
            }
            frm.Show();
            return frm;
        }

        /// <summary>
        /// UI setting that in 201.12.4.107.1.1.1 A is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_107_1_1_1A()
        {
            // The layout and culture handling are unchanged. The method A texts use a 1 mV sine
            // and a 0.67 Hz to 40 Hz scan; only the English text states the 0.9 to 1.1 Vref pass
            // range.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 A";
                frm.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择正弦波输出 (1 mV, 10 Hz)，测量Vref \r\n    3) 启动频率扫描输出 (开始 0.67Hz, 结束 40Hz, 间期 10秒)，测量Vpp";

            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 A";
                frm.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇正弦波輸出 (1 mV, 10 Hz)，測量 Vref \r\n    3) 啓動頻率掃描輸出 (開始 0.67Hz, 結束 40Hz, 間期 10秒)，測量Vpp";

            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method A";
                frm.tboxSECGConfig.Text = " Set the GAIN to 10 mm/mV and suggest to turn off any special filters \r\n (e.g. AC filter off, select diagnostic mode filter). \r\n 1) Select LA as the output lead wire  \r\n 2) Select sine wave(1 mV , 10 Hz) as the output and measure lead I voltage  \r\n     as Vref  \r\n 3) Enable frequency scan(start:0.67 Hz, stop:40 Hz, period:10 seconds) \r\n as the output and measure lead I voltage as Vpp, verify 0.9 Vref< Vpp <1.1 Vref \r\n";

            }
            frm.Show();
            return frm;
        }

        /// <summary>
        /// UI setting that in 201.12.4.107.1.1.1 B is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_107_1_1_1B()
        {
            // The method B texts use a 0.5 mV sine and a 40 Hz to 100 Hz scan, so they continue
            // where method A's range stops.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 B";
                frm.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择正弦波输出 (0.5 mV, 10 Hz)，测量Vref \r\n    3) 启动频率扫描输出 (开始 40Hz, 结束 100Hz, 间期 10秒)，测量Vpp";

            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 B";
                frm.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇正弦波輸出 (0.5 mV, 10 Hz)，測量 Vref \r\n    3) 啓動頻率掃描輸出 (開始 40Hz, 結束 100Hz, 間期 10秒)，測量Vpp";

            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method B";
                frm.tboxSECGConfig.Text = " Set the GAIN to 10 mm/mV and suggest to turn off any special filters \r\n (e.g. AC filter off, select diagnostic mode filter). \r\n 1) Select LA as the output lead wire  \r\n 2) Select sine wave(0.5 mV , 10 Hz) as the output and measure lead I voltage  \r\n     as Vref  \r\n 3) Enable frequency scan(start:40 Hz, stop:100 Hz, period:10 seconds) \r\n as the output and measure lead I voltage as Vpp, verify 0.7 Vref< Vpp <1.1 Vref \r\n";
            }
            frm.Show();
            return frm;
        }

        /// <summary>
        /// UI setting that in 201.12.4.107.1.1.1 C is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_107_1_1_1C()
        {
            // The 0.25 mV sine and the 100 Hz to 150 Hz scan in these texts are the values
            // RUN_2_25_4_107_1_1_1C programs, so the two must be kept in step.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 C";
                frm.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择正弦波输出 (0.25 mV, 10 Hz)，测量 Vref \r\n    3) 启动频率扫描输出 (开始 100Hz, 结束 150Hz, 间期 10秒)，测量Vpp";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 C";
                frm.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇正弦波輸出 (0.25 mV, 10 Hz)，測量 Vref \r\n    3) 啓動頻率掃描輸出 (開始 100Hz, 結束 150Hz, 間期 10秒)，測量Vpp";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method C";
                frm.tboxSECGConfig.Text = " Set the GAIN to 10 mm/mV and suggest to turn off any special filters \r\n (e.g. AC filter off, select diagnostic mode filter). \r\n 1) Select LA as the output lead wire  \r\n 2) Select sine wave(0.25 mV , 10 Hz) as the output and measure lead I voltage  \r\n     as Vref  \r\n 3) Enable frequency scan(start:100 Hz, stop:150 Hz, period:10 seconds) \r\n as the output and measure lead I voltage as Vpp, verify 0.7 Vref< Vpp <1.1 Vref \r\n";
            }
            frm.Show();
            return frm;
        }

        /// <summary>
        /// UI setting that in 201.12.4.107.1.1.1 D is required.
        /// Set the size and location of ShowSetting form and its components.
        /// </summary>
        /// <returns>form setting that was shown</returns>
        private ShowSetting REF_2_25_4_107_1_1_1D()
        {
            // The 0.5 mV sine and the 150 Hz to 500 Hz scan here match RUN_2_25_4_107_1_1_1D. The
            // English criterion has only an upper bound, 1.1 Vref.
            ShowSetting frm = new ShowSetting(this);

            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 D";
                frm.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择正弦波输出 (0.5 mV, 10 Hz)，测量Vref \r\n    3) 启动频率扫描输出 (开始 150Hz, 结束 500Hz, 间期 10秒)，测量Vpp";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 D";
                frm.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇正弦波輸出 (0.5 mV, 10 Hz)，測量 Vref \r\n    3) 啓動頻率掃描輸出 (開始 150Hz, 結束 500Hz, 間期 10秒)，測量Vpp";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method D";
                frm.tboxSECGConfig.Text = " Set the GAIN to 10 mm/mV and suggest to turn off any special filters \r\n (e.g. AC filter off, select diagnostic mode filter). \r\n 1) Select LA as the output lead wire  \r\n 2) Select sine wave(0.5 mV , 10 Hz) as the output and measure lead I voltage  \r\n     as Vref  \r\n 3) Enable frequency scan(start:150 Hz, stop:500 Hz, period:10 seconds) \r\n as the output and measure lead I voltage as Vpp, verify 0 < Vpp < 1.1 Vref \r\n";
            }
            // As in the other REF_ methods, the window is shown non-modally and returned to the
            // caller.
            frm.Show();
            return frm;
        }
        #endregion
    }
}
