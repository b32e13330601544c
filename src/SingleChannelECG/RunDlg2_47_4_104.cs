/*
 * Builds the gain accuracy dialog. The caller chooses the lead and the display, while the 2 mV, 5
 * Hz sine, the steps and the pass text are fixed.
 */
namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.104: a 2 mV, 5 Hz sine on the chosen lead.
    /// </summary>
    public class RunDlg2_47_4_104 : RunDlgBase
    {
        public RunDlg2_47_4_104(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The class holds no fields, so nothing here changes the lead after construction.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.4.104 Gain accuracy\r\nSine 2 mV, 5 Hz.",
                "1) Set up the ECG to 10 mm/mV, then one by one all fixed gains.\r\n" +
                "2) Connect the input electrodes to RA, LA, LL (up to V6 if required) and the reference electrode (if used) to RL.\r\n" +
                "3) Change RA to LA / LL / V1 to V6 and repeat.",
                "Measure Vpp with the pass criterion.");
        }
    }
}
