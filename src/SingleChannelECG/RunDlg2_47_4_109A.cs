/*
 * Builds the run dialog for pacemaker-pulse test A on the chosen lead. It shows one culture-picked
 * figure above the display radios, then the fixed sine and pacing settings, steps and pass text.
 */
using System.Threading;

namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.109 A: a 2 mV, 10 Hz sine with 200 mV, 1 ms pacing pulses.
    /// </summary>
    public class RunDlg2_47_4_109A : RunDlgBase
    {
        public RunDlg2_47_4_109A(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            // With OK hidden, Cancel is the only button left to close the dialog.
            btnOK.Visible = false;
            AddFigure(Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans"
                ? Properties.Resources.Fig2_47_4_109_zh_Hans : Properties.Resources.Fig2_47_4_109);
            // Checking the display radio here makes the base report the initial scale to the
            // parent's DisplayResChange. A DISPLAY value outside the three scales checks no radio
            // and reports nothing.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.4.109 Function in the presence of pacemaker pulses\r\n" +
                "Sine 2 mV, 10 Hz, pacing 200 mV, 1 ms, 100 BPM, not synchronized.",
                "1) Select RA as the output lead wire.\r\n" +
                "2) Output sine wave (2 mV, 10 Hz) with pacing amplitude 200 mV, duration 1 ms.\r\n" +
                "3) Wait for 30 s, then measure lead II.\r\n" +
                "4) Change RA to LA / LL / V1 to V6 and lead II to I / III / V1 to V6 and repeat.",
                "The recording shall not be affected by the pacemaker pulses.");
        }
    }
}
