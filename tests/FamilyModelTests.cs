/*
 * Checks the family model classes directly, without any form: how addPerson sorts people and
 * refuses repeats, what the text constructor of person sets, how relations give their second
 * persons, how sex and age read as text, and that a family with cross-linked relations keeps its
 * object identities through BinaryFormatter. man builds a living man with empty dates and no
 * photo, with the blood flag chosen.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using family;
using familyTree;
using Xunit;
using person = family.person;

namespace tests
{
    public class FamilyModelTests
    {
        internal static person man(string name, bool blood = true)
        {
            person p = new person(name, "男", new date(), new date(), true, "", "", "", null, "", "", "", "");
            p.familyBlood = blood;
            return p;
        }

        [Fact]
        public void addPerson_puts_the_blood_line_apart_and_nobody_twice()
        {
            family.family f = new family.family();
            person a = man("张一");
            person b = man("李二", false);
            f.addPerson(a);
            f.addPerson(b);
            // Adding a and b again must change nothing, since addPerson checks both lists first.
            f.addPerson(a);
            f.addPerson(b);
            Assert.Same(a, Assert.Single(f.familyMembers));
            Assert.Same(b, Assert.Single(f.otherMembers));
            Assert.Equal(new object[] { a, b }, f.getAllMembers().ToArray());
        }

        [Fact]
        public void text_constructor_codes_the_sex_and_keeps_the_photo()
        {
            Bitmap bmp = new Bitmap(2, 2);
            person p = new person("张一", "女", new date(1990, 1, 1, true), new date(), true, "一", "家", "简介", bmp, "生", "工", "注", "大学");
            Assert.Equal(0, p.sex);
            Assert.Same(bmp, ((photo)Assert.Single(p.photos)).bmp);
            Assert.NotEqual(Guid.Empty, p.guid);
            Assert.True(p.familyBlood);
            Assert.Equal("大学", p.education);
            Assert.Equal("工", p.job);
            Assert.Equal(1, man("x").sex);
            person unknown = new person("x", "?", new date(), new date(), true, "", "", "", null, "", "", "", "");
            Assert.Equal(2, unknown.sex);
            Assert.Empty(unknown.photos);
            Assert.NotEqual(unknown.guid, man("x").guid);
            // Only the text constructor draws a new guid; the parameterless one leaves it empty.
            Assert.Equal(Guid.Empty, new person().guid);
        }

        [Fact]
        public void getSecondPersons_gives_the_one_person_or_the_group()
        {
            person a = man("a"), b = man("b"), c = man("c");
            relation one = new relation { secondType = true, secondPerson = a };
            Assert.Same(a, Assert.Single(one.getSecondPersons()));
            group g = new group();
            g.members.Add(b);
            g.members.Add(c);
            relation many = new relation { secondType = false, secondGroup = g };
            Assert.Equal(new object[] { b, c }, many.getSecondPersons().ToArray());
        }

        [Fact]
        public void the_check_lists_show_sex_and_age_as_text()
        {
            person p = man("张一");
            Assert.Equal("男", p.sexString);
            p.sex = 0;
            Assert.Equal("女", p.sexString);
            p.sex = 2;
            Assert.Equal("未知", p.sexString);
            Assert.Equal("未知", p.AgeString());
            // Nine years before the current year gives 10, because AgeString counts both the birth
            // year and the current one.
            p.birthDay = new date(DateTime.Now.Year - 9, 1, 1, true);
            Assert.Equal("10", p.AgeString());
            p.live = false;
            // Dead with no death year set, the age is unknown again.
            Assert.Equal("未知", p.AgeString());
            p.dieDay = new date(DateTime.Now.Year, 1, 1, true);
            Assert.Equal("10", p.AgeString());
            // Two spaces for no check mark, 张一 plus four spaces, 未知 already two wide, and 10 plus
            // two spaces.
            Assert.Equal("  张一    未知10  ", p.ToString());
            p.setConnection = true;
            Assert.StartsWith("√张一", p.ToString());
        }

        [Fact]
        public void a_family_with_relations_survives_a_save_and_reopen()
        {
            family.family f = new family.family { familyName = "张" };
            person father = man("张一"), son = man("张二");
            // Type 1 is the parent-child relation: the father is first, the son the single second
            // person.
            relation r = new relation { type = 1, firstPerson = father, secondType = true, secondPerson = son };
            father.children = r;
            son.father = r;
            f.addPerson(father);
            f.addPerson(son);
            f.relations.Add(r);
            MemoryStream ms = new MemoryStream();
            // Serializing the family as one graph keeps shared references, so the relation held by
            // father, son and f.relations comes back as one object.
            new BinaryFormatter().Serialize(ms, f);
            ms.Position = 0;
            family.family g = (family.family)new BinaryFormatter().Deserialize(ms);
            person father2 = (person)g.familyMembers[0];
            person son2 = (person)g.familyMembers[1];
            Assert.Equal("张", g.familyName);
            Assert.Equal(f.guid, g.guid);
            Assert.Same(son2, father2.children.secondPerson);
            Assert.Same(father2, son2.father.firstPerson);
            Assert.Same(g.relations[0], son2.father);
        }
    }
}
