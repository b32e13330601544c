/*
 * Builds the heart rate upper limit dialog, writing the caller's rate and QRS duration into the RA
 * signal line beside fixed steps and pass text.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.15: heart rate range, upper limit test.
    /// </summary>
    public class RunDlg2_27_1_101_15U : RunDlgBase
    {
        public RunDlg2_27_1_101_15U(ProcedureForm p_Parent, int p_nBPM, int p_nQRS, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The intermediate rate is not computed here. With a specified maximum of 250 BPM, the
            // caller passes (300 + 250)/2 = 275 in p_nBPM, and it prints as "275 BPM".
            SetContent(LEAD_E.RA, p_eDisplay,
                "ECG-27 1 mV, " + p_nBPM + " BPM, QRS duration " + p_nQRS + " ms",
                "1) Adult use: 300 BPM, then (300 + specified max. HR)/2, QRS 70/120 ms.\r\n" +
                "2) Neonatal/paediatric use: 350 BPM, then (350 + specified max. HR)/2, QRS 40/120 ms.\r\n" +
                "3) Measure lead I or II.",
                "The displayed heart rate shall not be less than the specified upper limit of the display range.");
        }
    }
}
