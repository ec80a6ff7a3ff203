/*
 * Drives the program end to end through its WinForms pages and reads results off the static state
 * that infos, mainWin and myFam share, not off return values. Tests start from Ui.start,
 * Ui.newFamily or make, which enters a four-member family on the pages and keeps the members in
 * fields for the assertions. Dialogs are met with Ui.answer, whose callback fills in a file dialog
 * or clicks a button, and the boxes shown are read back from Ui.boxes, compared by the text before
 * the first space. png and all are helpers for comparing chart images and searching a form's
 * controls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using family;
using mainWinForm;
using velnevo;
using velnevo.mainForms;
using Xunit;

namespace tests
{
    /// <summary>
    /// What the program does, each through the forms that infos builds and the main window joins.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// make sets these; only tests that call make read them.
        /// </summary>
        person father, mother, son, daughter;

        /// <summary>
        /// 张父 and 王母 (married in) with 张一 and 张二, entered and related on the program's pages.
        /// </summary>
        internal void make()
        {
            // The mother is entered outside the blood line (false), so later counts see three
            // blood members out of four.
            Ui.newFamily("张");
            father = Ui.add("张父", "男", true, 1950);
            mother = Ui.add("王母", "女", false, 1952);
            son = Ui.add("张一", "男", true, 1975);
            daughter = Ui.add("张二", "女", true, 1978);
            // This one call links the father to the wife as partner and to both children, and the
            // lookups in the relations test show it also gives the mother those children and makes
            // the children siblings.
            Ui.relate(father, partners: new[] { mother }, children: new[] { son, daughter });
        }

        [Fact]
        public void start_shows_only_the_library_until_a_family_is_open_then_every_page()
        {
            Ui.start();
            // With no family open, the tree-map button falls back to the library page (家谱库)
            // instead of the chart.
            myFam.nowFamily = null;
            mainWin.uiMainMenu_click(mainWin.uiMainMenu_familyTreeMap);
            Assert.Same(infos.FrmCloud.pl, mainWin.plShow.Controls[0]);
            Assert.Equal(showWin.家谱库, infos.nowShow);

            make();
            Control[] pages = { infos.FrmIndex.pl, infos.FrmCloud.pl, infos.FrmWriteInfo.pl, infos.FrmConnection.pl, infos.FrmShowMember.pl, infos.FrmTreeMap.pl };
            velnevo.controls.uiButton[] buttons = { mainWin.uiMainMenu_Index, mainWin.uiMainMenu_Cloud, mainWin.uiMainMenu_InfoWrite,
                mainWin.uiMainMenu_ConnectionSet, mainWin.uiMainMenu_showPerson, mainWin.uiMainMenu_familyTreeMap };
            // The loop casts i to showWin, so buttons and pages are listed in the order of
            // showWin's values 0 to 5, and plShow must then hold exactly the matching page.
            for (int i = 0; i < 6; i++)
            {
                mainWin.uiMainMenu_click(buttons[i]);
                Assert.Same(pages[i], Assert.Single(mainWin.plShow.Controls.Cast<Control>()));
                Assert.Equal((showWin)i, infos.nowShow);
            }
            // Setting nowShow directly also swaps the page shown in plShow.
            infos.nowShow = showWin.成员展示;
            Assert.Same(infos.FrmShowMember.pl, mainWin.plShow.Controls[0]);
        }

        [Fact]
        public void closing_asks_to_save_and_stays_open_on_cancel()
        {
            make();
            // A pending change is what makes closing ask; Cancel must keep both the window and the
            // flag.
            myFam.familyChange = true;
            Ui.answer(() => mainWin.frm.Close(), DialogResult.Cancel);
            Assert.Equal("是否保存当前家谱？", Ui.boxes.Single().Split(' ')[0]);
            Assert.True(mainWin.frm.Visible);
            Assert.True(myFam.familyChange);
        }

        [Fact]
        public void library_lists_the_books_of_the_workspace_and_opens_one()
        {
            Ui.start();
            family.family f = new family.family { familyName = "李", writer = "李四" };
            f.addPerson(FamilyModelTests.man("李一"));
            // A GUID in the name keeps this book unique among any other files in the workspace, so
            // Single finds exactly this one.
            string path = Path.Combine(infos.workSpace, "李" + Guid.NewGuid().ToString("N") + ".fam");
            myFam.saveFamily(path, f);
            myFam.familyChange = false;
            mainWin.uiMainMenu_click(mainWin.uiMainMenu_Cloud);
            // The library lists one book control per .fam file in the workspace, named by the file
            // name without its extension.
            velnevo.controls.book b = infos.FrmCloud.FrmWorkSpace.flpBooks.Controls.Cast<velnevo.controls.book>().Single(x => x.path == path);
            Assert.Equal(Path.GetFileNameWithoutExtension(path), b.name);
            // A click on the book's first child control opens it: nowBook becomes that control and
            // nowFamily is read from its file.
            Ui.click(b.Controls[0]);
            Assert.Same(b, myFam.nowBook);
            Assert.Equal("李四", myFam.nowFamily.writer);
            Assert.Equal("李一", ((person)myFam.nowFamily.familyMembers[0]).name);

            // A new family's book file exists at once, and writer and location hold the default
            // values asserted below.
            Ui.newFamily("赵");
            Assert.True(File.Exists(myFam.nowBook.path));
            Assert.Equal("整理人", myFam.nowFamily.writer);
            Assert.Equal("广州", myFam.nowFamily.location);

            // btnWebFamily only shows a box, while btnSerchName changes the breadcrumb label.
            Ui.answer(() => Ui.click(infos.FrmCloud, "btnWebFamily"));
            Assert.Contains("网络正在建设中", Ui.boxes.Single());
            Ui.click(infos.FrmCloud, "btnSerchName");
            Assert.Equal("云家谱网→姓名查询", Ui.get<Label>(infos.FrmCloud, "lblShowMap").Text);
        }

        [Fact]
        public void home_page_shows_the_open_family()
        {
            make();
            infos.showFamilyInfo();
            Assert.Equal("张氏家谱", infos.FrmIndex.lblName.Text);
            Assert.Contains("整理人：整理人", infos.FrmIndex.lblInfo.Text);
            // 4 counts every member and 3 only the blood members; the mother, entered with
            // familyBlood false, is left out of the second count.
            Assert.Contains("全谱收录：4人（本家族血统3人）", infos.FrmIndex.lblInfo.Text);
        }

        [Fact]
        public void entering_adds_and_edits_a_member_and_fills_a_relation_slot()
        {
            make();
            // make entered 男 as sex 1 and put the mother, who is outside the blood line, into
            // otherMembers.
            Assert.Equal(1950, father.birthDay.year);
            Assert.Equal(1, father.sex);
            Assert.False(mother.familyBlood);
            Assert.Contains(mother, myFam.nowFamily.otherMembers.Cast<person>());
            velnevo.controls.getDate birth = Ui.get<velnevo.controls.getDate>(infos.FrmWriteInfo, "getDate1");
            // 1990 is a year of the horse, which the last label of the date control shows, and the
            // false passed for nongOrGong is kept.
            birth.setDate(new familyTree.date(1990, 2, 3, false));
            Assert.Equal("生肖：马", birth.Controls.OfType<Label>().Last().Text);
            Assert.Equal("1990年2月3日", birth.Date.ToString());
            Assert.False(birth.Date.nongOrGong);
            birth.clear();

            // changePersonInfo loads the son onto the entry page and switches to it. Saving then
            // edits him in place, so the name changes while the birth year and the member count of
            // 4 stay.
            infos.changePersonInfo(son);
            Assert.Equal(showWin.信息录入, infos.nowShow);
            Ui.get<TextBox>(infos.FrmWriteInfo, "tbName").Text = "张大一";
            Ui.click(infos.FrmWriteInfo, "btnSavePerson");
            Assert.Equal("张大一", son.name);
            Assert.Equal(1975, son.birthDay.year);
            Assert.Equal(4, myFam.nowFamily.getAllMembers().Count);

            string photo = Path.Combine(Ui.temp(), "photo.png");
            new Bitmap(4, 3).Save(photo, System.Drawing.Imaging.ImageFormat.Png);
            PictureBox pic = Ui.get<PictureBox>(infos.FrmWriteInfo, "picPhotoShow");
            // The open-file dialog is answered by typing the path into its first editable combo
            // box and pressing its accept button.
            Ui.answer(() => Ui.click(infos.FrmWriteInfo, "btn选择照片"), f =>
            {
                all(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = photo;
                f.AcceptButton.PerformClick();
            });
            Assert.Equal(new Size(4, 3), pic.Image.Size);
            Ui.click(infos.FrmWriteInfo, "btn清除照片");
            Assert.Null(pic.Image);
            // An image put straight into the picture box is taken as the photo of the next member
            // added.
            pic.Image = Image.FromFile(photo);
            person withPhoto = Ui.add("张照", "女");
            Assert.Equal(new Size(4, 3), ((photo)Assert.Single(withPhoto.photos)).bmp.Size);
            // Edited and saved with the photo that it shows: the photo is not added again.
            infos.changePersonInfo(withPhoto);
            Ui.click(infos.FrmWriteInfo, "btnSavePerson");
            Assert.Single(withPhoto.photos);

            // A dead member: 已故 and the death date lie clear of the panel below them; the month and day are typed as one digit.
            Panel below = Ui.get<Panel>(infos.FrmWriteInfo, "pl录入信息");
            Assert.False(below.Bounds.IntersectsWith(Ui.get<Panel>(infos.FrmWriteInfo, "panel12").Bounds));
            // Checking rdbDied makes the next member added dead and brings in the death date
            // control, which must also stay clear of the panel below.
            Ui.get<RadioButton>(infos.FrmWriteInfo, "rdbDied").Checked = true;
            velnevo.controls.getDate death = Ui.get<velnevo.controls.getDate>(infos.FrmWriteInfo, "getDate2");
            Assert.False(below.Bounds.IntersectsWith(death.Bounds));
            NumericUpDown[] typed = death.Controls.OfType<NumericUpDown>().ToArray();
            // The three NumericUpDowns are year, month and day, set through Text as typed input.
            typed[0].Text = "2001";
            typed[1].Text = "3";
            typed[2].Text = "9";
            person dead = Ui.add("张故", "男");
            Assert.False(dead.live);
            Assert.Equal("2001年3月9日", dead.dieDay.ToString());

            // With nowConPersonName and editPersonUseTo 父亲 set, the next member added becomes the
            // son's father: he fills the relation page's father slot and that page is shown.
            infos.nowConPersonName = son.name;
            infos.editPersonUseTo = "父亲";
            person grandpa = Ui.add("张祖", "男", true, 1920);
            Assert.Same(grandpa, infos.FrmConnection.psi_Father.per);
            Assert.Equal(showWin.关系设置, infos.nowShow);
        }

        [Fact]
        public void relations_are_set_by_button_and_stored()
        {
            make();
            // Each lookup also takes true or false as its second argument; the last check shows
            // that false gives the same father here.
            Assert.Same(father, myFam.getFather(son, true));
            Assert.Same(mother, myFam.getMather(daughter, true));
            Assert.Equal(new object[] { son, daughter }, myFam.getChildren(mother, true).ToArray());
            Assert.Same(father, myFam.getPartner(mother, true)[0]);
            // getBrothers includes the member asked about.
            Assert.Equal(new object[] { son, daughter }, myFam.getBrothers(son, true).ToArray());
            // The father's children relation object is one of the family's stored relations.
            Assert.Contains(father.children, myFam.nowFamily.relations.Cast<relation>());
            Assert.Same(father, myFam.getFather(son, false));

            // The member to set chosen from the list's right-click menu.
            infos.FrmConnection.reflush();
            infos.selectedPerson = daughter;
            ContextMenuStrip menu = infos.FrmTreeMap.contextMenuStrip1;
            // ContextMenuStrip keeps its SourceControl in the private field source_control.
            // Setting that field by reflection makes the menu act as if a right click on the list
            // view opened it, since the list view shares this menu.
            typeof(ContextMenuStrip).GetField("source_control", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(menu, infos.FrmList.listView1);
            menu.Show(infos.FrmList.listView1, new Point(5, 5));
            // The third item makes the selected member the one being related, and her father slot
            // fills in from the stored relations.
            menu.Items[2].PerformClick();
            menu.Close();
            Assert.Same(daughter, infos.FrmConnection.psi_Main.per);
            Assert.Same(father, infos.FrmConnection.psi_Father.per);
            Assert.Equal(showWin.关系设置, infos.nowShow);
        }

        [Fact]
        public void relations_are_set_by_dragging_from_the_list()
        {
            make();
            mainWin.uiMainMenu_click(mainWin.uiMainMenu_ConnectionSet);
            infos.FrmConnection.reflush();
            infos.FrmConnection.psi_Main.setPerson(son);
            Ui.pump();
            velnevo.controls.shotInfo slot = infos.FrmConnection.psi_Father;
            // The cursor goes to the centre of the father slot in screen coordinates (conLocation
            // plus the slot's offset), so the drag window ends over that slot.
            Cursor.Position = new Point(infos.conLocation.X + slot.Left + slot.Width / 2, infos.conLocation.Y + slot.Top + slot.Height / 2);
            // 张父 is chosen in the list, then dragged out of it with the left button held.
            infos.FrmList.treeView1.SelectedNode = infos.FrmList.treeView1.Nodes[0];
            Assert.Same(father, infos.selectedPerson);
            // OnMouseMove is protected, so it is called by reflection with the left button held,
            // which starts a drag from the tree.
            typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(infos.FrmList.treeView1, new object[] { new MouseEventArgs(MouseButtons.Left, 0, -5, 10, 0) });
            Assert.True(infos.FrmConMovPerson.showing);
            // Pumping lets the drag window run; hideFrm then leaves the dragged father in the slot
            // under the cursor.
            Ui.pump(500);
            infos.FrmConMovPerson.hideFrm();
            Assert.Same(father, slot.per);
        }

        [Fact]
        public void member_page_shows_relatives_and_edits_and_deletes()
        {
            make();
            infos.showPerson(son);
            Assert.Equal("姓名：张一", Ui.get<Label>(infos.FrmShowMember, "zhshi名字").Text);
            // The son is first of all the children and first among the brothers.
            Assert.Equal("排行：第1 兄弟中第1", Ui.get<Label>(infos.FrmShowMember, "zhshi排行").Text);
            Button btnFather = Ui.get<Button>(infos.FrmShowMember, "btnFather");
            Assert.Equal("张父", btnFather.Text);
            Ui.click(btnFather);
            Assert.Same(father, infos.nowShowPerson);
            Assert.Equal("王母", Ui.get<FlowLayoutPanel>(infos.FrmShowMember, "fpl展示夫人").Controls[0].Text);

            // Editing from the member page puts the entry page in edit mode, which the save
            // button's text shows.
            Ui.click(infos.FrmShowMember, "btnx修改信息");
            Assert.Same(father, infos.nowEditPerson);
            Assert.Equal("保存修改", Ui.get<Button>(infos.FrmWriteInfo, "btnSavePerson").Text);

            infos.showPerson(daughter);
            // Yes confirms the delete, after which the son stands alone among the siblings.
            Ui.answer(() => Ui.click(infos.FrmShowMember, "btns删除此人"), DialogResult.Yes);
            Assert.DoesNotContain(daughter, myFam.nowFamily.getAllMembers().Cast<person>());
            Assert.Equal(new object[] { son }, myFam.getBrothers(son, true).ToArray());
            // The second of a couple deleted: the couple's relation goes with her.
            infos.showPerson(mother);
            Ui.answer(() => Ui.click(infos.FrmShowMember, "btns删除此人"), DialogResult.Yes);
            Assert.Empty(myFam.getPartner(father, false));
        }

        [Fact]
        public void chart_draws_zooms_splits_and_shows_full_screen()
        {
            make();
            treeMap t = infos.FrmTreeMap;
            infos.selectedPerson = father;
            Ui.click(t, "btnt生成");
            // At the default 76×76 box, the chart generated from the father is two boxes wide and
            // two high.
            Assert.Equal(new Size(152, 152), t.pic图谱.BackgroundImage.Size);
            TrackBar bar = Ui.get<TrackBar>(t, "trackBar1");
            // A value of 50 on the bar halves the picture: 152 × 50% = 76.
            bar.Value = 50;
            Ui.call(t, "trackBar1_Scroll", null, EventArgs.Empty);
            Assert.Equal(new Size(76, 76), t.pic图谱.Size);
            Ui.click(t, "btn图谱百分百");
            Assert.Equal(new Size(152, 152), t.pic图谱.Size);
            // 全显 fits the picture to the height of its panel.
            Ui.click(t, "btn图谱全显");
            Assert.Equal(Ui.get<Panel>(t, "panel8").Height, t.pic图谱.Height);

            string png = Path.Combine(Ui.temp(), "chart.png");
            Ui.answer(() => Ui.click(t, "btnt图谱另存为"), f =>
            {
                all(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = png;
                f.AcceptButton.PerformClick();
            });
            Assert.Equal("保存完成！", Ui.boxes.Single().Split(' ')[0]);
            Assert.Equal(new Size(152, 152), Image.FromFile(png).Size);

            Ui.click(t, "btnFullScreen");
            velnevo.mainForms.map.bigMap big = Application.OpenForms.OfType<velnevo.mainForms.map.bigMap>().Single();
            // At 100% the picture and image pixels match, so picMousePoint (38, 114) is the middle
            // of the lower-left 76×76 box (column 0, row 1), which the menu names as the son.
            big.btn图谱百分百_Click(null, null);
            big.picMousePoint = new Point(38, 76 + 38);
            ContextMenuStrip menu = Ui.get<ContextMenuStrip>(big, "contextMenuStrip1");
            // A right click on the chart names the chart as the menu's source, then opens it there.
            typeof(ContextMenuStrip).GetField("source_control", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(menu, Ui.get<PictureBox>(big, "pic图谱"));
            menu.Show(Ui.get<PictureBox>(big, "pic图谱"), new Point(114, 114));
            Assert.Equal("从 张一 生成系谱图", Ui.get<ToolStripMenuItem>(big, "从此人生成系谱图ToolStripMenuItem").Text);
            Ui.get<ToolStripMenuItem>(big, "从此人生成系谱图ToolStripMenuItem").PerformClick();
            menu.Close();
            // Generated from the son, the chart shrinks to one box.
            Assert.Equal(new Size(76, 76), Ui.get<PictureBox>(big, "pic图谱").BackgroundImage.Size);
            big.Close();

            string dir = Ui.temp();
            // A 250×120 image cut into 100×100 tiles gives 3 columns (100, 100, 50) by 2 rows
            // (100, 20), so 6 files; 张父_2_3 is row 2, column 3, the 50×20 corner.
            velnevo.mainForms.map.cutMap cut = new velnevo.mainForms.map.cutMap("张父", new Bitmap(250, 120));
            cut.nudW.Text = "100";
            cut.nudH.Text = "100";
            cut.tbFolder.Text = dir;
            Ui.click(cut.btnCut);
            Assert.Equal(6, Directory.GetFiles(dir, "*.png").Length);
            Assert.Equal(new Size(50, 20), Image.FromFile(Path.Combine(dir, "张父_2_3.png")).Size);
            // The width typed again for a second cut.
            cut.nudW.Text = "125";
            cut.tbFolder.Text = dir = Ui.temp();
            Ui.click(cut.btnCut);
            Assert.Equal(4, Directory.GetFiles(dir, "*.png").Length);
        }

        [Fact]
        public void chart_settings_apply_redraw_and_are_kept_beside_the_program()
        {
            make();
            infos.FrmTreeMap.makeTreeMap(son);
            // Ok applies the form's values to infos.set, redraws the open chart and writes the
            // settings to Program.setFile, as the checks below read back.
            velnevo.mainForms.map.setMap sm = new velnevo.mainForms.map.setMap();
            // A width typed, the box left (which takes the number), then typed again.
            sm.nudWaiW.Text = "9";
            Ui.call(sm.nudWaiW, "ValidateEditText");
            sm.nudWaiW.Text = "100";
            sm.nudWaiH.Text = "90";
            // btnColors is a grid of colour buttons; the BackColor of each button is the colour
            // that gets kept.
            sm.btnColors[1, 0].BackColor = Color.Red;
            Ui.click(sm.btnOk);
            Assert.Equal(new Size(100, 90), infos.FrmTreeMap.pic图谱.BackgroundImage.Size);
            set kept = (set)method.openObject(Program.setFile);
            Assert.Equal(new Size(100, 90), kept.mapSet.waiSize);
            Assert.Equal(Color.Red.ToArgb(), kept.mapSet.colors[1, 0].ToArgb());
            // 最大字号 6 draws the names smaller than 10; 内框 3×3 is taken as 3×5, the least that gives a name a size.
            byte[] at10 = png(infos.FrmTreeMap.pic图谱.BackgroundImage);
            sm.nudFont.Text = "6";
            Ui.click(sm.btnOk);
            Assert.NotEqual(at10, png(infos.FrmTreeMap.pic图谱.BackgroundImage));
            sm.nudNeiW.Text = sm.nudNeiH.Text = "3";
            Ui.click(sm.btnOk);
            Assert.Equal(new Size(3, 5), infos.set.mapSet.neiSize);
            // Default brings the box back to 76×76; other chart tests share these saved settings
            // and rely on that size.
            Ui.click(sm.btnDefault);
            Ui.click(sm.btnOk);
            Assert.Equal(new Size(76, 76), infos.set.mapSet.waiSize);
        }

        [Fact]
        public void member_list_shows_the_lineage_and_selects()
        {
            make();
            // The tree holds one root per founder, here the father with his children below, and
            // the list view holds all four members.
            infos.frushList();
            TreeNode root = Assert.Single(infos.FrmList.treeView1.Nodes.Cast<TreeNode>());
            Assert.Same(father, root.Tag);
            Assert.Equal(new[] { "张一", "张二" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Equal(4, infos.FrmList.listView1.Items.Count);
            infos.FrmList.treeView1.SelectedNode = root;
            // Choosing in the list view overrides the tree's choice and updates the label.
            infos.FrmList.listView1.Items[3].Selected = true;
            Assert.Same(mother, infos.selectedPerson);
            Assert.Equal("选中：王母", infos.FrmList.lblSelectedMan.Text);
            // A click on the node still chosen in the tree chooses it again.
            Rectangle r = root.Bounds;
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                Ui.call(infos.FrmList.treeView1, m, new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
            Assert.Same(father, infos.selectedPerson);
            // The list is drawn again (a second line now) with a node chosen: the chosen member stays.
            Ui.add("张外", "男");
            infos.FrmList.treeView1.SelectedNode = infos.FrmList.treeView1.Nodes[0];
            infos.frushList();
            Assert.Same(father, infos.selectedPerson);
            // The list view shares the chart's context menu, which is why the relations test opens
            // that menu on it.
            Assert.Same(infos.FrmTreeMap.contextMenuStrip1, infos.FrmList.listView1.ContextMenuStrip);
        }

        [Fact]
        public void saving_writes_the_book_and_the_prompt_saves_on_yes()
        {
            make();
            // saveFamily writes to nowBook.path, and openFamily reads that file back so that the
            // count is checked on disk.
            myFam.saveFamily();
            family.family read = myFam.openFamily(myFam.nowBook.path);
            Assert.Equal(4, read.getAllMembers().Count);
            Ui.add("张三", "男");
            Assert.True(myFam.familyChange);
            bool cancelled = true;
            // tipSave returns true when the action should stop. A Yes followed by a good save
            // returns false and clears the flag.
            Ui.answer(() => cancelled = myFam.tipSave(), DialogResult.Yes);
            Assert.False(cancelled);
            Assert.False(myFam.familyChange);
            Assert.Equal(5, myFam.openFamily(myFam.nowBook.path).getAllMembers().Count);
            // A save that fails keeps the prompt's family open and changed.
            myFam.nowBook.path = Path.Combine(Ui.temp(), "无此目录", "张.fam");
            Ui.add("张四", "男");
            Ui.answer(() => cancelled = myFam.tipSave(), DialogResult.Yes);
            Assert.Equal("保存失败！", Ui.boxes.Last().Split(' ')[0]);
            Assert.True(cancelled);
            Assert.True(myFam.familyChange);
        }

        [Fact]
        public void an_old_file_is_converted_and_opened()
        {
            Ui.start();
            // The file oldFile gives holds the older familyTree.FamilyTree format, as the cancel
            // test in RuleTests reads back.
            string path = LibraryTests.oldFile();
            myFam.familyChange = false;
            // Loading asks whether to convert; 转换 opens the file as a family and rewrites it, so
            // openObject afterwards yields family.family.
            Ui.answer(() => myFam.loadFamily(path), f => Ui.click(all(f).First(c => c.Text == "转换")));
            family.family fam = myFam.nowFamily;
            Assert.Equal("张", fam.familyName);
            Assert.Equal("广州", fam.location);
            // Conversion keeps the members' order, puts the wife among otherMembers, rebuilds
            // partner, father, mother and sibling links, and gives the third child sex 0.
            Assert.Equal(new[] { "张大", "张二", "张三" }, fam.familyMembers.Cast<person>().Select(p => p.name).ToArray());
            person old = (person)fam.familyMembers[0], wife = (person)fam.otherMembers[0];
            person second = (person)fam.familyMembers[1], third = (person)fam.familyMembers[2];
            Assert.Same(wife, myFam.getPartner(old, true)[0]);
            Assert.Same(old, myFam.getFather(third, true));
            Assert.Same(wife, myFam.getMather(second, true));
            Assert.Equal(new object[] { second, third }, myFam.getBrothers(third, true).ToArray());
            Assert.Equal(0, third.sex);
            Assert.IsType<family.family>(method.openObject(path));

            // A .fam that holds neither: 转换 says so and closes the dialog, so loadFamily returns.
            string other = Path.Combine(Ui.temp(), "list.fam");
            // An ArrayList is neither a family nor the old format.
            method.saveObject(other, new ArrayList());
            // The click waits for the timer's turn to end, so that the timer answers the box that it opens.
            Ui.answer(() => myFam.loadFamily(other), f => f.BeginInvoke((Action)(() => Ui.click(all(f).First(c => c.Text == "转换")))));
            Assert.Equal("打开失败", Ui.boxes.Single().Split(' ')[0]);
        }

        static byte[] png(Image image)
        {
            // Encoding as PNG gives bytes that two drawings can be compared by.
            MemoryStream m = new MemoryStream();
            image.Save(m, System.Drawing.Imaging.ImageFormat.Png);
            return m.ToArray();
        }

        internal static System.Collections.Generic.IEnumerable<Control> all(Control c)
        {
            // Yields c itself first and then every descendant depth-first, so nested controls
            // inside dialogs are reached too.
            yield return c;
            foreach (Control k in c.Controls)
                foreach (Control d in all(k)) yield return d;
        }
    }
}
