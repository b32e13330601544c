/*
 * Runs one special-waveform step as a modal dialog: it shows the chosen waveform, its pass
 * criterion and three display-resolution choices, while a one-second timer keeps a count in a
 * read-only box. It is built for one of two parents: ProcedureForm, reached only through three
 * delegates, or ProcedureForm_eJet, held directly. Each handler checks which of these is non-null
 * and drives that parent. While the start/stop button is disabled the count runs down; at zero the
 * button is enabled, the waveform caption flashes and an eJet parent is told to apply the
 * waveform. Otherwise the count runs up, and a ProcedureForm parent's output is switched off near
 * the end of its time period.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Media;

namespace SingleChannelECG
{
	public class RunDlg201_7_9_2_9_101b_6 : System.Windows.Forms.Form
	{
		#region FormAttr

		// Set by the ProcedureForm constructor only. The handlers reach ProcedureForm through these
		// alone, so an Assistant II dialog never compiles a call into it: Mono cannot load
		// ProcedureForm, whose WPF hosts it lacks.
		private Action<DISPLAY> m_ParentDisplayResChange;
		private Action m_ParentOutputOff;
		/// <summary>
		/// Returns the parent SECG form's tp, which the counting-up branch compares against the
		/// elapsed seconds.
		/// </summary>
		private Func<double> m_ParentTimePeriod;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox4;
		private RadioButton rnd_display;
		private GroupBox groupBox2;
		private Label labelPass;
		private GroupBox groupBox5;
		public RadioButton rbtnDisplay4;
		public System.Windows.Forms.RadioButton rbtnDisplay10;
		public System.Windows.Forms.RadioButton rbtnDisplay20;
		private Button btnCancel;
		private System.Windows.Forms.Timer timer_countdown;
		private GroupBox groupBox_Timer;
		private TextBox txt_current_second;
		private Label label3;
		private Button btn_start_resume;
		/// <summary>
		/// Kept so that the end of the countdown can hand the same waveform name to an eJet parent.
		/// </summary>
		private string selected_special_wave_form_passing = "";
		private System.Windows.Forms.Timer timer_display_color_change;
		/// <summary>
		/// Counts colour ticks; its parity picks the flash colour.
		/// </summary>
		private int timer_color_initial_count;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
		
		#region WindowsForms

		/// <summary>
		/// Only one of the ProcedureForm delegates and m_Parent_eJet is set per instance. The handlers
		/// use the null one to decide which parent to drive.
		/// </summary>
		public RunDlg201_7_9_2_9_101b_6(ProcedureForm p_Parent, string selected_special_waveform, DISPLAY p_eDisplay)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			FormControlEx.ControlEx.UpdateFormIcon(this);

			// The delegates are set before the display switch below. Checking a radio button there
			// raises CheckedChanged, and rbtnDisplay_Change then calls DisplayResChange straight
			// back with the same resolution.
			m_ParentDisplayResChange = p_Parent.DisplayResChange;
			m_ParentOutputOff = () => p_Parent.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
			m_ParentTimePeriod = () => p_Parent.formSECG.tp;
			this.Text = p_Parent.SelectedAssistant;
			selected_special_wave_form_passing = selected_special_waveform;
			// An empty name leaves the designer's caption on rnd_display.
			if (selected_special_waveform != "")
			{
				rnd_display.Text = selected_special_waveform;
			}
			display_selected_labelPass(selected_special_waveform);	
			// A DISPLAY value outside these three cases checks no button here, so no callback is
			// raised.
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
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private ProcedureForm_eJet m_Parent_eJet;
		public RunDlg201_7_9_2_9_101b_6(ProcedureForm_eJet p_Parent, string selected_special_waveform, DISPLAY p_eDisplay)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			
			// Set before the switch for the same reason: the CheckedChanged raised there reaches
			// m_Parent_eJet.DisplayResChange.
			m_Parent_eJet = p_Parent;
			selected_special_wave_form_passing = selected_special_waveform;
			if (selected_special_waveform != "")
			{
				rnd_display.Text = selected_special_waveform;
			}
			display_selected_labelPass(selected_special_waveform);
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
			}
		}
		#endregion

		#region Event handler

		/// <summary>
		/// Sets the pass criterion for four known waveform names; any other name leaves labelPass
		/// as it was. Both language branches write the same English text. load_language_text runs
		/// last, so under zh-CN its Chinese criterion replaces the text set here.
		/// </summary>
		private void display_selected_labelPass(string selected_special_waveform)
		{
			if (selected_special_waveform == "AAMI 3A / IEC A1")
			{
				if (LanguageSet.GetLang() == "en")
				{
					labelPass.Text = "measure lead I: Ventricular bigeminy, the rate is 80 BPM if all QRS complexes are counted and 40 BPM if only the larger R waves or S waves are counted.";
				}
				else
				{
					labelPass.Text = "measure lead I: Ventricular bigeminy, the rate is 80 BPM if all QRS complexes are counted and 40 BPM if only the larger R waves or S waves are counted.";
				}
			}

			if (selected_special_waveform == "AAMI 3B - IEC A2")
			{
				if (LanguageSet.GetLang() == "en")
				{
					labelPass.Text = "measure lead I: Slow alternating ventricular bigeminy, the rate is 60 BPM if all QRS complexes are counted and 30 BPM if only the large complexes are counted.";
				}
				else
				{
					labelPass.Text = "measure lead I: Slow alternating ventricular bigeminy, the rate is 60 BPM if all QRS complexes are counted and 30 BPM if only the large complexes are counted.";
				}
			}

			if (selected_special_waveform == "AAMI 3C - IEC A3")
			{
				if (LanguageSet.GetLang() == "en")
				{
					labelPass.Text = "measure lead I: Rapid alternating ventricular bigeminy, the rate is 120 BPM if all QRS complexes are counted.";
				}
				else
				{
					labelPass.Text = "measure lead I: Rapid alternating ventricular bigeminy, the rate is 120 BPM if all QRS complexes are counted.";
				}
			}

			if (selected_special_waveform == "AAMI 3D - IEC A4")
			{
				if (LanguageSet.GetLang() == "en")
				{
					labelPass.Text = "measure lead I: Bidirectional systoles, the heart rate is 90 BPM if all QRS complexes are counted and 45 BPM if only large complexes are counted.";
				}
				else
				{
					labelPass.Text = "measure lead I: Bidirectional systoles, the heart rate is 90 BPM if all QRS complexes are counted and 45 BPM if only large complexes are counted.";
				}
			}

			load_language_text();
		}
		/// <summary>
		/// All three display buttons' CheckedChanged events are wired here, so one click can run
		/// this handler for both the button turned off and the one turned on. Each run sends
		/// whichever button is checked at that moment, so the parent may receive the same value
		/// twice.
		/// </summary>
		private void rbtnDisplay_Change(object sender, System.EventArgs e)
		{
			if (m_ParentDisplayResChange != null)
			{
				if (rbtnDisplay20.Checked == true)
				{
					m_ParentDisplayResChange(DISPLAY.D20MM);
				}
				else if (rbtnDisplay10.Checked == true)
				{
					m_ParentDisplayResChange(DISPLAY.D10MM);
				}
				else if (rbtnDisplay4.Checked == true)
				{
					m_ParentDisplayResChange(DISPLAY.D4MM);
				}
			}
			if (m_Parent_eJet != null)
			{
				if (rbtnDisplay20.Checked == true)
				{
					m_Parent_eJet.DisplayResChange(DISPLAY.D20MM);
				}
				else if (rbtnDisplay10.Checked == true)
				{
					m_Parent_eJet.DisplayResChange(DISPLAY.D10MM);
				}
				else if (rbtnDisplay4.Checked == true)
				{
					m_Parent_eJet.DisplayResChange(DISPLAY.D4MM);
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (m_Parent_eJet != null)
			{
				m_Parent_eJet.WindowState = FormWindowState.Normal;
			}

			// Setting DialogResult closes a dialog shown with ShowDialog; FormClosed then stops
			// the countdown.
			DialogResult = DialogResult.Cancel;
		
		}

		/// <summary>
		/// Freezes the count: both timers stop and the button is disabled, so no later tick runs
		/// either branch of timer_countdown_Tick. For a ProcedureForm parent, the main output is
		/// also switched off.
		/// </summary>
		private void btn_start_resume_Click(object sender, EventArgs e)
		{
			timer_countdown.Enabled = false;
			timer_display_color_change.Enabled = false;
			btn_start_resume.Enabled = false;
			if (m_ParentOutputOff != null)
			{
				m_ParentOutputOff();
			}
		}

		private void timer_countdown_Tick(object sender, EventArgs e)
		{
			// The read-only box is the only store of the count, so its text is parsed back on
			// every tick.
			int current_sec = Convert.ToInt32(txt_current_second.Text.ToString());
			// A disabled button selects counting down; an enabled one selects counting up.
			if (btn_start_resume.Enabled == false)
			{ 
				current_sec--;
				txt_current_second.Text = current_sec.ToString();
				// At zero the dialog turns to counting up, because the enabled button sends the
				// next tick to the else branch; the flashing starts at the same moment.
				if (current_sec <= 0)
				{
					btn_start_resume.Enabled = true;
					timer_display_color_change.Enabled = true;
					if ("zh-CN" == general.get_current_language_code_for_db())
					{
						groupBox_Timer.Text = "计时报警被激活时间";
					}
					else
					{
						groupBox_Timer.Text = "Count the Alarm Triggered Time";
					}

					if (m_Parent_eJet != null)
					{
						m_Parent_eJet.SpecialWaveformSetting(selected_special_wave_form_passing);
					}
				}
			}
			else
			{
				current_sec++;
				txt_current_second.Text = current_sec.ToString();
				// The null check limits this to a ProcedureForm parent, which also guarantees
				// m_ParentTimePeriod is set. With tp = 60, the count of 29 gives 29 + 31 = 60,
				// which is not greater; the count of 30 gives 61 > 60 and switches the output off.
				// The call then repeats on every later tick.
				if (m_ParentOutputOff != null && current_sec + 31 > m_ParentTimePeriod())
				{
					m_ParentOutputOff();
				}
			}
		}

		private void timer_display_color_change_Tick(object sender, EventArgs e)
		{
			timer_color_initial_count++;
			// Odd counts reset BackColor to Color.Empty, which falls back to the parent's colour,
			// and even counts paint it pink. At the 500 ms interval, one full blink takes a
			// second.
			if ((timer_color_initial_count % 2) == 0)
			{
				rnd_display.BackColor = Color.Pink;
			}
			else
			{
				rnd_display.BackColor = Color.Empty;
			}
		}
		#endregion

		#region "公共函数"

		private void load_language_text()
		{
			// Only zh-CN is handled; other languages keep the resource captions and the English
			// criterion.
			if (general.get_current_language_code_for_db() == "zh-CN")
			{
				groupBox1.Text = "参数设定";
				groupBox_Timer.Text = "倒数计时不正常讯号开始";
				groupBox4.Text = "选择的特殊波形";
				label3.Text = "秒";
				groupBox2.Text = "通过准则";
				groupBox5.Text = "显示";
				btnCancel.Text = "结束";
				btn_start_resume.Text = "停止";
				labelPass.Text = "測量室速信号报警被激活之前的时间间隔，這個間隔時間應與製造商公布的一致。";
			}
		}
		#endregion

		#region "控件显示"
		/// <summary>
		/// Only the countdown timer is stopped here.
		/// </summary>
		private void RunDlg201_7_9_2_9_101b_6_FormClosed(object sender, FormClosedEventArgs e)
		{
			timer_countdown.Enabled = false;
		}
		#endregion


		#region 自动生成代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunDlg201_7_9_2_9_101b_6));
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox_Timer = new System.Windows.Forms.GroupBox();
			this.btn_start_resume = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_current_second = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rnd_display = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelPass = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.rbtnDisplay4 = new System.Windows.Forms.RadioButton();
			this.rbtnDisplay10 = new System.Windows.Forms.RadioButton();
			this.rbtnDisplay20 = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.timer_countdown = new System.Windows.Forms.Timer(this.components);
			this.timer_display_color_change = new System.Windows.Forms.Timer(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox_Timer.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Name = "label1";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.groupBox_Timer);
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox_Timer
			// 
			resources.ApplyResources(this.groupBox_Timer, "groupBox_Timer");
			this.groupBox_Timer.Controls.Add(this.btn_start_resume);
			this.groupBox_Timer.Controls.Add(this.label3);
			this.groupBox_Timer.Controls.Add(this.txt_current_second);
			this.groupBox_Timer.Name = "groupBox_Timer";
			this.groupBox_Timer.TabStop = false;
			// 
			// btn_start_resume
			// 
			resources.ApplyResources(this.btn_start_resume, "btn_start_resume");
			this.btn_start_resume.Name = "btn_start_resume";
			this.btn_start_resume.UseVisualStyleBackColor = true;
			this.btn_start_resume.Click += new System.EventHandler(this.btn_start_resume_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txt_current_second
			// 
			resources.ApplyResources(this.txt_current_second, "txt_current_second");
			this.txt_current_second.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.txt_current_second.ForeColor = System.Drawing.Color.Red;
			this.txt_current_second.Name = "txt_current_second";
			this.txt_current_second.ReadOnly = true;
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.rnd_display);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// rnd_display
			// 
			resources.ApplyResources(this.rnd_display, "rnd_display");
			this.rnd_display.Checked = true;
			this.rnd_display.Name = "rnd_display";
			this.rnd_display.TabStop = true;
			this.rnd_display.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.labelPass);
			this.groupBox2.ForeColor = System.Drawing.Color.Blue;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// labelPass
			// 
			resources.ApplyResources(this.labelPass, "labelPass");
			this.labelPass.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelPass.Name = "labelPass";
			// 
			// groupBox5
			// 
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Controls.Add(this.rbtnDisplay4);
			this.groupBox5.Controls.Add(this.rbtnDisplay10);
			this.groupBox5.Controls.Add(this.rbtnDisplay20);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// rbtnDisplay4
			// 
			resources.ApplyResources(this.rbtnDisplay4, "rbtnDisplay4");
			this.rbtnDisplay4.Name = "rbtnDisplay4";
			this.rbtnDisplay4.UseVisualStyleBackColor = true;
			this.rbtnDisplay4.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
			// 
			// rbtnDisplay10
			// 
			resources.ApplyResources(this.rbtnDisplay10, "rbtnDisplay10");
			this.rbtnDisplay10.Name = "rbtnDisplay10";
			this.rbtnDisplay10.UseVisualStyleBackColor = true;
			this.rbtnDisplay10.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
			// 
			// rbtnDisplay20
			// 
			resources.ApplyResources(this.rbtnDisplay20, "rbtnDisplay20");
			this.rbtnDisplay20.Name = "rbtnDisplay20";
			this.rbtnDisplay20.UseVisualStyleBackColor = true;
			this.rbtnDisplay20.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// timer_countdown
			// 
			this.timer_countdown.Enabled = true;
			this.timer_countdown.Interval = 1000;
			this.timer_countdown.Tick += new System.EventHandler(this.timer_countdown_Tick);
			// 
			// timer_display_color_change
			// 
			this.timer_display_color_change.Interval = 500;
			this.timer_display_color_change.Tick += new System.EventHandler(this.timer_display_color_change_Tick);
			// 
			// RunDlg201_7_9_2_9_101b_6
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "RunDlg201_7_9_2_9_101b_6";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RunDlg201_7_9_2_9_101b_6_FormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox_Timer.ResumeLayout(false);
			this.groupBox_Timer.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}//form close
}//namespace close
