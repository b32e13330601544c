using System.Linq;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// Needs the main window and the device stand-in (device.wtq).
    /// </summary>
    public class AboutMainWindowTests
    {
        static SingleChannelECG Main()
        {
            return SingleChannelECG.Get() ?? new SingleChannelECG();
        }

        static string Text(Form form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void AboutBoxShowsProgramAndDeviceVersionsAndPaints()
        {
            SingleChannelECG secg = Main();
            var about = new AboutBox();
            about.Show();
            about.Refresh();

            Assert.Equal("SECG", Text(about, "labelProductName"));
            Assert.Equal("Version: 4.0.0.0", Text(about, "labelVersion"));
            if (!string.IsNullOrEmpty(secg.FWVersion))
                Assert.Equal("F/W Version: " + secg.FWVersion, Text(about, "labelFWVersion"));
            Assert.Equal(!string.IsNullOrEmpty(secg.FWVersion), about.Controls.Find("buttonUpdateFW", true)[0].Visible);
            about.Close();
        }

        [Fact]
        public void FirmwareBurnReportsProgressToTheEnd()
        {
            Main();
            var dlg = new UpdateFWDlg();
            string result = null;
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
