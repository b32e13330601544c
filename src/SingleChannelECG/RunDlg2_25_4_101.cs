using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.101: sets the DC offset to the start point, then moves it one step towards the end
    /// point every duration seconds, stopping at the end point.
    /// </summary>
    public class RunDlg2_25_4_101 : RunDlgBase
    {
        private readonly ProcedureForm m_Parent;
        private readonly NumericUpDown numDCOffset;
        private readonly Timer timer;
        private readonly int m_nStep;
        private readonly int m_nEnd;

        public RunDlg2_25_4_101(ProcedureForm p_Parent, int p_nDCOffset, DISPLAY p_eDisplay,
            int p_nStep, int p_nDuration, int p_nStart, int p_nEnd)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            m_Parent = p_Parent;
            m_nStep = p_nStep;
            m_nEnd = p_nEnd;
            btnOK.Visible = false;
            numDCOffset = AddNumeric("DC offset (mV)", -1000, 1000, 0, p_nStart);
            numDCOffset.ReadOnly = true;
            // With ReadOnly and a zero increment, neither typing nor the arrows change the value.
            // Only TimerTick sets it.
            numDCOffset.Increment = 0;
            // Applies the start offset at once, so the first tick moves one step away from the
            // start.
            m_Parent.DCOffsetSetting(true, false, p_nStart);
            SetContent(LEAD_E.RA, p_eDisplay,
                "201.12.4.101 Indication of inoperable electrocardiograph\r\n" +
                "Sine 1 mV, 10 Hz. DC offset method " + (p_nDCOffset < 0 ? "-1000" : "+1000") + " mV: from " + p_nStart +
                " mV to " + p_nEnd + " mV, step " + p_nStep + " mV every " + p_nDuration + " s.",
                "1) Measure lead II amplitude in mm while the DC offset steps.\r\n" +
                "2) Repeat with the DC offset from -300 mV to -1000 mV.",
                "If the amplitude is ≤ 5 mm (0.5 mV RTI), verify the alarm point is before saturation.");
            // Zero or negative durations fall back to 1 s, since a Forms timer needs a positive
            // interval. For example, a duration of 5 gives 5000 ms.
            timer = new Timer { Interval = Math.Max(1, p_nDuration) * 1000 };
            timer.Tick += TimerTick;
            // Dispose the timer on close so ticks stop reaching a closed form.
            FormClosed += (s, e) => timer.Dispose();
            timer.Start();
        }

        /// <summary>
        /// The offset one step from current towards end, never past end.
        /// </summary>
        internal static int NextOffset(int current, int step, int end)
        {
            // Clamped to end. With step 100 and end -1000, -300 goes to -400, and -950 goes to
            // -1000.
            return end > current ? Math.Min(current + step, end) : Math.Max(current - step, end);
        }

        private void TimerTick(object sender, EventArgs e)
        {
            // The control holds the current offset between ticks.
            int next = NextOffset((int)numDCOffset.Value, m_nStep, m_nEnd);
            numDCOffset.Value = next;
            m_Parent.DCOffsetSetting(true, false, next);
            // The clamp in NextOffset makes end exactly reachable, so this equality stops the
            // stepping.
            if (next == m_nEnd)
                timer.Stop();
        }
    }
}
