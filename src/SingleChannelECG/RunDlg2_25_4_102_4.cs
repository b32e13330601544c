namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.102.4: 300 mV DC on RA with the output off.
    /// </summary>
    public class RunDlg2_25_4_102_4 : RunDlgBase
    {
        public RunDlg2_25_4_102_4(ProcedureForm p_Parent)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // Lead and display are fixed here. No offset is passed in, so the 300 mV appears only
            // in the displayed text.
            SetContent(LEAD_E.RA, DISPLAY.D20MM,
                "201.12.4.102.4 Recovery time\r\nDC offset 300 mV, output off.",
                "1) Apply 300 mVdc to RA.\r\n2) Select lead III on the EUT.\r\n3) Wait 1 minute.\r\n4) Select lead II on the EUT.",
                "Confirm the trace is within 3 mm of the previous baseline after 2 s.");
        }
    }
}
