/*
 * Builds the pacemaker pulse rejection dialog. A switch on the option picks the ECG signal line
 * and the pass text; then the pacing amplitude, duration and overshoot time constant are appended,
 * and everything goes to SetContent on lead RA.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.13: rejection of pacemaker pulses.
    /// </summary>
    public class RunDlg2_27_1_101_13 : RunDlgBase
    {
        public RunDlg2_27_1_101_13(ProcedureForm p_Parent, OPT_2_27_1_101_13_E p_eOpt, int p_nPacingAmp, double p_dPacingDuration, int p_nOvershoot, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            string signal;
            string pass;
            // Default and Amplitude0 have their own fixed texts; every other option value falls to
            // the double pulse case.
            switch (p_eOpt)
            {
                case OPT_2_27_1_101_13_E.Default:
                    signal = "ECG-27 1 mV, 60 BPM, T wave 0.2 mV, pacing synchronized";
                    pass = "Measure lead II: the heart rate agrees with the values disclosed by the manufacturer.";
                    break;
                case OPT_2_27_1_101_13_E.Amplitude0:
                    signal = "ECG-27 0 mV, 60 BPM, T wave 0 mV, pacing synchronized";
                    pass = "Verify lead II as pass criterion.";
                    break;
                default:
                    // Only DoublePulse150 prints 150 ms; any other option that reaches this branch
                    // prints 250 ms.
                    signal = "ECG-27 1 mV, 30 BPM, T wave 0.2 mV, pacing 80 BPM, double pulse (" + (p_eOpt == OPT_2_27_1_101_13_E.DoublePulse150 ? "150" : "250") + " ms advanced)";
                    pass = "Verify lead II as pass criterion.";
                    break;
            }
            // The lead is always RA, whatever option is passed. For example, Amplitude0 with
            // amplitude 2, duration 2 and overshoot 4 gives "...T wave 0 mV, pacing synchronized"
            // followed by "Pacing amplitude 2 mV, duration 2 ms, overshoot time constant 4 ms".
            SetContent(LEAD_E.RA, p_eDisplay,
                signal + "\r\nPacing amplitude " + p_nPacingAmp + " mV, duration " + p_dPacingDuration + " ms, overshoot time constant " + p_nOvershoot + " ms",
                "1) Change the pacing amplitude to -2mV, 100mV, -100mV, 300mV, -300mV, 500mV, -500mV, 700mV, -700mV and repeat.\r\n" +
                "2) Change \"Overshoot Time Constant\" to 4/10/20/50/100 ms and repeat.\r\n" +
                "3) Change \"Pacing Duration\" to 0.1 ms and repeat.",
                pass);
        }
    }
}
