/*
 * Shows a family-tree bitmap in a borderless window that fills the working area, and lets the user
 * drag it with the left button, zoom it with the track bar or buttons, and right-click a person to
 * act on them. Every mouse move stores the cursor position in picMousePoint. The context menu's
 * Opening handler passes that point to method.getMapPerson to find the person under the cursor and
 * keeps the result in menuPerson. Each menu handler acts only when menuPerson is set and hands the
 * work to infos and mainWinForm.mainWin. Regenerating a tree swaps in a new bitmap and resets to
 * 100% through btn图谱百分百_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using family;

namespace velnevo.mainForms.map
{
    public partial class bigMap : Form
    {
        /// <summary>
        /// 大图中的选择元素
        /// </summary>
        person mapSelectedPerson = null;
        /// <summary>
        /// 大图中右键菜单选择的人物
        /// </summary>
        person menuPerson =null;

        public bigMap(string name,Bitmap bmp)
        {
            InitializeComponent();
            pic图谱.BackgroundImage = bmp;
            label1.Text = name + "的系谱图 尺寸：" + bmp.Size.Width + "×" + bmp.Height + "   ";
            // Together with the borderless style set in the designer, this makes the form cover
            // the screen minus the taskbar.
            this.Size = SystemInformation.WorkingArea.Size;
            this.Location = SystemInformation.WorkingArea.Location;
        }

        private void uiButtonClose_click()
        {
            this.Close();
        }

        /// <summary>
        /// Holds the point where the left button went down, in picture-box coordinates. Because e.X
        /// is measured from the box that is itself moving, the offset from this fixed point is the
        /// shift still needed. For example, pressed at (50,40) and now at (60,45), the box moves by
        /// (10,5).
        /// </summary>
        private Point movePic = new Point(0, 0);
        private void pic图谱_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int moveX = e.X - movePic.X;
                int moveY = e.Y - movePic.Y;
                pic图谱.Location = new Point(pic图谱.Location.X + moveX, pic图谱.Location.Y + moveY);
            }
            // This is recorded on every move, not only while dragging, so the menu's Opening
            // handler sees the last cursor position over the picture.
            picMousePoint = new Point(e.X, e.Y);
        }

        private void pic图谱_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button resets the drag anchor, so a right-click for the menu
                // leaves it alone.
                movePic = e.Location;
            }
        }

        Point mousePoint = new Point();
        /// <summary>
        /// 图上当前的鼠标位置，在其他事件中使用
        /// </summary>
        public Point picMousePoint
        {
            get { return mousePoint; }
            set { mousePoint = value; }
        }

        #region 大图右键菜单
        //大图右键菜单
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Cleared first so that a cancelled opening leaves no earlier person behind for the
            // item handlers.
            menuPerson = null;

            PictureBox pic = (contextMenuStrip1.SourceControl as PictureBox);
            if (pic.BackgroundImage == null)//图谱存在才有右键菜单
            {
                e.Cancel = true;
                return;
            }

            // The bitmap size and the displayed box size are both passed because they differ once
            // the view is zoomed or fitted.
            mapSelectedPerson = method.getMapPerson(picMousePoint, pic.BackgroundImage.Size, pic.Size);
            menuPerson = mapSelectedPerson;
            if (menuPerson == null)//无人物
            {
                e.Cancel = true;
                return;
            }

            // Item texts are rebuilt with the chosen person's name every time the menu opens.
            查看信息ToolStripMenuItem.Text = "查看 " + menuPerson.name + " 信息";
            修改信息ToolStripMenuItem.Text = "修改 " + menuPerson.name + " 信息";
            重设关系ToolStripMenuItem.Text = "重设 " + menuPerson.name + " 关系";
            从此人生成系谱图ToolStripMenuItem.Text = "从 " + menuPerson.name + " 生成系谱图";
            从此人父亲生成系谱图ToolStripMenuItem.Text = "从 " + menuPerson.name + " 的父亲生成系谱图";
        }

        //右键菜单--查看此人信息
        private void 查看信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (menuPerson != null)
            { 
                infos.showPerson(menuPerson);
                mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_showPerson);
                mainWinForm.mainWin.WindowState = FormWindowState.Normal;
                mainWinForm.mainWin.Focus();
            }
        }

        //右键菜单--修改此人信息
        private void 修改信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (menuPerson != null)
            {
                infos.changePersonInfo(menuPerson);
                mainWinForm.mainWin.WindowState = FormWindowState.Normal;
                mainWinForm.mainWin.Focus();
            }
        }

        //右键菜单--重设人关系
        private void 重设关系ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (menuPerson != null)
            {
                // The main window is switched to the connection page before the person is handed
                // to infos.FrmConnection.
                mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_ConnectionSet);
                infos.FrmConnection.connectPerson(menuPerson);
                mainWinForm.mainWin.WindowState = FormWindowState.Normal;
                mainWinForm.mainWin.Focus();
            }
        }

        //右键菜单--从人生成系谱图
        private void 从此人生成系谱图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (menuPerson != null)
            {
                infos.FrmTreeMap.makeTreeMap(menuPerson);
                // The bitmap that FrmTreeMap has just drawn is reused here. Calling the 100%
                // handler then resizes the box to the new image; that handler ignores its null
                // arguments.
                pic图谱.BackgroundImage = infos.FrmTreeMap.pic图谱.BackgroundImage;
                label1.Text = menuPerson.name + "的系谱图 尺寸：" + pic图谱.BackgroundImage.Size.Width + "×" + pic图谱.BackgroundImage.Height + "   ";
                btn图谱百分百_Click(null, null);
            }
        }

        private void 从此人父亲生成系谱图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (menuPerson != null)
            {
                // If no father is found, nothing changes and the current tree stays on screen.
                person p = myFam.getFather(menuPerson,true);
                if (p != null)
                {
                    infos.FrmTreeMap.makeTreeMap(p);
                    pic图谱.BackgroundImage = infos.FrmTreeMap.pic图谱.BackgroundImage;
                    label1.Text = p.name + "的系谱图 尺寸：" + pic图谱.BackgroundImage.Size.Width + "×" + pic图谱.BackgroundImage.Height+ "   ";
                    btn图谱百分百_Click(null, null);
                }
            }
        }
        #endregion


        /// <summary>
        /// 原始值
        /// </summary>
        internal void btn图谱百分百_Click(object sender, EventArgs e)
        {
            pic图谱.Location = new Point(0, 0);
            pic图谱.Size = pic图谱.BackgroundImage.Size;
            // The box size equals the bitmap size, so this always shows 100%.
            show图谱百分比.Text = "显示比例：" + pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width + "%";
            trackBar1.Value = 100;
        }

        /// <summary>
        /// 全显
        /// </summary>
        private void btn图谱全显_Click(object sender, EventArgs e)
        {
            pic图谱.Location = new Point(0, 0);
            pic图谱.Size = panel8.Size;

            // The larger ratio marks the side that limits the fit. For example, an image of
            // 2000×1000 in an 800×500 panel gives ratios of 2.5 and 2, so the box becomes 800×400
            // and shows 40%.
            float widthRatio = (float)pic图谱.BackgroundImage.Size.Width/(float)panel8.Size.Width;
            float heightRatio = (float)pic图谱.BackgroundImage.Size.Height/(float)panel8.Size.Height;
            if (widthRatio > heightRatio)
            {
                pic图谱.Size = new Size(panel8.Size.Width, (int)(pic图谱.BackgroundImage.Size.Height / widthRatio));
            }
            else
            {
                pic图谱.Size = new Size((int)(pic图谱.BackgroundImage.Size.Width / heightRatio), panel8.Size.Height);
            }
            pic图谱.Location = new Point(0, 0);
            show图谱百分比.Text = "显示比例：" + pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width + "%";

            // The value is clamped to the slider's 10–200 range because TrackBar.Value throws
            // outside Minimum and Maximum. A very wide image fitted at 4% leaves the slider at 10
            // while the label says 4%.
            int persent = pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width;
            if (persent < trackBar1.Minimum)
            {
                trackBar1.Value = trackBar1.Minimum;
            }
            else if (persent > trackBar1.Maximum)
            {
                trackBar1.Value = trackBar1.Maximum;
            }
            else
            {
                trackBar1.Value = persent;
            }
        }

        /// <summary>
        /// 滚动大图调整比例
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Integer math truncates, so the label can fall below the slider value. For example, a
            // width of 333 at 50 gives 166, and 166×100/333 shows 49%.
            int w = pic图谱.BackgroundImage.Size.Width * trackBar1.Value / 100;
            int h = pic图谱.BackgroundImage.Size.Height * trackBar1.Value / 100;
            pic图谱.Size = new Size(w, h);
            show图谱百分比.Text = "显示比例：" + pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width + "%";
        }
    }
}
