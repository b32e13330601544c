using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FormControlEx;

namespace SingleChannelECG
{
    /// <summary>
    /// Callers can read the three public display buttons. Any other effect on the parent comes only
    /// from DisplayResChange calls made by the handlers.
    /// </summary>
    public class RunDlg201_7_9_2_9_101b_4 : Form
    {
        /// <summary>
        /// Set once in the constructor. The title and every display-button event read it.
        /// </summary>
        ProcedureForm m_Parent = null;
        /// <summary>
        /// The waveform name and display mode are only shown and preselected here. Display changes
        /// go to p_Parent as soon as a button is checked, not when the dialog closes.
        /// </summary>
        public RunDlg201_7_9_2_9_101b_4(ProcedureForm p_Parent, string selected_special_waveform, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            ControlEx.UpdateFormIcon(this);
            this.m_Parent = p_Parent;
            // The title comes from the parent's SelectedAssistant.
            this.Text = this.m_Parent.SelectedAssistant;
            // On an empty name, rnd_display keeps the text from the form resources.
            if (selected_special_waveform != "")
            {
                this.rnd_display.Text = selected_special_waveform;
            }
            // Runs for every name, including the empty one, which matches none of the four and
            // leaves labelPass unchanged.
            display_selected_labelPass(selected_special_waveform);
            // Setting Checked raises CheckedChanged, which calls m_Parent.DisplayResChange, so
            // m_Parent must be assigned before this switch. A value outside the three modes leaves
            // no button checked and sends nothing.
            switch (p_eDisplay)
            {
                case DISPLAY.D20MM:
                    // Example: with D10MM passed, none of the three buttons is checked beforehand,
                    // so checking rbtnDisplay10 raises one CheckedChanged and the parent gets a
                    // single DisplayResChange(D10MM).
                    this.rbtnDisplay20.Checked = true;
                    break;
                case DISPLAY.D10MM:
                    this.rbtnDisplay10.Checked = true;
                    break;
                case DISPLAY.D4MM:
                    this.rbtnDisplay4.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against four waveform names, including their separators. Any
        /// other name leaves labelPass with its resource text.
        /// </summary>
        private void display_selected_labelPass(string selected_special_waveform)
        {
            // The four checks are separate ifs, not else-ifs. Since the names all differ, at most
            // one can match and set the text.
            if (selected_special_waveform == "AAMI 3A / IEC A1")
            {
                // The language is read on each call, so the text follows whatever language is set
                // when the dialog is built.
                switch (LanguageSet.GetLang())
                {
                    case "en":
                        labelPass.Text = "measure lead I: Ventricular bigeminy, the rate is 80 BPM if all QRS complexes are counted and 40 BPM if only the larger R waves or S waves are counted.";
                        break;
                    case "zh-Hans":
                        labelPass.Text = "测量导联 I: 室性二联律。如果计算所有QRS波群,心率为80bpm,如果仅计算较大的R波或S波,心率为40bpm。";
                        break;
                    // Languages other than "en" and "zh-Hans" fall back to the English text.
                    default:
                        labelPass.Text = "measure lead I: Ventricular bigeminy, the rate is 80 BPM if all QRS complexes are counted and 40 BPM if only the larger R waves or S waves are counted.";
                        break;
                }
            }
            if (selected_special_waveform == "AAMI 3B - IEC A2")
            {
                switch (LanguageSet.GetLang())
                {
                    case "en":
                        labelPass.Text = "measure lead I: Slow alternating ventricular bigeminy, the rate is 60 BPM if all QRS complexes are counted and 30 BPM if only the large complexes are counted.";
                        break;
                    case "zh-Hans":
                        labelPass.Text = "测量导联 I: 室性缓变二联律。如果计算所有QRS波群,心率为60bpm,如果仅计算较大的R波或S波,心率为30bpm。";
                        break;
                    default:
                        labelPass.Text = "measure lead I: Slow alternating ventricular bigeminy, the rate is 60 BPM if all QRS complexes are counted and 30 BPM if only the large complexes are counted.";
                        break;
                }
            }
            if (selected_special_waveform == "AAMI 3C - IEC A3")
            {
                switch (LanguageSet.GetLang())
                {
                    case "en":
                        labelPass.Text = "measure lead I: Rapid alternating ventricular bigeminy, the rate is 120 BPM if all QRS complexes are counted.";
                        break;
                    case "zh-Hans":
                        labelPass.Text = "测量导联 I: 室性快变二联律。如果计算所有QRS波群,心率为120bpm。";
                        break;
                    default:
                        labelPass.Text = "measure lead I: Rapid alternating ventricular bigeminy, the rate is 120 BPM if all QRS complexes are counted.";
                        break;
                }
            }
            if (selected_special_waveform == "AAMI 3D - IEC A4")
            {
                switch (LanguageSet.GetLang())
                {
                    case "en":
                        labelPass.Text = "measure lead I: Bidirectional systoles, the heart rate is 90 BPM if all QRS complexes are counted and 45 BPM if only large complexes are counted.";
                        break;
                    case "zh-Hans":
                        labelPass.Text = "测量导联 I: 双向收缩。如果计算所有QRS波群,心率为90bpm,如果仅计算较大的波,心率为45bpm。";
                        break;
                    default:
                        labelPass.Text = "measure lead I: Bidirectional systoles, the heart rate is 90 BPM if all QRS complexes are counted and 45 BPM if only large complexes are counted.";
                        break;
                }
            }

        }

        /// <summary>
        /// Shared by all three display buttons. CheckedChanged also fires on the button losing its
        /// check, so one switch can call DisplayResChange more than once. Each call sends whichever
        /// mode is checked at that moment, not the sender's mode.
        /// </summary>
        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // The order 20, 10, 4 would only matter if more than one button were checked. Within
            // one group only one can be. With none checked, nothing is sent.
            if (this.rbtnDisplay20.Checked)
                this.m_Parent.DisplayResChange(DISPLAY.D20MM);
            else if (this.rbtnDisplay10.Checked)
                this.m_Parent.DisplayResChange(DISPLAY.D10MM);
            else if (this.rbtnDisplay4.Checked)
                this.m_Parent.DisplayResChange(DISPLAY.D4MM);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a dialog shown with ShowDialog. Display changes already
            // sent to the parent stay applied.
            this.DialogResult = DialogResult.Cancel;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components container only on explicit disposal (disposing true) and only
        /// when one exists. The base Form then handles its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are attached here, before the constructor sets Checked, which is why the
        /// constructor's choice reaches the parent. Texts, positions and sizes come from the form
        /// resources through ApplyResources, so the layout can differ by culture.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunDlg201_7_9_2_9_101b_4));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rnd_display = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelPass = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnDisplay4 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay10 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay20 = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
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
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            this.rbtnDisplay20.CausesValidationChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // RunDlg201_7_9_2_9_101b_4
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
            this.Name = "RunDlg201_7_9_2_9_101b_4";
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Checked here in the designer. It sits in groupBox4, a separate container from groupBox5,
        /// so it forms its own radio group and never unchecks the display buttons.
        /// </summary>
        private System.Windows.Forms.RadioButton rnd_display;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelPass;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Public, so other code can read the chosen mode or set Checked. Setting it raises the
        /// same CheckedChanged handler and calls the parent.
        /// </summary>
        public System.Windows.Forms.RadioButton rbtnDisplay4;
        public System.Windows.Forms.RadioButton rbtnDisplay10;
        public System.Windows.Forms.RadioButton rbtnDisplay20;
        private System.Windows.Forms.Button btnCancel;
    }
}
