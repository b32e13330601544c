/*
 * Tests the live-update check: when a newer firmware version is offered, what the offer returns as
 * the ignored version, and how the startup check reads its source file and stores the user's
 * answer in the settings. AnswerNo answers every confirmation window by polling from a timer while
 * the code under test waits on the modal form. The theory cases trace which pairs of newest,
 * current and ignored versions raise no question at all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LiveUpdate;
using MivoZa;
using SingleChannelECG.Properties;
using Xunit;

namespace SingleChannelECG.Tests
{
    public class AboutTests
    {
        /// <summary>
        /// Runs act while answering every live-update question with No (ticking "Don't ask me
        /// again" when ignore is set); returns the questions' texts.
        /// </summary>
        static List<string> AnswerNo(bool ignore, Action act)
        {
            var asked = new List<string>();
            // The confirm form is modal and blocks act, so a 50 ms timer answers it from inside
            // the modal loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because setting DialogResult closes the modal form and
                // so changes OpenForms during the loop.
                foreach (var form in Application.OpenForms.OfType<LiveUpdateConfirmForm>().ToList())
                {
                    asked.Add(form.Controls.Find("labelMessage", true)[0].Text);
                    ((CheckBox)form.Controls.Find("checkIgnore", true)[0]).Checked = ignore;
                    form.DialogResult = DialogResult.No;
                }
            };
            timer.Start();
            act();
            timer.Stop();
            return asked;
        }

        [Theory]
        [InlineData("4.1", "", "")]          // device without a version
        [InlineData("4.1", "4.0", "4.1")]    // the user ignores this version
        [InlineData("4.0", "4.0", "")]
        [InlineData("3.9", "4.0", "")]
        public void NoQuestionWithoutANewerVersionNotIgnored(string newest, string current, string ignored)
        {
            string result = null;
            // With no question asked, Offer hands back the ignored version unchanged, which is ""
            // or "4.1" in these cases.
            Assert.Empty(AnswerNo(true, () => result = LiveUpdateCheck.Offer("firmware", newest, current, ignored, "")));
            Assert.Equal(ignored, result);
        }

        [Theory]
        [InlineData(true, "4.1")]
        [InlineData(false, "3.5")]
        public void ANewerVersionIsOfferedAndKeptAsIgnoredOnlyWhenAsked(bool ignore, string expected)
        {
            string result = null;
            // The one question is answered No. With the box ticked, the offered 4.1 becomes the
            // ignored version; otherwise the earlier 3.5 stays.
            Assert.Single(AnswerNo(ignore, () => result = LiveUpdateCheck.Offer("firmware", "4.1", "4.0", "3.5", "")));
            Assert.Equal(expected, result);
        }

        [Fact]
        public void StartupCheckReadsTheSourceAndStoresTheIgnoredFirmware()
        {
            string source = Path.GetTempFileName();
            // After a comment line the file gives the program version and then the firmware
            // version. The program version equals IgnoreVersionAP, so only the firmware is asked
            // about.
            File.WriteAllLines(source, new[] { "# test source", "9.0.0.0", "3.13", "https://www.vendor.example/en" });
            Settings.Default["LiveUpdateSource"] = source;
            Settings.Default.IgnoreVersionAP = "9.0.0.0";
            Settings.Default.IgnoreVersion = "";

            // The device firmware is 3.12, so 3.13 is newer and is offered.
            List<string> asked = AnswerNo(true, () => LiveUpdateCheck.Run("3.12"));

            Assert.Contains("firmware version 3.13", Assert.Single(asked));
            // "Don't ask me again" was ticked, so the offered version is saved as ignored, while
            // the program entry keeps its earlier value.
            Assert.Equal("3.13", Settings.Default.IgnoreVersion);
            Assert.Equal("9.0.0.0", Settings.Default.IgnoreVersionAP);
        }
    }
}
