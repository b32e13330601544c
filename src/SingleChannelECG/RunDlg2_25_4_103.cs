namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.103: a 3 mV sine with or without DC offset and the 620 kΩ / 4.7 nF impedance.
    /// </summary>
    public class RunDlg2_25_4_103 : RunDlgBase
    {
        public RunDlg2_25_4_103(ProcedureForm p_Parent, double p_dFreq, int p_nDCOffset, LEAD_E p_eLead,
            bool p_bImpedance, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            // OK is hidden because this run only shows the signal and the steps.
            btnOK.Visible = false;
            // Only the frequency, DC offset and impedance flag change the heading. The numbered
            // steps always list both 0.67 Hz and 40 Hz and both ±300 mV offsets.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.103 Input impedance\r\nSine 3 mV, " + p_dFreq + " Hz. DC offset " + p_nDCOffset +
                " mV. Input impedance box " + (p_bImpedance ? "checked." : "unchecked."),
                "1) Select sine wave (3 mV, 0.67 Hz) as the output.\r\n" +
                "2) Select RA, LA, LL, V1 ... V6 as the output lead wire and measure Vref.\r\n" +
                "3) Turn on the 620 kΩ / 4.7 nF impedance.\r\n" +
                "4) Set the DC offset to 300 mV and measure Vpp.\r\n" +
                "5) Set the DC offset to -300 mV and measure Vpp.\r\n" +
                "6) Select sine wave (3 mV, 40 Hz) and repeat 2) to 5).",
                "Measure Vpp and compare it with Vref.");
        }
    }
}
