/*
 * Event handlers for a WPF user control that turn button clicks into procedure requests and keep
 * linked input boxes, labels and option buttons in step. Run, test and reference buttons are told
 * apart by their Name and mapped to a RUN_2_27_E value, which goes to OnRunTrigger or
 * OnRefTrigger. Full-scale boxes are parsed as integers, clamped at zero and written back, then
 * turned into a millivolt label and a peak-to-peak amplitude written into a second box. The
 * amplitude handlers parse that second box, check it against a 10 mV ceiling and enable or disable
 * the run controls. The remaining handlers clear buttons in one row when a button in another row
 * is chosen, so separate rows behave as one choice.
 */
namespace ProcedureLib
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for uc2_27.xaml
    /// </summary>
    public partial class uc2_27 : UserControl
    {
        /// <summary>
        /// Shared click handler for the run and test buttons: the clicked button's Name selects a
        /// RUN_2_27_E value, which is handed to OnRunTrigger. A name with no case falls through the
        /// switch and nothing happens.
        /// </summary>
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            // The direct cast throws InvalidCastException if the sender is not a Button, so attach
            // this handler only to Button.Click.
            string wn = ((Button)sender).Name;
            switch (wn)
            {
                // Each TEST button maps to its own _TEST value, while the RUN button for the same
                // section maps to the plain value.
                case "btnRUN_1_101_1":
                    OnRunTrigger(RUN_2_27_E.R1_101_1);
                    break;
                case "btnTEST_1_101_1":
                    OnRunTrigger(RUN_2_27_E.R1_101_1_TEST);
                    break;
                case "btnRUN_1_101_2":
                    OnRunTrigger(RUN_2_27_E.R1_101_2);
                    break;
                case "btnTEST_1_101_2":
                    OnRunTrigger(RUN_2_27_E.R1_101_2_TEST);
                    break;
                case "btnRUN_1_101_3":
                    OnRunTrigger(RUN_2_27_E.R1_101_3);
                    break;
                case "btnTEST_1_101_3":
                    OnRunTrigger(RUN_2_27_E.R1_101_3_TEST);
                    break;
                case "btnRUN_1_101_5":
                    OnRunTrigger(RUN_2_27_E.R1_101_5);
                    break;
                case "btnRUN_1_101_6A":
                    OnRunTrigger(RUN_2_27_E.R1_101_6A);
                    break;
                case "btnRUN_1_101_6B":
                    OnRunTrigger(RUN_2_27_E.R1_101_6B);
                    break;
                case "btnRUN_1_101_7":
                    OnRunTrigger(RUN_2_27_E.R1_101_7);
                    break;
                case "btnRUN_1_101_8A1":
                    OnRunTrigger(RUN_2_27_E.R1_101_8A1);
                    break;
                case "btnRUN_1_101_8A2":
                    OnRunTrigger(RUN_2_27_E.R1_101_8A2);
                    break;
                case "btnRUN_1_101_8B":
                    OnRunTrigger(RUN_2_27_E.R1_101_8B);
                    break;
                case "btnRUN_1_101_9":
                    OnRunTrigger(RUN_2_27_E.R1_101_9);
                    break;
                case "btnRUN_1_101_11":
                    OnRunTrigger(RUN_2_27_E.R1_101_11);
                    break;
                case "btnRUN_1_101_12":
                    OnRunTrigger(RUN_2_27_E.R1_101_12);
                    break;
                case "btnRUN_1_101_13":
                    OnRunTrigger(RUN_2_27_E.R1_101_13);
                    break;
                // The "_auto" button is the one case whose enum suffix differs from its name: it
                // maps to R1_101_13A.
                case "btnRUN_1_101_13_auto":
                    OnRunTrigger(RUN_2_27_E.R1_101_13A);
                    break;
                case "btnRUN_1_101_14":
                    OnRunTrigger(RUN_2_27_E.R1_101_14);
                    break;
                case "btnRUN_1_101_15L":
                    OnRunTrigger(RUN_2_27_E.R1_101_15L);
                    break;
                case "btnRUN_1_101_15U":
                    OnRunTrigger(RUN_2_27_E.R1_101_15U);
                    break;
                case "btnRUN_1_101_15A":
                    OnRunTrigger(RUN_2_27_E.R1_101_15A);
                    break;
                case "btnRUN_1_101_15N":
                    OnRunTrigger(RUN_2_27_E.R1_101_15N);
                    break;
                case "btnRUN_1_101_15S":
                    OnRunTrigger(RUN_2_27_E.R1_101_15S);
                    break;
                case "btnRUN_1_101_16":
                    OnRunTrigger(RUN_2_27_E.R1_101_16);
                    break;
                case "btnTEST_1_101_16":
                    OnRunTrigger(RUN_2_27_E.R1_101_16_TEST);
                    break;
                case "btnRUN_1_101_16_AR":
                    OnRunTrigger(RUN_2_27_E.R1_101_16_AR);
                    break;
                case "btnRUN_1_101_17":
                    OnRunTrigger(RUN_2_27_E.R1_101_17);
                    break;
                // The 201_7_9_2_9_101b buttons share the same enum and trigger path as the 1_101
                // sections.
                case "btnRUN_201_7_9_2_9_101b_4":
                    OnRunTrigger(RUN_2_27_E.R201_7_9_2_9_101b_4);
                    break;
                case "btnRUN_201_7_9_2_9_101b_5":
                    OnRunTrigger(RUN_2_27_E.R201_7_9_2_9_101b_5);
                    break;
                case "btnRUN_201_7_9_2_9_101b_6":
                    OnRunTrigger(RUN_2_27_E.R201_7_9_2_9_101b_6);
                    break;
            }
        }

        /// <summary>
        /// Counterpart of btnRun_Click for the reference buttons: the same name-to-enum mapping,
        /// but the value goes to OnRefTrigger, so one RUN_2_27_E value names a section for both the
        /// run and the reference action.
        /// </summary>
        private void btnRef_Click(object sender, RoutedEventArgs e)
        {
            string wn = ((Button)sender).Name;
            switch (wn)
            {
                case "btnRef_1_101_1":
                    OnRefTrigger(RUN_2_27_E.R1_101_1);
                    break;
                case "btnRef_1_101_2":
                    OnRefTrigger(RUN_2_27_E.R1_101_2);
                    break;
                case "btnRef_1_101_3":
                    OnRefTrigger(RUN_2_27_E.R1_101_3);
                    break;
                case "btnRef_1_101_5":
                    OnRefTrigger(RUN_2_27_E.R1_101_5);
                    break;
                case "btnRef_1_101_6A":
                    OnRefTrigger(RUN_2_27_E.R1_101_6A);
                    break;
                case "btnRef_1_101_6B":
                    OnRefTrigger(RUN_2_27_E.R1_101_6B);
                    break;
                case "btnRef_1_101_7":
                    OnRefTrigger(RUN_2_27_E.R1_101_7);
                    break;
                case "btnRef_1_101_8A1":
                    OnRefTrigger(RUN_2_27_E.R1_101_8A1);
                    break;
                case "btnRef_1_101_8A2":
                    OnRefTrigger(RUN_2_27_E.R1_101_8A2);
                    break;
                case "btnRef_1_101_8B":
                    OnRefTrigger(RUN_2_27_E.R1_101_8B);
                    break;
                case "btnRef_1_101_9":
                    OnRefTrigger(RUN_2_27_E.R1_101_9);
                    break;
                case "btnRef_1_101_11":
                    OnRefTrigger(RUN_2_27_E.R1_101_11);
                    break;
                case "btnRef_1_101_12":
                    OnRefTrigger(RUN_2_27_E.R1_101_12);
                    break;
                case "btnRef_1_101_13":
                    OnRefTrigger(RUN_2_27_E.R1_101_13);
                    break;
                case "btnRUN_1_101_13_auto":
                    OnRefTrigger(RUN_2_27_E.R1_101_13A);
                    break;
                case "btnRef_1_101_14":
                    OnRefTrigger(RUN_2_27_E.R1_101_14);
                    break;
                case "btnRef_1_101_15L":
                    OnRefTrigger(RUN_2_27_E.R1_101_15L);
                    break;
                case "btnRef_1_101_15U":
                    OnRefTrigger(RUN_2_27_E.R1_101_15U);
                    break;
                case "btnRef_1_101_15A":
                    OnRefTrigger(RUN_2_27_E.R1_101_15A);
                    break;
                case "btnRef_1_101_15N":
                    OnRefTrigger(RUN_2_27_E.R1_101_15N);
                    break;
                case "btnRef_1_101_15S":
                    OnRefTrigger(RUN_2_27_E.R1_101_15S);
                    break;
                case "btnRef_1_101_16":
                    OnRefTrigger(RUN_2_27_E.R1_101_16);
                    break;
                case "btnRef_1_101_16_AR":
                    OnRefTrigger(RUN_2_27_E.R1_101_16_AR);
                    break;
                case "btnRef_1_101_17":
                    OnRefTrigger(RUN_2_27_E.R1_101_17);
                    break;
                case "btnRef_201_7_9_2_9_101b_4":
                    OnRefTrigger(RUN_2_27_E.R201_7_9_2_9_101b_4);
                    break;
                case "btnRef_201_7_9_2_9_101b_5":
                    OnRefTrigger(RUN_2_27_E.R201_7_9_2_9_101b_5);
                    break;
                case "btnRef_201_7_9_2_9_101b_6":
                    OnRefTrigger(RUN_2_27_E.R201_7_9_2_9_101b_6);
                    break;
            }
        }

        /// <summary>
        /// Thin wrapper, so the parsing and label logic in fullScale101_1_change can also be called
        /// without event arguments.
        /// </summary>
        private void fullScale101_1_TextChanged(object sender, RoutedEventArgs e)
        {
            this.fullScale101_1_change();
        }

        /// <summary>
        /// Normalises the full-scale box for section 101_1, then derives its millivolt label, the
        /// TEST button state and the peak-to-peak amplitude box from it.
        /// </summary>
        private void fullScale101_1_change()
        {
            int fullValue;
            try
            {
                // Non-numeric text, empty text and values beyond the int range (for example
                // "99999999999", which overflows) all throw and fall back to 0.
                fullValue = int.Parse(this.txtBoxFullScale101_1.Text);
            }
            catch
            {
                fullValue = 0;
            }
            // Negative input is clamped to 0, so later steps only ever see 0 or a positive value.
            if (fullValue <= 0)
            {
                fullValue = 0;
            }
            // Rewrites the box only when its text differs from the canonical form, for example
            // "040" or "+40" become "40" and "-5" becomes "0". When the text already matches,
            // nothing is assigned, so a re-raised TextChanged cannot loop.
            if (this.txtBoxFullScale101_1.Text != fullValue.ToString())
            {
                this.txtBoxFullScale101_1.Text = fullValue.ToString();
            }
            // Controls named later in the markup can still be null when the box first raises
            // TextChanged during loading; the return skips label updates until they exist.
            if (this.txtBlk101_1_Vpv == null)
            {
                return;
            }
            // 1 to 100 is the valid range here; 0 (which includes all bad input) and anything
            // above 100 disable the TEST button.
            if (fullValue > 0 && fullValue <= 100)
            {
                // Full scale divided by 10 gives millivolts: 40 gives "4 mV" and 37 gives "3.7
                // mV"; the 0.## format drops trailing zeros.
                this.txtBlk101_1_Vpv.Text = String.Format("{0:0.##}", ((double)fullValue / 10)) + " mV";
                this.btnTEST_1_101_1.IsEnabled = true;
            }
            else
            {
                this.txtBlk101_1_Vpv.Text = "0 mV";
                this.btnTEST_1_101_1.IsEnabled = false;
            }
            // The amplitude is written even when out of range, for example 150 gives "15", so the
            // amplitude box can end up above its own 10 mV limit.
            this.txtBoxPtoPAmp101_1.Text = String.Format("{0:0.##}", 0.1 * fullValue);
        }

        /// <summary>
        /// Restores the default full scale of 40 when focus leaves an empty box.
        /// </summary>
        private void fullScale101_1_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.txtBoxFullScale101_1.Text == "")
                this.txtBoxFullScale101_1.Text = "40";
        }

        /// <summary>
        /// Validates the 101_1 peak-to-peak amplitude and, from it, sets the labels and enabled
        /// state of the amplitude option buttons and the RUN button.
        /// </summary>
        private void PtoPAmp101_1_TextChange(object sender, RoutedEventArgs e)
        {
            double PtoPAmp;
            try
            {
                // Any parse failure gives 0, which the range check below treats as invalid.
                PtoPAmp = double.Parse(this.txtBoxPtoPAmp101_1.Text);
            }
            catch
            {
                PtoPAmp = 0.0;
            }
            if (PtoPAmp <= 0)
            {
                PtoPAmp = 0;
            }
            // Unparseable or negative text is rewritten as "0", which re-enters the handler once.
            // Text that parses to the value, such as "4." while "4.5" is typed, is left as it is.
            if (!double.TryParse(this.txtBoxPtoPAmp101_1.Text, out double typed) || typed != PtoPAmp)
            {
                this.txtBoxPtoPAmp101_1.Text = PtoPAmp.ToString();
            }
            // Same guard against elements that do not exist yet during loading.
            if (this.rbtn1_101_1_amp == null)
            {
                return;
            }
            // Valid amplitudes are greater than 0 and at most 10 mV.
            if (PtoPAmp > 0 && PtoPAmp <= 10)
            {
                // The labels show the amplitude and its 1/2, 1/5 and 1/10 fractions: 4 gives
                // "4mV", "2mV", "0.8mV" and "0.4mV". rbtn1_101_1_amp2 is enabled with them but its
                // label is left as it is.
                this.rbtn1_101_1_amp.Content = String.Format("{0:0.##}", PtoPAmp) + "mV";
                this.rbtn1_101_1_amp05.Content = String.Format("{0:0.##}", (PtoPAmp / 2)) + "mV";
                this.rbtn1_101_1_amp02.Content = String.Format("{0:0.##}", (PtoPAmp / 5)) + "mV";
                this.rbtn1_101_1_amp01.Content = String.Format("{0:0.##}", (PtoPAmp / 10)) + "mV";
                this.rbtn1_101_1_amp.IsEnabled = true;
                this.rbtn1_101_1_amp05.IsEnabled = true;
                this.rbtn1_101_1_amp02.IsEnabled = true;
                this.rbtn1_101_1_amp01.IsEnabled = true;
                this.rbtn1_101_1_amp2.IsEnabled = true;
                // In this branch the RUN button is only switched on, and only while rbtn1_101_1 is
                // checked; it is not switched off here.
                if (this.rbtn1_101_1.IsChecked == true)
                {
                    this.btnRUN_1_101_1.IsEnabled = true;
                }
            }
            else
            {
                // Only values above 10 show the message; 0 silently resets the labels. The
                // out-of-range text stays in the box.
                if (PtoPAmp > 10)
                {
                    System.Windows.MessageBox.Show("> 10 mV!", "Value Overflow", MessageBoxButton.OK);
                }
                this.rbtn1_101_1_amp.Content = "0mV";
                this.rbtn1_101_1_amp05.Content = "0mV";
                this.rbtn1_101_1_amp02.Content = "0mV";
                this.rbtn1_101_1_amp01.Content = "0mV";
                this.rbtn1_101_1_amp.IsEnabled = false;
                this.rbtn1_101_1_amp05.IsEnabled = false;
                this.rbtn1_101_1_amp02.IsEnabled = false;
                this.rbtn1_101_1_amp01.IsEnabled = false;
                this.rbtn1_101_1_amp2.IsEnabled = false;
                this.btnRUN_1_101_1.IsEnabled = false;
            }
        }

        /// <summary>
        /// Same normalise-then-derive steps as for 101_1, but with a 0.08 mV per unit factor and a
        /// 125 upper bound.
        /// </summary>
        private void fullScale101_2_TextChanged(object sender, RoutedEventArgs e)
        {
            int fullValue;
            try
            {
                fullValue = int.Parse(this.txtBoxFullScale101_2.Text);
            }
            catch
            {
                fullValue = 0;
            }
            if (fullValue <= 0)
            {
                fullValue = 0;
            }
            if (this.txtBoxFullScale101_2.Text != fullValue.ToString())
            {
                this.txtBoxFullScale101_2.Text = fullValue.ToString();
            }
            if (this.txtBlk101_2_Vpv == null)
            {
                return;
            }
            // 125 × 0.08 = 10, so the upper bound matches the 10 mV amplitude ceiling; 50 gives
            // "4mV" and 37 gives "2.96mV".
            if (fullValue != 0 && fullValue <= 125)
            {
                this.txtBlk101_2_Vpv.Text = String.Format("{0:0.##}", fullValue * 0.08) + "mV";
                this.btnTEST_1_101_2.IsEnabled = true;
            }
            else
            {
                this.txtBlk101_2_Vpv.Text = "0 mV";
                this.btnTEST_1_101_2.IsEnabled = false;
            }
            // The amplitude uses the same 0.08 factor as the label, so both show the same number
            // when the value is in range.
            this.txtBoxPtoPAmp101_2.Text = String.Format("{0:0.##}", 0.08 * fullValue);
        }

        /// <summary>
        /// Restores the default of 40 when focus leaves an empty 101_2 full-scale box.
        /// </summary>
        private void fullScale101_2_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.txtBoxFullScale101_2.Text == "")
                this.txtBoxFullScale101_2.Text = "40";
        }

        /// <summary>
        /// Copies the chosen waveform's label, followed by ", ", into both summary text blocks. The
        /// null check covers Checked events raised during loading.
        /// </summary>
        private void rbtn1_101_2_WaveChecked(object sender, RoutedEventArgs e)
        {
            if (this.txtBlk101_2_Wave == null)
            {
                return;
            }
            // The sender is compared by reference against the two waveform buttons; any other
            // sender changes nothing.
            if (sender == this.rbtn1_101_2_Triangle)
            {
                this.txtBlk101_2_Wave.Text = rbtn1_101_2_Triangle.Content.ToString() + ", ";
                this.txtBlk101_2_Wave_2.Text = rbtn1_101_2_Triangle.Content.ToString() + ", ";
            }
            else if (sender == this.rbtn1_101_2_Sine)
            {
                this.txtBlk101_2_Wave.Text = rbtn1_101_2_Sine.Content.ToString() + ", ";
                this.txtBlk101_2_Wave_2.Text = rbtn1_101_2_Sine.Content.ToString() + ", ";
            }
        }

        /// <summary>
        /// Amplitude check for 101_2 with the same parse, clamp and 10 mV ceiling as 101_1, but
        /// only one label and the RUN button depend on it.
        /// </summary>
        private void PtoPAmp101_2_TextChange(object sender, RoutedEventArgs e)
        {
            double PtoPAmp;
            try
            {
                PtoPAmp = double.Parse(this.txtBoxPtoPAmp101_2.Text);
            }
            catch
            {
                PtoPAmp = 0.0;
            }
            if (PtoPAmp <= 0)
            {
                PtoPAmp = 0;
            }
            // Rewrites the box only when the text does not parse to the clamped value, so partial
            // input such as "4." is kept while typing.
            if (!double.TryParse(this.txtBoxPtoPAmp101_2.Text, out double typed) || typed != PtoPAmp)
            {
                this.txtBoxPtoPAmp101_2.Text = PtoPAmp.ToString();
            }
            // Guards against the label not existing yet during loading.
            if (this.txtBlk101_2_Vpv_2 == null)
            {
                return;
            }
            if (PtoPAmp > 0 && PtoPAmp <= 10)
            {
                this.txtBlk101_2_Vpv_2.Text = String.Format("{0:0.##}", PtoPAmp) + "mV";
                // The RUN button is enabled only while rbtn1_101_2 is checked; this branch never
                // disables it.
                if (this.rbtn1_101_2.IsChecked == true)
                {
                    this.btnRUN_1_101_2.IsEnabled = true;
                }
            }
            else
            {
                // A message appears only for values above 10; zero or unparseable input just
                // resets the label and disables RUN.
                if (PtoPAmp > 10)
                {
                    System.Windows.MessageBox.Show("> 10 mV!", "Value Overflow", MessageBoxButton.OK);
                }
                this.txtBlk101_2_Vpv_2.Text = "0mV";
                this.btnRUN_1_101_2.IsEnabled = false;
            }
        }

        /// <summary>
        /// Same as the 101_2 full-scale handler, with one difference: values above 125 also show an
        /// overflow message.
        /// </summary>
        private void fullScale101_3_TextChanged(object sender, RoutedEventArgs e)
        {
            int fullValue;
            try
            {
                fullValue = int.Parse(this.txtBoxFullScale101_3.Text);
            }
            catch
            {
                fullValue = 0;
            }
            if (fullValue <= 0)
            {
                fullValue = 0;
            }
            if (this.txtBoxFullScale101_3.Text != fullValue.ToString())
            {
                this.txtBoxFullScale101_3.Text = fullValue.ToString();
            }
            if (this.txtBlk101_3_Vpv == null)
            {
                return;
            }
            // Valid range is 1 to 125; 125 × 0.08 gives the 10 mV maximum.
            if (fullValue != 0 && fullValue <= 125)
            {
                this.txtBlk101_3_Vpv.Text = String.Format("{0:0.##}", fullValue * 0.08) + "mV";
                this.btnTEST_1_101_3.IsEnabled = true;
            }
            else
            {
                // The message names millimetres because this box holds a full-scale size; 0 and
                // bad input stay silent.
                if (fullValue > 125)
                {
                    System.Windows.MessageBox.Show("> 125 mm!", "Value Overflow", MessageBoxButton.OK);
                }
                this.txtBlk101_3_Vpv.Text = "0 mV";
                this.btnTEST_1_101_3.IsEnabled = false;
            }
            // Written even when out of range: 150 gives "12", which the amplitude check then
            // rejects as above 10.
            this.txtBoxPtoPAmp101_3.Text = String.Format("{0:0.##}", 0.08 * fullValue);
        }

        /// <summary>
        /// Restores the default of 40 when focus leaves an empty 101_3 full-scale box.
        /// </summary>
        private void fullScale101_3_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.txtBoxFullScale101_3.Text == "") 
                this.txtBoxFullScale101_3.Text = "40";
        }

        /// <summary>
        /// Amplitude check for 101_3, identical in rules to the 101_2 version: valid range above 0
        /// up to 10 mV, RUN enabled only while rbtn1_101_3 is checked.
        /// </summary>
        private void PtoPAmp101_3_TextChange(object sender, RoutedEventArgs e)
        {
            double PtoPAmp;
            try
            {
                PtoPAmp = double.Parse(this.txtBoxPtoPAmp101_3.Text);
            }
            catch
            {
                PtoPAmp = 0.0;
            }
            if (PtoPAmp <= 0)
            {
                PtoPAmp = 0;
            }
            if (!double.TryParse(this.txtBoxPtoPAmp101_3.Text, out double typed) || typed != PtoPAmp)
            {
                this.txtBoxPtoPAmp101_3.Text = PtoPAmp.ToString();
            }
            if (this.txtBlk101_3_Vpv_2 == null)
            {
                return;
            }
            if (PtoPAmp > 0 && PtoPAmp <= 10)
            {
                this.txtBlk101_3_Vpv_2.Text = String.Format("{0:0.##}", PtoPAmp) + "mV";
                if (this.rbtn1_101_3.IsChecked == true)
                {
                    this.btnRUN_1_101_3.IsEnabled = true;
                }
            }
            else
            {
                if (PtoPAmp > 10)
                {
                    System.Windows.MessageBox.Show("> 10 mV!", "Value Overflow", MessageBoxButton.OK);
                }
                this.txtBlk101_3_Vpv_2.Text = "0mV";
                this.btnRUN_1_101_3.IsEnabled = false;
            }
        }

        /// <summary>
        /// Choosing the reference option clears both DC offset options, so the three act as one
        /// choice across separate button groups.
        /// </summary>
        private void rbtn101_3_Vref_Check(object sender, RoutedEventArgs e)
        {
            // The null check skips the clearing during loading, before the DC buttons exist.
            if (this.rbtn1_101_3DC300mv != null)
            {
                this.rbtn1_101_3DC300mv.IsChecked = false;
                this.rbtn1_101_3DCNeg300mv.IsChecked = false;
            }
        }

        /// <summary>
        /// Choosing either DC option clears the reference option; this handler has no null guard,
        /// so it relies on rbtn1_101_3Default already existing when it runs.
        /// </summary>
        private void rbtn101_3_Vref_Uncheck(object sender, RoutedEventArgs e)
        {
            this.rbtn1_101_3Default.IsChecked = false;
        }

        /// <summary>
        /// Choosing the 5 Hz option clears the 0.67 Hz and 40 Hz options, which sit in another
        /// group.
        /// </summary>
        private void cbtn101_8A1_5Hz_Check(object sender, RoutedEventArgs e)
        {
            if (this.rbtn1_101_8A1_dot67Hz != null)
            {
                this.rbtn1_101_8A1_dot67Hz.IsChecked = false;
                this.rbtn1_101_8A1_40Hz.IsChecked = false;
            }
        }

        /// <summary>
        /// Reverse direction: either other frequency clears the 5 Hz option.
        /// </summary>
        private void cbtn101_8A1_Non5Hz_Check(object sender, RoutedEventArgs e)
        {
            this.rbtn1_101_8A1_ref5Hz.IsChecked = false;
        }

        /// <summary>
        /// When focus leaves the box, normalises the duration to 1 to 3 with one decimal place.
        /// </summary>
        private void duration101_11_LostFocus(object sender, RoutedEventArgs e)
        {
            float duration;
            try
            {
                // Unparseable text falls back to 3.0, the same default used for out-of-range
                // values.
                duration = float.Parse(this.txt_duration_201_12_1_101_11.Text);
            }
            catch
            {
                duration = 3.0f;
            }
            // Values below 1 or above 3 are replaced by 3, not clamped to the nearer end: 0.5
            // becomes 3.
            if (duration < 1.0f || duration > 3.0f)
            {
                duration = 3.0f;
            }

            // Truncates rather than rounds to one decimal: 2.37 becomes 23.7, then 23, then 2.3;
            // 3.0 is written back as "3".
            duration = (int)(duration * 10) / 10.0f;
            this.txt_duration_201_12_1_101_11.Text = duration.ToString();
        }

        /// <summary>
        /// A button in the first pacing-amplitude row clears every button in the second row (the
        /// names with an underscore before the number), joining both rows into one choice.
        /// </summary>
        private void rbtn101_13_PacingAmpRow1(object sender, RoutedEventArgs e)
        {
            if (this.rbtn1_101_13_PacingAmp_2 != null)
            {
                this.rbtn1_101_13_PacingAmp_2.IsChecked = false;
                this.rbtn1_101_13_PacingAmp_100.IsChecked = false;
                this.rbtn1_101_13_PacingAmp_300.IsChecked = false;
                this.rbtn1_101_13_PacingAmp_500.IsChecked = false;
                this.rbtn1_101_13_PacingAmp_700.IsChecked = false;
            }
        }

        /// <summary>
        /// Mirror of the first-row handler: a button in the second row clears every first-row
        /// button; this one has no null guard.
        /// </summary>
        private void rbtn101_13_PacingAmpRow2(object sender, RoutedEventArgs e)
        {
            this.rbtn1_101_13_PacingAmp2.IsChecked = false;
            this.rbtn1_101_13_PacingAmp100.IsChecked = false;
            this.rbtn1_101_13_PacingAmp300.IsChecked = false;
            this.rbtn1_101_13_PacingAmp500.IsChecked = false;
            this.rbtn1_101_13_PacingAmp700.IsChecked = false;
        }

        /// <summary>
        /// A first-row steps option clears the two second-row options (150 and 250).
        /// </summary>
        private void rbtn101_13_StepsRow1(object sender, RoutedEventArgs e)
        {
            if (this.rbtn1_101_13Dougle150 != null)
            {
                this.rbtn1_101_13Dougle150.IsChecked = false;
                this.rbtn1_101_13Dougle250.IsChecked = false;
            }
        }

        /// <summary>
        /// A second-row steps option clears the two first-row options.
        /// </summary>
        private void rbtn101_13_StepsRow2(object sender, RoutedEventArgs e)
        {
            this.rbtn1_101_13Amp1.IsChecked = false;
            this.rbtn1_101_13Amp0.IsChecked = false;
        }

        /// <summary>
        /// A first-row QRS option clears the single second-row option, QRS40.
        /// </summary>
        private void rbtn101_14_QRSRow1(object sender, RoutedEventArgs e)
        {
            if (this.rbtn1_101_14QRS40 != null)
            {
                this.rbtn1_101_14QRS40.IsChecked = false;
            }
        }

        /// <summary>
        /// Choosing QRS40 clears the three first-row options.
        /// </summary>
        private void rbtn101_14_QRSRow2(object sender, RoutedEventArgs e)
        {
            this.rbtn1_101_14QRS70.IsChecked = false;
            this.rbtn1_101_14QRS100.IsChecked = false;
            this.rbtn1_101_14QRS120.IsChecked = false;
        }

        /// <summary>
        /// Same normalise-then-derive steps as for 101_1 with a 0.1 factor and a 1 to 100 range,
        /// applied to section 101_16.
        /// </summary>
        private void fullScale101_16_TextChanged(object sender, RoutedEventArgs e)
        {
            int fullValue;
            try
            {
                fullValue = int.Parse(this.txtBoxFullScale101_16.Text);
            }
            catch
            {
                fullValue = 0;
            }
            if (fullValue <= 0)
            {
                fullValue = 0;
            }
            if (this.txtBoxFullScale101_16.Text != fullValue.ToString())
            {
                this.txtBoxFullScale101_16.Text = fullValue.ToString();
            }
            if (this.txtBlk101_16_Vpv == null)
            {
                return;
            }
            // 100 × 0.1 = 10, so the upper bound matches the 10 mV amplitude ceiling; 40 gives
            // "4mV".
            if (fullValue != 0 && fullValue <= 100)
            {
                this.txtBlk101_16_Vpv.Text = String.Format("{0:0.##}", fullValue * 0.1) + "mV";
                this.btnTEST_1_101_16.IsEnabled = true;
            }
            else
            {
                this.txtBlk101_16_Vpv.Text = "0 mV";
                this.btnTEST_1_101_16.IsEnabled = false;
            }
            // The second label always mirrors the first, including the "0 mV" text for invalid
            // input.
            this.txtBlk101_16_Vpv_2.Text = this.txtBlk101_16_Vpv.Text;
            this.txtBoxPtoPAmp101_16.Text = String.Format("{0:0.##}", 0.1 * fullValue);
        }

        /// <summary>
        /// Restores the default of 40 when focus leaves an empty 101_16 full-scale box.
        /// </summary>
        private void fullScale101_16_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.txtBoxFullScale101_16.Text == "") 
                this.txtBoxFullScale101_16.Text = "40";
        }

    }
}
