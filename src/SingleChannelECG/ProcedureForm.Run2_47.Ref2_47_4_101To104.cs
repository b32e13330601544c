/*
 * Drives one family of ECG simulator test procedures from the procedure form. REF_2_27 checks the
 * licence and then keeps at most one tracked instruction window, held in m_TestSeqForm together
 * with the standard and rule it shows. RUN_2_47 checks the licence, brings formSECG forward,
 * resets it and hands off to a per-rule runner. Every runner resets to default values, selects the
 * output lead, sets the signal parameters and enables the output, then blocks on a modal dialog
 * before it turns the output off and resets again. The REF_2_47 builders make non-modal
 * instruction windows whose text is picked by the current UI culture.
 */
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using ProcedureLib;

namespace SingleChannelECG
{
	partial class ProcedureForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens the instruction window for one 2-27 rule, or brings the open one forward when it
		/// already shows that rule. The licence checkout is the left operand of &amp;&amp;, so it
		/// runs on every call, including R1_101_1; the rule test is only reached after it.
		/// </summary>
		private void REF_2_27(RUN_2_27_E rule)
		{
			// Only the R1_101_1 rule may run without a checked-out licence. The GB or non-GB
			// feature is chosen by isGBAssistant.
			if (!AssistantLicence.CheckoutLicence(isGBAssistant ? AssistantFeature_E.FEATURE_GB201_2_27:AssistantFeature_E.FEATURE_201_2_27) &&
				rule != RUN_2_27_E.R1_101_1)
			{
				// On a failed checkout the activation dialog is shown modally. Cancel closes this
				// whole form, and any other result just abandons the request.
				AssistantActiveDlg activeDlg = new AssistantActiveDlg(false);
				if (System.Windows.Forms.DialogResult.Cancel == activeDlg.ShowDialog())
				{
					this.Close();
				}
				// Returning here leaves any open instruction window as it is.
				return;
			}
			
            // An open window is reused only when both the standard and the rule match. A 2-47
            // window or a different 2-27 rule is closed first, so two tracked windows are never
            // open together.
            if (m_TestSeqForm != null)
            {
				if (m_eTestSeqIEC == IEC_STANDARD_E.IEC_2_27 && m_eTestSeqRule2_27 == rule)
				{
					m_TestSeqForm.Activate();
                    return;
				}
                
                m_TestSeqForm.Close();
                m_TestSeqForm = null;
            }
			// Each case builds and shows its own window. A rule with no case leaves newForm null.
			ShowSetting newForm = null;
			switch (rule)
			{
				case RUN_2_27_E.R1_101_1:
					newForm = REF_2_27_1_101_1();
					break;
				case RUN_2_27_E.R1_101_2:
					newForm = REF_2_27_1_101_2();
					break;
				case RUN_2_27_E.R1_101_3:
					newForm = REF_2_27_1_101_3();
					break;
				case RUN_2_27_E.R1_101_5:
					newForm = REF_2_27_1_101_5();
					break;
				case RUN_2_27_E.R1_101_6A:
					newForm = REF_2_27_1_101_6A();
					break;
				case RUN_2_27_E.R1_101_6B:
					newForm = REF_2_27_1_101_6B();
					break;
                case RUN_2_27_E.R1_101_7:
					newForm = REF_2_27_1_101_7();
					break;
				case RUN_2_27_E.R1_101_8A1:
					newForm = REF_2_27_1_101_8A1();
					break;
				case RUN_2_27_E.R1_101_8A2:
					newForm = REF_2_27_1_101_8A2();
					break;
				case RUN_2_27_E.R1_101_8B:
					newForm = REF_2_27_1_101_8B();
					break;
				case RUN_2_27_E.R1_101_9:
					newForm = REF_2_27_1_101_9();
					break;
				case RUN_2_27_E.R1_101_11:
					newForm = REF_2_27_1_101_11();
					break;
				case RUN_2_27_E.R1_101_12:
					newForm = REF_2_27_1_101_12();
					break;
				case RUN_2_27_E.R1_101_13:
					newForm = REF_2_27_1_101_13();
					break;
				case RUN_2_27_E.R1_101_14:
					newForm = REF_2_27_1_101_14();
					break;
				case RUN_2_27_E.R1_101_15L:
					newForm = REF_2_27_1_101_15L();
					break;
				case RUN_2_27_E.R1_101_15U:
					newForm = REF_2_27_1_101_15U();
					break;
				case RUN_2_27_E.R1_101_15A:
					newForm = REF_2_27_1_101_15A();
					break;
				case RUN_2_27_E.R1_101_15N:
					newForm = REF_2_27_1_101_15N();
					break;
				case RUN_2_27_E.R1_101_15S:
					newForm = REF_2_27_1_101_15S();
					break;
                case RUN_2_27_E.R1_101_16:
					newForm = REF_2_27_1_101_16();
					break;
				case RUN_2_27_E.R1_101_16_AR:
					newForm = REF_2_27_1_101_16_AR();
					break;
				case RUN_2_27_E.R1_101_17:
					newForm = REF_2_27_1_101_17();
					break;
				case RUN_2_27_E.R201_7_9_2_9_101b_4:	// 201.7.9.2.9.101b) 4)
					newForm = REF_2_27_201_7_9_2_9_101b_4();
					break;
				case RUN_2_27_E.R201_7_9_2_9_101b_5:	// 201.7.9.2.9.101b) 5)
					newForm = REF_2_27_201_7_9_2_9_101b_5();
					break;
				case RUN_2_27_E.R201_7_9_2_9_101b_6:	// 201.7.9.2.9.101b) 6)
					newForm = REF_2_27_201_7_9_2_9_101b_6();
					break;
			}
			// With no new window the tracking fields keep their old standard and rule.
			// m_TestSeqForm is still null after the close above, so the match check cannot fire on
			// those stale values.
			if (newForm != null)
			{
				m_eTestSeqIEC = IEC_STANDARD_E.IEC_2_27;
				m_TestSeqForm = newForm;
				m_eTestSeqRule2_27 = rule;
			}
		}

