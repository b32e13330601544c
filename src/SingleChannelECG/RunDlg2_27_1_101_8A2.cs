/*
 * Builds the triangular pulse response dialog on lead LL; the caller's pulse width sets the signal
 * line and decides which pass text is shown.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.8: frequency response, method B. The 200 ms pulse gives the
    /// reference Aref.
    /// </summary>
    public class RunDlg2_27_1_101_8A2 : RunDlgBase
    {
        public RunDlg2_27_1_101_8A2(ProcedureForm p_Parent, int p_nPulseWidth, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // Only a width of exactly 200 shows the Aref text. Any other width, such as 20, shows
            // the range check; for example, Aref 20 mm accepts A from 15 to 20 mm.
            SetContent(LEAD_E.LL, p_eDisplay,
                "Triangular pulse, 2 mV, 1 Hz, pulse width " + p_nPulseWidth + " ms",
                "1) Setup ECG to 10mm/mV, then one by one setup all fixed gains.\r\n" +
                "2) Turn off the line frequency notch filter, if provided.\r\n" +
                "3) With a 200 ms pulse, measure lead II peak amplitude relative to the baseline prior to the impulse as reference Aref (mm).\r\n" +
                "4) Change the pulse width to 20 ms and measure lead II peak amplitude relative to the baseline prior to the impulse as A (mm).",
                p_nPulseWidth == 200 ? "Measure the peak amplitude as reference Aref (mm)." : "A should be in 0.75Aref to Aref.");
        }
    }
}
