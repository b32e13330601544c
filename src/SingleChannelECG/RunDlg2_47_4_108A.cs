/*
 * Builds the run dialog for frequency-response test a). It adds two clause figures above the
 * display radios, then the lead, settings, steps and pass text, and hides OK.
 */
using System.Threading;

namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.108 test a): a 3 mV, 0.05 Hz rectangular pulse, with the clause's figures.
    /// </summary>
    public class RunDlg2_47_4_108A : RunDlgBase
    {
        public RunDlg2_47_4_108A(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // Only an exact UI culture name of zh-Hans picks the Chinese figures; every other
            // culture, zh-Hant included, gets the default ones.
            bool zh = Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans";
            AddFigure(zh ? Properties.Resources.Fig2_47_4_108A_1_zh_Hans : Properties.Resources.Fig2_47_4_108A_1);
            // Insert puts each figure just above the display group, so this figure lands below the
            // first one.
            AddFigure(zh ? Properties.Resources.Fig2_47_4_108A_2_zh_Hans : Properties.Resources.Fig2_47_4_108A_2);
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.4.108 Frequency response - Test a)\r\nRectangular pulse 3 mV, 0.05 Hz, pulse width 100 ms.",
                "1) Select rectangular pulse, 0.05 Hz, 3 mV, pulse width 100 ms as the output.\r\n" +
                "2) Select RA/LA/LL/V1 to V6 as the output lead wire.",
                "Measure lead II/I/III/V1 to V6 Vpp with the pass criterion.");
        }
    }
}
