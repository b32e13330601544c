/*
 * Builds the frequency response dialog for one sine frequency; the frequency decides whether the
 * pass line asks for the reference or for a comparison.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.8: frequency response, method A. 5 Hz gives the reference Vref.
    /// </summary>
    public class RunDlg2_27_1_101_8A1 : RunDlgBase
    {
        public RunDlg2_27_1_101_8A1(ProcedureForm p_Parent, double p_dFreq, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The pass text tests p_dFreq == 5 exactly: 5 gives the Vref measurement, while 0.67
            // or 40 gives the comparison against it.
            SetContent(LEAD_E.RA, p_eDisplay,
                "Sine wave, " + p_dFreq + " Hz",
                "1) Setup ECG to 10mm/mV, then one by one setup all fixed gains.\r\n" +
                "2) Turn off the line frequency notch filter, if provided.\r\n" +
                "3) At 5 Hz measure Vpp as reference Vref.\r\n" +
                "4) Change 5 Hz to 0.67 Hz and 40 Hz, then compare Vpp with Vref.",
                p_dFreq == 5 ? "Measure Vpp as reference Vref." : "Compare Vpp with Vref for the pass criterion.");
        }
    }
}
