/*
 * Shows one person as a small card with a picture, name, age and generation labels, plus an
 * optional sibling-rank line. setPerson fills every part from a person object, or clears it for
 * null. showPaihang writes the rank line on its own. Mouse moves and releases over the card or any
 * child control are re-raised as the card's own mouseMove and mouseUp events, with the card as
 * sender, so a host can treat the whole card as one drag handle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace velnevo.controls
{
    public partial class shotInfo : UserControl
    {
        public shotInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Holds the person last passed to setPerson, possibly null; connectionMovePerson reads it
        /// to tell whether a card is empty.
        /// </summary>
        public family.person per=null;
        #region 鼠标 事件拖动
        /// <summary>
        /// 鼠标移动事件委托
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数</param>
        public delegate void mouse_Move(object sender, MouseEventArgs e);
        public event mouse_Move mouseMove;
        /// <summary>
        /// 鼠标弹起事件委托
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数</param>
        public delegate void mouse_Up(object sender, MouseEventArgs e);
        public event mouse_Up mouseUp;
        /// <summary>
        /// InitializeComponent wires every child control and the card itself to this handler, so
        /// the event fires with this card as sender whichever part the pointer is over.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseMove != null)
            {
                mouseMove(this, e);
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (mouseUp != null)
            {
                mouseUp(this, e);
            }
        }
        #endregion
        /// <summary>
        /// 将一个人的（第一张）照片，显示出来
        /// </summary>
        /// <param name="p">人</param>
        public void setPerson(family.person p)
        {
            per = p;
            // The previous person's sex picture goes, whatever is shown now.
            pictureBox1.BackgroundImage = null;
            if (p != null)
            {
                pictureBox1.Image=myFam.getFirstPhoto(p);
                if (pictureBox1.Image == null)//没有照片，“男女”
                {
                    // With no photo, the picture box gets a mask bitmap 5 pixels larger each way
                    // (97 by 73 for the 92 by 68 box), filled with MaskColor at alpha 160 and
                    // drawn over a man or woman background; a sex value matching neither gets only
                    // the mask.
                    int width = pictureBox1.Width + 5;
                    int heigh = pictureBox1.Height + 5;
                    Bitmap b = new Bitmap(width, heigh);
                    Graphics g = Graphics.FromImage(b);
                    Brush bh = new SolidBrush(Color.FromArgb(160, infos.set.MaskColor));
                    g.FillRectangle(bh, 0, 0, width, heigh);
                    bh.Dispose();
                    g.Dispose();
                    pictureBox1.Image = b;
                    if (p.sex == (int)velnevo.set.sex.男)
                    {
                        pictureBox1.BackgroundImage = velnevo.Properties.Resources.man;
                    }
                    else if (p.sex == (int)velnevo.set.sex.女)
                    {
                        pictureBox1.BackgroundImage = velnevo.Properties.Resources.woman;
                    }
                }

                this.lblName.Text = p.name;
                this.lblAge.Text = "年龄："+p.AgeString();
                this.lblBeifen.Text = "辈分：" + p.beiFen;
            }
            else
            {
                // Null clears the picture and the three labels but leaves the rank line as it was.
                this.pictureBox1.Image = null;
                this.lblName.Text = this.lblAge.Text = this.lblBeifen.Text = "";
            }
        }
        /// <summary>
        /// 显示人的排行
        /// </summary>
        /// <param name="all">总排行</param>
        /// <param name="sexRank"> 该性别的</param>
        /// <param name="man">true 男，false女</param>
        public void showPaihang(int all, int sexRank,bool man)
        {
            // The sister wording is the default; man switches it to the brother wording.
            string sexMan = "姊妹";
            if (man)
            {
                sexMan = "兄弟";
            }
            // sexRank is the rank among same-sex siblings: showPaihang(3, 2, true) gives "兄弟中排行:第2
            // 总排行: 第3".
            this.lblPaihang.Text = sexMan + "中排行:第" + sexRank + " 总排行: 第" + all;
        }
    }
}
