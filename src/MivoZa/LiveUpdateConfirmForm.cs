/*
 * Shows a Yes/No confirmation dialog with a "don't ask again" check box; the caller reads
 * DialogResult from the buttons and IgnoreUpdate after ShowDialog returns. The constructor sets
 * text and caption, grows the form to fit the message and picks the icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FormControlEx;

namespace MivoZa
{
    public partial class LiveUpdateConfirmForm : Form
    {
        public LiveUpdateConfirmForm(string text, string caption, MessageBoxIcon icon)
        {
            InitializeComponent();
            ControlEx.UpdateFormIcon(this);

            this.Text = caption;
            // default to question
            pictureIcon.Image = SystemIcons.Question.ToBitmap();
            // The label auto-sizes within the designer's width limit, so long text wraps and only
            // its height grows; if it goes from 32 to 48 pixels, panel and form each grow by 16.
            Size lbSize = labelMessage.Size;
            this.labelMessage.Text = text;

            // adhoc auto sizing
            if (labelMessage.Height > lbSize.Height)
            {
                panelMessage.Size = new Size(panelMessage.Width, panelMessage.Height + (labelMessage.Height - lbSize.Height));
                this.Size = new Size(this.Size.Width, this.Size.Height + (labelMessage.Height - lbSize.Height));
            }

            // Icons outside the four mapped values, such as None, throw
            // InvalidEnumArgumentException; aliases like Stop or Exclamation share values with
            // Error and Warning and are accepted.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    pictureIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Information:
                    pictureIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    pictureIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxIcon.Warning:
                    pictureIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }

        }

        public bool IgnoreUpdate
        {
            get { return checkIgnore.Checked; }
        }

        private void onMessageClick(object sender, EventArgs e)
        {
            this.Focus();
        }
    }
}
