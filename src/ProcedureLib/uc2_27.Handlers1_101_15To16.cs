/*
 * Event handlers for a WPF user control that keep the inputs of two parameter groups consistent: a
 * waveform group (wave shape, frequency, peak-to-peak amplitude) and a heart-rate group (adult or
 * neonatal/paediatric choice, minimum and maximum BPM, lower- and upper-limit options). Each
 * handler reads the text or check state of named controls, resets or clamps the number entered,
 * writes the normalised value back, and then updates summary text blocks, radio-button labels,
 * which options are enabled, and whether the matching run button can be pressed. Several handlers
 * test a control for null first, because WPF can raise Checked or TextChanged events during
 * InitializeComponent, before fields for elements later in the XAML are assigned. The upper-limit
 * logic runs in two stages: the patient-type refresh resets the QRS choices and panel visibility,
 * then calls the extra-value refresh, which reads that visibility to decide what to enable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Threading;

namespace ProcedureLib
{
    /// <summary>
    /// uc2_27.xaml 的互動邏輯
    /// </summary>
    public partial class uc2_27 : UserControl
    {
        /// <summary>
        /// Copies the content of whichever wave radio button raised the event into both summary
        /// text blocks, followed by ", " so the frequency text can follow it. A sender other than
        /// these two buttons leaves the summaries unchanged.
        /// </summary>
        private void rbtn1_101_16_WaveChecked(object sender, RoutedEventArgs e)
        {
            // Returns early while the summary block is not yet created, as when a button checked
            // in XAML raises Checked during loading.
            if (txtBlk101_16_Wave == null)
                return;

            if (sender == rbtn1_101_16_Triangle) {

                txtBlk101_16_Wave.Text = rbtn1_101_16_Triangle.Content.ToString() + ", ";
                txtBlk101_16_Wave_2.Text = rbtn1_101_16_Triangle.Content.ToString() + ", ";
            }
            else if (sender == rbtn1_101_16_Sine) {

                txtBlk101_16_Wave.Text = rbtn1_101_16_Sine.Content.ToString() + ", ";
                txtBlk101_16_Wave_2.Text = rbtn1_101_16_Sine.Content.ToString() + ", ";
            }
        }
        /// <summary>
        /// Runs on every edit. It turns the text into a non-negative integer, writes that back, and
        /// mirrors it into both frequency summaries. Example: "abc" fails to parse, becomes 0, the
        /// box is rewritten to "0", and the summaries show "0Hz, ". "25" gives "25Hz, ". "50" stays
        /// 50 in the box, but the summaries show "0Hz, " because only 1 to 40 is displayed.
        /// Out-of-range values are rejected on focus loss.
        /// </summary>
        private void txtBox101_16_Freq_TextChanged(object sender, RoutedEventArgs e)
        {

            int iF;

            try {
                iF = int.Parse(txtBox101_16_Freq.Text);
            }
            catch {

                iF = 0;
            }

            if (iF<=0) {
                iF = 0;
            }

            // Writes back only when the text differs. Setting Text raises TextChanged again, and
            // the second pass finds matching text and stops. This also trims input such as "007"
            // to "7".
            if (txtBox101_16_Freq.Text!= iF.ToString()) {
                txtBox101_16_Freq.Text = iF.ToString();
            }
            

            // The box is normalised before this check, so input is cleaned even when the summary
            // blocks do not exist yet.
            if (txtBlk101_16_Freq == null)
                return;

            if (iF>=1 && iF<=40) {

                txtBlk101_16_Freq.Text = iF.ToString() + "Hz, ";
                txtBlk101_16_Freq_2.Text = iF.ToString() + "Hz, ";
            }
            else {

                txtBlk101_16_Freq.Text = "0Hz, ";
                txtBlk101_16_Freq_2.Text = "0Hz, ";
            }

        }
        /// <summary>
        /// On leaving the frequency box, any value outside 1 to 40 shows a warning and resets the
        /// box to "10". This includes unparseable text, which counts as 0. The reset raises
        /// TextChanged, which then sets the summaries to "10Hz, ".
        /// </summary>
        private void txtBox101_16_Freq_LostFocus(object sender, RoutedEventArgs e)
        {
            int iF;

            try {
                iF = int.Parse(txtBox101_16_Freq.Text);
            }
            catch {

                iF = 0;
            }

            if (iF <= 0) {
                iF = 0;
            }

            if (iF<1 || iF>40) {

                MessageBox.Show("< 1 || > 40", "Value Overflow");
                txtBox101_16_Freq.Text = "10";
            }
        }
        /// <summary>
        /// Parses the amplitude with double.Parse, which follows the current culture's decimal
        /// separator. Unparseable or negative input falls back to 0.0.
        /// </summary>
        private void PtoPAmp101_16_TextChange(object sender, RoutedEventArgs e)
        {
            double iA;

            try {
                iA = double.Parse(txtBoxPtoPAmp101_16.Text);
            }
            catch {

                iA = 0.0;
            }

            if (iA <= 0.0) {
                iA = 0.0;
            }

            // Unparseable or negative text becomes "0". Text that parses to the value, such as
            // "1." or "0.50" while a decimal is typed, is left as it is.
            if (!double.TryParse(txtBoxPtoPAmp101_16.Text, out double typed) || typed != iA) {
                txtBoxPtoPAmp101_16.Text = iA.ToString();
            }

            if (txtBlk101_16_Vpv_2 == null)
                return;

            // The summary shows at most two decimals, e.g. 1.234 gives "1.23mV" and 3 gives "3mV".
            // Zero or empty input disables the run button without a message. A value above 10
            // shows a warning on each edit, and the typed text stays in the box.
            if (iA > 0.0 && iA<=10.0) {

                txtBlk101_16_Vpv_2.Text= string.Format("{0:0.##}", iA)  + "mV";

                // The run button is only enabled here when its procedure radio button is checked.
                // Otherwise its state is left as it was.
                if (rbtn1_101_16.IsChecked == true)
                    btnRUN_1_101_16.IsEnabled = true;
            }
            else {

                if (iA>10.0) {

                    MessageBox.Show("> 10 mV!", "Value Overflow");
                }

                txtBlk101_16_Vpv_2.Text = "0mV";
                btnRUN_1_101_16.IsEnabled = false;
            }

        }
        /// <summary>
        /// Adult selection. It sets the localized hint, and in the lower and upper groups moves a
        /// checked QRS 40 or 80 onto 70 and disables 40 and 80. In the A group it moves 250 BPM to
        /// 200, QRS 40 to 70 and 80 to 100, and disables 250, 40 and 80. It then relabels the
        /// upper-limit option using (MAX + 300) / 2. Each group is guarded by a null check on one
        /// of its buttons, since this can fire during loading.
        /// </summary>
        private void rbtnCheck101_15_Adult(object sender, RoutedEventArgs e)
        {
            //最高心跳次數
            if (txtBoxMaxBPMLeast101_15 != null) {

                // Culture names are compared exactly. Any other UI culture, such as "en-US" or
                // "zh-TW", gets the English text.
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans") {
                    txtBoxMaxBPMLeast101_15.Text = "(成人使用至少200BPM)";
                }
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant") {
                    txtBoxMaxBPMLeast101_15.Text = "(成人使用至少200BPM)";
                }
                else {
                    txtBoxMaxBPMLeast101_15.Text = " 200 BPM for adult use)";
                }
            }


            // Only the first button of each group is null-checked. The other buttons of that group
            // are used without their own check.
            if (rbtn1_101_15L_QRS40!=null) {

                if (rbtn1_101_15L_QRS40.IsChecked == true) {
                    rbtn1_101_15L_QRS40.IsChecked =false;
                    rbtn1_101_15L_QRS70.IsChecked = true;
                }

                rbtn1_101_15L_QRS40.IsEnabled = false;

                if (rbtn1_101_15L_QRS80.IsChecked == true) {
                    rbtn1_101_15L_QRS80.IsChecked = false;
                    rbtn1_101_15L_QRS70.IsChecked = true;
                }

                rbtn1_101_15L_QRS80.IsEnabled = false;

            }

            if (rbtn1_101_15U_QRS40 != null) {
                if (rbtn1_101_15U_QRS40.IsChecked == true) {

                    rbtn1_101_15U_QRS40.IsChecked = false;
                    rbtn1_101_15U_QRS70.IsChecked =true;
                }

                rbtn1_101_15U_QRS40.IsEnabled = false;

                if (rbtn1_101_15U_QRS80.IsChecked == true) {

                    rbtn1_101_15U_QRS80.IsChecked = false;
                    rbtn1_101_15U_QRS70.IsChecked = true;
                }

                rbtn1_101_15U_QRS80.IsEnabled = false;
            }

            if (rbtn1_101_15A_BPM200!=null) {
                rbtn1_101_15A_BPM200.IsEnabled = true;
                if (rbtn1_101_15A_BPM250.IsChecked==true) {
                    rbtn1_101_15A_BPM200.IsChecked = true;
                }
                rbtn1_101_15A_BPM250.IsEnabled = false;

            }

            if (rbtn1_101_15A_QRS70!=null) {
                rbtn1_101_15A_QRS70.IsEnabled = true;
                if (rbtn1_101_15A_QRS40.IsChecked == true) {
                    rbtn1_101_15A_QRS70.IsChecked = true;
                }
                rbtn1_101_15A_QRS40.IsEnabled = false;

                rbtn1_101_15A_QRS100.IsEnabled = true;
                if (rbtn1_101_15A_QRS80.IsChecked == true) {
                    rbtn1_101_15A_QRS100.IsChecked = true;
                }
                rbtn1_101_15A_QRS80.IsEnabled = false;
            }

            // Unparseable max BPM falls back to 200 for the label only; the box is not rewritten
            // here. Example: 220 gives (220 + 300) / 2 = 260. Integer division truncates, so 215
            // gives 257.
            int _tmpMaxBPM;

            try {
                _tmpMaxBPM = int.Parse(txtBoxMaxBPM101_15.Text);
            }
            catch {
                _tmpMaxBPM = 200;
            }

            if (rbtn1_101_15U_BPMNoY!=null) {

                rbtn1_101_15U_BPMNoY.Content = "300BMP";
                rbtn1_101_15U_BPMY.Content = ((_tmpMaxBPM + 300) / 2).ToString() + "BPM([300+MAX]/2)";

            }

        }
        /// <summary>
        /// Selects both adult and neonatal/paediatric use. Unlike the adult handler, it has no null
        /// checks and uses every control directly. It raises max BPM to at least 250 and writes it
        /// back, so 200 becomes 250. It re-enables QRS 40 and 80 in the lower and upper groups
        /// without changing their checks. In the A group it swaps 200 to 250, 70 to 40 and 100 to
        /// 80. The upper option is labelled with (MAX + 350) / 2, so 250 gives 300.
        /// </summary>
        private void rbtnCheck101_15_Both(object sender, RoutedEventArgs e)
        {
            //最高心跳次數
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans") {
                txtBoxMaxBPMLeast101_15.Text = "(成人及婴幼儿使用使用至少250BPM)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant") {
                txtBoxMaxBPMLeast101_15.Text = "(成人及嬰幼兒使用使用至少250BPM)";
            }
            else {
                txtBoxMaxBPMLeast101_15.Text = " 250 BPM for neonatal/paediatric use)";
            }

            int iMAxBpm;
            int iMAxBpmMin;

            iMAxBpmMin = 250;

            try {
                iMAxBpm = int.Parse(txtBoxMaxBPM101_15.Text);
            }
            catch {
                iMAxBpm = iMAxBpmMin;
            }


            // Only a lower bound applies here. The 1000 ceiling is enforced only when the max box
            // loses focus.
            if (iMAxBpm < iMAxBpmMin) {
                iMAxBpm = iMAxBpmMin;
            }

            if (txtBoxMaxBPM101_15.Text != iMAxBpm.ToString()) {
                txtBoxMaxBPM101_15.Text = iMAxBpm.ToString();
            }

            rbtn1_101_15L_QRS40.IsEnabled = true;
            rbtn1_101_15L_QRS80.IsEnabled = true;

            rbtn1_101_15U_QRS40.IsEnabled = true;
            rbtn1_101_15U_QRS80.IsEnabled = true;

            rbtn1_101_15A_BPM250.IsEnabled = true;
            if (rbtn1_101_15A_BPM200.IsChecked==true) {
                rbtn1_101_15A_BPM250.IsChecked = true;

            }
            rbtn1_101_15A_BPM200.IsEnabled = false;

            rbtn1_101_15A_QRS40.IsEnabled = true;
            if (rbtn1_101_15A_QRS70.IsChecked == true) {
                rbtn1_101_15A_QRS40.IsChecked = true;
            }
            rbtn1_101_15A_QRS70.IsEnabled = false;

            rbtn1_101_15A_QRS80.IsEnabled = true;
            if (rbtn1_101_15A_QRS100.IsChecked == true) {
                rbtn1_101_15A_QRS80.IsChecked = true;
            }
            rbtn1_101_15A_QRS100.IsEnabled = false;

            if (rbtn1_101_15U_BPMNoY != null) {

                rbtn1_101_15U_BPMNoY.Content = "350BMP";
                rbtn1_101_15U_BPMY.Content = ((iMAxBpm + 350) / 2).ToString() + "BPM([350+MAX]/2)";

            }
        }
        /// <summary>
        /// Accepts 6 to 30. Anything below 6, above 30, or unparseable resets to 30 and is written
        /// back. Example: 10 labels the options "5BPM(MIN-5)" and "10BPM(MIN)"; the lowest accepted
        /// value, 6, gives MIN-5 of 1.
        /// </summary>
        private void minBPM101_15_LostFocus(object sender, RoutedEventArgs e)
        {

            int iMinBpm;

            try {
                iMinBpm = int.Parse(txtBoxMinBPM101_15.Text);
            }
            catch {
                iMinBpm = 30;
            }

            if (iMinBpm<6) {
                iMinBpm = 30;
            }
            else if (iMinBpm>30) {

                iMinBpm = 30;
            }

            if (txtBoxMinBPM101_15.Text!= iMinBpm.ToString()) {
                txtBoxMinBPM101_15.Text = iMinBpm.ToString();
            }

            if(rbtn1_101_15L_BPMX_5!=null) {

                rbtn1_101_15L_BPMX_5.Content = (iMinBpm-5).ToString() + "BPM(MIN-5)";
                rbtn1_101_15L_BPMX.Content = iMinBpm.ToString() + "BPM(MIN)";

            }

        }
        /// <summary>
        /// The lower bound depends on the Adult radio button: 200 if checked, otherwise 250. Values
        /// below the bound or above 1000 reset to the bound, not to 1000. So adult 1200 becomes
        /// 200, and non-adult 180 becomes 250. The upper-limit label then uses the 300 or 350
        /// formula to match.
        /// </summary>
        private void maxBPM101_15_LostFocus(object sender, RoutedEventArgs e)
        {
            int iMAxBpm;
            int iMAxBpmMin;

            // Read without a null check, so this handler relies on the control tree being fully
            // loaded.
            if (rbtn1_101_15Adult.IsChecked==true) {
                iMAxBpmMin = 200; //成人最高心跳次數至少200
            }
            else{
                iMAxBpmMin = 250; //兒童最高心跳次數至少250
            }

            try {
                iMAxBpm = int.Parse(txtBoxMaxBPM101_15.Text);
            }
            catch {
                iMAxBpm = iMAxBpmMin;
            }

            if (iMAxBpm<iMAxBpmMin) {
                iMAxBpm = iMAxBpmMin;
            }
            else if (iMAxBpm>1000)
            {
                iMAxBpm = iMAxBpmMin;
                
            }

            if (txtBoxMaxBPM101_15.Text != iMAxBpm.ToString()) {
                txtBoxMaxBPM101_15.Text = iMAxBpm.ToString();
            }

            if (rbtn1_101_15U_BPMY != null) {

                if (rbtn1_101_15Adult.IsChecked == true) {
                    rbtn1_101_15U_BPMY.Content = ((iMAxBpm + 300) / 2).ToString() + "BPM([300+MAX]/2)";
                }
                else {
                    rbtn1_101_15U_BPMY.Content = ((iMAxBpm + 350) / 2).ToString() + "BPM([350+MAX]/2)";
                }
            }

        }
        /// <summary>
        /// Enables all four N-group QRS choices. The null check covers calls made while the control
        /// is still loading.
        /// </summary>
        private void rbtnCheck101_15N_AmpDot15(object sender, RoutedEventArgs e)
        {
            if (rbtn1_101_15N_QRS70 != null) {

                rbtn1_101_15N_QRS70.IsEnabled = true;
                rbtn1_101_15N_QRS100.IsEnabled = true;
                rbtn1_101_15N_QRS120.IsEnabled = true;
                rbtn1_101_15N_QRS200.IsEnabled = true;
            }

        }
        /// <summary>
        /// Disables the four N-group QRS choices without changing which one is checked. There is no
        /// null check here.
        /// </summary>
        private void rbtnCheck101_15N_Amp1(object sender, RoutedEventArgs e)
        {
            rbtn1_101_15N_QRS70.IsEnabled = false;
            rbtn1_101_15N_QRS100.IsEnabled = false;
            rbtn1_101_15N_QRS120.IsEnabled = false;
            rbtn1_101_15N_QRS200.IsEnabled = false;
        }
        /// <summary>
        /// This and each following Expanded handler checks the radio button with the same number
        /// suffix, so opening a parameter section also selects that item.
        /// </summary>
        private void ParamSet1_101_1_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_1.IsChecked = true;
        }
        private void ParamSet1_101_2_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_2.IsChecked = true;
        }
        private void ParamSet1_101_3_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_3.IsChecked = true;
        }
        private void ParamSet1_101_5_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_5.IsChecked = true;
        }
        private void ParamSet1_101_6_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_6.IsChecked = true;
        }
        private void ParamSet1_101_7_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_7.IsChecked = true;
        }
        private void ParamSet1_101_8_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_8.IsChecked = true;
        }
        private void ParamSet1_101_9_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_9.IsChecked = true;
        }
        private void ParamSet1_101_11_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_11.IsChecked = true;
        }
        private void ParamSet1_101_12_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_12.IsChecked = true;
        }
        private void ParamSet1_101_13_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_13.IsChecked = true;
        }
        private void ParamSet1_101_14_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_14.IsChecked = true;
        }
        private void ParamSet1_101_15_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_15.IsChecked = true;
        }
        private void ParamSet1_101_16_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_16.IsChecked = true;
        }
        private void ParamSet1_101_17_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn1_101_17.IsChecked = true;
        }
        /// <summary>
        /// The 201_7_9_2_9_101b sections follow the same expand-selects pattern.
        /// </summary>
        private void ParamSet201_7_9_2_9_101b_4_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn201_7_9_2_9_101b_4.IsChecked = true;
        }
        private void ParamSet201_7_9_2_9_101b_5_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn201_7_9_2_9_101b_5.IsChecked = true;
        }
        private void ParamSet201_7_9_2_9_101b_6_Expanded(object sender, RoutedEventArgs e)
        {
            rbtn201_7_9_2_9_101b_6.IsChecked = true;
        }

        //////////////////////1$101$15
        /////////下限
        private void chk_201_12_1_101_15_low_limit_changed()
        {

            // Rebuilds the lower-limit state from scratch on every call. Everything is disabled
            // and 120 is forced checked. Each ticked patient checkbox then re-enables its choices:
            // adult gives 70 and 120, neonatal gives 40 and 120. Because the check is reset to 120
            // each time, an earlier pick of 40 or 70 is lost whenever either checkbox toggles.
            rbtn1_101_15L_QRS40.IsEnabled = false;
            rbtn1_101_15L_QRS70.IsEnabled = false;
            rbtn1_101_15L_QRS120.IsEnabled = false;

            rbtn1_101_15L_QRS40.IsChecked = false;
            rbtn1_101_15L_QRS70.IsChecked = false;
            rbtn1_101_15L_QRS120.IsChecked = true;

            bool bcheck = false;

            if (chk_201_12_1_101_15_low_limit_adult.IsChecked == true)
            {

                rbtn1_101_15L_QRS70.IsEnabled = true;
                rbtn1_101_15L_QRS120.IsEnabled = true;

                bcheck = true;
            }

            if (chk_201_12_1_101_15_low_limit_Neonatal.IsChecked == true)
            {

                rbtn1_101_15L_QRS40.IsEnabled = true;

                rbtn1_101_15L_QRS120.IsEnabled = true;

                bcheck = true;
            }

            // Running is allowed only while at least one patient checkbox is ticked.
            if (bcheck == true)
            {
                btnRUN_1_101_15L.IsEnabled = true;
            }
            else
            {
                btnRUN_1_101_15L.IsEnabled = false;
            }


        }
        /// <summary>
        /// All four checkbox handlers call the same refresh, so ticking and unticking both rebuild
        /// the full state.
        /// </summary>
        private void chk_201_12_1_101_15_low_limit_adult_Checked(object sender, RoutedEventArgs e)
        {
            chk_201_12_1_101_15_low_limit_changed();
        }
        private void chk_201_12_1_101_15_low_limit_adult_Unchecked(object sender, RoutedEventArgs e)
        {
            chk_201_12_1_101_15_low_limit_changed();
        }
        private void chk_201_12_1_101_15_low_limit_Neonatal_Checked(object sender, RoutedEventArgs e)
        {
            chk_201_12_1_101_15_low_limit_changed();
        }
        private void chk_201_12_1_101_15_low_limit_Neonatal_Unchecked(object sender, RoutedEventArgs e)
        {
            chk_201_12_1_101_15_low_limit_changed();
        }
        /////////上限，項目
        private void rad_201_12_1_101_15_upper_limit_change()
        {
            // Resets the upper QRS choice to 120, strips dots from the BPM input, and hides both
            // patient panels. It then shows the panel for the chosen type and enables that type's
            // QRS choices. The run button follows whether the input passes general.IsNumeric, but
            // is switched on regardless when the plain 300 (adult) or 350 (neonatal) option is
            // checked.
            if (rbtn1_101_15U_QRS40 != null)
            {

                rbtn1_101_15U_QRS40.IsEnabled = false;
                rbtn1_101_15U_QRS70.IsEnabled = false;
                rbtn1_101_15U_QRS120.IsEnabled = false;

                rbtn1_101_15U_QRS40.IsChecked = false;
                rbtn1_101_15U_QRS70.IsChecked = false;
                rbtn1_101_15U_QRS120.IsChecked = true;

                // Removing "." joins the digits rather than rounding, so "12.5" becomes "125".
                txt_1_101_15U_Input_BPM.Text = txt_1_101_15U_Input_BPM.Text.ToString().Replace(".", "");

                // Both panels are hidden first because the refresh called at the end decides which
                // patient type is active solely from panel Visibility.
                panel_adult_101_15_U.Visibility = Visibility.Hidden; //隱藏
                panel_Neonatal_101_15_U.Visibility = Visibility.Hidden; //隱藏



                if (rbtn1_101_15U_Adult.IsChecked == true)
                {

                    rbtn1_101_15U_QRS70.IsEnabled = true;

                    rbtn1_101_15U_QRS120.IsEnabled = true;

                    general.IsNumeric(txt_1_101_15U_Input_BPM.Text.ToString());
                    panel_adult_101_15_U.Visibility = Visibility.Visible; //顯示

                    if (general.IsNumeric(txt_1_101_15U_Input_BPM.Text.ToString()) == false)
                    {
                        btnRUN_1_101_15U.IsEnabled = false;

                    }
                    else
                    {
                        btnRUN_1_101_15U.IsEnabled = true;

                    }

                    if (rbtn1_101_15U_adult_300.IsChecked == true)
                    {
                        btnRUN_1_101_15U.IsEnabled = true;
                    }

                }

                if (rbtn1_101_15U_Neonatal.IsChecked == true)
                {
                    panel_Neonatal_101_15_U.Visibility = Visibility.Visible; //顯示

                    rbtn1_101_15U_QRS40.IsEnabled = true;

                    rbtn1_101_15U_QRS120.IsEnabled = true;

                    general.IsNumeric(txt_1_101_15U_Input_BPM.Text.ToString());

                    if (general.IsNumeric(txt_1_101_15U_Input_BPM.Text.ToString()) == false)
                    {
                        btnRUN_1_101_15U.IsEnabled = false;
                    }
                    else
                    {
                        btnRUN_1_101_15U.IsEnabled = true;
                    }

                    if (rbtn1_101_15U_Neonatal_350.IsChecked == true)
                    {
                        btnRUN_1_101_15U.IsEnabled = true;
                    }
                }

                // Must come after the visibility changes above, since the called refresh reads
                // them.
                rbtn1_101_15U_adult_Neonatal_300x_350x_change();
            }
        }
        private void rbtn1_101_15U_Adult_Checked(object sender, RoutedEventArgs e)
        {

            rad_201_12_1_101_15_upper_limit_change();
            
        }
        private void rbtn1_101_15U_Neonatal_Checked(object sender, RoutedEventArgs e)
        {
            rad_201_12_1_101_15_upper_limit_change();
        }
        /// <summary>
        /// Non-numeric input is cleared, the run button is disabled, and the method returns early.
        /// Numeric input enables the button and then reruns the whole upper-limit refresh, which
        /// may change the button again and strips any dots from the text.
        /// </summary>
        private void txt_1_101_15U_Input_BPM_LostFocus(object sender, RoutedEventArgs e)
        {

            if (general.IsNumeric(txt_1_101_15U_Input_BPM.Text.ToString()) == false)
            {               
                txt_1_101_15U_Input_BPM.Text = "";          
                btnRUN_1_101_15U.IsEnabled = false;
                return;
            }

            btnRUN_1_101_15U.IsEnabled = true;

            if (rbtn1_101_15U_adult_300.IsChecked == true)
            {
                btnRUN_1_101_15U.IsEnabled = true;
            }

            if (rbtn1_101_15U_Neonatal_350.IsChecked == true)
            {
                btnRUN_1_101_15U.IsEnabled = true;
            }
            rad_201_12_1_101_15_upper_limit_change();
        }

        /////上限，是否追加300x
        private void rbtn1_101_15U_adult_Neonatal_300x_350x_change()
        {
            // Both entry panels start disabled and are enabled only when the visible patient
            // panel's "x" option is checked. In that case the run button depends on the numeric
            // test, with the plain 300 or 350 option overriding it to enabled. If "x" is not
            // checked, the input is cleared and running is allowed.
            if (rbtn1_101_15U_Neonatal_350x != null)
            {
                panel_1_101_15U_x_enter01.IsEnabled = false;
                panel_1_101_15U_x_enter02.IsEnabled = false;

                if (panel_adult_101_15_U.Visibility == Visibility.Visible) //成人用顯示，代表上限選成人用
                {
                    if (rbtn1_101_15U_adult_300x.IsChecked == true)
                    {
                        panel_1_101_15U_x_enter01.IsEnabled = true;
                        panel_1_101_15U_x_enter02.IsEnabled = true;

                        if (general.IsNumeric(txt_1_101_15U_Input_BPM.Text.ToString()) == false)
                        {

                            btnRUN_1_101_15U.IsEnabled = false;
                        }
                        else
                        {
                            btnRUN_1_101_15U.IsEnabled = true;
                        }

                        if (rbtn1_101_15U_adult_300.IsChecked == true)
                        {
                            btnRUN_1_101_15U.IsEnabled = true;
                        }
                    }
                    else
                    {
                        // Clearing the text raises TextChanged synchronously, and that handler may
                        // disable the run button. Enabling it on the next line ensures it ends up
                        // enabled.
                        txt_1_101_15U_Input_BPM.Text = "";
                        btnRUN_1_101_15U.IsEnabled = true;
                    }
                }

                if (panel_Neonatal_101_15_U.Visibility == Visibility.Visible) //嬰兒用顯示，代表上限選嬰兒用
                {
                    if (rbtn1_101_15U_Neonatal_350x.IsChecked == true)
                    {

                        panel_1_101_15U_x_enter01.IsEnabled = true;
                        panel_1_101_15U_x_enter02.IsEnabled = true;

                        if (general.IsNumeric(txt_1_101_15U_Input_BPM.Text.ToString()) == false)
                        {

                            btnRUN_1_101_15U.IsEnabled = false;
                        }
                        else
                        {
                            btnRUN_1_101_15U.IsEnabled = true;
                        }

                        if (rbtn1_101_15U_Neonatal_350.IsChecked == true)
                        {
                            btnRUN_1_101_15U.IsEnabled = true;
                            return;
                        }
                    }
                    else
                    {
                        // Same order as the adult branch: the button is enabled after clearing, so
                        // the TextChanged handler cannot leave it disabled.
                        txt_1_101_15U_Input_BPM.Text = "";
                        btnRUN_1_101_15U.IsEnabled = true;
                    }
                }

            }
        }
        /// <summary>
        /// All six option handlers call the same refresh. The 300x and 350x buttons refresh on both
        /// Checked and Unchecked; the plain 300 and 350 buttons only on Checked.
        /// </summary>
        private void rbtn1_101_15U_adult_300x_Checked(object sender, RoutedEventArgs e)
        {
            rbtn1_101_15U_adult_Neonatal_300x_350x_change();
        }
        private void rbtn1_101_15U_Neonatal_350x_Checked(object sender, RoutedEventArgs e)
        {
            rbtn1_101_15U_adult_Neonatal_300x_350x_change();
        }
        private void rbtn1_101_15U_adult_300x_Unchecked(object sender, RoutedEventArgs e)
        {
            rbtn1_101_15U_adult_Neonatal_300x_350x_change();
        }
        private void rbtn1_101_15U_Neonatal_350x_Unchecked(object sender, RoutedEventArgs e)
        {
            rbtn1_101_15U_adult_Neonatal_300x_350x_change();
        }
        private void rbtn1_101_15U_adult_300_Checked(object sender, RoutedEventArgs e)
        {
            rbtn1_101_15U_adult_Neonatal_300x_350x_change();
        }
        private void rbtn1_101_15U_Neonatal_350_Checked(object sender, RoutedEventArgs e)
        {
            rbtn1_101_15U_adult_Neonatal_300x_350x_change();
        }
        /// <summary>
        /// Gates the run button only on the numeric test, without the 300/350 override. Typing
        /// non-numeric text therefore disables running even with a plain option checked, until an
        /// option change or focus loss runs a refresh again.
        /// </summary>
        private void txt_1_101_15U_Input_BPM_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (general.IsNumeric(txt_1_101_15U_Input_BPM.Text.ToString()) == false)
            {
                btnRUN_1_101_15U.IsEnabled = false;
                return;
            }

            btnRUN_1_101_15U.IsEnabled = true;
        }
    }
}
