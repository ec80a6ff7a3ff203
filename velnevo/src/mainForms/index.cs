/*
 * The home page. showFamilyInfo fills two labels from myFam.nowFamily, or shows a hint to use 家谱库
 * when no family is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace velnevo.mainForms
{
    /// <summary>
    /// 主页：当前家谱的简介
    /// </summary>
    public class index : Form
    {
        internal Panel pl = new Panel();
        internal Label lblName = new Label();
        internal Label lblInfo = new Label();

        public index()
        {
            pl.Size = new Size(950, 518);
            pl.BackColor = Color.Transparent;
            lblName.SetBounds(40, 30, 860, 40);
            lblName.Font = new Font("宋体", 20F, FontStyle.Bold);
            lblName.ForeColor = Color.FromArgb(128, 64, 0);
            lblInfo.SetBounds(44, 90, 860, 400);
            lblInfo.Font = new Font("宋体", 12F);
            pl.Controls.Add(lblName);
            pl.Controls.Add(lblInfo);
            this.Controls.Add(pl);
        }

        public void showFamilyInfo()
        {
            family.family f = myFam.nowFamily;
            if (f == null)
            {
                lblName.Text = "尚未打开家谱";
                lblInfo.Text = "请在“家谱库”中新建或打开一个家谱。";
                return;
            }
            // The title adds 氏家谱 to the family name, so 张 gives 张氏家谱.
            lblName.Text = f.familyName + "氏家谱";
            // Lines are split by blank lines. The total counts both member lists, so 5 members of
            // the family's blood and 2 others show as 7人（本家族血统5人）.
            lblInfo.Text = "整理人：" + f.writer
                + "\r\n\r\n祖居地：" + f.location
                + "\r\n\r\n最初整理时间：" + f.startTime
                + "\r\n\r\n最后修改时间：" + f.lastTime
                + "\r\n\r\n全谱收录：" + (f.familyMembers.Count + f.otherMembers.Count) + "人（本家族血统" + f.familyMembers.Count + "人）"
                + "\r\n\r\n备注：" + f.remarks;
        }
    }
}
