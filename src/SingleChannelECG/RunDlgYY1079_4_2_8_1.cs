namespace SingleChannelECG
{
    /// <summary>
    /// YY1079 4.2.8.1: shown while the YY1079 600 mV ramp plays as the special waveform.
    /// </summary>
    public class RunDlgYY1079_4_2_8_1 : RunDlgBase
    {
        public RunDlgYY1079_4_2_8_1(ProcedureForm_eJet p_Parent, DISPLAY p_eDisplay)
            : base(p_Parent.Text, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            SetContent(LEAD_E.None, p_eDisplay,
                "YY1079 4.2.8.1\r\nSpecial waveform: YY1079 600mV Ramp.",
                "The simulator outputs the YY1079 600 mV ramp. Observe the equipment under test, then close this window to stop the output.",
                "");
            labelLead.Visible = false;
        }
    }
}
