/*
 * Runs an elapsed-time clock for the gain stability test. Start Test records the start time,
 * starts a one-second timer and refreshes the label at once. Each refresh computes the time since
 * startTime and asks NextMinute for the next measuring minute; NextMinute walks firstMinutes, then
 * steps in whole hours capped at 1440.
 */
using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.105 gain stability: Start Test starts a clock that shows the elapsed time and the
    /// next measuring minute (1, 2, 5, 10, 20, 30, 45, 60, then every hour up to 1440).
    /// </summary>
    public class RunDlg2_47_4_104_Gain_stability : RunDlgBase
    {
        /// <summary>
        /// These are the measuring minutes up to the first hour; after 60 the schedule steps
        /// hourly.
        /// </summary>
        private static readonly int[] firstMinutes = { 1, 2, 5, 10, 20, 30, 45, 60 };
        private readonly Label labelTime;
        private readonly Timer timer;
        private DateTime startTime;

        public RunDlg2_47_4_104_Gain_stability(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            Button btnStart = new Button { Text = "Start Test", AutoSize = true };
            labelTime = new Label { AutoSize = true };
            btnStart.Click += (s, e) =>
            {
                btnStart.Enabled = false;
                startTime = DateTime.Now;
                timer.Start();
                // Called directly so the label shows "Elapsed 0:00:00, next measurement at 1 min"
                // without waiting for the first tick.
                TimerTick(s, e);
            };
            Insert(btnStart);
            Insert(labelTime);
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.4.105 Gain stability\r\nSine 2 mV, 5 Hz.",
                "1) Start with the ECG off; the test runs continuously from 0 to 60 min and once every following hour up to 24 h.\r\n" +
                "2) Push \"Start Test\" and turn the ECG on; set up 10 mm/mV, then one by one all fixed gains.\r\n" +
                "3) At 1 min measure lead II (I/III/V1-V6) amplitude as A.\r\n" +
                "4) Measure again at 2/5/10/20/30/45/60/120/180 ... /1440 min.\r\n" +
                "5) Change RA to LA / LL / V1 to V6 and repeat.",
                "The measured amplitude is within A ± 0.03A.");
            // The timer is created after the Click handler is wired; that handler reads the timer
            // only when clicked, after the constructor has finished.
            timer = new Timer { Interval = 1000 };
            timer.Tick += TimerTick;
            FormClosed += (s, e) => timer.Dispose();
        }

        /// <summary>
        /// The first measuring minute after minute.
        /// </summary>
        internal static int NextMinute(int minute)
        {
            // The first listed minute above the input wins: 0 gives 1, 1 gives 2, and 45 gives 60.
            foreach (int m in firstMinutes)
                if (minute < m)
                    return m;
            // Past the list, 60 gives (1+1)*60 = 120 and 125 gives 180; 1400 and 1440 both give
            // 1440 through the cap.
            return Math.Min((minute / 60 + 1) * 60, 1440);
        }

        private void TimerTick(object sender, EventArgs e)
        {
            TimeSpan elapsed = DateTime.Now - startTime;
            // Hours come from TotalHours, so they can pass 23: 25 h 3 min 7 s reads "Elapsed
            // 25:03:07". The minute given to NextMinute is truncated.
            labelTime.Text = "Elapsed " + (int)elapsed.TotalHours + elapsed.ToString(@"\:mm\:ss") +
                ", next measurement at " + NextMinute((int)elapsed.TotalMinutes) + " min";
        }
    }
}
