namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.109 test 1: the 1 mV, 40 Hz sine alone (Vref) or with 250 mV, 2 ms pacing pulses.
    /// </summary>
    public class RunDlg2_25_4_109A : RunDlgBase
    {
        public RunDlg2_25_4_109A(ProcedureForm p_Parent, LEAD_E p_eLead, bool p_bVref, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // p_bVref selects both the heading and the pass text. The Vref run shows the sine
            // alone, so run it first to get the reference for the pacing run.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.109 Use with cardiac pacemakers (Test 1)\r\nSine 1 mV, 40 Hz" +
                (p_bVref ? " (Vref)." : ", pacing 250 mV, 2 ms, 100 bpm, not synchronized."),
                "1) Select RA, LA, LL, V1 ... V6 as the output lead wire.\r\n" +
                "2) Select sine wave (1 mV, 40 Hz) as the output.\r\n" +
                "3) Set pacing amplitude 250 mV, duration 2 ms, rate 100 bpm, unsynchronized with the sine wave.",
                p_bVref ? "Measure the sine wave as the reference."
                    : "Measure if the position and peak-to-valley amplitude of the sine wave meet the standard.");
        }
    }
}
