/*
 * Holds one family's record (surname, home place, writer, start and last-modified times, remarks)
 * and an untyped ArrayList of person objects, and answers lookups over that list. Members are
 * found by a linear search on their Guid id, and an id that is not found yields a new default
 * person instead of null. Surname matching compares the first familyName.Length characters of a
 * member's name with familyName, and getFirstMan follows father links upward from each match to
 * collect distinct root ancestors. getOnePersonShotMessage builds a text summary, using getNumber
 * for sibling rank and getSX for the zodiac sign.
 */
using System;
using System.Windows.Forms;

namespace familyTree
{
    /// <summary>
    ///与家谱有关的一些操作都写在这里 
    /// </summary>
    [Serializable]
    public class FamilyTree
    {
        private string m_familyName;//家族姓名
        private string m_address;//祖居地
        private string m_writer;//谱主
        private DateTime m_startTime;//开始时间
        private DateTime m_lastTime;//最后修改时间
        
        private string m_remarks;//备注
        /// <summary>
        /// Elements are cast to person when the loops below iterate, so any other object stored
        /// here makes those loops throw.
        /// </summary>
        private System.Collections.ArrayList m_alMembers;//家族的成员

        public int verson = 2;
        public FamilyTree()
        {
            m_writer = m_address = m_familyName = "";
            // Both times take the same DateTime.Now value.
            m_startTime = m_lastTime = DateTime.Now;
            m_remarks = "";
            m_alMembers = new System.Collections.ArrayList();
        }
        public FamilyTree(string FamilyName, string Location, string WriteName)
        {
            m_familyName = FamilyName;
            m_address = Location;
            m_writer = WriteName;
            // DateTime.Now is read twice here, so lastTime can be slightly later than startTime.
            m_startTime =  DateTime.Now;
            m_lastTime =  DateTime.Now;
            m_remarks = "";
            m_alMembers = new System.Collections.ArrayList();
        }
        #region 封装
        public string familyName
        {
            get { return m_familyName; }
            set { m_familyName = value; }
        }
        public string address
        {
            get { return m_address; }
            set { m_address = value; }
        }
        public string writer
        {
            get { return m_writer; }
            set { m_writer = value; }
        }
        public DateTime startTime
        {
            get { return m_startTime; }
            set { m_startTime = value; }
        }
        public DateTime lastTime
        {
            get { return m_lastTime; }
            set { m_lastTime = value; }
        }
       
        public string remarks
        {
            get { return m_remarks; }
            set { m_remarks = value; }
        }
        /// <summary>
        /// The getter hands out the live list, so items added or removed through it change this
        /// tree directly; the setter replaces the whole list.
        /// </summary>
        public System.Collections.ArrayList alMembers
        {
            get
            {
                return m_alMembers;
            }
            set
            {
                m_alMembers = value;
            }
        }
        #endregion

