using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.105.2: counts down 10 s with the baseline reset test on, then turns it off.
    /// </summary>
    public class RunDlg2_25_4_105_2 : RunDlgBase
    {
        private readonly ProcedureForm m_Parent;
        private readonly NumericUpDown numCountDown;
        private readonly Timer timer;
        private readonly int m_nFreq;

        public RunDlg2_25_4_105_2(ProcedureForm p_Parent, int p_nFreq, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            m_Parent = p_Parent;
            m_nFreq = p_nFreq;
            btnOK.Visible = false;
            // The countdown starts at 10 s, the wait that step 3 asks for.
            numCountDown = AddNumeric("Baseline reset test off in (s)", 0, 10, 0, 10);
            // The field is read-only with a zero increment, so the operator cannot change it. Only
            // TimerTick lowers it.
            numCountDown.ReadOnly = true;
            numCountDown.Increment = 0;
            // Any frequency other than 50 is shown as 60 Hz, the same split that BaselineSetting
            // gets below.
            SetContent(LEAD_E.RA, p_eDisplay,
                "201.12.4.105.2 Overload tolerance\r\nBaseline reset test on, " + (p_nFreq == 50 ? 50 : 60) + " Hz, 0.1 mV.",
                "1) Select RA as the output lead wire.\r\n" +
                "2) Set the baseline reset test frequency to 50 Hz or 60 Hz.\r\n" +
                "3) Wait for 10 seconds and turn the baseline reset test off.\r\n" +
                "4) Repeat step 2) to step 3) twice.",
                "The baseline reset test is turned off when the countdown reaches 0.");
            timer = new Timer { Interval = 1000 };
            timer.Tick += TimerTick;
            // The timer is disposed with the form, so no tick fires on a closed dialog.
            FormClosed += (s, e) => timer.Dispose();
            timer.Start();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            numCountDown.Value--;
            // The timer stops at zero, so the baseline reset test is turned off exactly once.
            if (numCountDown.Value == 0)
            {
                timer.Stop();
                // Exactly one of the 50 Hz and 60 Hz flags is true.
                m_Parent.BaselineSetting(false, false, 0.1M, m_nFreq == 50, m_nFreq != 50, false, false);
            }
        }
    }
}
