namespace MivoZa
{
    partial class AboutBox
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.LinkLabel labelUrlLink;
        private System.Windows.Forms.Button buttonUpdateFW;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelHWVersion;
        private System.Windows.Forms.Label labelFWVersion;
        private System.Windows.Forms.Button btnClose;
        private ImageButton btnWeb;
        private ImageButton btnFB;
        private ImageButton btnLinkin;
        private ImageButton btnYoutube;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.labelUrlLink = new System.Windows.Forms.LinkLabel();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.buttonUpdateFW = new System.Windows.Forms.Button();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelHWVersion = new System.Windows.Forms.Label();
            this.labelFWVersion = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnWeb = new MivoZa.ImageButton();
            this.btnFB = new MivoZa.ImageButton();
            this.btnLinkin = new MivoZa.ImageButton();
            this.btnYoutube = new MivoZa.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUrlLink
            // 
            this.labelUrlLink.AutoSize = true;
            this.labelUrlLink.Location = new System.Drawing.Point(17, 322);
            this.labelUrlLink.Margin = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.labelUrlLink.Name = "labelUrlLink";
            this.labelUrlLink.Size = new System.Drawing.Size(154, 16);
            this.labelUrlLink.TabIndex = 27;
            this.labelUrlLink.TabStop = true;
            this.labelUrlLink.Text = "http://www.vendor.example";
            this.labelUrlLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onUrlLinkClick);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.textBoxDescription.Location = new System.Drawing.Point(17, 352);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(7, 4, 3, 4);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDescription.Size = new System.Drawing.Size(563, 246);
            this.textBoxDescription.TabIndex = 23;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.Text = " - Performance tester for 1/3/5/12 lead ECG device.\r\n - Built-in patient's skin-electrode impedance.\r\n - CAL waveform available - Adjustable DC offset.\r\n - Built-in test circuit per ECG standards.";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.logoPictureBox.Image = SingleChannelECG.Properties.Resources.About;
            this.logoPictureBox.InitialImage = SingleChannelECG.Properties.Resources.About;
            this.logoPictureBox.Location = new System.Drawing.Point(0, 0);
            this.logoPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(598, 235);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logoPictureBox.TabIndex = 12;
            this.logoPictureBox.TabStop = false;
            // 
            // buttonUpdateFW
            // 
            this.buttonUpdateFW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdateFW.Location = new System.Drawing.Point(399, 602);
            this.buttonUpdateFW.Margin = new System.Windows.Forms.Padding(0);
            this.buttonUpdateFW.Name = "buttonUpdateFW";
            this.buttonUpdateFW.Size = new System.Drawing.Size(87, 25);
            this.buttonUpdateFW.TabIndex = 32;
            this.buttonUpdateFW.Text = "Update F/W";
            this.buttonUpdateFW.Visible = false;
            this.buttonUpdateFW.Click += new System.EventHandler(this.onUpdateFWClick);
            // 
            // labelProductName
            // 
            this.labelProductName.Location = new System.Drawing.Point(17, 247);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(516, 20);
            this.labelProductName.TabIndex = 35;
            this.labelProductName.Text = "Product";
            this.labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(17, 272);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(195, 20);
            this.labelVersion.TabIndex = 36;
            this.labelVersion.Text = "Version: 1.0.0.0";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new System.Drawing.Point(17, 297);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(516, 20);
            this.labelCopyright.TabIndex = 37;
            this.labelCopyright.Text = "CopyRight";
            this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHWVersion
            // 
            this.labelHWVersion.Location = new System.Drawing.Point(299, 272);
            this.labelHWVersion.Name = "labelHWVersion";
            this.labelHWVersion.Size = new System.Drawing.Size(135, 20);
            this.labelHWVersion.TabIndex = 39;
            this.labelHWVersion.Text = "H/W Version: 100.100";
            this.labelHWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHWVersion.Visible = false;
            // 
            // labelFWVersion
            // 
            this.labelFWVersion.Location = new System.Drawing.Point(160, 272);
            this.labelFWVersion.Name = "labelFWVersion";
            this.labelFWVersion.Size = new System.Drawing.Size(133, 20);
            this.labelFWVersion.TabIndex = 38;
            this.labelFWVersion.Text = "F/W Version: 100.100";
            this.labelFWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFWVersion.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(498, 602);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 25);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "Close";
            // 
            // btnWeb
            // 
            this.btnWeb.BackColor = System.Drawing.Color.Transparent;
            this.btnWeb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWeb.HoverImage = null;
            this.btnWeb.Location = new System.Drawing.Point(450, 196);
            this.btnWeb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.NormalImage = null;
            this.btnWeb.PressImage = null;
            this.btnWeb.Size = new System.Drawing.Size(25, 25);
            this.btnWeb.TabIndex = 41;
            // 
            // btnFB
            // 
            this.btnFB.BackColor = System.Drawing.Color.Transparent;
            this.btnFB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFB.HoverImage = null;
            this.btnFB.Location = new System.Drawing.Point(485, 196);
            this.btnFB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnFB.Name = "btnFB";
            this.btnFB.NormalImage = null;
            this.btnFB.PressImage = null;
            this.btnFB.Size = new System.Drawing.Size(25, 25);
            this.btnFB.TabIndex = 42;
            // 
            // btnLinkin
            // 
            this.btnLinkin.BackColor = System.Drawing.Color.Transparent;
            this.btnLinkin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLinkin.HoverImage = null;
            this.btnLinkin.Location = new System.Drawing.Point(520, 196);
            this.btnLinkin.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnLinkin.Name = "btnLinkin";
            this.btnLinkin.NormalImage = null;
            this.btnLinkin.PressImage = null;
            this.btnLinkin.Size = new System.Drawing.Size(25, 25);
            this.btnLinkin.TabIndex = 43;
            // 
            // btnYoutube
            // 
            this.btnYoutube.BackColor = System.Drawing.Color.Transparent;
            this.btnYoutube.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnYoutube.HoverImage = null;
            this.btnYoutube.Location = new System.Drawing.Point(555, 196);
            this.btnYoutube.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.btnYoutube.Name = "btnYoutube";
            this.btnYoutube.NormalImage = null;
            this.btnYoutube.PressImage = null;
            this.btnYoutube.Size = new System.Drawing.Size(25, 25);
            this.btnYoutube.TabIndex = 43;
            // 
            // AboutBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 633);
            this.Controls.Add(this.btnYoutube);
            this.Controls.Add(this.btnLinkin);
            this.Controls.Add(this.btnFB);
            this.Controls.Add(this.btnWeb);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelHWVersion);
            this.Controls.Add(this.labelFWVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.buttonUpdateFW);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelUrlLink);
            this.Controls.Add(this.logoPictureBox);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
