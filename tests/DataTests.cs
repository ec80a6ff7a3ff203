/*
 * Drives the dataInAndOut import and export form through its controls, as a user would. open
 * refreshes infos and hosts a new form in a smallForm; pick puts a path in the file dialog and
 * accepts the window the button opens; export sets the target folder and format and checks the
 * single message box. The tests start from the sample family made by ProgramTests.make, or from
 * one built with Ui helpers, then check the written files or what reaches myFam.nowFamily.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using family;
using velnevo;
using velnevo.smallForms;
using Xunit;

namespace tests
{
    /// <summary>
    /// Export and import (dataInAndOut), hosted in a smallForm as the main window hosts it.
    /// </summary>
    public class DataTests
    {
        static dataInAndOut open()
        {
            infos.frushList();
            dataInAndOut d = new dataInAndOut();
            d.sf = new smallForm(d.panel1, "数据导入导出", 1);
            d.sf.Show();
            Ui.pump();
            return d;
        }

        /// <summary>
        /// The file dialog is answered with this file, as a user picks it.
        /// </summary>
        static void pick(dataInAndOut d, string button, string file)
        {
            Ui.get<FileDialog>(d, "openFileDialog1").FileName = file;
            Ui.answer(() => Ui.click(d, button), f => f.AcceptButton.PerformClick());
        }

        static void export(dataInAndOut d, string dir, string kind)
        {
            Ui.get<TextBox>(d, "textBox1").Text = dir;
            Ui.get<RadioButton>(d, kind).Checked = true;
            Ui.answer(() => Ui.click(d, "btn导出"));
            // Exactly one message box must appear during the export, and only its text up to the
            // first space is compared.
            Assert.Equal("导出完成！", Ui.boxes.Single().Split(' ')[0]);
        }

        [Fact]
        public void export_writes_the_family_as_fam_folders_txt_and_xls()
        {
            new ProgramTests().make();
            string dir = Ui.temp();
            dataInAndOut d = open();
            Ui.get<CheckBox>(d, "ckb全部").Checked = true;
            export(d, dir, "radFAM");
            // With ckb全部 checked the whole sample family is written, four members, as the folder
            // export's summary also states.
            Assert.Equal(4, ((family.family)method.openObject(Path.Combine(dir, "张氏家谱.fam"))).getAllMembers().Count);
            export(d, dir, "rdFolder");
            // The text exports are read with GB2312, the encoding the checks expect for the
            // Chinese text.
            Assert.Contains("全谱收录：4人", File.ReadAllText(Path.Combine(dir, "张氏家谱", "家谱简介.txt"), Encoding.GetEncoding("gb2312")));
            // In the folder export each person has a folder under the parent, with children under
            // "<name>的儿女们" and spouses under "<name>的夫人", each holding "<name>的简介.txt".
            Assert.Contains("性别：女", File.ReadAllText(Path.Combine(dir, "张氏家谱", "张父", "张父的儿女们", "张二", "张二的简介.txt"), Encoding.GetEncoding("gb2312")));
            Assert.True(File.Exists(Path.Combine(dir, "张氏家谱", "张父", "张父的夫人", "王母", "王母的简介.txt")));
            export(d, dir, "rdTXT");
            Assert.StartsWith("张父  男  ", File.ReadAllText(Path.Combine(dir, "张氏家谱家谱.txt"), Encoding.GetEncoding("gb2312")));
            export(d, dir, "rdXLS");
            Assert.True(File.Exists(Path.Combine(dir, "张氏家谱.xls")));

            TreeView tree = Ui.get<TreeView>(d, "treeView1");
            // The second child of the root node; with ckb全部 cleared, the .fam export holds only
            // that branch, here 张二 alone, in a file named after that person.
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Ui.pump();
            Ui.get<CheckBox>(d, "ckb全部").Checked = false;
            export(d, dir, "radFAM");
            family.family branch = (family.family)method.openObject(Path.Combine(dir, "张二家谱.fam"));
            Assert.Equal("张二", ((person)Assert.Single(branch.getAllMembers())).name);
            Ui.click(d, "btnClose");
        }

        [Fact]
        public void import_reads_an_exported_sheet_into_the_check_list_and_the_family()
        {
            ProgramTests t = new ProgramTests();
            t.make();
            string dir = Ui.temp();
            dataInAndOut d = open();
            Ui.get<CheckBox>(d, "ckb全部").Checked = true;
            export(d, dir, "rdXLS");

            Ui.newFamily("张");
            d = open();
            Ui.click(d, "btnDataIn");
            pick(d, "btn导入打开", Path.Combine(dir, "张氏家谱.xls"));
            CheckedListBox list = Ui.get<CheckedListBox>(d, "checkedListBox1");
            // The list may still be filling while progressBar1 is visible, so messages are pumped
            // until the bar hides, for at most 100 rounds.
            for (int i = 0; i < 100 && Ui.get<ProgressBar>(d, "progressBar1").Visible; i++) Ui.pump();
            // Each row's spouse comes first, then the row's person.
            Assert.Equal(new[] { "王母", "张父", "张一", "张二" }, list.Items.Cast<person>().Select(p => p.name).ToArray());
            person father = list.Items.Cast<person>().Single(p => p.name == "张父");
            Assert.Equal(1950, father.birthDay.year);
            Assert.Equal("女", father.partner.secondPerson.sexString);

            Ui.click(d, "btn全选");
            Assert.Equal(4, list.CheckedItems.Count);
            Ui.click(d, "btn全反选");
            Assert.Empty(list.CheckedItems);
            // Index 1 is 张父 in the order above; importing him alone also brings his spouse 王母
            // after him, and his partner relation object itself becomes the family's first
            // relation.
            list.SetItemChecked(1, true);
            Ui.answer(() => Ui.click(d, "btn导入"));
            Assert.Equal(new[] { "张父", "王母" }, myFam.nowFamily.getAllMembers().Cast<person>().Select(p => p.name).ToArray());
            Assert.Same(father.partner, myFam.nowFamily.relations[0]);
            // Asked from 王母's side, getPartner finds 张父, so the relation links both ways.
            Assert.Same(father, myFam.getPartner((person)myFam.nowFamily.getAllMembers()[1], true)[0]);
            // Everyone imported: 王母 holds 张父's relation too, and it is not added a second time.
            Ui.click(d, "btn全选");
            Ui.answer(() => Ui.click(d, "btn导入"));
            Assert.Equal(4, myFam.nowFamily.getAllMembers().Count);
            Assert.Single(myFam.nowFamily.relations);
            Ui.click(d, "btnClose");
        }

        [Fact]
        public void import_of_a_fam_skips_the_nameless_on_request()
        {
            Ui.newFamily("张");
            Ui.add("张一", "男");
            // An empty name gives the nameless member that btn过滤无名士 later unchecks.
            Ui.add("", "男");
            string file = Path.Combine(Ui.temp(), "x.fam");
            method.saveObject(file, myFam.nowFamily);

            Ui.newFamily("张");
            dataInAndOut d = open();
            pick(d, "btn导入打开", file);
            CheckedListBox list = Ui.get<CheckedListBox>(d, "checkedListBox1");
            Assert.Equal(2, list.Items.Count);
            Ui.click(d, "btn全选");
            // Filtering unchecks the nameless person, leaving 张一 as the only checked item and so
            // the only one imported.
            Ui.click(d, "btn过滤无名士");
            Assert.Equal("张一", ((person)list.CheckedItems.Cast<object>().Single()).name);
            Ui.answer(() => Ui.click(d, "btn导入"));
            Assert.Equal("张一", ((person)myFam.nowFamily.getAllMembers().Cast<object>().Single()).name);
            Ui.click(d, "btnClose");
        }
    }
}
