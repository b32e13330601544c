/*
 * Builds the multichannel crosstalk dialog for an ambulatory ECG: the chosen lead and display go
 * to SetContent with a fixed 4 mV, 10 Hz sine.
 */
namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.107: a 4 mV, 10 Hz sine on the chosen lead.
    /// </summary>
    public class RunDlg2_47_4_107 : RunDlgBase
    {
        public RunDlg2_47_4_107(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The steps pair each driven lead with the lead it is read on: LL with I, RA with III,
            // LA with II, and V1 with all the others.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.4.107 Multichannel crosstalk\r\nSine 4 mV, 10 Hz.",
                "1) Select LL and measure lead I Vpp.\r\n" +
                "2) Select RA and measure lead III Vpp.\r\n" +
                "3) Select LA and measure lead II Vpp.\r\n" +
                "4) Select V1 and measure all leads except V1; repeat with V2 to V6.",
                "Measure Vpp with the pass criterion.");
        }
    }
}
