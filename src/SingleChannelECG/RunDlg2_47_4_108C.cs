/*
 * Presents a test step whose only caller-supplied number is the pulse width, with frequency and
 * amplitude fixed by the designer. The constructor builds the controls, titles the window from the
 * parent, shows the pulse, names the electrode in cbtnLead and label3, and chooses between the
 * default and the other criteria label. Checking the initial scale radio is passed to the parent's
 * DisplayResChange through rbtnDisplay_Change, and so is any later operator choice. The Cancel
 * button sets the dialog result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SingleChannelECG {
    /// <summary>
    /// Step dialog for a fixed pulse width. It shows the electrode and the pass criteria, and its
    /// only result is Cancel.
    /// </summary>
    public class RunDlg2_47_4_108C : Form{

        /// <summary>
        /// numericUpDown1 shows 1.5 within -10..10 and numFreq shows 1 within 0.05..500, and this
        /// class never writes either after InitializeComponent. numPulse has no DecimalPlaces, so
        /// it shows whole numbers.
        /// </summary>
        public NumericUpDown numericUpDown1;
        public NumericUpDown numFreq;
        public NumericUpDown numPulse;
        /// <summary>
        /// The scale radios are grouped in groupBox5, apart from radioButton2 in groupBox4, so
        /// checking one clears only the other two scale radios.
        /// </summary>
        public RadioButton rbtnDisplay4;
        public RadioButton rbtnDisplay10;
        public RadioButton rbtnDisplay20;

        /// <summary>
        /// Set in the constructor before the scale switch and used for the title and every
        /// DisplayResChange call. A null parent fails with NullReferenceException at the title.
        /// </summary>
        private ProcedureForm m_Parent;

        private IContainer components;
        private Label label1;
        private GroupBox groupBox1;
        private GroupBox groupBox6;
        private Label label26;
        private GroupBox groupBox3;
        /// <summary>
        /// cbtnLead has AutoCheck off and starts checked, so clicks do not clear it. Only its
        /// caption changes, chosen by the lead.
        /// </summary>
        private CheckBox cbtnLead;
        private GroupBox groupBox7;
        private Label label6;
        private GroupBox groupBox2;
        private Label labelDefault;
        private Label label3;
        private Label labelPass;
        private Button btnCancel;
        private GroupBox groupBox4;
        private RadioButton radioButton2;
        private GroupBox groupBox5;
        private GroupBox groupBox8;
        private Label label7;
        private PictureBox pictureBox1;

        /// <summary>
        /// p_nPulse drives both numPulse and the criteria label: with 200 labelDefault shows, and
        /// with 150 labelPass shows. The amplitude and frequency come from InitializeComponent.
        /// </summary>
        public RunDlg2_47_4_108C(ProcedureForm p_Parent, int p_nPulse, LEAD_E p_eLead, DISPLAY p_eDisplay) {
            this.InitializeComponent();
            FormControlEx.ControlEx.UpdateFormIcon(this);
            this.m_Parent = p_Parent;
            base.Text = this.m_Parent.SelectedAssistant;
            // The int converts implicitly to decimal, and values outside -300..300 throw
            // ArgumentOutOfRangeException. The designer value of 100 is always replaced here.
            this.numPulse.Value = p_nPulse;
            // Every lead appends its name to the designer text of label3. An unlisted lead leaves
            // both captions unchanged.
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
                    this.label3.Text = this.label3.Text + " V1,";
                    break;
                case LEAD_E.V2:
                    this.cbtnLead.Text = "V2";
                    this.label3.Text = this.label3.Text + " V2,";
                    break;
                case LEAD_E.V3:
                    this.cbtnLead.Text = "V3";
                    this.label3.Text = this.label3.Text + " V3,";
                    break;
                case LEAD_E.V4:
                    this.cbtnLead.Text = "V4";
                    this.label3.Text = this.label3.Text + " V4,";
                    break;
                case LEAD_E.V5:
                    this.cbtnLead.Text = "V5";
                    this.label3.Text = this.label3.Text + " V5,";
                    break;
                case LEAD_E.V6:
                    this.cbtnLead.Text = "V6";
                    this.label3.Text = this.label3.Text + " V6,";
                    break;
            }
            // Only a pulse of exactly 200 shows the default criteria; any other value shows
            // labelPass.
            this.labelDefault.Visible = p_nPulse == 200;
            this.labelPass.Visible = p_nPulse != 200;
            // This raises CheckedChanged, and so DisplayResChange, during construction, which
            // needs m_Parent already set. An unlisted scale sends nothing.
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
        /// Assigning DialogResult closes the dialog when it was opened with ShowDialog and hands
        /// Cancel back to the caller.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.Cancel;

        /// <summary>
        /// This reads which radio is checked rather than the sender. A switch raises CheckedChanged
        /// on two radios, so the parent may be told more than once.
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
        /// Disposes the designer container when present, then lets the base form dispose its
        /// controls, including pictureBox1.
        /// </summary>
        protected override void Dispose(bool disposing){
            if (disposing && (this.components != null)){
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// {15,0,0,0x10000} is 1.5 and {300,0,0,int.MinValue} is -300. Increment 0 and ReadOnly
        /// stop the operator changing any shown setting.
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(RunDlg2_47_4_108C));
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.numericUpDown1 = new NumericUpDown();
            this.label7 = new Label();
            this.groupBox7 = new GroupBox();
            this.numFreq = new NumericUpDown();
            this.label6 = new Label();
            this.groupBox6 = new GroupBox();
            this.numPulse = new NumericUpDown();
            this.label26 = new Label();
            this.groupBox4 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.cbtnLead = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.labelDefault = new Label();
            this.label3 = new Label();
            this.labelPass = new Label();
            this.btnCancel = new Button();
            this.groupBox5 = new GroupBox();
            this.rbtnDisplay4 = new RadioButton();
            this.rbtnDisplay10 = new RadioButton();
            this.rbtnDisplay20 = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.numericUpDown1.BeginInit();
            this.groupBox7.SuspendLayout();
            this.numFreq.BeginInit();
            this.groupBox6.SuspendLayout();
            this.numPulse.BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.groupBox5.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.Blue;
            this.label1.Name = "label1";
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            manager.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.numericUpDown1);
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            manager.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown1.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Tag = "N";
            this.numericUpDown1.Value = new decimal(new int[] { 15, 0, 0, 0x10000 });
            manager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            manager.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.numFreq);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            manager.ApplyResources(this.numFreq, "numFreq");
            this.numFreq.DecimalPlaces = 2;
            this.numFreq.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numFreq.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numFreq.Minimum = new decimal(new int[] { 5, 0, 0, 0x20000 });
            this.numFreq.Name = "numFreq";
            this.numFreq.ReadOnly = true;
            this.numFreq.Tag = "N";
            this.numFreq.Value = new decimal(new int[] { 1, 0, 0, 0 });
            manager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            manager.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.numPulse);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            manager.ApplyResources(this.numPulse, "numPulse");
            this.numPulse.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numPulse.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numPulse.Minimum = new decimal(new int[] { 300, 0, 0, -2147483648 });
            this.numPulse.Name = "numPulse";
            this.numPulse.ReadOnly = true;
            this.numPulse.Value = new decimal(new int[] { 0x64, 0, 0, 0 });
            manager.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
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
            manager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.labelDefault);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.labelPass);
            this.groupBox2.ForeColor = Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            manager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            manager.ApplyResources(this.labelDefault, "labelDefault");
            this.labelDefault.ForeColor = SystemColors.ControlText;
            this.labelDefault.Name = "labelDefault";
            manager.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Name = "label3";
            manager.ApplyResources(this.labelPass, "labelPass");
            this.labelPass.ForeColor = SystemColors.ControlText;
            this.labelPass.Name = "labelPass";
            manager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnFinish_Click);
            manager.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.rbtnDisplay4);
            this.groupBox5.Controls.Add(this.rbtnDisplay10);
            this.groupBox5.Controls.Add(this.rbtnDisplay20);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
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
            base.Controls.Add(this.groupBox5);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "RunDlg2_47_4_108C";
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.numericUpDown1.EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.numFreq.EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.numPulse.EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }

}
