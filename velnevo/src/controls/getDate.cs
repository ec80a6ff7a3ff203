/*
 * A date input. Three number boxes and a 公历/农历 pair make a familyTree.date on read; setDate fills
 * them with clamping, and clear resets them. Changing the year rewrites the 生肖 label through
 * myFam.getSX, and showSX sets whether that label is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using familyTree;

namespace velnevo.controls
{
    /// <summary>
    /// 日期输入：年、月、日（0为未知），公历或农历；showSX时显示年份的生肖
    /// </summary>
    public class getDate : UserControl
    {
        private NumericUpDown nudYear = new NumericUpDown();
        private NumericUpDown nudMonth = new NumericUpDown();
        private NumericUpDown nudDay = new NumericUpDown();
        private RadioButton rbGong = new RadioButton();
        private RadioButton rbNong = new RadioButton();
        private Label lblSX = new Label();
        private bool sx = false;

        public getDate()
        {
            // Only maxima are set; the NumericUpDown minimum stays 0, which is the unknown value.
            addBox(nudYear, 9999, 2, 56, "年");
            addBox(nudMonth, 12, 78, 38, "月");
            addBox(nudDay, 31, 136, 38, "日");
            rbGong.Text = "公历";
            rbGong.Checked = true;
            rbGong.SetBounds(2, 28, 52, 20);
            rbNong.Text = "农历";
            rbNong.SetBounds(58, 28, 52, 20);
            lblSX.SetBounds(116, 30, 110, 18);
            lblSX.Visible = false;
            nudYear.ValueChanged += new EventHandler(nudYear_ValueChanged);
            this.Controls.AddRange(new Control[] { rbGong, rbNong, lblSX });
            this.Size = new Size(241, 55);
        }

        private void addBox(NumericUpDown nud, int max, int x, int w, string unit)
        {
            nud.Maximum = max;
            nud.SetBounds(x, 3, w, 21);
            Label lbl = new Label();
            lbl.Text = unit;
            lbl.SetBounds(x + w, 6, 18, 16);
            this.Controls.Add(nud);
            this.Controls.Add(lbl);
        }

        /// <summary>
        /// 是否显示生肖
        /// </summary>
        public bool showSX
        {
            get { return sx; }
            set { sx = value; lblSX.Visible = value; }
        }

        public date Date
        {
            // The last argument is true for 公历, the same flag that setDate reads back as
            // nongOrGong.
            get { return new date(method.boxNumber(nudYear), method.boxNumber(nudMonth), method.boxNumber(nudDay), rbGong.Checked); }
        }

        public void setDate(date d)
        {
            if (d == null)
            {
                clear();
                return;
            }
            // Values are clamped because an out-of-range Value throws; for example, year 12000
            // becomes 9999 and month -3 becomes 0.
            nudYear.Value = Math.Max(0, Math.Min(nudYear.Maximum, d.year));
            nudMonth.Value = Math.Max(0, Math.Min(nudMonth.Maximum, d.month));
            nudDay.Value = Math.Max(0, Math.Min(nudDay.Maximum, d.day));
            rbGong.Checked = d.nongOrGong;
            rbNong.Checked = !d.nongOrGong;
        }

        public void clear()
        {
            // Setting the year to 0 empties the 生肖 text when the year was nonzero before.
            nudYear.Value = nudMonth.Value = nudDay.Value = 0;
            rbGong.Checked = true;
        }

        private void nudYear_ValueChanged(object sender, EventArgs e)
        {
            // The text is kept current while hidden, so turning on showSX shows the present year's
            // 生肖.
            lblSX.Text = nudYear.Value > 0 ? "生肖：" + myFam.getSX((int)nudYear.Value) : "";
        }
    }
}
