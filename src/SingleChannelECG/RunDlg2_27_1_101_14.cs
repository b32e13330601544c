/*
 * Builds the cardioversion synchronizing pulse dialog, writing the caller's ECG-27 amplitude and
 * QRS duration into the signal line. The lead is fixed to RA and OK is hidden.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.14: synchronizing pulse for cardioversion.
    /// </summary>
    public class RunDlg2_27_1_101_14 : RunDlgBase
    {
        public RunDlg2_27_1_101_14(ProcedureForm p_Parent, double p_dAmp, int p_nQRS, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // With p_dAmp 0.5 and p_nQRS 70, the signal reads "ECG-27 0.5 mV, 1 Hz, QRS duration
            // 70 ms". The steps list the other QRS durations and amplitudes the operator moves
            // through.
            SetContent(LEAD_E.RA, p_eDisplay,
                "ECG-27 " + p_dAmp + " mV, 1 Hz, QRS duration " + p_nQRS + " ms",
                "1) Using an oscilloscope, check the ECG synchronizing pulse output against the R wave of the input signal.\r\n" +
                "2) Change QRS duration to 70/100/120 ms (40 ms for neonatal/paediatric ECG only) and repeat.\r\n" +
                "3) Change the amplitude to 0.5/2/5 mV and repeat.",
                "The leading edge of the synchronizing pulse occurs no later than 35 ms from the peak of the R wave.");
        }
    }
}
