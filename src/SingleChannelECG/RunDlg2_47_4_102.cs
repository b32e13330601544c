/*
 * Builds the input impedance dialog for an ambulatory ECG. The DC offset and the state of the 620
 * kΩ/4.7 nF box fill the signal line, and the option picks the pass text.
 */
namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.102: a 5 mV, 10 Hz sine; the default option measures Vref, the others compare
    /// with it.
    /// </summary>
    public class RunDlg2_47_4_102 : RunDlgBase
    {
        public RunDlg2_47_4_102(ProcedureForm p_Parent, OPT_2_47_4_102_E p_eOpt, int p_nDCOffset, LEAD_E p_eLead,
            bool p_bImpedance, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // p_bImpedance true ends the signal line with "checked.", and false with "unchecked.".
            // Only OPT_2_47_4_102_E.Default asks for Vref; every other option compares against it.
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.4.102 Input impedance\r\nSine 5 mV, 10 Hz. DC offset " + p_nDCOffset +
                " mV. 620 kΩ/4.7 nF box " + (p_bImpedance ? "checked." : "unchecked."),
                "1) Set up the ECG to 5 mm/mV and 25 mm/s.\r\n" +
                "2) Output sine wave (5 mV, 10 Hz) and measure Vpp as reference Vref.\r\n" +
                "3) Uncheck 620 kΩ/4.7 nF (with 620 kΩ) and compare Vpp with Vref.\r\n" +
                "4) Set the DC offset to 300 mV, then -300 mV, wait 10 s each time and compare Vpp with Vref.\r\n" +
                "5) Change RA to LA / LL / V1 to V6 and repeat 2) ~ 4).",
                p_eOpt == OPT_2_47_4_102_E.Default ? "Measure Vpp as reference Vref." : "Compare Vpp with Vref for the pass criterion.");
        }
    }
}
