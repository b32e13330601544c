using System.Threading;

namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.108.3.2 method a): a 0.5 mV, 25 Hz triangle to RA, with the clause's figure.
    /// </summary>
    public class RunDlg2_25_4_108_3_2 : RunDlgBase
    {
        public RunDlg2_25_4_108_3_2(ProcedureForm p_Parent, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The culture name must be exactly "zh-Hans" to get the Chinese figure. "zh-CN" or
            // "zh-Hans-CN" get the default figure.
            AddFigure(Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans"
                ? Properties.Resources.Fig2_25_4_108_3_2_zh_Hans : Properties.Resources.Fig2_25_4_108_3_2);
            // The lead is always RA, whatever the caller selected.
            SetContent(LEAD_E.RA, p_eDisplay,
                "201.12.4.108.3.2 Recording speed - Method a)\r\nTriangle 0.5 mV, 25 Hz.",
                "1) Set up the speed to 25 mm/s, then 50 mm/s.\r\n2) Output triangle, 0.5 mV, 25 Hz to RA.",
                "Measure lead II and check the periods of 10 cycles and 40 cycles meet the standard.");
        }
    }
}
