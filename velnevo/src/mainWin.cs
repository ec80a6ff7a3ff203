/*
 * mainWin is a static front for the single main window. mainFrm's constructor stores itself in
 * mainWin.frm, and the mainWin accessors and uiMainMenu_click read through it, so they need a
 * mainFrm to exist first. mainFrm sizes itself to the largest page panel and lays out the title,
 * six menu buttons tagged with their showWin value, and the save, import/export and close buttons.
 * It then places the member list and plShow inside plMain. A menu click swaps the page panel in
 * plShow, highlights the matching button and records the page in infos.nowShow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using velnevo;
using velnevo.controls;
using velnevo.smallForms;

namespace mainWinForm
{
    /// <summary>
    /// 主窗口的静态入口：程序只有一个主窗口，各处通过类名使用它
    /// </summary>
    public static class mainWin
    {
        /// <summary>
        /// Set only by mainFrm's constructor. Until then it is null, and the accessors that read it
        /// throw NullReferenceException.
        /// </summary>
        internal static mainFrm frm;

        public static Point Location
        {
            get { return frm.Location; }
        }
        public static Panel plShow
        {
            get { return frm.plShow; }
        }
        public static Panel plMain
        {
            get { return frm.plMain; }
        }
        public static FormWindowState WindowState
        {
            get { return frm.WindowState; }
            set { frm.WindowState = value; }
        }
        public static void Focus()
        {
            frm.Focus();
        }
        /// <summary>
        /// 各页面的pl，顺序同showWin
        /// </summary>
        internal static Panel[] pages
        {
            get
            {
                // A new array is built on every read. Index i must match showWin value i, because
                // uiMainMenu_click indexes with (int)w and mainFrm tags button i with (showWin)i.
                return new Panel[] { infos.FrmIndex.pl, infos.FrmCloud.pl, infos.FrmWriteInfo.pl,
                                     infos.FrmConnection.pl, infos.FrmShowMember.pl, infos.FrmTreeMap.pl };
            }
        }
        public static uiButton uiMainMenu_Index { get { return frm.uiMainMenu_Index; } }
        public static uiButton uiMainMenu_Cloud { get { return frm.uiMainMenu_Cloud; } }
        public static uiButton uiMainMenu_InfoWrite { get { return frm.uiMainMenu_InfoWrite; } }
        public static uiButton uiMainMenu_ConnectionSet { get { return frm.uiMainMenu_ConnectionSet; } }
        public static uiButton uiMainMenu_showPerson { get { return frm.uiMainMenu_showPerson; } }
        public static uiButton uiMainMenu_familyTreeMap { get { return frm.uiMainMenu_familyTreeMap; } }

        /// <summary>
        /// 在plShow中显示此菜单按钮的页面；未打开家谱时只能进入家谱库
        /// </summary>
        public static void uiMainMenu_click(uiButton b)
        {
            // Tag holds the showWin value assigned in mainFrm's constructor.
            showWin w = (showWin)b.Tag;
            // With no family open, every menu button falls back to the library page.
            if (myFam.nowFamily == null)
            {
                w = showWin.家谱库;
            }
            if (w == showWin.家谱库)
            {
                // The library page reloads its book list each time it is shown.
                infos.FrmCloud.FrmWorkSpace.showBooks();
            }
            // Clearing removes the previous page from plShow, so plShow holds only one page at a
            // time.
            plShow.Controls.Clear();
            pages[(int)w].Location = new Point(0, 0);
            plShow.Controls.Add(pages[(int)w]);
            foreach (uiButton u in frm.menu)
            {
                // The selected button gets a translucent white background (alpha 90), and all
                // other menu buttons go transparent.
                u.BackColor = (showWin)u.Tag == w ? Color.FromArgb(90, Color.White) : Color.Transparent;
            }
            infos.nowShow = w;
        }
    }

    /// <summary>
    /// 主窗口：无边框；上方菜单，下方plMain中左边成员列表，右边plShow显示页面
    /// </summary>
    public class mainFrm : Form
    {
        internal Panel plMain = new Panel();
        internal Panel plShow = new Panel();
        internal uiButton uiMainMenu_Index = new uiButton();
        internal uiButton uiMainMenu_Cloud = new uiButton();
        internal uiButton uiMainMenu_InfoWrite = new uiButton();
        internal uiButton uiMainMenu_ConnectionSet = new uiButton();
        internal uiButton uiMainMenu_showPerson = new uiButton();
        internal uiButton uiMainMenu_familyTreeMap = new uiButton();
        internal uiButton uiButtonSave = new uiButton();
        internal uiButton uiButtonInOut = new uiButton();
        internal uiButton uiButtonClose = new uiButton();
        internal uiButton[] menu;

        public mainFrm()
        {
            // Set first, so the mainWin calls made later in this constructor, such as
            // uiMainMenu_click, find this instance.
            mainWin.frm = this;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "云家谱";
            // 页面按字体缩放（Mono下比设计时大），plShow取最大的页面
            Size page = new Size(0, 0);
            // Width and height are maxed separately, so pages of 600×400 and 500×450 give 600×450.
            foreach (Panel p in mainWin.pages)
            {
                page = new Size(Math.Max(page.Width, p.Width), Math.Max(page.Height, p.Height));
            }
            // Adds 205 for the list column on the left and 64 for the header, plus a 5-pixel
            // margin on each axis. A 600×450 page gives an 810×519 window.
            this.Size = new Size(205 + page.Width + 5, 64 + page.Height + 5);
            // The background image is made after the size is final, so it matches the window.
            this.BackgroundImage = infos.setBgMap(this.Size);
            Label lblTitle = new Label();
            lblTitle.SetBounds(12, 14, 160, 44);
            lblTitle.Text = "云家谱";
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Font = new Font("宋体", 18F, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(128, 64, 0);
            this.Controls.Add(lblTitle);
            menu = new uiButton[] { uiMainMenu_Index, uiMainMenu_Cloud, uiMainMenu_InfoWrite,
                                    uiMainMenu_ConnectionSet, uiMainMenu_showPerson, uiMainMenu_familyTreeMap };
            for (int i = 0; i < menu.Length; i++)
            {
                uiButton u = menu[i];
                // Button i gets showWin value i and that value's enum name as its text, at x = 205
                // + i*96, so the enum names are the menu labels.
                u.Tag = (showWin)i;
                setButton(u, ((showWin)i).ToString(), 205 + i * 96);
                // u is declared inside the loop body, so each delegate captures its own button.
                u.click += delegate { mainWin.uiMainMenu_click(u); };
            }
            setButton(uiButtonSave, "保存", 860);
            uiButtonSave.click += new uiButton.doClick(uiButtonSave_click);
            setButton(uiButtonInOut, "导入导出", 956);
            uiButtonInOut.click += new uiButton.doClick(uiButtonInOut_click);
            // The close button is placed from the final window width, so this must come after the
            // Size assignment.
            uiButtonClose.SetBounds(this.Width - 42, 1, 40, 22);
            uiButtonClose.bmp = velnevo.Properties.Resources.btn_close_normal;
            uiButtonClose.bgColor = Color.Red;
            uiButtonClose.TransKey = 100;
            uiButtonClose.Text = "×";
            uiButtonClose.BackColor = Color.Transparent;
            // Close raises FormClosing, where mainFrm_FormClosing can cancel it.
            uiButtonClose.click += new uiButton.doClick(Close);
            this.Controls.Add(uiButtonClose);
            // plShow在plMain的顶部、成员列表右边：infos.conLocation按此换算屏幕坐标
            plMain.SetBounds(0, 64, this.Width, this.Height - 66);
            plMain.BackColor = Color.Transparent;
            infos.FrmList.pl.Location = new Point(2, 0);
            // The member list is as tall as the tallest page.
            infos.FrmList.pl.Height = page.Height;
            plShow.SetBounds(205, 0, page.Width, page.Height);
            plShow.BackColor = Color.Transparent;
            plMain.Controls.Add(infos.FrmList.pl);
            plMain.Controls.Add(plShow);
            this.Controls.Add(plMain);
            this.FormClosing += new FormClosingEventHandler(mainFrm_FormClosing);
            // The family info is shown before the first page is opened.
            infos.showFamilyInfo();
            // Opens the page of the Cloud menu button at start. With no family open,
            // uiMainMenu_click shows the library page in any case.
            mainWin.uiMainMenu_click(uiMainMenu_Cloud);
        }

        private void setButton(uiButton u, string text, int x)
        {
            // Every header button shares y 28 and a 92×30 size, and only x differs.
            u.SetBounds(x, 28, 92, 30);
            u.Text = text;
            u.bgColor = Color.White;
            u.TransKey = 120;
            u.BackColor = Color.Transparent;
            u.Font = new Font("宋体", 11F, FontStyle.Bold);
            u.ForeColor = Color.FromArgb(128, 64, 0);
            this.Controls.Add(u);
        }

        private void uiButtonSave_click()
        {
            if (myFam.nowFamily != null)
            {
                // Without an open family nothing is saved.
                myFam.saveFamily();
            }
        }

        private void uiButtonInOut_click()
        {
            if (myFam.nowFamily == null) return;
            dataInAndOut d = new dataInAndOut();
            // The import/export panel is hosted in a smallForm with a 1-pixel border, and
            // ShowDialog blocks until it closes.
            d.sf = new smallForm(d.panel1, "数据导入导出", 1);
            d.sf.ShowDialog();
            // The member list is refreshed after the dialog closes, whatever the dialog did.
            infos.frushList();
        }

        private void mainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // tipSave's result becomes Cancel, so true keeps the window open.
            e.Cancel = myFam.tipSave();
        }
    }
}
