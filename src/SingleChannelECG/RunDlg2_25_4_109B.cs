namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.109 test 2: the 2 mV rectangular pulse (Vref) or 0 mV with 2 mV, 0.5 ms pacing
    /// pulses.
    /// </summary>
    public class RunDlg2_25_4_109B : RunDlgBase
    {
        public RunDlg2_25_4_109B(ProcedureForm p_Parent, LEAD_E p_eLead, bool p_bVref, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            // OK is hidden, and the class has no field for a caller to read back.
            btnOK.Visible = false;
            // p_bVref picks the signal line: true gives the 2 mV, 100 ms reference pulse, and
            // false gives the 0 mV pulse with 2 mV, 0.5 ms pacing. The steps and pass text stay
            // the same in both cases.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.109 Use with cardiac pacemakers (Test 2)\r\n" +
                (p_bVref ? "Rectangular pulse 2 mV, 100 ms, 100 BPM (Vref)."
                    : "Rectangular pulse 0 mV, pacing 2 mV, 0.5 ms, 100 BPM, not synchronized."),
                "1) Set up the gain 10 mm/mV, speed 25 mm/s.\r\n" +
                "2) Select rectangular pulse, 2 mV, pulse width 100 ms, 100 BPM to RA.\r\n" +
                "3) Change the amplitude to 0 mV; set pacing amplitude 2 mV, duration 0.5 ms, rate 100 BPM.\r\n" +
                "4) Repeat with LA/LL/V1 (then V2 to V6).",
                "Measure lead II: the pacing pulse and baseline shift meet the standard.");
        }
    }
}
