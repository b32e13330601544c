namespace SingleChannelECG
{
    partial class SpecialWaveforms
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button LoadATC;
        private System.Windows.Forms.Button btnLoadECG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_PhysioNetDatabase;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboRecord;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboChannel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_Percent;
        private System.Windows.Forms.LinkLabel linkLabel1;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecialWaveforms));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LoadATC = new System.Windows.Forms.Button();
            this.btnLoadECG = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_PhysioNetDatabase = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboRecord = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboChannel = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label_Percent = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // LoadATC
            // 
            resources.ApplyResources(this.LoadATC, "LoadATC");
            this.LoadATC.Name = "LoadATC";
            this.LoadATC.UseVisualStyleBackColor = true;
            this.LoadATC.Click += new System.EventHandler(this.LoadATC_Click);
            // 
            // btnLoadECG
            // 
            resources.ApplyResources(this.btnLoadECG, "btnLoadECG");
            this.btnLoadECG.Name = "btnLoadECG";
            this.btnLoadECG.UseVisualStyleBackColor = true;
            this.btnLoadECG.Click += new System.EventHandler(this.onLoadECGClick);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBox_PhysioNetDatabase
            // 
            this.comboBox_PhysioNetDatabase.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_PhysioNetDatabase, "comboBox_PhysioNetDatabase");
            this.comboBox_PhysioNetDatabase.Name = "comboBox_PhysioNetDatabase";
            this.comboBox_PhysioNetDatabase.SelectedIndexChanged += new System.EventHandler(this.comboBox_PhysioNetDatabase_SelectedIndexChanged);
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
            // comboRecord
            // 
            resources.ApplyResources(this.comboRecord, "comboRecord");
            this.comboRecord.FormattingEnabled = true;
            this.comboRecord.Name = "comboRecord";
            this.comboRecord.SelectedIndexChanged += new System.EventHandler(this.onRecordSelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboChannel
            // 
            resources.ApplyResources(this.comboChannel, "comboChannel");
            this.comboChannel.FormattingEnabled = true;
            this.comboChannel.Name = "comboChannel";
            this.comboChannel.SelectedIndexChanged += new System.EventHandler(this.onChannelSelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label_Percent
            // 
            resources.ApplyResources(this.label_Percent, "label_Percent");
            this.label_Percent.Name = "label_Percent";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // SpecialWaveforms
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label_Percent);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboChannel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboRecord);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_PhysioNetDatabase);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnLoadECG);
            this.Controls.Add(this.LoadATC);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "SpecialWaveforms";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
