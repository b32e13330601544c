namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.102.3.2: the CAL waveform on the chosen lead.
    /// </summary>
    public class RunDlg2_25_4_102_3_2 : RunDlgBase
    {
        public RunDlg2_25_4_102_3_2(ProcedureForm p_Parent, int p_nCal, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            // The lead and display come from the caller, unlike the fixed setup in the 300 mV
            // dialog.
            btnOK.Visible = false;
            // The CAL number is appended to the title. For example, 10000 shows "CAL10000",
            // matching the choices in step 1.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.102.3.2 Goldberger and Wilson leads\r\nSpecial waveform CAL" + p_nCal + ".",
                "1) Select special waveform CAL10000, CAL20000 or CAL50000 as the output.\r\n" +
                "2) Select RA, LA, LL, V1, V2, V3, V4, V5 or V6 as the output lead wire.",
                "Measure Vp (peak voltage of R wave and S wave).");
        }
    }
}
