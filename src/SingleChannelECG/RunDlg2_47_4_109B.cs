/*
 * Builds the run dialog for pacemaker-pulse test B, always on RA. The caller's pacing amplitude
 * and duration appear in the settings line, beside the same figure as test A.
 */
using System.Threading;

namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.109 B: a 2 mV, 10 Hz sine to RA with the chosen pacing amplitude and duration.
    /// </summary>
    public class RunDlg2_47_4_109B : RunDlgBase
    {
        public RunDlg2_47_4_109B(ProcedureForm p_Parent, int p_nPacingAmp, double p_dDuration, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            AddFigure(Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans"
                ? Properties.Resources.Fig2_47_4_109_zh_Hans : Properties.Resources.Fig2_47_4_109);
            // The numbers are concatenated using the current culture's formatting. Amplitude 20
            // and duration 0.1 read "pacing 20 mV, 0.1 ms", but a comma-decimal culture shows
            // "0,1".
            SetContent(LEAD_E.RA, p_eDisplay,
                "201.12.4.4.109 Function in the presence of pacemaker pulses\r\n" +
                "Sine 2 mV, 10 Hz, pacing " + p_nPacingAmp + " mV, " + p_dDuration + " ms, 100 BPM, not synchronized.",
                "1) Select RA as the output lead wire.\r\n" +
                "2) Wait for 30 s, then measure lead II.\r\n" +
                "3) Repeat with pacing 2 mV / 2 ms, 200 mV / 2 ms, 20 mV / 0.1 ms and 2 mV / 0.1 ms.",
                "The recording shall show a visible mark for each pacemaker pulse.");
        }
    }
}
