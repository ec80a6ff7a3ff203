/*
 * Runs a borderless, semi-transparent, topmost form that follows the cursor carrying one person's
 * card, so the user can drop that person onto targets of the connection form. On every tick a
 * timer recentres the form on the cursor. While showing is true, the tick also hit-tests each
 * target, tinting the one under the form's centre purple and, for flow panels, placing a Panel
 * placeholder at the drop position. Releasing the mouse on the card calls hideFrm, which hides the
 * form and runs doWork, and every target still tinted then receives the person. The tint is the
 * only state carried from hovering to dropping.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using family;
using velnevo.controls;
using System.Drawing;

namespace velnevo.mainForms.connectionForms
{
    public partial class connectionMovePerson : Form
    {

        public connectionMovePerson()
        {
            InitializeComponent();
            this.shotInfo1.mouseMove += new shotInfo.mouse_Move(shotInfo1_mouseMove);
            this.shotInfo1.mouseUp += new shotInfo.mouse_Up(shotInfo1_mouseUp);
            // Nothing in this class stops the timer, so the form keeps tracking the cursor while
            // hidden; only showing gates the hit-testing.
            timer1.Start();
        }

        private person per;
        /// <summary>
        /// 哪个人的shotInfo
        /// </summary>
        public person person
        {
            get { return this.per; }
            set 
            {
                // Also refreshes the carried card; work(shotInfo) copies from that card's per,
                // which this setter keeps equal to per.
                this.per = value;
                this.shotInfo1.setPerson(value);
            }
        }

        bool isShowing = false;
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool showing
        { 
            get {return isShowing; }
            set { isShowing = value;}
        }
        /// <summary>
        /// 隐藏窗体
        /// </summary>
        internal void hideFrm()
        {
            // Clearing showing first stops later ticks from re-tinting targets after doWork has
            // read and reset their tints.
            showing = false;
            this.Hide();
            doWork();
        }

        private void shotInfo1_mouseUp(object sender, MouseEventArgs e)
        {
            hideFrm();
        }

        private void shotInfo1_mouseMove(object sender, MouseEventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Centres the form on the cursor: a 162 by 100 form with the cursor at (500, 400)
            // moves to (419, 350).
            this.Location = new Point(Control.MousePosition.X - this.Width / 2, Control.MousePosition.Y - this.Height / 2);
            selecting();
        }
        /// <summary>
        /// 选择
        /// </summary>
        private void selecting()
        {
            if (showing)
            {
                // conLocation is added to each target's Location, so it has to be the screen point
                // those Locations are measured from.
                Point pCenter = new Point(this.Location.X + this.Size.Width / 2, this.Location.Y + this.Size.Height / 2);
                Point conLocation = infos.conLocation;

                select(infos.FrmConnection.psi_Father, pCenter, conLocation);
                select(infos.FrmConnection.psi_Mother, pCenter, conLocation);
                select(infos.FrmConnection.psi_Main, pCenter, conLocation);

                select(infos.FrmConnection.flp_Partner, pCenter, conLocation);
                select(infos.FrmConnection.flp_Brohter, pCenter, conLocation);
                select(infos.FrmConnection.flp_Children, pCenter, conLocation);
            }
        }
        private void select(FlowLayoutPanel f, Point p, Point pc)
        {
            bool b = false;
            Point location = f.Location;
            Size size = f.Size;
            if ((p.X > pc.X + location.X) && (p.X < pc.X + location.X + size.Width))
            {
                if ((p.Y > pc.Y + location.Y) && (p.Y < pc.Y + location.Y + size.Height))
                {
                    f.BackColor = Color.FromArgb(30, Color.Purple);
                    b = true;
                    //如果拖动到后面部分，需要将控件移动到最后面
                    Point darg = new Point(p.X - pc.X - location.X, p.Y - pc.Y - location.Y);//判断darg是控件中哪个部分
                    // darg is the centre relative to the panel's top-left corner; the first card
                    // whose horizontal span contains darg.X gets the placeholder moved in front of
                    // it.
                    foreach (Control c in f.Controls)
                    {
                        if (c is shotInfo)
                        {
                            if (c.Location.X < darg.X && c.Location.X + c.Size.Width > darg.X)
                            {
                                moveControl(c, f);
                                break;
                            }
                        }
                    }
                    // Reduces to: the panel is empty, or its last control is a card and darg.X
                    // lies to the right of it. A placeholder sized like a partner or main card is
                    // then appended, and because it is now last, later ticks add no more until it
                    // is moved.
                    if (!(f.Controls.Count > 0 &&
                        !(f.Controls.Count > 0 && f.Controls[f.Controls.Count - 1] is shotInfo &&
                         (darg.X > (f.Controls[f.Controls.Count - 1] as shotInfo).Location.X + (f.Controls[f.Controls.Count - 1] as shotInfo).Size.Width))))
                    {

                        Panel a = new Panel();
                        if (f == infos.FrmConnection.flp_Partner)
                        {
                            a.Size = infos.FrmConnection.psi_Father.Size;
                        }
                        else
                        {
                            a.Size = infos.FrmConnection.psi_Main.Size;
                        }
                            f.Controls.Add(a);
                    }
                }

            }
            // Not under the centre: clearing the tint cancels any drop here, and placeholders are
            // pushed to the end.
            if (!b)
            {
                f.BackColor = Color.Transparent;
                BehindPanels(f);
            }

        }
        /// <summary>
        /// 移动控件
        /// </summary>
        /// <param name="c">控件</param>
        /// <param name="f">控件容器</param>
        private void moveControl(Control c, FlowLayoutPanel f)
        { 
            // Each Panel is moved to the hovered card's index, just before that card; with none, a
            // new one is appended and the next tick moves it into place.
            int moveIndex = f.Controls.IndexOf(c);
            bool hasPanel = false;
            for (int i = 0; i < f.Controls.Count; i++)//先遍历所有控件，剔除Panel
            {
                if (f.Controls[i] is Panel)
                {
                    f.Controls.SetChildIndex(f.Controls[i], moveIndex);
                    hasPanel = true;
                }
            }
            if (!hasPanel)
            {
                Panel p = new Panel();
                f.Controls.Add(p);
            }
        }
        /// <summary>
        /// 判断鼠标移到哪个shotInfo上面了
        /// </summary>
        /// <param name="s">shotInfo控件</param>
        private bool select(shotInfo s, Point p, Point pc)
        {
            // Uses the same strict hit test as the panel overload, with a stronger tint (alpha 90
            // against 30).
            bool b = false;
            Point location = s.Location;
            Size size = s.Size;
            if ((p.X > pc.X + location.X) && (p.X < pc.X + location.X + size.Width))
            {
                if ((p.Y > pc.Y + location.Y) && (p.Y < pc.Y + location.Y + size.Height))
                {
                    s.BackColor = Color.FromArgb(90, Color.Purple);
                    b = true;
                }
            }
            if (!b)
            {
                s.BackColor = Color.Transparent;
            }
            return b;
        }
        /// <summary>
        /// 隐藏控件时进行判断是否需要添加记录
        /// </summary>
        private void doWork()
        {
            // Every target is visited, but only those still tinted act, and each visit resets the
            // tint; meInBrotherPanel runs afterwards in every case.
            work(infos.FrmConnection.psi_Father);
            work(infos.FrmConnection.psi_Mother);
            work(infos.FrmConnection.psi_Main);
            work(infos.FrmConnection.flp_Partner);
            work(infos.FrmConnection.flp_Brohter);
            work(infos.FrmConnection.flp_Children);
            infos.FrmConnection.meInBrotherPanel();
        }
        /// <summary>
        /// 作用力的结果
        /// </summary>
        /// <param name="f">控件容器</param>
        private void work(FlowLayoutPanel f)
        {   //确实有移到控件上，然后进行操作,如果控件为Null则不操作
            if (this.per == null)
            {
                f.BackColor = Color.Transparent;
                return;
            }
            if (f.BackColor != Color.Transparent)
            {
                f.BackColor = Color.Transparent;//将颜色放回透明
                //如果是两边有Panel的话，需要有选择地操作
                shotInfo si = new shotInfo();
                // A new card for the person is wired through setShotInfoEvent, added at the end,
                // then sized like a partner or main card.
                si.setPerson(this.per);
                infos.FrmConnection.setShotInfoEvent(si);
                f.Controls.Add(si);
                if (f == infos.FrmConnection.flp_Partner)
                {
                    si.Size = infos.FrmConnection.psi_Father.Size;
                }
                else
                {
                    si.Size = infos.FrmConnection.psi_Main.Size;
                }
                // The new card takes the index of the first placeholder Panel and that Panel moves
                // to the end; with no Panel the card stays last.
                for (int i = 0; i < f.Controls.Count; i++)
                {
                    if (f.Controls[i] is Panel)
                    {
                        //将控件放在Panel的位置
                        Control c = f.Controls[i];
                        f.Controls.SetChildIndex(si, i);
                        //然后将被占控件的Panel放在最后
                        f.Controls.SetChildIndex(c, f.Controls.Count);
                        break;
                    }
                }
                infos.FrmConnection.showPanHang(f);
            }
        }
        /// <summary>
        /// 作用力的结果，光是控件，没有控件容器
        /// </summary>
        /// <param name="s">成员卡控件</param>
        private void work(shotInfo s)
        {   //确实有移到控件上，然后进行操作,如果控件为Null则不操作
            if (this.per == null)
            {
                s.BackColor = Color.Transparent;
                return;
            }
            if (s.BackColor != Color.Transparent)
            {
                // A card other than the main one accepts anyone, while the main card accepts only
                // a person whose familyBlood is true and otherwise shows a refusal. An occupied
                // card asks first, and No leaves it unchanged; filling the main card then calls
                // loadConnection.
                s.BackColor = Color.Transparent;//将颜色放回透明
                //如果目标是主成员卡，则需要判断对方是否为本家族血统成员
                if (s != infos.FrmConnection.psi_Main||shotInfo1.per.familyBlood)
                {
                    if (s.per == null || MessageBox.Show("当前成员卡不为空，你真的要覆盖原来的吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        s.setPerson(shotInfo1.per);
                        if(s==infos.FrmConnection.psi_Main)
                        infos.FrmConnection.loadConnection();
                        return;
                    }

                }
                else
                {
                    MessageBox.Show("只需要为本家族血统成员设置关系！");
                }
            }
        }
        /// <summary>
        /// 有Panel的放在末尾，逐一遍历
        /// </summary>
        /// <param name="f">控件容器</param>
        private void BehindPanels(FlowLayoutPanel f)
        {
            // Sends each Panel to the end so cards keep their order in front; the placeholders
            // stay in the panel.
            for (int i = 0; i < f.Controls.Count; i++)//先遍历所有控件，剔除Panel
            {
                if (f.Controls[i] is Panel)
                {
                    f.Controls.SetChildIndex(f.Controls[i], f.Controls.Count);
                }
            }
        }

    }
}
