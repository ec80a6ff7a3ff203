/*
 * Converts an old-format family file to the new family model, saves it over the same path and then
 * opens it. Only panel1 is built here, and it is shown inside the smallForm set in smallFrm.
 * Conversion copies the family fields and creates one new person per old member, keyed by old id
 * in a hashtable. A second pass builds spouse and parent-child relations, and a third builds
 * sibling groups, because links need every person to exist first. link and newGroup add to
 * fam.relations and fam.groups and set back-references on each person.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using family;

namespace velnevo.smallForms
{
    /// <summary>
    /// 将旧版本的家谱文件(familyTree.FamilyTree)转换为新格式，覆盖原文件并打开
    /// </summary>
    public class changeBanben : Form
    {
        internal Panel panel1 = new Panel();
        internal Button btnChange = new Button();
        internal Button btnCancel = new Button();
        public smallForm smallFrm;
        private string path;
        private family.family fam;

        public changeBanben(string path)
        {
            this.path = path;
            Label lbl = new Label();
            lbl.SetBounds(10, 10, 300, 60);
            lbl.Text = "此文件是旧版本的家谱：\r\n" + path + "\r\n是否转换为新版本？（将覆盖原文件）";
            btnChange.SetBounds(60, 80, 80, 28);
            btnChange.Text = "转换";
            btnChange.Click += new EventHandler(btnChange_Click);
            btnCancel.SetBounds(180, 80, 80, 28);
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            panel1.Size = new Size(320, 120);
            panel1.Controls.AddRange(new Control[] { lbl, btnChange, btnCancel });
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            smallFrm.closeForm();
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // A null result means the old file could not be read, and the window closes without
            // converting.
            familyTree.FamilyTree old = new familyTree.family().openFamilyTree(path);
            if (old == null)
            {
                MessageBox.Show("打开失败");
                smallFrm.closeForm();
                return;
            }
            fam = new family.family();
            fam.familyName = old.familyName;
            fam.location = old.address;
            fam.writer = old.writer;
            fam.remarks = old.remarks;
            fam.startTime = old.startTime;
            fam.lastTime = old.lastTime;
            // Members in this list are marked as blood family on their new person.
            ArrayList blood = old.getAllFamilyPerson();
            Hashtable ht = new Hashtable();
            foreach (familyTree.person o in old.alMembers)
            {
                // A missing birth or death date is replaced with an empty date object.
                person p = new person(o.name, o.sex, o.birthDay ?? new familyTree.date(), o.dieDay ?? new familyTree.date(),
                    o.live, o.beiFen, o.home, o.introduce, o.photo, o.birthLocation, o.job, o.remarks, o.education);
                p.familyBlood = blood.Contains(o);
                p.setConnection = o.setConnection;
                fam.addPerson(p);
                // ht maps each old id to its new person, and the later passes resolve old id lists
                // through it.
                ht[o.id] = p;
            }
            foreach (familyTree.person o in old.alMembers)
            {
                person p = ht[o.id] as person;
                // 配偶：以先遇到的一方为第一人
                if (p.partner == null && getPersons(o.partner, ht).Count > 0)
                {
                    link(p, getPersons(o.partner, ht), 2);
                }
                // 儿女：父亲在时由父亲持有亲子关系，同时组成兄弟姐妹
                ArrayList children = getPersons(o.children, ht);
                // Children are linked only if the first resolved child has no parent relation yet.
                if (children.Count > 0 && (children[0] as person).father == null)
                {
                    familyTree.person first = old.getPersonById((Guid)o.children[0]);
                    // This person holds the children when the first listed child's recorded father
                    // is empty, is this person, or is not in the file. For example, a mother
                    // creates the link only when no father is present.
                    if (first.father == Guid.Empty || first.father == o.id || !ht.ContainsKey(first.father))
                    {
                        link(p, children, 1);
                        // The same children also form a sibling group, in addition to the group
                        // that link may make.
                        newGroup(children, 1);
                    }
                }
            }
            foreach (familyTree.person o in old.alMembers)
            {
                person p = ht[o.id] as person;
                ArrayList brothers = getPersons(o.brothers, ht);
                // The person joins their own sibling list.
                if (!brothers.Contains(p)) brothers.Add(p);
                bool free = true;
                // A group forms only if none of the siblings already has one, so siblings already
                // grouped through a parent are left as they are.
                foreach (person b in brothers) free = free && b.brothers == null;
                if (free) newGroup(brothers, 1);
            }
            // If saving fails, the window stays open and nothing is loaded.
            if (!myFam.saveFamily(path, fam)) return;
            smallFrm.closeForm();
            // Reopens the converted file from path after the window has closed.
            myFam.loadFamily(path);
        }

        private ArrayList getPersons(ArrayList ids, Hashtable ht)
        {
            // Ids missing from ht are skipped, and the result keeps the order of ids.
            ArrayList al = new ArrayList();
            foreach (Guid id in ids)
            {
                if (ht.ContainsKey(id)) al.Add(ht[id]);
            }
            return al;
        }

        /// <summary>
        /// 同完成设置：一人直接相连，多人经一个组；type 1 亲子，2 配偶
        /// </summary>
        private void link(person p, ArrayList al, int type)
        {
            relation r = new relation();
            r.type = type;
            r.guid = Guid.NewGuid();
            r.familyId = fam.id;
            r.firstGuid = fam.guid;
            r.firstPerson = p;
            // With one person, the relation points straight at them. With several, it points at a
            // group, for example three children give a type 0 group.
            r.secondType = al.Count == 1;
            if (r.secondType) r.secondPerson = al[0] as person;
            else r.secondGroup = newGroup(al, type == 2 ? 2 : 0);
            fam.relations.Add(r);
            if (type == 2)
            {
                p.partner = r;
                foreach (person pp in al) pp.partner = r;
            }
            else
            {
                p.children = r;
                // father holds the parent relation whoever the parent is, including a mother.
                foreach (person pp in al) pp.father = r;
            }
        }

        /// <summary>
        /// 一组人：type 1 兄弟（成员指回此组），2 配偶；少于两人不成组
        /// </summary>
        private group newGroup(ArrayList al, int type)
        {
            // Empty and one-person lists return null and add nothing.
            if (al.Count <= 1) return null;
            group g = new group();
            g.type = type;
            g.guid = Guid.NewGuid();
            g.familyId = fam.id;
            // Copies the list, so later changes to al do not change the group.
            g.members = new ArrayList(al);
            if (type == 1)
            {
                foreach (person p in al) p.brothers = g;
            }
            fam.groups.Add(g);
            return g;
        }
    }
}