		/// <summary>
		/// Runs the linearity test described by REF_2_47_4_101: a triangle wave at a fixed 10.4 Hz,
		/// with amplitude, DC offset and lead chosen by the user.
		/// </summary>
		private void RUN_2_47_4_101()
		{
			ResetToDefaultValues();

			// The offset read here is applied to the output and is also passed to the dialog, so
			// the dialog works with the value that was set.
			int iDCOffset = uc2_47Procedure.Get4_101DCOffset();
			DCOffsetSetting(false, false, iDCOffset);

			LEAD_E lead = uc2_47Procedure.Get4_101Lead();
			SECGOOutputLeadSelect(lead);

			double ampl = uc2_47Procedure.Get4_101Amplitude();
			const double freq = 10.4; // Hz
			// The third argument is the frequency times 60, cast to int, so 10.4 Hz gives 624. The
			// cast truncates and does not round.
			SetParameter((decimal)(ampl), 1, (int)(freq * 60));
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

			// The display scale follows the amplitude, and each bound is exclusive: 0.5 gives
			// D20MM, 2 and 3.9 give D10MM, and 4 or 6 give D4MM.
			DISPLAY display;
			if (ampl < 2)
			{
				display = DISPLAY.D20MM;
			}
			else if (ampl < 4)
			{
				display = DISPLAY.D10MM;
			}
			else
			{
				display = DISPLAY.D4MM;
			}
			// The last argument false marks the non-D run. RUN_2_47_4_101_D passes true to the
			// same dialog type.
			RunDlg2_47_4_101 dlg = new RunDlg2_47_4_101(this, ampl, freq, iDCOffset, lead, display, false);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			// WinForms honours Location only with a manual start position. This line must stay for
			// the dialog to sit at the SECG window's x with a fixed top of 35.
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			// ShowDialog blocks until the user closes the dialog. The output therefore stays on
			// for the whole measurement and is switched off only afterwards.
			dlg.ShowDialog();
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			// Resetting again after the dialog, as at the start, hands the next procedure the same
			// starting state.
			ResetToDefaultValues();
		}

