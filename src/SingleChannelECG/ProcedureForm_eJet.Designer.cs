namespace SingleChannelECG
{
    partial class ProcedureForm_eJet
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcedureForm_eJet));
            this.webrowser_select_variable = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.comb_SelectTestMasterName = new System.Windows.Forms.ComboBox();
            this.group_testing_header_select = new System.Windows.Forms.GroupBox();
            this.chk_show_RunResultForm = new System.Windows.Forms.CheckBox();
            this.comb_testing_header = new System.Windows.Forms.ComboBox();
            this.btn_testing_sequence = new System.Windows.Forms.Button();
            this.radio_testing_header_YY1079_2008 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.group_test_value_select = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.group_testing_header_select.SuspendLayout();
            this.group_test_value_select.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webrowser_select_variable
            // 
            this.webrowser_select_variable.Location = new System.Drawing.Point(16, 24);
            this.webrowser_select_variable.MinimumSize = new System.Drawing.Size(20, 23);
            this.webrowser_select_variable.Name = "webrowser_select_variable";
            this.webrowser_select_variable.Size = new System.Drawing.Size(769, 552);
            this.webrowser_select_variable.TabIndex = 0;
            this.webrowser_select_variable.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webrowser_select_variable_Navigated);
            this.webrowser_select_variable.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webrowser_select_variable_Navigating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(591, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // comb_SelectTestMasterName
            // 
            this.comb_SelectTestMasterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_SelectTestMasterName.Font = new System.Drawing.Font("PMingLiU", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.comb_SelectTestMasterName.FormattingEnabled = true;
            this.comb_SelectTestMasterName.Location = new System.Drawing.Point(6, 57);
            this.comb_SelectTestMasterName.Name = "comb_SelectTestMasterName";
            this.comb_SelectTestMasterName.Size = new System.Drawing.Size(569, 23);
            this.comb_SelectTestMasterName.TabIndex = 2;
            this.comb_SelectTestMasterName.SelectedIndexChanged += new System.EventHandler(this.comb_SelectTestMasterName_SelectedIndexChanged);
            // 
            // group_testing_header_select
            // 
            this.group_testing_header_select.BackColor = System.Drawing.SystemColors.Control;
            this.group_testing_header_select.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.group_testing_header_select.Controls.Add(this.chk_show_RunResultForm);
            this.group_testing_header_select.Controls.Add(this.comb_testing_header);
            this.group_testing_header_select.Controls.Add(this.btn_testing_sequence);
            this.group_testing_header_select.Controls.Add(this.radio_testing_header_YY1079_2008);
            this.group_testing_header_select.Controls.Add(this.comb_SelectTestMasterName);
            this.group_testing_header_select.Font = new System.Drawing.Font("PMingLiU", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.group_testing_header_select.Location = new System.Drawing.Point(12, 12);
            this.group_testing_header_select.Name = "group_testing_header_select";
            this.group_testing_header_select.Size = new System.Drawing.Size(791, 92);
            this.group_testing_header_select.TabIndex = 3;
            this.group_testing_header_select.TabStop = false;
            this.group_testing_header_select.Text = "测试操作标准选择";
            // 
            // chk_show_RunResultForm
            // 
            this.chk_show_RunResultForm.AutoSize = true;
            this.chk_show_RunResultForm.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk_show_RunResultForm.Location = new System.Drawing.Point(609, 31);
            this.chk_show_RunResultForm.Name = "chk_show_RunResultForm";
            this.chk_show_RunResultForm.Size = new System.Drawing.Size(176, 18);
            this.chk_show_RunResultForm.TabIndex = 5;
            this.chk_show_RunResultForm.Text = "Show Running Parameter Form";
            this.chk_show_RunResultForm.UseVisualStyleBackColor = true;
            this.chk_show_RunResultForm.CheckedChanged += new System.EventHandler(this.chk_show_RunResultForm_CheckedChanged);
            // 
            // comb_testing_header
            // 
            this.comb_testing_header.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_testing_header.FormattingEnabled = true;
            this.comb_testing_header.Location = new System.Drawing.Point(6, 28);
            this.comb_testing_header.Name = "comb_testing_header";
            this.comb_testing_header.Size = new System.Drawing.Size(319, 23);
            this.comb_testing_header.TabIndex = 4;
            this.comb_testing_header.SelectedIndexChanged += new System.EventHandler(this.comb_testing_header_SelectedIndexChanged);
            // 
            // btn_testing_sequence
            // 
            this.btn_testing_sequence.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btn_testing_sequence.Location = new System.Drawing.Point(609, 57);
            this.btn_testing_sequence.Name = "btn_testing_sequence";
            this.btn_testing_sequence.Size = new System.Drawing.Size(134, 23);
            this.btn_testing_sequence.TabIndex = 3;
            this.btn_testing_sequence.Text = "测试程序";
            this.btn_testing_sequence.UseVisualStyleBackColor = true;
            this.btn_testing_sequence.Click += new System.EventHandler(this.btn_testing_sequence_Click);
            // 
            // radio_testing_header_YY1079_2008
            // 
            this.radio_testing_header_YY1079_2008.AutoSize = true;
            this.radio_testing_header_YY1079_2008.Checked = true;
            this.radio_testing_header_YY1079_2008.Font = new System.Drawing.Font("PMingLiU", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.radio_testing_header_YY1079_2008.ForeColor = System.Drawing.Color.Navy;
            this.radio_testing_header_YY1079_2008.Location = new System.Drawing.Point(353, 29);
            this.radio_testing_header_YY1079_2008.Name = "radio_testing_header_YY1079_2008";
            this.radio_testing_header_YY1079_2008.Size = new System.Drawing.Size(222, 19);
            this.radio_testing_header_YY1079_2008.TabIndex = 0;
            this.radio_testing_header_YY1079_2008.TabStop = true;
            this.radio_testing_header_YY1079_2008.Text = "YY1079 – 2008 心电监护仪";
            this.radio_testing_header_YY1079_2008.UseVisualStyleBackColor = true;
            this.radio_testing_header_YY1079_2008.Visible = false;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("PMingLiU", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button2.Location = new System.Drawing.Point(572, 887);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(134, 30);
            this.button2.TabIndex = 3;
            this.button2.Text = "Pass Criterion";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // group_test_value_select
            // 
            this.group_test_value_select.Controls.Add(this.webrowser_select_variable);
            this.group_test_value_select.Font = new System.Drawing.Font("PMingLiU", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.group_test_value_select.Location = new System.Drawing.Point(12, 110);
            this.group_test_value_select.Name = "group_test_value_select";
            this.group_test_value_select.Size = new System.Drawing.Size(791, 583);
            this.group_test_value_select.TabIndex = 4;
            this.group_test_value_select.TabStop = false;
            this.group_test_value_select.Text = "参数设定";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(13, 898);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(415, 79);
            this.textBox1.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(13, 763);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(791, 117);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(783, 90);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(783, 90);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ProcedureForm_eJet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(811, 696);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.group_test_value_select);
            this.Controls.Add(this.group_testing_header_select);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProcedureForm_eJet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mivoza SECG Assistant II";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcedureForm_eJet_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcedureForm_eJet_FormClosed);
            this.Load += new System.EventHandler(this.ProcedureForm_eJet_Load);
            this.group_testing_header_select.ResumeLayout(false);
            this.group_testing_header_select.PerformLayout();
            this.group_test_value_select.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.WebBrowser webrowser_select_variable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comb_SelectTestMasterName;
        private System.Windows.Forms.GroupBox group_testing_header_select;
        private System.Windows.Forms.RadioButton radio_testing_header_YY1079_2008;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btn_testing_sequence;
        private System.Windows.Forms.GroupBox group_test_value_select;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox comb_testing_header;
        private System.Windows.Forms.CheckBox chk_show_RunResultForm;
    }
}
