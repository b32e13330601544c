namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.107.1.1.2: a 3 mV, 1 Hz rectangular pulse of 100 ms.
    /// </summary>
    public class RunDlg2_25_4_107_1_1_2 : RunDlgBase
    {
        public RunDlg2_25_4_107_1_1_2(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // All signal values are fixed here. The gain, drift filter and bandwidth are set on
            // the EUT by the operator.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.107.1.1.2 Low frequency (impulse) response\r\nRectangular pulse 3 mV, 1 Hz, pulse width 100 ms.",
                "Set the GAIN to 10 mm/mV, turn off the drift filter and set the 0.05 Hz bandwidth.\r\n" +
                "1) Select LA as the output lead wire.\r\n" +
                "2) Measure the lead I rectangular pulse offset and slope of undershoot.",
                "Offset < 0.1 mV and slope < 0.3 mV/s.");
        }
    }
}