		/// <summary>
		/// Follows the same sequence as RUN_2_47_4_101, but reads the _D amplitude, offset and
		/// lead. It uses 6.25 Hz, which gives 375 as the third SetParameter argument, and the same
		/// amplitude bounds pick the display.
		/// </summary>
		private void RUN_2_47_4_101_D()
		{
			ResetToDefaultValues();

			int iDCOffset = uc2_47Procedure.Get4_101_D_DCOffset();
			DCOffsetSetting(false, false, iDCOffset);

			LEAD_E lead = uc2_47Procedure.Get4_101_D_Lead();
			SECGOOutputLeadSelect(lead);

			double ampl = uc2_47Procedure.Get4_101_D_Amplitude();
			const double freq = 6.25; // Hz
			SetParameter((decimal)(ampl), 1, (int)(freq * 60));
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

			DISPLAY display;
			if (ampl < 2)
			{
				display = DISPLAY.D20MM;
			}
			else if (ampl < 4)
			{
				display = DISPLAY.D10MM;
			}
			else
			{
				display = DISPLAY.D4MM;
			}
			// true tells the shared dialog that this is the _D run.
			RunDlg2_47_4_101 dlg = new RunDlg2_47_4_101(this, ampl, freq, iDCOffset, lead, display, true);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		/// <summary>
		/// Runs the input impedance test with a fixed 5 mV, 10 Hz sine, the wave named in
		/// REF_2_47_4_102's text.
		/// </summary>
		private void RUN_2_47_4_102()
		{
			ResetToDefaultValues();

			// DC Offset
			OPT_2_47_4_102_E opt = uc2_47Procedure.Get4_102Opt();
			// One option read decides the offset and the impedance setting, and it is passed on to
			// the dialog, so all three agree.
			int iDCOffset;
			// The option maps to an offset: DCOffset_300 gives +300, DCOffset_Neg300 gives −300,
			// and any other option gives 0.
			if (opt == OPT_2_47_4_102_E.DCOffset_300)
            {
				iDCOffset = 300;
			}
			else if (opt == OPT_2_47_4_102_E.DCOffset_Neg300)
			{
				iDCOffset = -300;
			}
			else
            {
				iDCOffset = 0;
			}
			DCOffsetSetting(false, false, iDCOffset);

			// Lead
			LEAD_E lead = uc2_47Procedure.Get4_102Lead();
			SECGOOutputLeadSelect(lead);

			// 600 is 10 Hz times 60, the same frequency-times-60 pattern as in RUN_2_47_4_101.
			SetParameter((decimal)(5.0), (decimal)(10.0), 600);
			// Impedance
			bool bImped = (opt == OPT_2_47_4_102_E.Default);
			// The impedance setting is turned on only for the Default option. Both offset options
			// run without it.
			InputImpedanceSetting(bImped);

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

			// Run
			RunDlg2_47_4_102 dlg = new RunDlg2_47_4_102(this, opt, iDCOffset, lead, bImped, DISPLAY.D4MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		/// <summary>
		/// Runs the gain accuracy test with a 2 mV, 5 Hz sine, where 300 is 5 times 60. This
		/// matches REF_2_47_4_104's text, and the display is a fixed D10MM.
		/// </summary>
		private void RUN_2_47_4_104()
		{
			ResetToDefaultValues();

			// Lead
			LEAD_E lead = uc2_47Procedure.Get4_104Lead();
			SECGOOutputLeadSelect(lead);

			SetParameter((decimal)(2.0), (decimal)(5.0), 300);
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

			// Run
			RunDlg2_47_4_104 dlg = new RunDlg2_47_4_104(this, lead, DISPLAY.D10MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		/// <summary>
		/// Uses the same 2 mV, 5 Hz sine as RUN_2_47_4_104, but with its own lead getter and
		/// dialog.
		/// </summary>
		private void RUN_2_47_4_104_Gain_stability()
		{
			ResetToDefaultValues();

			LEAD_E lead = uc2_47Procedure.Get4_104Lead_Gain_stability();
			SECGOOutputLeadSelect(lead);

			SetParameter((decimal)(2.0), (decimal)(5.0), 300);
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

			RunDlg2_47_4_104_Gain_stability dlg = new RunDlg2_47_4_104_Gain_stability(this, lead, DISPLAY.D10MM);
			Point parentPos = this.formSECG.Location;
			// This dialog is placed with a top of 25, not the 35 used by the other runners.
			parentPos.Y = 25;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		/// <summary>
		/// Runs a fixed 4 mV sine where 600 is 10 Hz times 60, on a D4MM display.
		/// </summary>
		private void RUN_2_47_4_107()
		{
			ResetToDefaultValues();

			LEAD_E lead = uc2_47Procedure.Get4_107Lead();
			SECGOOutputLeadSelect(lead);

			SetParameter((decimal)(4.0), (decimal)(10.0), 600);
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

			RunDlg2_47_4_107 dlg = new RunDlg2_47_4_107(this, lead, DISPLAY.D4MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		private void RUN_2_47_4_108A()
		{
			ResetToDefaultValues();

			LEAD_E lead = uc2_47Procedure.Get4_108ALead();
			SECGOOutputLeadSelect(lead);

			// A rectangular pulse output follows the same pattern: the third argument 3 equals the
			// second argument 0.05 times 60.
			SetParameter((decimal)(3.0), (decimal)(0.05), 3);
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);

			RunDlg2_47_4_108A dlg = new RunDlg2_47_4_108A(this, lead, DISPLAY.D10MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		private void RUN_2_47_4_108B()
		{
			ResetToDefaultValues();

			LEAD_E lead = uc2_47Procedure.Get4_108BLead();
			SECGOOutputLeadSelect(lead);

			// The frequency comes from the user here. It is multiplied by 60 and truncated, so
			// 0.67 gives 40, not 40.2, while the dialog receives the untruncated value.
			double freq = uc2_47Procedure.Get4_108BFreq();
			SetParameter((decimal)(2.0), 1, (int)(freq * 60));
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

			RunDlg2_47_4_108B dlg = new RunDlg2_47_4_108B(this, freq, lead, DISPLAY.D10MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		private void RUN_2_47_4_108C()
		{
			ResetToDefaultValues();

			LEAD_E lead = uc2_47Procedure.Get4_108CLead();
			SECGOOutputLeadSelect(lead);

			SetParameter((decimal)(1.5), (decimal)(1.0), 60);
			// The pulse width is read from the user and applied before the triangle-pulse output
			// is enabled. The same value is passed to the dialog.
			int iPulse = uc2_47Procedure.Get4_108CPulse();
			PulseWidth(iPulse);
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);

			RunDlg2_47_4_108C dlg = new RunDlg2_47_4_108C(this, iPulse, lead, DISPLAY.D20MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		private void RUN_2_47_4_109A() // Vpp 1mV range +-300mV
		{
			ResetToDefaultValues();

			LEAD_E lead = uc2_47Procedure.Get4_109ALead();
			SECGOOutputLeadSelect(lead);

			SetParameter(2, 10, 600);
			// The amplitude arguments evaluate to 1.0 and 0.2. The pacing setup is applied on top
			// of the sine set just above, and the output is enabled only after both.
			SetParameterPacing(
				100, 200, //bpm
				(decimal)(10.0 / 10), (decimal)(2.0 / 10), //amp mV
				0, 100, true, false, false, false);
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

			RunDlg2_47_4_109A dlg = new RunDlg2_47_4_109A(this, lead, DISPLAY.D10MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		private void RUN_2_47_4_109B() // Vpp 1mV range +-700mV
		{
			ResetToDefaultValues();

			// The lead is fixed to RA here, so no lead is read from the user or passed to the
			// dialog.
			SECGOOutputLeadSelect(LEAD_E.RA);

			SetParameter(2, 10, 600);
			int iPasingAmp = uc2_47Procedure.Get4_109BPasingAmp();
			double dPulse = uc2_47Procedure.Get4_109PasingDuration();
			// The user's value goes in the second argument and the pulse duration in the third. In
			// RUN_2_47_4_109A those positions hold the constants 200 and 1.0, and here both values
			// are also passed to the dialog.
			SetParameterPacing(
				100, iPasingAmp, //bpm
				(decimal)(dPulse), (decimal)(2.0 / 10), //amp mV
				0, 100, true, false, false, false);
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

			RunDlg2_47_4_109B dlg = new RunDlg2_47_4_109B(this, iPasingAmp, dPulse, DISPLAY.D10MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		private void RUN_2_47_4_112()
		{
			ResetToDefaultValues();

			LEAD_E lead = uc2_47Procedure.Get4_112Lead();
			SECGOOutputLeadSelect(lead);

			// The pulse width of 200 is set before the pacing parameters. Unlike the 109 runners,
			// no SetParameter call is made, the last pacing flag is true and the output is a
			// rectangular pulse.
			PulseWidth(200);
			SetParameterPacing(
				100, 0 , //bpm
				(decimal)(2.0), (decimal)(2.0 / 10), //amp mV
				0, 60, true, false, false, true);
			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);

			RunDlg2_47_4_112 dlg = new RunDlg2_47_4_112(this, lead, DISPLAY.D20MM);
			Point parentPos = this.formSECG.Location;
			parentPos.Y = 35;
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = parentPos;
			dlg.ShowDialog();

			SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

			ResetToDefaultValues();
		}

		/// <summary>
		/// Serves as the entry point for the 2-47 procedures. Each runner blocks on its modal
		/// dialog, so this method returns only after the test dialog is closed.
		/// </summary>
		private void RUN_2_47(RUN_2_47_E rule)
		{
			// R4_4_101 and R4_4_101_D are the only 2-47 rules that run without a licence. Every other
			// rule requires the GB or non-GB feature.
			if (!AssistantLicence.CheckoutLicence(isGBAssistant ? AssistantFeature_E.FEATURE_GB201_247:AssistantFeature_E.FEATURE_201_247) &&
				rule != RUN_2_47_E.R4_4_101 &&
				rule != RUN_2_47_E.R4_4_101_D)
			{
				// As in REF_2_27, Cancel closes this form and any other result just stops here.
				AssistantActiveDlg activeDlg = new AssistantActiveDlg(false);
				if (System.Windows.Forms.DialogResult.Cancel == activeDlg.ShowDialog())
				{
					this.Close();
				}
				return;
			}
			
			// A minimized formSECG is restored before it is activated, because the runners read
			// its Location to place their dialogs.
			if (formSECG.WindowState == FormWindowState.Minimized)
            {
				formSECG.WindowState = FormWindowState.Normal;
            }

			formSECG.Activate();
			// This reset happens before the switch, so it also runs for a rule that falls to the
			// default case.
			SECGResetDefault();
			switch (rule)
			{
				case RUN_2_47_E.R4_4_101:
					RUN_2_47_4_101();
					break;
				case RUN_2_47_E.R4_4_101_D:
					RUN_2_47_4_101_D();
					break;
				case RUN_2_47_E.R4_4_102:
					RUN_2_47_4_102();
					break;
				case RUN_2_47_E.R4_4_104:
					RUN_2_47_4_104();
					break;
				case RUN_2_47_E.R4_4_104_Gain_stability:
					RUN_2_47_4_104_Gain_stability();
					break;
				case RUN_2_47_E.R4_4_107:
					RUN_2_47_4_107();
					break;
				case RUN_2_47_E.R4_4_108A:
					RUN_2_47_4_108A();
					break;
				case RUN_2_47_E.R4_4_108B:
					RUN_2_47_4_108B();
					break;
				case RUN_2_47_E.R4_4_108C:
					RUN_2_47_4_108C();
					break;
				case RUN_2_47_E.R4_4_109A:
					RUN_2_47_4_109A();
					break;
				case RUN_2_47_E.R4_4_109B:
					RUN_2_47_4_109B();
					break;
				case RUN_2_47_E.R4_4_112:
					RUN_2_47_4_112();
					break;
				// An unlisted rule does nothing beyond the restore, activation and reset above.
				default:
					break;
			}
		}

		//--------------------- 201.12.4.4.101 线性和动态范围 ---------------------
		private ShowSetting REF_2_47_4_101()
		{
			// Builds and shows the instruction window for the test run by RUN_2_47_4_101, naming
			// the same 10.4 Hz triangle wave.
			ShowSetting showForm = new ShowSetting(this);

			// Size and position come from the shared two-line layout fields, so all these
			// instruction windows line up alike.
			showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
			showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
			showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
			showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // The culture name is compared exactly, so only "zh-Hans" and "zh-Hant" pick Chinese
            // text. A name such as "zh-CN" or "en-US" falls through to English.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.101 线性和动态范围\r\n模凝动态心电图机";

                showForm.tboxSECGConfig.Text = @"    1)	ECG设定为5mm/mV及25mm/s
    2)	连接输入电极至RA, LA, LL (V1至V6，如果需要)
    3)	连接参考电极至RL (如果使用)
    4)	选择RA当导联线输出
    5)	输出三角波(0.5mV, 10.4Hz)，然后测量Vpp及查看是否通过
    6)	设定直流偏压为300 mV，等待30秒，然后测量Vpp及查看是否通过
    7)	设定直流偏压为 -300 mV，等待30秒，然后测量Vpp及查看是否通过
    8)	改变5)中的0.5mV至1/2/6 mV，重复 5)至 7)
    9)	改变4)中的RA导联线至LA/LL/V1-V6，重复 5)至 8)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.101 線性度及動態範圍\r\n模凝動態心電圖機";

                showForm.tboxSECGConfig.Text = @"    1)	ECG設定為5mm/mV及25mm/s
    2)	連接輸入電極至RA, LA, LL (V1至V6，如果需要)
    3)	連接參考電極至RL (如果使用)
    4)	選擇RA當導聯線輸出
    5)	輸出三角波(0.5mV, 10.4Hz)，然後測量Vpp及查看是否通過
    6)	設定直流偏壓為300 mV，等待30秒，然後測量Vpp及查看是否通過
    7)	設定直流偏壓為 -300 mV，等待30秒，然後測量Vpp及查看是否通過
    8)	改變5)中的0.5mV至1/2/6 mV，重複 5)至 7)
    9)	改變4)中的RA導聯線至LA/LL/V1-V6，重複 5)至 8)";
            }
            else
            {
				showForm.tboxSECGConfigTitle.Text = "201.12.4.4.101 Linearity and dynamic range\r\nAnalog Ambulatory ECG";
				showForm.tboxSECGConfig.Text = @"    1) Setup ECG to 5mm/mV and 25mm/s.
    2) Connect  input electrodes to RA, LA, LL (up to V6 if required).
    3) Connect the reference electrode (if used) to RL.
    4) Select RA as the output lead wire.
    5) Output Triangular wave (0.5 mV, 10.4 Hz) and measure Vpp with Pass Criterion.
    6) Set DC Offset to 300 mV and wait for 30s; Measure Vpp with Pass Criterion.
    7) Set DC Offset to -300 mV and wait for 30s; Measure Vpp with Pass Criterion.
    8) Change 0.5 mV in 5) to 1 / 2 / 6 mV and repeat 5) ~ 7).
    9) Change RA to LA / LL / V1 to V6 and repeat 5) ~ 8).";
            }
			// Show is non-modal. The window is returned so the caller can keep it and later close
			// it, as REF_2_27 does with m_TestSeqForm.
			showForm.Show();
			return showForm;
		}


		//--------------------- 201.12.4.4.101 线性和动态范围 ---------------------
		private ShowSetting REF_2_47_4_101D()
		{
			// Uses the same layout and culture rule as REF_2_47_4_101. The text differs in the
			// 6.25 Hz wave and the 10 mV step, matching RUN_2_47_4_101_D.
			ShowSetting showForm = new ShowSetting(this);

			showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
			showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
			showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
			showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

			if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
			{
				showForm.tboxSECGConfigTitle.Text = "201.12.4.4.101 线性度及动态范围\r\n数字动态心电图机";

				showForm.tboxSECGConfig.Text = @"    1)	ECG设定为5mm/mV及25mm/s
    2)	连接输入电极至RA, LA, LL (V1至V6，如果需要)
    3)	连接参考电极至RL (如果使用)
    4)	选择RA当导联线输出
    5)	输出三角波(0.5mV, 6.25Hz)，然后测量Vpp及查看是否通过
    6)	设定直流偏压为300 mV，等待30秒，然后测量Vpp及查看是否通过
    7)	设定直流偏压为 -300 mV，等待30秒，然后测量Vpp及查看是否通过
    8)	改变5)中的0.5mV至1/2/10 mV，重复 5)至 7)
    9)	改变4)中的RA导联线至LA/LL/V1-V6，重复 5)至 8)";
			}
			else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
			{
				showForm.tboxSECGConfigTitle.Text = "201.12.4.4.101 線性度及動態範圍\r\n數字動態心電圖機";

				showForm.tboxSECGConfig.Text = @"    1)	ECG設定為5mm/mV及25mm/s
    2)	連接輸入電極至RA, LA, LL (V1至V6，如果需要)
    3)	連接參考電極至RL (如果使用)
    4)	選擇RA當導聯線輸出
    5)	輸出三角波(0.5mV, 6.25Hz)，然後測量Vpp及查看是否通過
    6)	設定直流偏壓為300 mV，等待30秒，然後測量Vpp及查看是否通過
    7)	設定直流偏壓為 -300 mV，等待30秒，然後測量Vpp及查看是否通過
    8)	改變5)中的0.5mV至1/2/10 mV，重複 5)至 7)
    9)	改變4)中的RA導聯線至LA/LL/V1-V6，重複 5)至 8)";
			}
			else
			{
				showForm.tboxSECGConfigTitle.Text = "201.12.4.4.101 Linearity and dynamic range\r\nDigital Ambulatory ECG";
				showForm.tboxSECGConfig.Text = @"    1) Setup ECG to 5mm/mV and 25mm/s.
    2) Connect  input electrodes to RA, LA, LL (up to V6 if required).
    3) Connect the reference electrode (if used) to RL.
    4) Select RA as the output lead wire.
    5) Output Triangular wave (0.5 mV, 6.25 Hz) and measure Vpp with Pass Criterion.
    6) Set DC Offset to 300 mV and wait for 30s; Measure Vpp with Pass Criterion.
    7) Set DC Offset to -300 mV and wait for 30s; Measure Vpp with Pass Criterion.
    8) Change 0.5 mV in 5) to 1 / 2 / 10 mV and repeat 5) ~ 7).
    9) Change RA to LA / LL / V1 to V6 and repeat 5) ~ 8).
