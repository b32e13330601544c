/*
 * Code-behind for a WPF user control where the user picks one of several procedure sections, sets
 * that section's parameters with radio buttons and checkboxes, and starts a run or reference
 * action. Checking a section radio button expands its parameter expander and enables its run
 * buttons. Expanding an expander checks the matching radio, so the two stay in step. Run and
 * reference buttons are told apart by their Name and raise OnRunTrigger or OnRefTrigger with a
 * RUN_2_47_E value. The public Get… methods turn the current check states into numbers, LEAD_E
 * leads or OPT_2_47_4_102_E options.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ProcedureLib
{
    /// <summary>
    /// uc2_47.xaml 的互動邏輯
    /// </summary>
    public partial class uc2_47 : UserControl
    {
        /// <summary>
        /// Both events share this signature, and their only payload is the RUN_2_47_E value.
        /// Parameter values are not passed along; they are available through the public getters
        /// below.
        /// </summary>
        public delegate void RunTrigger2_47(RUN_2_47_E rule);
        /// <summary>
        /// Raised by btnRun_Click, which invokes it directly. A handler must be attached before any
        /// run button is clicked, because invoking an event with no subscribers throws
        /// NullReferenceException.
        /// </summary>
        public event RunTrigger2_47 OnRunTrigger;
        /// <summary>
        /// Raised by btnRef_Click under the same precondition. A section's run and reference
        /// buttons send the same RUN_2_47_E value, so subscribers can tell them apart only by which
        /// event fired.
        /// </summary>
        public event RunTrigger2_47 OnRefTrigger;

        public uc2_47()
        {
            InitializeComponent();

            // The figures are swapped for their _YY variants, and image_108A_2 is collapsed, only
            // when the culture name is exactly zh-Hans. Any other culture keeps the images defined
            // in XAML.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                image_108A_1.Source = new BitmapImage(new Uri("figure/Fig2_47_4_108A_1_YY.png", UriKind.Relative));
                image_108A_2.Visibility = Visibility.Collapsed;
                image_109.Source = new BitmapImage(new Uri("figure/Fig2_47_4_109_YY.png", UriKind.Relative));
                image_112.Source = new BitmapImage(new Uri("figure/Fig2_47_4_112_YY.png", UriKind.Relative));
            }
        }
        /// <summary>
        /// Returns 300 or -300 when the matching button is checked. When neither is checked it
        /// falls back to 0, so the zero choice needs no test of its own. The _D variant follows the
        /// same rule with its own buttons.
        /// </summary>
        public int Get4_101DCOffset() { return ((rbtn4_101DC300mv.IsChecked == true) ? 300 : ((rbtn4_101DCNeg300mv.IsChecked == true) ? -300 : 0)); }
        public int Get4_101_D_DCOffset() { return ((rbtn4_101_D_DC300mv.IsChecked == true) ? 300 : ((rbtn4_101_D_DCNeg300mv.IsChecked == true) ? -300 : 0)); }
        /// <summary>
        /// Tests 0.5, 1 and 2 in that order. Any other state, including none checked, gives 6. The
        /// _D variant below has the same first three values but falls back to 10.
        /// </summary>
        public double Get4_101Amplitude() { return ((rbtn4_101AM05mv.IsChecked == true) ? 0.5 : ((rbtn4_101AM1mv.IsChecked == true) ? 1 : ((rbtn4_101AM2mv.IsChecked == true) ? 2 : 6))); }
        public double Get4_101_D_Amplitude() { return ((rbtn4_101_D_AM05mv.IsChecked == true) ? 0.5 : ((rbtn4_101_D_AM1mv.IsChecked == true) ? 1 : ((rbtn4_101_D_AM2mv.IsChecked == true) ? 2 : 10))); }

        /// <summary>
        /// Returns the first checked button in the order RA, LA, LL, V1 to V6, and RL when none of
        /// those is checked. The order matters only if more than one is checked.
        /// </summary>
        public LEAD_E Get4_101Lead() { return ((rbtn4_101RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_101LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_101LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_101V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_101V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_101V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_101V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_101V5.IsChecked == true) ? LEAD_E.V5 : ((rbtn4_101V6.IsChecked == true) ? LEAD_E.V6 : LEAD_E.RL))))))))); }
        public LEAD_E Get4_101_D_Lead() { return ((rbtn4_101_D_RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_101_D_LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_101_D_LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_101_D_V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_101_D_V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_101_D_V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_101_D_V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_101_D_V5.IsChecked == true) ? LEAD_E.V5 : ((rbtn4_101_D_V6.IsChecked == true) ? LEAD_E.V6 : LEAD_E.RL))))))))); }

        /// <summary>
        /// This chain has no RL branch, unlike the 4_101 getters: V6 is the fallback when RA
        /// through V5 are all unchecked. The 4_104, 4_107, 4_108, 4_109 and 4_112 lead getters use
        /// the same fallback. Get4_107Lead tests LL first, but that changes nothing while only one
        /// button is checked.
        /// </summary>
        public LEAD_E Get4_102Lead(){ return ((rbtn4_102RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_102LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_102LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_102V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_102V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_102V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_102V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_102V5.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }
        /// <summary>
        /// S2Off, +300 and -300 are tested first. Default is returned whenever none of them is
        /// checked, whatever the state of rbtn4_102Default itself.
        /// </summary>
        public OPT_2_47_4_102_E Get4_102Opt(){ return ((rbtn4_102S2Off.IsChecked == true) ? OPT_2_47_4_102_E.S2Off : ((rbtn4_102DC300mv.IsChecked == true) ? OPT_2_47_4_102_E.DCOffset_300 : ((rbtn4_102DCNeg300mv.IsChecked == true) ? OPT_2_47_4_102_E.DCOffset_Neg300 : OPT_2_47_4_102_E.Default))); }

        public LEAD_E Get4_104Lead(){ return ((rbtn4_104RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_104LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_104LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_104V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_104V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_104V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_104V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_104V5.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }
        public LEAD_E Get4_104Lead_Gain_stability(){ return ((rbtn4_104RA_Gain_stability.IsChecked == true) ? LEAD_E.RA : ((rbtn4_104LA_Gain_stability.IsChecked == true) ? LEAD_E.LA : ((rbtn4_104LL_Gain_stability.IsChecked == true) ? LEAD_E.LL : ((rbtn4_104V1_Gain_stability.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_104V2_Gain_stability.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_104V3_Gain_stability.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_104V4_Gain_stability.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_104V5_Gain_stability.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }

        public LEAD_E Get4_107Lead(){ return ((rbtn4_107LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_107RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_107LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_107V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_107V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_107V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_107V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_107V5.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }

        public LEAD_E Get4_108ALead(){ return ((rbtn4_108A_RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_108A_LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_108A_LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_108A_V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_108A_V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_108A_V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_108A_V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_108A_V5.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }
        public LEAD_E Get4_108BLead() { return ((rbtn4_108B_RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_108B_LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_108B_LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_108B_V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_108B_V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_108B_V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_108B_V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_108B_V5.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }
        /// <summary>
        /// rbtn4_108B_ref5Hz is tested first, so it wins even if another button is also checked.
        /// Example: dot67Hz checked with cbtnSTSegment checked gives 0.05, and without it gives
        /// 0.67. If none of the listed buttons is checked, which is the 40Hz choice, the result is
        /// 55 when cbtnInfantLess10 is checked and otherwise 40.
        /// </summary>
        public double Get4_108BFreq() { return ((rbtn4_108B_ref5Hz.IsChecked == true) ? 5 : ((rbtn4_108B_dot67Hz.IsChecked == true) ? ((cbtnSTSegment.IsChecked == true) ? 0.05 : 0.67) : ((rbtn4_108B_1Hz.IsChecked == true) ? 1 : ((rbtn4_108B_2Hz.IsChecked == true) ? 2 : ((rbtn4_108B_5Hz.IsChecked == true) ? 5 : ((rbtn4_108B_10Hz.IsChecked == true) ? 10 : ((rbtn4_108B_20Hz.IsChecked == true) ? 20 : ((cbtnInfantLess10.IsChecked == true) ? 55 : 40)))))))); }
        public LEAD_E Get4_108CLead() { return ((rbtn4_108C_RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_108C_LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_108C_LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_108C_V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_108C_V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_108C_V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_108C_V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_108C_V5.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }
        /// <summary>
        /// Any state other than rbtn4_108C_Pulse200 checked yields 40.
        /// </summary>
        public int Get4_108CPulse() { return ((rbtn4_108C_Pulse200.IsChecked == true) ? 200 : 40); }

        public LEAD_E Get4_109ALead() { return ((rbtn4_109A_RA.IsChecked == true) ? LEAD_E.RA : ((rbtn4_109A_LA.IsChecked == true) ? LEAD_E.LA : ((rbtn4_109A_LL.IsChecked == true) ? LEAD_E.LL : ((rbtn4_109A_V1.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_109A_V2.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_109A_V3.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_109A_V4.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_109A_V5.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }
        /// <summary>
        /// This getter and the next read the same three buttons. 2_2 gives 2 and 2, 200_2 gives 200
        /// and 2, and 20_01 gives 20 and 0.1. With none checked the amplitude falls back to 2 while
        /// the duration falls back to 0.1, a pair no single button produces.
        /// </summary>
        public int Get4_109BPasingAmp() { return ((rbtn4_109B_2_2.IsChecked == true) ? 2 : ((rbtn4_109B_200_2.IsChecked == true) ? 200 : ((rbtn4_109B_20_01.IsChecked == true) ? 20 : 2))); }
        public double Get4_109PasingDuration() { return ((rbtn4_109B_2_2.IsChecked == true) ? 2 : ((rbtn4_109B_200_2.IsChecked == true) ? 2 : 0.1)); }

        public LEAD_E Get4_112Lead() { return ((rbtn4_112RA_Gain_stability.IsChecked == true) ? LEAD_E.RA : ((rbtn4_112LA_Gain_stability.IsChecked == true) ? LEAD_E.LA : ((rbtn4_112LL_Gain_stability.IsChecked == true) ? LEAD_E.LL : ((rbtn4_112V1_Gain_stability.IsChecked == true) ? LEAD_E.V1 : ((rbtn4_112V2_Gain_stability.IsChecked == true) ? LEAD_E.V2 : ((rbtn4_112V3_Gain_stability.IsChecked == true) ? LEAD_E.V3 : ((rbtn4_112V4_Gain_stability.IsChecked == true) ? LEAD_E.V4 : ((rbtn4_112V5_Gain_stability.IsChecked == true) ? LEAD_E.V5 : LEAD_E.V6)))))))); }

        /// <summary>
        /// Shared Checked handler for the section radio buttons, dispatched on the sender's Name.
        /// The sender must be a RadioButton or the cast throws. Setting IsExpanded to true fires
        /// the expander's Expanded handler, which sets this radio to checked again. Since it is
        /// already checked, no new Checked event follows and the exchange stops after one round.
        /// </summary>
        private void rbtnChecked(object sender, RoutedEventArgs e)
        {
            string senderName = ((RadioButton)sender).Name;

            // Names with no case fall to default and change nothing. A new section radio needs its
            // own case here and in rbtnUnchecked.
            switch (senderName)
            {
                case "rbtn4_101":
                    {
                        // Both 4_101 run buttons, plain and _D, are enabled together because they
                        // share one section.
                        ParamSet4_101.IsExpanded = true;
                        btnRun_4_101.IsEnabled = true;
                        btnRun_4_101_D.IsEnabled = true;
                    }
                    break;
                case "rbtn4_102":
                    {
                        ParamSet4_102.IsExpanded = true;
                        btnRun_4_102.IsEnabled = true;
                    }
                    break;
                case "rbtn4_104":
                    {
                        ParamSet4_104.IsExpanded = true;
                        btnRun_4_104.IsEnabled = true;
                    }
                    break;
                case "rbtn4_104_Gain_stability":
                    {
                        ParamSet4_104_Gain_stability.IsExpanded = true;
                        btnRun_4_104_Gain_stability.IsEnabled = true;
                    }
                    break;
                case "rbtn4_107":
                    {
                        ParamSet4_107.IsExpanded = true;
                        btnRun_4_107.IsEnabled = true;
                    }
                    break;
                case "rbtn4_108":
                    {
                        ParamSet4_108.IsExpanded = true;
                        btnRun_4_108A.IsEnabled = true;
                        btnRun_4_108B.IsEnabled = true;
                        btnRun_4_108C.IsEnabled = true;
                    }
                    break;
                case "rbtn4_109":
                    {
                        ParamSet4_109.IsExpanded = true;
                        btnRun_4_109A.IsEnabled = true;
                        btnRun_4_109B.IsEnabled = true;
                    }
                    break;
                case "rbtn4_112":
                    {
                        ParamSet4_112.IsExpanded = true;
                        btnRun_4_112.IsEnabled = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirror of rbtnChecked. When a section radio loses its check, for example because another
        /// radio in the same group was checked, its expander collapses and its run buttons are
        /// disabled, so only the selected section can be run.
        /// </summary>
        private void rbtnUnchecked(object sender, RoutedEventArgs e)
        {
            string senderName = ((RadioButton)sender).Name;
            
            switch (senderName)
            {
                case "rbtn4_101":
                    {
                        ParamSet4_101.IsExpanded = false;
                        btnRun_4_101.IsEnabled = false;
                        btnRun_4_101_D.IsEnabled = false;
                    }
                    break;
                case "rbtn4_102":
                    {
                        ParamSet4_102.IsExpanded = false;
                        btnRun_4_102.IsEnabled = false;
                    }
                    break;
                case "rbtn4_104":
                    {
                        ParamSet4_104.IsExpanded = false;
                        btnRun_4_104.IsEnabled = false;
                    }
                    break;
                case "rbtn4_104_Gain_stability":
                    {
                        ParamSet4_104_Gain_stability.IsExpanded = false;
                        btnRun_4_104_Gain_stability.IsEnabled = false;
                    }
                    break;
                case "rbtn4_107":
                    {
                        ParamSet4_107.IsExpanded = false;
                        btnRun_4_107.IsEnabled = false;
                    }
                    break;
                case "rbtn4_108":
                    {
                        ParamSet4_108.IsExpanded = false;
                        btnRun_4_108A.IsEnabled = false;
                        btnRun_4_108B.IsEnabled = false;
                        btnRun_4_108C.IsEnabled = false;
                    }
                    break;
                case "rbtn4_109":
                    {
                        ParamSet4_109.IsExpanded = false;
                        btnRun_4_109A.IsEnabled = false;
                        btnRun_4_109B.IsEnabled = false;
                    }
                    break;
                case "rbtn4_112":
                    {
                        ParamSet4_112.IsExpanded = false;
                        btnRun_4_112.IsEnabled = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps a run button's Name to its RUN_2_47_E value. The strings must match the XAML names
        /// exactly, and an unmatched name raises nothing. A new section needs a case here and in
        /// btnRef_Click.
        /// </summary>
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            string senderName = ((Button)sender).Name;

            switch (senderName)
            {
                case "btnRun_4_101":
                    OnRunTrigger(RUN_2_47_E.R4_4_101);
                    break;
                case "btnRun_4_101_D":
                    OnRunTrigger(RUN_2_47_E.R4_4_101_D);
                    break;
                case "btnRun_4_102":
                    OnRunTrigger(RUN_2_47_E.R4_4_102);
                    break;
                case "btnRun_4_104":
                    OnRunTrigger(RUN_2_47_E.R4_4_104);
                    break;
                case "btnRun_4_104_Gain_stability":
                    OnRunTrigger(RUN_2_47_E.R4_4_104_Gain_stability);
                    break;
                case "btnRun_4_107":
                    OnRunTrigger(RUN_2_47_E.R4_4_107);
                    break;
                case "btnRun_4_108A":
                    OnRunTrigger(RUN_2_47_E.R4_4_108A);
                    break;
                case "btnRun_4_108B":
                    OnRunTrigger(RUN_2_47_E.R4_4_108B);
                    break;
                case "btnRun_4_108C":
                    OnRunTrigger(RUN_2_47_E.R4_4_108C);
                    break;
                case "btnRun_4_109A":
                    OnRunTrigger(RUN_2_47_E.R4_4_109A);
                    break;
                case "btnRun_4_109B":
                    OnRunTrigger(RUN_2_47_E.R4_4_109B);
                    break;
                case "btnRun_4_112":
                    OnRunTrigger(RUN_2_47_E.R4_4_112);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same mapping as btnRun_Click, but for the btnRef_ names, and it raises OnRefTrigger.
        /// Nothing here checks which section is currently selected.
        /// </summary>
        private void btnRef_Click(object sender, RoutedEventArgs e)
        {
            string senderName = ((Button)sender).Name;

            switch (senderName)
            {
                case "btnRef_4_101":
                    OnRefTrigger(RUN_2_47_E.R4_4_101);
                    break;
                case "btnRef_4_101_D":
                    OnRefTrigger(RUN_2_47_E.R4_4_101_D);
                    break;
                case "btnRef_4_102":
                    OnRefTrigger(RUN_2_47_E.R4_4_102);
                    break;
                case "btnRef_4_104":
                    OnRefTrigger(RUN_2_47_E.R4_4_104);
                    break;
                case "btnRef_4_104_Gain_stability":
                    OnRefTrigger(RUN_2_47_E.R4_4_104_Gain_stability);
                    break;
                case "btnRef_4_107":
                    OnRefTrigger(RUN_2_47_E.R4_4_107);
                    break;
                case "btnRef_4_108A":
                    OnRefTrigger(RUN_2_47_E.R4_4_108A);
                    break;
                case "btnRef_4_108B":
                    OnRefTrigger(RUN_2_47_E.R4_4_108B);
                    break;
                case "btnRef_4_108C":
                    OnRefTrigger(RUN_2_47_E.R4_4_108C);
                    break;
                case "btnRef_4_109A":
                    OnRefTrigger(RUN_2_47_E.R4_4_109A);
                    break;
                case "btnRef_4_109B":
                    OnRefTrigger(RUN_2_47_E.R4_4_109B);
                    break;
                case "btnRef_4_112":
                    OnRefTrigger(RUN_2_47_E.R4_4_112);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Clears the S2Off and both DC offset buttons. Together with rbtn102_Vref_Uncheck this
        /// keeps the four 4_102 options from being checked at the same time.
        /// </summary>
        private void rbtn102_Vref_Check(object sender, RoutedEventArgs e)
        {
            // Guards against this handler running before rbtn4_102S2Off is assigned, as can happen
            // when a Checked event fires while InitializeComponent is still building the tree.
            // Only this one field is tested, so the other two are assumed to be assigned together
            // with it.
            if (rbtn4_102S2Off != null)
            {
                rbtn4_102S2Off.IsChecked = false;
                rbtn4_102DC300mv.IsChecked = false;
                rbtn4_102DCNeg300mv.IsChecked = false;
            }
        }

        /// <summary>
        /// Clears rbtn4_102Default so that selecting any other 4_102 option removes the Default
        /// check. Get4_102Opt then reports that option, because it tests the other three before
        /// falling back to Default.
        /// </summary>
        private void rbtn102_Vref_Uncheck(object sender, RoutedEventArgs e)
        {
            rbtn4_102Default.IsChecked = false;
        }

        /// <summary>
        /// Only the label changes here. Get4_108BFreq reads cbtnSTSegment directly to choose 0.05
        /// over 0.67, so the label and the returned value agree only while this handler pair is
        /// attached to that checkbox.
        /// </summary>
        private void cbtn108B_BTSegment_Check(object sender, RoutedEventArgs e)
        {
            rbtn4_108B_dot67Hz.Content = "0.05Hz";
        }

        private void cbtn108B_BTSegment_Uncheck(object sender, RoutedEventArgs e)
        {
            rbtn4_108B_dot67Hz.Content = "0.67Hz";
        }

        /// <summary>
        /// Relabels the fallback frequency button to match Get4_108BFreq, which returns 55 instead
        /// of 40 when cbtnInfantLess10 is checked. The value comes from the checkbox state, not
        /// from this text.
        /// </summary>
        private void cbtn108B_InfantLess10_Check(object sender, RoutedEventArgs e)
        {
            rbtn4_108B_40Hz.Content = "55Hz";
        }

        private void cbtn108B_InfantLess10_Uncheck(object sender, RoutedEventArgs e)
        {
            rbtn4_108B_40Hz.Content = "40Hz";
        }
        /// <summary>
        /// Clears every other 4_108B frequency button, including rbtn4_108B_5Hz, so the reference 5
        /// Hz choice stands alone. Both it and rbtn4_108B_5Hz make Get4_108BFreq return 5.
        /// </summary>
        private void cbtn108B_5Hz_Check(object sender, RoutedEventArgs e)
        {
            // Same load-time guard as in rbtn102_Vref_Check. It tests only rbtn4_108B_dot67Hz, on
            // the assumption that the other frequency buttons are assigned by then.
            if (rbtn4_108B_dot67Hz != null)
            {
                rbtn4_108B_dot67Hz.IsChecked = false;
                rbtn4_108B_1Hz.IsChecked = false;
                rbtn4_108B_2Hz.IsChecked = false;
                rbtn4_108B_5Hz.IsChecked = false;
                rbtn4_108B_10Hz.IsChecked = false;
                rbtn4_108B_20Hz.IsChecked = false;
                rbtn4_108B_40Hz.IsChecked = false;
            }
        }

        /// <summary>
        /// Clearing rbtn4_108B_ref5Hz matters because Get4_108BFreq returns 5 for it before testing
        /// any other button. While it stays checked, the newly chosen frequency would be ignored.
        /// </summary>
        private void cbtn108B_Non5Hz_Check(object sender, RoutedEventArgs e)
        {
            rbtn4_108B_ref5Hz.IsChecked = false;
        }

        /// <summary>
        /// Opening an expander checks its section radio, which through rbtnChecked enables that
        /// section's run buttons. Expanding a section therefore selects it the same way clicking
        /// its radio does.
        /// </summary>
        private void ParamSet4_101_Expanded(object sender, RoutedEventArgs e) { rbtn4_101.IsChecked = true; }
        private void ParamSet4_102_Expanded(object sender, RoutedEventArgs e) { rbtn4_102.IsChecked = true; }
        private void ParamSet4_104_Expanded(object sender, RoutedEventArgs e) { rbtn4_104.IsChecked = true; }
        private void ParamSet4_107_Expanded(object sender, RoutedEventArgs e) { rbtn4_107.IsChecked = true; }
        private void ParamSet4_108_Expanded(object sender, RoutedEventArgs e) { rbtn4_108.IsChecked = true; }
        private void ParamSet4_109_Expanded(object sender, RoutedEventArgs e) { rbtn4_109.IsChecked = true; }
        private void ParamSet4_112_Expanded(object sender, RoutedEventArgs e) { rbtn4_112.IsChecked = true; }
        private void ParamSet4_104_Gain_stability_Expanded(object sender, RoutedEventArgs e) { rbtn4_104_Gain_stability.IsChecked = true; }
    }
}
