namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.107.1.1.1 methods A to D: the 10 Hz reference sine or the frequency scan. Method
    /// 'M' is method A with a steady sine instead of the scan.
    /// </summary>
    public class RunDlg2_25_4_107_1_1_1A : RunDlgBase
    {
        public RunDlg2_25_4_107_1_1_1A(ProcedureForm p_Parent, LEAD_E p_eLead, bool p_bFreqScan, double p_dAmp,
            double p_dStartFreq, double p_dStopFreq, char p_cMethod, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // 'M' is shown and judged as method A, so its limit is 0.9 to 1.1 Vref.
            char method = p_cMethod == 'M' ? 'A' : p_cMethod;
            string signal;
            // Without the scan, every method shows the 10 Hz Vref sine. With 'M' the scan becomes
            // a steady sine at p_dStartFreq, and the stop frequency is not shown.
            if (!p_bFreqScan)
                signal = "Sine " + p_dAmp + " mV, 10 Hz (Vref).";
            else if (p_cMethod == 'M')
                signal = "Sine " + p_dAmp + " mV, " + p_dStartFreq + " Hz.";
            else
                signal = "Frequency scan " + p_dAmp + " mV, start " + p_dStartFreq + " Hz, stop " + p_dStopFreq + " Hz, period 10 s.";
            // A and M use 0.9 to 1.1 Vref, D uses 0 to 1.1 Vref, and every other letter (B, C)
            // uses 0.7 to 1.1 Vref.
            string limit = method == 'A' ? "0.9 Vref < Vpp < 1.1 Vref" : method == 'D' ? "0 < Vpp < 1.1 Vref" : "0.7 Vref < Vpp < 1.1 Vref";
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.107.1.1.1 High frequency response method " + method + "\r\n" + signal,
                "Set the GAIN to 10 mm/mV and turn off any special filters (e.g. AC filter off, diagnostic mode filter).\r\n" +
                "1) Select LA as the output lead wire.\r\n" +
                "2) Select sine wave (" + p_dAmp + " mV, 10 Hz) and measure lead I voltage as Vref.\r\n" +
                "3) Enable the frequency scan (" + p_dStartFreq + " Hz to " + p_dStopFreq + " Hz, 10 s) and measure lead I voltage as Vpp.",
                "Verify " + limit + ".");
        }
    }
}
