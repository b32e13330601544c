/*
 * Builds the dialog for heart rate under mains noise; the rate and the mains frequency go into a
 * two-line signal text on lead RA.
 */
using System;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.15: heart rate with 0.1 mV mains frequency noise superimposed.
    /// </summary>
    public class RunDlg2_27_1_101_15S : RunDlgBase
    {
        public RunDlg2_27_1_101_15S(ProcedureForm p_Parent, int p_nBPM, DISPLAY p_eDisplay, int p_nMainsHz)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The mains frequency prints as passed, so 50 gives "Mains noise 50 Hz, 0.1 mVpp". The
            // noise level and the QRS width are fixed in the text.
            SetContent(LEAD_E.RA, p_eDisplay,
                "ECG-27 1 mV, " + p_nBPM + " BPM, QRS 100 ms\r\nMains noise " + p_nMainsHz + " Hz, 0.1 mVpp",
                "1) Turn on the line frequency notch filter.\r\n" +
                "2) Test 30/60/120/180 BPM.",
                "The displayed heart rate shall be within ± 10 % or ± 5 BPM, whichever is greater.");
        }
    }
}
