namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.107.1.1.1 method E: a 1.5 mV, 1 Hz triangle pulse of 200 ms (Vref) or 20 ms.
    /// </summary>
    public class RunDlg2_25_4_107_1_1_1E : RunDlgBase
    {
        public RunDlg2_25_4_107_1_1_1E(ProcedureForm p_Parent, int p_nPulseWidth, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // Only a width of exactly 200 ms is the Vref run. Any other width, normally 20 ms,
            // gets the 0.9 Vref < Vpp < Vref check.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.107.1.1.1 High frequency response method E\r\nTriangle pulse 1.5 mV, 1 Hz, pulse width " + p_nPulseWidth + " ms.",
                "1) Select LA as the output lead wire.\r\n" +
                "2) Select triangle pulse (1.5 mV, 1 Hz, 200 ms) and measure lead I voltage as Vref.\r\n" +
                "3) Select triangle pulse (1.5 mV, 1 Hz, 20 ms) and measure lead I voltage as Vpp.",
                p_nPulseWidth == 200 ? "Measure lead I voltage as Vref." : "Verify 0.9 Vref < Vpp < Vref.");
        }
    }
}
