/*
 * Builds the temporal-alignment run dialog for the chosen lead and display scale: text only, with
 * no figure and OK hidden.
 */
namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.112: a 1 mV, 1 Hz rectangular pulse of 200 ms on the chosen lead.
    /// </summary>
    public class RunDlg2_47_4_112 : RunDlgBase
    {
        public RunDlg2_47_4_112(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // Checking the display radio here makes the base call the parent's DisplayResChange
            // with the initial scale.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.4.112 Temporal alignment\r\nRectangular pulse 1 mV, 1 Hz, pulse width 200 ms.",
                "1) Set up the ECG to 25 mm/s, 10 mm/mV, then one by one all sweep speeds.\r\n" +
                "2) Select RA/LA/LL/V1 to V6 as the output lead wire.",
                "Measure and compare lead II/I/III/V1~V6 Vpp with the pass criterion.");
        }
    }
}
