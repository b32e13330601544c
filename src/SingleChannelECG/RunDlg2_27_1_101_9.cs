/*
 * Builds the gain indicator dialog: the caller's lead and display choice go to SetContent with a
 * fixed 1 mV, 25 Hz sine and fixed steps.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.9: gain indicator.
    /// </summary>
    public class RunDlg2_27_1_101_9 : RunDlgBase
    {
        public RunDlg2_27_1_101_9(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // For example, Aref 10 mm accepts a gain indicator G from 9 to 11 mm.
            SetContent(p_eLead, p_eDisplay,
                "Sine wave, 1 mV, 25 Hz",
                "1) Setup ECG to 10mm/mV, then minimum and maximum gain.\r\n" +
                "2) Measure lead II/I/III/V1 to V6 (for RA/LA/LL/V1 to V6) amplitude as Aref.\r\n" +
                "3) Measure the gain indicator amplitude as G.",
                "G is within Aref ± 10%.");
        }
    }
}
