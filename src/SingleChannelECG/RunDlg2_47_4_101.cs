/*
 * Builds the linearity and dynamic range dialog for an ambulatory ECG. The caller's amplitude,
 * frequency and DC offset fill the signal line, and p_bDigital switches the title word and the top
 * amplitude in step 5.
 */
namespace SingleChannelECG
{
    /// <summary>
    /// 201.12.4.4.101: the triangle at 10.4 Hz (analog) or 6.25 Hz (digital) with the chosen DC
    /// offset.
    /// </summary>
    public class RunDlg2_47_4_101 : RunDlgBase
    {
        public RunDlg2_47_4_101(ProcedureForm p_Parent, double p_dAmp, double p_dFreq, int p_nDCOffset,
            LEAD_E p_eLead, DISPLAY p_eDisplay, bool p_bDigital)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // p_bDigital true prints "Digital" and a last amplitude of 10 mV, while false prints
            // "Analog" and 6 mV. For example, 0.5, 10.4 and 300 give "Triangle 0.5 mV, 10.4 Hz. DC
            // offset 300 mV.".
            SetContent(p_eLead, p_eDisplay,
                "201.12.4.4.101 Linearity and dynamic range - " + (p_bDigital ? "Digital" : "Analog") + " ambulatory ECG\r\n" +
                "Triangle " + p_dAmp + " mV, " + p_dFreq + " Hz. DC offset " + p_nDCOffset + " mV.",
                "1) Set up the ECG to 5 mm/mV and 25 mm/s.\r\n" +
                "2) Connect the input electrodes to RA, LA, LL (up to V6 if required) and the reference electrode (if used) to RL.\r\n" +
                "3) Output the triangle wave and measure Vpp.\r\n" +
                "4) Set the DC offset to 300 mV, then -300 mV, wait 30 s each time and measure Vpp.\r\n" +
                "5) Change the amplitude to 1 / 2 / " + (p_bDigital ? "10" : "6") + " mV and repeat 3) ~ 4).\r\n" +
                "6) Change RA to LA / LL / V1 to V6 and repeat 3) ~ 5).",
                "Measure Vpp with the pass criterion.");
        }
    }
}
