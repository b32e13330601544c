/*
 * Shows one modal step of a test procedure. The constructor fills the amplitude and frequency
 * fields, the lead names and at most one pass-criteria label from its arguments, then checks the
 * display-scale button that matches the passed scale. The parent form passed in is kept for the
 * dialog's lifetime. It receives amplitude edits through AmplitudeChange, but only while that
 * field is enabled, and scale changes through DisplayResChange. The handlers are attached in
 * InitializeComponent, so values the constructor sets afterwards reach the parent the same way
 * user edits do. The close button ends the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// Dialog for one test step: shows the applied amplitude, frequency and lead with the matching
    /// pass criteria, and forwards amplitude and display-scale changes to the parent form.
    /// </summary>
    public class RunDlg2_27_1_101_1 : Form
    {
        /// <summary>
        /// Set once in the constructor and used by both change handlers. A null parent makes the
        /// constructor throw when it reads SelectedAssistant.
        /// </summary>
        private ProcedureForm m_Parent;
        
        private IContainer components;
                
        private Label label1;

        private GroupBox groupBox1;
        private GroupBox groupBox4;
        private RadioButton rbtnWave;
        private GroupBox groupBox3;
        private CheckBox cbtnLead;
        public NumericUpDown numFreq;
        private Label label4;
        private Label label5;
        private Label label2;
        public NumericUpDown numAmp;
        private Label label24;
        private GroupBox groupBox2;
        private Button btnCancel;
        private GroupBox groupBox5;
        public RadioButton rbtnDisplay4;
        public RadioButton rbtnDisplay10;
        public RadioButton rbtnDisplay20;
        private Label labelLead;
        private Label labelPassFull;
        private Label labelPass100;
        private Label labelPassSine;
        private Label labelPass50;
        private Label labelPass10;
        private Label labelPass20;
    
        public RunDlg2_27_1_101_1(ProcedureForm p_Parent, double p_dAmp, int p_nPercent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();

            FormControlEx.ControlEx.UpdateFormIcon(this);

            m_Parent = p_Parent;

            // Replaces whatever title InitializeComponent gave the form.
            this.Text = m_Parent.SelectedAssistant;

            // A negative amplitude selects the sine case, which uses fixed values of 2 and 20
            // instead of the passed amplitude.
            if (p_dAmp < 0)
            {
                // Setting Value raises ValueChanged, so this 2 is forwarded to the parent if
                // numAmp is already enabled. Both values fit their ranges: 2 lies within -10 to
                // 10, and 20 is below numFreq's maximum of 500.
                numAmp.Value = 2;
                numFreq.Value = 20;
                labelPassSine.Visible = true;

                // Only the exact names zh-Hans and zh-Hant match. A specific culture name such as
                // zh-CN falls through to the English text.
                if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                    rbtnWave.Text = "正弦波";
                else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                    rbtnWave.Text = "正弦波";
                else
                    rbtnWave.Text = "Sine";
            }
            else
            {
                // Must lie within numAmp's range of -10 to 10, or the Value setter throws
                // ArgumentOutOfRangeException. The value is set before case 101 enables the field,
                // so it reaches the parent only if the field was already enabled.
                numAmp.Value = (decimal)p_dAmp;
                // numFreq is read-only with a zero increment, so the user cannot change the 2
                // shown here.
                numFreq.Value = 2;
                // Only 101 makes the amplitude editable. Any percent not listed shows no pass
                // label.
                switch (p_nPercent)
                {
                    case 101:
                        numAmp.Enabled = true;
                        numAmp.ForeColor = Color.Blue;
                        labelPassFull.Visible = true;
                        break;
                    case 100:
                        labelPass100.Visible = true;
                        break;
                    case 50:
                        labelPass50.Visible = true;
                        break;
                    case 20:
                        labelPass20.Visible = true;
                        break;
                    case 10:
                        labelPass10.Visible = true;
                        break;
                }

            }

            // labelLead keeps its designer text and gets the lead appended to it. A lead not
            // listed here leaves both texts unchanged.
            switch (p_eLead)
            {
                        
                // Each lead sets the checkbox caption and appends one lead name with a trailing
                // comma. For RA, for example, the label gains "II," at its end.
                case LEAD_E.RA:
                    cbtnLead.Text = "RA(R)";
                    labelLead.Text += "II,";
                    break;
                case LEAD_E.LA:
                    cbtnLead.Text = "LA(L)";
                    labelLead.Text += "I,";
                    break;
                case LEAD_E.LL:
                    cbtnLead.Text = "LL(F)";
                    labelLead.Text += "III,";
                    break;            
                case LEAD_E.V1:
                    cbtnLead.Text = "V1";
                    labelLead.Text += "V1,";
                    break;            
                case LEAD_E.V2:
                    cbtnLead.Text = "V2";
                    labelLead.Text += "V2,";
                    break;            
                case LEAD_E.V3:
                    cbtnLead.Text = "V3";
                    labelLead.Text += "V3,";
                    break;            
                case LEAD_E.V4:
                    cbtnLead.Text = "V4";
                    labelLead.Text += "V4,";
                    break;            
                case LEAD_E.V5:
                    cbtnLead.Text = "V5";
                    labelLead.Text += "V5,";
                    break;            
                case LEAD_E.V6:
                    cbtnLead.Text = "V6";
                    labelLead.Text += "V6,";
                    break;   
            }
  
            // Checking a button raises CheckedChanged, so this also sends the initial scale to the
            // parent.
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

            // Keyboard focus starts on the close button instead of the amplitude field, so an
            // early Enter or Space closes the dialog rather than editing the value.
            ActiveControl = btnCancel;            
        }

        /// <summary>
        /// Wired to btnCancel, yet closes with OK.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, this assignment ends the dialog and makes
            // ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Raised for both the button losing the check and the one gaining it, so the parent may
        /// get the same scale twice.
        /// </summary>
        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // The first checked button in the order 20, 10, 4 decides the scale. If none is
            // checked, nothing is sent.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.D20MM);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.D10MM);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.D4MM);
        }

        /// <summary>
        /// Changes reach the parent only while the field is enabled.
        /// </summary>
        private void numAmp_ValueChanged(object sender, EventArgs e)
        {
            // The arrows change the value in steps of 0.1, so a value of 1 reaches the parent as
            // 1.1 after one up-click.
            if(this.numAmp.Enabled)
                m_Parent.AmplitudeChange(this.numAmp.Value);
        }  

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true, as in a call to Dispose()
            // rather than from a finalizer. The base call then releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ------------ Designer generated code ------------------

        /// <summary>
        /// Builds the controls, applies localized resources keyed by each control's name string,
        /// and attaches the handlers, so renaming a control needs its resource keys renamed too.
        /// The amplitude handler is attached after the initial Value of 1 is set, so that value is
        /// not forwarded. The lead checkbox has AutoCheck off, so clicks cannot clear its check.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RunDlg2_27_1_101_1));
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.rbtnWave = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.cbtnLead = new CheckBox();
            this.numFreq = new NumericUpDown();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label2 = new Label();
            this.numAmp = new NumericUpDown();
            this.label24 = new Label();
            this.groupBox2 = new GroupBox();
            this.labelPass10 = new Label();
            this.labelPass20 = new Label();
            this.labelPass50 = new Label();
            this.labelPass100 = new Label();
            this.labelPassSine = new Label();
            this.labelPassFull = new Label();
            this.labelLead = new Label();
            this.btnCancel = new Button();
            this.groupBox5 = new GroupBox();
            this.rbtnDisplay4 = new RadioButton();
            this.rbtnDisplay10 = new RadioButton();
            this.rbtnDisplay20 = new RadioButton();
            groupBox1.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.numFreq)).BeginInit();
            ((ISupportInitialize)(this.numAmp)).BeginInit();
            groupBox2.SuspendLayout();
            groupBox5.SuspendLayout();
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
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.numFreq);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numAmp);    
            this.groupBox1.Controls.Add(this.label24);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbtnWave);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // rbtnWave
            // 
            resources.ApplyResources(this.rbtnWave, "rbtnWave");
            this.rbtnWave.Checked = true;
            this.rbtnWave.Name = "rbtnWave";
            this.rbtnWave.TabStop = true;
            this.rbtnWave.UseVisualStyleBackColor = true;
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
            this.numAmp.Increment = new decimal(new int[] {  1, 0, 0, 65536});
            this.numAmp.Maximum = new decimal(new int[] {  10, 0, 0, 0});
            this.numAmp.Minimum = new decimal(new int[] {  10, 0, 0, -2147483648});
            this.numAmp.Name = "numAmp";
            this.numAmp.Tag = "N";
            this.numAmp.Value = new decimal(new int[] {  1, 0, 0, 0});
            this.numAmp.ValueChanged += new EventHandler(numAmp_ValueChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelPass10);
            this.groupBox2.Controls.Add(this.labelPass20);
            this.groupBox2.Controls.Add(this.labelPass50);
            this.groupBox2.Controls.Add(this.labelPass100);
            this.groupBox2.Controls.Add(this.labelPassSine);
            this.groupBox2.Controls.Add(this.labelPassFull);
            this.groupBox2.Controls.Add(this.labelLead);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelPass10
            // 
            this.labelPass10.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.labelPass10, "labelPass10");
            this.labelPass10.Name = "labelPass10";
            // 
            // labelPass20
            // 
            this.labelPass20.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.labelPass20, "labelPass20");
            this.labelPass20.Name = "labelPass20";
            // 
            // labelPass50
            // 
            this.labelPass50.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.labelPass50, "labelPass50");
            this.labelPass50.Name = "labelPass50";
            // 
            // labelPass100
            // 
            this.labelPass100.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.labelPass100, "labelPass100");
            this.labelPass100.Name = "labelPass100";
            // 
            // labelPassSine
            // 
            this.labelPassSine.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.labelPassSine, "labelPassSine");
            this.labelPassSine.Name = "labelPassSine";
            // 
            // labelPassFull
            // 
            this.labelPassFull.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.labelPassFull, "labelPassFull");
            this.labelPassFull.Name = "labelPassFull";
            // 
            // labelLead
            // 
            resources.ApplyResources(this.labelLead, "labelLead");
            this.labelLead.ForeColor = SystemColors.ControlText;
            this.labelLead.Name = "labelLead";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(btnFinish_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbtnDisplay4);
            this.groupBox5.Controls.Add(this.rbtnDisplay10);
            this.groupBox5.Controls.Add(this.rbtnDisplay20);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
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
            // RunDlg2_27_1_101_1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RunDlg2_27_1_101_1";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)(this.numFreq)).EndInit();
            ((ISupportInitialize)(this.numAmp)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion
    }
}
