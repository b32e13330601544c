using System;
using System.Drawing;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// The standard whose reference sheet is open.
    /// </summary>
    public enum IEC_STANDARD_E
    {
        IEC_2_25,
        IEC_2_27,
        IEC_2_47
    }

    /// <summary>
    /// The modeless instruction sheet of a test: a title line over the steps. The owner fills and
    /// places both boxes, and is told when the sheet closes, so it never reuses a disposed sheet.
    /// </summary>
    public class ShowSetting : Form
    {
        public TextBox tboxSECGConfigTitle;
        public TextBox tboxSECGConfig;

        public ShowSetting(ProcedureForm owner) : this()
        {
            FormClosed += (s, e) => owner.TestSeqFormClosed();
        }

        public ShowSetting(ProcedureForm_eJet owner) : this()
        {
            FormClosed += (s, e) => owner.TestSeqFormClosed();
        }

        ShowSetting()
        {
            tboxSECGConfigTitle = new TextBox();
            tboxSECGConfig = new TextBox();
            SuspendLayout();

            tboxSECGConfigTitle.Multiline = true;
            tboxSECGConfigTitle.ReadOnly = true;
            tboxSECGConfigTitle.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            tboxSECGConfigTitle.Location = new Point(12, 1);
            tboxSECGConfigTitle.Size = new Size(685, 45);

            tboxSECGConfig.Multiline = true;
            tboxSECGConfig.ReadOnly = true;
            tboxSECGConfig.ScrollBars = ScrollBars.Both;
            tboxSECGConfig.Font = new Font("Microsoft Sans Serif", 12F);
            tboxSECGConfig.Location = new Point(12, 46);
            tboxSECGConfig.Size = new Size(990, 525);

            Controls.Add(tboxSECGConfigTitle);
            Controls.Add(tboxSECGConfig);
            AutoScroll = true;
            ClientSize = new Size(1014, 583);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Testing Sequence";
            ResumeLayout(false);
            PerformLayout();

            FormControlEx.ControlEx.UpdateFormIcon(this);
        }
    }
}
