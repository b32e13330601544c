/*
 * Collects the settings for a series of numbered test procedures and tells the host which
 * procedure to run or show a reference for, through the OnRunTrigger and OnRefTrigger events.
 * Checking a procedure's radio button opens its parameter expander and enables its run buttons,
 * and opening an expander checks that radio back, so the two stay in step. A run or reference
 * button click is mapped by the button's name to a RUN_2_25_E value and raised as an event. The
 * receiver then reads the chosen settings through the public Get and Is methods, which read the
 * XAML controls directly. The controls are the only state the methods share, and they hold no
 * other fields.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


namespace ProcedureLib
{
    /// <summary>
    /// Interaction logic for uc2_25.xaml
    /// </summary>
    public partial class uc2_25 : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Signature shared by both events; the argument says which procedure the clicked button
        /// belongs to.
        /// </summary>
        public delegate void RunTrigger2_25(RUN_2_25_E rule);
        /// <summary>
        /// Raised by btnRun_Click when a run button is clicked and, for 4.101, only after the start
        /// and end points pass validation. It is invoked without a null check, so a handler must be
        /// attached before any run button can be clicked.
        /// </summary>
        public event RunTrigger2_25 OnRunTrigger;
        /// <summary>
        /// Raised by btnRef_Click for the reference buttons, with the same procedure mapping as
        /// OnRunTrigger but no input checks. It is also invoked without a null check, so it needs a
        /// subscriber before a click.
        /// </summary>
        public event RunTrigger2_25 OnRefTrigger;

        /// <summary>
        /// Builds the XAML tree first, because set4_101_comb_value_initail fills combo boxes that
        /// only exist after InitializeComponent. It then swaps three figures for their localized
        /// files when the UI culture is exactly "zh-Hans".
        /// </summary>
        public uc2_25()
        {
            InitializeComponent();
            set4_101_comb_value_initail();

            // The comparison is exact, so cultures with other names such as "zh-CN" keep the
            // default figures set in XAML.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // Relative URIs are resolved against the application's base location, so the
                // figure folder must be deployed beside it.
                this.image_107_1_1_2.Source = new BitmapImage(new Uri(@"figure/Fig2_25_4_107_1_1_2_GB.png", UriKind.Relative));
                this.image_109.Source = new BitmapImage(new Uri(@"figure/Fig2_25_4_109_Test2_GB.png", UriKind.Relative));
                this.img_108_3_2.Source = new BitmapImage(new Uri(@"figure/Fig2_25_4_108_3_2_zh-Hans.png", UriKind.Relative));
            }
        }


        /// <summary>
        /// Returns -300 when the negative 4.101 method is selected and 300 in every other case,
        /// including when neither method radio is checked.
        /// </summary>
        public int Get4_101DCOffset()
        {
            if (rbtnDCMinus1000mv.IsChecked == true)
            {
                return -300;
            }

            return 300;
        }

        /// <summary>
        /// Reads the step from the combo that belongs to the selected 4.101 method and returns 0 if
        /// neither method is checked. If both were checked the negative method's value would win,
        /// but set_201_12_4_101_rnd keeps the two radios exclusive. Convert.ToInt32 throws
        /// FormatException if the combo text is not a whole number.
        /// </summary>
        public int Get4_101_StepmV_Input()
        {
            int stepValue = 0;

            if (rbtnDC1000mv.IsChecked == true)
            {
                stepValue = Convert.ToInt32(comb_DC1000mv_step.Text.ToString());
            }

            if (rbtnDCMinus1000mv.IsChecked == true)
            {
                // -1000mV 메소드 선택되었다.
                stepValue = Convert.ToInt32(comb_DCminus1000mv_step.Text.ToString());
            }

            return stepValue;
        }


        /// <summary>
        /// Uses the same method selection as Get4_101_StepmV_Input and returns the duration text as
        /// an int. With the defaults from set4_101_comb_value_initail it returns 5.
        /// </summary>
        public int Get4_101_DurationSecond_Input()
        {
            int durationValue = 0;

            if (rbtnDC1000mv.IsChecked == true)
            {
                durationValue = Convert.ToInt32(comb_DC1000mv_Duration.Text.ToString());
            }

            if (rbtnDCMinus1000mv.IsChecked == true)
            {
                // -1000mV 메소드 선택되었다.
                durationValue = Convert.ToInt32(comb_DCminus1000mv_Duration.Text.ToString());
            }

            return durationValue;
        }


        /// <summary>
        /// Returns the start point of the selected method, for example 300 for method A or -300 for
        /// method B with their default selections. It returns 0 when neither method is checked.
        /// </summary>
        public int Get4_101_Start_Point_Input()
        {
            int begin_point_input = 0;

            if (rbtnDC1000mv.IsChecked == true)
            {
                begin_point_input = Convert.ToInt32(comb_DCmethodA_StartPoint.Text.ToString());
            }

            if (rbtnDCMinus1000mv.IsChecked == true)
            {
                // -1000mV 메소드 선택
                begin_point_input = Convert.ToInt32(comb_DCmethodB_StartPoint.Text.ToString());
            }

            return begin_point_input;
        }


        /// <summary>
        /// Returns the end point of the selected method, for example 1000 for method A or -1000 for
        /// method B with their defaults. btnRun_Click checks this value against the start point
        /// before running 4.101.
        /// </summary>
        public int Get4_101_End_Point_Input()
        {
            int end_point_input = 0;

            if (rbtnDC1000mv.IsChecked == true)
            {
                end_point_input = Convert.ToInt32(comb_DCmethodA_EndPoint.Text.ToString());
            }

            if (rbtnDCMinus1000mv.IsChecked == true)
            {
                // -1000mV 메소드 선택
                end_point_input = Convert.ToInt32(comb_DCmethodB_EndPoint.Text.ToString());
            }

            return end_point_input;
        }


        /// <summary>
        /// Fills every 4.101 combo with string items and sets the defaults; it must run once after
        /// InitializeComponent, and a second call would add duplicate items. The readers parse the
        /// combo text back to int.
        /// </summary>
        public void set4_101_comb_value_initail()
        {
            // The upper bound works out to 101, so i runs 5, 10, …, 100: twenty step items per
            // method. Index 1 below selects "10".
            for (int i = 5; i < (1000 / 10 + 1); i = i + 5)
            {
                string value = i.ToString();
                comb_DCminus1000mv_step.Items.Add(value);
                comb_DC1000mv_step.Items.Add(value);
            }

            comb_DCminus1000mv_step.SelectedIndex = 1;
            comb_DC1000mv_step.SelectedIndex = 1;


            // Durations 1 to 60 in steps of 1, so index 4 selects "5", as the default comment
            // further down says.
            for (int i = 1; i < 60 + 1; i++)
            {
                string value = i.ToString();
                comb_DC1000mv_Duration.Items.Add(value);
                comb_DCminus1000mv_Duration.Items.Add(value);
            }


            // i from 60 to 200 multiplied by 5 gives 141 items, "300" to "1000" in steps of 5.
            // Index 0 is "300" and index 140 is "1000", so method A starts over its whole range.
            for (int i = 60; i < 200 + 1; i++)
            {
                int myValue = i * 5;
                string value = myValue.ToString();
                comb_DCmethodA_StartPoint.Items.Add(value);
                comb_DCmethodA_EndPoint.Items.Add(value);
            }


            comb_DCmethodA_StartPoint.SelectedIndex = 0;
            comb_DCmethodA_EndPoint.SelectedIndex = 140;


            // The same 141 indexes times -5 give "-300" down to "-1000", so method B's defaults
            // also span the whole range, from -300 to -1000.
            for (int i = 60; i < 200 + 1; i++)
            {
                int myValue = i * -5;
                string value = myValue.ToString();
                comb_DCmethodB_StartPoint.Items.Add(value);
                comb_DCmethodB_EndPoint.Items.Add(value);
            }


            comb_DCmethodB_StartPoint.SelectedIndex = 0;
            comb_DCmethodB_EndPoint.SelectedIndex = 140;


            comb_DC1000mv_Duration.SelectedIndex = 4; // Default: 5 second
            comb_DCminus1000mv_Duration.SelectedIndex = 4; // Default: 5 second
        }


        /// <summary>
        /// The first checked of the 20000 and 50000 radios wins; when neither is checked the result
        /// is 10000.
        /// </summary>
        public int Get4_102_3_2Cal()
        {
            if (rbtnCAL20000.IsChecked == true)
            {
                return 20000;
            }

            if (rbtnCAL50000.IsChecked == true)
            {
                return 50000;
            }

            return 10000;
        }

        /// <summary>
        /// Checks the lead radios in the fixed order RA, LA, LL, V1 to V6 and returns the first
        /// that is checked. When none is checked it falls back to V6, so V6 and "nothing selected"
        /// cannot be told apart.
        /// </summary>
        public LEAD_E Get4_102_3_2Lead()
        {
            if (rbtn4_102_3_2RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }

            if (rbtn4_102_3_2LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }

            if (rbtn4_102_3_2LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }

            if (rbtn4_102_3_2V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }

            if (rbtn4_102_3_2V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }

            if (rbtn4_102_3_2V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }

            if (rbtn4_102_3_2V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }

            if (rbtn4_102_3_2V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }

            if (rbtn4_102_3_2V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }

            return LEAD_E.V6;
        }



        /// <summary>
        /// Returns 0.67 only while rbtn067Hz is checked and 40.0 otherwise.
        /// </summary>
        public double Get4_103_Freq()
        {
            if (rbtn067Hz.IsChecked == true)
            {
                return 0.67;
            }

            return 40.0;
        }

        /// <summary>
        /// Same first-checked lead search as Get4_102_3_2Lead, applied to the 4.103 radios, with V6
        /// as the fallback.
        /// </summary>
        public LEAD_E Get4_103Lead()
        {
            if (rbtn4_103_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }

            if (rbtn4_103_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }

            if (rbtn4_103_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }

            if (rbtn4_103_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }

            if (rbtn4_103_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }

            if (rbtn4_103_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }

            if (rbtn4_103_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }

            if (rbtn4_103_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }

            if (rbtn4_103_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }

            return LEAD_E.V6;
        }


        /// <summary>
        /// Default gives 0 and the 300 mV radio gives 300; any other state, including no radio
        /// checked, gives -300. rbtn103_Vref_Check and rbtn103_Vref_Uncheck keep Default apart from
        /// the two offset radios.
        /// </summary>
        public int Get4_103DCOffset()
        {
            if (rbtn4_103Default.IsChecked == true)
            {
                return 0;
            }

            if (rbtn4_103DC300mv.IsChecked == true)
            {
                return 300;
            }

            return -300;
        }






        /// <summary>
        /// Returns 60 only when rbtn60Hz is checked and 50 otherwise.
        /// </summary>
        public int Get4_105_2BaselineFreq()
        {
            if (rbtn60Hz.IsChecked == true)
            {
                return 60;
            }

            // default is 50 Hz
            return 50;
        }


        /// <summary>
        /// First-checked lead search over the 4.106.2 radios in the order RA, LA, LL, V1 to V6,
        /// falling back to V6 when none is checked.
        /// </summary>
        public LEAD_E Get4_106_2Lead()
        {
            if (rbtn4_106_2_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }


            if (rbtn4_106_2_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }

            if (rbtn4_106_2_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }

            if (rbtn4_106_2_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }


            if (rbtn4_106_2_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }

            if (rbtn4_106_2_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }

            if (rbtn4_106_2_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }


            if (rbtn4_106_2_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }

            if (rbtn4_106_2_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }




            return LEAD_E.V6;

        }




        /// <summary>
        /// Fixed result; there is no lead control for this procedure to read.
        /// </summary>
        public LEAD_E Get4_107_1_1_1ALead()
        {
            return LEAD_E.LA; // must use LA lead by the standards
        }


        /// <summary>
        /// Any state of the Vref radio other than true counts as a frequency scan, so this returns
        /// true when Vref is unchecked or its IsChecked is null.
        /// </summary>
        public bool Get4_107_1_1_1AFreqScan()
        {
            // Both "Freq. scan" and "Freq. scan (line match)" return true here.
            // Get4_107_1_1_1AQuavito tells them apart.
            if (rbtn4_107_1_1_1A_Vref.IsChecked == false)
            {
                return true; // selected rbtn4_107_1_1_1A_FreqScan
            }

            return false;
        }


        /// <summary>
        /// Only tells which scan was chosen when Get4_107_1_1_1AFreqScan returned true; it reads a
        /// single radio.
        /// </summary>
        public bool Get4_107_1_1_1AQuavito()
        {
            if (rbtn4_107_1_1_1A_FreqScanQuavito.IsChecked == true)
            {
                return true; // Quavito Line match
            }

            return false;
        }


        /// <summary>
        /// True only while the B scan radio is checked; an unchecked or null state gives false.
        /// </summary>
        public bool Get4_107_1_1_1BFreqScan()
        {
            if (rbtn4_107_1_1_1B_FreqScan.IsChecked == true)
            {
                return true; // selected
            }

            return false;
        }




        /// <summary>
        /// Same single-radio check as the B variant, applied to the C radio.
        /// </summary>
        public bool Get4_107_1_1_1CFreqScan()
        {
            if (rbtn4_107_1_1_1C_FreqScan.IsChecked == true)
            {
                return true; // selected
            }

            return false;
        }




        /// <summary>
        /// Same single-radio check, applied to the D radio.
        /// </summary>
        public bool Get4_107_1_1_1DFreqScan()
        {
            if (rbtn4_107_1_1_1D_FreqScan.IsChecked == true)
            {
                return true; // selected
            }

            return false;
        }





        /// <summary>
        /// Fixed result, like Get4_107_1_1_1ALead.
        /// </summary>
        public LEAD_E Get4_107_1_1_1ELead()
        {
            return LEAD_E.LA; // must use LA lead by the standards
        }


        /// <summary>
        /// Returns 200 when the 200 ms radio is checked and 20 for any other state.
        /// </summary>
        public int Get4_107_1_1_1EPulseWidth()
        {
            if (rbtn4_107_1_1_1E_Pulse200.IsChecked == true)
            {
                return 200; // 200ms width
            }

            return 20; // 20ms width
        }







        /// <summary>
        /// Makes group B, C and D usable only while Test1 is unchecked and group E only while it is
        /// checked, so the two sets are never enabled together. The null checks skip group boxes
        /// that are not assigned yet, which can happen when the handler fires while the XAML is
        /// still loading.
        /// </summary>
        public void rbtn4_107_1_1_1_Test1_Checked(object sender, RoutedEventArgs e)
        {
            // .Value throws InvalidOperationException if IsChecked is null, so this relies on the
            // radio being two-state.
            bool isTest1Enabled = this.rbtn4_107_1_1_1_Test1.IsChecked.Value;

            if (this.groupBox4_107_1_1_1B != null)
            {
                this.groupBox4_107_1_1_1B.IsEnabled = !isTest1Enabled;
            }

            if (this.groupBox4_107_1_1_1C != null)
            {
                this.groupBox4_107_1_1_1C.IsEnabled = !isTest1Enabled;
            }

            if (this.groupBox4_107_1_1_1D != null)
            {
                this.groupBox4_107_1_1_1D.IsEnabled = !isTest1Enabled;
            }

            if (this.groupBox4_107_1_1_1E != null)
            {
                this.groupBox4_107_1_1_1E.IsEnabled = isTest1Enabled;
            }

        }



        /// <summary>
        /// First-checked lead search over the 4.107.1.1.2 radios in the order RA, LA, LL, V1 to V6,
        /// falling back to V6.
        /// </summary>
        public LEAD_E Get4_107_1_1_2Lead()
        {
            if (rbtn4_107_1_1_2_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }


            if (rbtn4_107_1_1_2_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }

            if (rbtn4_107_1_1_2_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }

            if (rbtn4_107_1_1_2_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }


            if (rbtn4_107_1_1_2_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }

            if (rbtn4_107_1_1_2_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }

            if (rbtn4_107_1_1_2_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }


            if (rbtn4_107_1_1_2_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }

            if (rbtn4_107_1_1_2_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }




            return LEAD_E.V6;

        }




        /// <summary>
        /// First-checked lead search over the 4.107.2 radios in the same order, falling back to V6.
        /// </summary>
        public LEAD_E Get4_107_2Lead()
        {
            if (rbtn4_107_2_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }


            if (rbtn4_107_2_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }

            if (rbtn4_107_2_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }

            if (rbtn4_107_2_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }


            if (rbtn4_107_2_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }

            if (rbtn4_107_2_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }

            if (rbtn4_107_2_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }


            if (rbtn4_107_2_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }

            if (rbtn4_107_2_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }




            return LEAD_E.V6;
        }

        /// <summary>
        /// Returns 0 or 300 from the first two offset radios and -300 otherwise. A result of 0 also
        /// forces Get4_107_2CommonMode to false.
        /// </summary>
        public int Get4_107_2DCOffset()
        {
            if (rbtn4_107_2_DCOff0.IsChecked == true)
            {
                return 0;
            }

            if (rbtn4_107_2_DCOff300.IsChecked == true)
            {
                return 300;
            }

            return -300;
        }

        /// <summary>
        /// Divides 10 by the EUT amplitude typed in mV; an entry of 4 gives 2.5. The text handlers
        /// below clear non-numeric entries, and Convert.ToDecimal throws FormatException on an
        /// empty or non-numeric text.
        /// </summary>
        public decimal Get4_107_2DynamicRangeTest_mV()
        {
            decimal eutAmp_mv = Convert.ToDecimal(txt_201_12_4_107_2_EUT_mv.Text.ToString());
            decimal autoDynamicRange_mv = (decimal)10.0 / eutAmp_mv;

            return autoDynamicRange_mv;
        }


        /// <summary>
        /// Maps the four amplitude radios to 0, 50, 75 and 100 percent, with 0 also returned when
        /// none is checked.
        /// </summary>
        public int Get4_107_2selected_percent()
        {
            // default 0% amplitude
            if (rbtn4_107_2_Amplitude01.IsChecked == true)
            {
                return 0;
            }

            if (rbtn4_107_2_Amplitude02.IsChecked == true)
            {
                return 50;
            }

            if (rbtn4_107_2_Amplitude03.IsChecked == true)
            {
                return 75;
            }

            if (rbtn4_107_2_Amplitude04.IsChecked == true)
            {
                return 100;
            }

            return 0;

        }


        /// <summary>
        /// Computes how much the amplitude rises above 10 / EUT mV for the chosen percentage: 5.0,
        /// 7.5 or 10.0 minus that quotient, and 0 for the 0% radio. For example, an EUT entry of 2
        /// gives a quotient of 5, so 50% returns 0, 75% returns 2.5 and 100% returns 5. The checks
        /// do not return early, so if several radios were checked the last one would decide.
        /// </summary>
        public decimal Get4_107_2Amplitude()
        {
            decimal increased_meast_amplitude = 0;


            decimal eutAmp_mv = Convert.ToDecimal(txt_201_12_4_107_2_EUT_mv.Text.ToString());
            // Same quotient as Get4_107_2DynamicRangeTest_mV; it is recomputed here rather than
            // taken from that method.
            decimal autoDynamicRange_mv = (decimal)10.0 / eutAmp_mv;

            if (rbtn4_107_2_Amplitude01.IsChecked == true)
            {
                // default 0% amplitude increasing rate
                increased_meast_amplitude = 0;
            }

            if (rbtn4_107_2_Amplitude02.IsChecked == true)
            {
                // 50% amplitude increasing rate
                increased_meast_amplitude = (decimal)5.0 - autoDynamicRange_mv;
            }

            if (rbtn4_107_2_Amplitude03.IsChecked == true)
            {
                // 75% amplitude increasing rate
                increased_meast_amplitude = (decimal)7.5 - autoDynamicRange_mv;
            }

            if (rbtn4_107_2_Amplitude04.IsChecked == true)
            {
                // 100% amplitude increasing rate
                increased_meast_amplitude = (decimal)10.0 - autoDynamicRange_mv;
            }

            return increased_meast_amplitude;
        }

        /// <summary>
        /// The 0 mV offset overrides the checkbox, matching rbtn4_107_2_DCOff_Checked, which
        /// disables the checkbox for that offset. Any other offset passes on the checkbox state,
        /// with null counted as false.
        /// </summary>
        public bool Get4_107_2CommonMode()
        {
            if (rbtn4_107_2_DCOff0.IsChecked == true)
            {
                return false;
            }

            if (cboxCommonMode.IsChecked == true)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// First-checked lead search over the 4.109A radios in the order RA, LA, LL, V1 to V6,
        /// falling back to V6.
        /// </summary>
        public LEAD_E Get4_109ALead()
        {
            if (rbtn4_109A_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }

            if (rbtn4_109A_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }

            if (rbtn4_109A_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }

            if (rbtn4_109A_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }

            if (rbtn4_109A_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }

            if (rbtn4_109A_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }

            if (rbtn4_109A_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }

            if (rbtn4_109A_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }

            if (rbtn4_109A_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }

            return LEAD_E.V6;
        }

        /// <summary>
        /// True only when the Vref radio is checked; the method treats every other state as pacing.
        /// </summary>
        public bool Is4_109A_Vref()
        {
            if (rbtn4_109A_Vref.IsChecked == true)
            {
                return true; // True - Vref, False - Pacing
            }

            return false;
        }


        /// <summary>
        /// First-checked lead search over the 4.109B radios, with the same order and V6 fallback as
        /// 4.109A.
        /// </summary>
        public LEAD_E Get4_109BLead()
        {
            if (rbtn4_109B_RA.IsChecked == true)
            {
                return LEAD_E.RA;
            }

            if (rbtn4_109B_LA.IsChecked == true)
            {
                return LEAD_E.LA;
            }

            if (rbtn4_109B_LL.IsChecked == true)
            {
                return LEAD_E.LL;
            }

            if (rbtn4_109B_V1.IsChecked == true)
            {
                return LEAD_E.V1;
            }

            if (rbtn4_109B_V2.IsChecked == true)
            {
                return LEAD_E.V2;
            }

            if (rbtn4_109B_V3.IsChecked == true)
            {
                return LEAD_E.V3;
            }

            if (rbtn4_109B_V4.IsChecked == true)
            {
                return LEAD_E.V4;
            }

            if (rbtn4_109B_V5.IsChecked == true)
            {
                return LEAD_E.V5;
            }

            if (rbtn4_109B_V6.IsChecked == true)
            {
                return LEAD_E.V6;
            }

            return LEAD_E.V6;
        }

        /// <summary>
        /// Same Vref-or-pacing test as Is4_109A_Vref, applied to the B radio.
        /// </summary>
        public bool Is4_109B_Vref()
        {
            if (rbtn4_109B_Vref.IsChecked == true)
            {
                return true; // True - Vref, False - Pacing
            }

            return false;
        }


        /// <summary>
        /// Opens the expander of the checked procedure and enables its run buttons. The sender must
        /// be a RadioButton or the cast throws InvalidCastException, and names without a case are
        /// ignored. The matching ParamSet…_Expanded handler checks the radio again, but the
        /// expander is already open then, so the two handlers settle after one round.
        /// </summary>
        private void rbtnChecked(object sender, RoutedEventArgs e)
        {
            string CliskedName = ((RadioButton)sender).Name; // 체크한 rdb 이름
            switch (CliskedName)
            {
                case "rbtn4_101":
                    this.ParamSet4_101.IsExpanded = true;
                    this.btnRUN_4_101.IsEnabled = true;
                    break;


                case "rbtn4_102_3_2":
                    this.ParamSet4_102_3_2.IsExpanded = true;
                    this.btnRUN_4_102_3_2.IsEnabled = true;
                    break;

                case "rbtn4_102_4":
                    this.ParamSet4_102_4.IsExpanded = true;
                    this.btnRUN_4_102_4.IsEnabled = true;
                    break;

                case "rbtn4_103":
                    this.ParamSet4_103.IsExpanded = true;
                    this.btnRUN_4_103.IsEnabled = true;
                    break;

                case "rbtn4_105_2":
                    this.ParamSet4_105_2.IsExpanded = true;
                    this.btnRUN_4_105_2.IsEnabled = true;
                    break;

                case "rbtn4_106_2":
                    this.ParamSet4_106_2.IsExpanded = true;
                    this.btnRUN_4_106_2.IsEnabled = true;
                    break;

                // Only the A and E run buttons are enabled here; which of the two is usable is
                // then limited by rbtn4_107_1_1_1_Test1_Checked.
                case "rbtn4_107_1_1_1":
                    this.ParamSet4_107_1_1_1.IsExpanded = true;
                    this.btnRUN_4_107_1_1_1A.IsEnabled = true;
                    this.btnRUN_4_107_1_1_1E.IsEnabled = true;
                    break;

                case "rbtn4_107_1_1_2":
                    this.ParamSet4_107_1_1_2.IsExpanded = true;
                    this.btnRUN_4_107_1_1_2.IsEnabled = true;
                    break;

                // Left disabled here. The 4.107.2 run button is enabled only by the EUT amplitude
                // text handlers, once a valid number is entered, so Get4_107_2Amplitude does not
                // run on an empty box.
                case "rbtn4_107_2":
                    this.ParamSet4_107_2.IsExpanded = true;
                    this.btnRUN_4_107_2.IsEnabled = false;
                    break;

                case "rbtn4_108_3_2":
                    this.ParamSet4_108_3_2.IsExpanded = true;
                    this.btnRUN_4_108_3_2.IsEnabled = true;
                    break;

                case "rbtn4_109":
                    this.ParamSet4_109.IsExpanded = true;
                    this.btnRUN_4_109A.IsEnabled = true;
                    this.btnRUN_4_109B.IsEnabled = true;
                    break;
            }
        }


        /// <summary>
        /// Mirrors rbtnChecked: collapses the procedure's expander and disables all of its run
        /// buttons, including 4.107.2, whatever state its text box is in.
        /// </summary>
        private void rbtnUnchecked(object sender, RoutedEventArgs e)
        {
            string CliskedName = ((RadioButton)sender).Name; // 체크한 rdb 이름
            switch (CliskedName)
            {
                case "rbtn4_101":
                    this.ParamSet4_101.IsExpanded = false;
                    this.btnRUN_4_101.IsEnabled = false;
                    break;


                case "rbtn4_102_3_2":
                    this.ParamSet4_102_3_2.IsExpanded = false;
                    this.btnRUN_4_102_3_2.IsEnabled = false;
                    break;

                case "rbtn4_102_4":
                    this.ParamSet4_102_4.IsExpanded = false;
                    this.btnRUN_4_102_4.IsEnabled = false;
                    break;

                case "rbtn4_103":
                    this.ParamSet4_103.IsExpanded = false;
                    this.btnRUN_4_103.IsEnabled = false;
                    break;

                case "rbtn4_105_2":
                    this.ParamSet4_105_2.IsExpanded = false;
                    this.btnRUN_4_105_2.IsEnabled = false;
                    break;

                case "rbtn4_106_2":
                    this.ParamSet4_106_2.IsExpanded = false;
                    this.btnRUN_4_106_2.IsEnabled = false;
                    break;

                case "rbtn4_107_1_1_1":
                    this.ParamSet4_107_1_1_1.IsExpanded = false;
                    this.btnRUN_4_107_1_1_1A.IsEnabled = false;
                    this.btnRUN_4_107_1_1_1E.IsEnabled = false;
                    break;

                case "rbtn4_107_1_1_2":
                    this.ParamSet4_107_1_1_2.IsExpanded = false;
                    this.btnRUN_4_107_1_1_2.IsEnabled = false;
                    break;

                case "rbtn4_107_2":
                    this.ParamSet4_107_2.IsExpanded = false;
                    this.btnRUN_4_107_2.IsEnabled = false;
                    break;

                case "rbtn4_108_3_2":
                    this.ParamSet4_108_3_2.IsExpanded = false;
                    this.btnRUN_4_108_3_2.IsEnabled = false;
                    break;

                case "rbtn4_109":
                    this.ParamSet4_109.IsExpanded = false;
                    this.btnRUN_4_109A.IsEnabled = false;
                    this.btnRUN_4_109B.IsEnabled = false;
                    break;
            }

        }


        /// <summary>
        /// Dispatches on the clicked button's Name, so a renamed button in XAML silently stops
        /// triggering anything. Only 4.101 is checked before the event; every other case raises
        /// OnRunTrigger at once.
        /// </summary>
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            string strRequestCommand = ((Button)sender).Name; // 눌려진 버튼의 이름
            switch (strRequestCommand)
            {
                case "btnRUN_4_101":

                    // With the positive method the range must not go down: start 300 and end 1000
                    // pass, while start 500 and end 400 are blocked with a message. SelectedValue
                    // must be non-null, which the defaults from set4_101_comb_value_initail
                    // provide.
                    if (rbtnDC1000mv.IsChecked == true)
                    {
                        int startPoint = Convert.ToInt32(comb_DCmethodA_StartPoint.SelectedValue.ToString());
                        int endPoint = Convert.ToInt32(comb_DCmethodA_EndPoint.SelectedValue.ToString());

                        if (endPoint < startPoint)
                        {
                            System.Windows.MessageBox.Show("[End point(mV)] has to be greater than [Start Point(mV)]!");
                            return;
                        }
                    }

                    // With the negative method the range must not go up: start -300 and end -800
                    // pass, while start -800 and end -300 are blocked. Equal points pass under
                    // either method.
                    if (rbtnDCMinus1000mv.IsChecked == true)
                    {
                        int startPoint = Convert.ToInt32(comb_DCmethodB_StartPoint.SelectedValue.ToString());
                        int endPoint = Convert.ToInt32(comb_DCmethodB_EndPoint.SelectedValue.ToString());

                        if (endPoint > startPoint)
                        {
                            System.Windows.MessageBox.Show("[End point(mV)] has to be less than [Start Point(mV)]!");
                            return;
                        }
                    }

                    OnRunTrigger(RUN_2_25_E.R4_101);
                    break;


                case "btnRUN_4_102_3_2":
                    OnRunTrigger(RUN_2_25_E.R4_102_3_2);
                    break;

                case "btnRUN_4_102_4":
                    OnRunTrigger(RUN_2_25_E.R4_102_4);
                    break;

                case "btnRUN_4_103":
                    OnRunTrigger(RUN_2_25_E.R4_103);
                    break;

                case "btnRUN_4_105_2":
                    OnRunTrigger(RUN_2_25_E.R4_105_2);
                    break;

                case "btnRUN_4_106_2":
                    OnRunTrigger(RUN_2_25_E.R4_106_2);
                    break;

                case "btnRUN_4_107_1_1_1A":
                    OnRunTrigger(RUN_2_25_E.R4_107_1_1_1A);
                    break;

                case "btnRUN_4_107_1_1_1B":
                    OnRunTrigger(RUN_2_25_E.R4_107_1_1_1B);
                    break;

                case "btnRUN_4_107_1_1_1C":
                    OnRunTrigger(RUN_2_25_E.R4_107_1_1_1C);
                    break;

                case "btnRUN_4_107_1_1_1D":
                    OnRunTrigger(RUN_2_25_E.R4_107_1_1_1D);
                    break;

                case "btnRUN_4_107_1_1_1E":
                    OnRunTrigger(RUN_2_25_E.R4_107_1_1_1E);
                    break;

                case "btnRUN_4_107_1_1_2":
                    OnRunTrigger(RUN_2_25_E.R4_107_1_1_2);
                    break;

                case "btnRUN_4_107_2":
                    OnRunTrigger(RUN_2_25_E.R4_107_2);
                    break;

                case "btnRUN_4_108_3_2":
                    OnRunTrigger(RUN_2_25_E.R4_108_3_2);
                    break;

                case "btnRUN_4_108_3_2_b":
                    OnRunTrigger(RUN_2_25_E.R4_108_3_2_b);
                    break;

                case "btnRUN_4_109A":
                    OnRunTrigger(RUN_2_25_E.R4_109A);
                    break;

                case "btnRUN_4_109B":
                    OnRunTrigger(RUN_2_25_E.R4_109B);
                    break;
            }
        }


        /// <summary>
        /// Same name-to-procedure mapping as btnRun_Click, but it raises OnRefTrigger and applies
        /// no input checks, so a reference can be requested in any parameter state.
        /// </summary>
        private void btnRef_Click(object sender, RoutedEventArgs e)
        {
            string strRequestCommand = ((Button)sender).Name; // 눌려진 버튼의 이름
            switch (strRequestCommand)
            {
                case "btnRef_4_101":
                    OnRefTrigger(RUN_2_25_E.R4_101);
                    break;


                case "btnRef_4_102_3_2":
                    OnRefTrigger(RUN_2_25_E.R4_102_3_2);
                    break;

                case "btnRef_4_102_4":
                    OnRefTrigger(RUN_2_25_E.R4_102_4);
                    break;

                case "btnRef_4_103":
                    OnRefTrigger(RUN_2_25_E.R4_103);
                    break;

                case "btnRef_4_105_2":
                    OnRefTrigger(RUN_2_25_E.R4_105_2);
                    break;

                case "btnRef_4_106_2":
                    OnRefTrigger(RUN_2_25_E.R4_106_2);
                    break;

                case "btnRef_4_107_1_1_1A":
                    OnRefTrigger(RUN_2_25_E.R4_107_1_1_1A);
                    break;

                case "btnRef_4_107_1_1_1B":
                    OnRefTrigger(RUN_2_25_E.R4_107_1_1_1B);
                    break;

                case "btnRef_4_107_1_1_1C":
                    OnRefTrigger(RUN_2_25_E.R4_107_1_1_1C);
                    break;

                case "btnRef_4_107_1_1_1D":
                    OnRefTrigger(RUN_2_25_E.R4_107_1_1_1D);
                    break;

                case "btnRef_4_107_1_1_1E":
                    OnRefTrigger(RUN_2_25_E.R4_107_1_1_1E);
                    break;

                case "btnRef_4_107_1_1_2":
                    OnRefTrigger(RUN_2_25_E.R4_107_1_1_2);
                    break;

                case "btnRef_4_107_2":
                    OnRefTrigger(RUN_2_25_E.R4_107_2);
                    break;

                case "btnRef_4_108_3_2":
                    OnRefTrigger(RUN_2_25_E.R4_108_3_2);
                    break;

                case "btnRef_4_108_3_2_b":
                    OnRefTrigger(RUN_2_25_E.R4_108_3_2_b);
                    break;

                case "btnRef_4_109A":
                    OnRefTrigger(RUN_2_25_E.R4_109A);
                    break;

                case "btnRef_4_109B":
                    OnRefTrigger(RUN_2_25_E.R4_109B);
                    break;

            }
        }


        /// <summary>
        /// Selecting the 4.103 default offset clears both DC offset radios, so Get4_103DCOffset
        /// returns 0 only while the default alone is checked. The null check skips the update while
        /// the controls are not yet assigned during loading.
        /// </summary>
        private void rbtn103_Vref_Check(object sender, RoutedEventArgs e)
        {
            if (this.rbtn4_103DC300mv != null)
            {
                this.rbtn4_103DC300mv.IsChecked = false;
                this.rbtn4_103DCNeg300mv.IsChecked = false;
            }
        }


        /// <summary>
        /// Clears the default radio when its Vref side is left, so it cannot stay checked next to a
        /// DC offset choice.
        /// </summary>
        private void rbtn103_Vref_Uncheck(object sender, RoutedEventArgs e)
        {
            this.rbtn4_103Default.IsChecked = false;
        }


        /// <summary>
        /// Disables the common-mode checkbox for the 0 mV offset and enables it for the others. The
        /// early return covers calls made before the checkbox is assigned, as while the XAML loads.
        /// </summary>
        private void rbtn4_107_2_DCOff_Checked(object sender, RoutedEventArgs e)
        {
            if (this.cboxCommonMode == null)
            {
                return;
            }


            if (((RadioButton)sender).Name == "rbtn4_107_2_DCOff0")
            {
                this.cboxCommonMode.IsEnabled = false;
            }
            else
            {
                this.cboxCommonMode.IsEnabled = true;
            }
        }


        /// <summary>
        /// Opening the 4.101 expander resets the method to the positive one each time. That goes
        /// through rbtnDC1000mv_Checked, which enables the method A combos, and then selects the
        /// procedure itself.
        /// </summary>
        private void ParamSet4_101_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtnDC1000mv.IsChecked = true;
            this.rbtn4_101.IsChecked = true;
        }

        /// <summary>
        /// Each of these Expanded handlers checks its procedure radio, which enables the run
        /// buttons through rbtnChecked.
        /// </summary>
        private void ParamSet4_102_3_2_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_102_3_2.IsChecked = true;
        }

        private void ParamSet4_102_4_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_102_4.IsChecked = true;
        }

        private void ParamSet4_103_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_103.IsChecked = true;
        }

        private void ParamSet4_105_2_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_105_2.IsChecked = true;
        }

        private void ParamSet4_106_2_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_106_2.IsChecked = true;
        }

        private void ParamSet4_107_1_1_1_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_107_1_1_1.IsChecked = true;
        }

        private void ParamSet4_107_1_1_2_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_107_1_1_2.IsChecked = true;
        }

        private void ParamSet4_107_2_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_107_2.IsChecked = true;
        }

        private void ParamSet4_108_3_2_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_108_3_2.IsChecked = true;
        }

        private void ParamSet4_109_Expanded(object sender, RoutedEventArgs e)
        {
            this.rbtn4_109.IsChecked = true;
        }


        /// <summary>
        /// Both method radios route to one routine, so the exclusive state and the enabled combos
        /// are always set together.
        /// </summary>
        private void rbtnDC1000mv_Checked(object sender, RoutedEventArgs e)
        {
            set_201_12_4_101_rnd(true);
        }
        private void rbtnDCMinus1000mv_Checked(object sender, RoutedEventArgs e)
        {
            set_201_12_4_101_rnd(false);
        }
        /// <summary>
        /// Keeps the two 4.101 method radios exclusive and enables only the combos of the chosen
        /// method, so the values the user can change are the ones the Get4_101 readers and
        /// btnRun_Click read. Setting a radio to the value it already has raises no Checked event,
        /// so the handlers that call this do not loop.
        /// </summary>
        private void set_201_12_4_101_rnd(bool swichToDCPositive)
        {
            if (swichToDCPositive == true)
            {
                this.rbtnDCMinus1000mv.IsChecked = false;
                this.rbtnDC1000mv.IsChecked = true;

                this.comb_DC1000mv_step.IsEnabled = true;
                this.comb_DC1000mv_Duration.IsEnabled = true;

                this.comb_DCminus1000mv_step.IsEnabled = false;
                this.comb_DCminus1000mv_Duration.IsEnabled = false;

                this.comb_DCmethodA_StartPoint.IsEnabled = true;
                this.comb_DCmethodA_EndPoint.IsEnabled = true;

                this.comb_DCmethodB_StartPoint.IsEnabled = false;
                this.comb_DCmethodB_EndPoint.IsEnabled = false;
            }
            else
            {
                this.rbtnDC1000mv.IsChecked = false;
                this.rbtnDCMinus1000mv.IsChecked = true;

                this.comb_DC1000mv_step.IsEnabled = false;
                this.comb_DC1000mv_Duration.IsEnabled = false;

                this.comb_DCminus1000mv_step.IsEnabled = true;
                this.comb_DCminus1000mv_Duration.IsEnabled = true;

                this.comb_DCmethodA_StartPoint.IsEnabled = false;
                this.comb_DCmethodA_EndPoint.IsEnabled = false;

                this.comb_DCmethodB_StartPoint.IsEnabled = true;
                this.comb_DCmethodB_EndPoint.IsEnabled = true;
            }
        }


        /// <summary>
        /// Re-evaluates the 4.107.2 run button on every keystroke: it is enabled only while the
        /// text passes general.IsNumeric, and failing text is cleared. This check does not test the
        /// sign; that is done on focus loss.
        /// </summary>
        private void txt_201_12_4_107_2_EUT_mv_TextChanged(object sender, TextChangedEventArgs e)
        {
            string autolearningDynamicRange = this.txt_201_12_4_107_2_EUT_mv.Text.ToString();

            // Disabling first means any early return below leaves the run button off.
            this.btnRUN_4_107_2.IsEnabled = false;

            if (general.IsNumeric(autolearningDynamicRange) == false)
            {
                this.txt_201_12_4_107_2_EUT_mv.Text = "";
                return;
            }

            this.btnRUN_4_107_2.IsEnabled = true;
        }

        /// <summary>
        /// Repeats the numeric check when the box loses focus and also clears values of zero or
        /// less. This keeps the divisor in Get4_107_2Amplitude and Get4_107_2DynamicRangeTest_mV
        /// positive once the user leaves the field.
        /// </summary>
        private void txt_201_12_4_107_2_EUT_mv_LostFocus(object sender, RoutedEventArgs e)
        {
            string autolearningDynamicRange = this.txt_201_12_4_107_2_EUT_mv.Text.ToString();

            this.btnRUN_4_107_2.IsEnabled = false;

            if (general.IsNumeric(autolearningDynamicRange) == false)
            {
                this.txt_201_12_4_107_2_EUT_mv.Text = "";
                return;
            }

            // Convert.ToDecimal is reached only after general.IsNumeric has passed, so the number
            // is parsed only after that check.
            if (Convert.ToDecimal(autolearningDynamicRange) <= 0)
            {
                this.txt_201_12_4_107_2_EUT_mv.Text = "";
                return;
            }

            this.btnRUN_4_107_2.IsEnabled = true;
        }
    }
}
