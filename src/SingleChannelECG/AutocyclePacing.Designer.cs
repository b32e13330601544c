namespace SingleChannelECG
{
    partial class AutocyclePacing
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                T1.Stop();
                do
                {
                } while (T1.Enabled);
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutocyclePacing));
            this.btnStart = new System.Windows.Forms.Button();
            this.TestStop = new System.Windows.Forms.Button();
            this.ChangeInterval = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ContinueTest = new System.Windows.Forms.Button();
            this.TestStatus = new System.Windows.Forms.Label();
            this.CloseAuto = new System.Windows.Forms.Button();
            this.Group1Button = new System.Windows.Forms.Button();
            this.Select_All = new System.Windows.Forms.Button();
            this.Clear_All = new System.Windows.Forms.Button();
            this.Back_ward = new System.Windows.Forms.Button();
            this.After_ward = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.onStartClick);
            // 
            // TestStop
            // 
            resources.ApplyResources(this.TestStop, "TestStop");
            this.TestStop.Name = "TestStop";
            this.TestStop.UseVisualStyleBackColor = true;
            this.TestStop.Click += new System.EventHandler(this.TestStop_Click);
            // 
            // ChangeInterval
            // 
            resources.ApplyResources(this.ChangeInterval, "ChangeInterval");
            this.ChangeInterval.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.ChangeInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.ChangeInterval.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.ChangeInterval.Name = "ChangeInterval";
            this.ChangeInterval.Value = new decimal(new int[] { 30, 0, 0, 0 });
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
            // ContinueTest
            // 
            resources.ApplyResources(this.ContinueTest, "ContinueTest");
            this.ContinueTest.Name = "ContinueTest";
            this.ContinueTest.UseVisualStyleBackColor = true;
            this.ContinueTest.Click += new System.EventHandler(this.Continue_Click);
            // 
            // TestStatus
            // 
            resources.ApplyResources(this.TestStatus, "TestStatus");
            this.TestStatus.Name = "TestStatus";
            // 
            // CloseAuto
            // 
            resources.ApplyResources(this.CloseAuto, "CloseAuto");
            this.CloseAuto.Name = "CloseAuto";
            this.CloseAuto.UseVisualStyleBackColor = true;
            this.CloseAuto.Click += new System.EventHandler(this.CloseAuto_Click);
            // 
            // Group1Button
            // 
            resources.ApplyResources(this.Group1Button, "Group1Button");
            this.Group1Button.Name = "Group1Button";
            this.Group1Button.UseVisualStyleBackColor = true;
            this.Group1Button.Click += new System.EventHandler(this.Group1Button_Click);
            // 
            // Select_All
            // 
            resources.ApplyResources(this.Select_All, "Select_All");
            this.Select_All.Name = "Select_All";
            this.Select_All.UseVisualStyleBackColor = true;
            this.Select_All.Click += new System.EventHandler(this.Select_All_Click);
            // 
            // Clear_All
            // 
            resources.ApplyResources(this.Clear_All, "Clear_All");
            this.Clear_All.Name = "Clear_All";
            this.Clear_All.UseVisualStyleBackColor = true;
            this.Clear_All.Click += new System.EventHandler(this.Clear_All_Click);
            // 
            // Back_ward
            // 
            resources.ApplyResources(this.Back_ward, "Back_ward");
            this.Back_ward.Name = "Back_ward";
            this.Back_ward.UseVisualStyleBackColor = true;
            this.Back_ward.Click += new System.EventHandler(this.Back_ward_Click);
            // 
            // After_ward
            // 
            resources.ApplyResources(this.After_ward, "After_ward");
            this.After_ward.Name = "After_ward";
            this.After_ward.UseVisualStyleBackColor = true;
            this.After_ward.Click += new System.EventHandler(this.After_ward_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.onExportClick);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // AutocyclePacing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.After_ward);
            this.Controls.Add(this.Back_ward);
            this.Controls.Add(this.Clear_All);
            this.Controls.Add(this.Select_All);
            this.Controls.Add(this.Group1Button);
            this.Controls.Add(this.CloseAuto);
            this.Controls.Add(this.TestStatus);
            this.Controls.Add(this.ContinueTest);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ChangeInterval);
            this.Controls.Add(this.TestStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AutocyclePacing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutocyclePacing_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ChangeInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button TestStop;
        private System.Windows.Forms.NumericUpDown ChangeInterval;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ContinueTest;
        private System.Windows.Forms.Label TestStatus;
        private System.Windows.Forms.Button CloseAuto;
        private System.Windows.Forms.Button Group1Button;
        private System.Windows.Forms.Button Select_All;
        private System.Windows.Forms.Button Clear_All;
        private System.Windows.Forms.Button Back_ward;
        private System.Windows.Forms.Button After_ward;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel panel1;
    }
}
