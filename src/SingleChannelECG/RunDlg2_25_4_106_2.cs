namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.106.2: a 2.5 mV, 30 Hz triangle on the chosen lead.
    /// </summary>
    public class RunDlg2_25_4_106_2 : RunDlgBase
    {
        /// <summary>
        /// The signal is fixed. p_eLead is the only input that changes, covering the nine lead
        /// choices listed in step 1.
        /// </summary>
        public RunDlg2_25_4_106_2(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.106.2 Channel crosstalk\r\nTriangle 2.5 mV, 30 Hz.",
                "1) Select LL+V1, RA+V1, LA+V1, V1, V2, V3, V4, V5 or V6 as the output lead wire.\r\n" +
                "2) Select triangle wave (2.5 mV, 30 Hz) as the output.",
                "Measure Vpp of lead I, III, II, and all leads except the selected output V lead.");
        }
    }
}
