/*
 * Drives Assistant II and auto-cycle pacing through the main window and checks the device calls
 * each action causes, read back through Calls. Private fields and handlers of the forms are
 * reached by reflection through Get and Call. Submit feeds a procedure's answers to the local web
 * page and then fires the browser events by hand. Handlers for dialogs are registered with
 * WhenOpen before the action that opens them. WithRows changes the seeded database for one test
 * and always undoes the change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eJetMicro2CSharp;
using Xunit;
using MainWindow = SingleChannelECG.SingleChannelECG;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// Assistant II and auto-cycle pacing, opened from the main window over the seeded SECG.mdb and
    /// the device stand-in, which writes each call it gets to the file named by SECG_DEVICE_LOG.
    /// Mono's WebBrowser does not navigate, so the Navigated handler is called as the browser would
    /// after the procedure page is submitted.
    /// </summary>
    public class AssistantTests : MainWindowFixture
    {
        /// <summary>
        /// Reads a private instance field by name. A misspelt name makes GetField return null, and
        /// GetValue then throws.
        /// </summary>
        static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void Call(object owner, string method)
        {
            // Calls a private event handler with the owner itself as sender and EventArgs.Empty,
            // so the method must take exactly two parameters.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        ProcedureForm_eJet OpenAssistant2()
        {
            // Opening the assistant disables the main window's assistant buttons, so a later click
            // needs the first window closed or the button enabled again.
            form.btnAssistant2.PerformClick();
            // Single fails if the click opened no assistant or left more than one open.
            return Application.OpenForms.OfType<ProcedureForm_eJet>().Single();
        }

        /// <summary>
        /// In Assistant II's standard number <paramref name="standard"/>, opens the procedure page
        /// of aid, checks that it offers each answer and submits them, calling the Navigating and
        /// Navigated handlers as the browser would; returns the device calls of the run.
        /// </summary>
        string[] Submit(int standard, int aid, params string[] answers)
        {
            ProcedureForm_eJet assistant = OpenAssistant2();
            // Choosing the standard first fills the procedure list that the page for aid belongs
            // to.
            Get<ComboBox>(assistant, "comb_testing_header").SelectedIndex = standard;
            string query = general.http_start_location() + "?DisplayType=&testing_master_aid=" + aid;
            // Builds a call to webrowser_select_variable_Navigating or _Navigated with null sender
            // and args, as the browser would.
            Action<string> handler = name => assistant.GetType().GetMethod("webrowser_select_variable_" + name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(assistant, new object[] { null, null });
            using (WebClient client = new WebClient())
            {
                string page = client.DownloadString(query);
                foreach (string answer in answers)
                    Assert.All(answer.Split('='), part => Assert.Contains("='" + part + "'", page));
                // Navigating is called before the form is submitted, matching the browser's event
                // order.
                handler("Navigating");
                // EscapeUriString keeps '=' but escapes spaces, so "specialwaveform=AAMI 4B - IEC
                // B2" is sent with %20 in place of each space.
                client.DownloadString(query + "&actiontype=WindowOpenTesting&" + string.Join("&", answers.Select(Uri.EscapeUriString)));
            }
            // Only the calls made while Navigated handles the submission are returned.
            return Calls(() => handler("Navigated"));
        }

        [Fact]
        public void WithNoKeyOnTheDeviceTheAssistantsRunInTrial()
        {
            // With no licence key on the device, the active feature is Trial and checking out a
            // feature fails.
            Assert.Equal(AssistantFeature_E.Trial, AssistantLicence.GetActiveFeature());
            Assert.False(AssistantLicence.CheckoutLicence(AssistantFeature_E.FEATURE_201_2_27));
        }

        [Fact]
        public void AssistantTwoListsTheStandardsAndTheirProceduresAndResetsTheDeviceOnClosing()
        {
            ProcedureForm_eJet assistant = OpenAssistant2();
            ComboBox standards = Get<ComboBox>(assistant, "comb_testing_header");
            ComboBox procedures = Get<ComboBox>(assistant, "comb_SelectTestMasterName");

            // Trial mode shows in the title, and all three assistant buttons stay disabled while
            // the window is open.
            Assert.EndsWith(" - Try", assistant.Text);
            Assert.False(form.btnAssistant.Enabled || form.btnAssistant2.Enabled || form.btnAssistant3.Enabled);
            Assert.Equal(new[] { "YY1079-2008", "IEC 60601-2-27: 2011" }, Enumerable.Range(0, standards.Items.Count).Select(i => standards.GetItemText(standards.Items[i])));
            Assert.Equal(new[] { "4.2.1 Amplitude and heart rate", "4.2.2 Lead selection", "4.2.8.1 600 mV ramp" },
                Enumerable.Range(0, procedures.Items.Count).Select(i => procedures.GetItemText(procedures.Items[i])));
            // The selected value is the aid of the first procedure, 4.2.1, which Submit also opens
            // as 101.
            Assert.Equal(101, procedures.SelectedValue);

            string[] calls = Calls(() => assistant.Close());
            // Closing switches the output off as the second-to-last device call, and the assistant
            // buttons are enabled again.
            Assert.Equal("SetOutputFunc 0", calls[calls.Length - 2]);
            Assert.True(form.btnAssistant.Enabled && form.btnAssistant2.Enabled && form.btnAssistant3.Enabled);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WithoutALicenceTheSecondProcedureOpensTheActivationDialog(bool ok)
        {
            ProcedureForm_eJet assistant = OpenAssistant2();
            string shown = null;
            // The dialog gets the key "KEY" and is confirmed or cancelled as ok says.
            WhenOpen<AssistantActiveDlg>(dialog =>
            {
                shown = dialog.Text;
                dialog.Controls.OfType<TextBox>().Single().Text = "KEY";
                dialog.Controls.OfType<Button>().Single(b => b.Text == (ok ? "OK" : "Cancel")).PerformClick();
            });

            // Selecting the second procedure needs a licence, so the activation dialog opens.
            string[] calls = Calls(() => Get<ComboBox>(assistant, "comb_SelectTestMasterName").SelectedIndex = 1);

            Assert.Equal("SECG Assistant Activation", shown);
            // The key is read first. It is written only when OK is pressed, and cancelling
            // disposes the assistant.
            Assert.Equal("GetLicenseKey", calls[0]);
            Assert.Equal(ok, calls.Contains("WriteLicenseKey 3 0"));
            Assert.Equal(ok, !assistant.IsDisposed);
            // Even after OK the feature stays unlicensed, because the key written does not unlock
            // it.
            Assert.False(AssistantLicence.CheckoutLicence(AssistantFeature_E.YY_1079_2008));
        }

        [Fact]
        public void TestingSequenceShowsTheStepsOfTheChosenProcedureInOneWindow()
        {
            ProcedureForm_eJet assistant = OpenAssistant2();
            Button button = Get<Button>(assistant, "btn_testing_sequence");
            // A second click must not open a second sheet, which Single checks.
            button.PerformClick();
            button.PerformClick();

            ShowSetting sheet = Application.OpenForms.OfType<ShowSetting>().Single();
            Assert.Equal("4.2.1 Amplitude and heart rate", sheet.tboxSECGConfigTitle.Text);
            Assert.StartsWith("1. Set the values.\r\n2. Run.\r\n", sheet.tboxSECGConfig.Text);
        }

        [Fact]
        public void ShowRunFormSettingIsKeptForTheNextOpening()
        {
            // Unticking the box in the first assistant and closing that window must carry over to
            // the next opening.
            Get<CheckBox>(OpenAssistant2(), "chk_show_RunResultForm").Checked = false;
            form.btnAssistant2.Enabled = true;
            try
            {
                Application.OpenForms.OfType<ProcedureForm_eJet>().Single().Close();
                Assert.False(Get<CheckBox>(OpenAssistant2(), "chk_show_RunResultForm").Checked);
            }
            finally
            {
                // Puts back the seeded value 'Y' so later tests start with the box ticked.
                DBfunc.DB_doCommand(" update ProcedureFromInitial set store_value='Y' where aid=1 ");
            }
        }

        [Fact]
        public void MissingRunFormSettingIsRecreatedAsShown()
        {
            // With every row gone, opening the assistant recreates row aid=1 as 'Y', so this test
            // needs no cleanup.
            DBfunc.DB_doCommand(" delete from ProcedureFromInitial ");
            Assert.True(Get<CheckBox>(OpenAssistant2(), "chk_show_RunResultForm").Checked);
            Assert.Equal("Y", DBfunc.DBNull_str(DBfunc.db_getDV(" select store_value from ProcedureFromInitial where aid=1 ")[0][0]));
        }

        [Fact]
        public void SubmittedProcedureRunsItsStepsOnTheDevice()
        {
            // Submits procedure 101 of standard 0 with its four answers; its first step sets the
            // rate to 120 bpm, the seeded value.
            string[] calls = Submit(0, 101, "radio2=3", "radio3=2", "radio4=100", "radio5=1");
            ProcedureFormRun_eJet run = Application.OpenForms.OfType<ProcedureFormRun_eJet>().Single();
            Assert.Contains("SetAmplitude 2", calls);
            Assert.Equal("SetOutputFunc 7", calls.Last(c => c.StartsWith("SetOutputFunc")));
            Assert.Equal(120, form.numBPM.Value);
            // The run window shows step 1 with a 10 s countdown, and Cancel stays disabled while
            // steps remain.
            Assert.True(run.Visible && run.Opacity == 1);
            Assert.Equal("1", Get<Label>(run, "lbl_current_run_procudure_step").Text);
            Assert.Equal("10", Get<TextBox>(run, "txt_timer").Text);
            Assert.False(Get<Button>(run, "btnCancel").Enabled);

            // Setting the countdown to 0 makes the next tick end step 1 and start step 2, which
            // sets amplitude 1.
            Get<TextBox>(run, "txt_timer").Text = "0";
            Assert.Equal(new[] { "SetAmplitude 1" }, Calls(() => Call(run, "timer_this_procedure_runtimer_Tick")).Where(c => c.StartsWith("SetAmplitude")));
            Assert.Equal("2", Get<Label>(run, "lbl_current_run_procudure_step").Text);
            Assert.Equal("Check the heart rate on the display.", Get<TextBox>(run, "txt_result_notification").Text);

            Get<TextBox>(run, "txt_timer").Text = "0";
            // Ending the last step adds 10 bpm (120 to 130), enables Cancel and hides the
            // countdown panel.
            Call(run, "timer_this_procedure_runtimer_Tick");
            Assert.Equal(130, form.numBPM.Value);
            Assert.True(Get<Button>(run, "btnCancel").Enabled);
            Assert.False(Get<Panel>(run, "pnl_timer").Visible);
        }

        /// <summary>
        /// Runs act with the SQL statements of apply carried out on SECG.mdb, then those of undo.
        /// </summary>
        void WithRows(string[] apply, string[] undo, Action act)
        {
            try
            {
                // Every setup statement must succeed, so a failing statement stops the test before
                // act runs.
                foreach (string sql in apply)
                    Assert.Equal("", DBfunc.DB_doCommand(sql));
                act();
            }
            finally
            {
                // Undo runs even when act fails, and its errors are ignored so that every undo
                // statement gets its turn.
                foreach (string sql in undo)
                    DBfunc.DB_doCommand(sql);
            }
        }

        /// <summary>
        /// Step 2 is set to loop to itself with the exit condition rate &gt;=
        /// SelfDefineParameter02, which holds exitBpm.
        /// </summary>
        [Theory]
        [InlineData(140, 140)]
        [InlineData(150, 160)]
        public void StepThatNamesItselfRepeatsAfterAllItsRowsUntilItsExitConditionHolds(int exitBpm, int finalBpm)
        {
            // Step 2 runs at once, adds 10 bpm twice and repeats until the rate reaches exitBpm.
            WithRows(new[]
            {
                " update testing_master_procudure_step set count_downtimer_second=0, next_to_which_procudure_step=2, exit_condition_secg_function_parameter_code='Parameters_Frequency_BMP', exit_condition_operator_sign='>=', exit_condition_secg_right_parameter_value='SelfDefineParameter02' where testing_master_aid=101 and procudure_step=2 ",
                " insert into testing_master_line_question values (101, 'en-US', 2, 2, 13, 'ProcessingValue', '', NULL, NULL) ",
                " insert into testing_master_line_question_sub values (101, 'en-US', 13, 1, '') ",
                " insert into testing_master_line_question_subsub_secgvalue (testing_master_aid, line_index, line_index_sub, secg_function_parameter_code, secg_function_parameter_value, if_set_html_blink, if_set_to_operator, right1_object_current_value, operator_sign, right2_object_current_value) values (101, 13, 1, 'Parameters_Frequency_BMP', '', 1, 1, 'Parameters_Frequency_BMP', '+', 'SelfDefineParameter01'), (101, 5, 1, 'SelfDefineParameter02', '" + exitBpm + "', 0, 0, '', '', '') ",
            }, new[]
            {
                " update testing_master_procudure_step set count_downtimer_second=10, next_to_which_procudure_step=0, exit_condition_secg_function_parameter_code='', exit_condition_operator_sign='', exit_condition_secg_right_parameter_value='' where testing_master_aid=101 and procudure_step=2 ",
                " delete from testing_master_line_question where testing_master_aid=101 and line_index=13 ",
                " delete from testing_master_line_question_sub where testing_master_aid=101 and line_index=13 ",
                " delete from testing_master_line_question_subsub_secgvalue where testing_master_aid=101 and (line_index=13 or secg_function_parameter_code='SelfDefineParameter02') ",
            }, () =>
            {
                // Trace: step 1 sets 120. Each pass of step 2 adds 10 twice, giving 140, which
                // meets 140. With 150, a second pass gives 160.
                Submit(0, 101, "radio2=3", "radio3=2", "radio4=100", "radio5=1");
                ProcedureFormRun_eJet run = Application.OpenForms.OfType<ProcedureFormRun_eJet>().Single();
                Get<TextBox>(run, "txt_timer").Text = "0";
                // One tick ends step 1, and step 2 then repeats without a countdown until its exit
                // condition holds, all within this call.
                Call(run, "timer_this_procedure_runtimer_Tick");
                Assert.Equal(finalBpm, form.numBPM.Value);
                Assert.True(Get<Button>(run, "btnCancel").Enabled);
            });
        }

        [Fact]
        public void CountdownFromAParameterRunsItsWholeSecondsAndAFractionalRateIsCut()
        {
            WithRows(new[]
            {
                " update testing_master_procudure_step set count_downtimer_selfdefine_parameter_code='SelfDefineParameter01' where testing_master_aid=101 and procudure_step=1 ",
                " update testing_master_line_question_subsub_secgvalue set secg_function_parameter_value='12.5' where testing_master_aid=101 and secg_function_parameter_code='SelfDefineParameter01' ",
                " update testing_master_line_question_subsub_secgvalue set secg_function_parameter_value='72.5' where testing_master_aid=101 and line_index=3 and line_index_sub=2 ",
            }, new[]
            {
                " update testing_master_procudure_step set count_downtimer_selfdefine_parameter_code='' where testing_master_aid=101 and procudure_step=1 ",
                " update testing_master_line_question_subsub_secgvalue set secg_function_parameter_value='10' where testing_master_aid=101 and secg_function_parameter_code='SelfDefineParameter01' ",
                " update testing_master_line_question_subsub_secgvalue set secg_function_parameter_value='120' where testing_master_aid=101 and line_index=3 and line_index_sub=2 ",
            }, () =>
            {
                Submit(0, 101, "radio2=3", "radio3=2", "radio4=100", "radio5=1");
                ProcedureFormRun_eJet run = Application.OpenForms.OfType<ProcedureFormRun_eJet>().Single();
                // The countdown keeps only whole seconds (12.5 gives 12), and the rate is cut from
                // 72.5 to 72.
                Assert.Equal("12", Get<TextBox>(run, "txt_timer").Text);
                Assert.Equal(72, form.numBPM.Value);
            });
        }

        [Fact]
        public void TestingSequenceOfAStandardWithNoProceduresOpensNoWindow()
        {
            // Adds a third standard with no procedures, which becomes index 2 in the list.
            WithRows(new[] { " insert into testing_header values ('EMPTY', 'Empty', 'en-US', 3) " },
                new[] { " delete from testing_header where testing_header_code='EMPTY' " }, () =>
            {
                ProcedureForm_eJet assistant = OpenAssistant2();
                Get<ComboBox>(assistant, "comb_testing_header").SelectedIndex = 2;
                Get<Button>(assistant, "btn_testing_sequence").PerformClick();
                // With nothing to show, no settings sheet is opened.
                Assert.Empty(Application.OpenForms.OfType<ShowSetting>());
            });
        }

        [Fact]
        public void PacingProcedureCyclesItsPresetsOnItsLeadsThenKeepsTheChosenPacingOnLA()
        {
            int[] presets = null;
            bool[] leads = null;
            string[] started = null;
            // When the pacing procedure opens the auto-cycle dialog, the checked presets and
            // output leads are recorded, the run is started and the dialog is closed.
            WhenOpen<AutocyclePacing>(acp =>
            {
                // Collects the positions of the checked boxes in panel1, in control order.
                presets = Get<Panel>(acp, "panel1").Controls.OfType<CheckBox>().Select((box, i) => box.Checked ? i : -1).Where(i => i >= 0).ToArray();
                leads = form.checkOutputLead.Select(lead => lead.Checked).ToArray();
                started = Calls(() => Get<Button>(acp, "btnStart").PerformClick());
                Get<Button>(acp, "CloseAuto").PerformClick();
            });

            // Standard 1, procedure 1, with both answers set to 2.
            string[] calls = Submit(1, 1, "radio1=2", "radio2=2");

            Assert.Equal(new[] { 0, 8, 13, 14, 16, 19, 25 }, presets);
            Assert.Equal(new[] { true, true, true, false }, leads.Take(4));
            // Assert.Subset checks that the calls made on starting include each listed call.
            Assert.Subset(new HashSet<string>(started), new HashSet<string> { "SetOutputFunc 7", "SetPacingAmplitude 2" });
            // After the dialog closes, only the second lead (LA in the test name) remains checked.
            Assert.Equal(new[] { false, true, false, false }, form.checkOutputLead.Take(4).Select(lead => lead.Checked));
            Assert.Equal("SetOutputFunc 7", calls.Last(c => c.StartsWith("SetOutputFunc")));
            Assert.Equal("SetTWave 0.5", calls.Last(c => c.StartsWith("SetTWave")));
            Assert.Equal("SetPacingAmplitude 700", calls.Last(c => c.StartsWith("SetPacingAmplitude")));
        }

        [Fact]
        public void BurstProcedurePlaysTheSpecialOutputOnLA()
        {
            // The burst procedure has no answers to submit.
            string[] calls = Submit(1, 2);

            // SetOutputLead 1 1 is the call the test name reads as selecting LA; the output
            // function ends at 8.
            Assert.Contains("SetOutputLead 1 1", calls);
            Assert.Equal("SetOutputFunc 8", calls.Last(c => c.StartsWith("SetOutputFunc")));
        }

        [Fact]
        public void HeartRateResponseProcedureStepsFrom80BpmToTheChosenRateInItsDialog()
        {
            string step = null;
            decimal[] bpm = null;
            // The dialog's step button moves the rate from 80 to the chosen 40 bpm.
            WhenOpen<RunDlg201_7_9_2_9_101b_5>(dialog =>
            {
                step = dialog.btnStep.Text;
                decimal before = form.numBPM.Value;
                dialog.btnStep.PerformClick();
                bpm = new[] { before, form.numBPM.Value };
                dialog.Close();
            });

            string[] calls = Submit(1, 3, "BPM_range_type=80_TO_40BPM");

            Assert.Equal("Change to 40 BPM", step);
            Assert.Equal(new[] { 80M, 40M }, bpm);
            Assert.Contains("SetOutputLead 1 1", calls);
            Assert.Contains("SetOutputFunc 7", calls);
            // Closing the dialog switches the output off last.
            Assert.Equal("SetOutputFunc 0", calls.Last(c => c.StartsWith("SetOutputFunc")));
        }

        [Fact]
        public void TachycardiaAlarmProcedurePlaysTheChosenWaveformWhenItsCountdownEnds()
        {
            string shown = null;
            string[] played = null;
            // The chosen waveform is shown in the dialog, and a tick with one second left ends the
            // countdown and plays it.
            WhenOpen<RunDlg201_7_9_2_9_101b_6>(dialog =>
            {
                shown = Get<RadioButton>(dialog, "rnd_display").Text;
                Get<TextBox>(dialog, "txt_current_second").Text = "1";
                played = Calls(() => Call(dialog, "timer_countdown_Tick"));
                dialog.Close();
            });

            Submit(1, 4, "specialwaveform=AAMI 4B - IEC B2");

            Assert.Equal("AAMI 4B - IEC B2", shown);
            // Entries of "Change" are dropped and repeats removed, leaving the waveform selection
            // followed by the special output.
            Assert.Equal(new[] { "SetSpecialWave227 7", "SetOutputFunc 8" }, played.Where(c => c != "Change").Distinct());
        }

        [Fact]
        public void RampProcedureSelectsTheYY1079RampWhileItsDialogIsOpen()
        {
            string ramp = null;
            bool special = false, scale = false;
            // While the dialog is open, the main window shows the YY1079 ramp, with the special
            // output and Graph4 ticked.
            WhenOpen<RunDlgYY1079_4_2_8_1>(dialog =>
            {
                ramp = form.SpecialWaveForm + "|" + form.SelectedSpecialWaveform.Text;
                special = form.checkMainOutput[8].Checked;
                scale = form.Graph4.Checked;
                dialog.Close();
            });

            string[] calls = Submit(0, 167);

            Assert.Equal("YY1079_600Ramp|YY1079 600mV Ramp", ramp);
            Assert.True(special && scale);
            Assert.Contains("SetOutputFunc 11", calls);
            // The ramp runs as output function 11, and closing the dialog switches the output off.
            Assert.Equal("SetOutputFunc 0", calls.Last(c => c.StartsWith("SetOutputFunc")));
        }

        /// <summary>
        /// Opens auto-cycle pacing from the main window, checks two amplitudes (2, -700 mV) and both
        /// sync modes with one of everything else (4 combinations), starts it, runs act and closes.
        /// </summary>
        void RunAutocyclePacing(Action<AutocyclePacing> act)
        {
            WhenOpen<AutocyclePacing>(acp =>
            {
                // Index of the first box of each of the six groups in panel1.Controls; each pair
                // is a group and an offset into it.
                int[] first = { 0, 10, 14, 16, 19, 25 };
                // Example: {0, 9} ticks box 9 and {2, 1} ticks box 15. Groups 0 and 2 get two
                // boxes each and the others one, so 2 × 2 = 4 combinations.
                foreach (int[] box in new[] { new[] { 0, 0 }, new[] { 0, 9 }, new[] { 1, 0 }, new[] { 2, 0 }, new[] { 2, 1 }, new[] { 3, 1 }, new[] { 4, 1 }, new[] { 5, 0 } })
                    ((CheckBox)Get<Panel>(acp, "panel1").Controls[first[box[0]] + box[1]]).Checked = true;
                act(acp);
                // act may already have closed the dialog; otherwise it is closed here.
                if (acp.Visible)
                    Get<Button>(acp, "CloseAuto").PerformClick();
            });
            // The click handler is invoked directly with null arguments; the WhenOpen handler was
            // registered before it.
            form.GetType().GetMethod("btnACP_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        }

        [Fact]
        public void AutocyclePacingStepsThroughTheCheckedSettingsAndStopsAfterTheLast()
        {
            string[] started = null, second = null, third = null, last = null;
            string status = null, message = null;
            RunAutocyclePacing(acp =>
            {
                started = Calls(() => Get<Button>(acp, "btnStart").PerformClick());
                second = Calls(() => Call(acp, "NextSetting"));
                third = Calls(() => Call(acp, "NextSetting"));
                // Moves to the fourth and last combination. The message box that the next step
                // opens is handled by the WhenOpen registered below.
                Call(acp, "NextSetting");
                WhenOpen<Form>(box =>
                {
                    message = box.Text;
                    box.Close();
                }, "MessageBoxForm");
                last = Calls(() => Call(acp, "NextSetting"));
                status = Get<Label>(acp, "TestStatus").Text;
            });

            // The first combination sets amplitude 2 together with the other checked settings.
            Assert.Subset(new HashSet<string>(started), new HashSet<string> { "SetOutputFunc 7", "SetPacingAmplitude 2", "SetPacingDuration 0.1", "SetPacingPulseMode 1", "SetOvershootTimeConstant 4" });
            // From the first to the second combination only the amplitude changes, to -700 mV.
            Assert.Equal(new[] { "SetPacingAmplitude -700" }, second);
            Assert.Contains("SetPacingAmplitude 2", third);
            // The third combination goes back to amplitude 2 and sets rate 80.
            Assert.Contains("SetPacingRate 80", third);
            // Stepping past the fourth combination switches the output off first and reports 4 of
            // 4.
            Assert.Equal("SetOutputFunc 0", last[0]);
            Assert.Equal("End of test", message);
            Assert.Equal("Tests complete: 4 out of 4    100.0%", status);
        }

        [Fact]
        public void PausedAutocyclePacingSwitchesTheOutputOffAndStepsBackToTheLastSetting()
        {
            string[] stopped = null, back = null, resumed = null;
            string status = null;
            RunAutocyclePacing(acp =>
            {
                Get<Button>(acp, "btnStart").PerformClick();
                Call(acp, "NextSetting");
                // Stopping sends output off and then zero amplitude, ignoring "Change" entries.
                stopped = Calls(() => Get<Button>(acp, "TestStop").PerformClick());
                back = Calls(() => Get<Button>(acp, "Back_ward").PerformClick());
                status = Get<Label>(acp, "TestStatus").Text;
                resumed = Calls(() => Get<Button>(acp, "ContinueTest").PerformClick());
            });

            Assert.Equal(new[] { "SetOutputFunc 0", "SetPacingAmplitude 0" }, stopped.Where(c => c != "Change").Take(2));
            Assert.Equal("SetPacingAmplitude 2", back.Last(c => c.StartsWith("SetPacingAmplitude")));
            // Stepping back returns to the first combination, amplitude 2, counted as 1 of 4.
            Assert.Equal("Tests complete: 1 out of 4    25.0%", status);
            // Continuing sends output function 7 and amplitude -700.
            Assert.Subset(new HashSet<string>(resumed), new HashSet<string> { "SetOutputFunc 7", "SetPacingAmplitude -700" });
        }

        [Fact]
        public void ClosingAutocyclePacingByItsWindowStopsTheCycling()
        {
            RunAutocyclePacing(acp =>
            {
                Get<Button>(acp, "btnStart").PerformClick();
                // Shortens T1 so that a tick left running would fall inside the 250 ms checked
                // below.
                Get<System.Windows.Forms.Timer>(acp, "T1").Interval = 100;
                acp.Close();
            });

            // No device call over 250 ms, more than two 100 ms intervals, shows that closing the
            // window stopped T1.
            Assert.Empty(Calls(() => Pump(250)));
        }
    }
}
