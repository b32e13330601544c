/*
 * Builds the dialog for signals that must not be counted as beats, putting the caller's amplitude,
 * rate and QRS duration into the RA signal line.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.15: QRS detection range, signals that shall not be counted.
    /// </summary>
    public class RunDlg2_27_1_101_15N : RunDlgBase
    {
        public RunDlg2_27_1_101_15N(ProcedureForm p_Parent, double p_dAmp, int p_nBPM, int p_nQRS, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // For example, 0.15, 30 and 70 give "ECG-27 0.15 mV, 30 BPM, QRS duration 70 ms",
            // which is the first combination in step 1.
            SetContent(LEAD_E.RA, p_eDisplay,
                "ECG-27 " + p_dAmp + " mV, " + p_nBPM + " BPM, QRS duration " + p_nQRS + " ms",
                "1) ECG-27 0.15 mV, 30/60/120/180/200 BPM, QRS 70/100/120 ms.\r\n" +
                "2) ECG-27 1 mV, 30/60/120/180/200 BPM, QRS 10 ms.",
                "The ECG under test shall not count the heart rate.");
        }
    }
}
