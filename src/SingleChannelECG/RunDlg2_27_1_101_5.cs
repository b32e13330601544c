/*
 * Builds the crosstalk dialog for the chosen output lead with a fixed 2.5 mV, 30 Hz triangle, then
 * extends the lead label for the limb leads.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.5: multichannel crosstalk. RA, LA and LL are output together
    /// with V1.
    /// </summary>
    public class RunDlg2_27_1_101_5 : RunDlgBase
    {
        public RunDlg2_27_1_101_5(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            SetContent(p_eLead, p_eDisplay,
                "Triangle wave, 2.5 mV, 30 Hz",
                "1) Select LL+V1, RA+V1, LA+V1, V1, V2, V3, V4, V5 or V6 as the output lead wire.\r\n" +
                "2) Measure amplitude A (mm) of lead I, III, II, and all leads except the selected output V lead.",
                "A should be < 1.25 mm.");
            // Compares the enum's underlying values, so leads declared up to LL get " + V1"
            // appended. This runs after SetContent, so the suffix is added to whatever text
            // labelLead holds after that call.
            if (p_eLead <= LEAD_E.LL)
                labelLead.Text += " + V1";
        }
    }
}
