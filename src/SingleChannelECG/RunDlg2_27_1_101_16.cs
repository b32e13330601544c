using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.16: channel height. In the TEST run numAmp is editable, each
    /// change goes to the output, and OK hands it back.
    /// </summary>
    public class RunDlg2_27_1_101_16 : RunDlgBase
    {
        public NumericUpDown numAmp;

        public RunDlg2_27_1_101_16(ProcedureForm p_Parent, double p_dAmp, double p_dFreq, bool p_bTriangle, bool p_bTest, LEAD_E p_eLead, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            numAmp = AddTestAmplitude(p_Parent, p_dAmp, p_bTest);

            SetContent(p_eLead, p_eDisplay,
                (p_bTriangle ? "Triangle" : "Sine") + " wave, " + p_dFreq + " Hz",
                p_bTest
                    ? "1) Adjust \"Amplitude\" until lead II displays the expected full channel height R mm.\r\n2) Push OK to keep the amplitude."
                    : "1) The expected full channel height is R mm.\r\n2) Repeat for all leads (LA/LL/V1 to V6 if available).",
                "Confirm the R mm is within the pass criteria.");
        }
    }
}
