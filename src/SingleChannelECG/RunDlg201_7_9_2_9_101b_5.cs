using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.7.9.2.9.101 b) 5): response time of the heart rate meter to a change in
    /// heart rate. The step button switches the output between 80 BPM and the target rate (120 or
    /// 40 BPM) through the parent's SetParameter, since the main window is blocked while this
    /// dialog is open.
    /// </summary>
    public class RunDlg201_7_9_2_9_101b_5 : RunDlgBase
    {
        private const string TITLE = "IEC60601-2-27";

        public Button btnStep;
        private readonly Action<int> setBPM;
        private readonly int iTargetBPM;
        private int iBPM = 80;

        public RunDlg201_7_9_2_9_101b_5(ProcedureForm p_Parent, string p_strRange, DISPLAY p_eDisplay)
            : this(p_Parent.SelectedAssistant, p_Parent.DisplayResChange, bpm => p_Parent.SetParameter(1, 1.0M, bpm), p_strRange, p_eDisplay)
        {
        }

        /// <summary>
        /// ProcedureForm_eJet has no SelectedAssistant, so the title is the 2-27 assistant's name.
        /// </summary>
        public RunDlg201_7_9_2_9_101b_5(ProcedureForm_eJet p_Parent, string p_strRange, DISPLAY p_eDisplay)
            : this(TITLE, p_Parent.DisplayResChange, bpm => p_Parent.SetParameter(1, 1.0M, bpm), p_strRange, p_eDisplay)
        {
        }

        private RunDlg201_7_9_2_9_101b_5(string p_strTitle, Action<DISPLAY> p_displayResChange, Action<int> p_setBPM, string p_strRange, DISPLAY p_eDisplay)
            : base(p_strTitle, p_displayResChange)
        {
            setBPM = p_setBPM;
            // "80_TO_40BPM" tests the fall to 40 BPM; any other range tests the rise to 120 BPM.
            iTargetBPM = p_strRange == "80_TO_40BPM" ? 40 : 120;
            btnStep = new Button { Text = "Change to " + iTargetBPM + " BPM", AutoSize = true };
            btnStep.Click += btnStep_Click;
            Insert(btnStep);
            btnOK.Visible = false;

            SetContent(LEAD_E.LA, p_eDisplay,
                "ECG-27: 1 mV, 80 BPM, QRS 100 ms, T wave 0.2 mV\r\nHeart rate change: 80 BPM -> " + iTargetBPM + " BPM",
                "1) Measure lead I and record the indicated heart rate as X BPM.\r\n" +
                "2) Change to " + iTargetBPM + " BPM, measure lead I and record the indicated heart rate as Y BPM.\r\n" +
                "3) Calculate A BPM = 0.37X + 0.63Y.\r\n" +
                "4) Change to 80 BPM, wait for 20 s.\r\n" +
                "5) Change to " + iTargetBPM + " BPM, measure lead I. Time the interval from the rate change to the first displayed heart rate " +
                (iTargetBPM > 80 ? "equal to or greater than" : "equal to or less than") + " A BPM.",
                "This time interval shall agree with the manufacturer's disclosed value.");
        }

        private void btnStep_Click(object sender, EventArgs e)
        {
            btnStep.Text = "Change to " + iBPM + " BPM";
            iBPM = iBPM == 80 ? iTargetBPM : 80;
            setBPM(iBPM);
        }
    }
}
