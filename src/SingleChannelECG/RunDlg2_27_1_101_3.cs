/*
 * Builds the input impedance dialog in two modes. The test mode has the operator set the amplitude
 * for 80% of full scale as Aref; the other mode describes measuring A with 620 kΩ and ±300 mV
 * offsets. AddTestAmplitude creates numAmp before SetContent gets the mode's text.
 */
using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.3: input impedance. In the TEST run numAmp is editable, each
    /// change goes to the output, and OK hands it back.
    /// </summary>
    public class RunDlg2_27_1_101_3 : RunDlgBase
    {
        /// <summary>
        /// Public, so the caller can read the adjusted amplitude from it.
        /// </summary>
        public NumericUpDown numAmp;

        public RunDlg2_27_1_101_3(ProcedureForm p_Parent, double p_dAmp, double p_dFreq, int p_nDCOffset, LEAD_E p_eLead, bool p_bAdmittanceHigh, bool p_bTest, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            numAmp = AddTestAmplitude(p_Parent, p_dAmp, p_bTest);

            // The settings span two lines: p_bAdmittanceHigh true prints "620 kΩ bypassed" and
            // false prints "620 kΩ in series". For example, 40 Hz with offset -300 gives "Sine
            // wave, 40 Hz, DC offset -300 mV".
            string settings = "Sine wave, " + p_dFreq + " Hz, DC offset " + p_nDCOffset + " mV\r\n" +
                (p_bAdmittanceHigh ? "620 kΩ bypassed" : "620 kΩ in series");
            // btnOK stays visible, so OK can keep the amplitude in test mode.
            if (p_bTest)
                SetContent(p_eLead, p_eDisplay, settings,
                    "1) Setup ECG to 10mm/mV and 25mm/s. This test is sensitive to noise: check grounding and shielding of the cable; turn on the AC filter if available.\r\n" +
                    "2) Adjust \"Amplitude\" until lead II displays 80% full scale R mm.\r\n" +
                    "3) The 80% full scale peak to valley amplitude is Aref mV. Push OK to keep it.",
                    "The displayed amplitude is 80% of full scale R mm.");
            else
                SetContent(p_eLead, p_eDisplay, settings,
                    "1) With 620 kΩ and +300 mV, then -300 mV DC offset, measure the lead amplitude A.\r\n" +
                    "2) Repeat for all leads (LA/LL/V1 to V6 if available).\r\n" +
                    "3) Change the sine wave frequency to 40 Hz and repeat.",
                    "A is within ±10% of Aref.");
        }
    }
}
