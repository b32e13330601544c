namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.108.3.2 method b): a 1 mV, 2 Hz triangle pulse of 50 ms to RA.
    /// </summary>
    public class RunDlg2_25_4_108_3_2_b : RunDlgBase
    {
        public RunDlg2_25_4_108_3_2_b(ProcedureForm p_Parent, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // At 2 Hz each interval is 0.5 s, so eight intervals last 4 s. That is 100 mm at 25
            // mm/s and 200 mm at 50 mm/s, both with a 5 % tolerance.
            SetContent(LEAD_E.RA, p_eDisplay,
                "201.12.4.108.3.2 Recording speed - Method b)\r\nTriangle pulse 1 mV, 2 Hz (120/min), pulse width 50 ms.",
                "1) Set up the speed to 25 mm/s, then 50 mm/s.\r\n2) Output triangle pulse, 1 mV, 2 Hz, 50 ms pulse width to RA.",
                "Measure lead II: the eight intervals between any nine consecutive pulses occupy 100 mm ± 5 mm " +
                "at 25 mm/s and 200 mm ± 10 mm at 50 mm/s.");
        }
    }
}
