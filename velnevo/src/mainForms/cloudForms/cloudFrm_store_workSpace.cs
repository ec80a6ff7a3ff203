/*
 * The workspace page. showBooks turns each .fam file in infos.workSpace into a book tile through
 * infos.creatBook, and btnNew_Click makes a new family from the three text boxes. A new family is
 * checked, saved with myFam.saveFamily, given a tile and then opened with myFam.loadFamily, in
 * that order, so the tile's time is the saved file's time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using velnevo.controls;

namespace velnevo.mainForms.cloudForms
{
    /// <summary>
    /// 我的仓库：工作区中的每个.fam文件是一本书；也可在此新建家谱
    /// </summary>
    public class cloudFrm_store_workSpace : Form
    {
        internal Panel panel1 = new Panel();
        internal FlowLayoutPanel flpBooks = new FlowLayoutPanel();
        internal TextBox tbName = new TextBox();
        internal TextBox tbWriter = new TextBox();
        internal TextBox tbAddress = new TextBox();
        internal Button btnNew = new Button();

        public cloudFrm_store_workSpace()
        {
            panel1.Size = new Size(802, 482);
            flpBooks.SetBounds(0, 0, 802, 400);
            flpBooks.AutoScroll = true;
            addInput("家族姓氏：", tbName, 10);
            addInput("整理人：", tbWriter, 230);
            addInput("祖居地：", tbAddress, 450);
            btnNew.SetBounds(680, 418, 100, 28);
            btnNew.Text = "新建家谱";
            btnNew.FlatStyle = FlatStyle.Flat;
            btnNew.Click += new EventHandler(btnNew_Click);
            panel1.Controls.Add(flpBooks);
            panel1.Controls.Add(btnNew);
        }

        private void addInput(string text, TextBox tb, int x)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.SetBounds(x, 424, 70, 20);
            tb.SetBounds(x + 70, 420, 140, 21);
            panel1.Controls.Add(lbl);
            panel1.Controls.Add(tb);
        }

        /// <summary>
        /// 工作区在程序启动后才设定，所以显示此页时才读取（mainWin.uiMainMenu_click）
        /// </summary>
        internal void showBooks()
        {
            flpBooks.Controls.Clear();
            // With no workspace set, or a missing folder, the list stays empty.
            if (infos.workSpace == null || !Directory.Exists(infos.workSpace)) return;
            foreach (string f in Directory.GetFiles(infos.workSpace, "*.fam"))
            {
                // The tile's name is the file name, not the familyName stored inside the file.
                infos.creatBook(Path.GetFileNameWithoutExtension(f), File.GetLastWriteTime(f), f);
            }
        }

        public book creatBook()
        {
            book b = new book();
            flpBooks.Controls.Add(b);
            return b;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The trimmed name is also the file name, so a blank one is refused; for example, " 张
            // " becomes 张.fam.
            if (tbName.Text.Trim() == "")
            {
                MessageBox.Show("请填写家族姓氏！");
                return;
            }
            string path = Path.Combine(infos.workSpace, tbName.Text.Trim() + ".fam");
            // An existing file is never overwritten; the user must pick another name.
            if (File.Exists(path))
            {
                MessageBox.Show("工作区中已有此家谱！");
                return;
            }
            family.family f = new family.family();
            f.familyName = tbName.Text.Trim();
            // Writer and address keep their spaces; only the name is trimmed.
            f.writer = tbWriter.Text;
            f.location = tbAddress.Text;
            // On a failed save the inputs stay, so the user can try again.
            if (!myFam.saveFamily(path, f)) return;
            tbName.Text = tbWriter.Text = tbAddress.Text = "";
            myFam.loadFamily(infos.creatBook(f.familyName, File.GetLastWriteTime(path), path));
        }
    }
}
