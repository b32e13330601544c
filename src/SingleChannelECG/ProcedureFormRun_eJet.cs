/*
 * Runs a stored test procedure one step at a time in a dialog and drives the parent form's signal
 * settings from database rows. The constructor loads the first step. load_result_display then
 * reads the next step, shows its result page and notes, and does one of three things: starts a
 * countdown, starts a count-up, or applies the step's values at once and calls itself for the
 * following step. The countdown tick, the count-up Confirm button and the jump panel's Confirm all
 * lead back into load_result_display. Every handler reads the current step number from
 * lbl_current_run_procudure_step, while the static HttpServer fields carry the procedure id, jump
 * targets and flags shared with other code. Closing the form stops the four timers and resets the
 * parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eJetMicro2CSharp;
using System.Data;
using System.Media;
using System.Threading;
using ZedGraph;

namespace SingleChannelECG
{
    /// <summary>
    /// Beyond m_Parent, the form keeps its run state in control texts rather than fields: the step
    /// number, the countdown length, the beep threshold and the timer counts all live in labels and
    /// text boxes, which the handlers parse with Convert.ToInt32 or int.Parse, so those texts must
    /// always hold whole numbers.
    /// </summary>
    public class ProcedureFormRun_eJet : System.Windows.Forms.Form
	{
        /// <summary>
        /// Receives scale changes, the value refresh after each applied step and the reset on
        /// close. Only the three-argument constructor sets it; the parameterless one leaves it
        /// null, and most handlers here call into it.
        /// </summary>
        private ProcedureForm_eJet m_Parent;

        /// <summary>
        /// Owns the four timers, which are created with it, so disposing it in Dispose releases
        /// them too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Labelled Finish at run time. It is disabled while a countdown runs and enabled again by
        /// set_to_finish_status.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// The three scale buttons are public and share rbtnDisplay_Change, which passes the
        /// checked one to the parent.
        /// </summary>
        public System.Windows.Forms.RadioButton rbtnDisplay4;
        public System.Windows.Forms.RadioButton rbtnDisplay10;
        public System.Windows.Forms.RadioButton rbtnDisplay20;
        /// <summary>
        /// Shows the result page from general.http_start_location, addressed by the procedure id
        /// and a step number.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser_result_display;
        private System.Windows.Forms.Label lbl_timer_unit;
        /// <summary>
        /// Holds the seconds left in the countdown. Each tick parses it, so the text itself is the
        /// countdown's state.
        /// </summary>
        private System.Windows.Forms.TextBox txt_timer;
        private System.Windows.Forms.Panel pnl_timer;
        private System.Windows.Forms.Label lbl_timer_title;
        /// <summary>
        /// The countdown timer, with a 1000 ms interval; its tick handler applies the step once the
        /// count is spent.
        /// </summary>
        private System.Windows.Forms.Timer timer_this_procedure_runtimer;
        private System.Windows.Forms.Label lbl_current_run_procudure_step;
        /// <summary>
        /// Holds the three state labels. It is placed at x 787, past the form's 775-pixel client
        /// width, so its contents are outside the visible area.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Records the countdown length chosen for the current step.
        /// </summary>
        private System.Windows.Forms.Label lbl_this_countdown_timer_Second;
        /// <summary>
        /// The count-up panel. Once shown it is not hidden again in this form, which is why
        /// load_result_display branches on its Visible.
        /// </summary>
        private System.Windows.Forms.Panel pnl_timerup1;
        private System.Windows.Forms.Button btn_stop_timer_countup1;
        private System.Windows.Forms.Label lbl_timer_title1;
        private System.Windows.Forms.Label lbl_timer_unit1;
        /// <summary>
        /// Count-up seconds. The first count-up step starts from the designer's "0", and later ones
        /// are reset to "0" explicitly.
        /// </summary>
        private System.Windows.Forms.TextBox txt_timerup1;
        /// <summary>
        /// Panel whose Confirm jumps to the step named in
        /// HttpServer.CountUpTimerAndClickToGoProcedure_go_to_procedure; it is shown while
        /// HttpServer.CountUpTimerAndClickToGoProcedure_if_show is "1".
        /// </summary>
        private System.Windows.Forms.Panel CountUpTimerAndClickToGoProcedure;
        private System.Windows.Forms.Button btn_stop_timer_countup2;
        private System.Windows.Forms.Label lbl_timer_title2;
        private System.Windows.Forms.Label lbl_timer_unit2;
        private System.Windows.Forms.TextBox txt_timerup2;
        /// <summary>
        /// Ticks once a second for the count-up panel.
        /// </summary>
        private System.Windows.Forms.Timer timer_countup1;
        /// <summary>
        /// Ticks once a second for the jump panel's count.
        /// </summary>
        private System.Windows.Forms.Timer timer_CountUpTimerAndClickToGoProcedure;
        /// <summary>
        /// Shows the step note text; it is hidden whenever the step has no note.
        /// </summary>
        private System.Windows.Forms.Panel pnl_notification;
        private System.Windows.Forms.TextBox txt_result_notification;
        private System.Windows.Forms.GroupBox grp_running_timer;
        private System.Windows.Forms.Label labelSec;
        private System.Windows.Forms.Label lbl_running_seconds_title;
        private System.Windows.Forms.Label lbl_running_minutes_title;
        private System.Windows.Forms.Label labelMin;
        /// <summary>
        /// Elapsed run time kept in labelMin and labelSec, ticking every 1000 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer_running_timer;
        /// <summary>
        /// Countdown beep threshold in seconds, stored as text and parsed on every tick.
        /// </summary>
        private System.Windows.Forms.Label lbl_sound_beep_time_second;
		
		/// <summary>
		/// Builds the controls only: no step is loaded, no language is applied and m_Parent stays
		/// null.
		/// </summary>
		public ProcedureFormRun_eJet()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


        /// <summary>
        /// Loads the first step, applies the language texts, selects the scale and decides on the
        /// running timer, in that order. Because load_result_display walks every step without a
        /// timer in one call, a procedure made only of such steps can reach its finish inside this
        /// constructor, before the form is shown. The T_wave argument is not read here.
        /// </summary>
        public ProcedureFormRun_eJet(ProcedureForm_eJet p_Parent, DISPLAY p_eDisplay, decimal T_wave)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The parent must be set before the first step loads, because loading can call back
            // into it to apply the step's values.
            m_Parent = p_Parent;
            // Setting Normal restores the parent if it is minimised or maximised.
            m_Parent.WindowState = FormWindowState.Normal;

            // The countdown stays off until a step asks for it; load_result_display turns it on.
            timer_this_procedure_runtimer.Enabled = false;

            // The designer sets this label to "0", so the first lookup starts with the lowest step
            // above 0.
            int current_run_procudure_step= Convert.ToInt32(lbl_current_run_procudure_step.Text.Trim().ToString());
                   
            // May start a timer, show panels, apply values or walk through several steps before it
            // returns.
            load_result_display(current_run_procudure_step);
            
            // language_code is a field initialiser, so it is already set when this call and the
            // earlier step load run.
            load_language();
            
            // Setting Checked raises CheckedChanged, so the parent's display scale is applied here
            // as well. DISPLAY.D4MM pairs with the button labelled 5mm/mV.
            switch (p_eDisplay)
            {
                case DISPLAY.D20MM:
                    rbtnDisplay20.Checked = true;
                    break;

                case DISPLAY.D10MM:
                    rbtnDisplay10.Checked = true;
                    break;

                case DISPLAY.D4MM:
                    rbtnDisplay4.Checked = true;
                    break;
                // Any other value leaves all three buttons unchecked, so no CheckedChanged is
                // raised and the parent's scale is left alone.
                default:
                    break;

            }
            // Runs last, so its reset of the elapsed time to 0:0 also replaces any reset made
            // while the first steps were applied.
            check_load_running_timer();
        }

        /// <summary>
        /// Doubling single quotes keeps the value inside its SQL string literal.
        /// </summary>
        private static string sql_text(string value)
        {
            // For example, it's becomes it''s. A null value passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A non-numeric id becomes NULL, and in SQL "aid=NULL" matches no row, so lookups come
        /// back empty instead of failing.
        /// </summary>
        private static string sql_number(string value)
        {
            // For example, "12" is kept as it is, while "" or null becomes "NULL".
            return (!string.IsNullOrEmpty(value) && general.IsNumeric(value)) ? value : "NULL";
        }

        /// <summary>
        /// The running timer stays hidden and stopped unless the procedure's timer_second is "1".
        /// When it is shown, it starts from 0:0 and not from the designer's sample values.
        /// </summary>
        private void check_load_running_timer()
        {
            string testing_master_aid = sql_number(HttpServer.testing_master_aid);

            // The procedure row is matched on both id and language, so a procedure with no row for
            // the current language keeps the running timer hidden.
            DataView myDvprn = DBfunc.db_getDV(" select * from testing_master  where aid=" + testing_master_aid + " and language_code='" + sql_text(language_code) + "' ");
            // Both are switched off before the lookup, so a missing row or any timer_second value
            // other than "1" leaves the timer stopped and hidden.
            timer_running_timer.Enabled = false;
            grp_running_timer.Visible = false;
            if (myDvprn.Count <= 0) return;

            if (myDvprn.Count > 0)
                if (DBfunc.DBNull_str(myDvprn[0]["timer_second"], "") == "1")
                {
                    labelSec.Text = "0";
                    labelMin.Text = "0";
                    timer_running_timer.Enabled = true;
                    grp_running_timer.Visible = true;
                }
        }

        /// <summary>
        /// A language code other than the three listed leaves the designer texts in place. Only
        /// zh-CN and zh-TW set the window title; en-US keeps the designer's title.
        /// </summary>
        private void load_language()
        {

            switch (language_code)
            {
                case "en-US":
                    lbl_timer_title.Text = "Count Down";
                    lbl_timer_unit.Text = "Second";

                    lbl_timer_title1.Text = "Count Up";
                    lbl_timer_unit1.Text = "Second";

                    lbl_timer_title2.Text = "Count Up";
                    lbl_timer_unit2.Text = "Second";

                    btn_stop_timer_countup1.Text = "Confirm";
                    btn_stop_timer_countup2.Text = "Confirm";

                    grp_running_timer.Text ="Running Timer";
                    lbl_running_minutes_title.Text="min(s)";
                    lbl_running_seconds_title.Text ="sec(s)";
                    btnCancel.Text = "Finish";

                    groupBox5.Text = "Display";
                    break;

                case "zh-CN":
                    lbl_timer_title.Text = "定时器";
                    lbl_timer_unit.Text = "秒";

                    lbl_timer_title1.Text = "定时器";
                    lbl_timer_unit1.Text = "秒";

                    lbl_timer_title2.Text = "定时器";
                    lbl_timer_unit2.Text = "秒";

                    btn_stop_timer_countup1.Text = "确认";
                    btn_stop_timer_countup2.Text = "确认";

                    grp_running_timer.Text ="执行时间";
                    lbl_running_minutes_title.Text ="分";
                    lbl_running_seconds_title.Text ="秒";
                    btnCancel.Text = "结束";

                    groupBox5.Text = "显示";

                    this.Text = "SECG 标准辅助 II";

                    break;

                case "zh-TW":
                    lbl_timer_title.Text = "計時器";
                    lbl_timer_unit.Text = "秒";

                    lbl_timer_title1.Text = "定时器";
                    lbl_timer_unit1.Text = "秒";

                    lbl_timer_title2.Text = "定时器";
                    lbl_timer_unit2.Text = "秒";

                    btn_stop_timer_countup1.Text = "確認";
                    btn_stop_timer_countup2.Text = "確認";

                    grp_running_timer.Text ="執行時間";
                    lbl_running_minutes_title.Text ="分";
                    lbl_running_seconds_title.Text ="秒";
                    btnCancel.Text = "結束";
                    groupBox5.Text = "顯示";

                    this.Text = "SECG 標準輔助 II";

                    break;
            }
        }

        /// <summary>
        /// Fixed for the life of the form; it drives the language filter of the running-timer and
        /// note queries.
        /// </summary>
        string language_code = general.get_current_language_code_for_db();
        /// <summary>
        /// Clears the shared display and action fields and stops the timers. Close then raises
        /// FormClosing, which repeats this work and is the only place the parent's output and
        /// values are reset.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            HttpServer.DisplayType = "";
            HttpServer.actiontype = "";
            
            timer_countup1.Enabled = false;
            timer_CountUpTimerAndClickToGoProcedure.Enabled = false;
            timer_this_procedure_runtimer.Enabled = false;
            timer_running_timer.Enabled = false;
            
            m_Parent.WindowState = FormWindowState.Normal;
            
            Close();
        }

        /// <summary>
        /// Ending the run hides the countdown and gives Finish back to the user.
        /// </summary>
        private void set_to_finish_status()
        {
            // The count-up panels and the running timer are left as they are.
            pnl_timer.Visible = false;
            
            timer_this_procedure_runtimer.Enabled = false;
            btnCancel.Enabled = true;
            
        }

        /// <summary>
        /// Takes the number of the step just finished, not the one to load. It returns early when
        /// no later step exists, when a countdown or count-up starts, or after a jump. Otherwise it
        /// applies the loaded step's values and either finishes or calls itself with the label's
        /// step.
        /// </summary>
        private void load_result_display(int current_run_procudure_step)
        {
            string testing_master_aid = sql_number(HttpServer.testing_master_aid);
            
            // The step in the address is the argument, so it names the step before the one being
            // loaded. For example, aid 7 and argument 3 give
            // ?DisplayType=Result&testing_master_aid=7&current_run_procudure_step=3.
            string web_path = general.http_start_location() + "?DisplayType=Result"
                            + "&testing_master_aid=" + testing_master_aid
                            + "&current_run_procudure_step=" + current_run_procudure_step.ToString();
            
            // sql_number returns "NULL" for a missing id, which fails this test, so the page is
            // only loaded for a real id.
            if (general.IsNumeric(testing_master_aid))
            {
                // Blanks the previous page before navigating to the new address.
                webBrowser_result_display.DocumentText = "";
                webBrowser_result_display.Navigate(web_path);
            }
            // The label still holds the previous step at this point. The countdown and count-up
            // paths below call this again once the label has moved.
            load_txt_result_notification();
            // Only steps numbered above the current one are read, in order, so the first row is
            // the next step. When none remain, the run finishes. Because this method calls itself
            // for steps without a timer, a chain of such steps is walked in one call, one
            // recursion level per step.
            DataView myDv = DBfunc.db_getDV(" select * from  testing_master_procudure_step "
                                        + " where testing_master_aid=" + testing_master_aid
                                        + " and procudure_step > " + current_run_procudure_step.ToString() 
                                        + " order by procudure_step ");
            // No later step means the procedure is over, so Finish is enabled and the countdown is
            // hidden.
            if (myDv.Count <= 0)
            {
                set_to_finish_status();
                return;
            }

            // This is checked on every step load, so the jump panel follows the shared flag each
            // time a step is loaded.
            if (HttpServer.CountUpTimerAndClickToGoProcedure_if_show == "1")
            {
                // Once Confirm on this panel has been clicked, the button stays disabled, so the
                // panel is not shown again while this form is open.
                if (btn_stop_timer_countup2.Enabled)
                {
                    CountUpTimerAndClickToGoProcedure.Visible = true;
                    timer_CountUpTimerAndClickToGoProcedure.Enabled = true;
                }
            }
            else
            {
                CountUpTimerAndClickToGoProcedure.Visible = false;
                timer_CountUpTimerAndClickToGoProcedure.Enabled = false;
            }

            // From here on, the label holds this step's number. Every handler reads the current
            // step from it, so it is the form's step state.
            current_run_procudure_step = Convert.ToInt32(DBfunc.DBNull_str(myDv[0]["procudure_step"].ToString(), "0"));
            lbl_current_run_procudure_step.Text = current_run_procudure_step.ToString();

            // A null column gives "0" and therefore no countdown.
            int countdown_second = Convert.ToInt32(DBfunc.DBNull_str(myDv[0]["count_downtimer_second"], "0"));
            string count_downtimer_selfdefine_parameter_code = DBfunc.DBNull_str(myDv[0]["count_downtimer_selfdefine_parameter_code"], "");
            // A parameter code, when present, replaces the column's seconds even when those are
            // nonzero.
            if (count_downtimer_selfdefine_parameter_code != "")
            {
                // The fraction is dropped, not rounded, so a value of 12.5 gives 12 seconds.
                countdown_second = (int)secgValueAssign.get_httpServer_current_secg_value(count_downtimer_selfdefine_parameter_code);
            }


            // Stores the chosen length in its label even when it is 0.
            lbl_this_countdown_timer_Second.Text = countdown_second.ToString();

            // A countdown step starts the one-second timer and disables Finish until it ends. The
            // tick handler then applies the values and moves on.
            if (countdown_second > 0)
            {
                txt_timer.Text = countdown_second.ToString();
                timer_this_procedure_runtimer.Enabled = true;
                btnCancel.Enabled = false;
                // The label now holds the new step, so the note shown belongs to that step.
                load_txt_result_notification();

                // A null column gives "0", which means the countdown does not beep.
                string count_downtimer_second_sound_warning = DBfunc.DBNull_str(myDv[0]["count_downtimer_second_sound_warning"], "0");

                lbl_sound_beep_time_second.Text=count_downtimer_second_sound_warning;

                // The tick handler, not this call, applies the step and loads the next one.
                return;
            }


            // The first count-up only shows the panel. Later ones also reset the count to 0 and
            // re-enable Confirm, which a previous click disabled.
            if (!pnl_timerup1.Visible)
            {
                // Only a value of exactly 1 starts a count-up; a null column counts as 0.
                if (Convert.ToInt32(DBfunc.DBNull_str(myDv[0]["if_count_up_timer"].ToString(), "0")) == 1)
                {
                    pnl_timerup1.Visible = true;


                    timer_countup1.Enabled = true;
                    load_txt_result_notification();
                    // The step waits here until Confirm is clicked, and that click applies its
                    // values.
                    return;
                }
            }
            else
            {
                if (Convert.ToInt32(DBfunc.DBNull_str(myDv[0]["if_count_up_timer"].ToString(), "0")) == 1)
                {
                    txt_timerup1.Text = "0";
                    btn_stop_timer_countup1.Enabled=true;
                    pnl_timerup1.Visible = true;


                    timer_countup1.Enabled = true;
                    load_txt_result_notification();
                    return;
                }

            }

            // By default the values applied are those of the step just loaded.
            int current_procudure_step = Convert.ToInt32(lbl_current_run_procudure_step.Text.ToString());

            // A pending jump target replaces the step number, so the rows applied are the
            // target's. For example, GoToProcedure "5" applies step 5's rows while the label still
            // holds the loaded step.
            if (general.IsNumeric(HttpServer.GoToProcedure))
            {
                current_procudure_step = Convert.ToInt32(HttpServer.GoToProcedure.Trim().ToString());
            }
            
            // A step without a timer applies its values at once. This call can move the label back
            // when the step repeats, so the label is read again after it.
            setting_new_httpserver_value_for_proceduer(current_procudure_step);
            // Lets the parent pick up the shared values that were just set.
            m_Parent.set_secg_value_stanadard_form();
            current_procudure_step = Convert.ToInt32(lbl_current_run_procudure_step.Text.ToString());

            // The target is read again after the values are applied, so any target left by that
            // call is also followed.
            if (general.IsNumeric(HttpServer.GoToProcedure))
            {
                try
                {
                    int gotoProcedureNum = Convert.ToInt32(HttpServer.GoToProcedure);
                    HttpServer.GoToProcedure = "";
                    // Going back one is needed because the next call looks for steps strictly
                    // above its argument. For example, a target of 5 loads from 4 and lands on the
                    // first step above 4. A target of 1 or below gives 0 or less, so no jump is
                    // made, and the request has already been cleared.
                    gotoProcedureNum--;
                    if (gotoProcedureNum > 0)
                    {
                        current_procudure_step = gotoProcedureNum;
                        // Loading from the step before the target lands on the target itself, or
                        // on the next step that exists after it.
                        load_result_display(current_procudure_step);

                        gotoProcedureNum++;
                        // The notes are shown for the target number, whichever step the load above
                        // stopped at.
                        load_txt_result_notification(gotoProcedureNum);
                        return;
                    }
                }
                catch
                {
                    // A numeric text too large for an int, such as 3000000000, makes the
                    // conversion throw. The target is dropped and the code goes on to the
                    // forced-exit check below.
                    HttpServer.GoToProcedure = "";
                }
            }

            // A forced exit still applies this step's values before finishing.
            if (DBfunc.DBNull_str(myDv[0]["if_forced_exit"].ToString(), "0") == "1")
            {
                set_to_finish_status();
            }
            else
            {
                // The label may have been moved back by the repeat check, and in that case this
                // call loads the same step again.
                load_result_display(current_procudure_step);
            }
        }
        /// <summary>
        /// Returns true when the current step should run again, meaning it names itself as the next
        /// step and its exit condition is not yet met.
        /// </summary>
        private bool check_if_repeat_this_procudure_step()
        {

            // The step comes from the label, so the caller's step number plays no part here.
            string current_procudure_step = lbl_current_run_procudure_step.Text.ToString();
            string testing_master_aid = sql_number(HttpServer.testing_master_aid);
            DataView myDv = DBfunc.db_getDV(" select * from testing_master_procudure_step "
                                        + " where testing_master_aid=" + testing_master_aid
                                        + " and procudure_step=" + current_procudure_step
                                        );
            // With no row for the step, it is treated as not repeating.
            if (myDv.Count <= 0) return false;

            string next_to_which_procudure_step = DBfunc.DBNull_str(myDv[0]["next_to_which_procudure_step"], "");

            // This is a string comparison, so "5" and "05" do not match. A step counts as a repeat
            // only when it names itself as the next step.
            if (current_procudure_step == next_to_which_procudure_step)
            {

                string exit_condition_secg_function_parameter_code = DBfunc.DBNull_str(myDv[0]["exit_condition_secg_function_parameter_code"], "");
                string exit_condition_operator_sign = DBfunc.DBNull_str(myDv[0]["exit_condition_operator_sign"], "");
                string exit_condition_secg_right_parameter_value = DBfunc.DBNull_str(myDv[0]["exit_condition_secg_right_parameter_value"], "");

                // Both sides go through the same lookup, so the right-hand column is resolved the
                // same way as the left. For example, with ">=", left 80 and right 80, the exit
                // condition is met and the step does not repeat.
                decimal left_value = secgValueAssign.get_httpServer_current_secg_value(exit_condition_secg_function_parameter_code);
                decimal right_value = secgValueAssign.get_httpServer_current_secg_value(exit_condition_secg_right_parameter_value);

                if (exit_condition_operator_sign == ">=" && left_value >= right_value) return false;
                if (exit_condition_operator_sign == "<=" && left_value <= right_value) return false;

                // An operator other than ">=" or "<=" never satisfies the exit condition, so the
                // step keeps repeating.
                return true;
            }

            return false;
        }
        /// <summary>
        /// Checking one button raises CheckedChanged on the one turning on and on the one turning
        /// off, so a single change can reach the parent more than once. Each call sends whichever
        /// button is checked at that moment, tested in the order 20, 10, 4.
        /// </summary>
        private void rbtnDisplay_Change(object sender, System.EventArgs e)
        {
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.D20MM);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.D10MM);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.D4MM);
        }

        private void timer_this_procedure_runtimer_Tick(object sender, System.EventArgs e)
        {

            // With Interval 1000 this runs once a second. After the count reaches 0, one more tick
            // is needed to advance, so a 10-second countdown takes 11 ticks. With a beep threshold
            // of 3 it beeps as the count reaches 3, 2, 1 and 0. A threshold of 0 means no beep.
            int countdown_second = Convert.ToInt32(txt_timer.Text.ToString());
            if (countdown_second > 0)
            {
                countdown_second--;
                txt_timer.Text = countdown_second.ToString();
                int sound_beep_time_second = Convert.ToInt32(lbl_sound_beep_time_second.Text.ToString());
                if (countdown_second <= sound_beep_time_second && sound_beep_time_second > 0)
                {
                    SystemSounds.Beep.Play();
                }
            }
            else
            {
                // Everything is reset before the step is applied, because the next step may start
                // a new countdown with its own length and threshold.
                lbl_sound_beep_time_second.Text = "0";
                txt_timer.Text = "0";
                timer_this_procedure_runtimer.Enabled = false;

                // The step still in the label is the one whose countdown has just ended.
                int current_procudure_step = Convert.ToInt32(lbl_current_run_procudure_step.Text.ToString());

                setting_new_httpserver_value_for_proceduer(current_procudure_step);
                // Lets the parent pick up the values that were just applied.
                m_Parent.set_secg_value_stanadard_form();

                // The label is read again because the call above may have moved it back to repeat
                // a step.
                current_procudure_step = Convert.ToInt32(lbl_current_run_procudure_step.Text.ToString());
                load_result_display(current_procudure_step);
            }
        }

        /// <summary>
        /// Only the first matching row's text is shown, although a step can have several question
        /// rows for the language.
        /// </summary>
        private void load_txt_result_notification()
        {
            string testing_master_aid = sql_number(HttpServer.testing_master_aid);
            string current_procudure_step = lbl_current_run_procudure_step.Text;
            // The step number comes straight from the label text.
            DataView myDv = DBfunc.db_getDV(" select * from testing_master_line_question "
                                        + " where testing_master_aid=" + testing_master_aid
                                        + " and language_code='" + sql_text(language_code) + "' "
                                        + " and procudure_step=" + current_procudure_step
                                        );
            // No row for this step and language hides the panel instead of leaving an earlier
            // step's note on screen.
            if (myDv.Count <= 0)
            {
                pnl_notification.Visible = false;
                return;
            }

            string result_description_show_for_user = DBfunc.DBNull_str(myDv[0]["result_description_show_for_user"], "");
            if (result_description_show_for_user != "")
            {
                pnl_notification.Visible = true;
                // A multiline TextBox breaks lines only on "\r\n", so stored bare "\n" line ends
                // are converted.
                result_description_show_for_user = result_description_show_for_user.Replace("\n", "\r\n");
                txt_result_notification.Text = result_description_show_for_user;
            }
            else
            {
                pnl_notification.Visible = false;
            }
        }
        /// <summary>
        /// Same as the overload above, but for an explicit step, used after a jump so that the
        /// notes match the target step and not the step in the label.
        /// </summary>
        private void load_txt_result_notification(int current_procudure_step)
        {
            string testing_master_aid = sql_number(HttpServer.testing_master_aid);
            string current_procudure_step_Str = current_procudure_step.ToString();
            DataView myDv = DBfunc.db_getDV(" select * from testing_master_line_question "
                                        + " where testing_master_aid=" + testing_master_aid
                                        + " and language_code='" + sql_text(language_code) + "' "
                                        + " and procudure_step=" + current_procudure_step_Str
                                        );
            if (myDv.Count <= 0)
            {
                pnl_notification.Visible = false;
                return;
            }

            string result_description_show_for_user = DBfunc.DBNull_str(myDv[0]["result_description_show_for_user"], "");
            if (result_description_show_for_user != "")
            {
                pnl_notification.Visible = true;
                result_description_show_for_user = result_description_show_for_user.Replace("\n", "\r\n");
                txt_result_notification.Text = result_description_show_for_user;
            }
            else
            {
                pnl_notification.Visible = false;
            }
        }
        /// <summary>
        /// Applies the step's question rows in sequence order. Only rows of type HiddenValue or
        /// ProcessingValue change values, and each applies its sub-rows through secgValueAssign.
        /// Other row types are read but matter only as the last row, where the repeat check runs.
        /// </summary>
        private void setting_new_httpserver_value_for_proceduer(int current_procudure_step)
        {
            // Every blink flag is cleared before this step's values are applied.
            reset_httpserver_if_blink();

            // The language is read again here instead of using the field set when the form was
            // created.
            string language_code_now = general.get_current_language_code_for_db();
            // The raw id is passed to secgValueAssign, while the queries use the sql_number form.
            string testing_master_aid = HttpServer.testing_master_aid;
            string testing_master_aid_sql = sql_number(testing_master_aid);
            string current_procudure_step_str = current_procudure_step.ToString();
            DataView myDv = DBfunc.db_getDV(" select * from testing_master_line_question "
                                        + " where testing_master_aid=" + testing_master_aid_sql
                                        + " and language_code='" + sql_text(language_code_now) + "' "
                                        + " and procudure_step=" + current_procudure_step_str
                                        );

            // Rows are sorted ascending by sequence; with no rows nothing is sorted and the loop
            // below does not run.
            if (myDv.Count > 0)
                myDv.Sort = " sequence ";

            for (int i = 0; i < myDv.Count; i++)
            {

                // A null line_index becomes "0" and is used as it is in the sub-row query.
                string line_index = DBfunc.DBNull_str(myDv[i]["line_index"], "0");

                string question_html_object_type_code = DBfunc.DBNull_str(myDv[i]["question_html_object_type_code"], "");

                if (question_html_object_type_code == "HiddenValue" || question_html_object_type_code == "ProcessingValue")
                {
                    // Sub-rows are matched on line_index only, not on the step, and are applied in
                    // line_index_sub order.
                    DataView myDvSub = DBfunc.db_getDV(" select * from testing_master_line_question_sub "
                                        + " where testing_master_aid=" + testing_master_aid_sql
                                        + " and language_code='" + sql_text(language_code_now) + "' "
                                        + " and line_index=" + line_index
                                        );

                    if (myDvSub.Count > 0)
                        myDvSub.Sort = " line_index_sub ";

                    for (int j = 0; j < myDvSub.Count; j++)
                    {
                        string line_index_sub = DBfunc.DBNull_str(myDvSub[j]["line_index_sub"], "");
                        // For each sub-row the value is set first and then its operator.
                        secgValueAssign.secg_set_httpServerValue(testing_master_aid, line_index, line_index_sub);
                        secgValueAssign.secg_set_httpServerValue_operator(testing_master_aid, line_index, line_index_sub);
                        // The reset request is consumed, so the running time is zeroed once per
                        // request.
                        if (HttpServer.ResetGlobalRunningTime == "1")
                        {
                            labelMin.Text = "0";
                            labelSec.Text = "0";
                            HttpServer.ResetGlobalRunningTime = "0";
                        }
                    }
                }

                

                // This check reads the step from the label, not from the parameter. It runs once,
                // after the last row has applied its values, so a step with no question rows for
                // the current language never repeats.
                if (i == myDv.Count - 1 && check_if_repeat_this_procudure_step())
                {
                    // Read again here because earlier rows may have changed nothing, but the label
                    // is the step the repeat test just checked.
                    string current_procudure_step_Str = lbl_current_run_procudure_step.Text.ToString();
                    DataView myDvPrn = DBfunc.db_getDV(" select * from testing_master_procudure_step "
                                        + " where testing_master_aid=" + testing_master_aid_sql
                                        + " and procudure_step<" + current_procudure_step_Str
                                        + " order by procudure_step desc "
                                        );
                    if (myDvPrn.Count <= 0) return;
                    // Setting the label to the step before this one makes the next "procudure_step
                    // >" lookup land on this step again. If no earlier step exists, the label is
                    // left unchanged and the run moves on.
                    lbl_current_run_procudure_step.Text = DBfunc.DBNull_str(myDvPrn[0]["procudure_step"], "");
                }
            }
        }
        /// <summary>
        /// Clears 19 shared blink flags to "0" so that flags left by an earlier step do not carry
        /// over into the next one.
        /// </summary>
        private void reset_httpserver_if_blink()
        {
            HttpServer.LEAD_E_Type_if_Blink = "0";
            HttpServer.MAIN_OUTPUT_SELECT_if_Blink = "0";
            HttpServer.Amplitude_if_Blink = "0";
            HttpServer.FrequencyHz_if_Blink = "0";
            HttpServer.FrequencyBMP_if_Blink = "0";
            HttpServer.QRS_Duration_if_Blink = "0";
            HttpServer.PacingAmplitude_if_Blink = "0";
            HttpServer.T_wave_if_Blink = "0";
            HttpServer.specialwaveform_if_Blink = "0";
            HttpServer.PulseWidth_ms_if_Blink = "0";
            HttpServer.bBaseline1VCheck_if_Blink = "0";
            HttpServer.bNoise100uVCheck_if_Blink = "0";

            
            HttpServer.dMainsNoiseAmp_if_Blink = "0";
            HttpServer.BaselineSetting50Hz60Hz80Hz100Hz_if_Blink = "0";
            HttpServer.AAMIDriftTest_Checked_if_Blink = "0";
            
            HttpServer.PacingDuration_if_Blink = "0";

            HttpServer.Linearity_and_Dynamic_Range_Test_Checked_if_Blink = "0";
            HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude_if_Blink = "0";
            HttpServer.Linearity_and_Dynamic_Range_Test_Frequency_if_Blink = "0";
        }

        /// <summary>
        /// Adds one second to the displayed count, which keeps rising until Confirm is clicked or
        /// the form closes.
        /// </summary>
        private void timer_countup1_Tick(object sender, System.EventArgs e)
        {
            int countup_second = Convert.ToInt32(txt_timerup1.Text.ToString());
            countup_second++;
            txt_timerup1.Text = countup_second.ToString();
        }

        private void btn_stop_timer_countup1_Click(object sender, EventArgs e)
        {
            timer_countup1.Enabled = false;
            // Disabling Confirm stops a second click from applying the step's values twice. It is
            // re-enabled when a later count-up step starts.
            btn_stop_timer_countup1.Enabled = false;

            // The count-up step being confirmed is the one in the label.
            int current_procudure_step = Convert.ToInt32(lbl_current_run_procudure_step.Text.ToString());

            setting_new_httpserver_value_for_proceduer(current_procudure_step);
            m_Parent.set_secg_value_stanadard_form();

            // The label is read again because the call above may have moved it back to repeat a
            // step.
            current_procudure_step = Convert.ToInt32(lbl_current_run_procudure_step.Text.ToString());
            load_result_display(current_procudure_step);
            // The notes are reloaded for whatever step the label holds after the load above.
            load_txt_result_notification();
        }

        /// <summary>
        /// Unlike the other Confirm, this one applies no step values; it only performs the stored
        /// jump. If the target is not numeric, nothing more happens and the current step's timers
        /// keep running.
        /// </summary>
        private void btn_stop_timer_countup2_Click(object sender, EventArgs e)
        {
            timer_CountUpTimerAndClickToGoProcedure.Enabled = false;
            btn_stop_timer_countup2.Enabled = false;
            
            int current_procudure_step = Convert.ToInt32(lbl_current_run_procudure_step.Text.ToString());

            // The target is taken once and cleared, so a later click cannot jump again.
            HttpServer.GoToProcedure = HttpServer.CountUpTimerAndClickToGoProcedure_go_to_procedure;
            HttpServer.CountUpTimerAndClickToGoProcedure_go_to_procedure = "";

            if (general.IsNumeric(HttpServer.GoToProcedure))
            {
                try
                {
                    int gotoProcedureNum = Convert.ToInt32(HttpServer.GoToProcedure);
                    HttpServer.GoToProcedure = "";
                    // The same back-one step as in load_result_display: a target of 3 loads from 2
                    // and lands on step 3 or the next step that exists.
                    gotoProcedureNum--;
                    if (gotoProcedureNum > 0)
                    {
                        current_procudure_step = gotoProcedureNum;
                        load_result_display(current_procudure_step);

                        gotoProcedureNum++;
                        // The notes follow the target number, not the step the load stopped at.
                        load_txt_result_notification(gotoProcedureNum);
                    }
                }
                catch
                {
                    // A target that does not fit an int is dropped and no jump is made.
                    HttpServer.GoToProcedure = "";
                }
            }

        }

        private void timer_running_timer_Tick(object sender, EventArgs e)
        {
            // Seconds run from 0 to 59 and then roll into minutes; for example, 2 min 59 s becomes
            // 3 min 0 s on the next tick.
            int seconds = int.Parse(labelSec.Text);
            if ((seconds == 59))
            {
                int minutes = int.Parse(labelMin.Text);
                // 10080 minutes is 7 days. At that point the timer stops and seconds stay at 59,
                // so the display freezes at 10080 min 59 s.
                if (minutes == 10080)
                {
                    timer_running_timer.Enabled = false;
                }
                else
                {
                    minutes = minutes + 1;
                    seconds = 0;
                }
                labelMin.Text = minutes.ToString();
            }
            else
            {
                seconds = seconds + 1;
            }
            // Written on every tick, including the one that stops the timer, when it keeps 59.
            labelSec.Text = seconds.ToString();
        }

        /// <summary>
        /// This also runs after Finish, because Close raises FormClosing. The parent's main output
        /// is always turned off and its values reset, whichever way the form closes.
        /// </summary>
        private void ProcedureFormRun_eJet_FormClosing(object sender, FormClosingEventArgs e)
        {
            HttpServer.DisplayType = "";
            HttpServer.actiontype = "";

            timer_countup1.Enabled = false;
            timer_CountUpTimerAndClickToGoProcedure.Enabled = false;
            timer_this_procedure_runtimer.Enabled = false;
            timer_running_timer.Enabled = false;

            m_Parent.WindowState = FormWindowState.Normal;
            // The main output is switched off before the parent's requested and initial values are
            // restored.
            m_Parent.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            m_Parent.set_request_value_to_default();   
            m_Parent.set_to_initail_value();   
        }

        /// <summary>
        /// Adds one second to the jump panel's count, which is never reset in this form.
        /// </summary>
        private void timer_CountUpTimerAndClickToGoProcedure_Tick(object sender, EventArgs e)
        {
            int countup_second = Convert.ToInt32(txt_timerup2.Text.ToString());
            countup_second++;
            txt_timerup2.Text = countup_second.ToString();
        }

        /// <summary>
        /// Disposing components also disposes the four timers created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets the layout and the starting values the handlers depend on. The three state labels
        /// and the timer text boxes start as "0" and are parsed as numbers, so they must stay
        /// numeric. All four timers start disabled with a 1000 ms interval. labelMin and labelSec
        /// start with placeholder numbers that the running timer replaces when it is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcedureFormRun_eJet));
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnDisplay4 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay10 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay20 = new System.Windows.Forms.RadioButton();
            this.webBrowser_result_display = new System.Windows.Forms.WebBrowser();
            this.lbl_timer_unit = new System.Windows.Forms.Label();
            this.txt_timer = new System.Windows.Forms.TextBox();
            this.pnl_timer = new System.Windows.Forms.Panel();
            this.lbl_timer_title = new System.Windows.Forms.Label();
            this.timer_this_procedure_runtimer = new System.Windows.Forms.Timer(this.components);
            this.lbl_current_run_procudure_step = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_sound_beep_time_second = new System.Windows.Forms.Label();
            this.lbl_this_countdown_timer_Second = new System.Windows.Forms.Label();
            this.pnl_timerup1 = new System.Windows.Forms.Panel();
            this.btn_stop_timer_countup1 = new System.Windows.Forms.Button();
            this.lbl_timer_title1 = new System.Windows.Forms.Label();
            this.lbl_timer_unit1 = new System.Windows.Forms.Label();
            this.txt_timerup1 = new System.Windows.Forms.TextBox();
            this.CountUpTimerAndClickToGoProcedure = new System.Windows.Forms.Panel();
            this.btn_stop_timer_countup2 = new System.Windows.Forms.Button();
            this.lbl_timer_title2 = new System.Windows.Forms.Label();
            this.lbl_timer_unit2 = new System.Windows.Forms.Label();
            this.txt_timerup2 = new System.Windows.Forms.TextBox();
            this.timer_countup1 = new System.Windows.Forms.Timer(this.components);
            this.timer_CountUpTimerAndClickToGoProcedure = new System.Windows.Forms.Timer(this.components);
            this.pnl_notification = new System.Windows.Forms.Panel();
            this.txt_result_notification = new System.Windows.Forms.TextBox();
            this.grp_running_timer = new System.Windows.Forms.GroupBox();
            this.labelSec = new System.Windows.Forms.Label();
            this.lbl_running_seconds_title = new System.Windows.Forms.Label();
            this.lbl_running_minutes_title = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.timer_running_timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox5.SuspendLayout();
            this.pnl_timer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl_timerup1.SuspendLayout();
            this.CountUpTimerAndClickToGoProcedure.SuspendLayout();
            this.pnl_notification.SuspendLayout();
            this.grp_running_timer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 12F);
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(587, 536);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(169, 45);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "结束";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbtnDisplay4);
            this.groupBox5.Controls.Add(this.rbtnDisplay10);
            this.groupBox5.Controls.Add(this.rbtnDisplay20);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox5.Location = new System.Drawing.Point(12, 477);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(275, 45);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "显示";
            // 
            // rbtnDisplay4
            // 
            this.rbtnDisplay4.AutoSize = true;
            this.rbtnDisplay4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnDisplay4.Location = new System.Drawing.Point(190, 21);
            this.rbtnDisplay4.Name = "rbtnDisplay4";
            this.rbtnDisplay4.Size = new System.Drawing.Size(79, 20);
            this.rbtnDisplay4.TabIndex = 3;
            this.rbtnDisplay4.Text = "5mm/mV";
            this.rbtnDisplay4.UseVisualStyleBackColor = true;
            this.rbtnDisplay4.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // rbtnDisplay10
            // 
            this.rbtnDisplay10.AutoSize = true;
            this.rbtnDisplay10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnDisplay10.Location = new System.Drawing.Point(98, 21);
            this.rbtnDisplay10.Name = "rbtnDisplay10";
            this.rbtnDisplay10.Size = new System.Drawing.Size(86, 20);
            this.rbtnDisplay10.TabIndex = 2;
            this.rbtnDisplay10.Text = "10mm/mV";
            this.rbtnDisplay10.UseVisualStyleBackColor = true;
            this.rbtnDisplay10.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // rbtnDisplay20
            // 
            this.rbtnDisplay20.AutoSize = true;
            this.rbtnDisplay20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnDisplay20.Location = new System.Drawing.Point(6, 21);
            this.rbtnDisplay20.Name = "rbtnDisplay20";
            this.rbtnDisplay20.Size = new System.Drawing.Size(86, 20);
            this.rbtnDisplay20.TabIndex = 1;
            this.rbtnDisplay20.Text = "20mm/mV";
            this.rbtnDisplay20.UseVisualStyleBackColor = true;
            this.rbtnDisplay20.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // webBrowser_result_display
            // 
            this.webBrowser_result_display.Location = new System.Drawing.Point(12, 12);
            this.webBrowser_result_display.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_result_display.Name = "webBrowser_result_display";
            this.webBrowser_result_display.Size = new System.Drawing.Size(758, 456);
            this.webBrowser_result_display.TabIndex = 18;
            // 
            // lbl_timer_unit
            // 
            this.lbl_timer_unit.AutoSize = true;
            this.lbl_timer_unit.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_timer_unit.Location = new System.Drawing.Point(55, 29);
            this.lbl_timer_unit.Name = "lbl_timer_unit";
            this.lbl_timer_unit.Size = new System.Drawing.Size(39, 12);
            this.lbl_timer_unit.TabIndex = 1;
            this.lbl_timer_unit.Text = "Second";
            // 
            // txt_timer
            // 
            this.txt_timer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txt_timer.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_timer.ForeColor = System.Drawing.Color.Black;
            this.txt_timer.Location = new System.Drawing.Point(6, 23);
            this.txt_timer.Name = "txt_timer";
            this.txt_timer.ReadOnly = true;
            this.txt_timer.Size = new System.Drawing.Size(46, 22);
            this.txt_timer.TabIndex = 0;
            this.txt_timer.Text = "0";
            this.txt_timer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnl_timer
            // 
            this.pnl_timer.BackColor = System.Drawing.Color.AliceBlue;
            this.pnl_timer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_timer.Controls.Add(this.lbl_timer_title);
            this.pnl_timer.Controls.Add(this.lbl_timer_unit);
            this.pnl_timer.Controls.Add(this.txt_timer);
            this.pnl_timer.Location = new System.Drawing.Point(474, 477);
            this.pnl_timer.Name = "pnl_timer";
            this.pnl_timer.Size = new System.Drawing.Size(104, 53);
            this.pnl_timer.TabIndex = 20;
            // 
            // lbl_timer_title
            // 
            this.lbl_timer_title.AutoSize = true;
            this.lbl_timer_title.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_timer_title.Location = new System.Drawing.Point(4, 8);
            this.lbl_timer_title.Name = "lbl_timer_title";
            this.lbl_timer_title.Size = new System.Drawing.Size(65, 12);
            this.lbl_timer_title.TabIndex = 2;
            this.lbl_timer_title.Text = "Count Down";
            // 
            // timer_this_procedure_runtimer
            // 
            this.timer_this_procedure_runtimer.Interval = 1000;
            this.timer_this_procedure_runtimer.Tick += new System.EventHandler(this.timer_this_procedure_runtimer_Tick);
            // 
            // lbl_current_run_procudure_step
            // 
            this.lbl_current_run_procudure_step.AutoSize = true;
            this.lbl_current_run_procudure_step.Location = new System.Drawing.Point(20, 18);
            this.lbl_current_run_procudure_step.Name = "lbl_current_run_procudure_step";
            this.lbl_current_run_procudure_step.Size = new System.Drawing.Size(11, 12);
            this.lbl_current_run_procudure_step.TabIndex = 22;
            this.lbl_current_run_procudure_step.Text = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_sound_beep_time_second);
            this.groupBox1.Controls.Add(this.lbl_this_countdown_timer_Second);
            this.groupBox1.Controls.Add(this.lbl_current_run_procudure_step);
            this.groupBox1.Location = new System.Drawing.Point(787, 132);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "grp_debug_record_for_timer";
            // 
            // lbl_sound_beep_time_second
            // 
            this.lbl_sound_beep_time_second.AutoSize = true;
            this.lbl_sound_beep_time_second.Location = new System.Drawing.Point(22, 68);
            this.lbl_sound_beep_time_second.Name = "lbl_sound_beep_time_second";
            this.lbl_sound_beep_time_second.Size = new System.Drawing.Size(11, 12);
            this.lbl_sound_beep_time_second.TabIndex = 24;
            this.lbl_sound_beep_time_second.Text = "0";
            // 
            // lbl_this_countdown_timer_Second
            // 
            this.lbl_this_countdown_timer_Second.AutoSize = true;
            this.lbl_this_countdown_timer_Second.Location = new System.Drawing.Point(20, 42);
            this.lbl_this_countdown_timer_Second.Name = "lbl_this_countdown_timer_Second";
            this.lbl_this_countdown_timer_Second.Size = new System.Drawing.Size(11, 12);
            this.lbl_this_countdown_timer_Second.TabIndex = 23;
            this.lbl_this_countdown_timer_Second.Text = "0";
            // 
            // pnl_timerup1
            // 
            this.pnl_timerup1.BackColor = System.Drawing.Color.AliceBlue;
            this.pnl_timerup1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_timerup1.Controls.Add(this.btn_stop_timer_countup1);
            this.pnl_timerup1.Controls.Add(this.lbl_timer_title1);
            this.pnl_timerup1.Controls.Add(this.lbl_timer_unit1);
            this.pnl_timerup1.Controls.Add(this.txt_timerup1);
            this.pnl_timerup1.Location = new System.Drawing.Point(584, 477);
            this.pnl_timerup1.Name = "pnl_timerup1";
            this.pnl_timerup1.Size = new System.Drawing.Size(172, 53);
            this.pnl_timerup1.TabIndex = 20;
            this.pnl_timerup1.Visible = false;
            // 
            // btn_stop_timer_countup1
            // 
            this.btn_stop_timer_countup1.Location = new System.Drawing.Point(98, 22);
            this.btn_stop_timer_countup1.Name = "btn_stop_timer_countup1";
            this.btn_stop_timer_countup1.Size = new System.Drawing.Size(63, 23);
            this.btn_stop_timer_countup1.TabIndex = 24;
            this.btn_stop_timer_countup1.Text = "Confirm";
            this.btn_stop_timer_countup1.UseVisualStyleBackColor = true;
            this.btn_stop_timer_countup1.Click += new System.EventHandler(this.btn_stop_timer_countup1_Click);
            // 
            // lbl_timer_title1
            // 
            this.lbl_timer_title1.AutoSize = true;
            this.lbl_timer_title1.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_timer_title1.Location = new System.Drawing.Point(4, 8);
            this.lbl_timer_title1.Name = "lbl_timer_title1";
            this.lbl_timer_title1.Size = new System.Drawing.Size(51, 12);
            this.lbl_timer_title1.TabIndex = 2;
            this.lbl_timer_title1.Text = "Count Up";
            // 
            // lbl_timer_unit1
            // 
            this.lbl_timer_unit1.AutoSize = true;
            this.lbl_timer_unit1.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_timer_unit1.Location = new System.Drawing.Point(55, 29);
            this.lbl_timer_unit1.Name = "lbl_timer_unit1";
            this.lbl_timer_unit1.Size = new System.Drawing.Size(37, 12);
            this.lbl_timer_unit1.TabIndex = 1;
            this.lbl_timer_unit1.Text = "second";
            // 
            // txt_timerup1
            // 
            this.txt_timerup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txt_timerup1.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_timerup1.ForeColor = System.Drawing.Color.Black;
            this.txt_timerup1.Location = new System.Drawing.Point(6, 23);
            this.txt_timerup1.Name = "txt_timerup1";
            this.txt_timerup1.ReadOnly = true;
            this.txt_timerup1.Size = new System.Drawing.Size(46, 22);
            this.txt_timerup1.TabIndex = 0;
            this.txt_timerup1.Text = "0";
            this.txt_timerup1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CountUpTimerAndClickToGoProcedure
            // 
            this.CountUpTimerAndClickToGoProcedure.BackColor = System.Drawing.Color.AliceBlue;
            this.CountUpTimerAndClickToGoProcedure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CountUpTimerAndClickToGoProcedure.Controls.Add(this.btn_stop_timer_countup2);
            this.CountUpTimerAndClickToGoProcedure.Controls.Add(this.lbl_timer_title2);
            this.CountUpTimerAndClickToGoProcedure.Controls.Add(this.lbl_timer_unit2);
            this.CountUpTimerAndClickToGoProcedure.Controls.Add(this.txt_timerup2);
            this.CountUpTimerAndClickToGoProcedure.Location = new System.Drawing.Point(293, 477);
            this.CountUpTimerAndClickToGoProcedure.Name = "CountUpTimerAndClickToGoProcedure";
            this.CountUpTimerAndClickToGoProcedure.Size = new System.Drawing.Size(172, 53);
            this.CountUpTimerAndClickToGoProcedure.TabIndex = 20;
            this.CountUpTimerAndClickToGoProcedure.Visible = false;
            // 
            // btn_stop_timer_countup2
            // 
            this.btn_stop_timer_countup2.Location = new System.Drawing.Point(98, 22);
            this.btn_stop_timer_countup2.Name = "btn_stop_timer_countup2";
            this.btn_stop_timer_countup2.Size = new System.Drawing.Size(63, 23);
            this.btn_stop_timer_countup2.TabIndex = 24;
            this.btn_stop_timer_countup2.Text = "Confirm";
            this.btn_stop_timer_countup2.UseVisualStyleBackColor = true;
            this.btn_stop_timer_countup2.Click += new System.EventHandler(this.btn_stop_timer_countup2_Click);
            // 
            // lbl_timer_title2
            // 
            this.lbl_timer_title2.AutoSize = true;
            this.lbl_timer_title2.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_timer_title2.Location = new System.Drawing.Point(4, 8);
            this.lbl_timer_title2.Name = "lbl_timer_title2";
            this.lbl_timer_title2.Size = new System.Drawing.Size(51, 12);
            this.lbl_timer_title2.TabIndex = 2;
            this.lbl_timer_title2.Text = "Count Up";
            // 
            // lbl_timer_unit2
            // 
            this.lbl_timer_unit2.AutoSize = true;
            this.lbl_timer_unit2.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_timer_unit2.Location = new System.Drawing.Point(55, 29);
            this.lbl_timer_unit2.Name = "lbl_timer_unit2";
            this.lbl_timer_unit2.Size = new System.Drawing.Size(37, 12);
            this.lbl_timer_unit2.TabIndex = 1;
            this.lbl_timer_unit2.Text = "second";
            // 
            // txt_timerup2
            // 
            this.txt_timerup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txt_timerup2.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_timerup2.ForeColor = System.Drawing.Color.Black;
            this.txt_timerup2.Location = new System.Drawing.Point(6, 23);
            this.txt_timerup2.Name = "txt_timerup2";
            this.txt_timerup2.ReadOnly = true;
            this.txt_timerup2.Size = new System.Drawing.Size(46, 22);
            this.txt_timerup2.TabIndex = 0;
            this.txt_timerup2.Text = "0";
            this.txt_timerup2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // timer_countup1
            // 
            this.timer_countup1.Interval = 1000;
            this.timer_countup1.Tick += new System.EventHandler(this.timer_countup1_Tick);
            // 
            // timer_CountUpTimerAndClickToGoProcedure
            // 
            this.timer_CountUpTimerAndClickToGoProcedure.Interval = 1000;
            this.timer_CountUpTimerAndClickToGoProcedure.Tick += new System.EventHandler(this.timer_CountUpTimerAndClickToGoProcedure_Tick);
            // 
            // pnl_notification
            // 
            this.pnl_notification.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_notification.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_notification.Controls.Add(this.txt_result_notification);
            this.pnl_notification.Location = new System.Drawing.Point(22, 353);
            this.pnl_notification.Name = "pnl_notification";
            this.pnl_notification.Size = new System.Drawing.Size(725, 115);
            this.pnl_notification.TabIndex = 20;
            this.pnl_notification.Visible = false;
            // 
            // txt_result_notification
            // 
            this.txt_result_notification.BackColor = System.Drawing.Color.AliceBlue;
            this.txt_result_notification.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_result_notification.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_result_notification.Location = new System.Drawing.Point(3, 3);
            this.txt_result_notification.Multiline = true;
            this.txt_result_notification.Name = "txt_result_notification";
            this.txt_result_notification.ReadOnly = true;
            this.txt_result_notification.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_result_notification.Size = new System.Drawing.Size(725, 107);
            this.txt_result_notification.TabIndex = 0;
            this.txt_result_notification.Text = "(記錄所显示的心率值)\r\n(心率計显示在80 BPM±8 BPM內的最高T波幅值，應不低於製造商所公布的值。)";
            // 
            // grp_running_timer
            // 
            this.grp_running_timer.Controls.Add(this.labelSec);
            this.grp_running_timer.Controls.Add(this.lbl_running_seconds_title);
            this.grp_running_timer.Controls.Add(this.lbl_running_minutes_title);
            this.grp_running_timer.Controls.Add(this.labelMin);
            this.grp_running_timer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grp_running_timer.Location = new System.Drawing.Point(12, 535);
            this.grp_running_timer.Name = "grp_running_timer";
            this.grp_running_timer.Size = new System.Drawing.Size(275, 46);
            this.grp_running_timer.TabIndex = 24;
            this.grp_running_timer.TabStop = false;
            this.grp_running_timer.Text = "Timer";
            this.grp_running_timer.Visible = false;
            // 
            // labelSec
            // 
            this.labelSec.AutoSize = true;
            this.labelSec.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labelSec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSec.Location = new System.Drawing.Point(125, 18);
            this.labelSec.Name = "labelSec";
            this.labelSec.Size = new System.Drawing.Size(27, 19);
            this.labelSec.TabIndex = 19;
            this.labelSec.Text = "30";
            // 
            // lbl_running_seconds_title
            // 
            this.lbl_running_seconds_title.AutoSize = true;
            this.lbl_running_seconds_title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_running_seconds_title.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_running_seconds_title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_running_seconds_title.Location = new System.Drawing.Point(158, 18);
            this.lbl_running_seconds_title.Name = "lbl_running_seconds_title";
            this.lbl_running_seconds_title.Size = new System.Drawing.Size(61, 19);
            this.lbl_running_seconds_title.TabIndex = 20;
            this.lbl_running_seconds_title.Text = "sec(s):";
            // 
            // lbl_running_minutes_title
            // 
            this.lbl_running_minutes_title.AutoSize = true;
            this.lbl_running_minutes_title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_running_minutes_title.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_running_minutes_title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_running_minutes_title.Location = new System.Drawing.Point(57, 18);
            this.lbl_running_minutes_title.Name = "lbl_running_minutes_title";
            this.lbl_running_minutes_title.Size = new System.Drawing.Size(62, 19);
            this.lbl_running_minutes_title.TabIndex = 20;
            this.lbl_running_minutes_title.Text = "min(s):";
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labelMin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMin.Location = new System.Drawing.Point(13, 19);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(45, 19);
            this.labelMin.TabIndex = 18;
            this.labelMin.Text = "1440";
            this.labelMin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timer_running_timer
            // 
            this.timer_running_timer.Interval = 1000;
            this.timer_running_timer.Tick += new System.EventHandler(this.timer_running_timer_Tick);
            // 
            // ProcedureFormRun_eJet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 587);
            this.Controls.Add(this.grp_running_timer);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CountUpTimerAndClickToGoProcedure);
            this.Controls.Add(this.pnl_notification);
            this.Controls.Add(this.pnl_timerup1);
            this.Controls.Add(this.pnl_timer);
            this.Controls.Add(this.webBrowser_result_display);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ProcedureFormRun_eJet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SECG Assistant II";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcedureFormRun_eJet_FormClosing);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.pnl_timer.ResumeLayout(false);
            this.pnl_timer.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_timerup1.ResumeLayout(false);
            this.pnl_timerup1.PerformLayout();
            this.CountUpTimerAndClickToGoProcedure.ResumeLayout(false);
            this.CountUpTimerAndClickToGoProcedure.PerformLayout();
            this.pnl_notification.ResumeLayout(false);
            this.pnl_notification.PerformLayout();
            this.grp_running_timer.ResumeLayout(false);
            this.grp_running_timer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
	}
}
