/*
 * Presents one test step as read-only settings and lets the operator change only the display
 * scale. The constructor builds the controls, sets the window title from the parent's selected
 * assistant, shows the given frequency, names the electrode, and picks the criteria label. It then
 * checks the matching scale radio, which reaches the parent through rbtnDisplay_Change and
 * DisplayResChange. Later operator clicks on the scale radios take the same path. The Cancel
 * button ends the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SingleChannelECG {
    /// <summary>
    /// Modal step dialog showing the electrode, the fixed frequency and amplitude, and the pass
    /// criteria. Its only result is Cancel.
    /// </summary>
    public class RunDlg2_47_4_108B : Form{

        /// <summary>
        /// Public fields. numFreq and numAmp are ReadOnly with an Increment of 0, so their values
        /// change only from code, and numAmp keeps its designer value of 2 within -10..10.
        /// </summary>
        public NumericUpDown numFreq;
        public NumericUpDown numAmp;
        /// <summary>
        /// The three scale radios share groupBox8, so checking one unchecks the others there.
        /// radioButton2 sits in groupBox4 and is not part of that group.
        /// </summary>
        public RadioButton rbtnDisplay4;
        public RadioButton rbtnDisplay10;
        public RadioButton rbtnDisplay20;

        /// <summary>
        /// Assigned once in the constructor and read for the title and by every scale change. A
        /// null parent throws NullReferenceException when the title is set.
        /// </summary>
        private ProcedureForm m_Parent;

        private IContainer components;
        private Label label1;
        private GroupBox groupBox1;
        private CheckBox cbtnLead;
        private Label label4;
        private Label label5;
        private Label label2;
        private Label label24;
        private GroupBox groupBox2;
        private Label labelDefault;
        private Label label3;
        private Label labelPass;
        private Button btnCancel;
        private GroupBox groupBox3;
        private RadioButton radioButton2;
        private GroupBox groupBox4;
        private GroupBox groupBox8;

        /// <summary>
        /// Only the frequency, the lead and the display scale come from the caller. Every other
        /// shown value is fixed by InitializeComponent.
        /// </summary>
        public RunDlg2_47_4_108B(ProcedureForm p_Parent, double p_dFreq, LEAD_E p_eLead, DISPLAY p_eDisplay) {
            this.InitializeComponent();
            FormControlEx.ControlEx.UpdateFormIcon(this);
            this.m_Parent = p_Parent;
            base.Text = this.m_Parent.SelectedAssistant;
            // NumericUpDown throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // p_dFreq must lie within 0.05..500.
            this.numFreq.Value = (Decimal)p_dFreq;
            // RA, LA and LL append a limb lead name to the label3 text loaded from resources, e.g.
            // RA adds " II,". A lead not listed here leaves cbtnLead and label3 as designed.
            switch (p_eLead) {
                case LEAD_E.RA:
                    this.cbtnLead.Text = "RA(R)";
                    this.label3.Text = this.label3.Text + " II,";
                    break;
                case LEAD_E.LA:
                    this.cbtnLead.Text = "LA(L)";
                    this.label3.Text = this.label3.Text + " I,";
                    break;
                case LEAD_E.LL:
                    this.cbtnLead.Text = "LL(F)";
                    this.label3.Text = this.label3.Text + " III,";
                    break;
                case LEAD_E.V1:
                    this.cbtnLead.Text = "V1";
                    this.label3.Text = " V1,";
                    break;
                case LEAD_E.V2:
                    this.cbtnLead.Text = "V2";
                    this.label3.Text = " V2,";
                    break;
                case LEAD_E.V3:
                    this.cbtnLead.Text = "V3";
                    this.label3.Text = " V3,";
                    break;
                case LEAD_E.V4:
                    this.cbtnLead.Text = "V4";
                    this.label3.Text = " V4,";
                    break;
                case LEAD_E.V5:
                    this.cbtnLead.Text = "V5";
                    this.label3.Text = " V5,";
                    break;
                case LEAD_E.V6:
                    this.cbtnLead.Text = "V6";
                    this.label3.Text = " V6,";
                    break;
            }
            // This is an exact double comparison, so only a frequency of exactly 5.0 shows the
            // default criteria. Exactly one of the two labels is visible.
            this.labelDefault.Visible = p_dFreq == 5.0;
            this.labelPass.Visible = p_dFreq != 5.0;
            // Checking a radio raises CheckedChanged, which calls m_Parent.DisplayResChange, so
            // m_Parent must be assigned before this switch.
            switch (p_eDisplay) {
                case DISPLAY.D20MM:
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
        /// Setting DialogResult closes a form shown with ShowDialog, which then returns Cancel to
        /// its caller.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.Cancel;

        /// <summary>
        /// Unchecking the previous radio also raises CheckedChanged, so one switch may send the
        /// same scale more than once.
        /// </summary>
        private void rbtnDisplay_Change(object sender, EventArgs e) {
            if (this.rbtnDisplay20.Checked) {
                this.m_Parent.DisplayResChange(DISPLAY.D20MM);
            } else if (this.rbtnDisplay10.Checked) {
                this.m_Parent.DisplayResChange(DISPLAY.D10MM);
            } else if (this.rbtnDisplay4.Checked) {
                this.m_Parent.DisplayResChange(DISPLAY.D4MM);
            }
        }

        /// <summary>
        /// Disposes the designer container, when one exists, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A decimal int[] is {lo, mid, hi, flags}, with the scale in bits 16-23 and the sign in
        /// bit 31. So {5,0,0,0x20000} is 0.05 and {10,0,0,int.MinValue} is -10.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(RunDlg2_47_4_108B));
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.cbtnLead = new CheckBox();
            this.numFreq = new NumericUpDown();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label2 = new Label();
            this.numAmp = new NumericUpDown();
            this.label24 = new Label();
            this.groupBox2 = new GroupBox();
            this.label3 = new Label();
            this.labelDefault = new Label();
            this.labelPass = new Label();
            this.btnCancel = new Button();
            this.groupBox8 = new GroupBox();
            this.rbtnDisplay4 = new RadioButton();
            this.rbtnDisplay10 = new RadioButton();
            this.rbtnDisplay20 = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.numFreq.BeginInit();
            this.numAmp.BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.Blue;
            this.label1.Name = "label1";
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.numFreq);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numAmp);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            manager.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            manager.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Checked = true;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.cbtnLead);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            manager.ApplyResources(this.cbtnLead, "cbtnLead");
            this.cbtnLead.AutoCheck = false;
            this.cbtnLead.Checked = true;
            this.cbtnLead.CheckState = CheckState.Checked;
            this.cbtnLead.Name = "cbtnLead";
            this.cbtnLead.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.numFreq, "numFreq");
            this.numFreq.DecimalPlaces = 2;
            this.numFreq.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numFreq.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numFreq.Minimum = new decimal(new int[] { 5, 0, 0, 0x20000 });
            this.numFreq.Name = "numFreq";
            this.numFreq.ReadOnly = true;
            this.numFreq.Tag = "N";
            this.numFreq.Value = new decimal(new int[] { 5, 0, 0, 0 });
            manager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            manager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this.numAmp, "numAmp");
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numAmp.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numAmp.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numAmp.Name = "numAmp";
            this.numAmp.ReadOnly = true;
            this.numAmp.Tag = "N";
            this.numAmp.Value = new decimal(new int[] { 2, 0, 0, 0 });
            manager.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            manager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.labelDefault);
            this.groupBox2.Controls.Add(this.labelPass);
            this.groupBox2.ForeColor = Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            manager.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Name = "label3";
            manager.ApplyResources(this.labelDefault, "labelDefault");
            this.labelDefault.ForeColor = SystemColors.ControlText;
            this.labelDefault.Name = "labelDefault";
            manager.ApplyResources(this.labelPass, "labelPass");
            this.labelPass.ForeColor = SystemColors.ControlText;
            this.labelPass.Name = "labelPass";
            manager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnFinish_Click);
            manager.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.rbtnDisplay4);
            this.groupBox8.Controls.Add(this.rbtnDisplay10);
            this.groupBox8.Controls.Add(this.rbtnDisplay20);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            manager.ApplyResources(this.rbtnDisplay4, "rbtnDisplay4");
            this.rbtnDisplay4.Name = "rbtnDisplay4";
            this.rbtnDisplay4.UseVisualStyleBackColor = true;
            this.rbtnDisplay4.CheckedChanged += new EventHandler(this.rbtnDisplay_Change);
            manager.ApplyResources(this.rbtnDisplay10, "rbtnDisplay10");
            this.rbtnDisplay10.Name = "rbtnDisplay10";
            this.rbtnDisplay10.UseVisualStyleBackColor = true;
            this.rbtnDisplay10.CheckedChanged += new EventHandler(this.rbtnDisplay_Change);
            manager.ApplyResources(this.rbtnDisplay20, "rbtnDisplay20");
            this.rbtnDisplay20.Name = "rbtnDisplay20";
            this.rbtnDisplay20.UseVisualStyleBackColor = true;
            this.rbtnDisplay20.CheckedChanged += new EventHandler(this.rbtnDisplay_Change);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupBox8);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "RunDlg2_47_4_108B";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.numFreq.EndInit();
            this.numAmp.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }

}
