/*
 * Borderless dialog that takes another form's panel and shows it below a 24-pixel title bar with a
 * close button. The panel is moved into this form, offset border pixels from each edge, and the
 * client area is sized to fit it exactly. The hosting form's handlers call closeForm to close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using velnevo.controls;

namespace velnevo.smallForms
{
    /// <summary>
    /// 无边框小窗口：标题栏下放入另一个窗体的面板
    /// </summary>
    public class smallForm : Form
    {
        internal Label lblTitle = new Label();
        internal uiButton uiButtonClose = new uiButton();

        /// <param name="pl">要放入的面板</param>
        /// <param name="title">标题</param>
        /// <param name="border">面板四周留出的边宽</param>
        public smallForm(Panel pl, string title, int border)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.BackColor = Color.FromArgb(255, 255, 192);
            this.Text = title;
            Panel plTop = new Panel();
            // The title bar spans the panel width plus both borders.
            plTop.SetBounds(0, 0, pl.Width + border * 2, 24);
            plTop.BackColor = Color.FromArgb(128, 64, 0);
            lblTitle.Text = title;
            lblTitle.ForeColor = Color.White;
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            uiButtonClose.bmp = velnevo.Properties.Resources.btn_close_normal;
            uiButtonClose.bgColor = Color.Red;
            uiButtonClose.TransKey = 100;
            uiButtonClose.Size = new Size(40, 22);
            uiButtonClose.Dock = DockStyle.Right;
            uiButtonClose.Text = "×";
            uiButtonClose.click += new uiButton.doClick(closeForm);
            plTop.Controls.Add(lblTitle);
            plTop.Controls.Add(uiButtonClose);
            // With border 1 and a 300×200 panel, the panel sits at (1, 25) and the client area is
            // 302×226.
            pl.Location = new Point(border, plTop.Height + border);
            this.Controls.Add(plTop);
            this.Controls.Add(pl);
            this.ClientSize = new Size(pl.Width + border * 2, pl.Height + plTop.Height + border * 2);
        }

        /// <summary>
        /// Public so that handlers in the hosted panel's form can close this window.
        /// </summary>
        public void closeForm()
        {
            this.Close();
        }
    }
}
