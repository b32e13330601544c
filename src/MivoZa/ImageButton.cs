/*
 * Draws one of three bitmaps according to mouse state, with pressed taking priority over hover and
 * hover over normal. The four mouse handlers set the two flags and call Redraw, which leads to
 * OnPaint. With a Transparent back color, OnPaint copies the parent's pixels under the control and
 * draws the image over them; otherwise it hands the image to BackgroundImage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Win32Ex;
using System.Drawing.Drawing2D;

namespace MivoZa
{
    public partial class ImageButton : UserControl
    {
        public ImageButton()
        {
            this.InitializeComponent();
        }

        public Bitmap NormalImage { get; set; }
        public Bitmap HoverImage { get; set; }
        public Bitmap PressImage { get; set; }
        private bool IsHover { get; set; }
        private bool IsPressed { get; set; }
        private void Redraw()
        {
            // A transparent button paints by copying the parent's pixels, so the parent's area
            // under it is invalidated with its children and Update repaints it at once, before the
            // button copies it.
            if (this.BackColor == Color.Transparent)
            {
                this.Parent.Invalidate(this.RegionInParent, true);
                this.Parent.Update();
            }
            else
            {
                this.Invalidate();
            }
        }

        private Rectangle RegionInParent
        {
            get
            {
                // Maps the control's top-left corner to screen and then to parent client
                // coordinates; a borderless 25x25 button at Location (450,196) gives the rectangle
                // (450,196,25,25).
                Point point = new Point(0, 0);
                point = this.PointToScreen(point);
                point = this.Parent.PointToClient(point);
                return new Rectangle(point, this.ClientSize);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = this.NormalImage;
            if (this.IsPressed)
            {
                // A null state image falls back to NormalImage; if that is also null, a
                // transparent button shows only the copied parent pixels.
                image = ((this.PressImage == null) ? this.NormalImage : this.PressImage);
            }
            else if (this.IsHover)
            {
                image = ((this.HoverImage == null) ? this.NormalImage : this.HoverImage);
            }
            if (this.BackColor == Color.Transparent)
            {
                IntPtr parentDC = WindowAPI.GetDC(this.Parent.Handle);
                Rectangle regionInParent = this.RegionInParent;
                // The parent's device context is fetched for each paint and released right after
                // the copy; the image is then drawn unscaled at 0,0.
                WindowAPI.BitBlt(e.Graphics.GetHdc(), 0, 0, this.ClientSize.Width, this.ClientSize.Height, parentDC, regionInParent.Left, regionInParent.Top, TernaryRasterOperations.SRCCOPY);
                e.Graphics.ReleaseHdc();

                WindowAPI.ReleaseDC(this.Parent.Handle, parentDC);
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, 0, 0);
                    return;
                }
            }
            else
            {
                // In the opaque case the base class draws BackgroundImage using the Zoom layout
                // set in the designer.
                this.BackgroundImage = image;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds bit 32 to the window's extended style.
                createParams.ExStyle |= 32;
                return createParams;
            }
        }

        private void onMouseHover(object sender, EventArgs e)
        {
            this.IsHover = true;
            this.Redraw();
        }

        private void onMouseLeave(object sender, EventArgs e)
        {
            this.IsHover = false;
            this.Redraw();
        }

        private void onMouseDown(object sender, MouseEventArgs e)
        {
            this.IsPressed = true;
            this.Redraw();
        }
        private void onMouseUp(object sender, MouseEventArgs e)
        {
            this.IsPressed = false;
            this.Redraw();
        }
    }
}
