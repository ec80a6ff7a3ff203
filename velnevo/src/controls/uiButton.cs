/*
 * A button drawn by hand. Painting lays a translucent bgColor over the area while the mouse is
 * inside, then the stretched bmp, then the centered Text. Entering and leaving repaint the button,
 * and a left click raises the parameterless click event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace velnevo.controls
{
    /// <summary>
    /// 图片按钮：画出bmp和文字，鼠标滑过时衬上bgColor（透明度TransKey）
    /// </summary>
    public class uiButton : UserControl
    {
        public delegate void doClick();
        /// <summary>
        /// Raised only by left mouse clicks, through OnMouseClick.
        /// </summary>
        public event doClick click;

        private Bitmap b;
        public Bitmap bmp
        {
            get { return b; }
            // Invalidate repaints the button with the new image at once.
            set { b = value; Invalidate(); }
        }
        public Color bgColor = Color.White;
        public int TransKey = 100;
        private bool mouseIn = false;

        public uiButton()
        {
            // Double buffering keeps the hover repaint from flickering.
            this.DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mouseIn)
            {
                // TransKey is the alpha, so it must stay within 0 to 255 or FromArgb throws; the
                // default of 100 gives a light tint.
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(TransKey, bgColor)), ClientRectangle);
            }
            if (bmp != null)
            {
                e.Graphics.DrawImage(bmp, ClientRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIn = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseIn = false;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && click != null)
            {
                click();
            }
        }
    }
}
