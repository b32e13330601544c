namespace SingleChannelECG
{
    partial class UpdateFWDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateFWDlg));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_State = new System.Windows.Forms.Label();
            this.label_Percent = new System.Windows.Forms.Label();
            this.label_Progress = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 92);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(796, 18);
            this.progressBar1.TabIndex = 0;
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_State.Location = new System.Drawing.Point(142, 19);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(130, 20);
            this.label_State.TabIndex = 1;
            this.label_State.Text = "Writing Address -";
            // 
            // label_Percent
            // 
            this.label_Percent.AutoSize = true;
            this.label_Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Percent.Location = new System.Drawing.Point(388, 64);
            this.label_Percent.Name = "label_Percent";
            this.label_Percent.Size = new System.Drawing.Size(32, 20);
            this.label_Percent.TabIndex = 2;
            this.label_Percent.Text = "0%";
            // 
            // label_Progress
            // 
            this.label_Progress.AutoSize = true;
            this.label_Progress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Progress.Location = new System.Drawing.Point(58, 19);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Size = new System.Drawing.Size(81, 20);
            this.label_Progress.TabIndex = 3;
            this.label_Progress.Text = "Progress -";
            // 
            // button_OK
            // 
            this.button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_OK.Location = new System.Drawing.Point(360, 55);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(91, 29);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Visible = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // UpdateFWDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 120);
            this.ControlBox = false;
            this.Controls.Add(this.label_Progress);
            this.Controls.Add(this.label_Percent);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdateFWDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Firmware";
            this.Shown += new System.EventHandler(this.UpdateFWDlg_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.Label label_Percent;
        private System.Windows.Forms.Label label_Progress;
        private System.Windows.Forms.Button button_OK;
    }
}
