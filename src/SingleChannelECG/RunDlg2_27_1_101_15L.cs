/*
 * Builds the heart rate low limit dialog. The rate, QRS duration and T wave amplitude from the
 * caller go into the RA signal line, with fixed steps and pass text.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.15: heart rate range, low limit test.
    /// </summary>
    public class RunDlg2_27_1_101_15L : RunDlgBase
    {
        public RunDlg2_27_1_101_15L(ProcedureForm p_Parent, int p_nBPM, int p_nQRS, bool p_bIsBaselineZero, DISPLAY p_eDisplay, decimal p_dTWaveAmp)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // p_dTWaveAmp is a decimal, so its scale prints as given: 0.20m shows "0.20 mV", while
            // 0.2m shows "0.2 mV".
            SetContent(LEAD_E.RA, p_eDisplay,
                "ECG-27 1 mV, " + p_nBPM + " BPM, QRS duration " + p_nQRS + " ms, T wave " + p_dTWaveAmp + " mV",
                "1) Setup ECG to 10mm/mV and 25mm/s.\r\n" +
                "2) Test 10/20/29/30 BPM; adult use: QRS 70 and 120 ms, neonatal/paediatric use: QRS 40 and 120 ms.\r\n" +
                "3) Measure lead I or II.",
                "For input signal rates below the specified low limit, the displayed heart rate shall not exceed the specified low limit.");
        }
    }
}
