/*
 * Builds the pacemaker pulse display dialog, with the caller's pacing amplitude and duration
 * written into the signal line passed to SetContent.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.12: pacemaker pulse display capability.
    /// </summary>
    public class RunDlg2_27_1_101_12 : RunDlgBase
    {
        public RunDlg2_27_1_101_12(ProcedureForm p_Parent, int p_nPacingAmp, double p_dPacingDuration, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // Numbers are concatenated with default formatting, so amplitude 700 and duration 0.5
            // read "amplitude 700 mV, duration 0.5 ms". The double uses the current culture's
            // decimal separator.
            SetContent(p_eLead, p_eDisplay,
                "Sine wave 0 mV, 1.5 Hz\r\nPacing: 90 BPM, amplitude " + p_nPacingAmp + " mV, duration " + p_dPacingDuration + " ms",
                "1) Measure the corresponding lead II, I, III, V1 to V6.\r\n" +
                "2) Pacing durations 2 ms and 0.5 ms; pacing amplitudes 700 mV and 2 mV.",
                "Verify the pacemaker pulses with the pass criterion.");
        }
    }
}
