/*
 * Builds and runs the About dialog for the application and the attached device. The constructor
 * fills the text labels from assembly metadata and from the device object returned by
 * SingleChannelECG.Get(). It shows the firmware and hardware lines, and the update button, only
 * when the device reports those versions. It also gives each of the four image buttons its three
 * images and a click handler that opens a web page. The update handler runs a fixed chain: pick a
 * .bin file, let SECG40.LoadBinFile check it, compare its main version with the device's, ask for
 * confirmation, then show UpdateFWDlg modally.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using FormControlEx;
using PelbeNor;
using SingleChannelECG;

namespace MivoZa
{
    partial class AboutBox : Form
    {
        public AboutBox()
        {
            // InitializeComponent must run first because every control field used below is created
            // there; touching a label before it would throw a NullReferenceException.
            InitializeComponent();
            ControlEx.UpdateFormIcon(this);
            this.labelProductName.Text = Program.AssemblyProductName;
            this.labelVersion.Text = String.Format("Version: {0}", Program.AssemblyFileVersion);
            this.labelCopyright.Text = AssemblyCopyright;

            // A null or empty firmware version leaves the label and the update button hidden, as
            // the designer sets them, so the update handler can only be reached once the device
            // has reported a version.
            if (!String.IsNullOrEmpty(SingleChannelECG.SingleChannelECG.Get().FWVersion))
            {
                this.labelFWVersion.Text = "F/W Version: " + SingleChannelECG.SingleChannelECG.Get().FWVersion;
                this.labelFWVersion.Visible = true;
                this.buttonUpdateFW.Visible = true;
            }
            // The hardware line follows the same rule but has no button tied to it.
            if (!String.IsNullOrEmpty(SingleChannelECG.SingleChannelECG.Get().HWVersion))
            {
                this.labelHWVersion.Text = "H/W Version: " + SingleChannelECG.SingleChannelECG.Get().HWVersion;
                this.labelHWVersion.Visible = true;
            }
            this.labelProductName.Visible = true;
            this.labelVersion.Visible = true;
            this.labelCopyright.Visible = true;

            // Each image button takes normal, hover and pressed bitmaps, and ImageButton falls
            // back to the normal one for any state left null; the click handlers are attached here
            // rather than in the designer.
            btnYoutube.NormalImage = SingleChannelECG.Properties.Resources.YT_normal;
            btnYoutube.HoverImage = SingleChannelECG.Properties.Resources.YT_mouseOn;
            btnYoutube.PressImage = SingleChannelECG.Properties.Resources.YT_mouseDown;
            this.btnYoutube.Click += new EventHandler(onYoutubeClick);

            btnLinkin.NormalImage = SingleChannelECG.Properties.Resources.in_normal;
            btnLinkin.HoverImage = SingleChannelECG.Properties.Resources.in_mouseOn;
            btnLinkin.PressImage = SingleChannelECG.Properties.Resources.in_mouseDown;
            this.btnLinkin.Click += new EventHandler(onLinkinClick);

            btnFB.NormalImage = SingleChannelECG.Properties.Resources.FB_normal;
            btnFB.HoverImage = SingleChannelECG.Properties.Resources.FB_mouseOn;
            btnFB.PressImage = SingleChannelECG.Properties.Resources.FB_mouseDown;
            this.btnFB.Click += new EventHandler(onFBClick);

            btnWeb.NormalImage = SingleChannelECG.Properties.Resources.Web_normal;
            btnWeb.HoverImage = SingleChannelECG.Properties.Resources.Web_mouseOn;
            btnWeb.PressImage = SingleChannelECG.Properties.Resources.Web_mouseDown;
            this.btnWeb.Click += new EventHandler(onWebClick);

        }

        #region Assembly Attribute Accessors

        /// <summary>
        /// Reads the text of the first AssemblyCopyrightAttribute on the assembly containing this
        /// code; with no such attribute it returns an empty string, so the label is blank instead
        /// of throwing.
        /// </summary>
        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
        #endregion

        /// <summary>
        /// Marks the link visited and passes the label's own text to Process.Start; any exception
        /// from launching is caught and shown in a message box with the exception text as the
        /// second argument.
        /// </summary>
        private void onUrlLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Change the color of the link text by setting LinkVisited
            // to true.
            try
            {
                this.labelUrlLink.LinkVisited = true;
                //Call the Process.Start method to open the default browser
                //with a URL:
                System.Diagnostics.Process.Start(this.labelUrlLink.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open link that was clicked.", ex.ToString());
            }
        }

        private void onUpdateFWClick(object sender, System.EventArgs e)
        {
            // A null firmware version means updating is not offered, so the handler explains this
            // and stops before any file dialog opens.
            if (SingleChannelECG.SingleChannelECG.Get().FWVersion == null)
            {
                MessageBox.Show("SECG 4.0 Firmware Update only can be used\nwith enhanced hardware and firmware. If your\nSECG 4.0 would like to upgrade for this feature,\nplease contact us at service@vendor.example", "F/W Update Unsupported");
                return;
            }

            using OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Specify F/W BIN File";
            dlg.FileName = "*.bin";

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // LoadBinFile fills both versions through ref and returns a negative code on failure;
            // starting them at zero keeps them defined even if the call never writes them.
            int result;
            int iMainVer = 0, iSubVer = 0;

            if ((result = SECG40.LoadBinFile(dlg.FileName, ref iMainVer, ref iSubVer)) < 0)
            {
                // Codes -1 to -7 each get their own message; any other negative code returns
                // without a message.
                switch (result)
                {
                    case -1:
                        MessageBox.Show("Open BIN File Failed!", "Load BIN File Failed");
                        break;
                    case -2:
                        MessageBox.Show("Can't Solve BIN File Size!", "Load BIN File Failed");
                        break;
                    case -3:
                        MessageBox.Show("BIN File Size Uncorrect!", "Load BIN File Failed");
                        break;
                    case -4:
                        MessageBox.Show("Can't Allocate BIN Buffer!", "Load BIN File Failed");
                        break;
                    case -5:
                        MessageBox.Show("Read BIN File Failed!", "Load BIN File Failed");
                        break;
                    case -6:
                        MessageBox.Show("BIN File Not for This Device!", "Load BIN File Failed");
                        break;
                    case -7:
                        MessageBox.Show("BIN File Version Uncompatibal with Hardware Version!", "Load BIN File Failed");
                        break;
                    default:
                        break;
                }
                return;
            }

            // Only the text before the first dot of the device version is compared, as a string,
            // with the file's main version. For example, "3.12" gives pos 1 and mainVersion "3",
            // so a file with iMainVer 3 passes and 4 is rejected; sub versions may differ.
            string version = SingleChannelECG.SingleChannelECG.Get().FWVersion;
            int pos = version.IndexOf('.');
            string mainVersion = version.Substring(0, pos);
            if (iMainVer.ToString() != mainVersion)
            {
                MessageBox.Show("BIN File Main Version: " + iMainVer.ToString() + " Uncompatibal with Current Version: " + mainVersion + " !", "Update BIN File Failed");
                return;
            }

            // This is the last point where the user can stop; only No returns, and Yes goes on to
            // the update window.
            if (MessageBox.Show("You are going to update the device firmware. Please be cautious as there are risks of losing data if improper options are performed during the period.\nAre you sure to be continue？\n\n"
                + "Current Firmware Number is：" + SingleChannelECG.SingleChannelECG.Get().FWVersion + "\nThe selected Firmware Number is："
                + iMainVer.ToString() + "." + iSubVer.ToString() + "\n\n"
                + "WARNING :\n1. Do not turn off power or remove USB cable during updating the firmware.\n2. After pressing “OK”, the operation can not be cancelled.",
                "MivoZa Firmware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            using UpdateFWDlg dlgUpdate = new UpdateFWDlg();
            // ShowDialog blocks the About dialog until the update window closes; the using
            // declaration disposes that window when the method ends.
            dlgUpdate.ShowDialog();
        }

        /// <summary>
        /// Each of the four image-button handlers passes one fixed web address to Process.Start.
        /// </summary>
        private void onWebClick(object sender, System.EventArgs e)
        {
            Process.Start("https://www.vendor.example/en");
        }
        private void onFBClick(object sender, EventArgs e)
        {
            Process.Start("https://www.facebook.com/ExampleVendor/");
        }
        private void onLinkinClick(object sender, EventArgs e)
        {
            Process.Start("https://www.linkedin.com/company/examplevendor");
        }
        private void onYoutubeClick(object sender, EventArgs e)
        {
            Process.Start("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        }
    }
}
