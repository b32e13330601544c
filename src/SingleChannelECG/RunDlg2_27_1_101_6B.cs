/*
 * Runs a countdown for one gain stability reading. The constructor turns the chosen minute into
 * seconds, shows them in a large label and wires Start Test to a one-second timer. Each tick
 * lowers the remaining seconds and refreshes the label; at zero the timer stops and the label asks
 * for the measurement. The minute also picks the pass text.
 */
using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.6: gain stability. Start begins the count down to the chosen
    /// minute after the EUT is energized; at zero the dialog asks for the measurement.
    /// </summary>
    public class RunDlg2_27_1_101_6B : RunDlgBase
    {
        public Button btnStart;
        public Label labelTime;
        private readonly Timer timer = new Timer { Interval = 1000 };
        /// <summary>
        /// Seconds left: this starts at p_nInitMin * 60 and drops by one on each tick.
        /// </summary>
        private int iRemainSec;

        public RunDlg2_27_1_101_6B(ProcedureForm p_Parent, int p_nInitMin, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            iRemainSec = p_nInitMin * 60;
            labelTime = new Label { AutoSize = true, Font = new System.Drawing.Font(Font.FontFamily, 14), Text = TimeText() };
            btnStart = new Button { Text = "Start Test", AutoSize = true };
            // Disabling the button keeps a second click from starting the timer again.
            btnStart.Click += (sender, e) => { btnStart.Enabled = false; timer.Start(); };
            timer.Tick += timer_Tick;
            Insert(btnStart);
            Insert(labelTime);
            btnOK.Visible = false;
            // Disposing the timer on close stops further ticks from writing to the label.
            FormClosed += (sender, e) => timer.Dispose();

            string pass;
            // Only 1, 5 and 30 have their own text; any other value, 60 included, gets the 60 min
            // text.
            switch (p_nInitMin)
            {
                case 1:
                    pass = "At 1 min, measure the amplitude as Aref (mm).";
                    break;
                case 5:
                    pass = "At 5 min, measured amplitude B should be within Aref ± 0.26 mm.";
                    break;
                case 30:
                    pass = "At 30 min, measured amplitude C should be within Aref ± 1 and B ± 1.";
                    break;
                default:
                    pass = "At 60 min, measured amplitude D should be within Aref ± 1, B ± 1 and C ± 1.";
                    break;
            }
            SetContent(LEAD_E.RA, p_eDisplay,
                "Sine wave, 1 mV, 10 Hz; measure at minute " + p_nInitMin,
                "1) Start with the EUT off, after stabilizing at ambient temperature (e.g. 4 hours).\r\n" +
                "2) Push \"Start Test\" and turn on the ECG at the same time.\r\n" +
                "3) Setup ECG to 10mm/mV.\r\n" +
                "4) When the count reaches zero, measure lead II.",
                pass);
        }

        private string TimeText()
        {
            // Formats minutes and zero-padded seconds: 300 gives "5:00", and 65 gives "1:05".
            return (iRemainSec / 60) + ":" + (iRemainSec % 60).ToString("00");
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            iRemainSec--;
            labelTime.Text = TimeText();
            if (iRemainSec <= 0)
            {
                timer.Stop();
                labelTime.Text += "  Measure now";
            }
        }
    }
}
