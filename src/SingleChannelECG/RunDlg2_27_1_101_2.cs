/*
 * Builds the input dynamic range dialog in two modes. With p_bTest, the operator tunes the
 * amplitude to find Aref; otherwise the dialog describes checking that amplitude under ±300 mV DC
 * offset. AddTestAmplitude supplies numAmp before SetContent receives the chosen mode's text.
 */
using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.2: input dynamic range and differential offset voltage. In the
    /// TEST run numAmp is editable, each change goes to the output, and OK hands it back.
    /// </summary>
    public class RunDlg2_27_1_101_2 : RunDlgBase
    {
        /// <summary>
        /// Public, so code holding the dialog can read the amplitude after OK.
        /// </summary>
        public NumericUpDown numAmp;

        public RunDlg2_27_1_101_2(ProcedureForm p_Parent, double p_dAmp, int p_nDCOffset, bool p_bTriangle, LEAD_E p_eLead, bool p_bTest, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            numAmp = AddTestAmplitude(p_Parent, p_dAmp, p_bTest);

            // Shared by both modes: a sine with offset 300 reads "Sine wave, 16 Hz, DC offset 300
            // mV".
            string settings = (p_bTriangle ? "Triangle" : "Sine") + " wave, 16 Hz, DC offset " + p_nDCOffset + " mV";
            // btnOK is left visible here, since the test mode's last step asks the operator to
            // push OK.
            if (p_bTest)
                SetContent(p_eLead, p_eDisplay, settings,
                    "1) Setup ECG to 10mm/mV and 25mm/s.\r\n" +
                    "2) Adjust \"Amplitude\" until lead II displays 80% full scale R mm.\r\n" +
                    "3) The 80% full scale peak to valley amplitude is Aref mV. Push OK to keep it.",
                    "The displayed amplitude is 80% of full scale R mm.");
            else
                SetContent(p_eLead, p_eDisplay, settings,
                    "1) Output 16Hz " + (p_bTriangle ? "triangle" : "sine") + ", Aref mV.\r\n" +
                    "2) With +300 mV and -300 mV DC offset, measure the lead amplitude A.\r\n" +
                    "3) Repeat for all leads (LA/LL/V1 to V6 if available).",
                    "A is within ±10% of Aref.");
        }
    }
}