        /// <summary>
        /// 获取所有的家族人员
        /// </summary>
        /// <returns>家族人员列表</returns>
        public System.Collections.ArrayList getAllFamilyPerson()
        {
            System.Collections.ArrayList alPersons = new System.Collections.ArrayList();
            string name = "";
            // familyName is read outside the try, so a null surname throws to the caller. With an
            // empty surname every member with a non-null name matches, because Substring(0, 0)
            // returns an empty string.
            int l = familyName.Length;
            foreach (person p in alMembers)
            {
                try
                {
                   // A name shorter than the surname makes Substring throw, and the empty catch
                   // skips that member. For example, surname "欧阳" against the name "李" takes 2
                   // characters from a 1-character string.
                   name = p.name.Substring(0, l);
                    if (name==this.familyName)
                    {
                        alPersons.Add(p);
                    }
                }
                catch
                {
                }
                
            }
            return alPersons;
        }
        /// <summary>
        /// 通过家族成员的GUID得到本人对象
        /// </summary>
        /// <param name="id">要操作的成员的id</param>
        /// <returns></returns>
        public person getPersonById( Guid id)
        {
            // Returned unchanged when no member has this id, so callers get a default person
            // rather than null.
            person p = new person();
            foreach (person per in alMembers)
            {
                if (per.id == id)
                {
                    p = per;
                    break;
                }
            }
            return p;
        }
        /// <summary>
        /// 得到人的姓名
        /// </summary>
        /// <param name="id">成员的id</param>
        /// <returns>对象的名字</returns>
        public string getNameById( Guid id)
        {
            // For an id with no match, including Guid.Empty for an unset parent, this returns the
            // name of a freshly constructed default person.
            return getPersonById(id).name;
        }
        /// <summary>
        /// 得到第一代，为了得到深度，广度计算之类
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList  getFirstMan()
        {
            string name = "";
            int l = familyName.Length;
            System.Collections.ArrayList alperson = new System.Collections.ArrayList();
            person t = new person();
            foreach (person p in alMembers)
            {
                try
                {
                    // Any exception while matching or climbing, such as a short name, makes the
                    // catch skip this member without adding anything.
                    name = p.name.Substring(0, l);
                    if (name == this.familyName)
                    {
                        // Each step replaces t with its father's record, stopping at the first
                        // ancestor whose father is Guid.Empty.
                        t = p;
                         //找到他的祖先
                        while (t.father != Guid.Empty)
                        {
                            t = getPersonById(t.father);
                        }
                        //判断集合中是否存在此成员了
                            bool b = false;
                            // Siblings and cousins climb to the same root, so the id check adds
                            // that root only once. For example, two brothers with a shared
                            // grandfather yield one entry.
                            foreach (person pr in alperson)
                            {
                                if (pr.id == t.id)
                                {
                                    b = true;
                                    break;
                                }
                            }
                            if (b==false)
                            {
                                alperson.Add(t);
                            }
                    }
                }
                catch
                {
                }
                
            }
            return alperson;
        }
        /// <summary>
        /// 得到个人的信息
        /// </summary>
        /// <param name="p">对象</param>
        /// <returns>信息字符串</returns>
        public string getOnePersonShotMessage (person p)
        {
            string msg = "╭(￣m￣*)╮信息介绍：";
            msg = msg + "\r\n姓名：" + p.name;
            msg = msg + "\r\n性别：" + p.sex;
            // The age text comes from AgeString, and the label states the current year as the
            // reference point.
            msg = msg + "\r\n年龄：" + p.AgeString() + "  (算到公元" + DateTime.Now.Year.ToString() + "年)";
            msg = msg + "\r\n辈份：" + p.beiFen;
                msg = msg + "\r\n出生日期：" + p.birthDay;
            msg = msg + "\r\n排行：" + getNumber(p);
            msg = msg + "\r\n生肖：" + getSX(p.birthDay.year);
            msg = msg + "\r\n住址：" + p.home;
            msg = msg + "\r\n出生地：" + p.birthLocation;
            msg = msg + "\r\n文化水平：" + p.education;
            msg = msg + "\r\n职业：" + p.job;
            msg = msg + "\r\n简介：" + p.introduce;
            // A living person gets a health line, and a dead one gets the death date.
            if (p.live == true)
            {
                msg = msg + "\r\n身体健康";
            }
            else
            {
                msg = msg + "\r\n逝世日期：" + p.dieDay;
            }
            msg = msg + "\r\n父亲：" + getNameById(p.father);
            msg = msg + "\r\n母亲：" + getNameById(p.mother);
            msg = msg + "\r\n兄弟姐妹：";
            // Sibling and child ids are resolved one by one, so an unknown id prints the default
            // person's name. Each name is followed by two spaces.
            foreach (Guid id in p.brothers)
            {
                person person = getPersonById(id);
                msg = msg + person.name +  "  ";
            }
            msg = msg + "\r\n儿女：";
            foreach (Guid id in p.children)
            {
                person person = getPersonById(id);
                msg = msg + person.name + "  ";
            }
            msg = msg + "\r\n备注：" + p.remarks;
            return msg;
        }
        /// <summary>
        /// 获取人的排名信息
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public string getNumber(person p)
        {
            int number =1;
            int sexRank = 1;
            string s = " 按性别排第";
            // Only the exact values "男" and "女" choose a brother or sister label; any other value
            // keeps the generic by-sex wording.
            if (p.sex == "男")
                s = " 兄弟中第";
            else
            {
                if (p.sex == "女")
                    s = " 姐妹中第";
            }
            // If p's own id is not in its brothers list, the loop counts every sibling, so the
            // rank is one past the last sibling.
            foreach (Guid id in p.brothers)
            {
                //排到自己为止
                if (id == p.id)
                    break;
                // number counts all earlier siblings and sexRank counts only same-sex ones. Example:
                // brothers [A男, B女, p男] gives "第3 兄弟中第2".
                number++;
                person pe = getPersonById(id);
                if (pe.sex == p.sex)
                {
                    sexRank++;
                }
            } 
            return "第" + number +s  + sexRank;
        }
        /// <summary>
        /// 根据年份得出生肖
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public string getSX (int p)
        {
            int k;
            string returnValue = "";
            try
            {
                String[] sxlist = { "鼠", "牛", "虎", "兔", "龙", "蛇", "马", "羊", "猴", "鸡", "狗", "猪" };
                // For year 2024 this gives (2020) % 12 = 4, and year 16 gives index 0. Years below
                // 4 give a negative remainder, because C# % keeps the sign of the dividend.
                k = (p - 4) % 12;
                // A negative index throws, and the empty catch leaves returnValue as "". For
                // example, year 3 gives -1.
                returnValue = sxlist[k];
            }
            catch
            {
            }
            return returnValue;
        }
    }
}
