using System;
using System.Drawing;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// The frame that the run dialogs share: the output lead, the test's settings, its steps and
    /// pass criteria, the 20/10/4 display-scale radios that call the parent's DisplayResChange,
    /// and OK / Cancel buttons that close the dialog with their DialogResult.
    /// </summary>
    public class RunDlgBase : Form
    {
        public RadioButton rbtnDisplay20;
        public RadioButton rbtnDisplay10;
        public RadioButton rbtnDisplay4;

        protected FlowLayoutPanel panel;
        protected Label labelLead;
        protected Label labelSettings;
        protected Label labelSteps;
        protected Label labelPass;
        protected Button btnOK;
        protected Button btnCancel;

        private readonly Action<DISPLAY> displayResChange;

        protected RunDlgBase(string title, Action<DISPLAY> displayResChange)
        {
            this.displayResChange = displayResChange;
            Text = title;
            FormControlEx.ControlEx.UpdateFormIcon(this);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Padding = new Padding(8) };
            labelLead = AddLabel(Color.Blue);
            labelSettings = AddLabel(SystemColors.ControlText);
            labelSteps = AddLabel(SystemColors.ControlText);
            labelPass = AddLabel(Color.Blue);

            GroupBox groupDisplay = new GroupBox { Text = "Display (mm/mV)", Size = new Size(360, 48) };
            rbtnDisplay20 = AddDisplayRadio(groupDisplay, "20", 10);
            rbtnDisplay10 = AddDisplayRadio(groupDisplay, "10", 120);
            rbtnDisplay4 = AddDisplayRadio(groupDisplay, "4", 230);
            panel.Controls.Add(groupDisplay);

            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            panel.Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(panel);
        }

        /// <summary>
        /// Shows the lead, settings, steps and pass criteria, and checks the display radio, which
        /// tells the parent the initial scale. Call it once the derived controls are in place.
        /// </summary>
        protected void SetContent(LEAD_E lead, DISPLAY display, string settings, string steps, string pass)
        {
            labelLead.Text = "Output lead: " + LeadText(lead);
            labelSettings.Text = settings;
            labelSteps.Text = steps;
            labelPass.Text = pass;
            switch (display)
            {
                case DISPLAY.D20MM:
                    rbtnDisplay20.Checked = true;
                    break;
                case DISPLAY.D10MM:
                    rbtnDisplay10.Checked = true;
                    break;
                case DISPLAY.D4MM:
                    rbtnDisplay4.Checked = true;
                    break;
            }
        }

        public static string LeadText(LEAD_E lead)
        {
            switch (lead)
            {
                case LEAD_E.RA: return "RA(R)";
                case LEAD_E.LA: return "LA(L)";
                case LEAD_E.LL: return "LL(F)";
                case LEAD_E.RL: return "RL(N)";
                default: return lead.ToString();
            }
        }

        /// <summary>
        /// Adds a labelled read-only value, such as the test amplitude that a caller reads back,
        /// above the display radios.
        /// </summary>
        protected NumericUpDown AddNumeric(string caption, decimal min, decimal max, int decimals, decimal value)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            NumericUpDown num = new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Value = value, Width = 80 };
            row.Controls.Add(num);
            Insert(row);
            return num;
        }

        /// <summary>
        /// The amplitude that a TEST run adjusts and hands back on OK: editable only in the TEST
        /// run, where each change goes to the output. Other runs show it and hide OK.
        /// </summary>
        protected NumericUpDown AddTestAmplitude(ProcedureForm parent, double amp, bool test)
        {
            NumericUpDown num = AddNumeric("Amplitude (mV):", -10, 10, 2, (decimal)amp);
            num.Enabled = test;
            num.ValueChanged += (sender, e) => parent.AmplitudeChange(num.Value);
            btnOK.Visible = test;
            return num;
        }

        /// <summary>
        /// Adds a figure of the clause above the display radios.
        /// </summary>
        protected PictureBox AddFigure(Image image)
        {
            PictureBox picture = new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize };
            Insert(picture);
            return picture;
        }

        protected void Insert(Control control)
        {
            panel.Controls.Add(control);
            panel.Controls.SetChildIndex(control, panel.Controls.Count - 3);
        }

        private Label AddLabel(Color color)
        {
            Label label = new Label { AutoSize = true, MaximumSize = new Size(520, 0), ForeColor = color, Margin = new Padding(3, 6, 3, 6) };
            panel.Controls.Add(label);
            return label;
        }

        private RadioButton AddDisplayRadio(GroupBox group, string text, int x)
        {
            RadioButton radio = new RadioButton { Text = text, Location = new Point(x, 18), AutoSize = true };
            radio.CheckedChanged += rbtnDisplay_Change;
            group.Controls.Add(radio);
            return radio;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            if (rbtnDisplay20.Checked)
                displayResChange(DISPLAY.D20MM);
            else if (rbtnDisplay10.Checked)
                displayResChange(DISPLAY.D10MM);
            else if (rbtnDisplay4.Checked)
                displayResChange(DISPLAY.D4MM);
        }
    }
}
