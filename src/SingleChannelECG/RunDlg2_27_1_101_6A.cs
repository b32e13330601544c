using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.6: gain control. The caller passes the output amplitude 1/A mV
    /// for the common gain A mm/mV.
    /// </summary>
    public class RunDlg2_27_1_101_6A : RunDlgBase
    {
        public RunDlg2_27_1_101_6A(ProcedureForm p_Parent, DISPLAY p_eDisplay, decimal p_dAmp)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            SetContent(LEAD_E.RA, p_eDisplay,
                "Sine wave, " + p_dAmp + " mV, 10 Hz",
                "1) Select EUT A mm/mV as common gain.\r\n" +
                "2) Measure the actual display amplitude in mm.",
                "The amplitude should be (10 ± 1.0) mm.");
        }
    }
}
