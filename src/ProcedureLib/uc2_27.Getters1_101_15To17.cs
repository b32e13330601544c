/*
 * Turns the radio-button and text-box state of this control into typed test parameters for
 * procedures 1_101_15, 1_101_16 and 1_101_17, and opens or closes each procedure's parameter panel
 * as its selector radio button changes. Each radio getter tests its buttons in a fixed order,
 * returns the value of the first checked one, and otherwise falls through to a default. The text
 * getters parse box contents; some catch or correct bad input and others let the parse exception
 * escape. rbtnChecked and rbtnUnchecked work as a pair keyed on the sender's Name, expanding a
 * panel and enabling its run buttons on check and reversing both on uncheck. All members read WPF
 * controls, so they must run on the control's dispatcher thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ProcedureLib
{
    /// <summary>
    /// Interaction logic for uc2_27.xaml
    /// </summary>
    public partial class uc2_27 : UserControl
    {
        /// <summary>
        /// Maps the 15A interval radio group to 5 through 60 in steps of 5. IsChecked is a nullable
        /// bool, so only true counts and an indeterminate null is treated as unchecked. If no
        /// button in the group is checked, the result is 10, so nothing checked and INT10 checked
        /// give the same value.
        /// </summary>
        public int Get1_101_15A_Int()
        {
            if (rbtn1_101_15A_INT5.IsChecked == true)
            {
                return 5;
            }
            if (rbtn1_101_15A_INT10.IsChecked == true)
            {
                return 10;
            }
            if (rbtn1_101_15A_INT15.IsChecked == true)
            {
                return 15;
            }
            if (rbtn1_101_15A_INT20.IsChecked == true)
            {
                return 20;
            }
            if (rbtn1_101_15A_INT25.IsChecked == true)
            {
                return 25;
            }
            if (rbtn1_101_15A_INT30.IsChecked == true)
            {
                return 30;
            }
            if (rbtn1_101_15A_INT35.IsChecked == true)
            {
                return 35;
            }
            if (rbtn1_101_15A_INT40.IsChecked == true)
            {
                return 40;
            }
            if (rbtn1_101_15A_INT45.IsChecked == true)
            {
                return 45;
            }
            if (rbtn1_101_15A_INT50.IsChecked == true)
            {
                return 50;
            }
            if (rbtn1_101_15A_INT55.IsChecked == true)
            {
                return 55;
            }
            if (rbtn1_101_15A_INT60.IsChecked == true)
            {
                return 60;
            }
            else
            {
                return 10;
            }
        }

        /// <summary>
        /// True only when the Adult button is checked; any other button in its group, or none,
        /// gives false.
        /// </summary>
        public bool Get1_101_15A_if_adult_use()
        {
            if (rbtn1_101_15A_Adult.IsChecked == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Yields 0.5, 1.0 or 2.0 for the matching button and 5.0 for anything else, so 5.0 covers
        /// both a dedicated button and the case where nothing is checked.
        /// </summary>
        public double Get1_101_15A_Amp()
        {
            if (rbtn1_101_15A_AmpDot5.IsChecked == true)
            {
                return 0.5;
            }
            if (rbtn1_101_15A_Amp1.IsChecked == true)
            {
                return 1.0;
            }
            if (rbtn1_101_15A_Amp2.IsChecked == true)
            {
                return 2.0;
            }
            else
            {
                return 5.0;
            }
        }

        /// <summary>
        /// Tests 30, 60, 120, 180 and 200 in that order; when none is checked the result is 250.
        /// </summary>
        public int Get1_101_15A_BPM()
        {
            if (rbtn1_101_15A_BPM30.IsChecked == true)
            {
                return 30;
            }
            if (rbtn1_101_15A_BPM60.IsChecked == true)
            {
                return 60;
            }
            if (rbtn1_101_15A_BPM120.IsChecked == true)
            {
                return 120;
            }
            if (rbtn1_101_15A_BPM180.IsChecked == true)
            {
                return 180;
            }
            if (rbtn1_101_15A_BPM200.IsChecked == true)
            {
                return 200;
            }
            else
            {
                return 250;
            }
        }

        /// <summary>
        /// Returns 40, 70, 80 or 100 for the matching button, or 120 when none of those four is
        /// checked.
        /// </summary>
        public int Get1_101_15A_QRS()
        {
            if (rbtn1_101_15A_QRS40.IsChecked == true)
            {
                return 40;
            }
            if (rbtn1_101_15A_QRS70.IsChecked == true)
            {
                return 70;
            }
            if (rbtn1_101_15A_QRS80.IsChecked == true)
            {
                return 80;
            }
            if (rbtn1_101_15A_QRS100.IsChecked == true)
            {
                return 100;
            }
            else
            {
                return 120;
            }
        }

        /// <summary>
        /// Only two outcomes: 0.15 when AmpDot15 is checked, otherwise 1.
        /// </summary>
        public double Get1_101_15N_Amp()
        {
            if (rbtn1_101_15N_AmpDot15.IsChecked == true)
            {
                return 0.15;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Same first-match scheme as the 15A rate, but this group's fallback is 200 instead of
        /// 250.
        /// </summary>
        public int Get1_101_15N_BPM()
        {
            if (rbtn1_101_15N_BPM30.IsChecked == true)
            {
                return 30;
            }
            if (rbtn1_101_15N_BPM60.IsChecked == true)
            {
                return 60;
            }
            if (rbtn1_101_15N_BPM120.IsChecked == true)
            {
                return 120;
            }
            if (rbtn1_101_15N_BPM180.IsChecked == true)
            {
                return 180;
            }
            else
            {
                return 200;
            }
        }

        /// <summary>
        /// The first test reads rbtn1_101_15N_Amp1 and yields 10; after that come the QRS buttons
        /// for 70, 100 and 120, and when none matches the result is 200.
        /// </summary>
        public int Get1_101_15N_QRS()
        {
            if (rbtn1_101_15N_Amp1.IsChecked == true)
            {
                return 10;
            }
            if (rbtn1_101_15N_QRS70.IsChecked == true)
            {
                return 70;
            }
            if (rbtn1_101_15N_QRS100.IsChecked == true)
            {
                return 100;
            }
            if (rbtn1_101_15N_QRS120.IsChecked == true)
            {
                return 120;
            }
            else
            {
                return 200;
            }
        }

        /// <summary>
        /// Returns 50 only when Hz50 is checked; any other state gives 60.
        /// </summary>
        public int Get1_101_15S_mains_frequency_Hz()
        {
            if (rbtn1_101_15S_Hz50.IsChecked == true)
            {
                return 50;
            }
            else
            {
                return 60;
            }
        }

        /// <summary>
        /// Walks the 15S rate buttons from 30 to 200 and returns 250 when none of them is checked.
        /// </summary>
        public int Get1_101_15S_BPM()
        {
            if (rbtn1_101_15S_BPM30.IsChecked == true)
            {
                return 30;
            }
            if (rbtn1_101_15S_BPM60.IsChecked == true)
            {
                return 60;
            }
            if (rbtn1_101_15S_BPM120.IsChecked == true)
            {
                return 120;
            }
            if (rbtn1_101_15S_BPM180.IsChecked == true)
            {
                return 180;
            }
            if (rbtn1_101_15S_BPM200.IsChecked == true)
            {
                return 200;
            }
            else
            {
                return 250;
            }
        }

        /// <summary>
        /// Checks RA, LA, LL and V1 to V6 in that order. RL is returned whenever none of those nine
        /// is checked, so an RL selection and an empty group give the same result.
        /// </summary>
        public LEAD_E Get1_101_16Lead()
        {
            if (rbtn1_101_16_RA.IsChecked == true) { return LEAD_E.RA; }
            if (rbtn1_101_16_LA.IsChecked == true) { return LEAD_E.LA; }
            if (rbtn1_101_16_LL.IsChecked == true) { return LEAD_E.LL; }
            if (rbtn1_101_16_V1.IsChecked == true) { return LEAD_E.V1; }
            if (rbtn1_101_16_V2.IsChecked == true) { return LEAD_E.V2; }
            if (rbtn1_101_16_V3.IsChecked == true) { return LEAD_E.V3; }
            if (rbtn1_101_16_V4.IsChecked == true) { return LEAD_E.V4; }
            if (rbtn1_101_16_V5.IsChecked == true) { return LEAD_E.V5; }
            if (rbtn1_101_16_V6.IsChecked == true) { return LEAD_E.V6; }
            else
            {
                return LEAD_E.RL;
            }
        }

        /// <summary>
        /// Reads the displayed peak-to-peak text, drops its last two characters and parses the
        /// rest. For example, "3.2" followed by any two-character suffix parses to 3.2. Text
        /// shorter than two characters makes Substring throw, and a non-numeric remainder makes
        /// Parse throw; the catch turns both into 0.
        /// </summary>
        public double Get1_101_16Amp()
        {
            string sAmp = this.txtBlk101_16_Vpv_2.Text;
            try
            {
                return double.Parse(sAmp.Substring(0, sAmp.Length - 2));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The full-scale box must hold an integer: "20" gives 2.0. Decimal or empty text throws
        /// from int.Parse, and nothing here catches it.
        /// </summary>
        public double Get1_101_16_TestAmp()
        {
            return int.Parse(this.txtBoxFullScale101_16.Text) * 0.1;
        }

        /// <summary>
        /// Writes the value back with the current culture's default double formatting.
        /// </summary>
        public void Set1_101_16_TestAmp(double dValue)
        {
            this.txtBoxPtoPAmp101_16.Text = dValue.ToString();
        }

        /// <summary>
        /// Nullable IsChecked compared with true, so an indeterminate state reads as not triangle.
        /// </summary>
        public bool Is1_101_16_Triangle()
        {
            return (this.rbtn1_101_16_Triangle.IsChecked == true);
        }

        /// <summary>
        /// Parsed as an integer and widened to double, so "50" works but text such as "50.5" throws
        /// a FormatException to the caller.
        /// </summary>
        public double Get1_101_16Freq()
        {
            return int.Parse(this.txtBox101_16_Freq.Text);
        }

        /// <summary>
        /// Same lead mapping as Get1_101_16Lead but over the AR button set; RL is the fallback when
        /// none of the nine listed buttons is checked.
        /// </summary>
        public LEAD_E Get1_101_16_ARLead()
        {
            if (rbtn1_101_16_AR_RA.IsChecked == true) { return LEAD_E.RA; }
            if (rbtn1_101_16_AR_LA.IsChecked == true) { return LEAD_E.LA; }
            if (rbtn1_101_16_AR_LL.IsChecked == true) { return LEAD_E.LL; }
            if (rbtn1_101_16_AR_V1.IsChecked == true) { return LEAD_E.V1; }
            if (rbtn1_101_16_AR_V2.IsChecked == true) { return LEAD_E.V2; }
            if (rbtn1_101_16_AR_V3.IsChecked == true) { return LEAD_E.V3; }
            if (rbtn1_101_16_AR_V4.IsChecked == true) { return LEAD_E.V4; }
            if (rbtn1_101_16_AR_V5.IsChecked == true) { return LEAD_E.V5; }
            if (rbtn1_101_16_AR_V6.IsChecked == true) { return LEAD_E.V6; }
            else
            {
                return LEAD_E.RL;
            }
        }

        /// <summary>
        /// True only when the AR triangle button's IsChecked is exactly true.
        /// </summary>
        public bool Is1_101_16_AR_Triangle()
        {
            return (this.rbtn1_101_16_AR_Triangle.IsChecked == true);
        }

        /// <summary>
        /// Lead selection for 1_101_17, using the same order and the same RL fallback as the
        /// 1_101_16 getters.
        /// </summary>
        public LEAD_E Get1_101_17Lead()
        {
            if (rbtn1_101_17_RA.IsChecked == true) { return LEAD_E.RA; }
            if (rbtn1_101_17_LA.IsChecked == true) { return LEAD_E.LA; }
            if (rbtn1_101_17_LL.IsChecked == true) { return LEAD_E.LL; }
            if (rbtn1_101_17_V1.IsChecked == true) { return LEAD_E.V1; }
            if (rbtn1_101_17_V2.IsChecked == true) { return LEAD_E.V2; }
            if (rbtn1_101_17_V3.IsChecked == true) { return LEAD_E.V3; }
            if (rbtn1_101_17_V4.IsChecked == true) { return LEAD_E.V4; }
            if (rbtn1_101_17_V5.IsChecked == true) { return LEAD_E.V5; }
            if (rbtn1_101_17_V6.IsChecked == true) { return LEAD_E.V6; }
            else
            {
                return LEAD_E.RL;
            }
        }

        /// <summary>
        /// When general.IsNumeric rejects the box text, 0.4 is written into the box first, so the
        /// conversion below reads a valid number and the user sees the value that was used.
        /// </summary>
        public double Get1_101_17TWave()
        {
            if (general.IsNumeric(txt_T_wave_201_12_1_101_17.Text.ToString()) == false)
            {
                double d = 0.4;
                txt_T_wave_201_12_1_101_17.Text = d.ToString();
            }

            double Twave = Convert.ToDouble(txt_T_wave_201_12_1_101_17.Text.ToString());

            if (Twave > 2.5)
            {
                Twave = 2.5;
            }
            if (Twave < 0)
            {
                Twave = 0;
            }

            return Twave;
        }

        /// <summary>
        /// Shared Checked handler for the procedure selector buttons. It works out which procedure
        /// was chosen from the sender's Name, then expands that procedure's parameter panel and
        /// enables its run buttons. A name with no matching case leaves the control unchanged. The
        /// cast assumes the sender is a RadioButton and throws if it is not.
        /// </summary>
        private void rbtnChecked(object sender, RoutedEventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;
            string sRBtn = rbtn.Name;

            switch (sRBtn)
            {
                case "rbtn201_7_9_2_9_101b_4":
                    ParamSet201_7_9_2_9_101b_4.IsExpanded = true;
                    btnRUN_201_7_9_2_9_101b_4.IsEnabled = true;
                    break;

                case "rbtn201_7_9_2_9_101b_5":
                    ParamSet201_7_9_2_9_101b_5.IsExpanded = true;
                    btnRUN_201_7_9_2_9_101b_5.IsEnabled = true;
                    break;

                case "rbtn201_7_9_2_9_101b_6":
                    ParamSet201_7_9_2_9_101b_6.IsExpanded = true;
                    btnRUN_201_7_9_2_9_101b_6.IsEnabled = true;
                    break;

                // fullScale101_1_change runs before rbtn1_101_1_amp.IsEnabled is read, so the
                // check sees whatever state that call leaves. When the amp button is disabled, the
                // run button is left untouched and focus moves to the full-scale box so a value
                // can be entered.
                case "rbtn1_101_1":
                    ParamSet1_101_1.IsExpanded = true;
                    fullScale101_1_change();
                    if (rbtn1_101_1_amp.IsEnabled)
                    {
                        btnRUN_1_101_1.IsEnabled = true;
                    }
                    else
                    {
                        txtBoxFullScale101_1.Focus();
                    }
                    break;

                // A full-scale value of 0 keeps the run button as it was and moves focus to the
                // box. Non-integer text makes int.Parse throw inside this event handler.
                case "rbtn1_101_2":
                    ParamSet1_101_2.IsExpanded = true;
                    if (int.Parse(txtBoxFullScale101_2.Text) != 0)
                    {
                        btnRUN_1_101_2.IsEnabled = true;
                    }
                    else
                    {
                        txtBoxFullScale101_2.Focus();
                    }
                    break;

                // Same zero check and focus fallback as 1_101_2, applied to the 1_101_3 full-scale
                // box.
                case "rbtn1_101_3":
                    ParamSet1_101_3.IsExpanded = true;
                    if (int.Parse(txtBoxFullScale101_3.Text) != 0)
                    {
                        btnRUN_1_101_3.IsEnabled = true;
                    }
                    else
                    {
                        txtBoxFullScale101_3.Focus();
                    }
                    break;

                case "rbtn1_101_5":
                    ParamSet1_101_5.IsExpanded = true;
                    btnRUN_1_101_5.IsEnabled = true;
                    break;

                // One selection enables two run buttons here, A and B, and the matching uncheck
                // case disables both.
                case "rbtn1_101_6":
                    ParamSet1_101_6.IsExpanded = true;
                    btnRUN_1_101_6A.IsEnabled = true;
                    btnRUN_1_101_6B.IsEnabled = true;
                    break;

                case "rbtn1_101_7":
                    ParamSet1_101_7.IsExpanded = true;
                    btnRUN_1_101_7.IsEnabled = true;
                    break;

                case "rbtn1_101_8":
                    ParamSet1_101_8.IsExpanded = true;
                    btnRUN_1_101_8A1.IsEnabled = true;
                    btnRUN_1_101_8A2.IsEnabled = true;
                    btnRUN_1_101_8B.IsEnabled = true;
                    break;

                case "rbtn1_101_9":
                    ParamSet1_101_9.IsExpanded = true;
                    btnRUN_1_101_9.IsEnabled = true;
                    break;

                case "rbtn1_101_11":
                    ParamSet1_101_11.IsExpanded = true;
                    btnRUN_1_101_11.IsEnabled = true;
                    break;

                case "rbtn1_101_12":
                    ParamSet1_101_12.IsExpanded = true;
                    btnRUN_1_101_12.IsEnabled = true;
                    break;

                case "rbtn1_101_13":
                    ParamSet1_101_13.IsExpanded = true;
                    btnRUN_1_101_13.IsEnabled = true;
                    btnRUN_1_101_13_auto.IsEnabled = true;
                    break;

                case "rbtn1_101_14":
                    ParamSet1_101_14.IsExpanded = true;
                    btnRUN_1_101_14.IsEnabled = true;
                    break;

                // chk_201_12_1_101_15_low_limit_changed runs before the U, A, N and S run buttons
                // are enabled. The L button is not set here, while the uncheck case disables all
                // five.
                case "rbtn1_101_15":
                    ParamSet1_101_15.IsExpanded = true;
                    chk_201_12_1_101_15_low_limit_changed();
                    btnRUN_1_101_15U.IsEnabled = true;
                    btnRUN_1_101_15A.IsEnabled = true;
                    btnRUN_1_101_15N.IsEnabled = true;
                    btnRUN_1_101_15S.IsEnabled = true;
                    break;

                case "rbtn1_101_16":
                    ParamSet1_101_16.IsExpanded = true;
                    btnRUN_1_101_16.IsEnabled = true;
                    break;
                case "rbtn1_101_17":
                    ParamSet1_101_17.IsExpanded = true;
                    btnRUN_1_101_17.IsEnabled = true;
                    break;

            }
        }

        /// <summary>
        /// Mirror of rbtnChecked, keyed on the same names: it collapses the panel and disables the
        /// run buttons of the procedure being deselected. Within a radio group, the deselected
        /// button's Unchecked can fire alongside the new button's Checked, and each handler touches
        /// only its own procedure's controls. The disable cases do not check any full-scale value.
        /// </summary>
        private void rbtnUnchecked(object sender, RoutedEventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;
            string sRBtn = rbtn.Name;
            switch (sRBtn)
            {
                case "rbtn201_7_9_2_9_101b_4":
                    ParamSet201_7_9_2_9_101b_4.IsExpanded = false;
                    btnRUN_201_7_9_2_9_101b_4.IsEnabled = false;
                    break;

                case "rbtn201_7_9_2_9_101b_5":
                    ParamSet201_7_9_2_9_101b_5.IsExpanded = false;
                    btnRUN_201_7_9_2_9_101b_5.IsEnabled = false;
                    break;

                case "rbtn201_7_9_2_9_101b_6":
                    ParamSet201_7_9_2_9_101b_6.IsExpanded = false;
                    btnRUN_201_7_9_2_9_101b_6.IsEnabled = false;
                    break;

                case "rbtn1_101_1":
                    ParamSet1_101_1.IsExpanded = false;
                    btnRUN_1_101_1.IsEnabled = false;
                    break;

                case "rbtn1_101_2":
                    ParamSet1_101_2.IsExpanded = false;
                    btnRUN_1_101_2.IsEnabled = false;
                    break;

                case "rbtn1_101_3":
                    ParamSet1_101_3.IsExpanded = false;
                    btnRUN_1_101_3.IsEnabled = false;
                    break;

                case "rbtn1_101_5":
                    ParamSet1_101_5.IsExpanded = false;
                    btnRUN_1_101_5.IsEnabled = false;
                    break;

                case "rbtn1_101_6":
                    ParamSet1_101_6.IsExpanded = false;
                    btnRUN_1_101_6A.IsEnabled = false;
                    btnRUN_1_101_6B.IsEnabled = false;
                    break;

                case "rbtn1_101_7":
                    ParamSet1_101_7.IsExpanded = false;
                    btnRUN_1_101_7.IsEnabled = false;
                    break;

                case "rbtn1_101_8":
                    ParamSet1_101_8.IsExpanded = false;
                    btnRUN_1_101_8A1.IsEnabled = false;
                    btnRUN_1_101_8A2.IsEnabled = false;
                    btnRUN_1_101_8B.IsEnabled = false;
                    break;

                case "rbtn1_101_9":
                    ParamSet1_101_9.IsExpanded = false;
                    btnRUN_1_101_9.IsEnabled = false;
                    break;

                case "rbtn1_101_11":
                    ParamSet1_101_11.IsExpanded = false;
                    btnRUN_1_101_11.IsEnabled = false;
                    break;

                case "rbtn1_101_12":
                    ParamSet1_101_12.IsExpanded = false;
                    btnRUN_1_101_12.IsEnabled = false;
                    break;

                case "rbtn1_101_13":
                    ParamSet1_101_13.IsExpanded = false;
                    btnRUN_1_101_13.IsEnabled = false;
                    btnRUN_1_101_13_auto.IsEnabled = false;
                    break;

                case "rbtn1_101_14":
                    ParamSet1_101_14.IsExpanded = false;
                    btnRUN_1_101_14.IsEnabled = false;
                    break;

                // Disables L together with U, A, N and S, so every 1_101_15 run button is off
                // after deselection, whatever enabled it.
                case "rbtn1_101_15":
                    ParamSet1_101_15.IsExpanded = false;
                    btnRUN_1_101_15L.IsEnabled = false;
                    btnRUN_1_101_15U.IsEnabled = false;
                    btnRUN_1_101_15A.IsEnabled = false;
                    btnRUN_1_101_15N.IsEnabled = false;
                    btnRUN_1_101_15S.IsEnabled = false;
                    break;

                case "rbtn1_101_16":
                    ParamSet1_101_16.IsExpanded = false;
                    btnRUN_1_101_16.IsEnabled = false;
                    break;
                case "rbtn1_101_17":
                    ParamSet1_101_17.IsExpanded = false;
                    btnRUN_1_101_17.IsEnabled = false;
                    break;
            }
        }
    }
}
