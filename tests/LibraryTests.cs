/*
 * Tests the libraries beside the main program: addressDB's address file, written, reloaded and
 * queried by parent; the familyTree types, saved, reopened and asked for members, numbering,
 * summaries, zodiac signs and a chart; and the update program, run in a scratch folder beside a
 * small compiled program. oldFamily builds a four-person familyTree with ids linked in both
 * directions, and oldFile saves it for other tests to open.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace tests
{
    public class LibraryTests
    {
        [Fact]
        public void addressDB_writes_reloads_and_queries_an_address_file()
        {
            string file = Path.Combine(Ui.temp(), "address.db");
            addressDB.dbReader db = new addressDB.dbReader();
            db.all.Add(new addressDB.AddressEntry { id = "1", name = "广东", level = "1", upid = "0" });
            db.all.Add(new addressDB.AddressEntry { id = "2", name = "广州", level = "2", upid = "1" });
            db.all.Add(new addressDB.AddressEntry { id = "3", name = "湖南", level = "1", upid = "0" });
            db.writeDb(file);

            addressDB.dbReader again = new addressDB.dbReader();
            again.loadDb(file);
            ArrayList first = again.getFirstDats();
            // getFirstDats gives the two entries with upid 0, 广东 then 湖南, and getDats the entries
            // under a given one: 广州 alone under 广东, nothing for null.
            Assert.Equal(new[] { "广东", "湖南" }, new[] { first[0].ToString(), first[1].ToString() });
            ArrayList cities = again.getDats((addressDB.AddressEntry)first[0]);
            Assert.Equal("广州", Assert.Single(cities).ToString());
            Assert.Empty(again.getDats(null));
            // A file that can't be written is not taken for saved.
            Assert.Throws<DirectoryNotFoundException>(() => db.writeDb(Path.Combine(Ui.temp(), "无此目录", "address.db")));
        }

        [Fact]
        public void addressDB_loads_only_its_own_types()
        {
            string file = Path.Combine(Ui.temp(), "other.db");
            using (FileStream fs = File.Create(file))
            {
                new BinaryFormatter().Serialize(fs, new ArrayList { new Hashtable() });
            }
            addressDB.dbReader db = new addressDB.dbReader();
            // The preloaded entry shows that loading a file of other types leaves the existing
            // list as it was instead of replacing or clearing it.
            db.all.Add(new addressDB.AddressEntry { id = "1", name = "广东", upid = "0" });
            db.loadDb(file);
            Assert.Equal("广东", Assert.Single(db.all).ToString());
        }

        internal static familyTree.person oldPerson(string name, string sex, int year)
        {
            // Passes the name's second character as the sixth argument, so the name needs at least
            // two characters or Substring throws.
            return new familyTree.person(name, sex, new familyTree.date(year, 1, 1, true), new familyTree.date(), true,
                name.Substring(1, 1), "", "广州", "", null, "广州", "", "", "");
        }

        /// <summary>
        /// 张大 and 李氏 with the children 张二 and 张三, as the old version kept them.
        /// </summary>
        internal static familyTree.FamilyTree oldFamily()
        {
            familyTree.FamilyTree ft = new familyTree.FamilyTree("张", "广州", "张三");
            familyTree.person father = oldPerson("张大", "男", 1950);
            familyTree.person mother = oldPerson("李氏", "女", 1952);
            familyTree.person son = oldPerson("张二", "男", 1975);
            familyTree.person daughter = oldPerson("张三", "女", 1978);
            // Every link is set on both sides by id: the partners hold each other, and each child
            // records both parents, appears in both parents' children and in each child's
            // brothers, itself included.
            father.partner.Add(mother.id);
            mother.partner.Add(father.id);
            foreach (familyTree.person c in new[] { son, daughter })
            {
                c.father = father.id;
                c.mother = mother.id;
                father.children.Add(c.id);
                mother.children.Add(c.id);
                son.brothers.Add(c.id);
                daughter.brothers.Add(c.id);
            }
            ft.alMembers.AddRange(new[] { father, mother, son, daughter });
            return ft;
        }

        /// <summary>
        /// oldFamily saved by the old version's own code.
        /// </summary>
        internal static string oldFile()
        {
            string path = Path.Combine(Ui.temp(), "old.fam");
            new familyTree.family().saveFamilyTree(path, oldFamily());
            return path;
        }

        [Fact]
        public void familyTree_saves_reopens_and_answers_its_queries()
        {
            string file = Path.Combine(Ui.temp(), "old.fam");
            familyTree.family fam = new familyTree.family();
            fam.saveFamilyTree(file, oldFamily());
            familyTree.FamilyTree ft = fam.openFamilyTree(file);

            Assert.Equal(3, ft.getAllFamilyPerson().Count);
            Assert.Equal("张大", ((familyTree.person)Assert.Single(ft.getFirstMan())).name);
            familyTree.person daughter = (familyTree.person)ft.alMembers[3];
            // The daughter, added after the son, is numbered second overall and first among
            // sisters.
            Assert.Equal("第2 姐妹中第1", ft.getNumber(daughter));
            Assert.Equal("张大", ft.getNameById(daughter.father));
            string msg = ft.getOnePersonShotMessage(daughter);
            Assert.Contains("父亲：张大", msg);
            Assert.Contains("母亲：李氏", msg);
            // 1978 is a year of the horse and 2020 a year of the rat in the twelve-year Chinese
            // zodiac.
            Assert.Contains("生肖：马", msg);
            Assert.Equal("鼠", fam.getSX(2020));
            Assert.Equal("张二", fam.getNewPerson((familyTree.person)ft.alMembers[2]).name);

            Color[,] cs = new Color[2, 3];
            Bitmap chart = fam.drawFamilyMap((familyTree.person)ft.alMembers[0], ft, new Size(76, 76), new Size(74, 43), 10, cs);
            // The chart from 张大 measures 152 by 152, two of the 76-pixel cells each way.
            Assert.Equal(new Size(152, 152), chart.Size);

            // A file of another type is not rebuilt: opening it fails.
            string other = Path.Combine(Ui.temp(), "table.fam");
            using (FileStream fs = File.Create(other))
            {
                new BinaryFormatter().Serialize(fs, new Hashtable());
            }
            // Ui.answer takes the message box a failed open shows; its first word must be 打开失败.
            Ui.answer(() => fam.openFamilyTree(other));
            Assert.Equal("打开失败", Ui.boxes.Single().Split(' ')[0]);
        }

        [Fact]
        public void update_moves_the_files_into_place_and_starts_the_program()
        {
            string dir = Ui.temp();
            Directory.CreateDirectory(Path.Combine(dir, "update"));
            File.WriteAllText(Path.Combine(dir, "update", "new.txt"), "new");
            File.WriteAllText(Path.Combine(dir, "update", "update.exe"), "stays");
            // Compiles a small 云家谱.exe that writes started.txt in its working folder, so the test
            // can see that update started it.
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(dir, "云家谱.exe") },
                "class P { static void Main() { System.IO.File.WriteAllText(\"started.txt\", \"ok\"); } }");
            Assert.False(cr.Errors.HasErrors);

            // update.exe is run under mono from the test build folder, with the scratch folder as
            // its working directory.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.exe") + "\"");
            psi.WorkingDirectory = dir;
            psi.UseShellExecute = false;
            Process.Start(psi).WaitForExit();

            // Files from update/ are moved up into the working folder, except update.exe, which
            // stays.
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "new.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "update", "new.txt")));
            Assert.True(File.Exists(Path.Combine(dir, "update", "update.exe")));
            // The started program may finish after update exits, so the test waits up to about ten
            // seconds (100 rounds of 100 ms) for started.txt.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "started.txt")); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(Path.Combine(dir, "started.txt")));
        }
    }
}
