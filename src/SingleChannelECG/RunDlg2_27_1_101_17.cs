/*
 * Builds the tall T-wave rejection dialog; the caller's T wave amplitude is written into the fixed
 * 1 mV, 80 BPM, QRS 100 ms signal line.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.17: tall T-wave rejection capability.
    /// </summary>
    public class RunDlg2_27_1_101_17 : RunDlgBase
    {
        public RunDlg2_27_1_101_17(ProcedureForm p_Parent, double p_dTWave, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The pass band of 80 BPM ± 10% accepts readings from 72 to 88 BPM.
            SetContent(p_eLead, p_eDisplay,
                "ECG-27 1 mV, 80 BPM, QRS 100 ms, T wave " + p_dTWave + " mV",
                "1) The T wave amplitude is the declared maximum X mV.\r\n" +
                "2) Read the indicated heart rate.",
                "The indicated heart rate is 80 BPM ± 10%.");
        }
    }
}
