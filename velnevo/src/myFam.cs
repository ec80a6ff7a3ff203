/*
 * Keeps the open family and its book in static fields, and runs opening, saving and the prompt for
 * unsaved changes, along with kinship lookups over persons and relations. Opening by book goes
 * through tipSave and then the path loader, which reads the file, rebuilds the guid table of
 * members and refreshes the info views. The lookups that take a fast flag follow the relation
 * objects stored on each person, or the guid table, when it is true; when it is false they scan
 * the lists of nowFamily. The guid table reflects the family only as of the last frushHashtable
 * call, so that call must follow any change to nowFamily before fast guid lookups are made.
 */
using System;
using System.Collections.Generic;
using family;
using velnevo.controls;
using velnevo.smallForms;
using System.Collections;
using System.Windows.Forms;
namespace velnevo
{
    static class myFam
    {
        /// <summary>
        /// 当前打开的家谱
        /// </summary>
       public static family.family nowFamily;

       /// <summary>
        /// 当前打开的书
        /// </summary>
       public static book nowBook;
       /// <summary>
        /// 装载家谱
       /// </summary>
       /// <param name="path"></param>
       public static void loadFamily(string path)
       {
           // The extension is the text after the last dot, compared case-sensitively:
           // "tree.v2.fam" passes, while "tree.FAM" and a path with no dot at all fail.
           string[] ss = path.Split('.');
           if (ss[ss.Length - 1] == "fam")
           {
               // openFamily returns null only when the file deserializes to something other than
               // family.family: the null branch offers conversion of an older file. A read error
               // has been told there and keeps the open family as it is.
               try { nowFamily = openFamily(path); }
               catch { return; }
               // In the null case the assignment above has already set nowFamily to null, so the
               // conversion dialog runs with no family open.
               if (nowFamily != null)
               {
                   infos.FrmIndex.showFamilyInfo();
                   // frushHashtable must come after the assignment because it walks the member
                   // lists of nowFamily.
                   frushHashtable();
                   // A family that has just been read has no unsaved edits, so the flag is
                   // cleared.
                   familyChange = false;
               }
               else
               {//可能是旧版本的文件
                   // The conversion form's panel is hosted inside a smallForm, and the form is
                   // given a reference to that host; ShowDialog blocks until the host closes.
                   changeBanben changeFrm = new changeBanben(path);
                   smallForm smallFrm = new smallForm(changeFrm.panel1, "版本转换", 1);
                   changeFrm.smallFrm = smallFrm;
                   smallFrm.ShowDialog();
               }

           }
           else
           {
               MessageBox.Show("格式不正确，请选择.fam格式文件");
           }
           // These refreshes run on every outcome but a read error, including a rejected extension.
           infos.showFamilyInfo();
           infos.frushList();
           infos.iniFamily();
       }
            /// <summary>
        /// 当前家谱是否被修改
        /// </summary>
        private static bool changed;
       /// <summary>
        /// 当前家谱是否被修改
       /// </summary>
       public static bool familyChange
       {
           get
           {
               return changed;
           }
           set
           {
               changed = value;
           }
       }
       /// <summary>
       /// Backing field for mapPerson; this class only stores and returns it.
       /// </summary>
       private static ArrayList mappedPersons;
       /// <summary>
       /// 家路歌中看到的
       /// </summary>
       public static ArrayList mapPerson
       {
           get
           {
               return mappedPersons;
           }
           set
           {
               mappedPersons = value;
           }
       }

