/*
 * Drives a numbered series of signal-output test steps from the form, and builds reference-text
 * windows for three further steps. Most RUN methods follow one sequence: reset to defaults, select
 * an output lead, read the step's options from uc2_27Procedure, and push gain, speed and rate
 * through SetParameter. They then apply any pacing or baseline settings, enable one
 * MAIN_OUTPUT_SELECT waveform, and show a modal dialog aligned with formSECG. After the dialog
 * closes they switch output OFF and reset again. Two RUN methods instead hand formSECG to an
 * AutocyclePacing dialog. The REF methods return non-modal ShowSetting windows whose text is
 * chosen by the current UI culture.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ProcedureLib;

//所使用的Dll
using eJetMicro2CSharp;

namespace SingleChannelECG
{
  public partial class ProcedureForm : Form
  {
    private void RUN_2_27_1_101_8A1()
    {
      // Resetting first keeps settings left by an earlier step from leaking into this one. The
      // reset at the end does the same for whatever step runs next.
      this.ResetToDefaultValues();
      //set output to lead I
      this.SECGOOutputLeadSelect(LEAD_E.RA);
      // The frequency is in waves per second, so it is scaled to a per-minute count below. For
      // example, 1.5 gives 90, and 1.25 gives 75 after the int cast truncates any fraction.
      double dWavePerSec = this.uc2_27Procedure.Get1_101_8A1Freq();
      double dDisplayLength = dWavePerSec * 60;
      //gain 0.1, speed 25.0mm/sec
      this.SetParameter(0.1M, 1M, (int)dDisplayLength);
      //output sine wave
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
      //display 8A1 screen
      RunDlg2_27_1_101_8A1 dlg = new RunDlg2_27_1_101_8A1(this, dWavePerSec, DISPLAY.D20MM);
      // Only the form's X position is kept. Y is forced to 35 so the dialog opens near the top of
      // the screen, in line with formSECG.
      Point spt = formSECG.Location;
      spt.Y = 35;
      // WinForms ignores Location unless StartPosition is Manual, so this assignment must come
      // before Location is used.
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      // ShowDialog blocks until the operator closes the dialog. The sine output stays running for
      // that whole time and is stopped only by the next line.
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Same sequence as 8A1, but on the LL lead with a pulse output whose width comes from the
    /// procedure settings.
    /// </summary>
    private void RUN_2_27_1_101_8A2()
    {
      this.ResetToDefaultValues();
      //set output to lead III
      this.SECGOOutputLeadSelect(LEAD_E.LL);
      //set 10mm/mV, 25mm/s
      this.SetParameter(2.0M, 1M, 60);
      //get 200 or 700
      int iPulseWidth = this.uc2_27Procedure.Get1_101_8A2Pulse();
      // The width is applied before the output is enabled, so the first pulse already has the
      // selected width. The same int is passed to the dialog for display.
      this.PulseWidth(Convert.ToDecimal(iPulseWidth));
      //パルス(なだらかに立ち上がる)
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);
      // The dialog gets the raw width so its on-screen figures match what was sent to PulseWidth.
      RunDlg2_27_1_101_8A2 dlg = new RunDlg2_27_1_101_8A2(this, iPulseWidth, DISPLAY.D10MM);
      //画面位置補正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Uses fixed settings with no procedure lookups. It sends a rectangle pulse on RA and shows
    /// the 8B dialog.
    /// </summary>
    private void RUN_2_27_1_101_8B()
    {
      this.ResetToDefaultValues();
      //set output to lead I
      this.SECGOOutputLeadSelect(LEAD_E.RA);
      //set 3mm/mV, 25mm/s
      this.SetParameter(3.0M, 1.0M, 60);
      //パルス(急に立ち上がる)
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);//60BPM
      RunDlg2_27_1_101_8B dlg = new RunDlg2_27_1_101_8B(this, DISPLAY.D10MM);
      //画面位置補正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// The lead is read once and used both for output selection and for the dialog, so the two
    /// cannot disagree.
    /// </summary>
    private void RUN_2_27_1_101_9()
    {
      this.ResetToDefaultValues();

      //I leadか、II leadを選択する
      LEAD_E lead = this.uc2_27Procedure.Get1_101_9Lead();
      //set output to lead I or II
      this.SECGOOutputLeadSelect(lead);
      //set 1mm/mV, 25mm/s
      this.SetParameter(1.0M, 25.0M, 1500);
      //output sine wave
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
      //display 201.12.1.101.9 screen
      RunDlg2_27_1_101_9 dlg = new RunDlg2_27_1_101_9(this, lead, DISPLAY.D20MM);
      //画面位置補正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Adds baseline interference on top of a sine output. The mains choice picks which of two
    /// BaselineSetting flags is set.
    /// </summary>
    private void RUN_2_27_1_101_11()
    {
      this.ResetToDefaultValues();
      //I leadか、II leadを選択する
      LEAD_E lead = this.uc2_27Procedure.Get1_101_11Lead();
      //set output to lead I or II
      this.SECGOOutputLeadSelect(lead);
      //set 1mm/mV, 25mm/s
      this.SetParameter(1.0M, 10.0M, 600);
      //output sine wave
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
      //baseline  2Hz, 100mV
      //0.2Hz    50Hz交流　50Hz 故這二行每同時載入
      int iBaselineFreq = this.uc2_27Procedure.Get1_101_11BaselineFreq();
      // Only an exact 50 takes the first branch; any other value, such as 60, sets the other flag.
      // In either branch exactly one of the two frequency flags is true.
      if (50 == iBaselineFreq)
        this.BaselineSetting(true, false, 0.1M, true, false, false, false);
      else
        this.BaselineSetting(true, false, 0.1M, false, true, false, false);
      //display 201.12.1.101.11 screen
      float fDurationTime = this.uc2_27Procedure.Get1_101_11Duration();
      // Baseline frequency, lead and duration are all forwarded so the dialog can describe the
      // same signal that is being produced.
      RunDlg2_27_1_101_11 dlg = new RunDlg2_27_1_101_11(this, iBaselineFreq, lead, fDurationTime, DISPLAY.D10MM);
      //画面位置補正
      Point spt = formSECG.Location;
      // This dialog alone is placed at Y 30 rather than 35.
      spt.Y = 30;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Configures pacing on top of the output. The pacing amplitude and its divisor are both
    /// produced by one procedure call.
    /// </summary>
    private void RUN_2_27_1_101_12()
    {
      this.ResetToDefaultValues();
      // The procedure chooses the lead here, so the RA/LA/LL choice is not fixed in code.
      LEAD_E lead = this.uc2_27Procedure.Get1_101_12Lead();
      //set output to lead I
      this.SECGOOutputLeadSelect(lead);
      //set 0mm/mV, 1.5mm/s
      this.SetParameter(0, 0.15M, 90);
      // Initialised only to satisfy the compiler; the ref parameter below always overwrites it.
      double dAmpDividedBy = 0.0;
      //属性値は0.5か1
      int iAmp = this.uc2_27Procedure.Get1_101_12PacingAmp(ref dAmpDividedBy);
      //10mmp-p, RA lead
      this.PaceSetting(100.0M, iAmp, Convert.ToDecimal(dAmpDividedBy), 0.2M, 0, 90, true);
      //output sine wave
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

      // The dialog receives the same iAmp and dAmpDividedBy that went to PaceSetting, keeping
      // displayed values aligned with the output.
      RunDlg2_27_1_101_12 dlg = new RunDlg2_27_1_101_12(this, iAmp, dAmpDividedBy, lead, DISPLAY.D10MM);
      //画面位置補正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Selects one pacing option and derives gain, speed, polarity and rate from it. It then sets
    /// pacing and any double-spike checkbox before enabling the combined output.
    /// </summary>
    private void RUN_2_27_1_101_13()
    {
      this.ResetToDefaultValues();

      this.SECGOOutputLeadSelect(LEAD_E.RA);
      OPT_2_27_1_101_13_E eOpt = this.uc2_27Procedure.Get1_101_13Opt();
      // These defaults of unipolar pacing at 60 hold for Default and Amplitude0. Only the default
      // branch changes them, to bipolar at 80.
      bool bUnipolar = true;
      int iBPM = 60;
      switch (eOpt)
      {
        case OPT_2_27_1_101_13_E.Default:
          //gain 1mm, speed 25.0mm/sec
          this.SetParameter(1M, 1M, 60);
          break;
        case OPT_2_27_1_101_13_E.Amplitude0:
          //gain 0, speed 25.0mm/sec
          this.SetParameter(0M, 1M, 60);
          break;
        // Every option other than Default and Amplitude0 lands here, including the double-spike
        // options checked later.
        default:
          //gain 1mm, speed 12.5mm/sec
          this.SetParameter(1M, 0.5M, 30);
          bUnipolar = false;
          iBPM = 80;
          break;
      }
      //option A :500mMp - p, 2.0 ms, ">50 Ohms", "Unipolar", "Bipolar" and "Double pacer spikes --150 ms offset"
      //option B :700mMp - p, 2.0 ms, Requires pacer inhibition strip
      //option AB:2000mMp - p, 10 ms, ">10 Ohms"AutocyclePacing
      double dPacingDuration = this.uc2_27Procedure.Get1_101_13PacingDuration();
      // Amplitude, duration and overshoot are read independently of eOpt, so every option uses
      // whatever values the procedure currently holds.
      int iPacingAmp = this.uc2_27Procedure.Get1_101_13PacingAmp();
      int iOvershoot = this.uc2_27Procedure.Get1_101_13Overshoot();
      // This stays 0.2 for every option except Amplitude0, which sets it to 0. The two PaceSetting
      // calls below differ only through this variable.
      decimal dPacingDuration4Spec = 0.2M;
      if (OPT_2_27_1_101_13_E.Amplitude0 == eOpt)
      {
        dPacingDuration4Spec = 0;
        this.PaceSetting(100.0M, iPacingAmp, Convert.ToDecimal(dPacingDuration), dPacingDuration4Spec, Convert.ToDecimal(iOvershoot), Convert.ToDecimal(iBPM), bUnipolar);
      }
      else
        this.PaceSetting(100.0M, iPacingAmp, Convert.ToDecimal(dPacingDuration), dPacingDuration4Spec, Convert.ToDecimal(iOvershoot), Convert.ToDecimal(iBPM), bUnipolar);

      // Only the two double-pulse options touch the formSECG checkboxes. Every other option leaves
      // both as they are after ResetToDefaultValues.
      if (OPT_2_27_1_101_13_E.DoublePulse150 == eOpt)
        this.formSECG.PacingDouble150ms.Checked = true;
      else if (OPT_2_27_1_101_13_E.DoublePulse250 == eOpt)
        this.formSECG.PacingDouble250ms.Checked = true;

      //呼吸を振動＝ 呼吸 + pacing
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
      // The dialog gets eOpt plus the pacing values so it can show the settings that apply to the
      // chosen option.
      RunDlg2_27_1_101_13 dlg = new RunDlg2_27_1_101_13(this, eOpt, iPacingAmp, dPacingDuration, iOvershoot, DISPLAY.D10MM);
      //画面位置補正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }

    /// <summary>
    /// Hands control to an AutocyclePacing dialog instead of configuring output here. No lead,
    /// parameter or output-enable call is made in this method.
    /// </summary>
    private void RUN_2_27_1_101_13_auto()
    {
      this.ResetToDefaultValues();
      AutocyclePacing dlg = new AutocyclePacing("R1_101_13_auto");
      // SECG must be assigned before ShowDialog, since the dialog works against formSECG while it
      // is open.
      dlg.SECG = formSECG;
      dlg.ShowDialog();
      // ShowDialog hides rather than disposes a form when it closes, so Close is called explicitly
      // once it returns.
      dlg.Close();
      this.ResetToDefaultValues();
    }
    private void RUN_2_27_1_101_14()
    {
      this.ResetToDefaultValues();
      //set output to lead I
      this.SECGOOutputLeadSelect(LEAD_E.RA);
      double dPacingAmp = 0.0;
      // The value read here is used twice: as the first SetParameter argument, and passed
      // unchanged to the dialog. The explicit cast to decimal throws OverflowException if the
      // double is NaN or out of decimal range.
      dPacingAmp = this.uc2_27Procedure.Get1_101_14Amp();
      //set 2mV/mV, 25mm/s
      this.SetParameter((decimal)dPacingAmp, 1M, 60);

      int iQRS = this.uc2_27Procedure.Get1_101_14QRSDuration();

      // The QRS duration takes the first PaceSetting position, where the fixed-value calls pass
      // 100. The int widens to decimal implicitly, so a value such as 120 arrives as 120M.
      this.PaceSetting(iQRS, 0, 2.0M, 0.2M, 0M, 60M, true);


      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);

      RunDlg2_27_1_101_14 dlg = new RunDlg2_27_1_101_14(this, dPacingAmp, iQRS, DISPLAY.D20MM);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    private void RUN_2_27_1_101_15L()
    {
      this.ResetToDefaultValues();
      //set output to lead I
      this.SECGOOutputLeadSelect(LEAD_E.RA);
      //判斷基線信號的呼吸是否為 0
      bool bIsBaselineZero = false;
      // The same iBPM is passed to SetParameter, to PaceSetting's rate position and to the dialog.
      int iBPM = this.uc2_27Procedure.Get1_101_15L_BPM();
      this.SetParameter(1, 1M, iBPM);

      decimal dTWaveAmp = this.uc2_27Procedure.Get1_101_15L_Twave();
      //BPM 和 T wave 振幅
      int iQRS = this.uc2_27Procedure.Get1_101_15L_QRS();
      // The T-wave amplitude fills the fourth PaceSetting position, which other calls hold at 0.2
      // or 0.
      this.PaceSetting(iQRS, 0, 2.0M, dTWaveAmp, 0, iBPM, true);
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
      RunDlg2_27_1_101_15L dlg = new RunDlg2_27_1_101_15L(this, iBPM, iQRS, bIsBaselineZero, DISPLAY.D20MM, dTWaveAmp);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Like 15L without the T-wave lookup. SetParameter takes the procedure's BPM, while
    /// PaceSetting's rate position receives the constant 80.
    /// </summary>
    private void RUN_2_27_1_101_15U()
    {
      this.ResetToDefaultValues();
      //set output to lead I
      this.SECGOOutputLeadSelect(LEAD_E.RA);
      int iBPM = this.uc2_27Procedure.Get1_101_15U_BPM();
      this.SetParameter(1, 1M, iBPM);

      int iQRS = this.uc2_27Procedure.Get1_101_15U_QRS();
      this.PaceSetting(iQRS, 0, 2.0M, 0, 0, 80, true);

      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
      RunDlg2_27_1_101_15U dlg = new RunDlg2_27_1_101_15U(this, iBPM, iQRS, DISPLAY.D20MM);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Passes the "AHR" key, an integer from the procedure and an adult flag to AutocyclePacing. It
    /// does not configure any output itself.
    /// </summary>
    private void RUN_2_27_1_101_15A()
    {
      this.ResetToDefaultValues();
      int iBPMInt = this.uc2_27Procedure.Get1_101_15A_Int();
      bool if_adult_use = this.uc2_27Procedure.Get1_101_15A_if_adult_use();
      AutocyclePacing dlg = new AutocyclePacing("AHR", iBPMInt, if_adult_use);
      dlg.SECG = formSECG;
      dlg.ShowDialog();
      // Close follows ShowDialog for the same reason as in the auto pacing step: a modal form is
      // only hidden on return.
      dlg.Close();
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Amplitude and BPM from the procedure drive both SetParameter and PaceSetting. The dialog
    /// receives the same three values it needs to describe them.
    /// </summary>
    private void RUN_2_27_1_101_15N()
    {
      this.ResetToDefaultValues();
      //set output to lead I
      this.SECGOOutputLeadSelect(LEAD_E.RA);
      double dAmp = this.uc2_27Procedure.Get1_101_15N_Amp();
      int iBPMParam = this.uc2_27Procedure.Get1_101_15N_BPM();
      this.SetParameter((decimal)dAmp, 1M, iBPMParam);

      int iQRS = this.uc2_27Procedure.Get1_101_15N_QRS();
      this.PaceSetting(iQRS, 0, 2.0M, 0, 0, iBPMParam, true);
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
      RunDlg2_27_1_101_15N dlg = new RunDlg2_27_1_101_15N(this, dAmp, iBPMParam, iQRS, DISPLAY.D20MM);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Sets no pacing. It writes the T-wave amplitude control on formSECG directly, then adds
    /// mains-frequency baseline interference.
    /// </summary>
    private void RUN_2_27_1_101_15S()
    {
      this.ResetToDefaultValues();
      //set output to lead I
      this.SECGOOutputLeadSelect(LEAD_E.RA);

      int iBPM = this.uc2_27Procedure.Get1_101_15S_BPM();
      int mains_frequency_Hz = this.uc2_27Procedure.Get1_101_15S_mains_frequency_Hz();
      this.SetParameter(1M, 1M, iBPM);
      // Writing the NumericUpDown directly sets the T-wave to zero without a PaceSetting call.
      // Value 0 must lie within that control's Minimum and Maximum.
      this.formSECG.numTWaveAmplitude.Value = 0;

      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);

      // The same 50-versus-other split as 101.11, but the first two BaselineSetting flags are
      // false, true rather than true, false.
      if (mains_frequency_Hz == 50)
        this.BaselineSetting(false, true, 0.1M, true, false, false, false);
      else
        this.BaselineSetting(false, true, 0.1M, false, true, false, false);

      RunDlg2_27_1_101_15S dlg = new RunDlg2_27_1_101_15S(this, iBPM, DISPLAY.D20MM, mains_frequency_Hz);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Both amplitude and frequency come from the procedure. A triangle-or-sine choice selects the
    /// waveform, and the amplitude decides the dialog's display scale.
    /// </summary>
    private void RUN_2_27_1_101_16()
    {
      this.ResetToDefaultValues();
      //I leadか、II leadを選択する
      LEAD_E lead = this.uc2_27Procedure.Get1_101_16Lead();
      //set output to lead I or II
      this.SECGOOutputLeadSelect(lead);
      double dAmp = this.uc2_27Procedure.Get1_101_16Amp();
      double dWavePerSec = this.uc2_27Procedure.Get1_101_16Freq();
      bool bTriangle = this.uc2_27Procedure.Is1_101_16_Triangle();
      // Frequency fills both the second argument and, scaled by 60, the third. For example, 0.5
      // gives 0.5M and 30, and 2.5 gives 2.5M and 150.
      this.SetParameter((decimal)dAmp, (decimal)dWavePerSec, (int)(dWavePerSec * 60));
      this.SECGMainOutputEnable(bTriangle ? MAIN_OUTPUT_SELECT.TRIANGLE : MAIN_OUTPUT_SELECT.SINE);

      // The initial D20MM is always replaced by one of the three branches below. It only gives the
      // variable a definite value.
      DISPLAY eDisplay = DISPLAY.D20MM;
      // Amplitude bands pick the dialog layout: under 2 gives D20MM, 2 up to under 4 gives D10MM, and
      // 4 or more gives D4MM.
      if (dAmp < 2.0)
        eDisplay = DISPLAY.D20MM;
      else if (dAmp < 4)
        eDisplay = DISPLAY.D10MM;
      else
        eDisplay = DISPLAY.D4MM;

      // The false flag here, against true in the TEST variant, is the only difference in how the
      // two methods build this dialog.
      RunDlg2_27_1_101_16 dlg = new RunDlg2_27_1_101_16(this, dAmp, dWavePerSec, bTriangle, false, lead, eDisplay);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// The lead and the waveform type come from the procedure, while amplitude and frequency are
    /// fixed at 1. The resulting call is SetParameter(1M, 1M, 60).
    /// </summary>
    private void RUN_2_27_1_101_16_AR()
    {
      this.ResetToDefaultValues();
      //I leadか、II leadを選択する
      LEAD_E lead = this.uc2_27Procedure.Get1_101_16_ARLead();
      //set output to lead I or II
      this.SECGOOutputLeadSelect(lead);
      // Amplitude and frequency are fixed at 1 here, so the band check below always chooses
      // DISPLAY.D20MM.
      double dAmp = 1.0;
      double dWavePerSec = 1.0;
      bool bTriangle = this.uc2_27Procedure.Is1_101_16_AR_Triangle();
      //gain 1, speed 25.0mm/sec
      this.SetParameter((decimal)dAmp, (decimal)dWavePerSec, (int)(dWavePerSec * 60));
      this.SECGMainOutputEnable(bTriangle ? MAIN_OUTPUT_SELECT.TRIANGLE : MAIN_OUTPUT_SELECT.SINE);

      DISPLAY eDisplay = DISPLAY.D20MM;
      if (dAmp < 2.0)
        eDisplay = DISPLAY.D20MM;
      else if (dAmp < 4)
        eDisplay = DISPLAY.D10MM;
      else
        eDisplay = DISPLAY.D4MM;

      // This variant of the dialog receives only the lead, the waveform flag and the display
      // scale, not the amplitude or frequency.
      RunDlg2_27_1_101_16Tri dlg = new RunDlg2_27_1_101_16Tri(this, lead, bTriangle, eDisplay);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }
    /// <summary>
    /// Uses the test amplitude in place of the normal one. If the operator confirms with OK, it
    /// writes the dialog's adjusted amplitude back to the procedure.
    /// </summary>
    private void RUN_2_27_1_101_16_TEST()
    {
      this.ResetToDefaultValues();
      //I leadか、II leadを選択する
      LEAD_E lead = this.uc2_27Procedure.Get1_101_16Lead();
      //set output to lead I or II
      this.SECGOOutputLeadSelect(lead);
      double dAmp = this.uc2_27Procedure.Get1_101_16_TestAmp();
      double dWavePerSec = this.uc2_27Procedure.Get1_101_16Freq();
      bool bTriangle = this.uc2_27Procedure.Is1_101_16_Triangle();
      this.SetParameter((decimal)dAmp, (decimal)dWavePerSec, (int)(dWavePerSec * 60));
      this.SECGMainOutputEnable(bTriangle ? MAIN_OUTPUT_SELECT.TRIANGLE : MAIN_OUTPUT_SELECT.SINE);

      DISPLAY eDisplay = DISPLAY.D20MM;
      if (dAmp < 2.0)
        eDisplay = DISPLAY.D20MM;
      else if (dAmp < 4)
        eDisplay = DISPLAY.D10MM;
      else
        eDisplay = DISPLAY.D4MM;

      RunDlg2_27_1_101_16 dlg = new RunDlg2_27_1_101_16(this, dAmp, dWavePerSec, bTriangle, true, lead, eDisplay);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      // The result is kept so the amplitude can be saved after the output has been turned off and
      // the values reset.
      DialogResult drRet = dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();

      // Any close other than OK, such as Cancel or the window's close box, discards the adjusted
      // amplitude.
      if (drRet == DialogResult.OK)
      {
        // The dialog was shown modally and is hidden rather than disposed on close, so numAmp can
        // still be read here.
        double dQuery = (double)dlg.numAmp.Value;
        this.uc2_27Procedure.Set1_101_16_TestAmp(dQuery);
      }

    }

    /// <summary>
    /// Fixed 80 BPM with a procedure-supplied T-wave amplitude. The lead is also chosen by the
    /// procedure.
    /// </summary>
    private void RUN_2_27_1_101_17()
    {
      this.ResetToDefaultValues();
      //I leadか、II leadを選択する
      LEAD_E lead = this.uc2_27Procedure.Get1_101_17Lead();
      //set output to lead I or II
      this.SECGOOutputLeadSelect(lead);

      //80bpm, gain 1, speed 25mm/s
      this.SetParameter(1M, 1M, 80);

      double dTWave = this.uc2_27Procedure.Get1_101_17TWave();
      // The double T-wave value is cast to decimal for PaceSetting, but the dialog receives the
      // original double.
      this.PaceSetting(100, 0, 2.0M, (decimal)dTWave, 0, 80, true);
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);

      RunDlg2_27_1_101_17 dlg = new RunDlg2_27_1_101_17(this, dTWave, lead, DISPLAY.D20MM);
      //画面位置补正
      Point spt = formSECG.Location;
      spt.Y = 35;
      dlg.StartPosition = FormStartPosition.Manual;
      dlg.Location = spt;
      dlg.ShowDialog();
      //End output
      this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
      this.ResetToDefaultValues();
    }

    /// <summary>
    /// Builds a reference window for step 101.1 and returns it still open. Title and body positions
    /// are copied from the form's shared two-line layout fields.
    /// </summary>
    private ShowSetting REF_2_27_1_101_1()
    {
      ShowSetting ss = new ShowSetting(this);
      ss.tboxSECGConfigTitle.Size = this.m_sTestSeq2LineTitleSize;
      ss.tboxSECGConfigTitle.Location = this.m_sTestSeq2LineTitleLoc;
      ss.tboxSECGConfig.Size = this.m_sTestSeq2LineContentSize;
      ss.tboxSECGConfig.Location = this.m_sTestSeq2LineContentLoc;
      // The culture name must match "zh-Hans" or "zh-Hant" exactly. Any other name, including
      // region forms such as "zh-CN", falls through to the English text.
      if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.1 信号重建的准确性\r\n";
        ss.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s \r\n    1) 输入满格电压为 Vfull mm 则 Vtest= 0.1 x Vfull当导联线输出电压 \r\n    2) 选择RA当导联线输出 \r\n    3) 输出三角波(Vtest mV, 2Hz)，然后测量 Vpp 为 Vreal mm \r\n    4) Vp-v = 0.1 * (Vfull - (Vreal - Vfull)) mV \r\n    5) 输出三角波(Vp-v mV, 2Hz)，然后测量Vpp及查看是否通过 \r\n    6) 输出三角波(0.5Vp-v mV, 2Hz)，然后测量Vpp及查看是否通过 \r\n    7) 输出三角波(0.2Vp-v mV, 2Hz)，然后测量Vpp及查看是否通过 \r\n    8) 输出三角波(0.1Vp-v mV, 2Hz)，然后测量Vpp及查看是否通过 \r\n    9) 输出正弦波(2 mV, 20Hz)，然后测量Vpp及查看是否通过 \r\n    10) 改变2)中的RA导联线至LA/LL/V1-V6，重复 3)至 10)";
      }
      else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.1 信號重建的準確度\r\n";
        ss.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s \r\n    1) 輸入滿格電壓為Vfull mm 則 Vtest= 0.1 x Vfull當導聯線輸出電壓 \r\n    2) 選擇RA當導聯線輸出 \r\n    3) 輸出三角波(Vtest mV, 2Hz)，然後測量 Vpp 為 Vreal mm \r\n    4) Vp-v = 0.1 * (Vfull - (Vreal - Vfull)) mV \r\n    5) 輸出三角波(Vp-v mV, 2Hz)，然後測量Vpp及查看是否通過 \r\n    6) 輸出三角波(0.5Vp-v mV, 2Hz)，然後測量Vpp及查看是否通過 \r\n    7) 輸出三角波(0.2Vp-v mV, 2Hz)，然後測量Vpp及查看是否通過 \r\n    8) 輸出三角波(0.1Vp-v mV, 2Hz)，然後測量Vpp及查看是否通過 \r\n    9) 輸出正弦波(2 mV, 20Hz)，然後測量Vpp及查看是否通過 \r\n    10) 改變2)中的RA導聯線至LA/LL/V1-V6，重複 3)至 10)";
      }
      else
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.1 Accuracy of signal reproduction\r\n";
        ss.tboxSECGConfig.Text =
          "  1) Setup ECG to 10mm/mV and 25mm/s \r\n" +
          "  2) Input display 100% full scale in mm as R (e.g. 40mm) \r\n" +
          "  3) Output 2Hz Triangle wave, (0.1 * R) mV (e.g. 4 mV) to RA \r\n" +
          "  4) Push “Test” button, adjust “Amplitude” until lead II display 100% full scale R mm \r\n" +
          "  5) The 100% full scale peak to valley amplitude is A mV. Push “Run” button \r\n" +
          "  6) Output 2Hz Triangle wave, A mV to do 100% amplitude test. \r\n" +
          "  7) Output 2Hz Triangle wave, 0.5A, measure amplitude in mm, confirm within 0.2R of expected 0.5R \r\n" +
          "  8) Output 2Hz Triangle wave, 0.2A, measure amplitude in mm, confirm within 0.2R of expected 0.2R \r\n" +
          "  9) Output 2Hz Triangle wave, 0.1A, measure amplitude in mm, confirm within 0.2R of expected 0.1R \r\n" +
          " 10) Output Sine Wave (2mV, 20Hz), measure actual display, confirm within 16 – 24mm \r\n" +
          " 11) Repeat for all leads (LA, LL, V1 to V6 if available)\r\n";
        // Only the English branch enlarges the box and widens the window. Its eleven-step text is
        // longer than the two Chinese versions.
        ss.tboxSECGConfig.Height = 420;
        ss.Width += 50;
      }
      // Show is non-modal, so this returns immediately. Closing the returned window is left to
      // whoever receives it.
      ss.Show();
      return ss;
    }

    /// <summary>
    /// Same construction as the 101.1 reference but with 101.2 text. All three language branches
    /// leave the shared sizes unchanged.
    /// </summary>
    private ShowSetting REF_2_27_1_101_2()
    {
      ShowSetting ss = new ShowSetting(this);
      ss.tboxSECGConfigTitle.Size = this.m_sTestSeq2LineTitleSize;
      ss.tboxSECGConfigTitle.Location = this.m_sTestSeq2LineTitleLoc;
      ss.tboxSECGConfig.Size = this.m_sTestSeq2LineContentSize;
      ss.tboxSECGConfig.Location = this.m_sTestSeq2LineContentLoc;
      if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.2 输入动态范围和差分偏置电压\r\n";
        ss.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s \r\n    1) 输入满格电压为Vfull mm则Vp-v= 0.1 x Vfull x 0.8当导联线输出电压 \r\n    2) 选择RA当导联线输出 \r\n    3) 输出三角波(Vp-v mV, 16Hz)，然后测量Vpp为参考电压Vref \r\n    4) 设定直流偏压为300 mV，然后测量Vpp及查看是否通过 \r\n    5) 设定直流偏压为 -300 mV，然后测量Vpp及查看是否通过 \r\n    6) 改变2)中的RA导联线至LA/LL/V1-V6，重复 3)至 5)";
      }
      else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.2 輸入動態範圍及差動偏移電壓\r\n";
        ss.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s \r\n    1) 輸入滿格電壓為Vfull mm則Vp-v= 0.1 x Vfull x 0.8當導聯線輸出電壓 \r\n    2) 選擇RA當導聯線輸出 \r\n    3) 輸出三角波(Vp-v mV, 16Hz)，然後測量Vpp為參考電壓Vref \r\n    4) 設定直流偏壓為300 mV，然後測量Vpp及查看是否通過 \r\n    5) 設定直流偏壓為 -300 mV，然後測量Vpp及查看是否通過 \r\n    6) 改變2)中的RA導聯線至LA/LL/V1-V6，重複 3)至 5)";
      }
      else
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.2 Input dynamic range and differential offset voltage\r\n";
        ss.tboxSECGConfig.Text =
          "    1) Setup ECG to 10mm/mV and 25mm/s. \r\n" +
          "    2) Input display 100% full scale in mm as R (e.g. 40mm).\r\n" +
          "    3) Select “Triangle” or “Sine” wave. \r\n" +
          "    4) Output 16Hz Triangle or sine, (0.1 * 0.8R) mV (e.g. 3.2 mV) to RA.\r\n" +
          "    5) Push “Test” button, adjust “Amplitude” until lead II display 80% full scale R mm \r\n" +
          "    6) The 80% full scale peak to valley amplitude is Aref mV. \r\n" +
          "    7) Set +300 mV DC offset, measure lead II amplitude A, confirm A within ±10% of Aref. \r\n" +
          "    8) Set -300 mV DC offset, measure lead II amplitude A, confirm A within ±10% of Aref. \r\n" +
          "    9) Repeat for all leads (LA/LL/V1 to V6 if available).";
      }
      // Returned while open, like the other REF windows, so the caller decides when to close it.
      ss.Show();        
      return ss;
    }
    /// <summary>
    /// Same pattern for step 101.3. The English text adds noise-handling advice and a repeat at
    /// 40Hz, yet keeps the default box size.
    /// </summary>
    private ShowSetting REF_2_27_1_101_3()
    {
      ShowSetting ss = new ShowSetting(this);
      ss.tboxSECGConfigTitle.Size = this.m_sTestSeq2LineTitleSize;
      ss.tboxSECGConfigTitle.Location = this.m_sTestSeq2LineTitleLoc;
      ss.tboxSECGConfig.Size = this.m_sTestSeq2LineContentSize;
      ss.tboxSECGConfig.Location = this.m_sTestSeq2LineContentLoc;
      if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.3 输入阻抗\r\n";
        ss.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s \r\n    1) 输入满格电压为Vfull mm则Vp-v= 0.1 x Vfull x 0.8当导联线输出电压 \r\n    2) 选择正弦波输出 (Vp-v mV, 0.67 Hz) \r\n    3) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出及测量Vref \r\n    4) 加入620KΩ / 4.7nF阻抗 \r\n    5) 设定直流偏压为300 mV，然后测量Vpp \r\n    6) 设定直流偏压为 -300 mV，然后测量Vpp \r\n    7) 选择正弦波输出 (Vp-v mV, 40 Hz) \r\n    8) 重复步骤 3)至步骤 6)";
      }
      else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.3 輸入阻抗\r\n";
        ss.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s \r\n    1) 輸入滿格電壓為Vfull mm則Vp-v= 0.1 x Vfull x 0.8當導聯線輸出電壓 \r\n    2) 選擇正弦波輸出 (Vp-v mV, 0.67 Hz) \r\n    3) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出及測量Vref \r\n    4) 加入620KΩ / 4.7nF阻抗 \r\n    5) 設定直流偏壓為300 mV，然後測量Vpp \r\n    6) 設定直流偏壓為 -300 mV，然後測量Vpp\r\n    7) 選擇正弦波輸出 (Vp-v mV, 40 Hz) \r\n    8) 重複步驟 3)至步驟 6)";
      }
      else
      {
        ss.tboxSECGConfigTitle.Text = "201.12.1.101.3 Input impedance\r\n";
        ss.tboxSECGConfig.Text =
        "    1) Setup ECG to 10mm/mV and 25mm/s.\r\n" +
        "    2) This test is sensitive to noise, please check of set up grounding and shielding of cable, AC filter, if available should be turn on \r\n" +
        "    3) Input display 100% full scale in mm as R (e.g. 40mm). \r\n" +
        "    4) Output 0.67Hz sine, (0.1 * 0.8R) mV (e.g. 3.2 mV) to RA \r\n" +
        "    5) Push “Test” button, adjust “Amplitude” until lead II display 80% full scale R mm \r\n" +
        "    6) The 80% full scale peak to valley amplitude is Aref mV. \r\n" +
        "    7) Set 620KΩ and +300 mV DC offset, measure lead II amplitude A, confirm A within ±10% of Aref \r\n" +
        "    8) Set 620KΩ and -300 mV DC offset, measure lead II amplitude A, confirm A within ±10% of Aref \r\n" +
        "    9) Repeat for all leads (LA/LL/V1 to V6 if available) \r\n" +
        "   10) Change output sine wave frequency to 40Hz \r\n" +
        "   11) Repeat 4) to 9) ";
      }
      // The window is shown non-modally and returned, matching the other two REF methods.
      ss.Show();
      return ss;
    }
  }
}
