/*
 * Reads the current state of this control's radio buttons, toggle boxes, text boxes and text
 * blocks and turns it into plain values: labels, leads, amplitudes, frequencies, durations and
 * rates. Most getters test a fixed chain of IsChecked values and return the value for the first
 * checked control. When none matches they return a hard-coded fallback, so the order of the tests
 * decides the result. The two TestAmp getters read integer text boxes, and the Set methods write a
 * computed amplitude back into a text box. No state is kept here: each call reads the live WPF
 * controls, so calls must come from the UI thread.
 */
namespace ProcedureLib
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public partial class uc2_27 : UserControl
    {
        /// <summary>
        /// Maps the checked 101b_4 radio button to a waveform label, and returns an empty string
        /// when none is checked. The first label uses " / " while the other three use " - ", so
        /// code that compares these strings must match each one exactly.
        /// </summary>
        public string return_select_special_wavefoem_7_9_2_9_101b_4_speical_wave_form()
        {
            if (rbtn_special_wf_201_7_9_2_9_101b_4_AAMI_3A_IEC_A1.IsChecked == true)
            {
                return "AAMI 3A / IEC A1";
            }
            if (rbtn_special_wf_201_7_9_2_9_101b_4_AAMI_3B_IEC_A2.IsChecked == true)
            {
                return "AAMI 3B - IEC A2";
            }
            if (rbtn_special_wf_201_7_9_2_9_101b_4_AAMI_3C_IEC_A3.IsChecked == true)
            {
                return "AAMI 3C - IEC A3";
            }
            if (rbtn_special_wf_201_7_9_2_9_101b_4_AAMI_3D_IEC_A4.IsChecked == true)
            {
                return "AAMI 3D - IEC A4";
            }
            return "";
        }

        /// <summary>
        /// Follows the same pattern for 101b_6 with six choices. The _t2 and _d2 buttons map to the
        /// base label with " x2" or " /2" appended, and an empty string means no button is checked.
        /// </summary>
        public string return_select_special_wavefoem_7_9_2_9_101b_6_speical_wave_form()
        {
            if (rbtn_special_wf_201_7_9_2_9_101b_6_AAMI_4A_IEC_B1.IsChecked == true)
            {
                return "AAMI 4A - IEC B1";
            }
            if (rbtn_special_wf_201_7_9_2_9_101b_6_AAMI_4A_IEC_B1_t2.IsChecked == true)
            {
                return "AAMI 4A - IEC B1 x2";
            }
            if (rbtn_special_wf_201_7_9_2_9_101b_6_AAMI_4A_IEC_B1_d2.IsChecked == true)
            {
                return "AAMI 4A - IEC B1 /2";
            }
            if (rbtn_special_wf_201_7_9_2_9_101b_6_AAMI_4B_IEC_B2.IsChecked == true)
            {
                return "AAMI 4B - IEC B2";
            }
            if (rbtn_special_wf_201_7_9_2_9_101b_6_AAMI_4B_IEC_B2_t2.IsChecked == true)
            {
                return "AAMI 4B - IEC B2 x2";
            }
            if (rbtn_special_wf_201_7_9_2_9_101b_6_AAMI_4B_IEC_B2_d2.IsChecked == true)
            {
                return "AAMI 4B - IEC B2 /2";
            }
            return "";
        }

        /// <summary>
        /// Returns one of two fixed range tokens, or an empty string if neither button is checked,
        /// so callers must treat "" as no selection.
        /// </summary>
        public string return_select_201_7_9_2_9_101b_5_BPM_range() {
            if (rbtn_201_7_9_2_9_101b_5_BMP80TO120s.IsChecked == true) {
                return "80_TO_120BPM";
            }
            if (rbtn_201_7_9_2_9_101b_5_BMP80TO40s.IsChecked == true) {
                return "80_TO_40BPM";
            }
            return "";
        }

        /// <summary>
        /// Tests the lead buttons in the order RA, LA, LL, V1 to V6 and returns the first one
        /// checked. RL has no test of its own; it is the result whenever none of the nine buttons
        /// is checked. The other Get...Lead methods below use the same order and the same fallback.
        /// </summary>
        public LEAD_E Get1_101_1Lead()
        {
            if (rbtn1_101_1_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }
            if (rbtn1_101_1_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }
            if (rbtn1_101_1_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }
            if (rbtn1_101_1_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }
            if (rbtn1_101_1_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }
            if (rbtn1_101_1_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }
            if (rbtn1_101_1_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }
            if (rbtn1_101_1_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }
            if (rbtn1_101_1_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }
            return LEAD_E.RL;
        }

        /// <summary>
        /// Returns the amplitude written on the checked button's caption and reports its scale
        /// through percent as 100, 50, 20 or 10. If no button is checked it returns -2.0 and leaves
        /// percent as the caller passed it, so -2.0 marks a missing selection, distinct from the
        /// 0.0 that a parse failure returns.
        /// </summary>
        public double Get1_101_1Amp(ref int percent)
        {
            string sAmp = "";
            if (rbtn1_101_1_amp.IsChecked == true)
            {
                // Content is read before the try, so a null caption throws here instead of
                // yielding 0.0.
                sAmp = rbtn1_101_1_amp.Content.ToString();
                percent = 100;
            }
            else
            {
                if (rbtn1_101_1_amp05.IsChecked == true)
                {
                    sAmp = rbtn1_101_1_amp05.Content.ToString();
                    percent = 50;
                }
                else
                {
                    if (rbtn1_101_1_amp02.IsChecked == true)
                    {
                        sAmp = rbtn1_101_1_amp02.Content.ToString();
                        percent = 20;
                    }
                    else
                    {
                        // Reached only when none of the three larger amplitudes is checked; the 10
                        // percent button is the last one tried before the method gives up with
                        // -2.0.
                        if (rbtn1_101_1_amp01.IsChecked != true)
                        {
                            return -2.0;
                        }
                        sAmp = rbtn1_101_1_amp01.Content.ToString();
                        percent = 10;
                    }
                }
            }
            // Drops the last two characters of the caption and parses the rest with the current
            // culture, so a caption such as "1.0mV" gives 1.0. A caption shorter than two
            // characters makes Substring throw, and that lands in the catch with 0.0, as
            // unparsable text does.
            try
            {
                return Double.Parse(sAmp.Substring(0, (sAmp.Length - 2)));
            }
            catch
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Parses the full-scale text box as an integer and divides by 10, so "25" gives 2.5.
        /// Nothing catches a failure here, so empty or non-integer text throws to the caller.
        /// </summary>
        public double Get1_101_TestAmp() {
            return Int32.Parse(this.txtBoxFullScale101_1.Text) / 10d;
        }

        /// <summary>
        /// dValue is formatted with the current culture, so the decimal separator follows the
        /// system settings.
        /// </summary>
        public void Set1_101_TestAmp(double dValue)
        {
            this.txtBoxPtoPAmp101_1.Text = dValue.ToString();
        }

        /// <summary>
        /// Reads the amplitude from a text block and trims its last two characters before parsing,
        /// as Get1_101_1Amp does with a caption.
        /// </summary>
        public double Get1_101_2Amp()
        {
            // Empty text makes Substring(0, -2) throw; the catch turns that into 0.0.
            string sAmp = this.txtBlk101_2_Vpv_2.Text;
            try
            {
                return Double.Parse(sAmp.Substring(0, (sAmp.Length - 2)));
            }
            catch
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Multiplies the integer full scale by 0.08, so "50" gives about 4.0 in floating point. As
        /// in Get1_101_TestAmp, unparsable text throws to the caller.
        /// </summary>
        public double Get1_102_TestAmp()
        {
            return Int32.Parse(this.txtBoxFullScale101_2.Text) * 0.08;
        }

        /// <summary>
        /// Writes to the 101_2 text box with the same current-culture formatting as
        /// Set1_101_TestAmp.
        /// </summary>
        public void Set1_102_TestAmp(double dValue)
        {
            this.txtBoxPtoPAmp101_2.Text = dValue.ToString();
        }

        /// <summary>
        /// IsChecked is a bool?, so comparing it with true turns a null (indeterminate) state into
        /// false.
        /// </summary>
        public Boolean Is1_102_Triangle()
        {
            return (this.rbtn1_101_2_Triangle.IsChecked == true);
        }

        /// <summary>
        /// Uses the same lead order and RL fallback as Get1_101_1Lead, reading the 101_2 buttons.
        /// </summary>
        public LEAD_E Get1_101_2Lead()
        {
            if (this.rbtn1_101_2_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }
            if (this.rbtn1_101_2_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }
            if (this.rbtn1_101_2_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }
            if (this.rbtn1_101_2_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }
            if (this.rbtn1_101_2_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }
            if (this.rbtn1_101_2_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }
            if (this.rbtn1_101_2_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }
            if (this.rbtn1_101_2_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }
            if (this.rbtn1_101_2_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }
            return LEAD_E.RL;
        }

        /// <summary>
        /// Returns 300 or -300 from their buttons. Every other state, including no checked button,
        /// gives 0.
        /// </summary>
        public int Get1_101_2DCOffset()
        {
            if (this.rbtn1_101_2_DC300mv.IsChecked == true)
            {
                return 300;
            }
            if (this.rbtn1_101_2_DCNeg300mv.IsChecked == true)
            {
                return -300;
            }
            return 0;
        }

        /// <summary>
        /// Applies the same trim-two-and-parse rule as Get1_101_2Amp to the 101_3 text block, and
        /// returns 0.0 on any failure.
        /// </summary>
        public double Get1_101_3Amp()
        {
            string sAmp = this.txtBlk101_3_Vpv_2.Text;
            try
            {
                return Double.Parse(sAmp.Substring(0, (sAmp.Length - 2)));
            }
            catch
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Applies the same integer-times-0.08 rule as Get1_102_TestAmp to the 101_3 box, so "25"
        /// gives 2.0.
        /// </summary>
        public double Get1_103_TestAmp()
        {
            return Int32.Parse(this.txtBoxFullScale101_3.Text) * 0.08;
        }

        public void Set1_103_TestAmp(double dValue)
        {
            this.txtBoxPtoPAmp101_3.Text = dValue.ToString();
        }

        /// <summary>
        /// Only the 0.67 Hz button is tested; any other state, including none checked, yields 40.0.
        /// </summary>
        public double Get1_101_3_Freq() {
            if (this.rbtn067Hz.IsChecked == true) {
                return 0.67;
            }
            return 40.0;
        }

        /// <summary>
        /// Uses the same lead chain and RL fallback as Get1_101_1Lead, reading the 101_3 buttons.
        /// </summary>
        public LEAD_E Get1_101_3Lead()
        {
            if (this.rbtn1_101_3_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }
            if (this.rbtn1_101_3_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }
            if (this.rbtn1_101_3_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }
            if (this.rbtn1_101_3_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }
            if (this.rbtn1_101_3_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }
            if (this.rbtn1_101_3_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }
            if (this.rbtn1_101_3_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }
            if (this.rbtn1_101_3_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }
            if (this.rbtn1_101_3_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }
            return LEAD_E.RL;
        }

        /// <summary>
        /// Unlike Get1_101_2DCOffset, the fallback here is -300, so with no button checked this
        /// returns -300 rather than 0.
        /// </summary>
        public int Get1_101_3DCOffset()
        {
            if (this.rbtn1_101_3Default.IsChecked == true)
            {
                return 0;
            }
            if (this.rbtn1_101_3DC300mv.IsChecked == true)
            {
                return 300;
            }
            return -300;
        }

        /// <summary>
        /// Uses the same lead chain and RL fallback, reading the 101_5 buttons.
        /// </summary>
        public LEAD_E Get1_101_5Lead()
        {
            if (this.rbtn1_101_5_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }
            if (this.rbtn1_101_5_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }
            if (this.rbtn1_101_5_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }
            if (this.rbtn1_101_5_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }
            if (this.rbtn1_101_5_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }
            if (this.rbtn1_101_5_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }
            if (this.rbtn1_101_5_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }
            if (this.rbtn1_101_5_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }
            if (this.rbtn1_101_5_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }
            return LEAD_E.RL;
        }

        /// <summary>
        /// Returns 1, 5 or 30 minutes from their buttons; any other state, including none checked,
        /// returns 60.
        /// </summary>
        public int Get1_101_6BMinute()
        {
            if (this.rbtn1_101_6_1min.IsChecked == true)
            {
                return 1;
            }
            if (this.rbtn1_101_6_5min.IsChecked == true)
            {
                return 5;
            }
            if (this.rbtn1_101_6_30min.IsChecked == true)
            {
                return 30;
            }
            return 60;
        }

        /// <summary>
        /// Returns a decimal, so fractional choices such as 2.5 stay exact.
        /// </summary>
        public decimal get_1_101_6A()
        {
            if (this.rbtn_201_12_1_101_6_gain_stability_2p5.IsChecked == true)
            {
                // The same 2.5 is the fallback when no button is checked.
                return 2.5m;
            }
            if (this.rbtn_201_12_1_101_6_gain_stability_5.IsChecked == true)
            {
                return 5m;
            }
            if (this.rbtn_201_12_1_101_6_gain_stability_10.IsChecked == true)
            {
                return 10m;
            }
            if (this.rbtn_201_12_1_101_6_gain_stability_20.IsChecked == true)
            {
                return 20m;
            }
            if (this.rbtn_201_12_1_101_6_gain_stability_40.IsChecked == true)
            {
                return 40m;
            }
            if (this.rbtn_201_12_1_101_6_gain_stability_50.IsChecked == true)
            {
                return 50m;
            }
            return 2.5m;
        }

        /// <summary>
        /// Tests 5.0 first and then 0.67; everything else, including no selection, gives 40.0.
        /// </summary>
        public double Get1_101_8A1Freq() {
            if (this.rbtn1_101_8A1_ref5Hz.IsChecked == true) {
                return 5.0;
            }
            if (this.rbtn1_101_8A1_dot67Hz.IsChecked == true) {
                return 0.67;
            }
            return 40.0;
        }

        /// <summary>
        /// Returns 200 only when its button is checked and 20 otherwise.
        /// </summary>
        public int Get1_101_8A2Pulse()
        {
            if (this.rbtn1_101_8A2_Pulse200.IsChecked == true)
            {
                return 200;
            }
            return 20;
        }

        /// <summary>
        /// Uses the same lead chain and RL fallback, reading the 101_9 buttons.
        /// </summary>
        public LEAD_E Get1_101_9Lead()
        {
            if (this.rbtn1_101_9_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }
            if (this.rbtn1_101_9_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }
            if (this.rbtn1_101_9_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }
            if (this.rbtn1_101_9_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }
            if (this.rbtn1_101_9_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }
            if (this.rbtn1_101_9_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }
            if (this.rbtn1_101_9_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }
            if (this.rbtn1_101_9_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }
            if (this.rbtn1_101_9_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }
            return LEAD_E.RL;
        }

        /// <summary>
        /// Returns 60 only if its button is checked and 50 otherwise, including when nothing is
        /// checked.
        /// </summary>
        public int Get1_101_11BaselineFreq()
        {
            if (this.rbtn60Hz.IsChecked == true)
            {
                return 60;
            }
            return 50;
        }

        /// <summary>
        /// Uses the same lead chain and RL fallback, reading the 101_11 buttons.
        /// </summary>
        public LEAD_E Get1_101_11Lead()
        {
            if (this.rbtn1_101_11_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }
            if (this.rbtn1_101_11_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }
            if (this.rbtn1_101_11_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }
            if (this.rbtn1_101_11_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }
            if (this.rbtn1_101_11_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }
            if (this.rbtn1_101_11_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }
            if (this.rbtn1_101_11_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }
            if (this.rbtn1_101_11_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }
            if (this.rbtn1_101_11_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }
            return LEAD_E.RL;
        }

        /// <summary>
        /// Parses the duration text as a float and keeps it only if it lies within 1 to 3
        /// inclusive. Unparsable text and out-of-range values both become 3, so "0.5" or "4" give 3
        /// while "2" gives 2.
        /// </summary>
        public float Get1_101_11Duration()
        {
            float duration = 3f;
            try
            {
                duration = Single.Parse(this.txt_duration_201_12_1_101_11.Text);
            }
            catch
            {
                duration = 3f;
            }
            if ((duration < 1f) || (duration > 3f))
            {
                duration = 3f;
            }
            return duration;
        }

        /// <summary>
        /// Uses the same lead chain and RL fallback, reading the 101_12 buttons.
        /// </summary>
        public LEAD_E Get1_101_12Lead()
        {
            if (this.rbtn1_101_12_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }
            if (this.rbtn1_101_12_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }
            if (this.rbtn1_101_12_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }
            if (this.rbtn1_101_12_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }
            if (this.rbtn1_101_12_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }
            if (this.rbtn1_101_12_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }
            if (this.rbtn1_101_12_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }
            if (this.rbtn1_101_12_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }
            if (this.rbtn1_101_12_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }
            return LEAD_E.RL;
        }

        /// <summary>
        /// Returns a pacing amplitude and sets the pulse duration through rdDuration. Every path
        /// writes rdDuration, so the caller's value is always overwritten. The pairs are 700 with
        /// 0.5, 700 with 2.0, 2 with 0.5 and, as the fallback, 2 with 2.0.
        /// </summary>
        public int Get1_101_12PacingAmp(ref Double rdDuration)
        {
            if (this.rbtn1_101_12Pacing700_dot5.IsChecked == true)
            {
                rdDuration = 0.5;
                return 700;
            }
            if (this.rbtn1_101_12Pacing700_2.IsChecked == true)
            {
                rdDuration = 2.0;
                return 700;
            }
            if (this.rbtn1_101_12Pacing2_dot5.IsChecked == true)
            {
                rdDuration = 0.5;
                return 2;
            }
            rdDuration = 2.0;
            return 2;
        }

        /// <summary>
        /// Returns 2.0 when its button is checked and 0.1 otherwise.
        /// </summary>
        public double Get1_101_13PacingDuration() {
            if (this.rbtn1_101_13PacingDuration_2.IsChecked == true) {
                return 2.0;
            }
            return 0.1;
        }

        /// <summary>
        /// Returns 0, 4, 10, 20 or 50 from the checked button; anything else, including none
        /// checked, returns 100.
        /// </summary>
        public int Get1_101_13Overshoot()
        {
            if (this.rbtn1_101_13_Overshoot0.IsChecked == true)
            {
                return 0;
            }
            if (this.rbtn1_101_13_Overshoot4.IsChecked == true)
            {
                return 4;
            }
            if (this.rbtn1_101_13_Overshoot10.IsChecked == true)
            {
                return 10;
            }
            if (this.rbtn1_101_13_Overshoot20.IsChecked == true)
            {
                return 20;
            }
            if (this.rbtn1_101_13_Overshoot50.IsChecked == true)
            {
                return 50;
            }
            return 100;
        }

        /// <summary>
        /// Tests the five positive amplitudes first and then the negatives from -2 to -500. -700
        /// has no test of its own and is returned when none of the nine buttons is checked.
        /// </summary>
        public int Get1_101_13PacingAmp()
        {
            if (this.rbtn1_101_13_PacingAmp2.IsChecked == true)
            {
                return 2;
            }
            if (this.rbtn1_101_13_PacingAmp100.IsChecked == true)
            {
                return 100;
            }
            if (this.rbtn1_101_13_PacingAmp300.IsChecked == true)
            {
                return 300;
            }
            if (this.rbtn1_101_13_PacingAmp500.IsChecked == true)
            {
                return 500;
            }
            if (this.rbtn1_101_13_PacingAmp700.IsChecked == true)
            {
                return 700;
            }
            if (this.rbtn1_101_13_PacingAmp_2.IsChecked == true)
            {
                return -2;
            }
            if (this.rbtn1_101_13_PacingAmp_100.IsChecked == true)
            {
                return -100;
            }
            if (this.rbtn1_101_13_PacingAmp_300.IsChecked == true)
            {
                return -300;
            }
            if (this.rbtn1_101_13_PacingAmp_500.IsChecked == true)
            {
                return -500;
            }
            return -700;
        }

        /// <summary>
        /// Tests three options in a fixed order; DoublePulse250 is returned when none of those
        /// three buttons is checked.
        /// </summary>
        public OPT_2_27_1_101_13_E Get1_101_13Opt()
        {
            if (this.rbtn1_101_13Amp1.IsChecked == true)
            {
                return OPT_2_27_1_101_13_E.Default;
            }
            if (this.rbtn1_101_13Amp0.IsChecked == true)
            {
                return OPT_2_27_1_101_13_E.Amplitude0;
            }
            if (this.rbtn1_101_13Dougle150.IsChecked == true)
            {
                return OPT_2_27_1_101_13_E.DoublePulse150;
            }
            return OPT_2_27_1_101_13_E.DoublePulse250;
        }

        /// <summary>
        /// Returns 0.5 or 2.0 from their buttons; every other state gives 5.0.
        /// </summary>
        public double Get1_101_14Amp()
        {
            if (this.rbtn1_101_14PAmpDot5.IsChecked == true)
            {
                return 0.5;
            }
            if (this.rbtn1_101_14PAmp2.IsChecked == true)
            {
                return 2.0;
            }
            return 5.0;
        }

        /// <summary>
        /// 40 has no test of its own; it is the fallback after 70, 100 and 120.
        /// </summary>
        public int Get1_101_14QRSDuration()
        {
            if (this.rbtn1_101_14QRS70.IsChecked == true)
            {
                return 70;
            }
            if (this.rbtn1_101_14QRS100.IsChecked == true)
            {
                return 100;
            }
            if (this.rbtn1_101_14QRS120.IsChecked == true)
            {
                return 120;
            }
            return 40;
        }

        /// <summary>
        /// 10 is both a tested choice and the fallback, so a checked 10 button and no checked
        /// button give the same result.
        /// </summary>
        public int Get1_101_15L_BPM()
        {
            if (this.rbtn1_101_15L_BPM10.IsChecked == true)
            {
                return 10;
            }
            if (this.rbtn1_101_15L_BPM20.IsChecked == true)
            {
                return 20;
            }
            if (this.rbtn1_101_15L_BPM29.IsChecked == true)
            {
                return 29;
            }
            if (this.rbtn1_101_15L_BPM30.IsChecked == true)
            {
                return 30;
            }
            return 10;
        }

        public decimal Get1_101_15L_Twave() {
            if (this.chk_201_12_1_101_15_low_limit_adult.IsChecked == true)
            {
                return 0m;
            }
            // With the adult box checked the value is 0 instead.
            return 0.2m;
        }

        /// <summary>
        /// 120 has no test of its own; it is the fallback after 40, 70, 80 and 100.
        /// </summary>
        public int Get1_101_15L_QRS() {
            if (this.rbtn1_101_15L_QRS40.IsChecked == true) {
                return 40;
            }
            if (this.rbtn1_101_15L_QRS70.IsChecked == true) {
                return 70;
            }
            if (this.rbtn1_101_15L_QRS80.IsChecked == true) {
                return 80;
            }
            if (this.rbtn1_101_15L_QRS100.IsChecked == true) {
                return 100;
            }
            return 120;
        }

        /// <summary>
        /// Computes the upper-limit rate as the midpoint between a base and the typed rate: 300 for
        /// adult, 350 for neonatal. The result is then held at 3 or more. Two checks at the end
        /// return the base itself when the matching panel is visible and its fixed-rate button is
        /// checked.
        /// </summary>
        public int Get1_101_15U_BPM()
        {
            int inputBpm = 0;
            try
            {
                // If the text is not a valid integer or overflows Int32, the exception is
                // swallowed and inputBpm stays 0. Adult then yields 150 and Neonatal yields 175.
                inputBpm = Convert.ToInt32(this.txt_1_101_15U_Input_BPM.Text.ToString());
            }
            catch
            {
            }
            // If neither Adult nor Neonatal is checked, bpm stays 0 and the lower bound below
            // raises it to 3.
            int bpm = 0;
            if (this.rbtn1_101_15U_Adult.IsChecked == true)
            {
                // The sum is divided as integers before the cast to double, so an odd sum is
                // already truncated when Math.Round sees it. For example, input 41 gives 341 / 2 =
                // 170.
                bpm = (int) Math.Round((double) ((300 + inputBpm) / 2), 0);
            }
            // This test runs after the adult one, so if both buttons were checked the neonatal
            // formula would win.
            if (this.rbtn1_101_15U_Neonatal.IsChecked == true)
            {
                bpm = (int) Math.Round((double) ((350 + inputBpm) / 2), 0);
            }
            if (bpm > 30000)
            {
                bpm = 3000;
            }
            // A negative input can push the midpoint below 3. For example, adult with -300 gives
            // 0, which is raised to 3 here.
            if (bpm < 3)
            {
                bpm = 3;
            }
            // This check and the next run after the bounds, so they return 300 or 350 whatever
            // rate was typed. The panel must be Visible, so a Hidden or Collapsed panel keeps the
            // computed value.
            if (this.rbtn1_101_15U_Adult.IsChecked == true && this.panel_adult_101_15_U.Visibility == Visibility.Visible && this.rbtn1_101_15U_adult_300.IsChecked == true)
            {
                return 300;
            }
            if ((this.rbtn1_101_15U_Neonatal.IsChecked == true) && (this.panel_Neonatal_101_15_U.Visibility == Visibility.Visible) && (this.rbtn1_101_15U_Neonatal_350.IsChecked == true))
            {
                return 350;
            }
            return bpm;
        }

        /// <summary>
        /// Returns only the base rate for the chosen population, 300 when neither button is
        /// checked. It ignores the typed rate and both panels.
        /// </summary>
        public int Get1_101_15U_BPM_300_or_350()
        {
            if (this.rbtn1_101_15U_Adult.IsChecked == true)
            {
                return 300;
            }
            if (this.rbtn1_101_15U_Neonatal.IsChecked == true)
            {
                return 350;
            }
            return 300;
        }

        /// <summary>
        /// Uses the same 40, 70, 80, 100 chain as Get1_101_15L_QRS, reading the upper-limit
        /// buttons, with 120 as the fallback.
        /// </summary>
        public int Get1_101_15U_QRS()
        {
            if (this.rbtn1_101_15U_QRS40.IsChecked == true)
            {
                return 40;
            }
            if (this.rbtn1_101_15U_QRS70.IsChecked == true)
            {
                return 70;
            }
            if (this.rbtn1_101_15U_QRS80.IsChecked == true)
            {
                return 80;
            }
            if (this.rbtn1_101_15U_QRS100.IsChecked == true)
            {
                return 100;
            }
            return 120;
        }
    }
}
