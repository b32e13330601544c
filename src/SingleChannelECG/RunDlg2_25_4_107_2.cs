namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.107.2: the square wave for the selected recording width with the 40 Hz dynamic
    /// range signal on top, optionally with DC offset and common mode.
    /// </summary>
    public class RunDlg2_25_4_107_2 : RunDlgBase
    {
        public RunDlg2_25_4_107_2(ProcedureForm p_Parent, int p_nDCOffset, bool p_bCommonMode, LEAD_E p_eLead,
            DISPLAY p_eDisplay, decimal p_dAmp, decimal p_dRange, int p_nPercent)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The amplitudes are shown as passed in. For example, with A = 5 mm/mV at 75 %, the
            // square is 7.5 - 10/5 = 5.5 mV and the 40 Hz signal is 5/10 = 0.5 mV.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.107.2 Linearity and dynamic range\r\n" +
                "Square " + p_dAmp + " mV, 2 Hz (recording width " + p_nPercent + " %). Dynamic range test " + p_dRange +
                " mV, 40 Hz. DC offset " + p_nDCOffset + " mV. Common mode " + (p_bCommonMode ? "on." : "off."),
                "1) Set the EUT to minimum gain A mm/mV.\r\n" +
                "2) Select recording width 0 %, 50 %, 75 % or 100 %.\r\n" +
                "3) Square wave 0 (0 %), 5-10/A (50 %), 7.5-10/A (75 %), 10-10/A (100 %) mV, 2 Hz, with A/10 mV, 40 Hz on top.\r\n" +
                "4) Set the DC offset to +300/-300 mV and repeat; then check common mode to RL/N and repeat.",
                "Measure the lead II 40 Hz sine wave amplitude: it must be 10 ± 0.5 mm.");
        }
    }
}