";
			}
			showForm.Show();
			return showForm;
		}

		//--------------------- 201.12.4.4.102 输入阻抗 ---------------------
		private ShowSetting REF_2_47_4_102()
		{
			// Shows the instructions for the input impedance test. The 5 mV, 10 Hz wave in its
			// text is what RUN_2_47_4_102 sets.
			ShowSetting showForm = new ShowSetting(this);
			
			showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
			showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
			showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
			showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = @"201.12.4.4.102 输入阻抗
";
                showForm.tboxSECGConfig.Text = @"    1) ECG设定为5mm/mV及25mm/s
    2) 连接输入电极至RA, LA, LL (V1至V6，如果需要)
    3) 连接参考电极至RL (如果使用)
    4) 选择RA当导联线输出
    5) 选择正弦波输出 (5 mV, 10 Hz)及测量Vpp为参考电压Vref
    6) 不勾选 620KΩ/4.7nF ( 加入620KΩ)，比较Vpp及Vref查看是否通过
    7) 设定直流偏压为300 mV，等待10秒，然后测量Vpp比较Vref查看是否通过
    8) 设定直流偏压为-300 mV，等待10秒，然后测量Vpp比较Vref查看是否通过
    9) 改变4)中的RA导联线至LA/LL/V1-V6，重复 4)至 8)";

            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = @"201.12.4.4.102 輸入阻抗
