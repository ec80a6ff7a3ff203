/*
 * Checks the rules under the pages: how myFam's lookups find parents, partners, children and
 * siblings whichever member holds the relation, and how relations are stored as direct links or
 * groups. It also covers how the relation page's 完成设置 rewrites them and how loadFamily handles
 * wrong, unreadable and old files. Families are entered through the Ui helpers, while some members
 * are built directly with FamilyModelTests.man so myFam's numbering is tested alone. Every test
 * works on the static state that myFam and infos share.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using family;
using velnevo;
using Xunit;

namespace tests
{
    /// <summary>
    /// The rules that the pages rest on: myFam's lookups, 完成设置, loadFamily's branches.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void parents_are_found_whichever_of_them_holds_the_children()
        {
            Ui.newFamily("张");
            // Here the blood member is the mother, who holds the children while the father is
            // married in, so the lookups must find both parents from either side.
            person mother = Ui.add("张母", "女", true, 1950);
            person father = Ui.add("李父", "男", false);
            person child = Ui.add("张子", "男", true, 1980);
            person grandpa = Ui.add("张祖", "男", true, 1920);
            Ui.relate(mother, partners: new[] { father }, children: new[] { child });
            Ui.relate(grandpa, children: new[] { mother });
            Assert.Same(father, myFam.getFather(child, true));
            Assert.Same(mother, myFam.getMather(child, true));
            Assert.Same(father, myFam.getFather(child, false));
            Assert.Same(mother, myFam.getMather(child, false));
            Assert.Same(child, myFam.getChildren(father, true)[0]);
            Assert.Same(child, myFam.getChildren(father, false)[0]);
            // The grandfather lookup gives null although the mother's father is known, because the
            // child's father has none.
            Assert.Null(myFam.getGrandFather(child, true));
            Assert.Same(grandpa, myFam.getFather(mother, true));
            Assert.Null(myFam.getFather(grandpa, true));
            // A member with no relations gets an empty list, not null.
            Assert.Empty(myFam.getChildren(new person(), true));
        }

        [Fact]
        public void one_spouse_and_one_child_are_linked_directly()
        {
            Ui.newFamily("张");
            person husband = Ui.add("张夫", "男"), wife = Ui.add("王妻", "女", false), child = Ui.add("张子", "女");
            Ui.relate(husband, partners: new[] { wife }, children: new[] { child });
            // secondType true means the relation links straight to one other person instead of a
            // group. One partner and one child therefore make 2 relations and no groups, and the
            // child gets no siblings group.
            Assert.True(husband.partner.secondType);
            Assert.Same(wife, husband.partner.secondPerson);
            Assert.Same(husband.partner, wife.partner);
            Assert.True(husband.children.secondType);
            Assert.Null(child.brothers);
            Assert.Equal("独生女", myFam.getNumber(child));
            Assert.Equal(2, myFam.nowFamily.relations.Count);
            Assert.Empty(myFam.nowFamily.groups);
            // A second child for the only child: the two become siblings.
            person second = Ui.add("张次", "男");
            // A second child makes the two siblings, listed in entry order.
            Ui.relate(husband, children: new[] { second });
            Assert.Equal(new object[] { child, second }, myFam.getBrothers(second, true).ToArray());
        }

        [Fact]
        public void several_spouses_and_children_are_grouped_and_can_be_set_again()
        {
            Ui.newFamily("张");
            person husband = Ui.add("张夫", "男"), first = Ui.add("王妻", "女", false), second = Ui.add("李妻", "女", false);
            person a = Ui.add("张甲", "男"), b = Ui.add("张乙", "女"), c = Ui.add("张丙", "男");
            Ui.relate(husband, partners: new[] { first, second }, children: new[] { a, b, c });
            // With two partners and three children the links go through groups, type 2 for
            // partners and type 1 for siblings.
            Assert.False(husband.partner.secondType);
            Assert.Equal(2, husband.partner.secondGroup.type);
            Assert.Equal(new object[] { first, second }, myFam.getPartner(husband, true).ToArray());
            // Each wife sees only the husband as partner, not the other wife.
            Assert.Same(husband, Assert.Single(myFam.getPartner(second, true).Cast<person>()));
            Assert.Same(husband, Assert.Single(myFam.getPartner(second, false).Cast<person>()));
            Assert.Equal(new object[] { a, b, c }, myFam.getChildren(second, true).ToArray());
            Assert.Equal(1, c.brothers.type);
            // c is third of all the children and second among the brothers (a, c); b is second of
            // all and first among the sisters.
            Assert.Equal("第3 兄弟中第2", myFam.getNumber(c));
            Assert.Equal("第2 姐妹中第1", myFam.getNumber(b));

            // Set again: the cards of 李妻 and 张乙 are dragged off the loaded page.
            velnevo.mainForms.connection con = infos.FrmConnection;
            con.reflush();
            infos.selectedPerson = husband;
            // btng选择要设置者 loads the selected member's partners and children into the page's panels.
            // A card removed there takes that person out of the relation when 完成设置 runs.
            Ui.click(con, "btng选择要设置者");
            foreach (FlowLayoutPanel f in new[] { con.flp_Partner, con.flp_Children })
                foreach (velnevo.controls.shotInfo card in f.Controls.OfType<velnevo.controls.shotInfo>().Where(x => x.per == second || x.per == b).ToList())
                    f.Controls.Remove(card);
            Ui.click(con, "btng完成设置");
            // With one partner left the link goes back to direct, the removed wife and child lose
            // their links, and c moves up to second of all.
            Assert.True(husband.partner.secondType);
            Assert.Same(first, husband.partner.secondPerson);
            Assert.Null(second.partner);
            Assert.Null(b.father);
            Assert.Null(b.brothers);
            Assert.Equal(new object[] { a, c }, myFam.getChildren(husband, true).ToArray());
            Assert.Equal("第2 兄弟中第2", myFam.getNumber(c));
        }

        [Fact]
        public void a_sibling_added_by_新建_or_by_button_keeps_the_member_among_the_fathers_children()
        {
            Ui.newFamily("张");
            person father = Ui.add("张父", "男"), a = Ui.add("张一", "男"), b = Ui.add("张二", "男");
            Ui.relate(father, children: new[] { a });
            // 张一, who has a father and no siblings yet, gets a brother entered by 新建.
            velnevo.mainForms.connection con = infos.FrmConnection;
            con.reflush();
            infos.selectedPerson = a;
            Ui.click(con, "btng选择要设置者");
            // button5 starts a new entry for a sibling of the selected member, and the next member
            // added fills it.
            Ui.click(con, "button5");
            person c = Ui.add("张三", "男");
            Ui.click(con, "btng完成设置");
            // The new sibling is placed before 张一 among the father's children.
            Assert.Equal(new object[] { c, a }, myFam.getChildren(father, true).ToArray());
            Assert.Same(father, myFam.getFather(a, true));
            // 张二, who has no father, gets 张父, whose children are set, and them as siblings by button:
            // he stands in the panel after the first sibling added.
            Ui.relate(b, father: father, siblings: new[] { c, a });
            // The member linked by button lands after c, the first sibling added to the panel, and
            // before a.
            Assert.Equal(new object[] { c, b, a }, myFam.getChildren(father, true).ToArray());
            Assert.Same(father, myFam.getFather(b, true));
        }

        [Fact]
        public void first_men_are_the_founders_of_each_line_once()
        {
            Ui.newFamily("张");
            person founder = Ui.add("张祖", "男"), father = Ui.add("张父", "男"), a = Ui.add("张一", "男"), b = Ui.add("张二", "男");
            person alone = Ui.add("张外", "男");
            Ui.add("王妻", "女", false);
            Ui.relate(founder, children: new[] { father });
            Ui.relate(father, children: new[] { a, b });
            // The founders here are the two men entered with no father, in entry order, so each
            // line is counted once under its founder; the wife entered outside the blood line is
            // not one of them.
            Assert.Equal(new object[] { founder, alone }, myFam.getFirstMen().ToArray());
        }

        [Fact]
        public void number_and_zodiac_follow_their_rules()
        {
            person outsider = FamilyModelTests.man("李", false);
            // A member outside the blood line gets no number.
            Assert.Equal("未知", myFam.getNumber(outsider));
            Assert.Equal("独生子", myFam.getNumber(FamilyModelTests.man("张")));
            person unknown = FamilyModelTests.man("张");
            unknown.sex = 2;
            unknown.brothers = new group();
            unknown.brothers.members.AddRange(new[] { FamilyModelTests.man("张一"), unknown });
            // With sex 2 the rank is 按性别排: second in the sibling list, and first of those with the
            // same sex value.
            Assert.Equal("第2 按性别排第1", myFam.getNumber(unknown));
            // 2020 is a year of the rat and 1990 of the horse, while years far out of range give
            // 未知 above and an empty string below.
            Assert.Equal("鼠", myFam.getSX(2020));
            Assert.Equal("马", myFam.getSX(1990));
            Assert.Equal("未知", myFam.getSX(10000));
            Assert.Equal("", myFam.getSX(-5001));
            Assert.Equal("未知", myFam.getSX((person)null));
        }

        [Fact]
        public void deleting_a_person_unlinks_them_from_every_relation()
        {
            // make is reused for its four-member family, and the flag is cleared so the delete
            // must set it.
            ProgramTests t = new ProgramTests();
            t.make();
            person father = (person)myFam.nowFamily.familyMembers[0];
            person mother = (person)myFam.nowFamily.otherMembers[0];
            person son = (person)myFam.nowFamily.familyMembers[1];
            myFam.familyChange = false;
            myFam.delPerson(father);
            Assert.True(myFam.familyChange);
            Assert.DoesNotContain(father, myFam.nowFamily.familyMembers.Cast<person>());
            // Deleting the father removes both of his relations: the son loses his father, the
            // wife loses her partner, and the family keeps no relation.
            Assert.Null(son.father);
            Assert.Null(mother.partner);
            Assert.Empty(myFam.nowFamily.relations);
            Assert.Null(myFam.getFather(son, true));
        }

        [Fact]
        public void loadFamily_refuses_another_extension_or_an_unreadable_file_and_keeps_the_open_family()
        {
            Ui.newFamily("张");
            family.family open = myFam.nowFamily;
            velnevo.controls.book book = myFam.nowBook;
            // creatBook builds a book for a .txt path, which loadFamily refuses with 格式不正确 while
            // the open family and book stay.
            Ui.answer(() => myFam.loadFamily(infos.creatBook("x", DateTime.Now, Path.Combine(Ui.temp(), "x.txt"))));
            Assert.StartsWith("格式不正确", Ui.boxes.Single());
            Assert.Same(open, myFam.nowFamily);
            Assert.Same(book, myFam.nowBook);
            // A .fam that holds a type that no family file holds is not rebuilt.
            string path = Path.Combine(Ui.temp(), "table.fam");
            method.saveObject(path, new Hashtable());
            // A Hashtable is neither format, so the conversion dialog appears; 取消 leads to the
            // 打开失败 box and nothing changes.
            Ui.answer(() => myFam.loadFamily(infos.creatBook("table", DateTime.Now, path)), f => Ui.click(ProgramTests.all(f).First(c => c.Text == "取消")));
            Assert.Equal("打开失败", Ui.boxes.Single().Split(' ')[0]);
            Assert.Same(open, myFam.nowFamily);
            Assert.Same(book, myFam.nowBook);
            // Another family put in its place: the fast lookups read its members.
            family.family other = new family.family();
            person one = FamilyModelTests.man("李");
            other.addPerson(one);
            myFam.familyChange = false;
            // After changeFamily, getPersonByGuid must find the new family's member.
            myFam.changeFamily(other);
            Assert.Same(one, myFam.getPersonByGuid(one.guid, null, true));
        }

        [Fact]
        public void an_old_file_stays_as_it_is_when_the_conversion_is_cancelled()
        {
            Ui.start();
            string path = LibraryTests.oldFile();
            myFam.familyChange = false;
            // 取消 on the conversion dialog opens nothing and leaves the file in the old format.
            Ui.answer(() => myFam.loadFamily(path), f => Ui.click(ProgramTests.all(f).First(c => c.Text == "取消")));
            Assert.Null(myFam.nowFamily);
            Assert.IsType<familyTree.FamilyTree>(method.openObject(path));
        }
    }
}
