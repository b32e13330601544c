/*
 * Runs a timed step of a test procedure. The constructor fills the lead and baseline labels, sends
 * the initial display scale to the parent, disables the close button and starts a 100 ms Windows
 * Forms timer. Each tick reads the remaining seconds from labelCountDown, subtracts 0.1 and writes
 * the result back. Once the value reaches zero or below, the tick clears the baseline checkbox,
 * calls the parent's BaselineSetting with flags chosen by the shown frequency, enables the close
 * button and stops the timer. The parent also receives display-scale changes through
 * DisplayResChange, and the close button returns Cancel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SingleChannelECG
{
    /// <summary>
    /// Dialog that counts the baseline period down in 0.1 s steps, then switches the baseline
    /// setting off and enables the close button.
    /// </summary>
    public class RunDlg2_27_1_101_11 : Form
    {
        /// <summary>
        /// Set once in the constructor. It supplies the title and receives the DisplayResChange and
        /// BaselineSetting calls.
        /// </summary>
        private ProcedureForm m_Parent;
        
        private IContainer components;
                
        private Label label1;

        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private CheckBox cbtnLead;
        private GroupBox groupBox2;
        public RadioButton rbtnBaselineFreq;
        private Label label35;
        public CheckBox cbtnBaseline;
        private GroupBox groupBox4;
        private RadioButton radioButton2;
        private Label label2;
        public NumericUpDown numAmp;
        private Label label24;
        public NumericUpDown numFreq;
        private Label label4;
        private Label label5;
        private GroupBox groupBox5;
        private Label label6;
        private Button btnCancel;
        private GroupBox groupBox6;
        public RadioButton rbtnDisplay4;
        public RadioButton rbtnDisplay10;
        public RadioButton rbtnDisplay20;
        private Label labelCountDown;
        private Label labelResidual;
    
        public RunDlg2_27_1_101_11(ProcedureForm p_Parent, int p_nBaselineFreq, LEAD_E p_eLead, float p_fDuration, DISPLAY p_eDisplay)
        {
            InitializeComponent();

            FormControlEx.ControlEx.UpdateFormIcon(this);

            m_Parent = p_Parent;

            this.Text = m_Parent.SelectedAssistant;

            // Any other value keeps the resource text. TimerTick compares this text with "50Hz".
            if (60 == p_nBaselineFreq)
            {
                rbtnBaselineFreq.Text = "60Hz";
            }

            // Stays empty for a lead not listed below. The insert then adds nothing, but it still
            // needs the line break in label6.
            string szLead = "";
            switch (p_eLead)
            {
                case LEAD_E.RA:
                    cbtnLead.Text = "RA(R)";
                    szLead = " II :";
                    break;
                case LEAD_E.LA:
                    cbtnLead.Text = "LA(L)";
                    szLead = " I :";
                    break;
                case LEAD_E.LL:
                    cbtnLead.Text = "LL(F)";
                    szLead = " III :";
                    break;            
                case LEAD_E.V1:
                    cbtnLead.Text = "V1";
                    szLead = " V1 :";
                    break;            
                case LEAD_E.V2:
                    cbtnLead.Text = "V2";
                    szLead = " V2 :";
                    break;            
                case LEAD_E.V3:
                    cbtnLead.Text = "V3";
                    szLead = " V3 :";
                    break;            
                case LEAD_E.V4:
                    cbtnLead.Text = "V4";
                    szLead = " V4 :";
                    break;            
                case LEAD_E.V5:
                    cbtnLead.Text = "V5";
                    szLead = " V5 :";
                    break;            
                case LEAD_E.V6:
                    cbtnLead.Text = "V6";
                    szLead = " V6 :";
                    break;   
             }
            // The lead is inserted before the first line break. If label6 has no "\r\n", IndexOf
            // returns -1 and Insert throws.
            this.label6.Text = this.label6.Text.Insert(this.label6.Text.IndexOf("\r\n"), szLead);
  
            // Checking a button raises CheckedChanged, so the initial scale reaches the parent
            // before the countdown starts.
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

            // Stays disabled until the countdown reaches zero.
            btnCancel.Enabled = false;

            // The remaining time lives only in this label. TimerTick parses it back each tick, and
            // both conversions use the current culture. For example, 5 takes about 50 ticks, or
            // roughly 5 s.
            labelCountDown.Text = p_fDuration.ToString();

            // This is the Windows Forms timer, so ticks run on the UI thread and may touch
            // controls directly. It is referenced only through its Tick handler, and closing the
            // dialog before the countdown ends disposes it.
            Timer timer = new Timer()
                              {Interval = 100};
            timer.Tick += TimerTick;
            timer.Enabled = true;
            // The lambda captures the local timer, so closing the dialog also disposes a timer
            // that has already stopped itself.
            FormClosed += (sender, e) => timer.Dispose();
        }

        /// <summary>
        /// Wired to btnCancel and closes with Cancel.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // ShowDialog returns Cancel. The button can raise this only after the countdown has
            // enabled it.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Text that float.Parse cannot read makes the tick throw FormatException. For example, a
        /// label showing 0.1 parses to 0.1f, and subtracting 0.1f gives exactly 0, so that tick
        /// finishes the countdown and writes 0.
        /// </summary>
        private void TimerTick(object O, EventArgs E)
        {
            // Subtracting 0.1f repeatedly can leave float rounding in the shown value, and the
            // last value written may be slightly below zero.
            float fRes = float.Parse(labelCountDown.Text);
            fRes = fRes - 0.1f;
            if (fRes <= 0)
            {
                // cbtnBaseline has AutoCheck off, so only code such as this assignment changes its
                // check.
                cbtnBaseline.Checked = false;

                // The two calls differ only in which of the fourth and fifth flags is true, chosen
                // by the frequency label.
                if (this.rbtnBaselineFreq.Text == "50Hz")
                    m_Parent.BaselineSetting(false, false, 0.1m, true, false, false, false);
                else
                    m_Parent.BaselineSetting(false, false, 0.1m, false, true, false, false);

                // Disabling the sender stops any further ticks.
                btnCancel.Enabled = true;
                ((Timer)O).Enabled = false;
            }

            // Also runs on the final tick, after the timer is disabled, so the label ends at the
            // value that stopped the countdown, for example 0.
            labelCountDown.Text = fRes.ToString();
        }

        /// <summary>
        /// Raised for both the button losing the check and the one gaining it, so the parent may
        /// get the same scale twice.
        /// </summary>
        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.D20MM);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.D10MM);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.D4MM);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when disposing is true, then lets the base release the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ------------ Designer generated code ------------------

        /// <summary>
        /// Builds the controls and applies localized resources by control name. Both numeric fields
        /// are read-only with a zero increment and have no ValueChanged handler, so they only
        /// display values. The baseline and lead checkboxes have AutoCheck off. rbtnBaselineFreq
        /// takes its default text from the resources, and TimerTick later compares that text.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RunDlg2_27_1_101_11));
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.numFreq = new NumericUpDown();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label2 = new Label();
            this.numAmp = new NumericUpDown();
            this.label24 = new Label();
            this.groupBox3 = new GroupBox();
            this.cbtnLead = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.rbtnBaselineFreq = new RadioButton();
            this.label35 = new Label();
            this.cbtnBaseline = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.groupBox5 = new GroupBox();
            this.label6 = new Label();
            this.btnCancel = new Button();
            this.groupBox6 = new GroupBox();
            this.rbtnDisplay4 = new RadioButton();
            this.rbtnDisplay10 = new RadioButton();
            this.rbtnDisplay20 = new RadioButton();
            this.labelCountDown = new Label();
            this.labelResidual = new Label();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.numFreq)).BeginInit();
            ((ISupportInitialize)(this.numAmp)).BeginInit();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.Blue;
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numFreq);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numAmp);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // numFreq
            // 
            this.numFreq.DecimalPlaces = 2;
            resources.ApplyResources(this.numFreq, "numFreq");
            this.numFreq.Increment = new decimal(new int[] {  0, 0, 0, 0});
            this.numFreq.Maximum = new decimal(new int[] {  500, 0, 0, 0});
            this.numFreq.Minimum = new decimal(new int[] {  5, 0, 0, 131072});
            this.numFreq.Name = "numFreq";
            this.numFreq.ReadOnly = true;
            this.numFreq.Tag = "N";
            this.numFreq.Value = new decimal(new int[] {10, 0, 0, 0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            resources.ApplyResources(this.numAmp, "numAmp");
            this.numAmp.Increment = new decimal(new int[] {  0, 0, 0, 0});
            this.numAmp.Maximum = new decimal(new int[] {  10, 0, 0, 0});
            this.numAmp.Minimum = new decimal(new int[] {  10, 0, 0, -2147483648});
            this.numAmp.Name = "numAmp";
            this.numAmp.ReadOnly = true;
            this.numAmp.Tag = "N";
            this.numAmp.Value = new decimal(new int[] {  1, 0, 0, 0});
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbtnLead);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cbtnLead
            // 
            this.cbtnLead.AutoCheck = false;
            resources.ApplyResources(this.cbtnLead, "cbtnLead");
            this.cbtnLead.Checked = true;
            this.cbtnLead.CheckState = CheckState.Checked;
            this.cbtnLead.Name = "cbtnLead";
            this.cbtnLead.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtnBaselineFreq);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.cbtnBaseline);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbtnBaselineFreq
            // 
            resources.ApplyResources(this.rbtnBaselineFreq, "rbtnBaselineFreq");
            this.rbtnBaselineFreq.Checked = true;
            this.rbtnBaselineFreq.Name = "rbtnBaselineFreq";
            this.rbtnBaselineFreq.TabStop = true;
            this.rbtnBaselineFreq.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // cbtnBaseline
            // 
            this.cbtnBaseline.AutoCheck = false;
            resources.ApplyResources(this.cbtnBaseline, "cbtnBaseline");
            this.cbtnBaseline.Checked = true;
            this.cbtnBaseline.CheckState = CheckState.Checked;
            this.cbtnBaseline.Name = "cbtnBaseline";
            this.cbtnBaseline.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton2);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Checked = true;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.ForeColor = Color.Blue;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label6
            // 
            this.label6.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(btnFinish_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbtnDisplay4);
            this.groupBox6.Controls.Add(this.rbtnDisplay10);
            this.groupBox6.Controls.Add(this.rbtnDisplay20);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // rbtnDisplay4
            // 
            resources.ApplyResources(this.rbtnDisplay4, "rbtnDisplay4");
            this.rbtnDisplay4.Name = "rbtnDisplay4";
            this.rbtnDisplay4.UseVisualStyleBackColor = true;
            this.rbtnDisplay4.CheckedChanged += new EventHandler(rbtnDisplay_Change);
            // 
            // rbtnDisplay10
            // 
            resources.ApplyResources(this.rbtnDisplay10, "rbtnDisplay10");
            this.rbtnDisplay10.Name = "rbtnDisplay10";
            this.rbtnDisplay10.UseVisualStyleBackColor = true;
            this.rbtnDisplay10.CheckedChanged += new EventHandler(rbtnDisplay_Change);
            // 
            // rbtnDisplay20
            // 
            resources.ApplyResources(this.rbtnDisplay20, "rbtnDisplay20");
            this.rbtnDisplay20.Name = "rbtnDisplay20";
            this.rbtnDisplay20.UseVisualStyleBackColor = true;
            this.rbtnDisplay20.CheckedChanged += new EventHandler(rbtnDisplay_Change);
            // 
            // labelCountDown
            // 
            resources.ApplyResources(this.labelCountDown, "labelCountDown");
            this.labelCountDown.ForeColor = SystemColors.ControlText;
            this.labelCountDown.Name = "labelCountDown";
            // 
            // labelResidual
            // 
            resources.ApplyResources(this.labelResidual, "labelResidual");
            this.labelResidual.ForeColor = SystemColors.ControlText;
            this.labelResidual.Name = "labelResidual";
            // 
            // RunDlg2_27_1_101_11
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelCountDown);
            this.Controls.Add(this.labelResidual);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RunDlg2_27_1_101_11";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)(this.numFreq)).EndInit();
            ((ISupportInitialize)(this.numAmp)).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion
    }
}