";
                showForm.tboxSECGConfig.Text = @"    1) ECG设定为5mm/mV及25mm/s
    2) 連接輸入電極至RA, LA, LL (V1至V6，如果需要)
    3) 連接參考電極至RL (如果使用)
    4) 选择RA当导联线输出
    5) 选择正弦波输出 (5 mV, 10 Hz)及测量Vpp为参考电压Vref
    6) 不勾选 620KΩ/4.7nF ( 加入620KΩ)，比较Vpp及Vref查看是否通过
    7) 设定直流偏压为300 mV，等待10秒，然后测量Vpp比较Vref查看是否通过
    8) 设定直流偏压为-300 mV，等待10秒，然后测量Vpp比较Vref查看是否通过
    9) 改变4)中的RA导联线至LA/LL/V1-V6，重复 4)至 8)";
            }
            else
            {
				showForm.tboxSECGConfigTitle.Text = @"201.12.4.4.102 Input impedance
";
				showForm.tboxSECGConfig.Text = @"    1) Setup ECG to 5mm/mV and 25mm/s.
    2) Connect  input electrodes to RA, LA, LL (up to V6 if required)
    3) Connect the reference electrode (if used) to RL
    4) Select RA as the output lead wire.
    5) Output Sine wave (5 mV, 10 Hz) and measure Vpp as reference Vref.
    6) Uncheck 620KΩ/4.7nF (with 620KΩ) and compare Vpp with Vref for Pass Criterion.
    7) Set DC Offset to 300 mV and wait for 10s; Compare Vpp with Vref for Pass Criterion.
    8) Set DC Offset to -300 mV and wait for 10s; Compare Vpp with Vref for Pass Criterion.
    9) Change RA to LA / LL / V1 to V6 and repeat 4) ~ 8).";
            }
			showForm.Show();
			return showForm;
		}

		//--------------------- 201.12.4.4.104 增益准确度 ---------------------
		private ShowSetting REF_2_47_4_104()
		{
			// Shows the instructions for the gain accuracy test. The 2 mV, 5 Hz wave in its text
			// is what RUN_2_47_4_104 and the gain stability runner set.
			ShowSetting showForm = new ShowSetting(this);
			
			showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
			showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
			showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
			showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = @"201.12.4.4.104 增益准确度 
";
                showForm.tboxSECGConfig.Text = @"    1) ECG增益先设定为10mm/mV，然后逐个设定其他增益
    2) 连接输入电极至RA, LA, LL (V1至V6，如果需要)
    3) 连接参考电极至RL (如果使用)
    4) 选择RA当导联线输出
    5) 输出正弦波(2 mV, 5 Hz)，然后测量Vpp及查看是否通过
    6) 改变4)中的RA导联线至LA/LL/V1-V6，重复 5)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
				showForm.tboxSECGConfigTitle.Text = @"201.12.4.4.104 增益準確度
";
				showForm.tboxSECGConfig.Text = @"    1) ECG增益先设定为10mm/mV，然后逐个设定其他增益
    2) 連接輸入電極至RA, LA, LL (V1至V6，如果需要)
    3) 連接參考電極至RL (如果使用)
    4) 选择RA当导联线输出
    5) 输出正弦波(2 mV, 5 Hz)，然后测量Vpp及查看是否通过
    6) 改变4)中的RA导联线至LA/LL/V1-V6，重复 5)";
            }
            else
            {
				showForm.tboxSECGConfigTitle.Text = @"201.12.4.4.104 Gain accuracy
" ;
				showForm.tboxSECGConfig.Text =@"    1) Setup ECG to 10mm/mV, then one by one setup all fixed Gain.
    2) Connect  input electrodes to RA, LA, LL (up to V6 if required)
    3) Connect the reference electrode (if used) to RL
    4) Select RA as the output lead wire.
    5) Output Sine wave (2 mV, 5 Hz) and measure Vpp with Pass Criterion.
    6) Change RA to LA / LL / V1 to V6 and repeat 5).";
            }
			// Like the other builders, it shows the window before returning it.
			showForm.Show();
			return showForm;
		}
	}
}
