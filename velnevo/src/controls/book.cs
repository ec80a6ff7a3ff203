/*
 * A clickable tile for one family file. Its label fills the control and shows the name and the
 * time, and a click on the label opens the family through myFam.loadFamily with this book.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace velnevo.controls
{
    /// <summary>
    /// 工作区中的一个家谱文件，点击打开
    /// </summary>
    public class book : UserControl
    {
        private Label lbl = new Label();
        private string nam = "";
        private DateTime tim;
        public string path;

        public book()
        {
            this.Size = new Size(110, 140);
            this.BackColor = Color.FromArgb(128, 64, 0);
            this.Margin = new Padding(12);
            lbl.Dock = DockStyle.Fill;
            lbl.ForeColor = Color.White;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Cursor = Cursors.Hand;
            lbl.Click += new EventHandler(book_Click);
            this.Controls.Add(lbl);
        }

        public string name
        {
            get { return nam; }
            // Each setter rewrites the label, so setting name and time in either order ends with
            // both shown.
            set { nam = value; showText(); }
        }

        public DateTime time
        {
            get { return tim; }
            set { tim = value; showText(); }
        }

        private void showText()
        {
            // The name, a blank line, then the time as yyyy-MM-dd HH:mm.
            lbl.Text = nam + "\r\n\r\n" + tim.ToString("yyyy-MM-dd HH:mm");
        }

        private void book_Click(object sender, EventArgs e)
        {
            myFam.loadFamily(this);
        }
    }
}
