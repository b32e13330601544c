/*
 * xUnit tests that open the main window before each test and close it afterwards. One test checks
 * the about box's labels against the firmware version the window reports. The other loads a small
 * firmware binary and checks that the update dialog ends with a success message. xUnit builds a
 * new class instance for each test, so every test gets its own window.
 */
using System.Linq;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// Needs the main window and the device stand-in (device.wtq).
    /// </summary>
    public class AboutMainWindowTests : System.IDisposable
    {
        readonly SingleChannelECG main = new SingleChannelECG();

        public AboutMainWindowTests()
        {
            main.Show();
            // Handles the messages queued by Show so the window finishes loading before a test
            // reads from it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Close();
        }

        static string Text(Form form, string name)
        {
            // Searches child controls at every depth; indexing [0] throws if no control has that
            // name.
            return form.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void AboutBoxShowsProgramAndDeviceVersionsAndPaints()
        {
            SingleChannelECG secg = main;
            var about = new AboutBox();
            about.Show();
            about.Refresh();

            Assert.Equal("SECG", Text(about, "labelProductName"));
            Assert.Equal("Version: 4.0.0.0", Text(about, "labelVersion"));
            // The firmware label is checked only when the device reported a version, and the
            // update button must be visible exactly in that case.
            if (!string.IsNullOrEmpty(secg.FWVersion))
                Assert.Equal("F/W Version: " + secg.FWVersion, Text(about, "labelFWVersion"));
            Assert.Equal(!string.IsNullOrEmpty(secg.FWVersion), about.Controls.Find("buttonUpdateFW", true)[0].Visible);
            about.Close();
        }

        [Fact]
        public void FirmwareBurnReportsProgressToTheEnd()
        {
            string bin = System.IO.Path.GetTempFileName();
            // Six header bytes followed by 4 and 2; the test then checks that the main version
            // read back is 4.
            System.IO.File.WriteAllBytes(bin, new byte[] { (byte)'S', (byte)'E', (byte)'C', (byte)'G', (byte)'F', (byte)'W', 4, 2 });
            int mainVer = 0, subVer = 0;
            Assert.Equal(0, PelbeNor.SECG40.LoadBinFile(bin, ref mainVer, ref subVer));
            Assert.Equal(4, mainVer);
            var dlg = new UpdateFWDlg();
            string result = null;
            // ShowDialog blocks until the dialog closes, so a 50 ms timer polls from inside its
            // message loop. It reads the progress text once the OK button appears, then closes the
            // dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (dlg.Controls.Find("button_OK", true)[0].Visible)
                {
                    result = Text(dlg, "label_Progress");
                    dlg.Close();
                }
            };
            timer.Start();
            dlg.ShowDialog();
            timer.Stop();

            Assert.Equal("Succeed! -", result);
        }
    }
}