       /// <summary>
       /// Switches to a family object already in memory after offering to save the current one, and
       /// a Cancel or a failed save leaves everything unchanged. nowBook and the modified flag are
       /// left as they are.
       /// </summary>
       internal static void changeFamily(family.family f)
       {
           if (tipSave())
           {
               return;
           }
         
           nowFamily = f;
           // The member table is rebuilt for the new family, which fast lookups read.
           frushHashtable();
           infos.FrmIndex.showFamilyInfo();
       }
       /// <summary>
       /// 如果有未保存的信息则提示用户是否保存
       /// </summary>
       internal static bool tipSave()
        {
            // Yes saves to nowBook.path and clears the flag; a failed save returns true, as Cancel
            // does. No returns false with the flag still set, so the caller goes on and the
            // changes are dropped.
            if (nowFamily != null && familyChange)
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("是否保存当前家谱？", "提示", System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!saveFamily())
                    {
                        return true;
                    }
                    familyChange = false;
                }
                else if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    return true;
                }
            }
            // Reached when nothing is unsaved, after a successful save, or when the user picks No.
            return false;
        }
       /// <summary>
       /// Saves nowFamily to the path of nowBook. nowBook is read before the inner try, so a null
       /// nowBook throws out of this method instead of showing the save-failed message. On success
       /// the flag is cleared and the list views are rebuilt.
       /// </summary>
       internal static bool saveFamily()
       {
           if (!saveFamily(nowBook.path, nowFamily))
           {
               return false;
           }
           familyChange = false;
           infos.frushList();
           infos.iniFamily();
           return true;
       }
       /// <summary>
       /// Opens the family stored at a book's path and makes that book current, but only if tipSave
       /// lets it go on.
       /// </summary>
       internal static void loadFamily(book b)
       {
           if (tipSave())
           {
               return;
           }
           // The current reference is kept so that a failed load can be told apart from a
           // successful one by identity.
           family.family open = nowFamily;
           loadFamily(b.path);
           // A wrong extension or a file that can't be read keeps the open family, and so its book.
           if (nowFamily == open)
           {
               return;
           }
           // nowBook changes only after the load, so the info view is refreshed again with the new
           // book and the flag is cleared again.
           myFam.nowBook = b;
           infos.showFamilyInfo();
           familyChange = false;
           // Re-invokes the main menu click handler for the currently selected menu index.
           mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_Index);
       }
        /// <summary>
        /// 保存一个家谱
        /// </summary>
        /// <param name="path"></param>
        /// <param name="ft"></param>
        public static bool saveFamily(string path, family.family ft)
        {
            try
            {
                // The timestamp is set on the object before writing, so it is part of what gets
                // saved; it stays changed on ft even if the write fails. Any exception, a null ft
                // included, lands in the catch.
                ft.lastTime = DateTime.Now;
                method.saveObject(path, ft);
                return true;
            }
            catch
            {
                // The user is told, and false tells the caller that nothing was saved.
                MessageBox.Show("保存失败！");
                return false;
            }
        }
        /// <summary>
        /// 打开一个家谱
        /// </summary>
        /// <param name="path">家谱的路径</param>
        /// <returns>家谱</returns>
        public static family.family openFamily(string path)
        {
            try
            {
                // The as cast gives null instead of throwing when the file holds some other type,
                // and loadFamily(string) reads that null as an older file.
                family.family f = method.openObject(path) as family.family;
                return f;
            }
            catch
            {
                MessageBox.Show("打开失败");
                // The error is shown and then rethrown, so callers must catch it or it propagates;
                // loadFamily(string) catches it.
                throw;
            }
        }
        /// <summary>
        /// id与person对照表
        /// </summary>
        private static Hashtable memberTable;
        /// <summary>
        /// id与person对照表
        /// </summary>
        public static Hashtable ht_member
        {
            get
            {
                return memberTable;
            }
            set
            {
                memberTable = value;
            }
        }

        /// <summary>
        /// 重新装载ht_member
        /// </summary>
        public static void frushHashtable()
        {

            // Hashtable.Add throws ArgumentException on a duplicate key, so a guid that appears
            // twice, in one list or across both, stops the rebuild and leaves a partly filled
            // table in ht_member. A null nowFamily throws before any entry is added.
            ht_member = new Hashtable();
            ht_member.Clear();
            foreach (family.person p in nowFamily.familyMembers)
            {
                ht_member.Add(p.guid,p);
            }
            foreach (family.person p in nowFamily.otherMembers)
            {
                ht_member.Add(p.guid, p);
            }
        }

        /// <summary>
        /// 通过guid查找person
        /// </summary>
        /// <param name="g"></param>
        /// <param name="fam"></param>
        /// <returns></returns>
        public static family.person getPersonByGuid(Guid g, family.family fam, bool fast)
        {
            // In slow mode this fresh object is what comes back when no member matches, and
            // otherMembers is searched only while p.guid is still Guid.Empty. Fast mode ignores
            // fam, reads the table built from nowFamily, and returns null on a miss, because the
            // Hashtable indexer gives null for an absent key.
            family.person p = new person();
            if (fast)
            {
                p = ht_member[g] as person;
            }
            else
            {
                foreach (family.person p1 in fam.familyMembers)
                {
                    if (g == p1.guid)
                    {
                        p = p1;
                        break;
                    }

                }
                if (p.guid == Guid.Empty)
                {
                    foreach (family.person p1 in fam.otherMembers)
                    {
                        if (p1.guid == g)
                        {
                            p = p1;
                            break;
                        }
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// 删除person及其相关数据
        /// </summary>
        /// <param name="p"></param>
        public static void delPerson(person p)
        {
            // The flag is raised before any unlinking. ht_member is not updated here, so a fast
            // guid lookup still finds p until frushHashtable runs again.
            familyChange = true;
            ArrayList al = nowFamily.familyMembers;
            // The person is removed from familyMembers when familyBlood is set, and from
            // otherMembers otherwise.
            if (!p.familyBlood)
            {
                al = nowFamily.otherMembers;
            }
            al.Remove(p);
            // Only a two-person parent relation is removed. With a one-to-many parent relation,
            // p.father stays set and the relation is kept.
            if (p.father != null && p.father.secondType)
            {//如果有父母，并且父母是两个人的
                nowFamily.relations.Remove(p.father);
                p.father.firstPerson.children = null;
                p.father = null;
            }
            if (p.brothers != null)
            {//如果有兄弟
                p.brothers.members.Remove(p);
            }
            if (p.children != null)
            {//如果有孩子 所有孩子与relation脱钩
                // Because p.children is known to be non-null here, getChildren reads it directly.
                // Each child loses its father link before the relation itself is dropped.
                ArrayList alChild = getChildren(p, true);
                foreach (family.person child in alChild)
                {
                    child.father = null;
                }
                nowFamily.relations.Remove(p.children);
            }
            if (p.partner != null)
            {//与此人相关的是partner关系
                // When p is the first person, every partner is unlinked and the whole relation is
                // dropped. Otherwise a two-person relation is dropped too, and p alone leaves a group.
                if (p.partner.firstPerson == p)
                {//此人是两人关系的第一个人
                    
                    ArrayList alP = getPartner(p, true);
                    foreach (family.person p1 in alP)
                    {
                        p1.partner = null;
                    }
                    nowFamily.relations.Remove(p.partner);
                }
                else
                {//如果此人不是两人关系的第一个人
                    if (p.partner.secondType)
                    {//如果是两人关系中的第二个人
                        p.partner.firstPerson.partner = null;
                        nowFamily.relations.Remove(p.partner);
                    }
                    else
                    {//如果是一对多关系中的一员
                            p.partner.secondGroup.members.Remove(p);
                    }
                }
            }
        }

        /// <summary>
        /// 获取所有始祖
        /// </summary>
        /// <returns></returns>
        public static ArrayList getFirstMen()
        {
            ArrayList al1 = new ArrayList();
            // The clone lets the loop remove visited persons without changing the family's own
            // list.
            ArrayList allp = (ArrayList)nowFamily.familyMembers.Clone();
            family.person p = new person();
            // Example: with the list [C, B, A], where C.father.firstPerson is B and
            // B.father.firstPerson is A, the first pass removes C, B and A, adds A as a root, and
            // the loop ends.
            while (allp.Count > 0)
            {
                // An exception during a climb is swallowed. Persons already removed stay removed,
                // and that pass adds no root.
                try
                {
                    p = allp[0] as person;
                    while (p.father != null)
                    {
                        allp.Remove(p);
                        p = p.father.firstPerson;
                    }
                    allp.Remove(p);
                    bool bl = false;
                    // Roots are deduplicated by guid, since several branches can lead to the same
                    // founder.
                    foreach (family.person p1 in al1)
                    {
                        if (p1.guid == p.guid)
                        {
                            bl = true;
                            break;
                        }
                    }
                    if (!bl)
                    {
                        al1.Add(p);
                    }
                }
                catch
                {
                }
            }
            return al1;
        }
        
        /// <summary>
        /// 获取一个人的文本显示信息
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string getOnePersonShotMessage(person p)
        {
            // Builds one text block with a CRLF between fields; the age is followed by the current
            // calendar year it was counted to.
            string back = "╭(￣m￣*)╮信息介绍：";
            back += "\r\n姓名：" + p.name;
            back += "\r\n性别：" + p.sexString;
            back += "\r\n年龄：" + p.AgeString()+"  (算到公元"+DateTime.Now.Year.ToString()+"年)";
            back += "\r\n辈份：" + p.beiFen;
            back += "\r\n出生日期：" + p.birthDay;
            back += "\r\n排行：" + getNumber(p);
            // The int overload is called directly, so an exception while reading birthDay.year is
            // not caught here, unlike in getSX(person).
            back += "\r\n生肖：" + getSX(p.birthDay.year);
            back += "\r\n住址：" + p.home;
            back += "\r\n出生地：" + p.birthLocation;
            back += "\r\n文化水平：" + p.education;
            back += "\r\n职业：" + p.job;
            back += "\r\n简介：" + p.introduce;
            // A living person gets a health line in place of the death date.
            if (p.live)
            {
                back += "\r\n身体健康";
            }
            else
            {
                back += "\r\n逝世日期：" + p.dieDay;
            }
            back += "\r\n备注：" + p.remarks;
            return back;
        }
        /// <summary>
        /// 得到一个人的第一张照片
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap getFirstPhoto(person p)
        {
            // Returns null for a null person or an empty photos list, and otherwise the bitmap of
            // the first entry.
            if (p != null)
            {
                if (p.photos.Count > 0)
                {
                    return (p.photos[0] as photo).bmp;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Builds the birth-order text from the fast sibling group by counting the persons listed
        /// before p, both in total and of the same sex. Example: siblings [M1, F1, p] with p male
        /// give number 3 and number1 2, so the result is "第3 兄弟中第2".
        /// </summary>
        public static string getNumber(family.person p)
        {
            // Persons outside the blood line get "未知" without any look at siblings.
            if (!p.familyBlood)
            {
                return "未知";
            }
            ArrayList al = getBrothers(p, true);
            // The only-child text is given only when there is no sibling group at all; a group
            // that holds just p reaches the else branch and yields a count of 1 and 1.
            if (al.Count == 0 && p.sex == (int)set.sex.女)
            {
                return "独生女";
            }
            else if (al.Count == 0)
            {
                return "独生子";
            }
            else
            {
                int number = 1;
                int number1 = 1;
                string str1 = " 按性别排第";
                // A sex that is neither of the two values keeps the generic label.
                if (p.sex == (int)set.sex.男)
                {
                    str1 = " 兄弟中第";
                }
                else if (p.sex == (int)set.sex.女)
                {
                    str1 = " 姐妹中第";
                }
                foreach (person brother in al)
                {
                    // If p is not in the list, the loop runs to the end and number becomes the
                    // list count plus one.
                    if (brother == p)
                    {
                        break;
                    }
                    number++;
                    if (brother.sex == p.sex)
                    {
                        number1++;
                    }
                }
                return "第" + number + str1 + number1;
            }
        }
        /// <summary>
        /// 获取生肖
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string getSX(int p)
        {
            string str = "";
            // Years above 9999 give "未知".
            if (p > 9999)
            {
                return "未知";
            }
            try
            {
                string[] ss = new string[] { "鼠", "牛", "虎", "兔", "龙", "蛇", "马", "羊", "猴", "鸡", "狗", "猪" };
                // The offset and modulo map a year onto the twelve-entry array: 2020 gives 6024 %
                // 12 = 0, the first entry, and 0 gives 4004 % 12 = 8. A year such as -4005 gives
                // -1, the index is out of range, the catch swallows the error, and the empty
                // string is returned.
                int ass = (p + 4004) % 12;
                str = ss[ass];
            }
            catch
            { }

            return str;
        }
        /// <summary>
        /// 获取生肖
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string getSX(family.person p)
        {
            // Any exception, such as from a null person or birthDay, becomes "未知".
            try
            {
                return getSX(p.birthDay.year);
            }
            catch (Exception)
            {
                return "未知";
            }
        }

        /// <summary>
        /// 获取人的父亲或母亲
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private static person getPanter(family.person p, bool fast)
        {
            // Returns whoever is recorded first in the parent relation that has p as a child, of
            // either sex; getFather and getMather handle the sex.
            if (p == null)
            {
                return null;
            }
            // Fast mode reads p.father. Slow mode scans the type 1 relations, the kind this class
            // treats as parent to children, and returns the first person of the first one where
            // p's guid is the single second person or is in the second group.
            if (fast)
            {
                if (p.father != null)
                {
                    return p.father.firstPerson;
                }
                else
                {
                    return null;
                }
            }
            foreach (relation r in nowFamily.relations)
            {
                if (r.type == 1)
                {
                    if (r.secondType && r.secondPerson.guid == p.guid)
                    {//如果是两个人关系中的
                        return r.firstPerson;
                    }
                    if (!r.secondType)
                    {
                        foreach (person p1 in r.secondGroup.members)
                        {
                            if (p1.guid == p.guid)
                            {
                                return r.firstPerson;
                            }
                        }
                    }
                }
            }
            return null;
        }

       /// <summary>
       /// 获取父亲
       /// </summary>
       /// <param name="p"></param>
       /// <param name="fast">是否快速查找</param>
       /// <returns></returns>
        public static person getFather(person p, bool fast)
        {
            // When the recorded parent is not male, the father is taken to be that parent's first
            // partner. Example: if the recorded parent is a woman W, the result is the first entry
            // of getPartner(W, fast), or null if she has no partner.
            person p1 = getPanter(p, fast);
            if (p1 == null)
            {
                return null;
            }
            if (p1.sex == (int)set.sex.男)
            {
                return p1;
            }
            return getFirstPerson(getPartner(p1, fast));
        }
        /// <summary>
        /// 获取母亲
        /// </summary>
        /// <param name="p"></param>
        /// <param name="fast">是否快速查找</param>
        /// <returns></returns>
        public static person getMather(person p, bool fast)
        {
            // Mirrors getFather: a recorded parent who is not female is replaced by their first
            // partner.
            person p1 = getPanter(p, fast);
            if (p1 == null)
            {
                return null;
            }
            if (p1.sex == (int)set.sex.女)
            {
                return p1;
            }
            return getFirstPerson(getPartner(p1, fast));
        }
        /// <summary>
        /// 获取祖父
        /// </summary>
        /// <param name="p"></param>
        /// <param name="fast"></param>
        /// <returns></returns>
        public static person getGrandFather(person p, bool fast)
        {
            if (p == null)
            {
                return null;
            }
            // A null father makes the outer call return null through the null check in getPanter.
            return getFather(getFather(p, fast), fast);
        }
        /// <summary>
        /// 获取祖母
        /// </summary>
        /// <param name="p"></param>
        /// <param name="fast"></param>
        /// <returns></returns>
        public static person getGrandMather(person p, bool fast)
        {
            if (p == null)
            {
                return null;
            }
            // The grandmother is reached through the father, so the result is the father's mother.
            return getMather(getFather(p, fast), fast);
        }

        /// <summary>
        /// 获取兄弟姐妹
        /// </summary>
        /// <param name="p"></param>
        /// <param name="fast">是否快速查找</param>
        /// <returns></returns>
        public static System.Collections.ArrayList getBrothers(family.person p, bool fast)
        {
            if (p == null)
            {
                return new System.Collections.ArrayList();
            }
            // Both modes return the group's own members list rather than a copy, so a caller who
            // changes it changes the family. A person with no group gets a new empty list. The
            // slow result includes p, since p is how the group was found.
            if (fast)
            {
                if (p.brothers != null)
                {
                    return p.brothers.members;
                }
                else
                {
                    return new System.Collections.ArrayList();
                }
            }
            foreach (group gp in nowFamily.groups)
            {
                foreach (person p1 in gp.members)
                {
                    if (p1.guid == p.guid)
                    {
                        return gp.members;
                    }
                }
            }
            return new System.Collections.ArrayList();
        }
        /// <summary>
        /// 获取配偶
        /// </summary>
        /// <param name="p"></param>
        /// <param name="fast"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList getPartner(family.person p,bool fast)
        {
            if (p == null)
            {
                return new System.Collections.ArrayList();
            }
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            // In fast mode, when p.partner is set but p matches neither end of it, nothing is
            // returned here and the slow scan below runs.
            if (fast)
            {
               
                    if (p.partner != null)
                    {
                        if (p.partner.secondType)
                        {//如果是两个人的关系
                            if (p.partner.firstPerson == p)
                            {
                                al.Add(p.partner.secondPerson);
                                return al;
                            }
                            else if (p.partner.secondPerson == p)
                            {
                                al.Add(p.partner.firstPerson);
                                return al;
                            }
                        }
                        else
                        {//如果不是两个人的关系
                            if (p.partner.firstPerson == p)
                            {
                                // Group partners come back as a clone, so the caller owns the
                                // list. As the first person, p gets every member; a group member
                                // gets only the first person.
                                al = (ArrayList)p.partner.secondGroup.members.Clone();
                                return al;
                            }
                            foreach (person p1 in p.partner.getSecondPersons())
                            {
                                if (p1.guid == p.guid)
                                {
                                    al.Add(p.partner.firstPerson);
                                    return al;
                                }
                            }
                        }
                    }
                    else
                    {
                        return new System.Collections.ArrayList();
                    }
                
            }
            
            // The slow scan checks the type 2 relations, the kind this class treats as partners,
            // and returns at the first one that involves p.
            foreach (relation r in nowFamily.relations)
            {
                if (r.type == 2)
                {
                    if (r.secondType)
                    {
                        if (r.firstPerson.guid == p.guid)
                        {
                            al.Add(r.secondPerson);
                            return al;
                        }
                        else if (r.secondPerson.guid == p.guid)
                        {
                            al.Add(r.firstPerson);
                            return al;
                        }
                    }
                    else
                    {
                        if (r.firstPerson.guid == p.guid)
                        {
                            al = (ArrayList)r.secondGroup.members.Clone();
                            return al;
                        }
                        foreach (person p1 in r.secondGroup.members)
                        {
                            if (p1.guid == p.guid)
                            {
                                al.Add(r.firstPerson);
                                return al;
                            }
                        }
                    }

                }

            }
            return new System.Collections.ArrayList(); ;

        }

        /// <summary>
        /// 获取孩子
        /// </summary>
        /// <param name="p"></param>
        /// <param name="fast"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList getChildren(family.person p,bool fast)
        {
            if (p == null || p.guid == Guid.Empty)
            {
                return new System.Collections.ArrayList();
            }
            System.Collections.ArrayList al = new ArrayList();
            // When p has no children relation of their own, the children of p's first partner are
            // used, so children recorded on a spouse are still found. With no partner,
            // getFirstPerson gives null and the result is empty.
            if (p.children != null)
            {
                al = Children(p, fast);
            }
            else
            {
                p = getFirstPerson(getPartner(p, fast));
                al = Children(p, fast);
            }
            return al;
        }
        private static System.Collections.ArrayList Children(family.person p, bool fast)
        {
            if (p == null || p.guid == Guid.Empty)
            {
                return new System.Collections.ArrayList();
            }
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            // Fast mode returns a one-element list for a two-person relation, but the group's own
            // members list for a group, whereas the slow path below clones the group's members. So
            // only the slow result is a separate list.
            if (fast)
            {
                if (p.children != null)
                {
                    if (p.children.secondType)
                    {
                        al.Add(p.children.secondPerson);
                        return al;
                    }
                    else
                    {
                        return p.children.secondGroup.members;
                    }
                }
                else
                {
                    return new System.Collections.ArrayList();
                }
            }
            // The slow scan returns at the first type 1 relation whose first person is p,
            // comparing guids for a two-person relation but object identity for a group.
            foreach (relation r in nowFamily.relations)
            {
                if (r.type == 1)
                {
                    if (r.secondType)
                    {
                        if (r.firstPerson.guid == p.guid)
                        {
                            al.Add(r.secondPerson);
                            return al;
                        }
                    }
                    else
                    {
                        if (r.firstPerson == p)
                        {
                            al = (ArrayList)r.secondGroup.members.Clone();
                            return al;
                        }
                    }
                }
            }
            return al;
        }
        /// <summary>
        /// 获取第一个
        /// </summary>
        /// <param name="al"></param>
        /// <returns></returns>
        private static person getFirstPerson(ArrayList al)
        {
            // Returns the first element, or null for an empty list.
            foreach (family.person p in al)
            {
                return p;
            }
            return null;
        }
    }
}
