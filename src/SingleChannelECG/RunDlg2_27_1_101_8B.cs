/*
 * Builds the impulse response dialog with fixed texts: a 3 mV, 100 ms rectangular pulse on lead
 * RA, with OK hidden.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.8: impulse response.
    /// </summary>
    public class RunDlg2_27_1_101_8B : RunDlgBase
    {
        public RunDlg2_27_1_101_8B(ProcedureForm p_Parent, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // Only the display choice comes from the arguments; it is passed straight through to
            // SetContent.
            SetContent(LEAD_E.RA, p_eDisplay,
                "Rectangular pulse, 3 mV, 1 Hz, pulse width 100 ms",
                "1) Setup ECG to 10mm/mV, then one by one setup all fixed gains.\r\n" +
                "2) Measure Vpp.",
                "Vpp meets the pass criterion.");
        }
    }
}
