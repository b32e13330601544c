/*
 * Builds the aspect ratio dialog. The lead and wave shape come from the caller, while the
 * amplitude, frequency, steps and pass text are fixed.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.16: aspect ratio.
    /// </summary>
    public class RunDlg2_27_1_101_16Tri : RunDlgBase
    {
        public RunDlg2_27_1_101_16Tri(ProcedureForm p_Parent, LEAD_E p_eLead, bool p_bTriangle, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The pass ratio follows from the settings: 1 mV at 10 mm/mV gives A = 10 mm, one 1 Hz
            // cycle at 25 mm/s gives B = 25 mm, and 10/25 = 0.4.
            SetContent(p_eLead, p_eDisplay,
                (p_bTriangle ? "Triangle" : "Sine") + " wave, 1 mV peak-to-valley, 1 Hz",
                "1) Setup ECG to 10mm/mV and 25mm/s.\r\n" +
                "2) Measure the amplitude of the displayed signal (A) in mm peak-to-valley.\r\n" +
                "3) Measure the length (B) in mm along the display for one complete waveform cycle.",
                "The ratio A/B must be 0.4 ± 0.08.");
        }
    }
}
